/*
 * Defines the shape of a BIN lookup response: GlobalBinResp holds one small object per attribute
 * of the matched row, and GetGlobalBinDetail fills them. Most attribute classes pair FieldName, a
 * readable label, with Value, the column text. DetailCardProduct, DetailCardIndicator,
 * DebitNetworkPINlessIndicator and VisaProductSubType add decoded text, and NetworkIndicator
 * carries only Value. Every member is a plain settable string with no logic or initial value.
 */
namespace WCFGlobalBinAPI.Model
{    
    /// <summary>
    /// The attributes are public fields rather than properties and stay null when no row matches.
    /// Only ResponseCode and ResponseDescription are properties, and GetGlobalBinDetail sets
    /// neither.
    /// </summary>
    public class GlobalBinResp
    {
        public string ResponseCode { get; set; } //Response Code
        public string ResponseDescription { get; set; } //Response Description

        /// <summary>
        /// GetGlobalBinDetail fills each field below, mostly from the query column of the same
        /// name.
        /// </summary>
        public LowBIN LowBIN;
        public HighBIN HighBIN;
        public BINLength BINLength;
        public BINDetailPAN BINDetailPAN;
        public PANLengthMin PANLengthMin;
        public PANLengthMax PANLengthMax;
        public IssuerBankName IssuerBankName;

        public CountryCode CountryCode;
        public DetailCardProduct DetailCardProduct;
        public DetailCardIndicator DetailCardIndicator;

        public IssuerUpdateYear IssuerUpdateYear;
        public IssuerUpdateMonth IssuerUpdateMonth;
        public IssuerUpdateDay IssuerUpdateDay;

        /// <summary>
        /// Both come from the same raw column: NetworkIndicator keeps it whole, while
        /// DebitNetworkPINlessIndicator reduces it to one group's mode letter and a description.
        /// </summary>
        public NetworkIndicator NetworkIndicator;
        public DebitNetworkPINlessIndicator DebitNetworkPINlessIndicator;

        public EBTState EBTState;
        public DebitNetworkParticipant DebitNetworkParticipant;
        public FSAIndicator FSAIndicator;
        public PrepaidIndicator PrepaidIndicator;
        public ProductID ProductID;
        public RegulatorIndicator RegulatorIndicator;
        public VisaProductSubType VisaProductSubType;
        public VisaLargeTicketIndicator VisaLargeTicketIndicator;
        public AccountLevelProcessingIndicator AccountLevelProcessingIndicator;
        public AccountFundSource AccountFundSource;
        public CardClass CardClass;
        public TokenInd TokenInd;
        public IssuingNetwork IssuingNetwork;
        public CardholderBillingCurrency CardholderBillingCurrency;
        public MoneySendIndicator MoneySendIndicator;
        public OriginalCreditMoneyTransferIndicator OriginalCreditMoneyTransferIndicator;
        public OriginalCreditOnlineGamblingIn OriginalCreditOnlineGamblingIn;
        public FastFunds FastFunds;
        public OriginalCreditTransactionIndicator OriginalCreditTransactionIndicator; 
    }

    /// <summary>
    /// GetGlobalBinDetail sets FieldName to "Low BIN" and copies lowBin into Value.
    /// </summary>
    public class LowBIN
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class HighBIN
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class BINLength
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class BINDetailPAN
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class PANLengthMin
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class PANLengthMax
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class IssuerBankName
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    #region CountryCode
    public class CountryCode
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region DetailCardProduct
    /// <summary>
    /// Value is the one-letter code such as "V". Description is the brand from
    /// GetDetailCardProduct, or "" for an unlisted code.
    /// </summary>
    public class DetailCardProduct
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
    #endregion

    #region DetailCardIndicator
    /// <summary>
    /// Used two ways: GetDetailCardIndicator returns one without FieldName, and GetGlobalBinDetail
    /// copies its values into a labeled one. Every decoded property is null for an unlisted code.
    /// </summary>
    public class DetailCardIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }
        /// <summary>
        /// CardIssueType is "Credit" or "Debit", PINorSigorBoth is "PIN", "Sig" or "Both", and
        /// ISCommercial is "Yes" or "No".
        /// </summary>
        public string CardIssueType { get; set; }
        public string Description { get; set; }
        public string PINorSigorBoth { get; set; }
        public string ISCommercial { get; set; }
    }
    #endregion

    #region IssuerUpdateTime
    /// <summary>
    /// Year, month and day are kept as three separate text values, each with its own label, and are
    /// never combined into one date.
    /// </summary>
    public class IssuerUpdateYear
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class IssuerUpdateMonth
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class IssuerUpdateDay
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region IndicatorValue
    /// <summary>
    /// The only class without FieldName; it carries the raw debit network column unchanged.
    /// </summary>
    public class NetworkIndicator
    {
        public string Value { get; set; }
    }

    #region DebitNetworkPINlessIndicator
    /// <summary>
    /// Value is "E" or "". Description names the network and POS mode, for example "PULSE (PINless
    /// POS)", or is "" when the column is empty.
    /// </summary>
    public class DebitNetworkPINlessIndicator
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
    #endregion

    public class EBTState
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Filled from the debitSignatureNetworkParticipant column.
    /// </summary>
    public class DebitNetworkParticipant
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class FSAIndicator
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    #region PrepaidIndicator
    public class PrepaidIndicator
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    public class ProductID
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class RegulatorIndicator
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    #region VisaProductSubType
    /// <summary>
    /// Description is "" for any code outside GetVisaProductSubType's table.
    /// </summary>
    public class VisaProductSubType
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
    #endregion

    #region VisaLargeTicketIndicator
    public class VisaLargeTicketIndicator
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region AccountLevelProcessingIndicator
    public class AccountLevelProcessingIndicator
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    public class AccountFundSource
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    #region 511 - CardClass
    /// <summary>
    /// This class and those after it share the same label-and-value shape and are copied with no
    /// decoding.
    /// </summary>
    public class CardClass
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region 511 - TokenInd
    public class TokenInd
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region 511 - IssuingNetwork
    public class IssuingNetwork
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region 511 - CardholderBillingCurrency
    public class CardholderBillingCurrency
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region 511 - MoneySendIndicator
    public class MoneySendIndicator
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region 511 - OriginalCreditMoneyTransferIndicator
    public class OriginalCreditMoneyTransferIndicator
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region 511 - OriginalCreditOnlineGamblingIn
    public class OriginalCreditOnlineGamblingIn
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #region 511 - FastFunds
    public class FastFunds
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion
    
    #region 511 - OriginalCreditTransactionIndicator
    /// <summary>
    /// The last attribute GetGlobalBinDetail fills; like the others, its Value is passed through as
    /// the query returns it.
    /// </summary>
    public class OriginalCreditTransactionIndicator
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    #endregion

    #endregion
}
