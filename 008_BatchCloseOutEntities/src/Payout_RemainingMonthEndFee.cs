/*
 * Holds the remaining month-end fee for one merchant and batch as a nullable decimal, with a
 * nullable payout flag and creation and modification times.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Payout_RemainingMonthEndFee
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        public Nullable<decimal> RemainingFee { get; set; }
        /// <summary>
        /// IsPayout is nullable, so an unset value stays distinct from false.
        /// </summary>
        public Nullable<bool> IsPayout { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
