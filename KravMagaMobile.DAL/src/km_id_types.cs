/*
 * Simple lookup entity that holds only an ID and a NAME.
 */
namespace KravMagaMobile.DAL
{
    public class km_id_types
    {
        public int ID { get; set; }
        public string NAME { get; set; }
    }
}
