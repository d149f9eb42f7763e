/*
 * Holds one gift card transaction entry. Apart from the card number, type and redeem-source
 * strings, every field is nullable, so readers must handle a null amount, balance, time, status or
 * trace.
 */
namespace GiftCardTransaction.Entities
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
