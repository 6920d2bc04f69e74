/*
 * Records a product held by an instructor, with TRANS and DEV_ID strings and the last update time.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_instructor_products
    {
        public int ID { get; set; }
        public int INST_ID { get; set; }
        public int PROD_ID { get; set; }
        public string TRANS { get; set; }
        public string DEV_ID { get; set; }
        public System.DateTime LAST_UPD { get; set; }
    }
}
