/*
 * Maps one payroll calculation run and holds its calculation employees and transaction lines as
 * navigation collections. Adding children to these collections before SaveChanges inserts them
 * together with the run, as the example and tests do.
 */
using System;
using System.Collections.Generic;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A payroll calculation run, parent of its calculation employees and transaction lines.
    /// </summary>
    public class tbl_Payroll_Calculation
    {
        /// <summary>
        /// Both collections start as empty sets, so children can be added to a new run at once;
        /// without this, Add would throw a NullReferenceException.
        /// </summary>
        public tbl_Payroll_Calculation()
        {
            this.tbl_Payroll_Calculation_Employee = new HashSet<tbl_Payroll_Calculation_Employee>();
            this.tbl_Payroll_Transaction = new HashSet<tbl_Payroll_Transaction>();
        }

        /// <summary>
        /// Callers leave id unset, and the tests find it non-empty after SaveChanges.
        /// </summary>
        public System.Guid id { get; set; }
        public System.Guid? Payroll_Period_ID { get; set; }
        public string Calculation_Type { get; set; }
        public int? Run { get; set; }
        public string Batch { get; set; }
        public bool? Recalculate { get; set; }
        public int? Status_Code { get; set; }
        public int? Authorize_Status { get; set; }
        public System.Guid? Organization_ID { get; set; }
        public System.DateTime? Created_DateTime { get; set; }
        public string Created_By { get; set; }
        public System.DateTime? Updated_DateTime { get; set; }
        public string Updated_By { get; set; }
        public System.DateTime? Authorized_DateTime { get; set; }
        public string Authorized_By { get; set; }
    
        /// <summary>
        /// RuleTests shows that removing a run whose transactions are loaded deletes those
        /// transactions with it.
        /// </summary>
        public virtual ICollection<tbl_Payroll_Calculation_Employee> tbl_Payroll_Calculation_Employee { get; set; }
        public virtual ICollection<tbl_Payroll_Transaction> tbl_Payroll_Transaction { get; set; }
    }
}
