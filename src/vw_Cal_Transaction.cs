/*
 * Maps one row of a view of calculation transactions. Each column is nullable, so a row may come
 * back with any of them empty.
 */
using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// A row of the view vw_Cal_Transaction. Keyless, read only.
    /// </summary>
    public class vw_Cal_Transaction
    {
        public string Batch { get; set; }
        public string Currency { get; set; }
        public string Frequency { get; set; }
        public string Payroll_Component_Code { get; set; }
        public string Payroll_Component_Description { get; set; }
        public string Reason { get; set; }
        public string Sign { get; set; }
        /// <summary>
        /// Tax_Period is the only date column, and the rest are text.
        /// </summary>
        public System.DateTime? Tax_Period { get; set; }
        public string Tax_Policy { get; set; }
        public string Taxable_Type { get; set; }
    }
}
