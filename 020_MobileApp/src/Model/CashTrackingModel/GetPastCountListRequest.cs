/*
 * Carries filters for listing past counts: register, start time, filter and payment type, row and
 * packet counters, and user identity.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class GetPastCountListRequest
    {
        public int RegisterId { get; set; }
        public string StartDateTime { get; set; }
        /// <summary>
        /// Defaults to true, unlike the other flag, so it must be set false explicitly.
        /// </summary>
        public bool IsAllRegister { get; set; } = true;
        public string LoggedInUserName { get; set; }
        public int? ParentUserId { get; set; }
        public bool IsPageSetUp { get; set; }
        public int RowCount { get; set; }
        public int PacketCount { get; set; }
        public int CashCountId { get; set; }
        public string FilterType { get; set; }
        public string PaymentType { get; set; }
    }
}
