/*
 * Keeps one ownership check record whose property list matches
 * GetOwnershipKYCResponseByMerchantIdAndOwnershipCount_Result name for name and type for type. All
 * values are strings apart from the non-nullable LastVerificationDate, so a reader parses flags,
 * counts and dates from text and treats a null string as a missing result. There is no logic or
 * validation, so any combination of filled and null members is possible.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetOwnershipKYCResponse_Result
    {
        /// <summary>
        /// The DocumentVerification... camel-case members and the Document_Verification_ members
        /// further down are independent values. Filling one group fills nothing in the other.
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
        /// These velocity and count results are text, so a reader wanting a number must parse them.
        /// The C prefix keeps each name from starting with a digit, which C# forbids.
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
        public string TowerData { get; set; }
        public string TIN_Verification { get; set; }
        /// <summary>
        /// The face, liveness and document field results below are each separate strings. A face
        /// match may be present even when Document_Verification_Live_Check_Processed is null.
        /// </summary>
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
        /// This parent result and its sub-results, like the next prefixed group, are each filled
        /// independently, so a null parent does not mean its sub-results are null.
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
        /// The only non-string member. An unset instance reads DateTime.MinValue, never null.
        /// </summary>
        public System.DateTime LastVerificationDate { get; set; }
        public string DocumentType { get; set; }
    }
}
