/*
 * Maps the payroll and tax tables, a set of read-only views and one table-valued function onto SQL
 * Server through Entity Framework Core, and hands out a lazily built procedures object. There are
 * three constructors. With injected options, those options choose the connection. Otherwise
 * OnConfiguring falls back to a connection string held in a field, which the string constructor
 * can replace. OnModelCreating sets each entity's column types, lengths, indexes, key generation
 * and two relationships, then runs the function and procedure hooks. Views and the function result
 * are keyless, so EF reads them but never tracks or saves them.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Unit of work for the payroll database: each DbSet is queried through it, and tracked changes
    /// are written by SaveChanges. Like any DbContext it is not built for concurrent use, so one
    /// instance should serve one operation or scope at a time.
    /// </summary>
    public class ModelEntities : DbContext
    {
        /// <summary>
        /// Stays null until the Procedures getter first runs, which then wraps this context in a
        /// ModelEntitiesProcedures; a value assigned through the Procedures setter replaces it.
        /// </summary>
        private IModelEntitiesProcedures _procedures;
        /// <summary>
        /// Connection string used only when OnConfiguring finds no provider already configured. The
        /// string constructor overwrites it; field initializers run before any constructor body, so
        /// a passed value wins. Instances made with the parameterless constructor connect with
        /// exactly this value.
        /// </summary>
        private string _connectionString = "Data Source=172.31.26.217;initial catalog=INDOPAYROLL_SIT;Persist Security Info=True;User ID=app_user;Password=YOUR_PASSWORD;Encrypt=True;TrustServerCertificate=False;";
        /// <summary>
        /// Takes no options, so the first use of the context reaches OnConfiguring with nothing
        /// configured and connects through the _connectionString field as initialized.
        /// </summary>
        public ModelEntities()
        { }
        /// <summary>
        /// Used by dependency injection or tests. Options that already name a provider make
        /// IsConfigured true, so the _connectionString field is then never read.
        /// </summary>
        public ModelEntities(DbContextOptions<ModelEntities> options) : base(options) { }

        #region Overrides
        /// <summary>
        /// Each DbSet is virtual, so a subclass or mock can replace it. The null! initializer only
        /// quiets nullable warnings; EF Core assigns the real sets when the context is constructed.
        /// The tbl_ sets are tracked tables with keys.
        /// </summary>
        public virtual DbSet<tbl_Cost_Parameter> tbl_Cost_Parameter { get; set; } = null!;
        public virtual DbSet<tbl_Employee_Appointment> tbl_Employee_Appointment { get; set; } = null!;
        public virtual DbSet<tbl_Error_Log> tbl_Error_Log { get; set; } = null!;
        public virtual DbSet<tbl_Iterasi_Parameter> tbl_Iterasi_Parameter { get; set; } = null!;
        public virtual DbSet<tbl_Non_Taxable_Income_Parameter> tbl_Non_Taxable_Income_Parameter { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Calculation> tbl_Payroll_Calculation { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Calculation_Employee> tbl_Payroll_Calculation_Employee { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Calculation_Employee_Cursor> tbl_Payroll_Calculation_Employee_Cursor { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Calculation_Error> tbl_Payroll_Calculation_Error { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Calculation_Log> tbl_Payroll_Calculation_Log { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Calculation_UptoPeriod> tbl_Payroll_Calculation_UptoPeriod { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Tax_Calculation> tbl_Payroll_Tax_Calculation { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Tax_Calculation_History> tbl_Payroll_Tax_Calculation_History { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Tax_Calculation_Np> tbl_Payroll_Tax_Calculation_Np { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Tax_Calculation_Np_Temp> tbl_Payroll_Tax_Calculation_Np_Temp { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Tax_Calculation_Temp> tbl_Payroll_Tax_Calculation_Temp { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Transaction> tbl_Payroll_Transaction { get; set; } = null!;
        public virtual DbSet<tbl_Payroll_Transaction_Shadow> tbl_Payroll_Transaction_Shadow { get; set; } = null!;
        public virtual DbSet<tbl_SysParam> tbl_SysParam { get; set; } = null!;
        public virtual DbSet<tbl_Tax> tbl_Tax { get; set; } = null!;
        public virtual DbSet<tbl_Tax_History> tbl_Tax_History { get; set; } = null!;
        public virtual DbSet<tbl_Tax_Period_Month> tbl_Tax_Period_Month { get; set; } = null!;
        /// <summary>
        /// From here on the sets map keyless views. LINQ over them runs as a SELECT, the results
        /// are not change-tracked, and adding or removing rows through them throws, because keyless
        /// types cannot be tracked.
        /// </summary>
        public virtual DbSet<vw_Cal_ID_Approved> vw_Cal_ID_Approved { get; set; } = null!;
        public virtual DbSet<vw_Cal_Transaction> vw_Cal_Transaction { get; set; } = null!;
        public virtual DbSet<vw_Calculation_Tax_All> vw_Calculation_Tax_All { get; set; } = null!;
        public virtual DbSet<vw_Employee_Appointment_Work_Location> vw_Employee_Appointment_Work_Location { get; set; } = null!;
        public virtual DbSet<vw_Payroll_Period> vw_Payroll_Period { get; set; } = null!;
        public virtual DbSet<vw_Payroll_Tax_Calculation_Approved> vw_Payroll_Tax_Calculation_Approved { get; set; } = null!;
        public virtual DbSet<vw_cal_Employee_Appointment_Status> vw_cal_Employee_Appointment_Status { get; set; } = null!;
        public virtual DbSet<vw_cal_ID_Calculated> vw_cal_ID_Calculated { get; set; } = null!;
        public virtual DbSet<vw_cal_Tax_Calculation> vw_cal_Tax_Calculation { get; set; } = null!;

        /// <summary>
        /// Runs on first use of the context, after any options passed to the constructor have been
        /// applied to optionsBuilder.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // This guard keeps injected options in charge: only when no provider has been set does
            // the context fall back to its own string. Without it, the field would override an
            // injected SQL Server connection or clash with a different provider.
            if (!optionsBuilder.IsConfigured)
            {
                // Registers SQL Server with whatever _connectionString holds at this moment, so a
                // value set by the string constructor is the one used; the connection itself opens
                // only when a query or save needs it.
                optionsBuilder.UseSqlServer(_connectionString);
            }
        }

        /// <summary>
        /// EF builds this model once per context type and caches it, so the mappings cannot depend
        /// on instance state such as _connectionString. Lengths and column types here describe the
        /// existing database. A mismatch is not detected while building the model; it shows up as
        /// conversion or length errors when queries or saves run.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Parameter rows whose key the caller must supply, because id is never generated here
            // or in the database.
            modelBuilder.Entity<tbl_Cost_Parameter>(entity =>
            {
                // The name matches the database index. EF only uses HasIndex when it creates the
                // schema through migrations or EnsureCreated, and the index is non-unique since
                // IsUnique is not called. It is led by id, so SQL Server can seek on it only when
                // id is filtered.
                entity.HasIndex(e => new { e.id, e.Type_Cost_Parameter, e.Percentage, e.Max_Cost_Month, e.Status_Code, e.Authorize_Status }, "Idx_tbl_Cost_Parameter");

                // The property named id is the key by EF's case-insensitive Id convention.
                // ValueGeneratedNever makes an insert send whatever id the entity holds, so two
                // new rows both left at the default value collide on the key.
                entity.Property(e => e.id).ValueGeneratedNever();

                // IsUnicode(false) maps the string to varchar rather than nvarchar. With length
                // 255 this is varchar(255): characters outside the database code page may not
                // survive, and text longer than 255 characters does not fit.
                entity.Property(e => e.Authorized_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                // This is datetime rather than EF's default datetime2. SQL Server rounds its time
                // to steps of about 3 ms and accepts no date before 1753, so DateTime.MinValue
                // cannot be saved.
                entity.Property(e => e.Authorized_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Created_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");

                // decimal(18, 0) has scale 0, so the column keeps no fractional digits. A
                // Max_Cost_Month of 500000 fits, but a fraction of a unit does not survive the
                // round trip.
                entity.Property(e => e.Max_Cost_Month).HasColumnType("decimal(18, 0)");

                // Percentage has the same scale, so it can only hold whole numbers: 5 can be
                // stored, 5.5 cannot.
                entity.Property(e => e.Percentage).HasColumnType("decimal(18, 0)");

                entity.Property(e => e.Type_Cost_Parameter)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_DateTime).HasColumnType("datetime");
            });

            // Unlike tbl_Cost_Parameter, this table gets its id from the database.
            modelBuilder.Entity<tbl_Employee_Appointment>(entity =>
            {
                // Wide composite index led by id. The remaining columns help only once id is
                // fixed, or as covered data for such lookups.
                entity.HasIndex(e => new { e.id, e.Date_Of_Hire, e.Join_Date, e.End_Date_of_Probation, e.Old_Employee_Number, e.Status_Code, e.Authorize_Status }, "Idx_tbl_Employee_Appointment");

                // Led by Employee_ID, then Status_Code and Authorize_Status, so it suits finding
                // one employee's appointments filtered by status.
                entity.HasIndex(e => new { e.Employee_ID, e.Status_Code, e.Authorize_Status }, "idx_upload_tbl_Employee_Appointment");

                // HasDefaultValueSql makes id store-generated on insert. When the entity's id is
                // still its CLR default, EF leaves it out of the INSERT, SQL Server fills it from
                // newid(), and EF reads the new value back after SaveChanges. An id set beforehand
                // is sent as given.
                entity.Property(e => e.id).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Authorized_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Authorized_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Cost_Center)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Created_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");

                // Date_Of_Hire, Join_Date and End_Date_of_Probation are datetime and keep the time
                // of day, so comparing them with a date-only value also compares the hour.
                entity.Property(e => e.Date_Of_Hire).HasColumnType("datetime");

                entity.Property(e => e.Deputation)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.End_Date_of_Probation).HasColumnType("datetime");

                entity.Property(e => e.Join_Date).HasColumnType("datetime");

                entity.Property(e => e.Old_Employee_Number)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Resign_Reason)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_DateTime).HasColumnType("datetime");
            });

            // Error entries whose key the caller supplies.
            modelBuilder.Entity<tbl_Error_Log>(entity =>
            {
                // Nothing in EF or in this mapping assigns a log id, so every new row needs one
                // set before saving.
                entity.Property(e => e.id).ValueGeneratedNever();

                // IsRequired makes Created_By NOT NULL in the model. EF Core does not check this
                // before SaveChanges, so a null reaches the database, which rejects it, and the
                // failure surfaces as a DbUpdateException.
                entity.Property(e => e.Created_By)
                    .IsRequired()
                    .HasMaxLength(255)
                    .IsUnicode(false);

                // A non-Unicode string with no length maps to varchar(max), so descriptions are
                // not capped at 255 characters.
                entity.Property(e => e.Error_Description).IsUnicode(false);

                // Error_Source is also required and also varchar(max); a null fails on save in the
                // same way as Created_By.
                entity.Property(e => e.Error_Source)
                    .IsRequired()
                    .IsUnicode(false);

                entity.Property(e => e.Log_Date).HasColumnType("datetime");
            });

            // Rows whose key is always supplied by the caller.
            modelBuilder.Entity<tbl_Iterasi_Parameter>(entity =>
            {
                entity.Property(e => e.id).ValueGeneratedNever();

                // Iterasi_Description and Iterasi_Type are capped at 53 characters, tighter than
                // the 255 used by most text columns in this model.
                entity.Property(e => e.Iterasi_Description)
                    .HasMaxLength(53)
                    .IsUnicode(false);

                entity.Property(e => e.Iterasi_Type)
                    .HasMaxLength(53)
                    .IsUnicode(false);

                // Tax_Rate_Status uses the common varchar(255) shape.
                entity.Property(e => e.Tax_Rate_Status)
                    .HasMaxLength(255)
                    .IsUnicode(false);
            });

            // The key is caller-supplied here as well, and amounts are whole numbers.
            modelBuilder.Entity<tbl_Non_Taxable_Income_Parameter>(entity =>
            {
                // Composite index led by id that also carries Code_Non_Taxable_Income, Amount and
                // both status columns.
                entity.HasIndex(e => new { e.id, e.Code_Non_Taxable_Income, e.Amount, e.Status_Code, e.Authorize_Status }, "Idx_tbl_Non_Taxable_Income_Parameter");

                entity.Property(e => e.id).ValueGeneratedNever();

                // Amount is decimal(18, 0) too: an amount such as 54000000 fits, while any
                // fractional part cannot be stored.
                entity.Property(e => e.Amount).HasColumnType("decimal(18, 0)");

                entity.Property(e => e.Authorized_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Authorized_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Code_Non_Taxable_Income)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Created_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Description)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_DateTime).HasColumnType("datetime");
            });

            // Parent of the calculation-employee rows and the transaction rows; both relationships
            // below reach it through Payroll_Calculation_ID.
            modelBuilder.Entity<tbl_Payroll_Calculation>(entity =>
            {
                // Led by Payroll_Period_ID, so it supports finding a period's calculations by
                // Status_Code and Calculation_Type.
                entity.HasIndex(e => new { e.Payroll_Period_ID, e.Status_Code, e.Calculation_Type }, "AI_Payroll_Calculation");

                entity.HasIndex(e => new { e.id, e.Payroll_Period_ID, e.Run, e.Batch, e.Recalculate, e.Status_Code, e.Authorize_Status }, "Idx_tbl_Payroll_Calculation");

                // Single-column index on Organization_ID.
                entity.HasIndex(e => e.Organization_ID, "idx_payroll_EPC_all_data");

                entity.Property(e => e.id).HasDefaultValueSql("(newid())");

                // Authorized_By alone lacks IsUnicode(false), so it maps to nvarchar(255) while
                // the other user columns are varchar.
                entity.Property(e => e.Authorized_By).HasMaxLength(255);

                entity.Property(e => e.Authorized_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Batch)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Calculation_Type)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                // Created_By is capped at 50 characters while Updated_By allows 255, so a user
                // name that fits one column can be too long for the other.
                entity.Property(e => e.Created_By)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Updated_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_DateTime).HasColumnType("datetime");
            });

            // One row per employee in a calculation, tied to its parent calculation by
            // Payroll_Calculation_ID.
            modelBuilder.Entity<tbl_Payroll_Calculation_Employee>(entity =>
            {
                // Index led by id that bundles the calculation, employee, statuses, Tax_Number and
                // Payroll_Period_ID.
                entity.HasIndex(e => new { e.id, e.Payroll_Calculation_ID, e.Employee_ID, e.Employment_Status, e.Employee_Status, e.Tax_Number, e.Payroll_Period_ID }, "Idx_tbl_Payroll_Calculation_Employee");

                // Led by Payroll_Calculation_ID, then Employment_Status, so it suits loading the
                // employees of one calculation filtered by employment status.
                entity.HasIndex(e => new { e.Payroll_Calculation_ID, e.Employment_Status }, "idx_calc_tbl_Payroll_Calculation_Employee");

                entity.Property(e => e.id).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Employee_Status)
                    .HasMaxLength(30)
                    .IsUnicode(false);

                entity.Property(e => e.Employment_Status)
                    .HasMaxLength(100)
                    .IsUnicode(false);

                // PTKP and Salary_Tax_Policy are both varchar(50).
                entity.Property(e => e.PTKP)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Salary_Tax_Policy)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Status_Effective_Date).HasColumnType("datetime");

                entity.Property(e => e.Tax_Number)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                // Many-to-one link: each row's Payroll_Calculation_ID points to a
                // tbl_Payroll_Calculation, whose tbl_Payroll_Calculation_Employee collection lists
                // these rows. No OnDelete is set, so EF's convention applies: cascade if the
                // foreign key is required, otherwise the key is set to null on tracked dependents.
                entity.HasOne(d => d.Payroll_Calculation)
                    .WithMany(p => p.tbl_Payroll_Calculation_Employee)
                    .HasForeignKey(d => d.Payroll_Calculation_ID)
                    .HasConstraintName("FK_tbl_Payroll_Calculation_Employee_tbl_Payroll_Calculation");
            });

            // Same column shapes as tbl_Payroll_Calculation_Employee, but with no index and no
            // relationship. These rows are not linked to a calculation in the model, and no
            // foreign key is defined for them.
            modelBuilder.Entity<tbl_Payroll_Calculation_Employee_Cursor>(entity =>
            {
                entity.Property(e => e.id).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Employee_Status)
                    .HasMaxLength(30)
                    .IsUnicode(false);

                entity.Property(e => e.Employment_Status)
                    .HasMaxLength(100)
                    .IsUnicode(false);

                entity.Property(e => e.PTKP)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Salary_Tax_Policy)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Status_Effective_Date).HasColumnType("datetime");

                entity.Property(e => e.Tax_Number)
                    .HasMaxLength(50)
                    .IsUnicode(false);
            });

            // Calculation error rows with a caller-supplied id.
            modelBuilder.Entity<tbl_Payroll_Calculation_Error>(entity =>
            {
                entity.Property(e => e.id).ValueGeneratedNever();

                entity.Property(e => e.Employee_No)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Full_Name)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                // Reason has no length, so it is varchar(max).
                entity.Property(e => e.Reason).IsUnicode(false);
            });

            // Log rows keyed by a caller-supplied id.
            modelBuilder.Entity<tbl_Payroll_Calculation_Log>(entity =>
            {
                // Single-column index on Calculate_Status.
                entity.HasIndex(e => e.Calculate_Status, "idx_partial_Payroll_Calculation_Log");

                // Led by Calculation_ID, then Calculate_Status, so it suits reading one
                // calculation's log entries by status.
                entity.HasIndex(e => new { e.Calculation_ID, e.Calculate_Status }, "index_tbl_Payroll_Calculation_Lo");

                entity.Property(e => e.id).ValueGeneratedNever();

                entity.Property(e => e.Calculation_Details).IsUnicode(false);

                // Calculation_ID here is text, varchar(100), so values are matched as strings.
                entity.Property(e => e.Calculation_ID)
                    .HasMaxLength(100)
                    .IsUnicode(false);

                entity.Property(e => e.Log_Date).HasColumnType("datetime");
            });

            // Caller-supplied id; the identifying columns below are varchar(100) text.
            modelBuilder.Entity<tbl_Payroll_Calculation_UptoPeriod>(entity =>
            {
                entity.Property(e => e.id).ValueGeneratedNever();

                entity.Property(e => e.Batch)
                    .HasMaxLength(100)
                    .IsUnicode(false);

                entity.Property(e => e.Calculation_ID)
                    .HasMaxLength(100)
                    .IsUnicode(false);

                // Calculation_ID_Calculated has the same varchar(100) shape as Calculation_ID.
                entity.Property(e => e.Calculation_ID_Calculated)
                    .HasMaxLength(100)
                    .IsUnicode(false);

                entity.Property(e => e.Employee_ID)
                    .HasMaxLength(100)
                    .IsUnicode(false);

                entity.Property(e => e.Log_Date).HasColumnType("datetime");
            });

            // Per-component tax results, keyed by ID.
            modelBuilder.Entity<tbl_Payroll_Tax_Calculation>(entity =>
            {
                // Led by Employee_ID, then Calculation_ID. The next index has the reverse lead, so
                // lookups starting from either id can seek.
                entity.HasIndex(e => new { e.Employee_ID, e.Calculation_ID }, "Idx_calc_tbl_Payroll_Tax_Calculation");

                entity.HasIndex(e => new { e.Calculation_ID, e.Employee_ID, e.Calculation_Component, e.Tax_Policy }, "idx_tbl_Payroll_Tax_Calculation");

                // The key is spelled ID here. EF's key convention matches it regardless of case,
                // and newid() fills it on insert as for the id columns above.
                entity.Property(e => e.ID).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Calculation_Component)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                // Value is varchar(255), so every component's result is kept as text of at most
                // 255 characters.
                entity.Property(e => e.Value)
                    .HasMaxLength(255)
                    .IsUnicode(false);
            });

            // Same column shapes as tbl_Payroll_Tax_Calculation.
            modelBuilder.Entity<tbl_Payroll_Tax_Calculation_History>(entity =>
            {
                // Led by Calculation_ID, Employee_ID and Payroll_Year.
                entity.HasIndex(e => new { e.Calculation_ID, e.Employee_ID, e.Payroll_Year, e.Calculation_Component }, "Idx_calc_tbl_Payroll_Tax_Calculation_History");

                // Wide index led by ID that adds month, year, Tax_Policy, Pembetulan and
                // Version_ID.
                entity.HasIndex(e => new { e.ID, e.Calculation_ID, e.Employee_ID, e.Calculation_Component, e.Payroll_Month, e.Payroll_Year, e.Tax_Policy, e.Pembetulan, e.Version_ID }, "Idx_tbl_Payroll_Tax_Calculation_History");

                entity.Property(e => e.ID).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Calculation_Component)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Value)
                    .HasMaxLength(255)
                    .IsUnicode(false);
            });

            // Same shapes as the tax history table plus Payroll_Component_Code and Trx_Date.
            modelBuilder.Entity<tbl_Payroll_Tax_Calculation_Np>(entity =>
            {
                // Wide index led by ID, built like the history table's.
                entity.HasIndex(e => new { e.ID, e.Calculation_ID, e.Employee_ID, e.Calculation_Component, e.Payroll_Month, e.Payroll_Year, e.Tax_Policy, e.Pembetulan, e.Version_ID }, "Idx_tbl_Payroll_Tax_Calculation_Np");

                // Led by Calculation_ID, then Payroll_Year.
                entity.HasIndex(e => new { e.Calculation_ID, e.Payroll_Year }, "idx_partial_tbl_Payroll_Tax_Calculation_Np");

                // Led by Employee_ID, then Payroll_Month and Payroll_Year, so it suits fetching
                // one employee's rows for a month.
                entity.HasIndex(e => new { e.Employee_ID, e.Payroll_Month, e.Payroll_Year }, "index_tbl_Payroll_Tax_Calculation_Np");

                entity.Property(e => e.ID).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Calculation_Component)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Payroll_Component_Code)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                // Trx_Date is datetime and keeps the time of day.
                entity.Property(e => e.Trx_Date).HasColumnType("datetime");

                entity.Property(e => e.Value)
                    .HasMaxLength(255)
                    .IsUnicode(false);
            });

            // Same column mapping as tbl_Payroll_Tax_Calculation_Np, with a shorter index.
            modelBuilder.Entity<tbl_Payroll_Tax_Calculation_Np_Temp>(entity =>
            {
                // Index led by ID that stops at the month and year columns.
                entity.HasIndex(e => new { e.ID, e.Calculation_ID, e.Employee_ID, e.Calculation_Component, e.Payroll_Month, e.Payroll_Year }, "Idx_tbl_Payroll_Tax_Calculation_Np_Temp");

                entity.Property(e => e.ID).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Calculation_Component)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Payroll_Component_Code)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Trx_Date).HasColumnType("datetime");

                entity.Property(e => e.Value)
                    .HasMaxLength(255)
                    .IsUnicode(false);
            });

            // Same shapes as tbl_Payroll_Tax_Calculation.
            modelBuilder.Entity<tbl_Payroll_Tax_Calculation_Temp>(entity =>
            {
                // Five-column index led by Calculation_ID and Employee_ID that covers component,
                // month and policy.
                entity.HasIndex(e => new { e.Calculation_ID, e.Employee_ID, e.Calculation_Component, e.Payroll_Month, e.Tax_Policy }, "idx_calc_tbl_Payroll_Tax_Calculation_Temp_update");

                entity.Property(e => e.ID).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Calculation_Component)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Value)
                    .HasMaxLength(255)
                    .IsUnicode(false);
            });

            // Transaction lines of a calculation, removed along with it by the cascade below.
            modelBuilder.Entity<tbl_Payroll_Transaction>(entity =>
            {
                // Led by Payroll_Calculation_ID, then Taxable_Type.
                entity.HasIndex(e => new { e.Payroll_Calculation_ID, e.Taxable_Type }, "Index_tbl_Payroll_Transaction_Np");

                // Wide index led by id.
                entity.HasIndex(e => new { e.id, e.Payroll_Calculation_ID, e.Payroll_Period_ID, e.Payroll_Component_Code, e.Employee_ID, e.Effective_Start_Date, e.Tax_Deduction }, "idx_calc_tbl_Payroll_Transaction");

                // Led by Employee_ID, then Tax_Deduction.
                entity.HasIndex(e => new { e.Employee_ID, e.Tax_Deduction }, "idx_calc_tbl_Payroll_Transaction_2");

                entity.Property(e => e.id).HasDefaultValueSql("(newid())");

                // Amount_Type, Frequency, Prorate_Base, Tax_Policy and Taxable_Type are each
                // varchar(2), and Sign is varchar(1). Any longer value does not fit its column.
                entity.Property(e => e.Amount_Type)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                // Calculation_Basic has no IsUnicode(false), so it is nvarchar(255).
                entity.Property(e => e.Calculation_Basic).HasMaxLength(255);

                entity.Property(e => e.Component_Payroll).IsUnicode(false);

                // The database default makes Component_Value store-generated on insert. When it is
                // left null, EF omits the column, SQL Server stores 0 (as the text '0' in this
                // varchar column), and EF reads that value back after SaveChanges.
                entity.Property(e => e.Component_Value)
                    .IsUnicode(false)
                    .HasDefaultValueSql("((0))");

                // Currency is nvarchar(3), so it holds at most three characters.
                entity.Property(e => e.Currency).HasMaxLength(3);

                entity.Property(e => e.Effective_End_Date).HasColumnType("datetime");

                entity.Property(e => e.Effective_Start_Date).HasColumnType("datetime");

                // Formula has no length, so it is varchar(max).
                entity.Property(e => e.Formula).IsUnicode(false);

                entity.Property(e => e.Frequency)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                // A C# name cannot contain a slash, so the property is mapped to the column name
                // that has one.
                entity.Property(e => e.Is_Prorate_New_Resign).HasColumnName("Is_Prorate_New/Resign");

                entity.Property(e => e.Payroll_Component_Code)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Payroll_Component_Description)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Prorate_Base)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                entity.Property(e => e.Reason)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Sign)
                    .HasMaxLength(1)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                entity.Property(e => e.Taxable_Type)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                // Many-to-one with cascade delete. When a tracked tbl_Payroll_Calculation is
                // removed, EF also deletes its loaded transactions, and a schema built from this
                // model gives the foreign key ON DELETE CASCADE.
                entity.HasOne(d => d.Payroll_Calculation)
                    .WithMany(p => p.tbl_Payroll_Transaction)
                    .HasForeignKey(d => d.Payroll_Calculation_ID)
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("FK_tbl_Payroll_Transaction_tbl_Payroll_Calculation");
            });

            // Same columns as tbl_Payroll_Transaction, with three differences: the caller supplies
            // id, Component_Value has no database default, and no index or relationship is
            // configured. A null Component_Value therefore stays null instead of becoming 0.
            modelBuilder.Entity<tbl_Payroll_Transaction_Shadow>(entity =>
            {
                entity.Property(e => e.id).ValueGeneratedNever();

                entity.Property(e => e.Amount_Type)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                entity.Property(e => e.Calculation_Basic).HasMaxLength(255);

                entity.Property(e => e.Component_Payroll).IsUnicode(false);

                entity.Property(e => e.Component_Value).IsUnicode(false);

                entity.Property(e => e.Currency).HasMaxLength(3);

                entity.Property(e => e.Effective_End_Date).HasColumnType("datetime");

                entity.Property(e => e.Effective_Start_Date).HasColumnType("datetime");

                entity.Property(e => e.Formula).IsUnicode(false);

                entity.Property(e => e.Frequency)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                entity.Property(e => e.Is_Prorate_New_Resign).HasColumnName("Is_Prorate_New/Resign");

                entity.Property(e => e.Payroll_Component_Code)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Payroll_Component_Description)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Prorate_Base)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                entity.Property(e => e.Reason)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Sign)
                    .HasMaxLength(1)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                entity.Property(e => e.Taxable_Type)
                    .HasMaxLength(2)
                    .IsUnicode(false);
            });

            // System parameter rows with a database-generated id.
            modelBuilder.Entity<tbl_SysParam>(entity =>
            {
                // Index led by id that also holds Param_Code and Description.
                entity.HasIndex(e => new { e.id, e.Param_Code, e.Description }, "Idx_tbl_SysParam");

                entity.Property(e => e.id).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Created_By)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Description)
                    .HasMaxLength(200)
                    .IsUnicode(false);

                // Param_Code is varchar(50), while Value below has no length cap.
                entity.Property(e => e.Param_Code)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_By)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_DateTime).HasColumnType("datetime");

                // Value is varchar(max), so parameter values of any length are stored as text.
                entity.Property(e => e.Value).IsUnicode(false);
            });

            // Per-employee tax records with a database-generated id.
            modelBuilder.Entity<tbl_Tax>(entity =>
            {
                // Index led by id that also holds Employee_ID, Tax_No, Salary_Tax_Policy and the
                // previous income and tax amounts.
                entity.HasIndex(e => new { e.id, e.Employee_ID, e.Tax_No, e.Salary_Tax_Policy, e.Previous_Net_Income, e.Previous_Tax_Paid }, "Idx_tbl_Tax");

                entity.Property(e => e.id).HasDefaultValueSql("(newid())");

                entity.Property(e => e.Authorized_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Authorized_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Created_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");

                // Effective_Date and Revoke_Date are date columns, so the time of day is dropped
                // on save: 14:30 on a given day comes back as midnight.
                entity.Property(e => e.Effective_Date).HasColumnType("date");

                entity.Property(e => e.Revoke_Date).HasColumnType("date");

                entity.Property(e => e.Salary_Tax_Policy)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_No)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_DateTime).HasColumnType("datetime");
            });

            // Only the key default is set here. Every other property follows EF's conventions
            // rather than settings made in this method.
            modelBuilder.Entity<tbl_Tax_History>(entity =>
            {
                entity.Property(e => e.id).HasDefaultValueSql("(newid())");
            });

            // Tax months keyed by a caller-supplied id.
            modelBuilder.Entity<tbl_Tax_Period_Month>(entity =>
            {
                entity.HasIndex(e => new { e.id, e.Tax_Period_ID, e.Tax_Period_Month, e.Tax_Status, e.Closing_Date, e.Closing_Date_Permanent, e.Closing_Date_NonPermanent, e.Last_Pembetulan }, "Idx_tbl_Tax_Period_Month");

                // Single-column index on Closing_Date_NonPermanent.
                entity.HasIndex(e => e.Closing_Date_NonPermanent, "Idx_tbl_Tax_Period_Month_Np");

                // The same column placed after Tax_Period_ID, for lookups within one tax period.
                entity.HasIndex(e => new { e.Tax_Period_ID, e.Closing_Date_NonPermanent }, "Idx_tbl_Tax_Period_Month_Np2");

                // The caller supplies the id; neither EF nor the database generates it.
                entity.Property(e => e.id).ValueGeneratedNever();

                // All three closing dates are date columns, so they carry no time of day.
                entity.Property(e => e.Closing_Date).HasColumnType("date");

                entity.Property(e => e.Closing_Date_NonPermanent).HasColumnType("date");

                entity.Property(e => e.Closing_Date_Permanent).HasColumnType("date");

                // Tax_Period_Month is a date here, while vw_Payroll_Period exposes a column of the
                // same name as required varchar(50) text.
                entity.Property(e => e.Tax_Period_Month).HasColumnType("date");

                entity.Property(e => e.Tax_Status)
                    .HasMaxLength(50)
                    .IsUnicode(false);
            });

            // Keyless view mapping; the same pattern repeats for every vw_ entity below.
            modelBuilder.Entity<vw_Cal_ID_Approved>(entity =>
            {
                // HasNoKey means results come back untracked and cannot be saved, and EF does not
                // merge rows by identity, so duplicate rows stay duplicates.
                entity.HasNoKey();

                // ToView points at the existing database view; migrations do not create or alter
                // it.
                entity.ToView("vw_Cal_ID_Approved");

                entity.Property(e => e.Calculation_Type)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");
            });

            // View of calculation transactions with the same short varchar limits as
            // tbl_Payroll_Transaction.
            modelBuilder.Entity<vw_Cal_Transaction>(entity =>
            {
                entity.HasNoKey();

                entity.ToView("vw_Cal_Transaction");

                entity.Property(e => e.Batch)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Currency).HasMaxLength(3);

                entity.Property(e => e.Frequency)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                entity.Property(e => e.Payroll_Component_Code)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Payroll_Component_Description)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Reason)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Sign)
                    .HasMaxLength(1)
                    .IsUnicode(false);

                // Tax_Period is datetime in this view.
                entity.Property(e => e.Tax_Period).HasColumnType("datetime");

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(2)
                    .IsUnicode(false);

                entity.Property(e => e.Taxable_Type)
                    .HasMaxLength(2)
                    .IsUnicode(false);
            });

            // Wide view in which almost every value is text.
            modelBuilder.Entity<vw_Calculation_Tax_All>(entity =>
            {
                entity.HasNoKey();

                entity.ToView("vw_Calculation_Tax_All");

                // Nearly every column in this view is varchar(255), so amounts come back as
                // strings. A LINQ filter or OrderBy on them runs as a text comparison, in which
                // '100' sorts before '20'.
                entity.Property(e => e.Annual_Factor)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.B1TaxForNetIregularComponent)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Bonus_Non_Regular_Income)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Calculate_Tax_Bracket_and_Tax)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Calculation_Flag)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Check_Number_of_Payment)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Check_Tax_Allowance)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Check_Tax_allowance_On_Final_Payment)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Cost_Parameter_Max_Cost)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Cost_Parameter_Percentage)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Cumulative_Gross_Final)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Cumulative_Gross_Income)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Current_Payroll_Month)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Current_Tax_Period_Month)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.EmpPayCompAsTaxDeduction)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Employee_Status)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Employment_Status)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.End_Payroll_Month)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.End_Tax_Period_Month)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.First_Payment)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.First_Payroll_Month)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.First_Tax_Period_Month)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Functional_Cost)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Functional_Cost_Constant)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Functional_Cost_on_Bonus)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Gross_Final)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Gross_Salary)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Gross_Salary_Regular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Income_Per_Year)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Month_Date_Of_Hire)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Month_Income_Regular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Net_Income_Final)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Net_Income_Non_Permanent)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Net_Salary)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Netto)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Netto_2)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Netto_2_Irragular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Netto_Annualized)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Netto_Annualized_2)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Non_Taxable)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Non_Taxable_Income)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Organization_ID)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Organization_Tax_Number)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.PTKP)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Previous_Netto)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Previous_Tax)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Salary_Tax_policy)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Take_Home_Pay)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Take_Home_Pay_Final)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Take_Home_Pay_Non_Permanent)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax21PerMonth)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax21PerMonthRegular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.TaxAllowanceOnBonus2nd)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.TaxDueUpToCurrPeriod)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.TaxDueUpToCurrPeriodRegular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.TaxForNetRegularComponent)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Allowance)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Allowance2nd)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Allowance_On_Bonus)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Borne_By_Company)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Bracket_And_Tax)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Bracket_Regular_And_Tax_Regular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Deduction_Regular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Due_UpTo_Curr_Tax_Period_Month)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Due_Upto_Current_Tax_Period_Month)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_ID_Status_Change)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_ID_Status_Change_After)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Irregular_Borne_By_Company)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_On_Bonus)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_On_Final_Borne_By_Company)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_On_Final_Payment_Per_Payment)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_On_Final_Payment_Per_Period)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Paid)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Payment)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Payment_Regular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Per_Payment)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Per_Period)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                // Tax_Policy is one of the few required columns in this view and holds a single
                // character.
                entity.Property(e => e.Tax_Policy)
                    .IsRequired()
                    .HasMaxLength(1)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Refund)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Refund_Amount)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Refund_Final)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Refund_NPWP)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Refund_PTKP)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_Regular_Borne_By_Company)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Tax_allowance_On_Final_Payment)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Taxable_Income)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Taxable_Income_Regular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Taxable_Income_Regular_Round)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Taxable_Income_Round)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Taxable_Income_Rounding)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Addition)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Addition_Final)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Deduction)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Deduction_Final)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Gross_Final)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Gross_Salary)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Income)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Income_Regular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Tax_Allowance)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Tax_Allowance_On_Final_Payment)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Tax_Borne_By_Company)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Tax_Calculation)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Tax_Calculation_Regular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Tax_Deduction)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Tax_Deduction_Regular)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Tax_On_Final_Borne_By_Company)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Total_Tax_Refund)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                // Type is required and at most two characters.
                entity.Property(e => e.Type)
                    .IsRequired()
                    .HasMaxLength(2)
                    .IsUnicode(false);

                // payment_no is required and holds a single character, despite the
                // numeric-sounding name.
                entity.Property(e => e.payment_no)
                    .IsRequired()
                    .HasMaxLength(1)
                    .IsUnicode(false);
            });

            // Keyless view joining appointments to work location.
            modelBuilder.Entity<vw_Employee_Appointment_Work_Location>(entity =>
            {
                entity.HasNoKey();

                entity.ToView("vw_Employee_Appointment_Work_Location");

                entity.Property(e => e.Effective_Date).HasColumnType("datetime");

                entity.Property(e => e.Full_Name)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Work_Location)
                    .HasMaxLength(255)
                    .IsUnicode(false);
            });

            // Keyless view of payroll periods.
            modelBuilder.Entity<vw_Payroll_Period>(entity =>
            {
                entity.HasNoKey();

                entity.ToView("vw_Payroll_Period");

                entity.Property(e => e.Authorized_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Authorized_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Created_By)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Period_End_Date).HasColumnType("datetime");

                entity.Property(e => e.Period_Start_Date).HasColumnType("datetime");

                entity.Property(e => e.Tax_Period).HasColumnType("datetime");

                // Required and text here, unlike the date column of the same name in
                // tbl_Tax_Period_Month.
                entity.Property(e => e.Tax_Period_Month)
                    .IsRequired()
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_By)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Updated_DateTime).HasColumnType("datetime");
            });

            // Keyless view of approved tax calculation values.
            modelBuilder.Entity<vw_Payroll_Tax_Calculation_Approved>(entity =>
            {
                entity.HasNoKey();

                entity.ToView("vw_Payroll_Tax_Calculation_Approved");

                entity.Property(e => e.Batch)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Calculation_Component)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Calculation_Type)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Value)
                    .HasMaxLength(255)
                    .IsUnicode(false);
            });

            // Keyless view of employee appointment status.
            modelBuilder.Entity<vw_cal_Employee_Appointment_Status>(entity =>
            {
                entity.HasNoKey();

                entity.ToView("vw_cal_Employee_Appointment_Status");

                entity.Property(e => e.Effective_Date).HasColumnType("datetime");

                // Employee_No is required in this view.
                entity.Property(e => e.Employee_No)
                    .IsRequired()
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Employee_Status)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Employment_Status)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Full_Name)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                // Status allows up to 1000 characters, far wider than the other text columns.
                entity.Property(e => e.Status)
                    .HasMaxLength(1000)
                    .IsUnicode(false);
            });

            // Keyless view of calculated ids.
            modelBuilder.Entity<vw_cal_ID_Calculated>(entity =>
            {
                entity.HasNoKey();

                entity.ToView("vw_cal_ID_Calculated");

                entity.Property(e => e.Calculation_Type)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Created_DateTime).HasColumnType("datetime");
            });

            // Keyless view of tax calculation values.
            modelBuilder.Entity<vw_cal_Tax_Calculation>(entity =>
            {
                entity.HasNoKey();

                entity.ToView("vw_cal_Tax_Calculation");

                entity.Property(e => e.Batch)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Calculation_Component)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                // The property is spelled Created_Datetime, with a lower-case t, and is mapped
                // under that name.
                entity.Property(e => e.Created_Datetime).HasColumnType("datetime");

                entity.Property(e => e.Tax_Policy)
                    .HasMaxLength(255)
                    .IsUnicode(false);

                entity.Property(e => e.Value)
                    .HasMaxLength(255)
                    .IsUnicode(false);
            });

            // The hooks run after every entity block, so anything they configure can add to or
            // override the settings above. The procedures hook is empty.
            OnModelCreatingGeneratedProcedures(modelBuilder);
            // Registers the table-valued function's result type; without this, that type would not
            // be a keyless entity in the model.
            OnModelCreatingGeneratedFunctions(modelBuilder);
        }
        #endregion

        #region Functions

        /// <summary>
        /// Maps this method to the table-valued function dbo.get_Cal_Tax_Alloowance_Bonus. Calls
        /// are translated into SQL rather than run in C#, and a null int argument is sent as NULL.
        /// </summary>
        [DbFunction("get_Cal_Tax_Alloowance_Bonus", "dbo")]
        public IQueryable<get_Cal_Tax_Alloowance_BonusResult> get_Cal_Tax_Alloowance_Bonus(int? Tax_Year, int? First_Payroll_Month, int? Current_Payroll_Month, string Employee_ID)
        {
            // The self-call sits inside an expression tree and is never executed. FromExpression
            // hands the tree to EF, which emits a SELECT from the function with the four arguments
            // as parameters. The result stays an IQueryable, so further LINQ operators become part
            // of the same query.
            return FromExpression(() => get_Cal_Tax_Alloowance_Bonus(Tax_Year, First_Payroll_Month, Current_Payroll_Month, Employee_ID));
        }

        /// <summary>
        /// Called from OnModelCreating, so it runs once when the model is built.
        /// </summary>
        protected void OnModelCreatingGeneratedFunctions(ModelBuilder modelBuilder)
        {
            // A table-valued function's rows have to map to an entity type; HasNoKey lets this
            // result type map with no primary key, and its rows are read without tracking.
            modelBuilder.Entity<get_Cal_Tax_Alloowance_BonusResult>().HasNoKey();
        }
        #endregion

        #region Procedures

        /// <summary>
        /// Entry point for stored procedure calls. The getter builds the helper on first use, and
        /// the setter lets a caller swap in another implementation.
        /// </summary>
        public virtual IModelEntitiesProcedures Procedures
        {
            get
            {
                // Lazy creation: the first get wraps this context, and later gets return the same
                // object. After the property is set to null, the next get builds a fresh one.
                if (this._procedures is null) this._procedures = new ModelEntitiesProcedures(this);
                return this._procedures;
            }

            set
            {
                // Replaces the cached helper; any implementation may be assigned, including null.
                this._procedures = value;
            }
        }

        /// <summary>
        /// Goes through the virtual property, so a subclass override or an assigned replacement is
        /// what callers receive.
        /// </summary>
        public IModelEntitiesProcedures GetProcedures()
        {
            return this.Procedures;
        }

        /// <summary>
        /// Nothing is configured for procedure results, so this hook leaves the model unchanged.
        /// </summary>
        protected void OnModelCreatingGeneratedProcedures(ModelBuilder modelBuilder)
        {
        }
        #endregion

        /// <summary>
        /// Accepts a connection string.
        /// </summary>
        public ModelEntities(string connectionString)
        {
            // Replaces the field's default before OnConfiguring can read it. Nothing here checks
            // the string, so a bad value only fails when the first query or save opens the
            // connection.
            this._connectionString = connectionString;
        }
    }
}
