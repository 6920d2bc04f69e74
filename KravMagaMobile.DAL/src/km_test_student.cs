/*
 * A student's entry into a test, with PRESENT as an int, a shirt number, instructor contact
 * details, email-sent and fail flags, and free text.
 */
namespace KravMagaMobile.DAL
{
    public class km_test_student
    {
        public int ID { get; set; }
        public int TEST_ID { get; set; }
        public int STUDENT_ID { get; set; }
        public int PRESENT { get; set; }
        public int SHIRT_NUM { get; set; }
        public string INST_NAME { get; set; }
        public string INST_EMAIL { get; set; }
        public bool SENT_EMAIL { get; set; }
        public bool FAIL { get; set; }
        public string FREE_TEXT { get; set; }
    
        public virtual km_students km_students { get; set; }
    }
}
