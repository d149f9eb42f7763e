/*
 * Header record holder in which every field, including the four filler slots, is a string with no
 * validation or trimming.
 */
namespace MobileApp.DAL
{
    public partial class GlobalSalesPerformanceAcknowledgement2Header
    {
        public int GspahId { get; set; }
        public string RECORD_TYPE { get; set; }
        public string FILLER1 { get; set; }
        public string PARTICIPANTCAPNUMBER { get; set; }
        public string FILLER2 { get; set; }
        public string FILLER3 { get; set; }
        public string FILLER4 { get; set; }
    }
}
