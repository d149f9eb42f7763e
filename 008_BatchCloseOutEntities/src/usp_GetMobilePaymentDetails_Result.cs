/*
 * Holds one payment row. CreatedDate is a DateTime? while CreatedOn is an int?, so the two fields
 * are not interchangeable.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobilePaymentDetails_Result
    {
        public long ID { get; set; }
        public string OrderNumber { get; set; }
        public string TenderType { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedOn { get; set; }
    }
}
