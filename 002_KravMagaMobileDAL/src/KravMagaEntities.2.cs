using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
namespace KravMagaMobile.DAL {

    /// <summary>
    /// Entity Framework context for the school database, built from a stored model rather than
    /// code-first conventions; the connection and model come from the "KravMagaEntities" named
    /// connection string.
    /// </summary>
    public class KravMagaEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework fail if the connection string is absent from
        /// config, instead of creating a database by convention.
        /// </summary>
        public KravMagaEntities()
            : base("name=KravMagaEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from building a model from these classes; the
            // mapping must come from the model named in the connection string, so new tables are
            // added there, not in code.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<km_atd_groups> km_atd_groups { get; set; }
        public virtual DbSet<km_atd_student_groups> km_atd_student_groups { get; set; }
        public virtual DbSet<km_atd_students> km_atd_students { get; set; }
        public virtual DbSet<km_attendance> km_attendance { get; set; }
        public virtual DbSet<km_attendance_dates> km_attendance_dates { get; set; }
        public virtual DbSet<km_attendance_group> km_attendance_group { get; set; }
        public virtual DbSet<km_audit> km_audit { get; set; }
        public virtual DbSet<km_center_data> km_center_data { get; set; }
        public virtual DbSet<km_centers> km_centers { get; set; }
        public virtual DbSet<km_countries> km_countries { get; set; }
        public virtual DbSet<km_country_data> km_country_data { get; set; }
        public virtual DbSet<km_file_upload> km_file_upload { get; set; }
        public virtual DbSet<km_groups> km_groups { get; set; }
        public virtual DbSet<km_id_types> km_id_types { get; set; }
        public virtual DbSet<km_instructor_downloads> km_instructor_downloads { get; set; }
        public virtual DbSet<km_instructor_products> km_instructor_products { get; set; }
        public virtual DbSet<km_instructor_products_name> km_instructor_products_name { get; set; }
        public virtual DbSet<km_instructors> km_instructors { get; set; }
        public virtual DbSet<km_lands> km_lands { get; set; }
        public virtual DbSet<km_langs> km_langs { get; set; }
        public virtual DbSet<km_levels> km_levels { get; set; }
        public virtual DbSet<km_managers> km_managers { get; set; }
        public virtual DbSet<km_payment> km_payment { get; set; }
        public virtual DbSet<km_products> km_products { get; set; }
        public virtual DbSet<km_rols> km_rols { get; set; }
        public virtual DbSet<km_student_attendance> km_student_attendance { get; set; }
        public virtual DbSet<km_student_groups> km_student_groups { get; set; }
        public virtual DbSet<km_students> km_students { get; set; }
        public virtual DbSet<km_students_tmp> km_students_tmp { get; set; }
        public virtual DbSet<km_test_data> km_test_data { get; set; }
        public virtual DbSet<km_test_instructor> km_test_instructor { get; set; }
        public virtual DbSet<km_test_level_data> km_test_level_data { get; set; }
        public virtual DbSet<km_test_level_fail_data> km_test_level_fail_data { get; set; }
        public virtual DbSet<km_test_level_fails> km_test_level_fails { get; set; }
        public virtual DbSet<km_test_levels> km_test_levels { get; set; }
        public virtual DbSet<km_test_statuses> km_test_statuses { get; set; }
        public virtual DbSet<km_test_student> km_test_student { get; set; }
        public virtual DbSet<km_test_student_results> km_test_student_results { get; set; }
        public virtual DbSet<km_test_student_results_copy> km_test_student_results_copy { get; set; }
        public virtual DbSet<km_tests> km_tests { get; set; }
        public virtual DbSet<km_texts> km_texts { get; set; }

        /// <summary>
        /// Sets whose names start with v_ map views; they serve reads, and saving changes to them
        /// depends on how the view is mapped.
        /// </summary>
        public virtual DbSet<v_c_1> v_c_1 { get; set; }
        public virtual DbSet<v_centers> v_centers { get; set; }
        public virtual DbSet<v_centerscountries> v_centerscountries { get; set; }
        public virtual DbSet<v_countries> v_countries { get; set; }
        public virtual DbSet<v_level_fails> v_level_fails { get; set; }
        public virtual DbSet<v_studentresults> v_studentresults { get; set; }
        public virtual DbSet<v_test_levels> v_test_levels { get; set; }
        public virtual DbSet<v_tests> v_tests { get; set; }
        public virtual DbSet<v_teststudents> v_teststudents { get; set; }
        public virtual DbSet<v_users> v_users { get; set; }
        public virtual DbSet<km_notification> km_notification { get; set; }
        public virtual DbSet<km_firebase_data> km_firebase_data { get; set; }
    
        /// <summary>
        /// Runs the GetLevelFails stored function; the int returned is the function's affected-row
        /// count, not the fails themselves.
        /// </summary>
        public virtual int GetLevelFails(Nullable<int> testLevelId, Nullable<int> lang)
        {
            // A null argument is still sent as a typed parameter, so the database receives NULL of
            // type int rather than the parameter being left out.
            var testLevelIdParameter = testLevelId.HasValue ?
                new ObjectParameter("TestLevelId", testLevelId) :
                new ObjectParameter("TestLevelId", typeof(int));
    
            var langParameter = lang.HasValue ?
                new ObjectParameter("Lang", lang) :
                new ObjectParameter("Lang", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetLevelFails", testLevelIdParameter, langParameter);
        }
    
        /// <summary>
        /// pages is passed through unwrapped so the caller can read its Value after the call, when
        /// the function sets it as an output.
        /// </summary>
        public virtual int GetTestFailsByDate(Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, Nullable<int> page, ObjectParameter pages)
        {
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            var pageParameter = page.HasValue ?
                new ObjectParameter("Page", page) :
                new ObjectParameter("Page", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetTestFailsByDate", fromDateParameter, toDateParameter, pageParameter, pages);
        }
    
        /// <summary>
        /// Same date range as GetTestFailsByDate but without paging, so no page number or
        /// page-count output is involved.
        /// </summary>
        public virtual int GetTestFailsByDateAll(Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate)
        {
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetTestFailsByDateAll", fromDateParameter, toDateParameter);
        }
    
        /// <summary>
        /// Wraps the "spNew" stored function; its name is passed to the database exactly as
        /// written.
        /// </summary>
        public virtual int spNew(Nullable<int> p_Param)
        {
            var p_ParamParameter = p_Param.HasValue ?
                new ObjectParameter("P_Param", p_Param) :
                new ObjectParameter("P_Param", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spNew", p_ParamParameter);
        }
    }
}
