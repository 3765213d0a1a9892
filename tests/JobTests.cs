/*
 * Runs one test for each job. The first test builds contexts from connection strings and never
 * connects. The others each start their own PayrollServer, write and read through StoreOptions,
 * and call the function and procedures through ServerOptions, whose commands the server answers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using APP_MODEL.ModelData;
using APP_MODEL.Stubs;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace APP_MODEL.Tests
{
    /// <summary>
    /// One test for each job the library offers a caller.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void ConnectionStringConfiguresSqlServerWithoutConnecting()
        {
            // GetConnectionString must return this text unchanged, including the Application Name
            // key.
            const string connectionString = "Data Source=127.0.0.1;Initial Catalog=PAYROLL;Application Name=Payroll";
            using var db = new ModelEntities(connectionString);

            Assert.True(db.Database.IsSqlServer());
            Assert.Equal(connectionString, db.Database.GetConnectionString());
            // This counts every mapped table, view and result type, so adding or removing one from
            // the model breaks this check.
            Assert.Equal(32, db.Model.GetEntityTypes().Count());
            // Building the context and reading its model must not open the connection.
            Assert.Equal(System.Data.ConnectionState.Closed, db.Database.GetDbConnection().State);

            // The default settings encrypt the connection and check the server's certificate.
            using var defaults = new ModelEntities();
            // The parameterless constructor's connection string is parsed so that its encryption
            // settings can be checked.
            var settings = new SqlConnectionStringBuilder(defaults.Database.GetConnectionString());
            Assert.Equal(SqlConnectionEncryptOption.Mandatory, settings.Encrypt);
            Assert.False(settings.TrustServerCertificate);
        }

        [Fact]
        public void CalculationWithEmployeesAndTransactionsRoundTrips()
        {
            // Each test gets its own server and so its own in-memory database, so no rows leak
            // between tests.
            using var server = new PayrollServer();
            var employee = Guid.NewGuid();
            using (var db = new ModelEntities(server.StoreOptions))
            {
                var calculation = new tbl_Payroll_Calculation { Calculation_Type = "REGULAR", Run = 2, Recalculate = true };
                calculation.tbl_Payroll_Calculation_Employee.Add(new tbl_Payroll_Calculation_Employee { Employee_ID = employee, PTKP = "TK/0" });
                calculation.tbl_Payroll_Calculation_Employee.Add(new tbl_Payroll_Calculation_Employee { Employee_ID = Guid.NewGuid(), PTKP = "K/1" });
                // Is_Prorate_New_Resign is set on this line only, and Component_Value is set on
                // neither line.
                calculation.tbl_Payroll_Transaction.Add(new tbl_Payroll_Transaction { Employee_ID = employee, Amount = 100.5, Is_Prorate_New_Resign = true });
                calculation.tbl_Payroll_Transaction.Add(new tbl_Payroll_Transaction { Employee_ID = employee, Amount = 200 });
                db.tbl_Payroll_Calculation.Add(calculation);
                db.SaveChanges();
            }

            // A new context makes these checks read from the store, not from the instances tracked
            // above.
            using (var db = new ModelEntities(server.StoreOptions))
            {
                var calculation = db.tbl_Payroll_Calculation
                    .Include(c => c.tbl_Payroll_Calculation_Employee)
                    .Include(c => c.tbl_Payroll_Transaction)
                    .Single();

                Assert.NotEqual(Guid.Empty, calculation.id);
                Assert.Equal(("REGULAR", 2, true), (calculation.Calculation_Type, calculation.Run, calculation.Recalculate));
                // The values are sorted before comparing because the set's order is not fixed.
                Assert.Equal(new[] { "K/1", "TK/0" }, calculation.tbl_Payroll_Calculation_Employee.Select(e => e.PTKP).OrderBy(p => p));
                Assert.All(calculation.tbl_Payroll_Calculation_Employee, e => Assert.NotEqual(Guid.Empty, e.id));
                var lines = calculation.tbl_Payroll_Transaction.OrderBy(t => t.Amount).ToList();
                Assert.All(lines, t => Assert.NotEqual(Guid.Empty, t.id));
                Assert.Equal(new double?[] { 100.5, 200 }, lines.Select(t => t.Amount));
                // A flag that was never set reads back as null, not false.
                Assert.Equal(new bool?[] { true, null }, lines.Select(t => t.Is_Prorate_New_Resign));
                // Component_Value comes back as "0" though it was never set, so a default is
                // applied on insert.
                Assert.Equal("0", lines[0].Component_Value);
            }
        }

        [Fact]
        public void ViewRowsReadThroughTheirDbSet()
        {
            using var server = new PayrollServer();
            using var db = new ModelEntities(server.StoreOptions);
            var effective = new DateTime(2026, 3, 1);
            // The view is a plain table on the store, so raw SQL can fill it. The keyless DbSet
            // then reads the row back.
            db.Database.ExecuteSql($"INSERT INTO vw_cal_Employee_Appointment_Status (Employee_No, Full_Name, Status, Effective_Date) VALUES ({"E-001"}, {"Dewi Lestari"}, {"Active"}, {effective})");

            // Assert.Single fails unless the view holds exactly one row, and it returns that row.
            var row = Assert.Single(db.vw_cal_Employee_Appointment_Status.ToList());
            Assert.Equal(("E-001", "Dewi Lestari", "Active", effective), (row.Employee_No, row.Full_Name, row.Status, row.Effective_Date));
        }

        [Fact]
        public void FunctionReturnsTheEmployeesBonusAllowanceForTheMonthsAsked()
        {
            using var server = new PayrollServer();
            var employee = Guid.NewGuid();
            using (var db = new ModelEntities(server.StoreOptions))
            {
                // Months 1, 3 and 4 belong to the employee and month 2 to someone else. Asking for
                // months 1 to 3 of the employee should yield only "10" and "30".
                foreach (var (who, month, value) in new[] { (employee, 1, "10"), (employee, 3, "30"), (employee, 4, "40"), (Guid.NewGuid(), 2, "99") })
                    db.tbl_Payroll_Tax_Calculation.Add(new tbl_Payroll_Tax_Calculation { Employee_ID = who, Calculation_Component = "Tax_Allowance_On_Bonus", Payroll_Year = 2026, Payroll_Month = month, Value = value });
                db.SaveChanges();
            }

            // ServerOptions is needed here so that the function is emitted as a SQL Server
            // function call, which the server rewrites.
            using (var db = new ModelEntities(server.ServerOptions))
            {
                var values = db.get_Cal_Tax_Alloowance_Bonus(2026, 1, 3, employee.ToString()).Select(r => r.Tax_Allowance_On_Bonus).ToList();
                Assert.Equal(new[] { "10", "30" }, values.OrderBy(v => v));
            }
        }

        [Fact]
        public async Task ProceduresSendEachArgumentUnderItsOwnName()
        {
            using var server = new PayrollServer();
            using var db = new ModelEntities(server.ServerOptions);
            var returnValues = new[] { new OutputParameter<int>(), new OutputParameter<int>(), new OutputParameter<int>(), new OutputParameter<int>() };

            // Each call counts -1 rows because the server answers without running a procedure
            // body.
            Assert.Equal(-1, await db.Procedures.SP_CALCULATE_PMK_EMPLOYEEAsync("ORG", "CAL", null, 5000, returnValues[0]));
            Assert.Equal(-1, await db.Procedures.SP_CALCULATION_LOGAsync("CAL", null, 1, returnValues[1]));
            Assert.Equal(-1, await db.Procedures.SP_COPY_TRANSACTION_EMPLOYEEAsync("CAL", "EMP", 2, 2026, null, returnValues[2]));
            Assert.Equal(-1, await db.GetProcedures().SP_UPDATE_PEMBETULAN_YEARENDAsync("CAL", "OLD", "EMP", null, 2026, "ORG", returnValues[3]));

            // The codes count non-null arguments: ORG, CAL and 5000 give 3; CAL and 1 give 2; CAL,
            // EMP, 2 and 2026 give 4; CAL, OLD, EMP, 2026 and ORG give 5.
            Assert.Equal(new[] { 3, 2, 4, 5 }, returnValues.Select(r => r.Value));
            // The names come from the bound parameters, so an argument sent under another name
            // fails this check.
            Assert.Equal(new[]
            {
                "SP_CALCULATE_PMK_EMPLOYEE ORGANIZATION_ID=ORG, Calculation_ID=CAL, Employee_ID_Param=NULL, PPH21_Tax=5000",
                "SP_CALCULATION_LOG Calculation_ID=CAL, Calculation_Details=NULL, Calculate_Status=1",
                "SP_COPY_TRANSACTION_EMPLOYEE Calculation_Id=CAL, Employee_Id=EMP, Month_Copy=2, Year_Copy=2026, Is_Rollback=NULL",
                "SP_UPDATE_PEMBETULAN_YEAREND Calculation_ID=CAL, Calculation_ID_Before=OLD, Employee_ID=EMP, Payroll_Month=NULL, Payroll_Year=2026, Organization_Id=ORG",
            }, server.Calls);
        }
    }
}
