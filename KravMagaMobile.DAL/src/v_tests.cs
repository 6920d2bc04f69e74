/*
 * One row of the v_tests set: a test's fields together with center and country IDs and a
 * STATUS_NAME text beside the numeric STATUS.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class v_tests
    {
        public int ID { get; set; }
        /// <summary>
        /// A nullable bool, so the value may be true, false or null.
        /// </summary>
        public Nullable<bool> PROTECTED { get; set; }
        public int CENTER { get; set; }
        public sbyte CLS { get; set; }
        public string DESCRIPTION { get; set; }
        public string DEV_ID { get; set; }
        public string FREE_TEXT { get; set; }
        public bool IS_ARCH { get; set; }
        public bool IS_TEMP { get; set; }
        public string NAME { get; set; }
        public int PROD_ID { get; set; }
        public int STATUS { get; set; }
        /// <summary>
        /// Non-nullable, so a null in this column fails when EF materializes the row.
        /// </summary>
        public System.DateTime TEST_DATE { get; set; }
        public string UID { get; set; }
        public bool IS_DEMO { get; set; }
        public int CenterID { get; set; }
        public int CountryID { get; set; }
        public string STATUS_NAME { get; set; }
    }
}
