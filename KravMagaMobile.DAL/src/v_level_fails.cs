/*
 * One row of the v_level_fails set: a named fail entry tied to a test level, with ORD and SORT
 * ordering numbers and a LANG number.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class v_level_fails
    {
        public int ID { get; set; }
        public sbyte ORD { get; set; }
        public int SORT { get; set; }
        /// <summary>
        /// Null when the row has no template value.
        /// </summary>
        public Nullable<int> TEMPLATE_ID { get; set; }
        public int TEST_LEVEL_ID { get; set; }
        public string NAME { get; set; }
        public int TEST_LEVEL_FAIL_ID { get; set; }
        public int LANG { get; set; }
    }
}
