/*
 * Records one payment instrument seen in a batch: its identifiers, card details, billing address,
 * verification results and timestamps. It also carries a long BatchId and a BatchDetail navigation
 * property.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class PaymentInstrument
    {
        public int id { get; set; }
        /// <summary>
        /// A string here, unlike the long MerchantId in PassThruInterchange.
        /// </summary>
        public string merchantid { get; set; }
        public long BatchId { get; set; }
        public string Payment_Instrument_ID { get; set; }
        public string application { get; set; }
        public string fingerprint { get; set; }
        public string card_name { get; set; }
        /// <summary>
        /// Nullable, so a missing expiry stays null instead of zero.
        /// </summary>
        public Nullable<int> expiration_month { get; set; }
        public Nullable<int> expiration_year { get; set; }
        /// <summary>
        /// bin and last_four are strings, so leading zeros survive.
        /// </summary>
        public string bin { get; set; }
        public string last_four { get; set; }
        public string brand { get; set; }
        public string card_type { get; set; }
        public string name { get; set; }
        public string line1 { get; set; }
        public string line2 { get; set; }
        public string city { get; set; }
        public string region { get; set; }
        public string postal_code { get; set; }
        public string country { get; set; }
        public string address_verification { get; set; }
        public string security_code_verification { get; set; }
        public Nullable<System.DateTime> created_at { get; set; }
        public Nullable<System.DateTime> updated_at { get; set; }
        public string instrument_type { get; set; }
        public string type { get; set; }
        public string currency { get; set; }
        public string identity { get; set; }
    
        /// <summary>
        /// Virtual so a derived proxy type can override it; nothing in this class ties it to
        /// BatchId.
        /// </summary>
        public virtual BatchDetail BatchDetail { get; set; }
    }
}
