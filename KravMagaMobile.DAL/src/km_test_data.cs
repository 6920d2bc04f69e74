/*
 * Per-language NAME and DESCRIPTION for a test, linked to its km_tests row.
 */
namespace KravMagaMobile.DAL
{
    public class km_test_data
    {
        public int ID { get; set; }
        public int TEST_ID { get; set; }
        public int LANG { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
    
        public virtual km_tests km_tests { get; set; }
    }
}
