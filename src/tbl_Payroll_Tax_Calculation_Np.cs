using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Plain data class with all eleven properties of tbl_Payroll_Tax_Calculation, declared in a
    /// different order, plus Trx_Date, Payroll_Component_Code and Payment_No.
    /// </summary>
    public class tbl_Payroll_Tax_Calculation_Np
    {
        public System.Guid ID { get; set; }
        public System.Guid Calculation_ID { get; set; }
        public System.Guid Employee_ID { get; set; }
        /// <summary>
        /// Stored as text, as in the other tax calculation classes, so numeric use needs a parse.
        /// </summary>
        public string Value { get; set; }
        public string Calculation_Component { get; set; }
        public int? Payroll_Month { get; set; }
        public int? Order { get; set; }
        public string Tax_Policy { get; set; }
        public System.DateTime? Trx_Date { get; set; }
        public string Payroll_Component_Code { get; set; }
        public int? Payment_No { get; set; }
        public int? Payroll_Year { get; set; }
        public int? Pembetulan { get; set; }
        public System.Guid? Version_ID { get; set; }
    }
}
