/*
 * Per-language name of a country, linking a km_countries row to a km_langs row.
 */
namespace KravMagaMobile.DAL
{
    public class km_country_data
    {
        public int ID { get; set; }
        public int LANG { get; set; }
        public int COUNTRY { get; set; }
        public string NAME { get; set; }
    
        public virtual km_countries km_countries { get; set; }
        public virtual km_langs km_langs { get; set; }
    }
}
