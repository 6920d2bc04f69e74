/*
 * Per-language name of a center, linking a km_centers row to a km_langs row.
 */
namespace KravMagaMobile.DAL
{
    public class km_center_data
    {
        public int ID { get; set; }
        public int LANG { get; set; }
        public int CENTER { get; set; }
        public string NAME { get; set; }
    
        public virtual km_centers km_centers { get; set; }
        public virtual km_langs km_langs { get; set; }
    }
}
