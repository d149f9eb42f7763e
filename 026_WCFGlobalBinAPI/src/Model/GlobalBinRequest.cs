/*
 * Defines the request and response shapes of the BIN lookup. GlobalBinReq carries a card number;
 * GlobalBinResp carries a response code and description plus one object per BIN field. Each field
 * object pairs a FieldName and raw Value with a Description of one of three kinds: fixed text
 * whatever Value holds, text picked by an exact case-sensitive match on Value (empty string when
 * nothing matches, null included), or a plain property the caller must fill. Description getters
 * of the second kind read Value, so Value must be set before Description is read.
 */
namespace WCFGlobalBinAPI.Model
{
    /// <summary>
    /// Uses the fixed-text pattern: Description always reads back the desc field, whatever Value
    /// holds.
    /// </summary>
    public class LowBIN
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
        public string Description
        {
            // Value plays no part here, so every LowBIN reports the same sentence.
            get => desc;
            set => value = desc;
        }

        string desc = "This field contains the low BIN value of the BIN range.";
    }

    public class HighBIN
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Same fixed pattern as LowBIN, for the upper end of the range.
        /// </summary>
        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "This field contains the high BIN value of the BIN range.";
    }

    /// <summary>
    /// Value is a string here although the procedure returns binLength as a nullable int, so
    /// whoever fills it chooses the format, for example 6 versus "06".
    /// </summary>
    public class BINLength
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "Length of the BIN. A value between 01 to 16.";
    }

    /// <summary>
    /// binDetailPAN arrives from the procedure as a nullable int but is held here as text; the
    /// description is fixed.
    /// </summary>
    public class BINDetailPAN
    {
        public string FieldName { get; set; }

        public string Value { get; set; }
        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "Displays the Primary PAN Length.";
    }

    /// <summary>
    /// Unlike BINLength and BINDetailPAN, the procedure already returns PANLengthMin and
    /// PANLengthMax as strings.
    /// </summary>
    public class PANLengthMin
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "The value of PAN Length Min";

    }

    public class PANLengthMax
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "The value of PAN Length Max";

    }

    /// <summary>
    /// Description is the shared desc prefix followed by one of three suffixes chosen from Value.
    /// </summary>
    public class IssuerBankName
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                // Checks run in order, and any other Value, null included, falls through to desc1.
                // Example: Value "NETWORK ONLY" reads "This is the Issuer Bank name for the BIN
                // (PIN Only)".
                if (Value == "NETWORK ONLY")
                {
                    return desc + desc2;
                }
                else if (Value == string.Empty)
                {
                    // Only the exact empty string reaches this branch. Null is not equal to
                    // string.Empty, so a null name reports "(Issuer Bank Name available)".
                    return desc + desc3;
                }
                else
                {
                    return desc + desc1;
                }
            }
            set
            {
                if (Value == "NETWORK ONLY")
                {
                    value = desc + desc2;
                }
                else if (Value == string.Empty)
                {
                    value = desc + desc3;
                }
                else
                {
                    value = desc + desc1;
                }
            }
        }

        /// <summary>
        /// desc ends with a space so each suffix reads as a separate word after concatenation.
        /// </summary>
        string desc = "This is the Issuer Bank name for the BIN ";
        string desc1 = "(Issuer Bank Name available)";
        string desc2 = "(PIN Only)";
        string desc3 = "(Issuer or Licensee name Unknown)";

    }

    public class CountryCode
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                // Any Value other than exactly "" gives desc, including null and whitespace such
                // as " ". Only the empty string gives desc1.
                if (Value != string.Empty)
                {
                    return desc;
                }
                else
                {
                    return desc1;
                }
            }
            set
            {
                if (Value != string.Empty)
                {
                    value = desc;
                }
                else
                {
                    value = desc1;
                }
            }
        }

        string desc = "Three character alpha country code";
        string desc1 = "Elvibex or Discover";

    }

    /// <summary>
    /// Has no built-in text. Description is null until the code that builds the response assigns
    /// it.
    /// </summary>
    public class DetailCardProduct
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description { get; set; }

    }

    /// <summary>
    /// Besides the usual three members, CardIssueType, PINorSigorBoth and ISCommercial are plain
    /// strings. Nothing in this class derives any of them from Value.
    /// </summary>
    public class DetailCardIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string CardIssueType { get; set; }

        public string Description { get; set; }

        public string PINorSigorBoth { get; set; }

        public string ISCommercial { get; set; }

    }

    /// <summary>
    /// Year, month and day of the last update are held as separate strings, although the procedure
    /// returns them as nullable ints. Each has a fixed description.
    /// </summary>
    public class IssuerUpdateYear
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "The year this record was last updated";

    }

    public class IssuerUpdateMonth
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "The month this record was last updated";

    }

    public class IssuerUpdateDay
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "The day this record was last updated";

    }

    /// <summary>
    /// Like DetailCardProduct, it has no built-in description and stays null until assigned.
    /// </summary>
    public class DebitNetworkPINlessIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description { get; set; }

    }

    public class EBTState
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// The text stays the same whether or not Value is empty.
        /// </summary>
        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "This is the EBT State. Will only be present if EBT capable.Information originates from the debit network.";
    }

    /// <summary>
    /// Only the codes "S" and "U" have text. Any other code, lowercase "s" included, reads as an
    /// empty string.
    /// </summary>
    public class DebitNetworkParticipant
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                // Starting from string.Empty means an unmatched or null Value yields "" rather
                // than null. The other lookup classes below follow the same pattern.
                string oneCharStr = string.Empty;
                if (Value == "S")
                {
                    oneCharStr = Sdesc;
                }
                else if (Value == "U")
                {
                    oneCharStr = Udesc;
                }
                return oneCharStr;
            }

            set
            {
                if (Value == "S")
                {
                    value = Sdesc;
                }
                else if (Value == "U")
                {
                    value = Udesc;
                }
            }
        }

        string Sdesc = "STAR Access";
        string Udesc = "UnionPay";

    }

    public class FSAIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Returns the legend "F = FSA/HSA" for every Value, including values other than F.
        /// </summary>
        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "F = FSA/HSA";

    }

    public class PrepaidIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // Only "P" maps to text. A blank Value and an unknown code both read as "", so
                // Description cannot tell them apart.
                if (Value == "P")
                {
                    oneCharStr = desc;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "P")
                {
                    value = desc;
                }
            }
        }

        string desc = "Prepaid Card";
    }

    public class ProductID
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// The text describes the field as a whole, not the specific product code in Value.
        /// </summary>
        public string Description
        {
            get => desc;
            set => value = desc;
        }

        string desc = "These values indicate card product sub categories (Purchase Card, Business Card, etc.) for Visa, MasterCard, and Discover. Values are subject to change at any time.";
    }

    public class RegulatorIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }
        public string Description
        {
            get
            {
                // Three codes have text: the letters "B" and "N" and the character "1". A numeric
                // 1 must arrive as the string "1" to match.
                string oneCharStr = string.Empty;
                if (Value == "B")
                {
                    oneCharStr = descB;
                }
                else if (Value == "N")
                {
                    oneCharStr = descN;
                }
                else if (Value == "1")
                {
                    oneCharStr = desc1;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "B")
                {
                    value = descB;
                }
                else if (Value == "N")
                {
                    value = descN;
                }
                else if (Value == "1")
                {
                    value = desc1;
                }
            }
        }

        string descB = "ISS REGULATED (regulated issuer)";
        string descN = "ISS NONREGULATED (unregulated issuer OR Non US issued card)";
        string desc1 = "ISS REGULATED FRAUD (regulated issuer with fraud)";
    }

    public class VisaProductSubType
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Has no lookup; it is filled by the response builder or left null.
        /// </summary>
        public string Description { get; set; }

    }

    public class VisaLargeTicketIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // Single-code lookup: "L" gives desc, and every other Value gives "".
                if (Value == "L")
                {
                    oneCharStr = desc;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "L")
                {
                    value = desc;
                }
            }
        }

        string desc = "Visa Large Ticket";

    }

    public class AccountLevelProcessingIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // Both "Y" and "N" have text, so an empty result here means Value was something
                // else or null.
                if (Value == "Y")
                {
                    oneCharStr = descY;
                }
                else if (Value == "N")
                {
                    oneCharStr = descN;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "Y")
                {
                    value = descY;
                }
                else if (Value == "N")
                {
                    value = descN;
                }
            }
        }

        string descY = "Account Level Processing.";
        string descN = "Not applicable for BIN";
    }

    public class AccountFundSource
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // Five fund-source codes are tested: C, D, P, H and R. Each test is an exact
                // match, so their order does not change the result. Example: "R" gives "Deferred
                // Debit (Visa ONLY).".
                if (Value == "C")
                {
                    oneCharStr = descC;
                }
                else if (Value == "D")
                {
                    oneCharStr = descD;
                }
                else if (Value == "P")
                {
                    oneCharStr = descP;
                }
                else if (Value == "H")
                {
                    oneCharStr = descH;
                }
                else if (Value == "R")
                {
                    oneCharStr = descR;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "C")
                {
                    value = descC;
                }
                else if (Value == "D")
                {
                    value = descD;
                }
                else if (Value == "P")
                {
                    value = descP;
                }
                else if (Value == "H")
                {
                    value = descH;
                }
                else if (Value == "R")
                {
                    value = descR;
                }
            }
        }

        string descC = "Credit (Elvibex default)";
        string descD = "Debit";
        string descP = "Prepaid";
        string descH = "Charge";
        string descR = "Deferred Debit (Visa ONLY).";
    }

    public class CardClass
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // "B", "C", "P" and "T" map to text. These letters are separate from
                // AccountFundSource, where "C" and "P" mean Credit and Prepaid instead of Consumer
                // and Purchase.
                if (Value == "B")
                {
                    oneCharStr = descB;
                }
                else if (Value == "C")
                {
                    oneCharStr = descC;
                }
                else if (Value == "P")
                {
                    oneCharStr = descP;
                }
                else if (Value == "T")
                {
                    oneCharStr = descT;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "B")
                {
                    value = descB;
                }
                else if (Value == "C")
                {
                    value = descC;
                }
                else if (Value == "P")
                {
                    value = descP;
                }
                else if (Value == "T")
                {
                    value = descT;
                }
            }
        }

        string descB = "Business";
        string descC = "Consumer";
        string descP = "Purchase";
        string descT = "Corporate";
    }

    public class TokenInd
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // Only "Y" marks a token BIN, so "N" or a blank Value reads as "".
                if (Value == "Y")
                {
                    oneCharStr = desc;
                }
                return oneCharStr;
            }

            set
            {
                if (Value == "Y")
                {
                    value = desc;
                }
            }
        }

        string desc = "Token BIN";
    }

    public class IssuingNetwork
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // Codes are two-character strings compared exactly. "3" without its leading zero,
                // or any code from "05" up, gives "". Example: "03" gives "CUP (China Union Pay)".
                if (Value == "00")
                {
                    oneCharStr = desc00;
                }
                else if (Value == "01")
                {
                    oneCharStr = desc01;
                }
                else if (Value == "02")
                {
                    oneCharStr = desc02;
                }
                else if (Value == "03")
                {
                    oneCharStr = desc03;
                }
                else if (Value == "04")
                {
                    oneCharStr = desc04;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "00")
                {
                    value = desc00;
                }
                else if (Value == "01")
                {
                    value = desc01;
                }
                else if (Value == "02")
                {
                    value = desc02;
                }
                else if (Value == "03")
                {
                    value = desc03;
                }
                else if (Value == "04")
                {
                    value = desc04;
                }
            }
        }

        string desc00 = "Discover";
        string desc01 = "Diners";
        string desc02 = "JCB (Japanese Credit Bank)";
        string desc03 = "CUP (China Union Pay)";
        string desc04 = "PayPal";
    }

    public class CardholderBillingCurrency
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            // Value holds the currency itself and is never examined; the text is fixed.
            get => desc;
            set => value = desc;
        }

        string desc = "Issuing Country Currency";

    }

    public class MoneySendIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                // Four codes are recognised. "U" has its own "unknown" text, which differs from
                // the "" returned for codes not listed.
                string oneCharStr = string.Empty;
                if (Value == "Y")
                {
                    oneCharStr = descY;
                }
                else if (Value == "D")
                {
                    oneCharStr = descD;
                }
                else if (Value == "N")
                {
                    oneCharStr = descN;
                }
                else if (Value == "U")
                {
                    oneCharStr = descU;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "Y")
                {
                    value = descY;
                }
                else if (Value == "D")
                {
                    value = descD;
                }
                else if (Value == "N")
                {
                    value = descN;
                }
                else if (Value == "U")
                {
                    value = descU;
                }
            }
        }

        string descY = "MoneySend enabled Domestic and Cross-Border";
        string descD = "MoneySend enabled Domestic only";
        string descN = "NOT MoneySend enabled";
        string descU = "MoneySend unknown";

    }

    public class OriginalCreditMoneyTransferIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // Accept or reject lookup on "A" and "N". OriginalCreditOnlineGamblingIn and
                // OriginalCreditTransactionIndicator repeat the same pattern with their own
                // wording.
                if (Value == "A")
                {
                    oneCharStr = descA;
                }
                else if (Value == "N")
                {
                    oneCharStr = descN;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "A")
                {
                    value = descA;
                }
                else if (Value == "N")
                {
                    value = descN;
                }
            }
        }
        string descA = "Accept MT Transaction";
        string descN = "Reject MT Transaction";
    }

    public class OriginalCreditOnlineGamblingIn
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                if (Value == "A")
                {
                    oneCharStr = descA;
                }
                else if (Value == "N")
                {
                    oneCharStr = descN;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "A")
                {
                    value = descA;
                }
                else if (Value == "N")
                {
                    value = descN;
                }
            }
        }
        string descA = "Accept OG Transaction";
        /// <summary>
        /// This text begins with a space and is returned as is, so any comparison against it must
        /// include that space.
        /// </summary>
        string descN = " Reject OG Transaction";
    }

    public class FastFunds
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // "Y", "C" and "D" map to text, so any other Value, "N" included, reads as "".
                if (Value == "Y")
                {
                    oneCharStr = descY;
                }
                else if (Value == "C")
                {
                    oneCharStr = descC;
                }
                else if (Value == "D")
                {
                    oneCharStr = descD;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "Y")
                {
                    value = descY;
                }
                else if (Value == "C")
                {
                    value = descC;
                }
                else if (Value == "D")
                {
                    value = descD;
                }
            }
        }

        string descY = "Domestic and Cross-Border";
        string descC = "Cross-Border (Visa Only)";
        string descD = "Domestic";

    }

    public class OriginalCreditTransactionIndicator
    {
        public string FieldName { get; set; }

        public string Value { get; set; }

        public string Description
        {
            get
            {
                string oneCharStr = string.Empty;
                // Same A/N lookup; descN below also keeps its leading space in what Description
                // returns.
                if (Value == "A")
                {
                    oneCharStr = descA;
                }
                else if (Value == "N")
                {
                    oneCharStr = descN;
                }
                return oneCharStr;
            }
            set
            {
                if (Value == "A")
                {
                    value = descA;
                }
                else if (Value == "N")
                {
                    value = descN;
                }
            }
        }

        string descA = "Accept OC Transaction";
        string descN = " Reject OC Transaction";
    }

    // --Request--
    public class NetworkIndicator
    {
        /// <summary>
        /// NetworkList never reads this Value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The getter always returns the readonly network field: ten two-digit codes separated by
        /// commas with no spaces. Splitting on ',' yields whole codes, whereas a substring search
        /// for "1" would also match "11", "21" and others.
        /// </summary>
        public string NetworkList { get => network; set => value = network; }

        readonly string network = "11,12,13,16,17,18,20,21,23,26";

    }

    public class GlobalBinReq
    {
        /// <summary>
        /// Carries only the card number; this type makes no length or digit checks.
        /// </summary>
        public string CardNumber { get; set; }
    }

    // --Response--
    public class GlobalBinResp
    {
        public string ResponseCode { get; set; } //Response Code
        public string ResponseDescription { get; set; } //Response Description

        /// <summary>
        /// Every field property starts as null and is set only by whoever builds the response.
        /// Readers must allow for a null field object as well as a null Value inside it.
        /// </summary>
        public LowBIN LowBIN { get; set; }

        public HighBIN HighBIN { get; set; }

        public BINLength BINLength { get; set; }

        public BINDetailPAN BINDetailPAN { get; set; }

        public PANLengthMin PANLengthMin { get; set; }

        public PANLengthMax PANLengthMax { get; set; }

        public IssuerBankName IssuerBankName { get; set; }

        public CountryCode CountryCode { get; set; }

        public DetailCardProduct DetailCardProduct { get; set; }

        public DetailCardIndicator DetailCardIndicator { get; set; }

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

        /// <summary>
        /// This is the only member without a FieldName, and GlobalBinStaticValue has no label for
        /// it.
        /// </summary>
        public NetworkIndicator NetworkIndicator { get; set; }

    }
}
