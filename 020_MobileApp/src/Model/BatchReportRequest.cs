/*
 * Plain request holder; StartDate, EndDate and TimeZone are kept as text with no parsing, and the
 * ids default to 0.
 */
namespace MobileApp.Model
{
    public class BatchReportRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public long BatchId { get; set; }
        public bool IsRetail { get; set; }
        public string EndDate { get; set; }
        public int ServerId { get; set; }
        public string StartDate { get; set; }
        public string TimeZone { get; set; }
    }
}
