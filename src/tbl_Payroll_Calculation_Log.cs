using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Plain data class whose last three members match the inputs of SP_CALCULATION_LOGAsync in
    /// name and type.
    /// </summary>
    public class tbl_Payroll_Calculation_Log
    {
        public System.Guid id { get; set; }
        public System.DateTime? Log_Date { get; set; }
        public string Calculation_ID { get; set; }
        public string Calculation_Details { get; set; }
        public int? Calculate_Status { get; set; }
    }
}
