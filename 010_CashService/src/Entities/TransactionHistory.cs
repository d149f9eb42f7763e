/*
 * Entry of a transaction's type, amount, system trace and user; Amount, SystemTrace and UserId are
 * nullable and TransactionType may be null.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionHistory
    {
        public int Id { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<int> SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
