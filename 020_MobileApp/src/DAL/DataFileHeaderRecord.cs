/*
 * Holds a data file header whose record type, date, time, file id and file name are all kept as
 * text, plus filler, card number and code fields.
 */
namespace MobileApp.DAL
{
    public partial class DataFileHeaderRecord
    {
        public int DFHDRId { get; set; }
        public string DF_HDR_RECORD_TYPE { get; set; }
        public string DF_HDR_RECORD_DATE { get; set; }
        public string DF_HDR_TIME { get; set; }
        public string DF_HDR_FILE_ID { get; set; }
        public string DF_HDR_FILE_NAME { get; set; }
        public string FILLER { get; set; }
        public string CardNumber { get; set; }
        public string Code { get; set; }
    }
}
