/*
 * Gives data access code one Entity Framework unit of work over the KravMaga data. A caller
 * creates a KravMagaEntities, reads or changes rows through one DbSet per entity type, and writes
 * them back with SaveChanges. Change tracking lives in the context, so entities from different
 * sets loaded in one instance are saved together in a single SaveChanges call. As a DbContext,
 * each instance is disposable and should be disposed when its work ends.
 */
namespace KravMagaMobile.DAL
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class KravMagaEntities : DbContext
    {
        /// <summary>
        /// Takes its connection string by name from the configuration file; without an entry named
        /// KravMagaEntities the context cannot connect.
        /// </summary>
        public KravMagaEntities()
            : base("name=KravMagaEntities")
        {
        }
    
        /// <summary>
        /// The model comes from a designer file, not from code. Throwing here stops Entity
        /// Framework from building the model from the classes, which would only happen if the
        /// designer mapping were not loaded.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Entity Framework calls this method only when it builds the model from classes. A
            // configuration entry that carries the designer metadata skips this method, so
            // reaching the throw means the named entry holds a plain database connection instead.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet is virtual so that proxies or test doubles can override it.
        /// </summary>
        public virtual DbSet<km_atd_groups> km_atd_groups { get; set; }
        /// <summary>
        /// km_atd_students and km_students are distinct entity types, so adding or changing a row
        /// in one set never touches the other.
        /// </summary>
        public virtual DbSet<km_atd_students> km_atd_students { get; set; }
        /// <summary>
        /// Likewise km_atd_student_groups is its own type, separate from km_student_groups below.
        /// </summary>
        public virtual DbSet<km_atd_student_groups> km_atd_student_groups { get; set; }
        public virtual DbSet<km_attendance> km_attendance { get; set; }
        public virtual DbSet<km_attendance_dates> km_attendance_dates { get; set; }
        public virtual DbSet<km_attendance_group> km_attendance_group { get; set; }
        public virtual DbSet<km_audit> km_audit { get; set; }
        public virtual DbSet<km_centers> km_centers { get; set; }
        public virtual DbSet<km_center_data> km_center_data { get; set; }
        public virtual DbSet<km_countries> km_countries { get; set; }
        public virtual DbSet<km_country_data> km_country_data { get; set; }
        public virtual DbSet<km_file_upload> km_file_upload { get; set; }
        public virtual DbSet<km_firebase_data> km_firebase_data { get; set; }
        public virtual DbSet<km_groups> km_groups { get; set; }
        public virtual DbSet<km_id_types> km_id_types { get; set; }
        public virtual DbSet<km_instructors> km_instructors { get; set; }
        public virtual DbSet<km_instructor_downloads> km_instructor_downloads { get; set; }
        public virtual DbSet<km_instructor_products> km_instructor_products { get; set; }
        public virtual DbSet<km_instructor_products_name> km_instructor_products_name { get; set; }
        public virtual DbSet<km_lands> km_lands { get; set; }
        public virtual DbSet<km_langs> km_langs { get; set; }
        public virtual DbSet<km_levels> km_levels { get; set; }
        public virtual DbSet<km_managers> km_managers { get; set; }
        public virtual DbSet<km_notification> km_notification { get; set; }
        public virtual DbSet<km_payment> km_payment { get; set; }
        public virtual DbSet<km_products> km_products { get; set; }
        public virtual DbSet<km_rols> km_rols { get; set; }
        public virtual DbSet<km_students> km_students { get; set; }
        /// <summary>
        /// km_students_tmp has its own entity type, so its rows live apart from km_students and are
        /// queried only through this set.
        /// </summary>
        public virtual DbSet<km_students_tmp> km_students_tmp { get; set; }
        public virtual DbSet<km_student_attendance> km_student_attendance { get; set; }
        public virtual DbSet<km_student_groups> km_student_groups { get; set; }
        public virtual DbSet<km_tests> km_tests { get; set; }
        public virtual DbSet<km_test_data> km_test_data { get; set; }
        public virtual DbSet<km_test_instructor> km_test_instructor { get; set; }
        public virtual DbSet<km_test_levels> km_test_levels { get; set; }
        public virtual DbSet<km_test_level_data> km_test_level_data { get; set; }
        public virtual DbSet<km_test_level_fails> km_test_level_fails { get; set; }
        public virtual DbSet<km_test_level_fail_data> km_test_level_fail_data { get; set; }
        public virtual DbSet<km_test_statuses> km_test_statuses { get; set; }
        public virtual DbSet<km_test_student> km_test_student { get; set; }
        public virtual DbSet<km_test_student_results> km_test_student_results { get; set; }
        /// <summary>
        /// km_test_student_results_copy is a separate type from km_test_student_results, so saving
        /// through one set leaves the other unchanged.
        /// </summary>
        public virtual DbSet<km_test_student_results_copy> km_test_student_results_copy { get; set; }
        public virtual DbSet<km_texts> km_texts { get; set; }
    }
}
