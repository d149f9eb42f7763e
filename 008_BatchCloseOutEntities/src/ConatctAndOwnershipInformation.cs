/*
 * Holds one owner's contact, identity-document, address and verification fields for a merchant,
 * with a reference to its MerchantBasicInformation. All values are public properties with no
 * checks, so keeping MerchantId in agreement with the referenced merchant is left to callers.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ConatctAndOwnershipInformation
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string ContactName { get; set; }
        public string LegalContactName { get; set; }
        /// <summary>
        /// This is a nullable int, so only whole percentages fit: a share of 33.5 must be rounded
        /// before it is stored, and null means no value was given.
        /// </summary>
        public Nullable<int> PercentageOfOwnership { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public string OwnerDOB { get; set; }
        /// <summary>
        /// SSN and SSNLast4 are separate strings, and updating one neither derives nor refreshes
        /// the other.
        /// </summary>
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
        public string OwnerTitle { get; set; }
        public string OwnerMiddleName { get; set; }
        public string Address2 { get; set; }
        public string SSNLast4 { get; set; }
        public string OwnerPhone { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string DrivingLicenseNumber { get; set; }
        public string PassportId { get; set; }
        public string IssuanceCountry { get; set; }
        public string VoterId { get; set; }
        public string IssuanceState { get; set; }
        /// <summary>
        /// IsOwnerNameValid and IsMerchantOwnerVerifyByKYC are non-nullable, so a new record reads
        /// false until they are set.
        /// </summary>
        public bool IsOwnerNameValid { get; set; }
        public string OwnerSignatureFilePath { get; set; }
        public bool IsMerchantOwnerVerifyByKYC { get; set; }
        public string Suite { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
