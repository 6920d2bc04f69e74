/*
 * One row of the v_centerscountries set: the v_centers columns plus COUNTRY_NAME, ABV, LAND_ID and
 * FILE_NAME, read as one flat row.
 */
namespace KravMagaMobile.DAL
{
    public class v_centerscountries
    {
        public int ID { get; set; }
        public string ADDRESS { get; set; }
        public int COUNTRY { get; set; }
        public string NAME { get; set; }
        public int LANG { get; set; }
        public string COUNTRY_NAME { get; set; }
        public string ABV { get; set; }
        public int LAND_ID { get; set; }
        public string FILE_NAME { get; set; }
    }
}
