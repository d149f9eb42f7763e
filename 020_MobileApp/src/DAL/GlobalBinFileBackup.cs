using System;

namespace MobileApp.DAL
{
    /// <summary>
    ///     Defines Entity Frameworks version of the GlobalBinFileBackup class
    /// </summary>
    public class GlobalBinFileBackup
    {
        /// <summary>
        /// Property Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Property lowBin
        /// </summary>
        public string lowBin { get; set; }

        /// <summary>
        /// Property highBin
        /// </summary>
        public string highBin { get; set; }

        /// <summary>
        /// Property binLength
        /// </summary>
        public Nullable<int> binLength { get; set; }

        /// <summary>
        /// Property binDetailPAN
        /// </summary>
        public Nullable<int> binDetailPAN { get; set; }

        /// <summary>
        /// Property issuerBankName
        /// </summary>
        public string issuerBankName { get; set; }

        /// <summary>
        /// Property countryCode
        /// </summary>
        public string countryCode { get; set; }

        /// <summary>
        /// Property detailCardProduct
        /// </summary>
        public string detailCardProduct { get; set; }

        /// <summary>
        /// Property detailCardIndicator
        /// </summary>
        public string detailCardIndicator { get; set; }

        /// <summary>
        /// Property issuerUpdateYear
        /// </summary>
        public Nullable<int> issuerUpdateYear { get; set; }

        /// <summary>
        /// Property issuerUpdateMonth
        /// </summary>
        public Nullable<int> issuerUpdateMonth { get; set; }

        /// <summary>
        /// Property issuerUpdateDay
        /// </summary>
        public Nullable<int> issuerUpdateDay { get; set; }

        /// <summary>
        /// Property debitNetworkPinlessIndicator
        /// </summary>
        public string debitNetworkPinlessIndicator { get; set; }

        /// <summary>
        /// Property EBTState
        /// </summary>
        public string EBTState { get; set; }

        /// <summary>
        /// Property debitSignatureNetworkParticipant
        /// </summary>
        public string debitSignatureNetworkParticipant { get; set; }

        /// <summary>
        /// Property FSAIndicator
        /// </summary>
        public string FSAIndicator { get; set; }

        /// <summary>
        /// Property PrepaidIndicator
        /// </summary>
        public string PrepaidIndicator { get; set; }

        /// <summary>
        /// Property productID
        /// </summary>
        public string productID { get; set; }

        /// <summary>
        /// Property regulatorIndicator
        /// </summary>
        public string regulatorIndicator { get; set; }

        /// <summary>
        /// Property visaProductSubType
        /// </summary>
        public string visaProductSubType { get; set; }

        /// <summary>
        /// Property visaLargeTicketIndicator
        /// </summary>
        public string visaLargeTicketIndicator { get; set; }

        /// <summary>
        /// Property accountLevelProcessingIndicator
        /// </summary>
        public string accountLevelProcessingIndicator { get; set; }

        /// <summary>
        /// Property accountFundSource
        /// </summary>
        public string accountFundSource { get; set; }

        /// <summary>
        /// Property cardClass
        /// </summary>
        public string cardClass { get; set; }

        /// <summary>
        /// Property PANLengthMin
        /// </summary>
        public Nullable<int> PANLengthMin { get; set; }

        /// <summary>
        /// Property PANLengthMax
        /// </summary>
        public Nullable<int> PANLengthMax { get; set; }

        /// <summary>
        /// Property tokenInd
        /// </summary>
        public string tokenInd { get; set; }

        /// <summary>
        /// Property IssuingNetwork
        /// </summary>
        public string IssuingNetwork { get; set; }

        /// <summary>
        /// Property cardholderBillingCurrency
        /// </summary>
        public string cardholderBillingCurrency { get; set; }

        /// <summary>
        /// Property moneySendIndicator
        /// </summary>
        public string moneySendIndicator { get; set; }

        /// <summary>
        /// Property originalCreditMoneyTransferIndicator
        /// </summary>
        public string originalCreditMoneyTransferIndicator { get; set; }

        /// <summary>
        /// Property originalCreditOnlineGamblingIn
        /// </summary>
        public string originalCreditOnlineGamblingIn { get; set; }

        /// <summary>
        /// Property fastFunds
        /// </summary>
        public string fastFunds { get; set; }

        /// <summary>
        /// Property originalCreditTransactionIndicator
        /// </summary>
        public string originalCreditTransactionIndicator { get; set; }

        /// <summary>
        /// Property sixDigitLowBin
        /// </summary>
        public Nullable<int> sixDigitLowBin { get; set; }

        /// <summary>
        /// Property sixDigitHighBin
        /// </summary>
        public Nullable<int> sixDigitHighBin { get; set; }

        /// <summary>
        /// Property CreatedOn
        /// </summary>
        public System.DateTime CreatedOn { get; set; }
    }
}
