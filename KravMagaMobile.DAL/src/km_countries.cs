/*
 * Entity for a country with a name, ABV and FILE_NAME. It is the parent of centers, students,
 * managers, instructors and localized country names.
 */
namespace KravMagaMobile.DAL
{
    using System.Collections.Generic;
    
    public class km_countries
    {
        /// <summary>
        /// Each of the five collections is created empty in the constructor, so navigation on a new
        /// object never returns null.
        /// </summary>
        public km_countries()
        {
            this.km_centers = new HashSet<km_centers>();
            this.km_students = new HashSet<km_students>();
            this.km_managers = new HashSet<km_managers>();
            this.km_instructors = new HashSet<km_instructors>();
            this.km_country_data = new HashSet<km_country_data>();
        }
    
        public int ID { get; set; }
        /// <summary>
        /// LAND_ID is a plain int; no km_lands navigation is declared here.
        /// </summary>
        public int LAND_ID { get; set; }
        public string NAME { get; set; }
        public string ABV { get; set; }
        public string FILE_NAME { get; set; }
    
        public virtual ICollection<km_centers> km_centers { get; set; }
        public virtual ICollection<km_students> km_students { get; set; }
        public virtual ICollection<km_managers> km_managers { get; set; }
        public virtual ICollection<km_instructors> km_instructors { get; set; }
        public virtual ICollection<km_country_data> km_country_data { get; set; }
    }
}
