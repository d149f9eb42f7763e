/*
 * Holds human-readable labels for the BIN detail fields and one check for whether a two-character
 * network code is in a fixed set of debit networks. Each label is named after the matching field
 * class in GlobalBinResp. Because the labels are const, the compiler copies their text into
 * callers, so a change here reaches other assemblies only after they are rebuilt.
 */
using System.Collections.Generic;

namespace WCFGlobalBinAPI
{
    public static class GlobalBinStaticValue
    {
        #region Field Name
        public const string LowBIN = "Low BIN";
        public const string HighBIN = "High BIN";
        public const string BINLength = "BIN Length";
        public const string BINDetailPAN = "BIN Detail PAN";
        public const string PANLengthMin = "PAN Length Min";
        public const string PANLengthMax = "PAN Length Max";
        public const string IssuerBankName = "Issuer Bank Name";
        public const string CountryCode = "Country Code";
        public const string DetailCardProduct = "Detail Card Product";
        public const string DetailCardIndicator = "Detail Card Indicator";

        public const string IssuerUpdateYear = "Issuer Update Year";
        public const string IssuerUpdateMonth = "Issuer Update Month";
        public const string IssuerUpdateDay = "Issuer Update Day";
        public const string DebitNetworkPINlessIndicator = "Debit Network / PINless Indicator";
        public const string EBTState = "EBT-State";
        public const string DebitNetworkParticipant = "Debit Network Participant";
        public const string FSAIndicator = "FSA Indicator";
        public const string PrepaidIndicator = "Prepaid Indicator";
        public const string ProductID = "Product ID";
        public const string RegulatorIndicator = "Regulator Indicator";
        public const string VisaProductSubType = "Visa Product Sub-Type";
        public const string VisaLargeTicketIndicator = "Visa Large Ticket Indicator";
        public const string AccountLevelProcessingIndicator = "Account Level Processing Indicator (ALP)";
        public const string AccountFundSource = "Account FundSource";
        public const string CardClass = "Card Class";
        public const string TokenInd = "Token Ind";
        public const string IssuingNetwork = "Issuing Network";
        public const string CardholderBillingCurrency = "Cardholder Billing Currency";
        public const string MoneySendIndicator = "Money Send Indicator";
        public const string OriginalCreditMoneyTransferIndicator = "Original Credit Money Transfer (MT) Indicator";
        public const string OriginalCreditOnlineGamblingIn = "Original Credit Online Gambling (OG) Indicator";
        public const string FastFunds = "Fast Funds";

        public const string OriginalCreditTransactionIndicator = "Original Credit Transaction (OCT) Indicator";


        #endregion

        /// <summary>
        /// Returns true only when bit exactly equals one of the listed codes. The comparison is
        /// ordinal and case-sensitive, so "2" without its leading zero or " 02" with a space gives
        /// false. Null also gives false, because the list holds no null entry.
        /// </summary>
        public static bool IfDebitNetwork(string bit)
        {
            // The list is rebuilt on every call. Supporting another debit network means adding its
            // two-character code here.
            List<string> debitNetworks = new List<string> { "02", "03", "05", "07", "14" };

            if (debitNetworks.Contains(bit))
            {
                return true;
            }
            else
            { return false; }
        }

        
    }
}
