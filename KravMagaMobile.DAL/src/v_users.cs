/*
 * One row of the v_users set: a user's names, login fields, contact details, country and device.
 */
namespace KravMagaMobile.DAL
{
    public class v_users
    {
        public int ID { get; set; }
        public string F_NAME { get; set; }
        public string L_NAME { get; set; }
        public string USERNAME { get; set; }
        public string PASSWORD { get; set; }
        public string EMAIL { get; set; }
        public int COUNTRY { get; set; }
        /// <summary>
        /// ROLE, PAYMENTSTATUS and LEVEL are long, not int, so they need a cast when assigned to
        /// int values.
        /// </summary>
        public long ROLE { get; set; }
        public string DEVICE_ID { get; set; }
        public string PROFILE_PIC { get; set; }
        public string USERTYPE { get; set; }
        public long PAYMENTSTATUS { get; set; }
        public long LEVEL { get; set; }
    }
}
