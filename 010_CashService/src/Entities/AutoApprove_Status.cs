/*
 * Records, per merchant, whether auto-approval is on, along with audit fields and active and
 * deleted flags.
 */
namespace CashService.Entities
{
    using System;
    
    public class AutoApprove_Status
    {
        public int statusid { get; set; }
        /// <summary>
        /// MerchantID is text; MerchantUniqueID is a separate optional long.
        /// </summary>
        public string MerchantID { get; set; }
        public string MerchantType { get; set; }
        public bool ISAutoApprove { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedOn { get; set; }
        /// <summary>
        /// Modified fields are nullable, but CreatedOn is not, so an unset CreatedOn reads as
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<long> MerchantUniqueID { get; set; }
    }
}
