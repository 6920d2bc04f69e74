/*
 * Reduced student record that holds only the names and the email.
 */
namespace KravMagaMobile.DAL
{
    public class km_students_tmp
    {
        public int ID { get; set; }
        public string F_NAME { get; set; }
        public string L_NAME { get; set; }
        public string EMAIL { get; set; }
    }
}
