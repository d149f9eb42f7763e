/*
 * Holds the fields of one data file header record; apart from the integer JalrazoId, every field
 * is a string, including the date and time.
 */
namespace BatchCloseOut.Entities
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
