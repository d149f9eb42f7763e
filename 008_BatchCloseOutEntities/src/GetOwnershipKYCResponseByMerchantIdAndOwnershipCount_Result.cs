/*
 * Holds one owner's identity-check outcome as flat fields, grouped by source: document
 * verification, account-creation velocity, sanctions, blacklist and watchlist screening, TIN and
 * outside identity and address checks. Every member except LastVerificationDate is a string, so
 * matches, counts and flags keep whatever text they were given, and nothing here parses them. The
 * class has no logic, and a caller must read each result by its exact property name.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetOwnershipKYCResponseByMerchantIdAndOwnershipCount_Result
    {
        //Document_Verification Fields
        public string DocumentVerification { get; set; }
        /// <summary>
        /// The document match fields that follow are separate strings, so a document can show as
        /// processed while any single match field is null.
        /// </summary>
        public string DocumentProcessed { get; set; }
        public string DocumentVerificationDocumentTypeMatch { get; set; }
        public string DocumentVerificationNameMatch { get; set; }
        public string DocumentVerificationDateOfBirthMatch { get; set; }
        public string DocumentVerificationAddressMatch { get; set; }
        public string DocumentVerificationDocumentDocumentExpired { get; set; }
        public string DocumentVerificationDocumentCountryMatch { get; set; }
        //Device_Location_Velocity Fields
        public string C28DayAccountCreationVelocity { get; set; }
        /// <summary>
        /// The velocity names mix day and hour windows, for example C24DayAccountCreationVelocity
        /// here and C24HourIPAccountCreationVelocity further down, so mapping must use the exact
        /// name.
        /// </summary>
        public string C24DayAccountCreationVelocity { get; set; }
        /// <summary>
        /// Counts such as this one are text, and an ordinal string comparison ranks "10" below "9",
        /// so parse them before comparing.
        /// </summary>
        public string DeviceCountForUserAccount { get; set; }
        //Global_Sanctions Fields
        public string SanctionsScreeningSanctionMatch { get; set; }
        //Global_Pantera Fields
        public string BillingCountryBlacklist { get; set; }
        //Logical_data Fields
        public string UserAccountCountForUser { get; set; }
        public string ShippingCountryBlacklist { get; set; }
        public string GlobalBillingAddressCountForUserAccount { get; set; }
        public string ElementOfTransactionOnProviderBlacklist { get; set; }
        /// <summary>
        /// The 1-hour, 24-hour and 28-day IP velocity fields are separate strings, and none is
        /// derived from another.
        /// </summary>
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
        /// These Document_Verification_ members hold extracted document details and the face and
        /// liveness results, apart from the match fields at the top of the class.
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
        /// Each prefixed group below starts with a member that has only the prefix, followed by
        /// members named as the prefix plus one check.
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
        /// LastVerificationDate is a non-nullable DateTime, unlike the one in
        /// GetOwnershipKYCResponse_Result, so an unset value reads DateTime.MinValue, not null, and
        /// a "never verified" check must compare against that.
        /// </summary>
        public DateTime LastVerificationDate { get; set; }
        public string DocumentType { get; set; }

    }
}
