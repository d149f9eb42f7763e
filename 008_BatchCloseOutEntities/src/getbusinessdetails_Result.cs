/*
 * Holds a short business profile for one merchant keyed by a long MerchantId; NumberOfLocation is
 * the only nullable value, and Status and MoreDocument are free text that the class does not
 * restrict.
 */
namespace BatchCloseOut.Entities
{
    public class GetBusinessDetails_Result
    {
        public long MerchantId { get; set; }
        public string OrganizationType { get; set; }
        public string PRBusinessLicenceNumber { get; set; }
        public string BusinessLegalName { get; set; }
        public string TaxID { get; set; }
        public string SateOfIncorporation { get; set; }       
        public string BusinessName { get; set; }
        public string WEbSite { get; set; }
        public int? NumberOfLocation { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
    }
}
