/*
 * Groups the attributes of one card BIN lookup result. Each property has its own class from
 * WCFGlobalBinAPI.Model rather than a primitive. This class only aggregates them, so every
 * property stays null until it is assigned and callers must null-check each one before reading it.
 */
using WCFGlobalBinAPI.Model;

namespace BatchCloseOut.Model
{
    public class GlobalBinCheckResponse
    {
        /// <summary>
        /// The low and high BIN are held as separate objects, and nothing here checks their order.
        /// </summary>
        public LowBIN LowBIN { get; set; }

        public HighBIN HighBIN { get; set; }

        public BINLength BINLength { get; set; }

        public BINDetailPAN BINDetailPAN { get; set; }

        /// <summary>
        /// The minimum and maximum PAN lengths are separate objects, and this class does not check
        /// that the minimum is at most the maximum.
        /// </summary>
        public PANLengthMin PANLengthMin { get; set; }

        public PANLengthMax PANLengthMax { get; set; }

        public IssuerBankName IssuerBankName { get; set; }

        public CountryCode CountryCode { get; set; }

        public DetailCardProduct DetailCardProduct { get; set; }

        public DetailCardIndicator DetailCardIndicator { get; set; }

        /// <summary>
        /// The issuer update date comes as separate year, month and day objects, and combining them
        /// into one date is left to the caller.
        /// </summary>
        public IssuerUpdateYear IssuerUpdateYear { get; set; }

        public IssuerUpdateMonth IssuerUpdateMonth { get; set; }

        public IssuerUpdateDay IssuerUpdateDay { get; set; }

        public DebitNetworkPINlessIndicator DebitNetworkPINlessIndicator { get; set; }

        public EBTState EBTState { get; set; }

        public DebitNetworkParticipant DebitNetworkParticipant { get; set; }

        public FSAIndicator FSAIndicator { get; set; }

        public PrepaidIndicator PrepaidIndicator { get; set; }

        public ProductID ProductID { get; set; }

        public RegulatorIndicator RegulatorIndicator { get; set; }

        public VisaProductSubType VisaProductSubType { get; set; }

        public VisaLargeTicketIndicator VisaLargeTicketIndicator { get; set; }

        public AccountLevelProcessingIndicator AccountLevelProcessingIndicator { get; set; }

        public AccountFundSource AccountFundSource { get; set; }

        public CardClass CardClass { get; set; }

        public TokenInd TokenInd { get; set; }

        public IssuingNetwork IssuingNetwork { get; set; }

        public CardholderBillingCurrency CardholderBillingCurrency { get; set; }

        public MoneySendIndicator MoneySendIndicator { get; set; }

        public OriginalCreditMoneyTransferIndicator OriginalCreditMoneyTransferIndicator { get; set; }

        public OriginalCreditOnlineGamblingIn OriginalCreditOnlineGamblingIn { get; set; }

        public FastFunds FastFunds { get; set; }

        public OriginalCreditTransactionIndicator OriginalCreditTransactionIndicator { get; set; }
    }
}
