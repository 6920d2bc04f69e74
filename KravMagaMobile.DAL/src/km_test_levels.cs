/*
 * Entity for one level within a test, carrying a name, code, RATE, product and sort order, along
 * with localized texts and student results. Results are held in two collections: one for
 * km_test_student_results and one for its copy table.
 */
namespace KravMagaMobile.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class km_test_levels
    {
        /// <summary>
        /// All three collections start empty, so results and texts can be attached before the level
        /// is saved.
        /// </summary>
        public km_test_levels()
        {
            this.km_test_level_data = new HashSet<km_test_level_data>();
            this.km_test_student_results = new HashSet<km_test_student_results>();
            this.km_test_student_results_copy = new HashSet<km_test_student_results_copy>();
        }
    
        public int ID { get; set; }
        public int TEST_ID { get; set; }
        public Nullable<int> TEMPLATE_ID { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public bool STATUS { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// RATE is a float, so comparisons on it are subject to rounding.
        /// </summary>
        public float RATE { get; set; }
        public string HEAD { get; set; }
        public int PROD_ID { get; set; }
        public bool IS_NEW { get; set; }
        public int SORT { get; set; }
    
        public virtual ICollection<km_test_level_data> km_test_level_data { get; set; }
        public virtual km_tests km_tests { get; set; }
        public virtual ICollection<km_test_student_results> km_test_student_results { get; set; }
        public virtual ICollection<km_test_student_results_copy> km_test_student_results_copy { get; set; }
    }
}
