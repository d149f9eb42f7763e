/*
 * Defines two request bodies: one asks for a transaction report with row and packet counters, and
 * the other asks for the submitted transactions of one cash count.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class GetTransactionReportRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public string ReportName { get; set; }
        public int ReportTypeId { get; set; }
        public bool IsPageSetUp { get; set; }
        /// <summary>
        /// IsAllRegister defaults to true when a request leaves it unset.
        /// </summary>
        public bool IsAllRegister { get; set; } = true;
        public string StartDateTime { get; set; }
        public int RowCount { get; set; }
        public int PacketCount { get; set; }
    }
    public class SubmittedTransactionRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        /// <summary>
        /// UserId defaults to 0, not null, so an omitted value reads as 0 unless a caller sets null
        /// explicitly.
        /// </summary>
        public int? UserId { get; set; } = 0;
        public bool IsSubUser { get; set; }
        public int CashCountId { get; set; }
    }
}
