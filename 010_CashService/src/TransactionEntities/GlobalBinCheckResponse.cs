/*
 * Groups card BIN lookup results into one object, each property typed by a class from
 * WCFGlobalBinAPI.Model through the GlobalBinDetails alias. The class adds no logic or checks.
 * Each property is a separate reference that stays null until set, so one missing field does not
 * affect the others. Pointing the alias elsewhere changes every property type at once.
 */
using System.Web;
using GlobalBinDetails = WCFGlobalBinAPI.Model;

namespace CashService.TransactionEntities
{
    public class GlobalBinCheckResponse
    {
        public GlobalBinDetails.LowBIN LowBIN { get; set; }
        public GlobalBinDetails.HighBIN HighBIN { get; set; }
        public GlobalBinDetails.BINLength BINLength { get; set; }
        public GlobalBinDetails.BINDetailPAN BINDetailPAN { get; set; }
        /// <summary>
        /// The PAN length bounds come as two independent properties, PANLengthMin and PANLengthMax,
        /// and nothing here relates them.
        /// </summary>
        public GlobalBinDetails.PANLengthMin PANLengthMin { get; set; }
        public GlobalBinDetails.PANLengthMax PANLengthMax { get; set; }
        public GlobalBinDetails.IssuerBankName IssuerBankName { get; set; }
        public GlobalBinDetails.CountryCode CountryCode { get; set; }
        public GlobalBinDetails.DetailCardProduct DetailCardProduct { get; set; }
        public GlobalBinDetails.DetailCardIndicator DetailCardIndicator { get; set; }
        /// <summary>
        /// The issuer update date is split into year, month and day properties of separate types,
        /// so a full date has to be assembled from all three.
        /// </summary>
        public GlobalBinDetails.IssuerUpdateYear IssuerUpdateYear { get; set; }
        public GlobalBinDetails.IssuerUpdateMonth IssuerUpdateMonth { get; set; }
        public GlobalBinDetails.IssuerUpdateDay IssuerUpdateDay { get; set; }
        public GlobalBinDetails.DebitNetworkPINlessIndicator DebitNetworkPINlessIndicator { get; set; }
        public GlobalBinDetails.EBTState EBTState { get; set; }
        public GlobalBinDetails.DebitNetworkParticipant DebitNetworkParticipant { get; set; }
        public GlobalBinDetails.FSAIndicator FSAIndicator { get; set; }
        public GlobalBinDetails.PrepaidIndicator PrepaidIndicator { get; set; }
        public GlobalBinDetails.ProductID ProductID { get; set; }
        public GlobalBinDetails.RegulatorIndicator RegulatorIndicator { get; set; }
        public GlobalBinDetails.VisaProductSubType VisaProductSubType { get; set; }
        public GlobalBinDetails.VisaLargeTicketIndicator VisaLargeTicketIndicator { get; set; }
        public GlobalBinDetails.AccountLevelProcessingIndicator AccountLevelProcessingIndicator { get; set; }
        public GlobalBinDetails.AccountFundSource AccountFundSource { get; set; }
        public GlobalBinDetails.CardClass CardClass { get; set; }
        public GlobalBinDetails.TokenInd TokenInd { get; set; }
        public GlobalBinDetails.IssuingNetwork IssuingNetwork { get; set; }
        public GlobalBinDetails.CardholderBillingCurrency CardholderBillingCurrency { get; set; }
        public GlobalBinDetails.MoneySendIndicator MoneySendIndicator { get; set; }
        public GlobalBinDetails.OriginalCreditMoneyTransferIndicator OriginalCreditMoneyTransferIndicator { get; set; }
        public GlobalBinDetails.OriginalCreditOnlineGamblingIn OriginalCreditOnlineGamblingIn { get; set; }
        public GlobalBinDetails.FastFunds FastFunds { get; set; }
        public GlobalBinDetails.OriginalCreditTransactionIndicator OriginalCreditTransactionIndicator { get; set; }
    }
}
