/*
 * Plain holder for one payment entry with order number, tender type and a decimal paid amount; the
 * amount and both creation members are nullable.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobilePaymentDetails_Result
    {
        
        public long ID { get; set; }

        
        public string OrderNumber { get; set; }

        
        public string TenderType { get; set; }

        
        public Nullable<decimal> PaidAmount { get; set; }

        
        public Nullable<System.DateTime> CreatedDate { get; set; }

        
        public Nullable<int> CreatedOn { get; set; }
    }
}
