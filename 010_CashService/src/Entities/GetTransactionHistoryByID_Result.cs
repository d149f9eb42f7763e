/*
 * One history row that carries only a transaction type string.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class GetTransactionHistoryByID_Result
    {
        public string TransactionType { get; set; }
    }
}
