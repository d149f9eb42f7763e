/*
 * Holds the transaction_id and transactiontype strings, with the names exactly as written.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class PayeezyVoidrefund
    {
        public string transaction_id { get; set; }
        public string transactiontype { get; set; }
    }
}
