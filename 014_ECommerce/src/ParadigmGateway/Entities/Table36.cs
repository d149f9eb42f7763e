using ParadigmGateway.Utility;

namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Bit-63 table 36 (customer number, e-commerce URL and order number). The caller sets each
    /// value already in wire form (padded, pipe-encoded); a value left null is left out of the
    /// table by SetTableProperties. The card issuer it is built for is kept but not sent.
    /// </summary>
    public class Table36
    {
        private const string tblId = "|33|36";
        public string TableID { get { return tblId; } }

        private CardIssuer cardIssuer = CardIssuer.None;

        public Table36()
        {
        }

        public Table36(CardIssuer issuer)
        {
            cardIssuer = issuer;
        }

        public string CustomerNumber { get; set; }
        public string EcomURL { get; set; }
        public string OrderNumber { get; set; }
    }
}
