/*
 * Holds a full set of identity and risk check outcomes for one ownership entry, grouped by name
 * prefix: document checks, velocity counts, list screens, TIN and two prefixed check groups. Every
 * property except LastVerificationDate is a string, so match flags, counts and dates such as
 * Document_Verification_Expiration_Date all arrive as text and must be parsed by the reader. It
 * has the same properties in the same order as GetOwnershipKYCResponse_Result. The two classes
 * share no base type, so moving a value between them means copying each member by hand.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetOwnershipKYCResponseByMerchantIdAndOwnershipCount_Result
    {
        /// <summary>
        /// Two naming styles sit side by side. The camel-case Document... properties and the
        /// underscore Document_Verification_ properties are distinct values, and neither is derived
        /// from the other.
        /// </summary>
        public string DocumentVerification { get; set; }
        public string DocumentProcessed { get; set; }
        public string DocumentVerificationDocumentTypeMatch { get; set; }
        public string DocumentVerificationNameMatch { get; set; }
        public string DocumentVerificationDateOfBirthMatch { get; set; }
        public string DocumentVerificationAddressMatch { get; set; }
        public string DocumentVerificationDocumentDocumentExpired { get; set; }
        public string DocumentVerificationDocumentCountryMatch { get; set; }
        /// <summary>
        /// The velocity names carry a leading C because C# does not let an identifier begin with a
        /// digit. They come in no fixed order, so look them up by name.
        /// </summary>
        public string C28DayAccountCreationVelocity { get; set; }
        public string C24DayAccountCreationVelocity { get; set; }
        public string DeviceCountForUserAccount { get; set; }
        public string SanctionsScreeningSanctionMatch { get; set; }
        public string BillingCountryBlacklist { get; set; }
        public string UserAccountCountForUser { get; set; }
        public string ShippingCountryBlacklist { get; set; }
        public string GlobalBillingAddressCountForUserAccount { get; set; }
        public string ElementOfTransactionOnProviderBlacklist { get; set; }
        public string C1HourAccountCreationVelocity { get; set; }
        public string C28DayIPAccountCreationVelocity { get; set; }
        public string C1HourIPAccountCreationVelocity { get; set; }
        public string C24HourIPAccountCreationVelocity { get; set; }
        public string Watchlist { get; set; }
        public string Blacklist { get; set; }
        public string UserAccountReputation { get; set; }
        public string SanctionsScreening { get; set; }
        /// <summary>
        /// TowerData and TIN_Verification are single result strings with no sub-properties in this
        /// class.
        /// </summary>
        public string TowerData { get; set; }
        public string TIN_Verification { get; set; }
        public string Document_Verification_Face_Image_Proceed { get; set; }
        public string Document_Verification_Face_Match { get; set; }
        public string Document_Verification_Live_Check_Processed { get; set; }
        public string Document_Verification_Liveness_Verified { get; set; }
        public string Document_Verification_Service_Provider { get; set; }
        public string Document_Verification_Name { get; set; }
        public string Document_Verification_Address { get; set; }
        public string Document_Verification_Date_Of_Birth { get; set; }
        public string Document_Verification_Document_Number { get; set; }
        public string Document_Verification_Expiration_Date { get; set; }
        public string Document_Verification_ID_Country { get; set; }
        /// <summary>
        /// Each of the two prefixed groups starting here has a parent result property followed by
        /// its sub-results. Every member is set on its own, so a sub-result may be present while
        /// its parent is null.
        /// </summary>
        public string IDology_ExpectID { get; set; }
        public string IDology_ExpectID_Public_Record_Match { get; set; }
        public string IDology_ExpectID_Date_Of_Birth_Match { get; set; }
        public string IDology_ExpectID_Deceased { get; set; }
        public string IDology_ExpectID_Was_partial_SSN_returned { get; set; }
        public string IDology_ExpectID_Hot_Address { get; set; }
        public string IDology_ExpectID_Warm_Address { get; set; }
        public string IDology_ExpectID_Successful_ID { get; set; }
        public string Experian_ProveID { get; set; }
        public string Experian_ProveID_Date_of_Birth_Match { get; set; }
        public string Experian_ProveID_Deceased { get; set; }
        public string Experian_ProveID_Name_and_Address_Match { get; set; }
        public string Experian_ProveID_OFAC { get; set; }
        public string Experian_ProveID_High_Risk_Address_Check { get; set; }
        public string Experian_ProveID_Canada_Validation { get; set; }
        public string Experian_ProveID_UK_Validation { get; set; }
        /// <summary>
        /// LastVerificationDate is a non-nullable DateTime, so an instance that was never filled
        /// reads DateTime.MinValue rather than null. Test for that value before treating it as a
        /// real verification time.
        /// </summary>
        public System.DateTime LastVerificationDate { get; set; }
        /// <summary>
        /// DocumentType is a separate string from DocumentVerificationDocumentTypeMatch, and
        /// nothing here keeps the two consistent.
        /// </summary>
        public string DocumentType { get; set; }
    }
}
