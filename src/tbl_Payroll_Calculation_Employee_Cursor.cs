/*
 * Same scalar properties, names and types as tbl_Payroll_Calculation_Employee, but with no
 * navigation, so Payroll_Calculation_ID is carried only as a value.
 */
using System;

namespace APP_MODEL.ModelData
{
    public class tbl_Payroll_Calculation_Employee_Cursor
    {
        public System.Guid id { get; set; }
        public System.Guid Payroll_Calculation_ID { get; set; }
        public System.Guid Employee_ID { get; set; }
        public string Employment_Status { get; set; }
        public string Employee_Status { get; set; }
        public System.DateTime? Status_Effective_Date { get; set; }
        public short? Employee_Working_Day { get; set; }
        public string Tax_Number { get; set; }
        public string PTKP { get; set; }
        /// <summary>
        /// A plain bool, so a new instance starts as false.
        /// </summary>
        public bool Is_Success { get; set; }
        public System.Guid? Payroll_Period_ID { get; set; }
        public string Salary_Tax_Policy { get; set; }
    }
}
