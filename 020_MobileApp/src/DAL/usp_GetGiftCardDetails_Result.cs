/*
 * Holds one gift card row. AssignedAmount is decimal?, and CreatedDate is a string that must be
 * parsed before any date comparison.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetGiftCardDetails_Result
    {
        public Nullable<decimal> AssignedAmount { get; set; }
        public string GiftCardNumber { get; set; }
        public string CreatedDate { get; set; }
        public string BusinessName { get; set; }
        public string TransactionType { get; set; }
        public bool IsActive { get; set; }
    }
}
