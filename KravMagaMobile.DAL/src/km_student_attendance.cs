/*
 * Entity for one student's mark on one attendance date, with ISPRESENT and ISACTIVE values and a
 * creation date.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_student_attendance
    {
        public int ID { get; set; }
        /// <summary>
        /// ATTENDANCEID, INSTRUCTORID and STUDENTID are all nullable, and only the date and the
        /// student have navigation properties.
        /// </summary>
        public Nullable<int> ATTENDANCEID { get; set; }
        public Nullable<int> INSTRUCTORID { get; set; }
        public Nullable<int> STUDENTID { get; set; }
        public Nullable<sbyte> ISPRESENT { get; set; }
        public Nullable<sbyte> ISACTIVE { get; set; }
        public Nullable<System.DateTime> CREATEDATE { get; set; }
    
        public virtual km_attendance_dates km_attendance_dates { get; set; }
        public virtual km_students km_students { get; set; }
    }
}
