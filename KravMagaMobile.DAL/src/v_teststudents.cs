/*
 * One row of the v_teststudents set: a student's entry in a test, with shirt number, instructor
 * details, flags and the student's names.
 */
namespace KravMagaMobile.DAL
{
    public class v_teststudents
    {
        public int ID { get; set; }
        public int TEST_ID { get; set; }
        public int STUDENT_ID { get; set; }
        /// <summary>
        /// PRESENT is an int here, while attendance rows store it as an sbyte.
        /// </summary>
        public int PRESENT { get; set; }
        public int SHIRT_NUM { get; set; }
        public string INST_NAME { get; set; }
        public string INST_EMAIL { get; set; }
        public bool SENT_EMAIL { get; set; }
        public bool FAIL { get; set; }
        public string FREE_TEXT { get; set; }
        public string F_NAME { get; set; }
        public string L_NAME { get; set; }
    }
}
