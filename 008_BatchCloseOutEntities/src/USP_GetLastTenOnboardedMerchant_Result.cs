/*
 * Holds one merchant onboarding row with no logic; MerchantID is a long here, unlike the string
 * MerchantID of other classes in this namespace.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class USP_GetLastTenOnboardedMerchant_Result
    {
        public long MerchantID
        {
            get;
            set;
        }

        public string ApplicationID
        {
            get;
            set;
        }

        public string EmailAddress
        {
            get;
            set;
        }

        public Nullable<DateTime> SubmittedDate
        {
            get;
            set;
        }

        /// <summary>
        /// IsApproved has three states: IsApproved == true treats null as not approved, while
        /// IsApproved.Value throws on null.
        /// </summary>
        public Nullable<bool> IsApproved
        {
            get;
            set;
        }

        public bool IsMerchantRegistered
        {
            get;
            set;
        }

        public bool IsUSBased
        {
            get;
            set;
        }

        public string BusinessName
        {
            get;
            set;
        }

        public string BusinessPhoneNumber
        {
            get;
            set;
        }

        public string BusinessAddress
        {
            get;
            set;
        }
    }
}
