using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A row of the view vw_cal_Tax_Calculation. Keyless, read only.
    /// </summary>
    public class vw_cal_Tax_Calculation
    {
        public string Batch { get; set; }
        public string Calculation_Component { get; set; }
        public System.DateTime? Created_Datetime { get; set; }
        public string Tax_Policy { get; set; }
        public string Value { get; set; }
    }
}
