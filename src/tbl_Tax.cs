/*
 * Maps the tax profile of one employee, with a tax number, a tax policy, previous income and tax
 * paid, and the dates it holds between.
 */
using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Tax profile of one employee, with previous net income and tax paid.
    /// </summary>
    public class tbl_Tax
    {
        public System.Guid id { get; set; }
        /// <summary>
        /// Employee_ID is not nullable, so a row that never sets it carries Guid.Empty.
        /// </summary>
        public System.Guid Employee_ID { get; set; }
        public string Tax_No { get; set; }
        public string Salary_Tax_Policy { get; set; }
        /// <summary>
        /// The previous amounts are nullable doubles, so null and zero stay apart.
        /// </summary>
        public double? Previous_Net_Income { get; set; }
        public double? Previous_Tax_Paid { get; set; }
        public System.DateTime? Effective_Date { get; set; }
        public System.DateTime? Revoke_Date { get; set; }
        public System.DateTime? Created_DateTime { get; set; }
        public string Created_By { get; set; }
        public System.DateTime? Updated_DateTime { get; set; }
        public string Updated_By { get; set; }
        public System.DateTime? Authorized_DateTime { get; set; }
        public string Authorized_By { get; set; }
    }
}
