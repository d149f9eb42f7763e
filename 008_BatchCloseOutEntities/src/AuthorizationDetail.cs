/*
 * Holds one authorization record with nearly every field as text, covering merchant hierarchy,
 * card, amount, time, date, response and service codes, fees and five fee-name and cap-indicator
 * pairs. Amounts are kept apart from their signs, and the time apart from the date, all as
 * strings, so any sum or timestamp has to be built by parsing the pieces together. Because
 * everything is text, this class enforces no length, format or numeric range on any value.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class AuthorizationDetail
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string CurrencyCode { get; set; }
        public string CardType { get; set; }
        public string CardholderNumber { get; set; }
        public string ExpirationDate { get; set; }
        public string AuthAmountSign { get; set; }
        public string AuthAmount { get; set; }
        public string AuthTime { get; set; }
        public string AuthDate { get; set; }
        public string AuthCode { get; set; }
        public string AVSFlag { get; set; }
        public string ResponseCode { get; set; }
        public string ServiceCode { get; set; }
        public string AuthTransCode { get; set; }
        public string ACI { get; set; }
        public string CAVVUCAF { get; set; }
        public string MCPromotionCode { get; set; }
        public string MCPOSDataCodes { get; set; }
        public string VisaValidCode { get; set; }
        public string VisaDynamicCurrencyCode { get; set; }
        /// <summary>
        /// The authorization and network fees use the same split of sign and value as AuthAmount.
        /// </summary>
        public string AuthorizationFeeSign { get; set; }
        public string AuthorizationFee { get; set; }
        public string NetworkFeeSign { get; set; }
        public string NetworkFee { get; set; }
        public string OrderNumber { get; set; }
        public string UserData2 { get; set; }
        public string Filler { get; set; }
        /// <summary>
        /// Besides Id, this is the only field not typed as text, and it is nullable, so a record
        /// can exist with no creation time.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        /// <summary>
        /// Fees are held in five fixed FeeName and CapIndicator pairs; a sixth fee has no field,
        /// and pairs never set stay null.
        /// </summary>
        public string FeeName1 { get; set; }
        public string CapIndicator1 { get; set; }
        public string FeeName2 { get; set; }
        public string CapIndicator2 { get; set; }
        public string FeeName3 { get; set; }
        public string CapIndicator3 { get; set; }
        public string FeeName4 { get; set; }
        public string CapIndicator4 { get; set; }
        public string FeeName5 { get; set; }
        public string CapIndicator5 { get; set; }
        public string EncryptedCardholderNumber { get; set; }
    }
}
