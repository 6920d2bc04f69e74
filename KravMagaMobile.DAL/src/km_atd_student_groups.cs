/*
 * Join entity that links one student to one group; both keys are nullable, so either side may be
 * unset.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_atd_student_groups
    {
        public int ID { get; set; }
        public Nullable<int> STUDENT_ID { get; set; }
        public Nullable<int> GROUP_ID { get; set; }
    
        public virtual km_atd_groups km_atd_groups { get; set; }
        public virtual km_atd_students km_atd_students { get; set; }
    }
}
