
/*
 * Request model for the collection report: user, store id and key, entity, one location id, and a
 * returned-date range.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetCollectionReportBuilderReq
    {
        public int UserId { get; set; }
        public long storeId { get; set; }
        public string storeKey { get; set; }
        public int entityId { get; set; }
        public int locationIds { get; set; }
        /// <summary>
        /// Both range bounds are plain strings, so no date format is checked here.
        /// </summary>
        public string returnedBeginDate { get; set; }
        public string returnedEndDate { get; set; }
    }
}
