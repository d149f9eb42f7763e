/*
 * Defines three table holders whose values are mostly pipe-delimited constants. Table68 and
 * Table68Cashback share the same identifier, version and two settable capability defaults. The
 * cashback variant adds an eight-item filler, fixed account, amount type, currency and sign
 * constants, and one free Amount value. Table69 has its own identifier and version, a fixed
 * VisaID1, and settable defaults for the entry count, the Visa BID and AUAR values and a TPPID.
 * Every value is returned as stored; no class here encodes or validates anything.
 */
using ParadigmGateway.Utility;
using System;

namespace ParadigmGateway.Entities
{
    public class Table68
    {
        #region identifier
        const string tblId = "|36|38";
        const string version = "|32";

        /// <summary>
        /// These are settable defaults, so a caller that never assigns them still gets the constant
        /// shown.
        /// </summary>
        string defaultBalInfoCapability = "|31";
        string defaultPartialAuthAppCapability = "|31";

        public string TableID
        {
            get { return tblId; }
        }

        public string Version
        {
            get { return version; }
        }

        public string BalanceInfoCapability
        {
            get { return defaultBalInfoCapability; }
            set { defaultBalInfoCapability = value; }
        }

        public string PartialAuthApprovalCapability
        {
            get { return defaultPartialAuthAppCapability; }
            set { defaultPartialAuthAppCapability = value; }
        }

        #endregion
    }

    public class Table68Cashback
    {
        #region identifier
        const string tblId = "|36|38";
        const string version = "|32";
        /// <summary>
        /// Eight pipe-prefixed items, exposed read-only through Filer8Space.
        /// </summary>
        const string filler8Space = "|20|20|20|20|20|20|20|20";

        string defaultBalInfoCapability = "|31";
        string defaultPartialAuthAppCapability = "|31";

        const string numberofAccount = "1";  //will allow only 1 account to update (an option to set as 1 or 2 exists)
        /// <summary>
        /// These values are plain digits or letters without pipe prefixes, unlike the identifier
        /// and version above.
        /// </summary>
        const string accountType = "30";
        const string amountType = "40";
        const string currencyCode = "840";
        const string signAmount = "D";//always debit balance so balance is being charged
        string amount;  //format is determined by transaction

        public string TableID
        {
            get { return tblId; }
        }

        public string Version
        {
            get { return version; }
        }

        public string BalanceInfoCapability
        {
            get { return defaultBalInfoCapability; }
            set { defaultBalInfoCapability = value; }
        }

        public string PartialAuthApprovalCapability
        {
            get { return defaultPartialAuthAppCapability; }
            set { defaultPartialAuthAppCapability = value; }
        }

        public string Filer8Space
        {
            get { return filler8Space; }
        }

        public string NumberOfAccount
        {
            get { return numberofAccount; }
        }

        public string AccountType
        {
            get { return accountType; }
        }

        public string AmountType
        {
            get { return amountType; }
        }

        public string CurrencyCode
        {
            get { return currencyCode; }
        }

        public string SignAmount
        {
            get { return signAmount; }
        }

        /// <summary>
        /// Amount is the only field in Table68Cashback without an initializer, so it stays null
        /// until set.
        /// </summary>
        public string Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        #endregion
    }
    public class Table69
    {
        #region identifier
        const string tblId = "|36|39";
        const string version = "|30|31";

        /// <summary>
        /// Only the entry count and the first entry's BID, AUAR and TPPID can be changed; VisaID1
        /// is constant.
        /// </summary>
        string defaultNumberOfEntries = "|31";
        const string visaId1 = "|0B";
        string defaultVisaBID1 = "|20|20|20|20|20";
        string defaultVisaAUAR1 = "|00|00|00|00|00|00";
        string defaultTPPID1 = "TPS764";

        public string TableID
        {
            get { return tblId; }
        }

        public string Version
        {
            get { return version; }
        }

        public string NumberOfEntries
        {
            get { return defaultNumberOfEntries; }
            set { defaultNumberOfEntries = value; }
        }

        public string VisaID1
        {
            get { return visaId1; }
        }
        public string VisaBID1
        {
            get { return defaultVisaBID1; }
            set { defaultVisaBID1 = value; }
        }
        public string VisaAUAR1
        {
            get { return defaultVisaAUAR1; }
            set { defaultVisaAUAR1 = value; }
        }
        public string TPPID1
        {
            get { return defaultTPPID1; }
            set { defaultTPPID1 = value; }
        }

        #endregion
    }
}
