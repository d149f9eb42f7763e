/*
 * Holds five non-taxable amounts for one TransactionId, each paired by number with a description,
 * as NonTaxable3 with NonTaxable3desc. The amounts are non-nullable doubles, so an unset one reads
 * as 0.
 */
namespace BatchCloseOut.Entities
{
    public partial class TicketDetail
    {
        public int Id { get; set; }
        public int TransactionId { get; set; }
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
