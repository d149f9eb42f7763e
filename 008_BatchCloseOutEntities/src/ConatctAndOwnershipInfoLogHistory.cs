/*
 * Stores one snapshot of an owner's contact and identity fields, with the UserId and CreatedDate
 * of that entry and references to the User and the MerchantBasicInformation. It repeats the fields
 * of ConatctAndOwnershipInformation from ID through OwnerShipFrontFilePath, but has none of the
 * later ones such as OwnerTitle or Suite. A copy into this type therefore loses those fields, and
 * UserId and CreatedDate must be supplied separately.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ConatctAndOwnershipInfoLogHistory
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public int UserId { get; set; }
        public string ContactName { get; set; }
        public string LegalContactName { get; set; }
        /// <summary>
        /// This is a nullable int, so only whole percentages fit.
        /// </summary>
        public Nullable<int> PercentageOfOwnership { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public string OwnerDOB { get; set; }
        public string SSN { get; set; }
        public string NationalIDType { get; set; }
        public string NationalID { get; set; }
        public string Street { get; set; }
        public string Status { get; set; }
        public string OwnerShipFilePath { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string MoreDocument { get; set; }
        public Nullable<int> OwnershipCount { get; set; }
        public string OwnerShipFrontFilePath { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    
        public virtual User User { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
