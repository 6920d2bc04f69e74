/*
 * One row of the v_countries set: a country entry with NAME, ABV, LAND_ID, FILE_NAME and a LANG
 * number.
 */
namespace KravMagaMobile.DAL
{
    public class v_countries
    {
        public int ID { get; set; }
        public int LAND_ID { get; set; }
        public string FILE_NAME { get; set; }
        public string ABV { get; set; }
        public string NAME { get; set; }
        public int LANG { get; set; }
    }
}
