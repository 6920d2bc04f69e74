/*
 * Payment record with the payer's names and email, an order id, the currency and a status. The
 * amount is held as a string, so arithmetic on it needs parsing first.
 */
namespace KravMagaMobile.DAL
{
    using System;
    
    public class km_payment
    {
        public int id { get; set; }
        public string email { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public Nullable<int> paymentstatus { get; set; }
        public string orderid { get; set; }
        public string currency { get; set; }
        public string amount { get; set; }
        public Nullable<System.DateTime> paymentdate { get; set; }
    }
}
