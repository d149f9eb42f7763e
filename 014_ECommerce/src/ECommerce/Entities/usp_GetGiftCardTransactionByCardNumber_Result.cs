/*
 * Holds one gift card transaction row: card number, type, amount, time, active flag, balance and
 * redemption source. Amount, TransactionDateTime, IsActive and Balance may each be null.
 */
namespace ECommerce.Entities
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
