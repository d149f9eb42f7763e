namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Bit-63 table 14 (additional Maestro data): sent with the table id only; SetTableProperties
    /// writes each non-empty public property value.
    /// </summary>
    public class Table14AdditionalMaestroData
    {
        private const string tblId = "|31|34";
        public string TableID { get { return tblId; } }
    }
}
