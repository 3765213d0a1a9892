/*
 * Plain data class keyed by a Guid, with optional dates, free-text fields, two nullable int codes
 * and date-and-user pairs, but no Workflow_Status_ID, unlike tbl_Cost_Parameter.
 */
using System;

namespace APP_MODEL.ModelData
{
    public class tbl_Employee_Appointment
    {
        public System.Guid id { get; set; }
        /// <summary>
        /// Non-nullable, so it cannot be null, unlike the three dates below, each of which may be
        /// null on its own.
        /// </summary>
        public System.Guid Employee_ID { get; set; }
        public System.DateTime? Date_Of_Hire { get; set; }
        public System.DateTime? Join_Date { get; set; }
        public System.DateTime? End_Date_of_Probation { get; set; }
        public string Old_Employee_Number { get; set; }
        public string Cost_Center { get; set; }
        public string Resign_Reason { get; set; }
        public int? Status_Code { get; set; }
        public int? Authorize_Status { get; set; }
        public string Deputation { get; set; }
        public System.DateTime? Created_DateTime { get; set; }
        public string Created_By { get; set; }
        public System.DateTime? Updated_DateTime { get; set; }
        public string Updated_By { get; set; }
        public System.DateTime? Authorized_DateTime { get; set; }
        public string Authorized_By { get; set; }
    }
}
