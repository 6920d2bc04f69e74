/*
 * Entity for an instructor covering identity, contact, login, location, permission flags and app
 * settings, linked to a country and a level. Its collections hold attendance rows, attendance
 * groups and test assignments. OK_DOWNLOAD, DELETE_ALL and BAN are stored as ints, while
 * IS_TESTER, IS_STUDENT and IS_PAID are bools.
 */
namespace KravMagaMobile.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class km_instructors
    {
        /// <summary>
        /// The three collections start empty, so a new instructor can take children before it is
        /// saved.
        /// </summary>
        public km_instructors()
        {
            this.km_attendance = new HashSet<km_attendance>();
            this.km_attendance_group = new HashSet<km_attendance_group>();
            this.km_test_instructor = new HashSet<km_test_instructor>();
        }
    
        public int ID { get; set; }
        /// <summary>
        /// DEV_ID and DEVICE_ID are both declared as separate string columns.
        /// </summary>
        public string DEV_ID { get; set; }
        public string F_NAME { get; set; }
        public string L_NAME { get; set; }
        public sbyte P_ID_TYPE { get; set; }
        public string P_ID { get; set; }
        public Nullable<System.DateTime> DOB { get; set; }
        public string TEL1 { get; set; }
        public string TEL2 { get; set; }
        public string EMAIL { get; set; }
        public string ADDRESS { get; set; }
        public int COUNTRY { get; set; }
        public int LEVEL { get; set; }
        public string COMMENT { get; set; }
        public string USERNAME { get; set; }
        public string PASSWORD { get; set; }
        public bool IS_TESTER { get; set; }
        public bool IS_STUDENT { get; set; }
        /// <summary>
        /// LATITUDE and LONGITUDE are kept as strings, so any numeric use needs parsing first.
        /// </summary>
        public string LATITUDE { get; set; }
        public string LONGITUDE { get; set; }
        public int OK_DOWNLOAD { get; set; }
        public int DELETE_ALL { get; set; }
        public System.DateTime LASTUPD { get; set; }
        public int BAN { get; set; }
        public int LANG { get; set; }
        public string DEVICE_ID { get; set; }
        public string PROFILE_PIC { get; set; }
        public bool IS_PAID { get; set; }
        /// <summary>
        /// DEFAULT_EMAIL is a string here, unlike the nullable bool of the same name on
        /// km_students.
        /// </summary>
        public string DEFAULT_EMAIL { get; set; }
        public Nullable<bool> IS_DEFAULT_EMAIL_ENABLE { get; set; }
    
        public virtual ICollection<km_attendance> km_attendance { get; set; }
        public virtual ICollection<km_attendance_group> km_attendance_group { get; set; }
        public virtual km_countries km_countries { get; set; }
        public virtual km_levels km_levels { get; set; }
        public virtual ICollection<km_test_instructor> km_test_instructor { get; set; }
    }
}
