/*
 * Level entity with a NAME, a CODE and an optional LVLORDER, referenced by instructors and by
 * students.
 */
namespace KravMagaMobile.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class km_levels
    {
        /// <summary>
        /// Both collections start empty rather than null.
        /// </summary>
        public km_levels()
        {
            this.km_instructors = new HashSet<km_instructors>();
            this.km_students = new HashSet<km_students>();
        }
    
        public int ID { get; set; }
        public string NAME { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// LVLORDER is nullable, so any sort on it must decide where levels without an order go.
        /// </summary>
        public Nullable<int> LVLORDER { get; set; }
    
        public virtual ICollection<km_instructors> km_instructors { get; set; }
        public virtual ICollection<km_students> km_students { get; set; }
    }
}
