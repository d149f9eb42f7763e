/*
 * Maps one row of the second merchant detail record type, which continues a seller's data from
 * VelteLioedMerchantDetailOne. It holds the authorized signer's ID, birth date and address,
 * significant owners 2 to 4, sales channel and Sellers figures, then one string error flag per
 * data field, then merchant and verification fields. The two classes share SellerID, MerchantId
 * and UniqueMerchantId and have no navigation property, so a row here is matched to its first
 * record by those values.
 */
namespace EMVRestaurant.Entities_Retail
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class VelteLioedMerchantDetailTwo
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        /// <summary>
        /// RecordType and RecordNumber have the same names and types as in the first record, and
        /// RecordNumber is again a nullable decimal.
        /// </summary>
        public Nullable<decimal> RecordNumber { get; set; }
        /// <summary>
        /// SellerID is a string in both records, so it can be matched directly against
        /// VelteLioedMerchantDetailOne.SellerID.
        /// </summary>
        public string SellerID { get; set; }
        /// <summary>
        /// The signer's identity, birth date and address start here; the signer's name and title
        /// exist only in VelteLioedMerchantDetailOne, so a full signer needs both rows.
        /// </summary>
        public string AuthorizedSignerIdentificationNumber { get; set; }
        /// <summary>
        /// Dates of birth here are nullable decimals, unlike the text field in
        /// VelteLioedMerchantDetailOne, so copying between the two records needs a conversion
        /// and a null check.
        /// </summary>
        public Nullable<decimal> AuthorizedSignerDateofBirth { get; set; }
        public string AuthorizedSignerStreetAddress1 { get; set; }
        public string AuthorizedSignerStreetAddress2 { get; set; }
        public string AuthorizedSignerStreetAddress3 { get; set; }
        public string AuthorizedSignerStreetAddress4 { get; set; }
        public string AuthorizedSignerStreetAddress5 { get; set; }
        public string AuthorizedSignerCityName { get; set; }
        public string AuthorizedSignerRegionCode { get; set; }
        public string AuthorizedSignerPostalCode { get; set; }
        public string AuthorizedSignerCountryCode { get; set; }
        /// <summary>
        /// Owners 2, 3 and 4 each repeat the same thirteen fields in the same order: first and last
        /// name, ID number, birth date, five address lines, city, region, postal code and country
        /// code.
        /// </summary>
        public string SignificantOwner2FirstName { get; set; }
        public string SignificantOwner2LastName { get; set; }
        public string SignificantOwner2IdentificationNumber { get; set; }
        /// <summary>
        /// Owner birth dates are nullable decimals like the signer's, so the same conversion and
        /// null check apply to all four.
        /// </summary>
        public Nullable<decimal> SignificantOwner2DateofBirth { get; set; }
        public string SignificantOwner2StreetAddress1 { get; set; }
        public string SignificantOwner2StreetAddress2 { get; set; }
        public string SignificantOwner2StreetAddress3 { get; set; }
        public string SignificantOwner2StreetAddress4 { get; set; }
        public string SignificantOwner2StreetAddress5 { get; set; }
        public string SignificantOwner2CityName { get; set; }
        public string SignificantOwner2RegionCode { get; set; }
        public string SignificantOwner2PostalCode { get; set; }
        public string SignificantOwner2CountryCode { get; set; }
        /// <summary>
        /// Owner 3 repeats the owner 2 layout field for field.
        /// </summary>
        public string SignificantOwner3FirstName { get; set; }
        public string SignificantOwner3LastName { get; set; }
        public string SignificantOwner3IdentificationNumber { get; set; }
        public Nullable<decimal> SignificantOwner3DateofBirth { get; set; }
        public string SignificantOwner3StreetAddress1 { get; set; }
        public string SignificantOwner3StreetAddress2 { get; set; }
        public string SignificantOwner3StreetAddress3 { get; set; }
        public string SignificantOwner3StreetAddress4 { get; set; }
        public string SignificantOwner3StreetAddress5 { get; set; }
        public string SignificantOwner3CityName { get; set; }
        public string SignificantOwner3RegionCode { get; set; }
        public string SignificantOwner3PostalCode { get; set; }
        public string SignificantOwner3CountryCode { get; set; }
        /// <summary>
        /// Owner 4 is the last owner slot, and the model holds no fifth owner.
        /// </summary>
        public string SignificantOwner4FirstName { get; set; }
        public string SignificantOwner4LastName { get; set; }
        public string SignificantOwner4IdentificationNumber { get; set; }
        public Nullable<decimal> SignificantOwner4DateofBirth { get; set; }
        public string SignificantOwner4StreetAddress1 { get; set; }
        public string SignificantOwner4StreetAddress2 { get; set; }
        public string SignificantOwner4StreetAddress3 { get; set; }
        public string SignificantOwner4StreetAddress4 { get; set; }
        public string SignificantOwner4StreetAddress5 { get; set; }
        public string SignificantOwner4CityName { get; set; }
        public string SignificantOwner4RegionCode { get; set; }
        public string SignificantOwner4PostalCode { get; set; }
        public string SignificantOwner4CountryCode { get; set; }
        /// <summary>
        /// The sales channel, representative and ISO fields have the same names and string types as
        /// in VelteLioedMerchantDetailOne, but only this record flags them.
        /// </summary>
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        /// <summary>
        /// Filler sits between the data fields and is the only one of them without an error flag.
        /// </summary>
        public string Filler { get; set; }
        /// <summary>
        /// The status and start date are strings, as in the first record.
        /// </summary>
        public string SellersStatus { get; set; }
        public string SellersStartDate { get; set; }
        /// <summary>
        /// Termination date exists only in this record, not in VelteLioedMerchantDetailOne.
        /// </summary>
        public string SellersTerminationDate { get; set; }
        /// <summary>
        /// Volume and counts stay strings, so they must be parsed before any arithmetic.
        /// </summary>
        public string SellersChargeVolume { get; set; }
        public string SellersTransactionCount { get; set; }
        public string SellersChargebackCount { get; set; }
        /// <summary>
        /// Kept as a string here, while VelteLioedMerchantDetailOne holds the chargeback
        /// amount as a nullable decimal.
        /// </summary>
        public string SellersChargebackAmount { get; set; }
        /// <summary>
        /// Every data field from RecordType through SellersChargebackAmount, except Filler, has a
        /// matching string flag named after it plus ErrorFlag, listed in the same order.
        /// </summary>
        public string RecordTypeErrorFlag { get; set; }
        public string RecordNumberErrorFlag { get; set; }
        public string SellerIDErrorFlag { get; set; }
        public string AuthorizedSignerIdentificationNumberErrorFlag { get; set; }
        /// <summary>
        /// The flag is text even though the birth date it flags is a nullable decimal.
        /// </summary>
        public string AuthorizedSignerDateofBirthErrorFlag { get; set; }
        public string AuthorizedSignerStreetAddress1ErrorFlag { get; set; }
        public string AuthorizedSignerStreetAddress2ErrorFlag { get; set; }
        public string AuthorizedSignerStreetAddress3ErrorFlag { get; set; }
        public string AuthorizedSignerStreetAddress4ErrorFlag { get; set; }
        public string AuthorizedSignerStreetAddress5ErrorFlag { get; set; }
        public string AuthorizedSignerCityNameErrorFlag { get; set; }
        public string AuthorizedSignerRegionCodeErrorFlag { get; set; }
        public string AuthorizedSignerPostalCodeErrorFlag { get; set; }
        public string AuthorizedSignerCountryCodeErrorFlag { get; set; }
        public string SignificantOwner2FirstNameErrorFlag { get; set; }
        public string SignificantOwner2LastNameErrorFlag { get; set; }
        public string SignificantOwner2IdentificationNumberErrorFlag { get; set; }
        public string SignificantOwner2DateofBirthErrorFlag { get; set; }
        public string SignificantOwner2StreetAddress1ErrorFlag { get; set; }
        public string SignificantOwner2StreetAddress2ErrorFlag { get; set; }
        public string SignificantOwner2StreetAddress3ErrorFlag { get; set; }
        public string SignificantOwner2StreetAddress4ErrorFlag { get; set; }
        public string SignificantOwner2StreetAddress5ErrorFlag { get; set; }
        public string SignificantOwner2CityNameErrorFlag { get; set; }
        public string SignificantOwner2RegionCodeErrorFlag { get; set; }
        public string SignificantOwner2PostalCodeErrorFlag { get; set; }
        public string SignificantOwner2CountryCodeErrorFlag { get; set; }
        public string SignificantOwner3FirstNameErrorFlag { get; set; }
        public string SignificantOwner3LastNameErrorFlag { get; set; }
        public string SignificantOwner3IdentificationNumberErrorFlag { get; set; }
        public string SignificantOwner3DateofBirthErrorFlag { get; set; }
        public string SignificantOwner3StreetAddress1ErrorFlag { get; set; }
        public string SignificantOwner3StreetAddress2ErrorFlag { get; set; }
        public string SignificantOwner3StreetAddress3ErrorFlag { get; set; }
        public string SignificantOwner3StreetAddress4ErrorFlag { get; set; }
        public string SignificantOwner3StreetAddress5ErrorFlag { get; set; }
        public string SignificantOwner3CityNameErrorFlag { get; set; }
        public string SignificantOwner3RegionCodeErrorFlag { get; set; }
        public string SignificantOwner3PostalCodeErrorFlag { get; set; }
        public string SignificantOwner3CountryCodeErrorFlag { get; set; }
        public string SignificantOwner4FirstNameErrorFlag { get; set; }
        public string SignificantOwner4LastNameErrorFlag { get; set; }
        public string SignificantOwner4IdentificationNumberErrorFlag { get; set; }
        public string SignificantOwner4DateofBirthErrorFlag { get; set; }
        public string SignificantOwner4StreetAddress1ErrorFlag { get; set; }
        public string SignificantOwner4StreetAddress2ErrorFlag { get; set; }
        public string SignificantOwner4StreetAddress3ErrorFlag { get; set; }
        public string SignificantOwner4StreetAddress4ErrorFlag { get; set; }
        public string SignificantOwner4StreetAddress5ErrorFlag { get; set; }
        public string SignificantOwner4CityNameErrorFlag { get; set; }
        public string SignificantOwner4RegionCodeErrorFlag { get; set; }
        public string SignificantOwner4PostalCodeErrorFlag { get; set; }
        public string SignificantOwner4CountryCodeErrorFlag { get; set; }
        public string SalesChannelIndicatorErrorFlag { get; set; }
        public string SalesChannelNameErrorFlag { get; set; }
        public string SalesRepresentativeIDErrorFlag { get; set; }
        public string ISORegistrationNumberErrorFlag { get; set; }
        public string SellersStatusErrorFlag { get; set; }
        public string SellersStartDateErrorFlag { get; set; }
        /// <summary>
        /// Only this record has a termination date flag, because the date itself exists only here.
        /// </summary>
        public string SellersTerminationDateErrorFlag { get; set; }
        public string SellersChargeVolumeErrorFlag { get; set; }
        public string SellersTransactionCountErrorFlag { get; set; }
        public string SellersChargebackCountErrorFlag { get; set; }
        public string SellersChargebackAmountErrorFlag { get; set; }
        /// <summary>
        /// MerchantId and UniqueMerchantId have the same types as in VelteLioedMerchantDetailOne,
        /// so values can be compared across the two records without conversion.
        /// </summary>
        public string MerchantId { get; set; }
        public Nullable<System.DateTime> ModifyOn { get; set; }
        /// <summary>
        /// IsVerified and IsVerifiedMerchant are non-nullable, start false on a new instance, and
        /// are not tied to each other by anything in this class.
        /// </summary>
        public bool IsVerified { get; set; }
        public string ApplicationName { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as 0 rather than null.
        /// </summary>
        public int UniqueMerchantId { get; set; }
        /// <summary>
        /// GSMDMasterID exists only in this record and is nullable, so rows without it load as
        /// null.
        /// </summary>
        public Nullable<int> GSMDMasterID { get; set; }
        /// <summary>
        /// ModifyOnResponse is nullable and kept separate from ModifyOn.
        /// </summary>
        public Nullable<System.DateTime> ModifyOnResponse { get; set; }
        public bool IsVerifiedMerchant { get; set; }
    }
}
