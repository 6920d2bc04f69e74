/*
 * Entity for a student with personal, contact, country, level and instructor fields, linked to a
 * country and a level. It owns attendance marks, group memberships, test entries and attendance
 * rows. Its scalar columns match km_atd_students field for field.
 */
namespace KravMagaMobile.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class km_students
    {
        /// <summary>
        /// All four collections are created empty, so a new student can take children before it is
        /// saved.
        /// </summary>
        public km_students()
        {
            this.km_student_attendance = new HashSet<km_student_attendance>();
            this.km_student_groups = new HashSet<km_student_groups>();
            this.km_test_student = new HashSet<km_test_student>();
            this.km_attendance = new HashSet<km_attendance>();
        }
    
        public int ID { get; set; }
        public string F_NAME { get; set; }
        public string L_NAME { get; set; }
        public sbyte P_ID_TYPE { get; set; }
        public string P_ID { get; set; }
        /// <summary>
        /// DOB is optional, while LAST_UPD is a non-nullable DateTime, so a new row left unset
        /// holds DateTime.MinValue.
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
        public Nullable<int> INSTRUCTOR_ID { get; set; }
        /// <summary>
        /// DEFAULT_EMAIL is a nullable bool here, while km_instructors keeps a string of the same
        /// name.
        /// </summary>
        public Nullable<bool> DEFAULT_EMAIL { get; set; }
    
        public virtual km_countries km_countries { get; set; }
        public virtual km_levels km_levels { get; set; }
        public virtual ICollection<km_student_attendance> km_student_attendance { get; set; }
        public virtual ICollection<km_student_groups> km_student_groups { get; set; }
        public virtual ICollection<km_test_student> km_test_student { get; set; }
        public virtual ICollection<km_attendance> km_attendance { get; set; }
    }
}
