/*
 * Per-language name for a test level fail entry, with no navigation property.
 */
namespace KravMagaMobile.DAL
{
    public class km_test_level_fail_data
    {
        public int ID { get; set; }
        public int TEST_LEVEL_FAIL_ID { get; set; }
        public int LANG { get; set; }
        public string NAME { get; set; }
    }
}
