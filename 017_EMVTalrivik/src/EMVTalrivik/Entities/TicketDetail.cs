/*
 * Holds five non-taxable amounts for one transaction id, each with a description string matched to
 * it by number.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TicketDetail
    {
        public int Id { get; set; }
        public int TransactionId { get; set; }
        /// <summary>
        /// The amounts are non-nullable doubles, so an unused slot reads 0 rather than null. The
        /// total-report row carries the same five NonTaxable sums.
        /// </summary>
        public double NonTaxable1 { get; set; }
        public double NonTaxable2 { get; set; }
        public double NonTaxable3 { get; set; }
        public double NonTaxable4 { get; set; }
        public double NonTaxable5 { get; set; }
        public string NonTaxable1desc { get; set; }
        public string NonTaxable2desc { get; set; }
        public string NonTaxable3desc { get; set; }
        public string NonTaxable4desc { get; set; }
        public string NonTaxable5desc { get; set; }
    }
}
