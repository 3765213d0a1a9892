using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A row of the view vw_Employee_Appointment_Work_Location. Keyless, read only.
    /// </summary>
    public class vw_Employee_Appointment_Work_Location
    {
        public System.DateTime? Effective_Date { get; set; }
        public string Full_Name { get; set; }
        public string Work_Location { get; set; }
    }
}
