/*
 * Localized text entry that pairs a Lang number with its Content.
 */
namespace KravMagaMobile.DAL
{
    public class km_texts
    {
        public int ID { get; set; }
        public int Lang { get; set; }
        public string Content { get; set; }
    }
}
