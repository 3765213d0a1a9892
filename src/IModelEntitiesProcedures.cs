/*
 * Declares the asynchronous calls for four stored procedures of the payroll database. Each call
 * takes the procedure's arguments as nullable values, an optional OutputParameter and a
 * cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// The stored procedures of the payroll database. Each call returns the affected-row count;
    /// the procedure's RETURN code comes back through returnValue.
    /// </summary>
    public interface IModelEntitiesProcedures
    {
        /// <summary>
        /// The tests show that a null Employee_ID_Param reaches the procedure as NULL under its own
        /// name, so passing null means sending no employee.
        /// </summary>
        Task<int> SP_CALCULATE_PMK_EMPLOYEEAsync(string ORGANIZATION_ID, string Calculation_ID, string Employee_ID_Param, long? PPH21_Tax, OutputParameter<int> returnValue = null, CancellationToken cancellationToken = default);
        Task<int> SP_CALCULATION_LOGAsync(string Calculation_ID, string Calculation_Details, int? Calculate_Status, OutputParameter<int> returnValue = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Is_Rollback is a nullable bool, so false is sent as a value and only null is sent as
        /// NULL.
        /// </summary>
        Task<int> SP_COPY_TRANSACTION_EMPLOYEEAsync(string Calculation_Id, string Employee_Id, int? Month_Copy, int? Year_Copy, bool? Is_Rollback, OutputParameter<int> returnValue = null, CancellationToken cancellationToken = default);
        Task<int> SP_UPDATE_PEMBETULAN_YEARENDAsync(string Calculation_ID, string Calculation_ID_Before, string Employee_ID, int? Payroll_Month, int? Payroll_Year, string Organization_Id, OutputParameter<int> returnValue = null, CancellationToken cancellationToken = default);
    }
}
