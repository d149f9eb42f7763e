/*
 * Holds one card range record as public properties with no logic, with its bounds stored twice:
 * once as the lowBin and highBin strings and once as nullable six-digit integers.
 */
using System;

namespace ECommerce.Entities
{
    public class GlobalBinFile
    {
        public int Id { get; set; }
        /// <summary>
        /// As strings the bounds keep leading zeros, but ordinal comparison goes character by
        /// character, so "5" sorts after "41". Compare only values of equal length, or use the
        /// integer pair instead.
        /// </summary>
        public string lowBin { get; set; }
        public string highBin { get; set; }
        public Nullable<int> binLength { get; set; }
        public Nullable<int> binDetailPAN { get; set; }
        public string issuerBankName { get; set; }
        public string countryCode { get; set; }
        public string detailCardProduct { get; set; }
        public string detailCardIndicator { get; set; }
        /// <summary>
        /// The issuer update date is split into three nullable ints. Building a DateTime needs all
        /// three to be non-null and within calendar range, or the constructor throws.
        /// </summary>
        public Nullable<int> issuerUpdateYear { get; set; }
        public Nullable<int> issuerUpdateMonth { get; set; }
        public Nullable<int> issuerUpdateDay { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string EBTState { get; set; }
        public string debitSignatureNetworkParticipant { get; set; }
        public string FSAIndicator { get; set; }
        public string PrepaidIndicator { get; set; }
        public string productID { get; set; }
        public string regulatorIndicator { get; set; }
        public string visaProductSubType { get; set; }
        public string visaLargeTicketIndicator { get; set; }
        public string accountLevelProcessingIndicator { get; set; }
        public string accountFundSource { get; set; }
        public string cardClass { get; set; }
        public Nullable<int> PANLengthMin { get; set; }
        public Nullable<int> PANLengthMax { get; set; }
        public string tokenInd { get; set; }
        public string IssuingNetwork { get; set; }
        public string cardholderBillingCurrency { get; set; }
        public string moneySendIndicator { get; set; }
        public string originalCreditMoneyTransferIndicator { get; set; }
        public string originalCreditOnlineGamblingIn { get; set; }
        public string fastFunds { get; set; }
        public string originalCreditTransactionIndicator { get; set; }
        public Nullable<int> sixDigitLowBin { get; set; }
        public Nullable<int> sixDigitHighBin { get; set; }
        /// <summary>
        /// CreatedOn is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime CreatedOn { get; set; }
    }
}
