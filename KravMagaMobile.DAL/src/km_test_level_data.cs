/*
 * Per-language name, description and headline for a test level, linked to km_test_levels.
 */
namespace KravMagaMobile.DAL
{
    public class km_test_level_data
    {
        public int ID { get; set; }
        public int TEST_LEVEL_ID { get; set; }
        public int LANG { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public string HEADLINE { get; set; }
    
        public virtual km_test_levels km_test_levels { get; set; }
    }
}
