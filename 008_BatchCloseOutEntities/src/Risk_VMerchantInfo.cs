/*
 * Carries one merchant and terminal record as plain auto-properties with no logic. Identifiers and
 * contact details are strings. MCCCode, MerchantUniqueI and TypeID are non-nullable numbers that
 * default to 0, and the other flags, counts and times are nullable, so an unset value reads null.
 */
using System;
namespace BatchCloseOut.Entities
{
    public class Risk_VMerchantInfo
    {
        #region Public Properties

        public string MerchantID
        {
            get;
            set;
        }

        public string TerminalID
        {
            get;
            set;
        }

        /// <summary>
        /// Int64 and not nullable, so an unset code reads 0 rather than null. MCCCode_Type and
        /// MCCCodeDescription are separate strings and are not derived from it.
        /// </summary>
        public Int64 MCCCode
        {
            get;
            set;
        }

        public string MCCCodeDescription
        {
            get;
            set;
        }

        public string MCCCode_Type
        {
            get;
            set;
        }

        public Int64 MerchantUniqueI
        {
            get;
            set;
        }

        public string BusinessName
        {
            get;
            set;
        }

        public string PaymentCategory
        {
            get;
            set;
        }

        /// <summary>
        /// IsApproved and IsAutoHost are nullable bools with three states: true, false and null for
        /// unset. Callers testing for false must decide how to treat null.
        /// </summary>
        public bool? IsApproved
        {
            get;
            set;
        }

        /// <summary>
        /// A nullable TimeSpan with no date part. Nothing here ties it to IsAutoHost.
        /// </summary>
        public TimeSpan? AutoHostTime
        {
            get;
            set;
        }

        public string EmailAddress
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public int TypeID
        {
            get;
            set;
        }

        public int? UserId
        {
            get;
            set;
        }

        public int? LocationNumber
        {
            get;
            set;
        }

        public int? DaysOpenPerWeek
        {
            get;
            set;
        }

        public string MerchantPhoneNumber
        {
            get;
            set;
        }

        public string MerchantAddress
        {
            get;
            set;
        }

        public string M_ZIP
        {
            get;
            set;
        }

        public bool? IsAutoHost
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        public string BusinessCategoryName
        {
            get;
            set;
        }

        public string PFACMerchantId
        {
            get;
            set;
        }


        #endregion
    }
}
