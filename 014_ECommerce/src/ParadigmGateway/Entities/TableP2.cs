/*
 * Holds a fixed table identifier and twelve order, tax, shipping and merchant values as plain
 * auto-properties. Each value is null until assigned and is returned without padding, length
 * prefix or encoding.
 */
namespace ParadigmGateway.Entities
{
    public class TableP2
    {
        #region identifier

        const string tblId = "|50|32";

        public string TableID
        {
            get { return tblId; }
        }

        #endregion

        #region For Table P2
        /// <summary>
        /// Stored as given; no format is checked for dates, amounts or postal codes.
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
        #endregion
    }
}
