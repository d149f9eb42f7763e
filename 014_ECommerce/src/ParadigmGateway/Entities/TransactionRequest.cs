namespace ParadigmGateway.Entities
{
    /// <summary>
    /// The transaction request the gateway's ParadigmGateway.Business parsers fill; the same fields
    /// as the PelbeTo request it extends.
    /// </summary>
    public class TransactionRequest : PelbeTo.Entities.TransactionRequest
    {
        public string Industry { get; set; }
        public int TalriVikRequesttype { get; set; }
        public bool IsReAuthAllowed { get; set; }
        public string NonTaxable1desc { get; set; }
        public string NonTaxable2desc { get; set; }
        public string NonTaxable3desc { get; set; }
        public string NonTaxable4desc { get; set; }
        public string NonTaxable5desc { get; set; }
    }
}
