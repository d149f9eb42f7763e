namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Bit-63 table 14 (additional MasterCard data). The caller sets each value already in wire
    /// (pipe-encoded) form; a value left null is left out of the table by SetTableProperties.
    /// </summary>
    public class Table14AdditionalMasterData
    {
        private const string tblId = "|31|34";
        public string TableID { get { return tblId; } }

        public string BankNetDate { get; set; }
        public string BankNetReference { get; set; }
    }
}
