/*
 * A center by id and name, listed under a Country.
 */
namespace KravMagaMobile.BLL.Models
{
    public class Center
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
