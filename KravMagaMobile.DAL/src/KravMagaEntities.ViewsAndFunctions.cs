/*
 * Extends the EF6 context with query sets over the v_ view classes and with wrappers that run
 * database functions through the underlying ObjectContext. Each wrapper turns its nullable
 * arguments into named ObjectParameters and passes them to ExecuteFunction. The int that comes
 * back is the affected-row count, not data rows. A null argument still produces a parameter, typed
 * but without a value, so the function receives every name and gets a database null for it.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
namespace KravMagaMobile.DAL {

    public partial class KravMagaEntities
    {
        /// <summary>
        /// Each set can be queried with LINQ and materializes rows into the flat class of the same
        /// name.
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
    
        public virtual int GetLevelFails(Nullable<int> testLevelId, Nullable<int> lang)
        {
            // The typed constructor gives EF the parameter type when there is no value; for
            // example, testLevelId null and lang 2 sends TestLevelId as null and Lang as 2.
            var testLevelIdParameter = testLevelId.HasValue ?
                new ObjectParameter("TestLevelId", testLevelId) :
                new ObjectParameter("TestLevelId", typeof(int));
    
            var langParameter = lang.HasValue ?
                new ObjectParameter("Lang", lang) :
                new ObjectParameter("Lang", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetLevelFails", testLevelIdParameter, langParameter);
        }
    
        /// <summary>
        /// pages is passed through unchanged, so the caller creates it and reads its Value after
        /// the call to get what the function writes back.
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
        /// Takes the same date parameters as GetTestFailsByDate, but has no page or pages.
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
    
        public virtual int spNew(Nullable<int> p_Param)
        {
            var p_ParamParameter = p_Param.HasValue ?
                new ObjectParameter("P_Param", p_Param) :
                new ObjectParameter("P_Param", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spNew", p_ParamParameter);
        }
    }
}
