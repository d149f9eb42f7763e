/*
 * Carries one row of card BIN detail data: the lowBin and highBin bounds, lengths, issuer bank and
 * country, product and indicator flags, and network and funding attributes, all as plain
 * properties with no logic.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_CheckGlobalBinDetail_Result
    {
        /// <summary>
        /// lowBin and highBin are strings, so comparing them with string.CompareOrdinal is textual:
        /// "4000" sorts before "41" because '0' is less than '1', even though 4000 is the larger
        /// number.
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
        /// The issuer update date is split into three nullable ints, so building a DateTime needs
        /// all three to have values, and new DateTime(year, month, day) throws if any part is out
        /// of range.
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
        /// <summary>
        /// PANLengthMin and PANLengthMax are strings while binLength is a nullable int, so
        /// comparing a length against them requires parsing first.
        /// </summary>
        public string PANLengthMin { get; set; }
        public string PANLengthMax { get; set; }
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
