/*
 * Links a file name and path to a merchant and location; both ids are non-nullable and default to
 * 0.
 */
namespace BatchCloseOut.Entities
{
    public class SalesforceAttachment
    {
        public int Id { get; set; }
        public long MerchantId { get; set; }
        public int LocationNumber { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
    }
}
