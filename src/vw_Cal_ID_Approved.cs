using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A row of the view vw_Cal_ID_Approved. Keyless, read only.
    /// </summary>
    public class vw_Cal_ID_Approved
    {
        public string Calculation_Type { get; set; }
        public System.DateTime? Created_DateTime { get; set; }
    }
}
