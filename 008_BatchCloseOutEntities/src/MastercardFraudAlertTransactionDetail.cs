/*
 * Holds one fraud alert transaction record with every field as text except Id and CreatedOn:
 * merchant and hierarchy ids, location, category code, issuer and acquirer data, card data, dates
 * and times, amounts with separate sign fields, currency code and exponent, terminal and
 * cardholder indicators, fraud type codes, cashback data, routing numbers and response codes.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MastercardFraudAlertTransactionDetail
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string LocationCity { get; set; }
        public string LocationStateProvince { get; set; }
        public string LocationCountry { get; set; }
        public string LocationZipPostalCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Issuer { get; set; }
        public string Acquirer { get; set; }
        public string AcquirerReferenceNumber { get; set; }
        /// <summary>
        /// CardNumber and EncryptedCardNumber are separate strings; nothing in this class fills or
        /// links one from the other.
        /// </summary>
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string ReceiveDate { get; set; }
        public string ChangeDate { get; set; }
        public string PostDate { get; set; }
        /// <summary>
        /// Each amount is split into a sign string and a digits string, so arithmetic needs both
        /// parsed and combined first.
        /// </summary>
        public string TransactionAmountUsdSign { get; set; }
        public string TransactionAmountUsd { get; set; }
        /// <summary>
        /// Transaction date and time are separate strings and nothing here parses or joins them.
        /// </summary>
        public string TransactionDate { get; set; }
        public string TransactionTime { get; set; }
        public string TransactionAmountCurrencySign { get; set; }
        public string TransactionAmountCurrency { get; set; }
        /// <summary>
        /// Currency code and exponent travel as text beside the currency amount; no conversion
        /// happens in this type.
        /// </summary>
        public string TransactionCurencyCode { get; set; }
        public string TransactionCurrencyExpo { get; set; }
        public string TerminalAttendanceIndicator { get; set; }
        public string CardholderPresenceIndicator { get; set; }
        public string CardholderActivatedTerminalIndicator { get; set; }
        public string TerminalCapIndicator { get; set; }
        public string ECommerceIndicator { get; set; }
        public string POSEntryMode { get; set; }
        public string IndustryCode { get; set; }
        public string TerminalID { get; set; }
        public string FraudTypeCode { get; set; }
        public string SubFraudTypeCode { get; set; }
        public string CashbackIndicator { get; set; }
        public string CashbackAmountSign { get; set; }
        public string CashbackAmount { get; set; }
        public string CashbackCurrencyCode { get; set; }
        public string CashbackCurrencyExpo { get; set; }
        public string AccountStatusIndicator { get; set; }
        public string IssuingTransitRoutingNumber { get; set; }
        public string AcquirerTransitRoutingNumber { get; set; }
        public string SerialID { get; set; }
        public string TraceID { get; set; }
        public string AccountDeviceType { get; set; }
        public string SecureCode { get; set; }
        public string AVSResponseCode { get; set; }
        public string CardPresentIndicator { get; set; }
        public string TerminalOpCode { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string EncryptedCardNumber { get; set; }
    }
}
