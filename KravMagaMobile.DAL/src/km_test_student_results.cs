/*
 * Result of one student at one test level, with passed, fail and locked flags, a fail reason id,
 * free text and any attached uploaded files.
 */
namespace KravMagaMobile.DAL
{
    using System.Collections.Generic;
    
    public class km_test_student_results
    {
        /// <summary>
        /// The uploads collection starts empty, so files can be attached to a new result.
        /// </summary>
        public km_test_student_results()
        {
            this.km_file_upload = new HashSet<km_file_upload>();
        }
    
        public int ID { get; set; }
        public int TEST_ID { get; set; }
        public int TEST_STUDENT_ID { get; set; }
        public int TEST_LEVEL_ID { get; set; }
        public bool PASSED { get; set; }
        /// <summary>
        /// TEST_LEVEL_FAIL_ID is a required int, so a result with no fail reason still stores some
        /// value.
        /// </summary>
        public int TEST_LEVEL_FAIL_ID { get; set; }
        public string FREE_TEXT { get; set; }
        public bool LOCKED { get; set; }
        public bool FAIL { get; set; }
    
        public virtual ICollection<km_file_upload> km_file_upload { get; set; }
        public virtual km_test_levels km_test_levels { get; set; }
    }
}
