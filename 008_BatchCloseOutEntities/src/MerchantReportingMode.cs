/*
 * Maps a merchant id, held as a string, to a reporting mode string.
 */
namespace BatchCloseOut.Entities
{
    public partial class MerchantReportingMode
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string ReportingMode { get; set; }
    }
}
