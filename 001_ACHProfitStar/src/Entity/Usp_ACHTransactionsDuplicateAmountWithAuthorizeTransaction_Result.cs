/*
 * Holds one row with a timestamp, merchant id, account and routing numbers kept as strings, total
 * amount, nullable user id and operation type.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
    public partial class Usp_ACHTransactionsDuplicateAmountWithAuthorizeTransaction_Result
    {
        public Nullable<System.DateTime> DatetimeStamp { get; set; }
        public string MerchantID { get; set; }
        public string AccNum { get; set; }
        public string RoutingNumber { get; set; }
        public decimal TotalAmount { get; set; }
        public Nullable<int> UserID { get; set; }
        public string OperationType { get; set; }
    }
}
