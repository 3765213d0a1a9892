using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Plain data class with the same eleven properties as tbl_Payroll_Tax_Calculation and its
    /// History class.
    /// </summary>
    public class tbl_Payroll_Tax_Calculation_Temp
    {
        public System.Guid ID { get; set; }
        /// <summary>
        /// A Guid here, but the procedure wrappers take Calculation_ID as a string, so passing it
        /// to them needs ToString().
        /// </summary>
        public System.Guid Calculation_ID { get; set; }
        public System.Guid Employee_ID { get; set; }
        public string Value { get; set; }
        public string Calculation_Component { get; set; }
        public int? Payroll_Month { get; set; }
        public int? Payroll_Year { get; set; }
        public int? Order { get; set; }
        public string Tax_Policy { get; set; }
        public int? Pembetulan { get; set; }
        public System.Guid? Version_ID { get; set; }
    }
}
