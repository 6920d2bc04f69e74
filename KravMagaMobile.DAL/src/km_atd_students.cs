/*
 * Entity holding a student's personal and contact details, country, level and instructor fields,
 * with collections of group memberships and attendance rows. Its scalar columns match km_students
 * field for field, but it declares no navigation to a country or a level.
 */
namespace KravMagaMobile.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class km_atd_students
    {
        /// <summary>
        /// Both collections are created empty, so a new student can be given groups or attendance
        /// before it is saved.
        /// </summary>
        public km_atd_students()
        {
            this.km_atd_student_groups = new HashSet<km_atd_student_groups>();
            this.km_attendance = new HashSet<km_attendance>();
        }
    
        public int ID { get; set; }
        public string F_NAME { get; set; }
        public string L_NAME { get; set; }
        public sbyte P_ID_TYPE { get; set; }
        public string P_ID { get; set; }
        /// <summary>
        /// DOB is optional, while COUNTRY, LEVEL and DIRECT_ID are plain ints that cannot be null.
        /// </summary>
        public Nullable<System.DateTime> DOB { get; set; }
        public string TEL1 { get; set; }
        public string TEL2 { get; set; }
        public string EMAIL { get; set; }
        public string ADDRESS { get; set; }
        public int COUNTRY { get; set; }
        public int LEVEL { get; set; }
        public string COMMENT { get; set; }
        public int DIRECT_ID { get; set; }
        public System.DateTime LAST_UPD { get; set; }
        public bool MAIL_SIGN { get; set; }
        public string INST_NAME { get; set; }
        public string INST_EMAIL { get; set; }
        public string MY_KEY { get; set; }
        public string KEY_BY { get; set; }
        /// <summary>
        /// INSTRUCTOR_ID and DEFAULT_EMAIL are nullable, so code that reads them must handle a
        /// missing value.
        /// </summary>
        public Nullable<int> INSTRUCTOR_ID { get; set; }
        public Nullable<bool> DEFAULT_EMAIL { get; set; }
    
        public virtual ICollection<km_atd_student_groups> km_atd_student_groups { get; set; }
        public virtual ICollection<km_attendance> km_attendance { get; set; }
    }
}
