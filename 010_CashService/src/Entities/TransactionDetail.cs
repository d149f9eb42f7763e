/*
 * Ties an invoice number to a transaction, though TransactionID is nullable, so a detail may have
 * none.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionDetail
    {
        public int ID { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public string InvoiceNumber { get; set; }
    }
}
