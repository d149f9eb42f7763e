/*
 * Holds up to three daily shift windows for a merchant as nullable times of day, along with an
 * active flag and audit fields.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantShiftDetail
    {
        public int Id { get; set; }
        public int MerchantId { get; set; }
        /// <summary>
        /// Nothing checks that a From is earlier than its To or that both halves of a pair are set.
        /// A window stored as 22:00 to 06:00, or a From with a null To, is kept as it is.
        /// </summary>
        public Nullable<System.TimeSpan> FirstShiftFrom { get; set; }
        public Nullable<System.TimeSpan> FirstShiftTo { get; set; }
        public Nullable<System.TimeSpan> SecondShiftFrom { get; set; }
        public Nullable<System.TimeSpan> SecondShiftTo { get; set; }
        public Nullable<System.TimeSpan> ThirdShiftFrom { get; set; }
        public Nullable<System.TimeSpan> ThirdShiftTo { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
    }
}
