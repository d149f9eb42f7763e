namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Bit-63 table VI, appended to Visa messages. TableID is a constant, so it cannot be changed
    /// from outside.
    /// </summary>
    public class TableVI
    {
        private const string tblId = "|56|49";
        public string TableID { get { return tblId; } }
    }
}
