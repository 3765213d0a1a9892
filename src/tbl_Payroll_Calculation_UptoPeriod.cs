using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Plain data class whose calculation ids and Employee_ID are strings rather than Guids, so
    /// matching them against Guid-typed rows needs a conversion.
    /// </summary>
    public class tbl_Payroll_Calculation_UptoPeriod
    {
        public System.Guid id { get; set; }
        public System.DateTime? Log_Date { get; set; }
        public string Batch { get; set; }
        public string Calculation_ID { get; set; }
        public string Calculation_ID_Calculated { get; set; }
        public string Employee_ID { get; set; }
        public int? Calculate_Status { get; set; }
    }
}
