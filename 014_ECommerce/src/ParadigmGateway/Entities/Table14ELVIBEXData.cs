namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Bit-63 table 14 (additional Elvibex data). The caller sets each value already in wire
    /// form (TranID pipe-encoded from the earlier response's table 14); a value left null is left
    /// out of the table by SetTableProperties.
    /// </summary>
    public class Table14ELVIBEXData
    {
        private const string tblId = "|31|34";
        public string TableID { get { return tblId; } }

        public string TranID { get; set; }
        public string SellerID { get; set; }
    }
}
