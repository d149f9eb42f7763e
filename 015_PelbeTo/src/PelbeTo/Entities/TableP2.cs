/*
 * Holds one P2 table entry: a fixed table ID plus twelve settable string fields covering dates,
 * amounts, identifiers and postal data. Every field starts as null and is stored exactly as given,
 * so callers must format amounts and dates themselves.
 */
namespace PelbeTo.Entities
{
    public class TableP2
    {
        private const string tblId = "|50|32";

        public string TableID { get { return tblId; } }
    
        /// <summary>
        /// These are auto-properties with no validation, so an unset field reads as null.
        /// </summary>
        public string OrderDate { get; set; }       
        public string TaxAmount { get; set; }
        public string TaxIndicator { get; set; }
        public string PurchaseIdentifier { get; set; }
        public string CustomerReferenceIdentifier { get; set; }
        public string DiscountAmount { get; set; }
        public string FreightAmount { get; set; }
        public string DutyAmount { get; set; }
        public string DestinationPostalCode { get; set; }
        public string ShipFromPostalZipCode { get; set; }
        public string DestinationCountryCode { get; set; }
        public string MerchantTaxID { get; set; }
    }
}
