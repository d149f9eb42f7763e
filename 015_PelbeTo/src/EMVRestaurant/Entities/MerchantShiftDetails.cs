/*
 * Stores three shift windows for one merchant, each as a pair of nullable TimeSpan values, along
 * with an active flag and audit fields.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class MerchantShiftDetails
    {
        public int Id { get; set; }
        public int MerchantId { get; set; }
        /// <summary>
        /// Nothing ties a From to its To, so one can be null without the other and To can be less
        /// than From; code reading a window must handle both cases.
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
