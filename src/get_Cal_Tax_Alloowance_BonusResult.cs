using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A row of the table-valued function get_Cal_Tax_Alloowance_Bonus. Keyless, read only.
    /// </summary>
    public class get_Cal_Tax_Alloowance_BonusResult
    {
        public string Tax_Allowance_On_Bonus { get; set; }
    }
}
