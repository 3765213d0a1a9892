/*
 * Maps one row of the payroll period view: the period month, its start and end dates, and who
 * created, updated and authorized it.
 */
using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A row of the view vw_Payroll_Period. Keyless, read only.
    /// </summary>
    public class vw_Payroll_Period
    {
        public string Authorized_By { get; set; }
        public System.DateTime? Authorized_DateTime { get; set; }
        public string Created_By { get; set; }
        public System.DateTime? Created_DateTime { get; set; }
        /// <summary>
        /// The example sets this to the last day of the month, which is the start plus one month
        /// minus one day.
        /// </summary>
        public System.DateTime? Period_End_Date { get; set; }
        public System.DateTime? Period_Start_Date { get; set; }
        public System.DateTime? Tax_Period { get; set; }
        /// <summary>
        /// This is text such as "2026-01" in the example, and zero padding keeps an ordinal sort in
        /// month order.
        /// </summary>
        public string Tax_Period_Month { get; set; }
        public string Updated_By { get; set; }
        public System.DateTime? Updated_DateTime { get; set; }
    }
}
