/*
 * Minimal entity with just an ID and a NAME.
 */
namespace KravMagaMobile.DAL
{
    public class km_lands
    {
        public int ID { get; set; }
        public string NAME { get; set; }
    }
}
