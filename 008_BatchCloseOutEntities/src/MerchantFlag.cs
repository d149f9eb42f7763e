/*
 * Holds the bank-information and KBA check flags for one merchant.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantFlag
    {
        public long ID { get; set; }
        /// <summary>
        /// Nullable, with no navigation property.
        /// </summary>
        public Nullable<long> MerchantID { get; set; }
        /// <summary>
        /// All six flags are plain bools, so each starts false on a new object.
        /// </summary>
        public bool IsBankInfoValidation { get; set; }
        public bool IsBankInfoNegativeStatus { get; set; }
        public bool IsBankInfoParticipating { get; set; }
        public bool IsBankInfoOwnershipValidation { get; set; }
        public bool IsKBAFailed { get; set; }
        public bool IsKBARequired { get; set; }
    }
}
