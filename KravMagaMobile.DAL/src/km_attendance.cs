/*
 * Entity for one attendance mark that ties a DATE and a PRESENT value to a student, a group and an
 * instructor.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_attendance
    {
        public int ID { get; set; }
        public Nullable<int> GROUP_ID { get; set; }
        public Nullable<int> STUDENT_ID { get; set; }
        public Nullable<sbyte> PRESENT { get; set; }
        public Nullable<System.DateTime> DATE { get; set; }
        public Nullable<int> INSTRUCTORID { get; set; }
    
        /// <summary>
        /// Two group navigations and two student navigations are declared: km_atd_groups and
        /// km_groups, and km_atd_students and km_students.
        /// </summary>
        public virtual km_atd_groups km_atd_groups { get; set; }
        public virtual km_atd_students km_atd_students { get; set; }
        public virtual km_instructors km_instructors { get; set; }
        public virtual km_groups km_groups { get; set; }
        public virtual km_students km_students { get; set; }
    }
}
