/*
 * One row of the v_test_levels set: a test level with its code, sort order, status flags, rate,
 * and the localized name, description and headline for LANG.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class v_test_levels
    {
        public int ID { get; set; }
        public string CODE { get; set; }
        public bool IS_NEW { get; set; }
        public int PROD_ID { get; set; }
        public float RATE { get; set; }
        public int SORT { get; set; }
        public bool STATUS { get; set; }
        /// <summary>
        /// Null when the level has no template value.
        /// </summary>
        public Nullable<int> TEMPLATE_ID { get; set; }
        public int TEST_ID { get; set; }
        public int LANG { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public string HEADLINE { get; set; }
    }
}
