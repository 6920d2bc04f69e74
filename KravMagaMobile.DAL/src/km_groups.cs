/*
 * Entity for a group with an optional instructor id that owns its student memberships and
 * attendance rows.
 */
namespace KravMagaMobile.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class km_groups
    {
        /// <summary>
        /// Both collections start empty, so members can be added to a group that has not yet been
        /// saved.
        /// </summary>
        public km_groups()
        {
            this.km_student_groups = new HashSet<km_student_groups>();
            this.km_attendance = new HashSet<km_attendance>();
        }
    
        public int ID { get; set; }
        public string GROUP_NAME { get; set; }
        public Nullable<int> INSTRUCTOR_ID { get; set; }
    
        public virtual ICollection<km_student_groups> km_student_groups { get; set; }
        public virtual ICollection<km_attendance> km_attendance { get; set; }
    }
}
