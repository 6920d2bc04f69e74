/*
 * Has the same columns as km_test_student_results and links to a test level, but has no
 * uploaded-files collection, so files cannot be reached from a copy row.
 */
namespace KravMagaMobile.DAL
{
    public class km_test_student_results_copy
    {
        public int ID { get; set; }
        public int TEST_ID { get; set; }
        public int TEST_STUDENT_ID { get; set; }
        public int TEST_LEVEL_ID { get; set; }
        public bool PASSED { get; set; }
        public int TEST_LEVEL_FAIL_ID { get; set; }
        public string FREE_TEXT { get; set; }
        public bool LOCKED { get; set; }
        public bool FAIL { get; set; }
    
        public virtual km_test_levels km_test_levels { get; set; }
    }
}
