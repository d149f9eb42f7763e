/*
 * Turns a card number into a GlobalBinResp describing its BIN range, issuer and network
 * attributes. GetGlobalBinDetail sends the first six digits to usp_CheckGlobalBinDetail on a
 * GlobalBinEntities instance, keeps the first row, and copies each column into its own labeled
 * model object. For four coded columns it calls the decoding methods beside it
 * (GetDetailCardProduct, GetDetailCardIndicator, GetDebitNetworkPINlessIndicator and
 * GetVisaProductSubType), each a fixed table from code to text. The methods keep no state between
 * calls, so they can be called in any order, and each GetGlobalBinDetail call creates its own
 * entity instance.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using WCFGlobalBinAPI.Entity;

namespace WCFGlobalBinAPI.BL
{
    /// <summary>
    /// Declares no fields, so each result depends only on the argument and, in GetGlobalBinDetail,
    /// on the row the query returns.
    /// </summary>
    public class GlobalBinBL
    {

        /// <summary>
        /// Maps the one-letter Detail Card Product code to a brand name by exact, case-sensitive
        /// match, so "M" gives "MasterCard". A lowercase letter, a padded value such as "V ", null
        /// or any unlisted code matches no case and leaves the empty string. Callers therefore get
        /// "" rather than null.
        /// </summary>
        public string GetDetailCardProduct(string cardProduct)
        {
            string detailCardProductDescription = string.Empty;

            switch (cardProduct)
            {                
                case "V":
                    detailCardProductDescription = "Visa";
                    break;

                case "M":
                    detailCardProductDescription = "MasterCard";
                    break;

                case "A":
                    detailCardProductDescription = "PrireVia";
                    break;

                case "D":
                    detailCardProductDescription = "Discover";
                    break;

                case "N":
                    detailCardProductDescription = "PIN Only (Non-Visa/MasterCard/ ELVIBEX/Discover)";
                    break;
            }

          return detailCardProductDescription;
        }

        /// <summary>
        /// Builds a readable network name and POS mode from the raw Debit Network / PINless
        /// Indicator column. The value is read as back-to-back three-character groups, each a
        /// two-character network code followed by a one-character mode letter. The chosen group's
        /// code picks the name, and its letter may add " (PINless POS)" or " (Pinned POS)". Null or
        /// empty input returns "".
        /// </summary>
        public string GetDebitNetworkPINlessIndicator(string debitNetworkPINlessIndicator)
        {
            string debitNetworkPINlessIndicatorDescription = string.Empty;

            if (!string.IsNullOrEmpty(debitNetworkPINlessIndicator))
            {
                string debitNetwork = string.Empty;
                string pinlessIndicator = string.Empty;

                // Spaces are dropped before grouping, so "03E 07P" is read as "03E07P". Trailing
                // zeros are removed next so that they form no group.
                string DebitNetworkPINlessIndicatorValue = debitNetworkPINlessIndicator.Replace(" ", "");
                DebitNetworkPINlessIndicatorValue = DebitNetworkPINlessIndicatorValue.TrimEnd('0');
                // A value made only of spaces and zeros, such as "000", is empty here. In that
                // case debitNetwork stays "" and falls to the default text "Not supporting PINless
                // BillPay" with no suffix.
                if (!string.IsNullOrEmpty(DebitNetworkPINlessIndicatorValue))
                {
                    // The first group is the fallback choice and stays chosen when
                    // GlobalBinStaticValue.IfDebitNetwork accepts none of the codes. The code
                    // expects at least three characters here.
                    debitNetwork = DebitNetworkPINlessIndicatorValue.Substring(0, 2);
                    pinlessIndicator = DebitNetworkPINlessIndicatorValue.Substring(2, 1);

                    // Steps through the groups at offsets 0, 3, 6 and so on; each accepted code
                    // replaces the earlier choice, so the last accepted group wins. For example,
                    // "03E07P" gives groups "03E" and "07P". If both codes are accepted, the
                    // result is "07" with "P", which later reads "STAR-EAST (Pinned POS)".
                    // Substring(i, 3) expects the length to be a multiple of three.
                    for (int i = 0; i < DebitNetworkPINlessIndicatorValue.Length; i = i + 3)
                    {
                        string tempvalue = DebitNetworkPINlessIndicatorValue.Substring(i, 3);

                        if (GlobalBinStaticValue.IfDebitNetwork(tempvalue.Substring(0, 2)))
                        {
                            debitNetwork = tempvalue.Substring(0, 2);
                            pinlessIndicator = tempvalue.Substring(2, 1);
                        }

                    }
                }

                // Only the five listed codes have names. Any other code, including the "" left by
                // an all-zero value, gives "Not supporting PINless BillPay".
                switch (debitNetwork)
                {
                    case "02":
                        debitNetworkPINlessIndicatorDescription = "NYCE"; 
                        break;

                    case "03":
                        debitNetworkPINlessIndicatorDescription = "PULSE"; 
                        break;

                    case "05":
                        debitNetworkPINlessIndicatorDescription = "STAR-WEST"; 
                        break;

                    case "07":
                        debitNetworkPINlessIndicatorDescription = "STAR-EAST"; 
                        break;

                    case "14":
                        debitNetworkPINlessIndicatorDescription = "STAR NE"; 
                        break;

                    default:
                        debitNetworkPINlessIndicatorDescription = "Not supporting PINless BillPay"; 
                        break;
                }

                // The mode letter only appends text: "E" and "P" add a suffix, and any other
                // letter leaves the network text as it is, so "02X" reads just "NYCE".
                switch (pinlessIndicator)
                {
                    case "E":
                        debitNetworkPINlessIndicatorDescription = debitNetworkPINlessIndicatorDescription + " (PINless POS)"; 
                        break;

                    case "P":
                        debitNetworkPINlessIndicatorDescription = debitNetworkPINlessIndicatorDescription + " (Pinned POS)"; 
                        break;
                }

                debitNetworkPINlessIndicatorDescription = debitNetworkPINlessIndicatorDescription ?? "";
            }

            return debitNetworkPINlessIndicatorDescription;
        }

        /// <summary>
        /// Looks up the two-letter Visa Product Sub-Type by exact, case-sensitive match, so "HC"
        /// gives "Healthcare". The default case also catches null, so unknown or missing codes
        /// return "" and the caller's Description is never null.
        /// </summary>
        public string GetVisaProductSubType(string visaProductSubType)
        {
            string visaProductSubTypeDescription = string.Empty; 

            switch (visaProductSubType)
            {
                case "AC":
                    visaProductSubTypeDescription = "Brazil Agriculture Maintenance Account / Custeio"; 
                    break;
                case "AE":
                    visaProductSubTypeDescription = "Brazil Agriculture Debit Account / Electron"; 
                    break;
                case "AG":
                    visaProductSubTypeDescription = "Brazil Agriculture"; 
                    break;
                case "AI":
                    visaProductSubTypeDescription = "Brazil Agriculture Investment Loan / Investimento";
                    break;
                case "CG":
                    visaProductSubTypeDescription = "Brazil Cargo";
                    break;
                case "CS":
                    visaProductSubTypeDescription = "Construction";
                    break;
                case "DS":
                    visaProductSubTypeDescription = "Distribution";
                    break;
                case "EN":
                    visaProductSubTypeDescription = "Large Market Enterprise";
                    break;
                case "EX":
                    visaProductSubTypeDescription = "Small Market Expenses"; 
                    break;
                case "HC":
                    visaProductSubTypeDescription = "Healthcare"; 
                    break;
                case "LP":
                    visaProductSubTypeDescription = "Visa Large-Purchase Advantage (VLPA)";
                    break;
                case "MA":
                    visaProductSubTypeDescription = "Visa Mobile Agent"; 
                    break;
                case "MB":
                    visaProductSubTypeDescription = "Interoperable Mobile Branchless Banking"; 
                    break;
                case "MG":
                    visaProductSubTypeDescription = "Visa Mobile General"; 
                    break;
                case "MX":
                    visaProductSubTypeDescription = "Merchant Agent and Merchant Payment"; 
                    break;
                case "TK":
                    visaProductSubTypeDescription = "Service Advantage"; 
                    break;
                case "VA":
                    visaProductSubTypeDescription = "Brazil Food or Supermarket / Alimentacao Visa Vale"; 
                    break;
                case "VF":
                    visaProductSubTypeDescription = "Brazil Fuel/Flex Visa Vale"; 
                    break;
                case "VM":
                    visaProductSubTypeDescription = "Visa Vale Meal Voucher"; 
                    break;
                case "VN":
                    visaProductSubTypeDescription = "Visa Vale Food Voucher"; 
                    break;
                case "VR":
                    visaProductSubTypeDescription = "Brazil Food or Restaurant / Refeicao Visa Vale"; 
                    break;

                default:
                    visaProductSubTypeDescription = ""; 
                    break;
            }

            return visaProductSubTypeDescription;
        }

        /// <summary>
        /// Decodes the one-letter Detail Card Indicator into a filled DetailCardIndicator. Value
        /// echoes the code, CardIssueType is "Credit" or "Debit", PINorSigorBoth is "PIN", "Sig" or
        /// "Both", and ISCommercial is "Yes" or "No". FieldName is never set here;
        /// GetGlobalBinDetail adds it when it copies the result.
        /// </summary>
        public WCFGlobalBinAPI.Model.DetailCardIndicator GetDetailCardIndicator(string detailCardIndicator)
        {
            // The object starts with every property null. A code with no case (null, a lowercase
            // letter, or a letter such as "A" or "Q") comes back that way, with even Value left
            // null rather than echoing the input.
            var detailCardIndicatorResponse = new WCFGlobalBinAPI.Model.DetailCardIndicator();

            //Setting of Card Issue Type, Card Product Type and Description
            switch (detailCardIndicator)
            {
                // The Credit cases are C, R, T and X; every other listed letter is Debit. J, K, M
                // and O are the only letters with ISCommercial "Yes".
                case "C":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Credit";
                    detailCardIndicatorResponse.Description = "Credit Hybrid (meaning it has PIN capability also).";
                    detailCardIndicatorResponse.PINorSigorBoth = "Both";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;

                case "E":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "Debit – PIN Only with EBT.";
                    detailCardIndicatorResponse.PINorSigorBoth = "PIN";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;

                case "H":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "Debit Hybrid (PIN and Signature).";
                    detailCardIndicatorResponse.PINorSigorBoth = "Both";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;

                case "J":                    
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "USA Commercial Debit – Signature Only – Not PIN Capable.";
                    detailCardIndicatorResponse.PINorSigorBoth = "Sig";
                    detailCardIndicatorResponse.ISCommercial = "Yes";
                    break;

                case "K":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "USA Commercial Debit – PIN Capable.";
                    detailCardIndicatorResponse.PINorSigorBoth = "Both";
                    detailCardIndicatorResponse.ISCommercial = "Yes";
                    break;

                case "L":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "NON USA Consumer Debit – Not PIN Capable.";
                    detailCardIndicatorResponse.PINorSigorBoth = "Sig";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;

                case "M":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "NON USA Commercial Debit – Not PIN Capable.";
                    detailCardIndicatorResponse.PINorSigorBoth = "Sig";
                    detailCardIndicatorResponse.ISCommercial = "Yes";
                    break;

                case "N":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "NON USA Consumer Debit – PIN Capable";
                    detailCardIndicatorResponse.PINorSigorBoth = "Both";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;
                
                case "O":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "NON USA Commercial Debit – PIN Capable";
                    detailCardIndicatorResponse.PINorSigorBoth = "Both";
                    detailCardIndicatorResponse.ISCommercial = "Yes";
                    break;

                case "P":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "Debit – PIN Only without EBT.";
                    detailCardIndicatorResponse.PINorSigorBoth = "PIN";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;

                case "R":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Credit";
                    detailCardIndicatorResponse.Description = "Private Label (MasterCard)";
                    detailCardIndicatorResponse.PINorSigorBoth = "Sig";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;

                case "S":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Debit";
                    detailCardIndicatorResponse.Description = "Signature only (not PIN capable).";
                    detailCardIndicatorResponse.PINorSigorBoth = "Sig";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;
                
                case "T":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Credit";
                    detailCardIndicatorResponse.Description = "PIN Only without EBT.";
                    detailCardIndicatorResponse.PINorSigorBoth = "PIN";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;

                case "X":
                    detailCardIndicatorResponse.Value = detailCardIndicator;
                    detailCardIndicatorResponse.CardIssueType = "Credit";
                    detailCardIndicatorResponse.Description = "True credit (– Not PIN Capable/ No Signature capability).";
                    detailCardIndicatorResponse.PINorSigorBoth = "Sig";
                    detailCardIndicatorResponse.ISCommercial = "No";
                    break;                
            }

            return detailCardIndicatorResponse;
        }

        /// <summary>
        /// Looks up the BIN for a card number and returns every field of the first matching row,
        /// each wrapped with its display label. The card number must be at least six characters
        /// long, since only its first six are sent to the query; a shorter or null value throws
        /// before any lookup. When no row comes back, every field of the response is null.
        /// ResponseCode and ResponseDescription are left unset in either case.
        /// </summary>
        public WCFGlobalBinAPI.Model.GlobalBinResp GetGlobalBinDetail(string cardNumber)
        {
            WCFGlobalBinAPI.Entity.GlobalBinEntities globalBinEntities = new WCFGlobalBinAPI.Entity.GlobalBinEntities();
            
            var globalBinResp = new WCFGlobalBinAPI.Model.GlobalBinResp();

            // FirstOrDefault keeps only the first row, so if the query returns several rows for
            // the six digits the rest are ignored. A null result means no match.
            WCFGlobalBinAPI.Entity.usp_CheckGlobalBinDetail_Result globalBinResult = globalBinEntities.usp_CheckGlobalBinDetail(cardNumber.Substring(0, 6)).FirstOrDefault();

            if (globalBinResult != null)
            {
                // From here each column gets its own model object: FieldName is the label shown to
                // the consumer and Value is the column text. Only four fields also carry decoded
                // text.
                var LowBIN = new WCFGlobalBinAPI.Model.LowBIN();
                LowBIN.FieldName = "Low BIN";
                LowBIN.Value = globalBinResult.lowBin;
                globalBinResp.LowBIN = LowBIN;

                var HighBIN = new WCFGlobalBinAPI.Model.HighBIN();
                HighBIN.FieldName = "High BIN";
                HighBIN.Value = globalBinResult.highBin;
                globalBinResp.HighBIN = HighBIN;

                var BINLength = new WCFGlobalBinAPI.Model.BINLength();
                BINLength.FieldName = "BIN Length";
                // Value holds text, so this column passes through ToString. BINDetailPAN and the
                // issuer update year, month and day are handled the same way.
                BINLength.Value = globalBinResult.binLength.ToString();
                globalBinResp.BINLength = BINLength;

                var BINDetailPAN = new WCFGlobalBinAPI.Model.BINDetailPAN();
                BINDetailPAN.FieldName = "BIN Detail PAN";
                BINDetailPAN.Value = globalBinResult.binDetailPAN.ToString();
                globalBinResp.BINDetailPAN = BINDetailPAN;


                var PANLengthMin = new WCFGlobalBinAPI.Model.PANLengthMin();
                PANLengthMin.FieldName = "PAN Length Min";
                PANLengthMin.Value = globalBinResult.PANLengthMin;
                globalBinResp.PANLengthMin = PANLengthMin;

                var PANLengthMax = new WCFGlobalBinAPI.Model.PANLengthMax();
                PANLengthMax.FieldName = "PAN Length Max";
                PANLengthMax.Value = globalBinResult.PANLengthMax;
                globalBinResp.PANLengthMax = PANLengthMax;

                var IssuerBankName = new WCFGlobalBinAPI.Model.IssuerBankName();
                IssuerBankName.FieldName = "Issuer Bank Name";
                IssuerBankName.Value = globalBinResult.issuerBankName;
                globalBinResp.IssuerBankName = IssuerBankName;

                var CountryCode = new WCFGlobalBinAPI.Model.CountryCode();
                CountryCode.FieldName = "Country Code";
                CountryCode.Value = globalBinResult.countryCode;
                globalBinResp.CountryCode = CountryCode;

                var DetailCardProduct = new WCFGlobalBinAPI.Model.DetailCardProduct();
                DetailCardProduct.FieldName = "Detail Card Product";
                DetailCardProduct.Value = globalBinResult.detailCardProduct;

                // Description comes from the table in GetDetailCardProduct. An unlisted code keeps
                // its raw Value but gets an empty Description.
                DetailCardProduct.Description = GetDetailCardProduct(globalBinResult.detailCardProduct);
                globalBinResp.DetailCardProduct = DetailCardProduct;

                // This labeled object is separate from the one GetDetailCardIndicator returns.
                // That method sets no FieldName, so the label is set here and the five decoded
                // properties are copied across. For an unlisted code, all five copied properties
                // are null, including Value.
                var DetailCardIndicator = new WCFGlobalBinAPI.Model.DetailCardIndicator();
                DetailCardIndicator.FieldName = "Detail Card Indicator";

                var detailCardIndicatorResponse = GetDetailCardIndicator(globalBinResult.detailCardIndicator);

                DetailCardIndicator.Value = detailCardIndicatorResponse.Value;
                DetailCardIndicator.CardIssueType = detailCardIndicatorResponse.CardIssueType;
                DetailCardIndicator.Description = detailCardIndicatorResponse.Description;
                DetailCardIndicator.PINorSigorBoth = detailCardIndicatorResponse.PINorSigorBoth;
                DetailCardIndicator.ISCommercial = detailCardIndicatorResponse.ISCommercial;
                globalBinResp.DetailCardIndicator = DetailCardIndicator;

                var IssuerUpdateYear = new WCFGlobalBinAPI.Model.IssuerUpdateYear();
                IssuerUpdateYear.FieldName = "Issuer Update Year";
                IssuerUpdateYear.Value = globalBinResult.issuerUpdateYear.ToString();
                globalBinResp.IssuerUpdateYear = IssuerUpdateYear;

                var IssuerUpdateMonth = new WCFGlobalBinAPI.Model.IssuerUpdateMonth();
                IssuerUpdateMonth.FieldName = "Issuer Update Month";
                IssuerUpdateMonth.Value = globalBinResult.issuerUpdateMonth.ToString();
                globalBinResp.IssuerUpdateMonth = IssuerUpdateMonth;

                var IssuerUpdateDay = new WCFGlobalBinAPI.Model.IssuerUpdateDay();
                IssuerUpdateDay.FieldName = "Issuer Update Day";
                IssuerUpdateDay.Value = globalBinResult.issuerUpdateDay.ToString();
                globalBinResp.IssuerUpdateDay = IssuerUpdateDay;

                // NetworkIndicator keeps the whole raw column, spaces and zeros included, with no
                // label. Consumers can see every group, which the field below reduces to one.
                var NetworkIndicator = new WCFGlobalBinAPI.Model.NetworkIndicator();
                NetworkIndicator.Value = globalBinResult.debitNetworkPinlessIndicator;
                globalBinResp.NetworkIndicator = NetworkIndicator;

                var DebitNetworkPINlessIndicator = new WCFGlobalBinAPI.Model.DebitNetworkPINlessIndicator();
                DebitNetworkPINlessIndicator.FieldName = "Debit Network / PINless Indicator";

                // This block repeats the parsing in GetDebitNetworkPINlessIndicator but keeps only
                // the mode letter of the chosen group. The two must stay in step, or Value and
                // Description may describe different groups.
                string pinlessIndicator = string.Empty;

                if (!string.IsNullOrEmpty(globalBinResult.debitNetworkPinlessIndicator))
                {                    
                    string DebitNetworkPINlessIndicatorValue = globalBinResult.debitNetworkPinlessIndicator.Replace(" ", "");
                    DebitNetworkPINlessIndicatorValue = DebitNetworkPINlessIndicatorValue.TrimEnd('0');
                    if (!string.IsNullOrEmpty(DebitNetworkPINlessIndicatorValue))
                    {
                        // The first group's letter is the fallback. The loop below overwrites it
                        // with the letter of each group whose code IfDebitNetwork accepts, so the
                        // last accepted group decides.
                        pinlessIndicator = DebitNetworkPINlessIndicatorValue.Substring(2, 1);

                        for (int i = 0; i < DebitNetworkPINlessIndicatorValue.Length; i = i + 3)
                        {
                            string tempvalue = DebitNetworkPINlessIndicatorValue.Substring(i, 3);

                            if (GlobalBinStaticValue.IfDebitNetwork(tempvalue.Substring(0, 2)))
                            {
                                pinlessIndicator = tempvalue.Substring(2, 1);
                            }

                        }
                    }

                    // Value is "E" only when the chosen group's letter is E; "P" or any other
                    // letter gives "". So "03E" yields "E", while "03E07P", with both codes
                    // accepted, yields "".
                    if (pinlessIndicator == "E")
                    {
                        DebitNetworkPINlessIndicator.Value = pinlessIndicator;
                    }
                    else
                    {
                        DebitNetworkPINlessIndicator.Value = string.Empty;
                    }                    
                }
                else
                {
                    // A null or empty column also gives an empty Value.
                    DebitNetworkPINlessIndicator.Value = string.Empty;
                }

                // The helper reparses the raw column to build the description. So "03E" gives
                // Value "E" and Description "PULSE (PINless POS)", while a null or empty column
                // gives "" for both.
                DebitNetworkPINlessIndicator.Description = GetDebitNetworkPINlessIndicator(globalBinResult.debitNetworkPinlessIndicator);
                globalBinResp.DebitNetworkPINlessIndicator = DebitNetworkPINlessIndicator;

                // From EBTState on, every column except VisaProductSubType is copied unchanged
                // with no decoding.
                var EBTState = new WCFGlobalBinAPI.Model.EBTState();
                EBTState.FieldName = "EBT-State";
                EBTState.Value = globalBinResult.EBTState;
                globalBinResp.EBTState = EBTState;

                var DebitNetworkParticipant = new WCFGlobalBinAPI.Model.DebitNetworkParticipant();
                DebitNetworkParticipant.FieldName = "Debit Network Participant";
                // The value comes from the debitSignatureNetworkParticipant column, whose name
                // differs from this field's.
                DebitNetworkParticipant.Value = globalBinResult.debitSignatureNetworkParticipant;
                globalBinResp.DebitNetworkParticipant = DebitNetworkParticipant;

                var FSAIndicator = new WCFGlobalBinAPI.Model.FSAIndicator();
                FSAIndicator.FieldName = "FSA Indicator";
                FSAIndicator.Value = globalBinResult.FSAIndicator;
                globalBinResp.FSAIndicator = FSAIndicator;

                var PrepaidIndicator = new WCFGlobalBinAPI.Model.PrepaidIndicator();
                PrepaidIndicator.FieldName = "Prepaid Indicator";
                PrepaidIndicator.Value = globalBinResult.PrepaidIndicator;
                globalBinResp.PrepaidIndicator = PrepaidIndicator;

                var ProductID = new WCFGlobalBinAPI.Model.ProductID();
                ProductID.FieldName = "Product ID";
                ProductID.Value = globalBinResult.productID;
                globalBinResp.ProductID = ProductID;

                var RegulatorIndicator = new WCFGlobalBinAPI.Model.RegulatorIndicator();
                RegulatorIndicator.FieldName = "Regulator Indicator";
                RegulatorIndicator.Value = globalBinResult.regulatorIndicator;
                globalBinResp.RegulatorIndicator = RegulatorIndicator;

                var VisaProductSubType = new WCFGlobalBinAPI.Model.VisaProductSubType();
                VisaProductSubType.FieldName = "Visa Product Sub-Type";
                VisaProductSubType.Value = globalBinResult.visaProductSubType;
                // Description is "" for any code GetVisaProductSubType does not list, including
                // null.
                VisaProductSubType.Description = GetVisaProductSubType(globalBinResult.visaProductSubType);
                globalBinResp.VisaProductSubType = VisaProductSubType;
                
                var VisaLargeTicketIndicator = new WCFGlobalBinAPI.Model.VisaLargeTicketIndicator();
                VisaLargeTicketIndicator.FieldName = "Visa Large Ticket Indicator";
                VisaLargeTicketIndicator.Value = globalBinResult.visaLargeTicketIndicator;
                globalBinResp.VisaLargeTicketIndicator = VisaLargeTicketIndicator;

                var AccountLevelProcessingIndicator = new WCFGlobalBinAPI.Model.AccountLevelProcessingIndicator();
                AccountLevelProcessingIndicator.FieldName = "Account Level Processing Indicator (ALP)";
                AccountLevelProcessingIndicator.Value = globalBinResult.accountLevelProcessingIndicator;
                globalBinResp.AccountLevelProcessingIndicator = AccountLevelProcessingIndicator;

                var AccountFundSource = new WCFGlobalBinAPI.Model.AccountFundSource();
                AccountFundSource.FieldName = "Account FundSource";
                AccountFundSource.Value = globalBinResult.accountFundSource;
                globalBinResp.AccountFundSource = AccountFundSource;

                var CardClass = new WCFGlobalBinAPI.Model.CardClass();
                CardClass.FieldName = "Card Class";
                CardClass.Value = globalBinResult.cardClass;
                globalBinResp.CardClass = CardClass;

                var TokenInd = new WCFGlobalBinAPI.Model.TokenInd();
                TokenInd.FieldName = "Token Ind";
                TokenInd.Value = globalBinResult.tokenInd;
                globalBinResp.TokenInd = TokenInd;

                var IssuingNetwork = new WCFGlobalBinAPI.Model.IssuingNetwork();
                IssuingNetwork.FieldName = "Issuing Network";
                IssuingNetwork.Value = globalBinResult.IssuingNetwork;
                globalBinResp.IssuingNetwork = IssuingNetwork;

                var CardholderBillingCurrency = new WCFGlobalBinAPI.Model.CardholderBillingCurrency();
                CardholderBillingCurrency.FieldName = "Cardholder Billing Currency";
                CardholderBillingCurrency.Value = globalBinResult.cardholderBillingCurrency;
                globalBinResp.CardholderBillingCurrency = CardholderBillingCurrency;

                var MoneySendIndicator = new WCFGlobalBinAPI.Model.MoneySendIndicator();
                MoneySendIndicator.FieldName = "Money Send Indicator";
                MoneySendIndicator.Value = globalBinResult.moneySendIndicator;
                globalBinResp.MoneySendIndicator = MoneySendIndicator;

                var OriginalCreditMoneyTransferIndicator = new WCFGlobalBinAPI.Model.OriginalCreditMoneyTransferIndicator();
                OriginalCreditMoneyTransferIndicator.FieldName = "Original Credit Money Transfer (MT) Indicator";
                OriginalCreditMoneyTransferIndicator.Value = globalBinResult.originalCreditMoneyTransferIndicator;
                globalBinResp.OriginalCreditMoneyTransferIndicator = OriginalCreditMoneyTransferIndicator;

                var OriginalCreditOnlineGamblingIn = new WCFGlobalBinAPI.Model.OriginalCreditOnlineGamblingIn();
                OriginalCreditOnlineGamblingIn.FieldName = "Original Credit Online Gambling (OG) Indicator";
                OriginalCreditOnlineGamblingIn.Value = globalBinResult.originalCreditOnlineGamblingIn;
                globalBinResp.OriginalCreditOnlineGamblingIn = OriginalCreditOnlineGamblingIn;

                var FastFunds = new WCFGlobalBinAPI.Model.FastFunds();
                FastFunds.FieldName = "Fast Funds";
                FastFunds.Value = globalBinResult.fastFunds;
                globalBinResp.FastFunds = FastFunds;

                var OriginalCreditTransactionIndicator = new WCFGlobalBinAPI.Model.OriginalCreditTransactionIndicator();
                OriginalCreditTransactionIndicator.FieldName = "Original Credit Transaction (OCT) Indicator";
                OriginalCreditTransactionIndicator.Value = globalBinResult.originalCreditTransactionIndicator;
                globalBinResp.OriginalCreditTransactionIndicator = OriginalCreditTransactionIndicator;
            }

            // The same object is returned whether or not a row was found. Callers tell the cases
            // apart by LowBIN and the other fields being null.
            return globalBinResp;
        }

    }
}
