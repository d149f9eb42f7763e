/*
 * Holds one gift card transaction with double? Amount and Balance, a DateTime? timestamp and a
 * nullable active flag.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetGiftCardTransactionByCardNumber_Result
    {
        public string GiftCardNumber { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<double> Balance { get; set; }
        public string RedeemFrom { get; set; }
    }
}
