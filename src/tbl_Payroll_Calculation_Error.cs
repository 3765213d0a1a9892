using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Plain data class in which every member except id may be null, so is_Success can be true,
    /// false or null, unlike Is_Success in tbl_Payroll_Calculation_Employee.
    /// </summary>
    public class tbl_Payroll_Calculation_Error
    {
        public System.Guid id { get; set; }
        public Nullable<System.Guid> Payroll_Calculation_ID { get; set; }
        public Nullable<System.Guid> Payroll_Period_ID { get; set; }
        public Nullable<System.Guid> Employee_ID { get; set; }
        public string Employee_No { get; set; }
        public string Full_Name { get; set; }
        public Nullable<bool> is_Success { get; set; }
        public string Reason { get; set; }
    }
}
