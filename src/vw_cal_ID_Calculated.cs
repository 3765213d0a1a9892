using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A row of the view vw_cal_ID_Calculated. Keyless, read only.
    /// </summary>
    public class vw_cal_ID_Calculated
    {
        public string Calculation_Type { get; set; }
        public System.DateTime? Created_DateTime { get; set; }
    }
}
