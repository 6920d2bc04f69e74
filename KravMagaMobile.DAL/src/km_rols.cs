/*
 * Minimal lookup entity with an ID and a NAME.
 */
namespace KravMagaMobile.DAL
{
    public class km_rols
    {
        public int ID { get; set; }
        public string NAME { get; set; }
    }
}
