/*
 * Entity for a test held at a center on TEST_DATE, with a status, flags for temporary, archived,
 * demo and protected tests, and product and CLS values. It owns localized texts, instructor
 * assignments and levels, and the levels in turn hold student results.
 */
namespace KravMagaMobile.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class km_tests
    {
        /// <summary>
        /// The three collections start empty, so levels and assignments can be added before the
        /// test is saved.
        /// </summary>
        public km_tests()
        {
            this.km_test_data = new HashSet<km_test_data>();
            this.km_test_instructor = new HashSet<km_test_instructor>();
            this.km_test_levels = new HashSet<km_test_levels>();
        }
    
        public int ID { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public int CENTER { get; set; }
        public string UID { get; set; }
        /// <summary>
        /// TEST_DATE is required, while DATE_CREATED and PROTECTED are nullable.
        /// </summary>
        public System.DateTime TEST_DATE { get; set; }
        public int STATUS { get; set; }
        public string FREE_TEXT { get; set; }
        public bool IS_TEMP { get; set; }
        public string DEV_ID { get; set; }
        public bool IS_ARCH { get; set; }
        public int PROD_ID { get; set; }
        public sbyte CLS { get; set; }
        public bool IS_DEMO { get; set; }
        public Nullable<System.DateTime> DATE_CREATED { get; set; }
        public Nullable<bool> PROTECTED { get; set; }
    
        public virtual km_centers km_centers { get; set; }
        public virtual ICollection<km_test_data> km_test_data { get; set; }
        public virtual ICollection<km_test_instructor> km_test_instructor { get; set; }
        public virtual ICollection<km_test_levels> km_test_levels { get; set; }
        public virtual km_test_statuses km_test_statuses { get; set; }
    }
}
