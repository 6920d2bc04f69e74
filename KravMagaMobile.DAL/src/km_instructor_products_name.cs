/*
 * Has the same columns as km_instructor_products plus a PROD_NAME and a NEW_ID; no navigation
 * links it to either table.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_instructor_products_name
    {
        public int ID { get; set; }
        public int INST_ID { get; set; }
        public int PROD_ID { get; set; }
        public string PROD_NAME { get; set; }
        public string TRANS { get; set; }
        public string DEV_ID { get; set; }
        public System.DateTime LAST_UPD { get; set; }
        public int NEW_ID { get; set; }
    }
}
