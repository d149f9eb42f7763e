/*
 * Carries the filters for a historical event report query: caller identity and store credentials,
 * then one location number, text filters for event, status, settlement, payment and operation, a
 * date range with its date type, and an amount range.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetHistoricalEventReportReq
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
        /// <summary>
        /// Dates and amounts are plain strings, and nothing here checks their format or that begin
        /// comes before end.
        /// </summary>
        public string beginTransDate { get; set; }
        public string endTransDate { get; set; }

        public string wsdateType { get; set; }
        public string fromAmount { get; set; }
        public string toAmount { get; set; }
    }

}
