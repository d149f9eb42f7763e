/*
 * Holds one merchant row that combines identity, bank, card, contact, auto-host and close-out
 * data, with no behavior. MerchantId is a long here, though other classes in this namespace use a
 * string MerchantId; CreditMerchantId and MerchantIdExt are strings.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetInstantFundingDetails_Result
    {
        /// <summary>
        /// MPMID, MerchantId and BatchId are non-nullable longs, so an unset instance reports 0 for
        /// each.
        /// </summary>
        public long MPMID
        {
            get;
            set;
        }

        public long MerchantId
        {
            get;
            set;
        }

        public Nullable<int> UserID
        {
            get;
            set;
        }

        public string MerchantName
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string FirstName
        {
            get;
            set;
        }

        public string MiddleName
        {
            get;
            set;
        }

        public string LastName
        {
            get;
            set;
        }

        public string EmailId
        {
            get;
            set;
        }

        public string TimeZone
        {
            get;
            set;
        }

        public string RoutingNumber
        {
            get;
            set;
        }

        public string AccountNumber
        {
            get;
            set;
        }

        /// <summary>
        /// IsPushToCard is a plain bool while IsMerchantRegistered and isAutoHost are bool?, so
        /// only the latter two can report an unknown state.
        /// </summary>
        public bool IsPushToCard
        {
            get;
            set;
        }

        public string CardName
        {
            get;
            set;
        }

        public string CardNumber
        {
            get;
            set;
        }

        /// <summary>
        /// ExpiryDate is a string with no format enforced, so it cannot be compared with dates
        /// until it is parsed.
        /// </summary>
        public string ExpiryDate
        {
            get;
            set;
        }

        public string BankName
        {
            get;
            set;
        }

        public string MPMStatus
        {
            get;
            set;
        }

        public string DefaultPaymentType
        {
            get;
            set;
        }

        public Nullable<long> MBIID
        {
            get;
            set;
        }

        public string EmailAddress
        {
            get;
            set;
        }

        public string Country
        {
            get;
            set;
        }

        public string MerchantPhoneNumber
        {
            get;
            set;
        }

        public string MerchantBusinessPhoneNumber
        {
            get;
            set;
        }

        public string MerchantIdExt
        {
            get;
            set;
        }

        public Nullable<bool> IsMerchantRegistered
        {
            get;
            set;
        }

        public string CreditMerchantId
        {
            get;
            set;
        }

        public Nullable<bool> isAutoHost
        {
            get;
            set;
        }

        /// <summary>
        /// AutoHostTime is a nullable TimeSpan, and .Value throws InvalidOperationException when it
        /// is null, so check HasValue first.
        /// </summary>
        public Nullable<TimeSpan> AutoHostTime
        {
            get;
            set;
        }

        public long BatchId
        {
            get;
            set;
        }

        /// <summary>
        /// LastCloseOut is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime LastCloseOut
        {
            get;
            set;
        }

        /// <summary>
        /// LastCloseOutAmount is a nullable decimal beside the non-nullable LastCloseOut, so an
        /// amount can be missing while the time is present.
        /// </summary>
        public Nullable<decimal> LastCloseOutAmount
        {
            get;
            set;
        }
    }
}
