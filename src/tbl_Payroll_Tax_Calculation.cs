using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Plain data class holding a component name and its Value as text, tagged with calculation,
    /// employee, month, year and version. Reading Value as a number needs a parse.
    /// </summary>
    public class tbl_Payroll_Tax_Calculation
    {
        public System.Guid ID { get; set; }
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
