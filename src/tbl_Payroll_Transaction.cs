using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Plain data class for a payroll component line: ids, descriptive text, nullable double
    /// amounts and rates, nullable flags, and a navigation to tbl_Payroll_Calculation.
    /// tbl_Payroll_Transaction_Shadow declares the same scalar members.
    /// </summary>
    public class tbl_Payroll_Transaction
    {
        public System.Guid id { get; set; }
        /// <summary>
        /// Nullable, unlike Employee_ID below. A row with a null value here has no calculation for
        /// the navigation to refer to.
        /// </summary>
        public Nullable<System.Guid> Payroll_Calculation_ID { get; set; }
        public Nullable<System.Guid> Payroll_Period_ID { get; set; }
        public string Payroll_Component_Code { get; set; }
        public string Payroll_Component_Description { get; set; }
        public System.Guid Employee_ID { get; set; }
        public string Amount_Type { get; set; }
        public Nullable<System.DateTime> Effective_Start_Date { get; set; }
        public Nullable<System.DateTime> Effective_End_Date { get; set; }
        public string Formula { get; set; }
        public string Component_Payroll { get; set; }
        public string Component_Value { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// The amounts and Exchange_Rate are binary doubles, so decimal fractions are inexact: 0.1
        /// + 0.2 gives 0.30000000000000004. Comparing sums with == can therefore miss an expected
        /// total.
        /// </summary>
        public Nullable<double> Calculate_Amount { get; set; }
        public Nullable<double> Additional_Payroll { get; set; }
        public Nullable<double> Additional_Income { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> Original_Amount { get; set; }
        public Nullable<double> Rounding_Amount { get; set; }
        public string Calculation_Basic { get; set; }
        public Nullable<bool> Is_Prorate_New_Resign { get; set; }
        public Nullable<bool> Is_Prorate { get; set; }
        public string Sign { get; set; }
        public Nullable<double> Exchange_Rate { get; set; }
        public string Taxable_Type { get; set; }
        public string Frequency { get; set; }
        public string Tax_Policy { get; set; }
        /// <summary>
        /// The nullable flags can be true, false or null, so tests need == true or
        /// GetValueOrDefault() rather than using the flag directly in an if.
        /// </summary>
        public Nullable<bool> Tax_Deduction { get; set; }
        public string Prorate_Base { get; set; }
        public Nullable<int> Pembetulan { get; set; }
        public Nullable<bool> isSuccess { get; set; }
        public string Reason { get; set; }
    
        /// <summary>
        /// Virtual, so a lazy-loading proxy can override it when the context uses one. Otherwise it
        /// is filled only when loaded explicitly.
        /// </summary>
        public virtual tbl_Payroll_Calculation Payroll_Calculation { get; set; }
    }
}
