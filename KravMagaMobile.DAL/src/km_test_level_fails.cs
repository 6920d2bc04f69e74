/*
 * Fail option for a test level, with an optional TEMPLATE_ID and two ordering values, ORD and
 * SORT.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_test_level_fails
    {
        public int ID { get; set; }
        public int TEST_LEVEL_ID { get; set; }
        public Nullable<int> TEMPLATE_ID { get; set; }
        public string NAME { get; set; }
        public sbyte ORD { get; set; }
        public int SORT { get; set; }
    }
}
