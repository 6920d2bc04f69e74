/*
 * Join entity that links a km_students row to a km_groups row; both keys may be null.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_student_groups
    {
        public int ID { get; set; }
        public Nullable<int> STUDENT_ID { get; set; }
        public Nullable<int> GROUP_ID { get; set; }
    
        public virtual km_groups km_groups { get; set; }
        public virtual km_students km_students { get; set; }
    }
}
