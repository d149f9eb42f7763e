/*
 * Holds one data-file header record as settable properties; DF_HDR_DATE and DF_HDR_TIME stay
 * strings, so nothing here parses them.
 */
namespace MobileApp.DAL
{
    public class JalrazoDataFileHeaderRecord
    {
        public int JalrazoId { get; set; }
        public string DF_HDR_RECORD_TYPE { get; set; }
        public string DF_HDR_DATE { get; set; }
        public string DF_HDR_TIME { get; set; }
        public string DF_HDR_FILE_ID { get; set; }
        public string DF_HDR_FILE_NAME { get; set; }
        public string FILLER { get; set; }
    }
}
