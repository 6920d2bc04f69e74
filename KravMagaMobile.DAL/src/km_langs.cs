/*
 * Language entity that ties together localized center names and localized country names.
 */
namespace KravMagaMobile.DAL
{
    using System.Collections.Generic;
    
    public class km_langs
    {
        /// <summary>
        /// Both collections start empty on a new language.
        /// </summary>
        public km_langs()
        {
            this.km_center_data = new HashSet<km_center_data>();
            this.km_country_data = new HashSet<km_country_data>();
        }
    
        public int ID { get; set; }
        public string NAME { get; set; }
    
        public virtual ICollection<km_center_data> km_center_data { get; set; }
        public virtual ICollection<km_country_data> km_country_data { get; set; }
    }
}
