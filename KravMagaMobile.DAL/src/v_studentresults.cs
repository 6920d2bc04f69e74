/*
 * One row of the v_studentresults set: a single result line that combines the result flags and
 * texts with the student's names, the level code and name, the fail name, and center and country
 * IDs.
 */
namespace KravMagaMobile.DAL
{
    public class v_studentresults
    {
        public int CenterID { get; set; }
        public int CountryID { get; set; }
        public string CODE { get; set; }
        public string LEVEL_NAME { get; set; }
        public int ID { get; set; }
        public string NAME { get; set; }
        public int TEST_STUDENT_RESULT_ID { get; set; }
        public int TEST_STUDENT_ID { get; set; }
        public int TEST_LEVEL_FAIL_ID { get; set; }
        /// <summary>
        /// PASSED, LOCKED and FAIL are independent bool columns; nothing in this class stops a row
        /// from having both PASSED and FAIL set.
        /// </summary>
        public bool PASSED { get; set; }
        public bool LOCKED { get; set; }
        public string FREE_TEXT { get; set; }
        public bool FAIL { get; set; }
        public string FAIL_FREE_TEXT { get; set; }
        public string F_NAME { get; set; }
        public string L_NAME { get; set; }
        public string FAIL_NAME { get; set; }
    }
}
