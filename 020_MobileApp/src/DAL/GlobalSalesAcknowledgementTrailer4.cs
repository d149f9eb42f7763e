/*
 * Trailer values are all strings, so the date, count and sequence number are stored unparsed and
 * unchecked.
 */
namespace MobileApp.DAL
{
    public partial class GlobalSalesAcknowledgementTrailer4
    {
        public int Gsaitid { get; set; }
        public string RECORD_TYPE { get; set; }
        public string FILE_SEQUENCE_NUMBER { get; set; }
        public string FILE_TRANSMISSION_DATE { get; set; }
        public string RECORD_COUNT { get; set; }
        public string FILLER { get; set; }
    }
}
