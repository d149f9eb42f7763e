/*
 * Holds the descriptive header for one merchant location: hierarchy, ids, SIC code, name, address
 * and contact. Every field except Id and CreatedOn is a string, including the funded or load date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationHeader
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string StoreNumber { get; set; }
        public string SicCode { get; set; }
        public string ExternalID { get; set; }
        public string BuypassID { get; set; }
        /// <summary>
        /// Kept as a string, so this class does not check that it holds a valid date.
        /// </summary>
        public string FundedDateLoadDate { get; set; }
        public string MerchantName { get; set; }
        public string LocationAddress { get; set; }
        public string LocationCity { get; set; }
        public string LocationStateProvince { get; set; }
        public string LocationZipPostalCode { get; set; }
        public string LocationPhoneNumber { get; set; }
        public string LocationContactName { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
