/*
 * Holds the same gift card transaction columns as usp_GetGiftCardTransactionByCardNumber_Result
 * plus a nullable SystemTrace. The types are separate, so values move between them only by copying
 * properties.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_GetGiftCardTransactionDetails_Result
    {
        public string GiftCardNumber { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<double> Balance { get; set; }
        public string RedeemFrom { get; set; }
        public Nullable<int> SystemTrace { get; set; }
    }
}
