namespace KravMagaMobile.DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Entity for one dated session of a km_attendance_group that owns the per-student attendance
    /// rows recorded for it.
    /// </summary>
    public class km_attendance_dates
    {
        /// <summary>
        /// The attendance collection starts empty, so rows can be added before the date is saved.
        /// </summary>
        public km_attendance_dates()
        {
            this.km_student_attendance = new HashSet<km_student_attendance>();
        }
    
        public int ID { get; set; }
        public Nullable<int> GROUPID { get; set; }
        public Nullable<System.DateTime> DATE { get; set; }
        public Nullable<sbyte> ISACTIVE { get; set; }
    
        public virtual ICollection<km_student_attendance> km_student_attendance { get; set; }
        public virtual km_attendance_group km_attendance_group { get; set; }
    }
}
