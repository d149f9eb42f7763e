/*
 * Row of TransactionResponse with a TransactionID, an optional transaction amount and a retrieval
 * reference number kept as text.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionResponse
    {
        public int TransactionID { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public string RetrievalRefNo { get; set; }
    }
}
