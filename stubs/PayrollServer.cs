// Stand-in for the payroll SQL Server, which these machines cannot run. SQLite keeps the tables in
// memory (views are plain tables of the same name and columns); through ServerOptions the SQL
// Server provider runs as usual, and this class answers its procedure calls and the
// table-valued function in the server's place, without opening a connection.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using APP_MODEL.ModelData;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;

namespace APP_MODEL.Stubs
{
    public class PayrollServer : DbCommandInterceptor, IDbConnectionInterceptor, IDisposable
    {
        private static readonly Regex ProcedureCall = new Regex(@"^\s*EXEC @(\w+) = \[dbo\]\.\[(\w+)\]\s*(.*?)\s*$", RegexOptions.Singleline);
        private static readonly Regex FunctionCall = new Regex(@"\[dbo\]\.\[get_Cal_Tax_Alloowance_Bonus\]\(\s*(@\w+|NULL)\s*,\s*(@\w+|NULL)\s*,\s*(@\w+|NULL)\s*,\s*(@\w+|NULL)\s*\)");

        // The function's body on the store: the bonus tax allowance rows of one employee, one year,
        // from the first month to the current one.
        private const string FunctionBody = "(SELECT \"Value\" AS \"Tax_Allowance_On_Bonus\" FROM \"tbl_Payroll_Tax_Calculation\" " +
            "WHERE \"Calculation_Component\" = 'Tax_Allowance_On_Bonus' AND \"Payroll_Year\" = $1 " +
            "AND \"Payroll_Month\" BETWEEN $2 AND $3 AND upper(\"Employee_ID\") = upper($4))";

        private readonly SqliteConnection _store = new SqliteConnection("Data Source=:memory:");

        public DbContextOptions<ModelEntities> StoreOptions { get; }
        public DbContextOptions<ModelEntities> ServerOptions { get; }
        public List<string> Calls { get; } = new List<string>();

        public PayrollServer()
        {
            _store.Open();
            // SQL Server has its own newid() that returns a uniqueidentifier. The SQLite store has
            // none, so this one is registered and returns uppercase text.
            _store.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            StoreOptions = new DbContextOptionsBuilder<ModelEntities>().UseSqlite(_store).Options;
            ServerOptions = new DbContextOptionsBuilder<ModelEntities>()
                .UseSqlServer("Data Source=127.0.0.1;Initial Catalog=PAYROLL")
                .AddInterceptors(this)
                .Options;

            using var db = new ModelEntities(StoreOptions);
            db.Database.EnsureCreated();
            var sql = db.GetService<ISqlGenerationHelper>();
            foreach (var entityType in db.Model.GetEntityTypes().Where(e => e.GetViewName() != null))
            {
                var view = StoreObjectIdentifier.View(entityType.GetViewName(), entityType.GetViewSchema());
                var columns = entityType.GetProperties()
                    .Select(p => sql.DelimitIdentifier(p.GetColumnName(view)) + " " + p.GetColumnType(view));
                var createTable = "CREATE TABLE " + sql.DelimitIdentifier(view.Name) + " (" + string.Join(", ", columns) + ")";
                db.Database.ExecuteSqlRaw(createTable);
            }
        }

        public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();

        public ValueTask<InterceptionResult> ConnectionOpeningAsync(DbConnection connection, ConnectionEventData eventData, InterceptionResult result, CancellationToken cancellationToken = default)
            => new ValueTask<InterceptionResult>(InterceptionResult.Suppress());

        public InterceptionResult ConnectionClosing(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();

        public ValueTask<InterceptionResult> ConnectionClosingAsync(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => new ValueTask<InterceptionResult>(InterceptionResult.Suppress());

        /// <summary>
        /// No procedure body runs here. The RETURN code is set to the number of non-null arguments
        /// and -1 comes back, whereas SQL Server runs the procedure and returns the code that the
        /// procedure sets.
        /// </summary>
        public override InterceptionResult<int> NonQueryExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<int> result)
        {
            var call = ProcedureCall.Match(command.CommandText);
            if (!call.Success) return result;

            var arguments = call.Groups[3].Value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(placeholder => Parameter(command, placeholder.TrimStart('@')))
                .Select(a => (Name: a.ParameterName.TrimStart('@'), Text: a.Value is DBNull || a.Value == null ? null : Convert.ToString(a.Value, CultureInfo.InvariantCulture)))
                .ToList();
            Calls.Add(call.Groups[2].Value + " " + string.Join(", ", arguments.Select(a => a.Name + "=" + (a.Text ?? "NULL"))));
            Parameter(command, call.Groups[1].Value).Value = arguments.Count(a => a.Text != null);

            // As a procedure running with NOCOUNT ON answers.
            return InterceptionResult<int>.SuppressWithResult(-1);
        }

        public override ValueTask<InterceptionResult<int>> NonQueryExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
            => new ValueTask<InterceptionResult<int>>(NonQueryExecuting(command, eventData, result));

        /// <summary>
        /// Every reader command goes to the SQLite store with only the function call rewritten. SQL
        /// Server syntax elsewhere in the text is passed on unchanged rather than run by SQL
        /// Server.
        /// </summary>
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            var query = _store.CreateCommand();
            query.CommandText = FunctionCall.Replace(command.CommandText, FunctionBody);
            foreach (DbParameter parameter in command.Parameters)
            {
                query.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
            }
            return InterceptionResult<DbDataReader>.SuppressWithResult(query.ExecuteReader());
        }

        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
            => new ValueTask<InterceptionResult<DbDataReader>>(ReaderExecuting(command, eventData, result));

        private static DbParameter Parameter(DbCommand command, string name)
            => command.Parameters.Cast<DbParameter>().FirstOrDefault(p => p.ParameterName.TrimStart('@') == name)
               ?? throw new InvalidOperationException("No parameter is given for the placeholder @" + name + ".");

        public void Dispose() => _store.Dispose();
    }
}
