/*
 * One row of the v_centers set: a center's name, address, country number and language number.
 */
namespace KravMagaMobile.DAL
{
    public class v_centers
    {
        public int ID { get; set; }
        public string ADDRESS { get; set; }
        public int COUNTRY { get; set; }
        public string NAME { get; set; }
        public int LANG { get; set; }
    }
}
