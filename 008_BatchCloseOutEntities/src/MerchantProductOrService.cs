/*
 * Describes a merchant's business, covering usage, legal and mailing addresses, licence and
 * incorporation details, and resident agent, officer and domicile data. Navigation properties lead
 * to its category, sub-category, merchant and a collection of Officer rows. The constructor is the
 * only code, and it makes Officers a usable empty set on each new instance.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantProductOrService
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public Nullable<int> PrimaryUseId { get; set; }
        public Nullable<int> UsageTypeId { get; set; }
        public string ProductAndServices { get; set; }
        public string PaymentCategory { get; set; }
        public string OrganizationType { get; set; }
        public string PRBusinessLicenceNumber { get; set; }
        public string SateOfIncorporation { get; set; }
        public string BusinessLegalName { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZIP { get; set; }
        public bool ConfirmBusiness { get; set; }
        public bool NotMyBusiness { get; set; }
        public bool IAmNotOwner { get; set; }
        public bool IsAcceptTip { get; set; }
        /// <summary>
        /// The M_ fields and MAddressLine2 form the mailing address.
        /// IsMailingAddressDifferentAsLegalAddress is stored on its own, and nothing here copies
        /// the legal address into the mailing fields when it is false.
        /// </summary>
        public string M_Street { get; set; }
        public string M_City { get; set; }
        public string M_State { get; set; }
        public string M_ZIP { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
        public string AddressLine2 { get; set; }
        public string MAddressLine2 { get; set; }
        public bool IsMailingAddressDifferentAsLegalAddress { get; set; }
        public string PrimaryUseOther { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string OwnerName { get; set; }
        public string BusinessTipsTime { get; set; }
        public string ResidentAgentStreetAddress { get; set; }
        public string ResidentAgentMailingAddress { get; set; }
        /// <summary>
        /// Officer names and addresses are also kept as single strings alongside the Officers
        /// collection, and this class does not keep the two in step.
        /// </summary>
        public string OfficersName { get; set; }
        public string OfficersStreetAddress { get; set; }
        public string OfficersMailingAddress { get; set; }
        public string DomicileAddress { get; set; }
        public string DomicileHomeState { get; set; }
        /// <summary>
        /// Domicile dates are strings, so ordering or comparing them needs a parse first.
        /// </summary>
        public string DomicileDateofIncorporation { get; set; }
        public string DomicileExpirationDate { get; set; }
        public bool IsCrawl { get; set; }
        public string ResidentAgentName { get; set; }
        public string PRLicenseURL { get; set; }
    
        public virtual BusinessCategory BusinessCategory { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual SubBusinessCategory SubBusinessCategory { get; set; }
        /// <summary>
        /// The public setter lets callers replace the collection with any ICollection, including
        /// null, after construction.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<Officer> Officers { get; set; }
    
        public MerchantProductOrService()
        {
            // A HashSet skips an officer already present. Presence is decided by Officer's Equals
            // and GetHashCode, so with reference equality two distinct instances holding the same
            // data are both kept.
            this.Officers = new HashSet<Officer>();
        }
    }
}
