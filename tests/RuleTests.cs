/*
 * Checks the model rules that the jobs depend on. Removing a run deletes its transactions. A key
 * the store does not fill rejects a second unset row. An error log row without a source cannot be
 * saved.
 */
using System;
using System.Linq;
using APP_MODEL.ModelData;
using APP_MODEL.Stubs;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace APP_MODEL.Tests
{
    /// <summary>
    /// The rules of the model that the jobs rest on: relations, keys and required columns.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void DeletingACalculationDeletesItsTransactions()
        {
            using var server = new PayrollServer();
            using (var db = new ModelEntities(server.StoreOptions))
            {
                var calculation = new tbl_Payroll_Calculation();
                // This transaction belongs to the run, while the next one added belongs to no run.
                calculation.tbl_Payroll_Transaction.Add(new tbl_Payroll_Transaction { Employee_ID = Guid.NewGuid() });
                db.tbl_Payroll_Calculation.Add(calculation);
                db.tbl_Payroll_Transaction.Add(new tbl_Payroll_Transaction { Employee_ID = Guid.NewGuid() });
                db.SaveChanges();
            }

            using (var db = new ModelEntities(server.StoreOptions))
            {
                // The Include loads the run's transactions so that they are removed together with
                // it.
                db.tbl_Payroll_Calculation.Remove(db.tbl_Payroll_Calculation.Include(c => c.tbl_Payroll_Transaction).Single());
                db.SaveChanges();
            }

            using (var db = new ModelEntities(server.StoreOptions))
            {
                // Only the transaction that never had a run remains, and its foreign key is still
                // null.
                Assert.Null(Assert.Single(db.tbl_Payroll_Transaction.ToList()).Payroll_Calculation_ID);
            }
        }

        [Fact]
        public void ApplicationAssignedKeyRejectsADuplicate()
        {
            // The store does not fill this key: two rows that leave it unset share Guid.Empty.
            using var server = new PayrollServer();
            using (var db = new ModelEntities(server.StoreOptions))
            {
                // The id is left unset, so it is Guid.Empty. The second row below collides with
                // this one on that key.
                db.tbl_Cost_Parameter.Add(new tbl_Cost_Parameter { Type_Cost_Parameter = "FUNCTIONAL" });
                db.SaveChanges();
            }

            using (var db = new ModelEntities(server.StoreOptions))
            {
                db.tbl_Cost_Parameter.Add(new tbl_Cost_Parameter { Type_Cost_Parameter = "PENSION" });
                Assert.Throws<DbUpdateException>(() => db.SaveChanges());
            }
        }

        [Fact]
        public void ErrorLogWithoutSourceIsNotSaved()
        {
            using var server = new PayrollServer();
            using var db = new ModelEntities(server.StoreOptions);
            // Every shown field is set except a source, and the save fails on that missing column.
            db.tbl_Error_Log.Add(new tbl_Error_Log { id = Guid.NewGuid(), Created_By = "payroll", Error_Description = "failed" });

            Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        }
    }
}
