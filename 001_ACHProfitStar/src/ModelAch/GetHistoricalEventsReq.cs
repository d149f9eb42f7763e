/*
 * Carries the filters for a historical events query, with the same members and types as
 * GetHistoricalEventReportReq: store identity first, then one location number, text filters, a
 * date range and an amount range as strings.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetHistoricalEventsReq
    {
        public int UserId { get; set; }
        public long StoreId { get; set; }
        public string StoreKey { get; set; }
        public int EntityId { get; set; }
        public string wsdisplayFields { get; set; }
        public int locationIds { get; set; }
        public string wstransEvent { get; set; }
        public string wstransStatus { get; set; }
        public string wssettlementType { get; set; }
        public string wspaymentType { get; set; }
        public string wspaymentOrigin { get; set; }
        public string wssettlementStatus { get; set; }
        public string wsauthResponseCode { get; set; }
        public string wsopType { get; set; }
        public string beginTransDate { get; set; }
        public string endTransDate { get; set; }

        public string wsdateType { get; set; }
        public string fromAmount { get; set; }
        /// <summary>
        /// fromAmount and toAmount are text, so the amount range is not checked as numbers here.
        /// </summary>
        public string toAmount { get; set; }
    }

}
