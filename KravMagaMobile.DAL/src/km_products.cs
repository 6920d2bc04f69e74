/*
 * Product entity with CODE, ID_NAME, DESC_NAME, PROD_TYPE, an sbyte IN_STORE value and the last
 * update time.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_products
    {
        public int ID { get; set; }
        public string CODE { get; set; }
        public string ID_NAME { get; set; }
        public string DESC_NAME { get; set; }
        public sbyte IN_STORE { get; set; }
        public System.DateTime LAST_UPD { get; set; }
        public string PROD_TYPE { get; set; }
    }
}
