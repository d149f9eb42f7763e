/*
 * Carries the filters for a historical event report that includes transaction detail. Its members
 * match GetHistoricalEventReportReq, with faceFeeType added.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetHistoricalEventWithTransactionDetailReportReq
    {
        public int UserId { get; set; }
        public long StoreId { get; set; }
        public string StoreKey { get; set; }
        public int EntityId { get; set; }
        public string wsdisplayFields { get; set; }
        /// <summary>
        /// locationIds is a single int, so each request sends one location number, and an unset
        /// value is 0.
        /// </summary>
        public int locationIds { get; set; }
        public string wstransEvent { get; set; }
        public string wstransStatus { get; set; }
        public string wssettlementType { get; set; }
        public string wspaymentType { get; set; }
        public string wspaymentOrigin { get; set; }
        public string wssettlementStatus { get; set; }
        public string wsauthResponseCode { get; set; }
        public string wsopType { get; set; }
        public string faceFeeType { get; set; }
        /// <summary>
        /// Begin and end dates are strings, so their format is left to the caller.
        /// </summary>
        public string beginTransDate { get; set; }
        public string endTransDate { get; set; }
        public string wsdateType { get; set; }
        public string fromAmount { get; set; }
        public string toAmount { get; set; }
    }
}
