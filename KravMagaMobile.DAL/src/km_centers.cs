/*
 * Entity for a center with a country, name and address, linking to its localized names, its tests
 * and its test-instructor assignments.
 */
namespace KravMagaMobile.DAL
{
    using System.Collections.Generic;
    
    public class km_centers
    {
        /// <summary>
        /// All three collections start empty, so a new center can take children before it is saved.
        /// </summary>
        public km_centers()
        {
            this.km_center_data = new HashSet<km_center_data>();
            this.km_tests = new HashSet<km_tests>();
            this.km_test_instructor = new HashSet<km_test_instructor>();
        }
    
        public int ID { get; set; }
        public int COUNTRY { get; set; }
        public string NAME { get; set; }
        public string ADDRESS { get; set; }
    
        public virtual ICollection<km_center_data> km_center_data { get; set; }
        public virtual km_countries km_countries { get; set; }
        public virtual ICollection<km_tests> km_tests { get; set; }
        public virtual ICollection<km_test_instructor> km_test_instructor { get; set; }
    }
}
