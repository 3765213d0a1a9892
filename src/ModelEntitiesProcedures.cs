/*
 * Runs four SQL Server stored procedures through the injected EF Core context, with one async
 * method per procedure. Each method turns its arguments into typed SqlParameter objects, mapping
 * null strings and empty nullables to database NULL. It adds an output parameter for the
 * procedure's RETURN status and executes an EXEC statement with ExecuteSqlRawAsync. It then gives
 * that status to the optional OutputParameter<int> holder and returns the affected-row count. The
 * context is the only shared state, and EF Core does not allow overlapping operations on one
 * context, so each call must be awaited before the next starts.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;


namespace APP_MODEL.ModelData
{
    public class ModelEntitiesProcedures : IModelEntitiesProcedures
    {
        /// <summary>
        /// Supplied by the caller and never disposed here. Each EXEC runs on this context's
        /// connection and, as EF Core does for raw SQL, inside any transaction already begun on it,
        /// so the caller owns the lifetime and any commit or rollback.
        /// </summary>
        private readonly ModelEntities _context;

        public ModelEntitiesProcedures(ModelEntities context)
        {
            _context = context;
        }

        /// <summary>
        /// Executes SP_CALCULATE_PMK_EMPLOYEE with four inputs. The Task result is the row count
        /// the server reports, not the procedure's status. The status reaches the caller only
        /// through returnValue, which may be null.
        /// </summary>
        public virtual async Task<int> SP_CALCULATE_PMK_EMPLOYEEAsync(string ORGANIZATION_ID, string Calculation_ID, string Employee_ID_Param, long? PPH21_Tax, OutputParameter<int> returnValue = null, CancellationToken cancellationToken = default)
        {
            // This Output Int is bound to @returnValue in "EXEC @returnValue = ...", so it
            // receives the integer the procedure passes to RETURN, which is 0 if it returns none.
            // It is kept in a local, outside the array, so its Value can be read after execution.
            var parameterreturnValue = new SqlParameter
            {
                ParameterName = "returnValue",
                Direction = System.Data.ParameterDirection.Output,
                SqlDbType = System.Data.SqlDbType.Int,
            };
            
            // SqlClient binds each parameter by name to the matching @placeholder in the EXEC
            // text. Which procedure argument receives which value is therefore fixed by the
            // placeholders' order in that text, not by this array's order.
            var sqlParameters = new[]
            {
                new SqlParameter
                {
                    // A VarChar with a declared size of 255. A null string becomes Convert.DBNull,
                    // so the procedure receives SQL NULL rather than an unsupplied parameter. The
                    // nullable long below follows the same rule via HasValue, and it boxes to
                    // object so both branches of the conditional share one type.
                    ParameterName = "ORGANIZATION_ID",
                    Size = 255,
                    Value = ORGANIZATION_ID ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "Calculation_ID",
                    Size = 255,
                    Value = Calculation_ID ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "Employee_ID_Param",
                    Size = 255,
                    Value = Employee_ID_Param ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "PPH21_Tax",
                    Value = 
                    PPH21_Tax.HasValue
                        ? (object)PPH21_Tax.Value
                            : DBNull.Value,
                    SqlDbType = System.Data.SqlDbType.BigInt,
                },
                parameterreturnValue
            }; 

            // The SQL text contains only fixed names and placeholders, and the arguments travel as
            // parameters, so they are never spliced into the statement. The returned count depends
            // on the procedure's own statements. Cancelling through cancellationToken ends in an
            // exception, not a count.
            var rowCount = await _context.Database.ExecuteSqlRawAsync("EXEC @returnValue = [dbo].[SP_CALCULATE_PMK_EMPLOYEE] @ORGANIZATION_ID, @Calculation_ID, @Employee_ID_Param, @PPH21_Tax", sqlParameters, cancellationToken);

            // The output value is filled in only once the command has finished, which is why this
            // step runs after the await. If no holder was passed, the status is dropped.
            returnValue?.SetValue(parameterreturnValue.Value); 

            return rowCount;
        }

        /// <summary>
        /// Executes SP_CALCULATION_LOG. Its three inputs match the Calculation_ID,
        /// Calculation_Details and Calculate_Status properties of tbl_Payroll_Calculation_Log in
        /// both name and type.
        /// </summary>
        public virtual async Task<int> SP_CALCULATION_LOGAsync(string Calculation_ID, string Calculation_Details, int? Calculate_Status, OutputParameter<int> returnValue = null, CancellationToken cancellationToken = default)
        {
            var parameterreturnValue = new SqlParameter
            {
                ParameterName = "returnValue",
                Direction = System.Data.ParameterDirection.Output,
                SqlDbType = System.Data.SqlDbType.Int,
            };
            
            var sqlParameters = new[]
            {
                new SqlParameter
                {
                    // Declared as VarChar(100), shorter than the 255 used by the first wrapper.
                    // Calculation_Details below uses Size -1, which SqlClient sends as
                    // varchar(max), so long text has no fixed length limit.
                    ParameterName = "Calculation_ID",
                    Size = 100,
                    Value = Calculation_ID ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "Calculation_Details",
                    Size = -1,
                    Value = Calculation_Details ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "Calculate_Status",
                    Value = 
                    Calculate_Status.HasValue
                        ? (object)Calculate_Status.Value
                            : DBNull.Value,
                    SqlDbType = System.Data.SqlDbType.Int,
                },
                parameterreturnValue
            }; 

            // A null Calculate_Status reaches the procedure as NULL, not as 0.
            var rowCount = await _context.Database.ExecuteSqlRawAsync("EXEC @returnValue = [dbo].[SP_CALCULATION_LOG] @Calculation_ID, @Calculation_Details, @Calculate_Status", sqlParameters, cancellationToken);

            returnValue?.SetValue(parameterreturnValue.Value); 

            return rowCount;
        }

        /// <summary>
        /// Executes SP_COPY_TRANSACTION_EMPLOYEE with five inputs. Is_Rollback goes as Bit, so it
        /// arrives as 1, 0 or NULL. Month and year go as plain Int with no range check here, so a
        /// Month_Copy of 13 is passed on unchanged.
        /// </summary>
        public virtual async Task<int> SP_COPY_TRANSACTION_EMPLOYEEAsync(string Calculation_Id, string Employee_Id, int? Month_Copy, int? Year_Copy, bool? Is_Rollback, OutputParameter<int> returnValue = null, CancellationToken cancellationToken = default)
        {
            var parameterreturnValue = new SqlParameter
            {
                ParameterName = "returnValue",
                Direction = System.Data.ParameterDirection.Output,
                SqlDbType = System.Data.SqlDbType.Int,
            };
            
            var sqlParameters = new[]
            {
                new SqlParameter
                {
                    ParameterName = "Calculation_Id",
                    Size = 255,
                    Value = Calculation_Id ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "Employee_Id",
                    Size = 255,
                    Value = Employee_Id ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "Month_Copy",
                    Value = 
                    Month_Copy.HasValue
                        ? (object)Month_Copy.Value
                            : DBNull.Value,
                    SqlDbType = System.Data.SqlDbType.Int,
                },
                new SqlParameter
                {
                    ParameterName = "Year_Copy",
                    Value = 
                    Year_Copy.HasValue
                        ? (object)Year_Copy.Value
                            : DBNull.Value,
                    SqlDbType = System.Data.SqlDbType.Int,
                },
                new SqlParameter
                {
                    ParameterName = "Is_Rollback",
                    Value = 
                    Is_Rollback.HasValue
                        ? (object)Is_Rollback.Value
                            : DBNull.Value,
                    SqlDbType = System.Data.SqlDbType.Bit,
                },
                parameterreturnValue
            }; 

            var rowCount = await _context.Database.ExecuteSqlRawAsync("EXEC @returnValue = [dbo].[SP_COPY_TRANSACTION_EMPLOYEE] @Calculation_Id, @Employee_Id, @Month_Copy, @Year_Copy, @Is_Rollback", sqlParameters, cancellationToken);

            returnValue?.SetValue(parameterreturnValue.Value); 

            return rowCount;
        }

        /// <summary>
        /// Executes SP_UPDATE_PEMBETULAN_YEAREND with six inputs. Its strings are declared as
        /// VarChar(40). Organization_Id comes last in its EXEC text, whereas
        /// SP_CALCULATE_PMK_EMPLOYEE takes ORGANIZATION_ID first.
        /// </summary>
        public virtual async Task<int> SP_UPDATE_PEMBETULAN_YEARENDAsync(string Calculation_ID, string Calculation_ID_Before, string Employee_ID, int? Payroll_Month, int? Payroll_Year, string Organization_Id, OutputParameter<int> returnValue = null, CancellationToken cancellationToken = default)
        {
            var parameterreturnValue = new SqlParameter
            {
                ParameterName = "returnValue",
                Direction = System.Data.ParameterDirection.Output,
                SqlDbType = System.Data.SqlDbType.Int,
            };
            
            var sqlParameters = new[]
            {
                new SqlParameter
                {
                    // Calculation_ID and Calculation_ID_Before share the same type and length, so
                    // swapping the two arguments would go unnoticed here.
                    ParameterName = "Calculation_ID",
                    Size = 40,
                    Value = Calculation_ID ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "Calculation_ID_Before",
                    Size = 40,
                    Value = Calculation_ID_Before ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "Employee_ID",
                    Size = 40,
                    Value = Employee_ID ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                new SqlParameter
                {
                    ParameterName = "Payroll_Month",
                    Value = 
                    Payroll_Month.HasValue
                        ? (object)Payroll_Month.Value
                            : DBNull.Value,
                    SqlDbType = System.Data.SqlDbType.Int,
                },
                new SqlParameter
                {
                    ParameterName = "Payroll_Year",
                    Value = 
                    Payroll_Year.HasValue
                        ? (object)Payroll_Year.Value
                            : DBNull.Value,
                    SqlDbType = System.Data.SqlDbType.Int,
                },
                new SqlParameter
                {
                    ParameterName = "Organization_Id",
                    Size = 40,
                    Value = Organization_Id ?? Convert.DBNull,
                    SqlDbType = System.Data.SqlDbType.VarChar,
                },
                parameterreturnValue
            }; 

            // Payroll_Month and Payroll_Year are sent as Int, or as NULL when absent. The count
            // and status are handled as in the other wrappers.
            var rowCount = await _context.Database.ExecuteSqlRawAsync("EXEC @returnValue = [dbo].[SP_UPDATE_PEMBETULAN_YEAREND] @Calculation_ID, @Calculation_ID_Before, @Employee_ID, @Payroll_Month, @Payroll_Year, @Organization_Id", sqlParameters, cancellationToken);

            returnValue?.SetValue(parameterreturnValue.Value); 

            return rowCount;
        }
    }
}
