// The library's example: a calculation with its employees and transactions, a parameter, a view,
// the table-valued function and the four procedures, on the stand-in for the payroll SQL Server.
using System;
using System.Linq;
using APP_MODEL.ModelData;
using APP_MODEL.Stubs;
using Microsoft.EntityFrameworkCore;

// The server owns the in-memory SQLite store. That store lasts only while its connection is open,
// so it must outlive every context below.
using var server = new PayrollServer();
var employeeA = Guid.NewGuid();
var employeeB = Guid.NewGuid();

// StoreOptions writes straight to SQLite.
using (var db = new ModelEntities(server.StoreOptions))
{
    // The keys are left unset, and adding children to the run's collections lets SaveChanges
    // insert them tied to this run.
    var calculation = new tbl_Payroll_Calculation { Calculation_Type = "REGULAR", Batch = "B1", Run = 1, Status_Code = 1 };
    calculation.tbl_Payroll_Calculation_Employee.Add(new tbl_Payroll_Calculation_Employee { Employee_ID = employeeA, PTKP = "TK/0", Is_Success = true });
    calculation.tbl_Payroll_Calculation_Employee.Add(new tbl_Payroll_Calculation_Employee { Employee_ID = employeeB, PTKP = "K/1", Is_Success = true });
    calculation.tbl_Payroll_Transaction.Add(new tbl_Payroll_Transaction { Employee_ID = employeeA, Payroll_Component_Code = "BASIC", Amount = 8500000 });
    calculation.tbl_Payroll_Transaction.Add(new tbl_Payroll_Transaction { Employee_ID = employeeB, Payroll_Component_Code = "BASIC", Amount = 12000000, Is_Prorate_New_Resign = true });
    db.tbl_Payroll_Calculation.Add(calculation);
    db.tbl_SysParam.Add(new tbl_SysParam { Param_Code = "ROUNDING", Value = "1000", Description = "Rounding of net pay" });
    db.SaveChanges();
}

// A fresh context reads rows back from the store instead of from instances it already tracks.
using (var db = new ModelEntities(server.StoreOptions))
{
    // Single throws unless exactly one run exists, which holds here.
    var calculation = db.tbl_Payroll_Calculation
        .Include(c => c.tbl_Payroll_Calculation_Employee)
        .Include(c => c.tbl_Payroll_Transaction)
        .Single();
    Console.WriteLine($"Calculation {calculation.id} {calculation.Calculation_Type} batch {calculation.Batch}");
    // Ordering makes the output stable over the set's order: "K/1" sorts before "TK/0".
    foreach (var employee in calculation.tbl_Payroll_Calculation_Employee.OrderBy(e => e.PTKP))
        Console.WriteLine($"  employee row {employee.id}: employee {employee.Employee_ID} PTKP {employee.PTKP}");
    foreach (var line in calculation.tbl_Payroll_Transaction.OrderBy(t => t.Amount))
        Console.WriteLine($"  transaction {line.id}: {line.Payroll_Component_Code} {line.Amount} prorate new/resign {line.Is_Prorate_New_Resign}");
    var parameter = db.tbl_SysParam.Single(p => p.Param_Code == "ROUNDING");
    Console.WriteLine($"Parameter {parameter.id}: {parameter.Param_Code} = {parameter.Value}");

    // The view's DbSet is keyless and read only, so rows go in through SQL. The interpolated
    // values become parameters. January ends on 2026-01-31 and February on 2026-02-28.
    foreach (var (month, start) in new[] { ("2026-01", new DateTime(2026, 1, 1)), ("2026-02", new DateTime(2026, 2, 1)) })
        db.Database.ExecuteSql($"INSERT INTO vw_Payroll_Period (Tax_Period_Month, Period_Start_Date, Period_End_Date) VALUES ({month}, {start}, {start.AddMonths(1).AddDays(-1)})");
    foreach (var period in db.vw_Payroll_Period.OrderBy(p => p.Tax_Period_Month))
        Console.WriteLine($"Payroll period {period.Tax_Period_Month}: {period.Period_Start_Date:yyyy-MM-dd} to {period.Period_End_Date:yyyy-MM-dd}");

    // Three bonus allowance rows are added for employee A, in months 1, 2 and 5.
    foreach (var (month, value) in new[] { (1, "150000"), (2, "175000"), (5, "990000") })
        db.tbl_Payroll_Tax_Calculation.Add(new tbl_Payroll_Tax_Calculation { Calculation_ID = calculation.id, Employee_ID = employeeA, Calculation_Component = "Tax_Allowance_On_Bonus", Payroll_Year = 2026, Payroll_Month = month, Value = value });
    db.SaveChanges();
}

// ServerOptions sends commands through the SQL Server provider, and the server answers them
// instead of a real database.
using (var db = new ModelEntities(server.ServerOptions))
{
    // Asking for 2026 and months 1 to 3 leaves out month 5, so this prints "150000, 175000".
    var bonus = db.get_Cal_Tax_Alloowance_Bonus(2026, 1, 3, employeeA.ToString()).OrderBy(r => r.Tax_Allowance_On_Bonus).Select(r => r.Tax_Allowance_On_Bonus).ToList();
    Console.WriteLine($"Tax allowance on bonus, months 1 to 3: {string.Join(", ", bonus)}");

    // Value stays 0 until the call sets the RETURN code.
    var employeeCalculation = new OutputParameter<int>();
    // The server returns -1 as the count and sets the code to the number of non-null arguments,
    // here 4.
    var count = await db.Procedures.SP_CALCULATE_PMK_EMPLOYEEAsync("ORG-1", "CAL-1", employeeA.ToString(), 250000, employeeCalculation);
    Console.WriteLine($"SP_CALCULATE_PMK_EMPLOYEE: rows {count}, return code {employeeCalculation.Value}");
    var log = new OutputParameter<int>();
    // Only two arguments are non-null, so the code is 2.
    count = await db.Procedures.SP_CALCULATION_LOGAsync("CAL-1", "started", null, log);
    Console.WriteLine($"SP_CALCULATION_LOG: rows {count}, return code {log.Value}");
    var copy = new OutputParameter<int>();
    // False is a value, not NULL, so the code is 5.
    count = await db.Procedures.SP_COPY_TRANSACTION_EMPLOYEEAsync("CAL-1", employeeB.ToString(), 2, 2026, false, copy);
    Console.WriteLine($"SP_COPY_TRANSACTION_EMPLOYEE: rows {count}, return code {copy.Value}");
    var yearEnd = new OutputParameter<int>();
    // GetProcedures() reaches the same procedures as the Procedures property. With one null
    // argument, the code is 5.
    count = await db.GetProcedures().SP_UPDATE_PEMBETULAN_YEARENDAsync("CAL-2", "CAL-1", null, 12, 2026, "ORG-1", yearEnd);
    Console.WriteLine($"SP_UPDATE_PEMBETULAN_YEAREND: rows {count}, return code {yearEnd.Value}");
    // Only procedure calls are recorded. The function call goes through the reader path and is
    // left out.
    server.Calls.ForEach(call => Console.WriteLine($"  called {call}"));
}
