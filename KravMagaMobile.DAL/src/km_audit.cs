/*
 * Audit row that records an ACTION string, a DEV value and an instructor id, together with its UPD
 * timestamp.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_audit
    {
        public long ID { get; set; }
        public System.DateTime UPD { get; set; }
        public string DEV { get; set; }
        public string ACTION { get; set; }
        public int INST_ID { get; set; }
    }
}
