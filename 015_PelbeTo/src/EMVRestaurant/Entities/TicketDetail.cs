/*
 * Entity row with five non-taxable amounts for one transaction. The numbered columns line up with
 * NonTaxable1desc to NonTaxable5desc on the gateway TransactionRequest.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TicketDetail
    {
        public int Id { get; set; }
        public int TransactionId { get; set; }
        public double NonTaxable1 { get; set; }
        public double NonTaxable2 { get; set; }
        public double NonTaxable3 { get; set; }
        public double NonTaxable4 { get; set; }
        public double NonTaxable5 { get; set; }
    }
}
