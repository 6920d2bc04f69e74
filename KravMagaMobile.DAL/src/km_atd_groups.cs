/*
 * Entity for a group that links to its student memberships and to its attendance rows.
 */
namespace KravMagaMobile.DAL
{
    using System.Collections.Generic;
    
    public class km_atd_groups
    {
        /// <summary>
        /// Both collections start empty rather than null, so children can be added to a new group
        /// right away.
        /// </summary>
        public km_atd_groups()
        {
            this.km_atd_student_groups = new HashSet<km_atd_student_groups>();
            this.km_attendance = new HashSet<km_attendance>();
        }
    
        public int ID { get; set; }
        public string GROUP_NAME { get; set; }
    
        public virtual ICollection<km_atd_student_groups> km_atd_student_groups { get; set; }
        public virtual ICollection<km_attendance> km_attendance { get; set; }
    }
}
