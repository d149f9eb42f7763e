/*
 * Row type returned by GetBusinessDetails for a merchant id. It holds the business's legal, tax
 * and licence details as strings. MerchantId is required, and NumberOfLocation is null when the
 * column is NULL.
 */
using System;

namespace ECommerce.Entities
{
    public partial class GetBusinessDetails_Result
    {
        public long MerchantId { get; set; }
        public string OrganizationType { get; set; }
        public string PRBusinessLicenceNumber { get; set; }
        public string BusinessLegalName { get; set; }
        public string TaxID { get; set; }
        public string SateOfIncorporation { get; set; }
        public string BusinessName { get; set; }
        public string WEbSite { get; set; }
        public Nullable<int> NumberOfLocation { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
    }
}
