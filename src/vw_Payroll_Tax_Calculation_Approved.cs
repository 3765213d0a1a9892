using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A row of the view vw_Payroll_Tax_Calculation_Approved. Keyless, read only.
    /// </summary>
    public class vw_Payroll_Tax_Calculation_Approved
    {
        public string Batch { get; set; }
        public string Calculation_Component { get; set; }
        public string Calculation_Type { get; set; }
        public System.DateTime? Created_DateTime { get; set; }
        public string Tax_Policy { get; set; }
        public string Value { get; set; }
    }
}
