/*
 * Entity for an attendance group with a name, description, creation date and ISACTIVE value; it
 * owns its list of session dates.
 */
namespace KravMagaMobile.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class km_attendance_group
    {
        /// <summary>
        /// The dates collection starts empty, never null, on a new group.
        /// </summary>
        public km_attendance_group()
        {
            this.km_attendance_dates = new HashSet<km_attendance_dates>();
        }
    
        public int ID { get; set; }
        public string GROUP_NAME { get; set; }
        public string DESCRIPTION { get; set; }
        /// <summary>
        /// INSTRUCTORID is nullable, so a group can exist without a linked instructor.
        /// </summary>
        public Nullable<int> INSTRUCTORID { get; set; }
        public Nullable<System.DateTime> CREATEDATE { get; set; }
        public Nullable<sbyte> ISACTIVE { get; set; }
    
        public virtual ICollection<km_attendance_dates> km_attendance_dates { get; set; }
        public virtual km_instructors km_instructors { get; set; }
    }
}
