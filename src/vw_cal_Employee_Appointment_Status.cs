using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A row of the view vw_cal_Employee_Appointment_Status. Keyless, read only.
    /// </summary>
    public class vw_cal_Employee_Appointment_Status
    {
        public System.DateTime? Effective_Date { get; set; }
        public string Employee_No { get; set; }
        public string Employee_Status { get; set; }
        public string Employment_Status { get; set; }
        public string Full_Name { get; set; }
        public string Status { get; set; }
    }
}
