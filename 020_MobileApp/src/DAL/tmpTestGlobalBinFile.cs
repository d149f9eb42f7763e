/*
 * Holds one card bin range record: lowBin and highBin bound the range, with issuer, country,
 * product and network indicator fields alongside.
 */
using System;

namespace MobileApp.DAL
{
    public class tmpTestGlobalBinFile
    {
        public int Id { get; set; }
        /// <summary>
        /// Bounds are kept as strings, so leading zeros are preserved and no ordering between them
        /// is checked here.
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
        /// The issuer update date is split into three nullable ints rather than one DateTime, so
        /// any part may be missing independently.
        /// </summary>
        public Nullable<int> issuerUpdateYear { get; set; }
        public Nullable<int> issuerUpdateMonth { get; set; }
        public Nullable<int> issuerUpdateDay { get; set; }
        /// <summary>
        /// The indicator fields from here on are free-form strings; this class imposes no allowed
        /// codes.
        /// </summary>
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
        /// <summary>
        /// PANLengthMin and PANLengthMax are nullable ints with no check here that the minimum is
        /// at most the maximum.
        /// </summary>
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
    }
}
