/*
 * Holds one fee detail record as a flat set of auto-properties with no logic, so whatever code
 * fills it decides every value. Apart from the int ID and the nullable createdon timestamp, every
 * field is a string. Amounts, rates, counts and dates therefore stay unparsed, and callers must
 * convert them. No rule links one field to another, so a sign, an amount and a rate can disagree
 * without anything here noticing.
 */
#region Using Directives

using System;

#endregion

namespace BatchCloseOut.Entities
{
    public class Risk_TransactionLevelCreditFeeDetail
    {
        #region Public Properties

        public int ID
        {
            get;
            set;
        }

        public string RecordType
        {
            get;
            set;
        }

        public string HierarchyID
        {
            get;
            set;
        }

        public string HierarchyLevelNo
        {
            get;
            set;
        }

        public string MerchantID
        {
            get;
            set;
        }

        public string FeePostDate
        {
            get;
            set;
        }

        public string BatchDate
        {
            get;
            set;
        }

        public string ReferenceSequence
        {
            get;
            set;
        }

        public string SourceUniqueID
        {
            get;
            set;
        }

        public string InvoiceTraceID
        {
            get;
            set;
        }

        public string SpecialReference1
        {
            get;
            set;
        }

        public string SourcePlatform
        {
            get;
            set;
        }

        public string FeeCalcBillingUID
        {
            get;
            set;
        }

        public string FeeSource
        {
            get;
            set;
        }

        public string CLFeeCategory
        {
            get;
            set;
        }

        public string FeeID
        {
            get;
            set;
        }

        public string FeeDescription
        {
            get;
            set;
        }

        public string SpecialProcessCode
        {
            get;
            set;
        }

        /// <summary>
        /// The sign is stored apart from FeeAmount, and no code here combines them into a signed
        /// number. Either one may be null or empty, since no check runs when they are set.
        /// </summary>
        public string FeeAmountSign
        {
            get;
            set;
        }

        public string FeeAmount
        {
            get;
            set;
        }

        /// <summary>
        /// FeeRate, FeePerTran and FeeCount are independent strings, and no product or total is
        /// computed from them here. Any derived fee must be parsed and worked out by the caller.
        /// </summary>
        public string FeeRate
        {
            get;
            set;
        }

        public string FeePerTran
        {
            get;
            set;
        }

        public string FeeCount
        {
            get;
            set;
        }

        public string FeeCurrency
        {
            get;
            set;
        }

        public string FeeRateCode
        {
            get;
            set;
        }

        public string FeeRateValue
        {
            get;
            set;
        }

        public string FeeRateCalcLevel
        {
            get;
            set;
        }

        public string FeeCalcType
        {
            get;
            set;
        }

        public string Filler
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so an unset value reads null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? createdon
        {
            get;
            set;
        }

        #endregion
    }
}
