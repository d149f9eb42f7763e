namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Bit-63 table TK (token data), appended for wallet transactions. The caller sets TR and TA;
    /// a value left null is left out of the table by SetTableProperties.
    /// </summary>
    public class TableTK
    {
        private const string tblId = "|54|4B";
        public string TableID { get { return tblId; } }

        public string TR { get; set; }
        public string TA { get; set; }
    }
}
