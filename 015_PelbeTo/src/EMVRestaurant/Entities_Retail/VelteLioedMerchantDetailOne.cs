/*
 * Maps one row of the first merchant detail record type: seller identity, address and contact
 * data, the authorized signer's name and title, significant owner 1, and sales channel and Sellers
 * figures. These are followed by a string error flag for most of those fields, then by merchant
 * and verification fields. VelteLioedMerchantDetailTwo continues the same seller's data. The two
 * classes share SellerID, MerchantId and UniqueMerchantId but have no navigation property between
 * them, so matching rows are joined by value.
 */
namespace EMVRestaurant.Entities_Retail
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class VelteLioedMerchantDetailOne
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        /// <summary>
        /// RecordNumber is a nullable decimal rather than an int, so callers must handle null and
        /// convert it before using it as a count or index.
        /// </summary>
        public Nullable<decimal> RecordNumber { get; set; }
        public string SellerID { get; set; }
        public string Industry_SE_Number { get; set; }
        public string SellerLegalName { get; set; }
        public string SellerDBAName { get; set; }
        public string SellerBusinessRegistrationNumber { get; set; }
        public string SellerMCC { get; set; }
        public string SellerStreetAddress1 { get; set; }
        public string SellerCityName { get; set; }
        public string SellerRegionCode { get; set; }
        public string SellerPostalCode { get; set; }
        public string SellerCountryCode { get; set; }
        public string SellerBusinessPhoneNumber { get; set; }
        public string SellerCurrencyCode { get; set; }
        /// <summary>
        /// Only the signer's name and title are in this record; the signer's ID number, birth date
        /// and address are in VelteLioedMerchantDetailTwo.
        /// </summary>
        public string AuthorizedSignerFirstName { get; set; }
        public string AuthorizedSignerLastName { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Only significant owner 1 is held here; owners 2 to 4 are in VelteLioedMerchantDetailTwo.
        /// </summary>
        public string SignificantOwner1FirstName { get; set; }
        public string SignificantOwner1LastName { get; set; }
        public string SignificantOwner1IdentificationNumber { get; set; }
        /// <summary>
        /// Date of birth is stored as text in this record but as a decimal in
        /// VelteLioedMerchantDetailTwo, so values cannot be copied between the two without
        /// converting.
        /// </summary>
        public string SignificantOwner1DateofBirth { get; set; }
        public string SignificantOwner1StreetAddress1 { get; set; }
        public string SignificantOwner1CityName { get; set; }
        public string SignificantOwner1RegionCode { get; set; }
        public string SignificantOwner1PostalCode { get; set; }
        public string SignificantOwner1CountryCode { get; set; }
        public string MarketingIndicator { get; set; }
        public string OwnershipTypeIndicator { get; set; }
        public string SellerTransactingIndicator { get; set; }
        public string AuthorizedSignerTitle { get; set; }
        /// <summary>
        /// The sales channel, representative and ISO fields have the same names and string types in
        /// VelteLioedMerchantDetailTwo; only that record gives them error flags.
        /// </summary>
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        public string SellersStatus { get; set; }
        /// <summary>
        /// The start date is text while SEDetailStatusChangeDate is a nullable decimal, so the two
        /// dates cannot be compared without converting one of them.
        /// </summary>
        public string SellersStartDate { get; set; }
        /// <summary>
        /// Charge volume, transaction count and chargeback count are strings, so totals need
        /// parsing; only SellersChargebackAmount below is numeric.
        /// </summary>
        public string SellersChargeVolume { get; set; }
        public string SellersTransactionCount { get; set; }
        public string SellersChargebackCount { get; set; }
        public Nullable<decimal> SellersChargebackAmount { get; set; }
        public string SellerEmailAddress { get; set; }
        public string SellerURL { get; set; }
        public string JCBIndicator { get; set; }
        public string SEDetailStatusCode { get; set; }
        /// <summary>
        /// The status change date is a nullable decimal, so null must be handled and any date
        /// arithmetic needs a conversion first.
        /// </summary>
        public Nullable<decimal> SEDetailStatusChangeDate { get; set; }
        public string SellerStreetAddress2 { get; set; }
        public string SellerStreetAddress3 { get; set; }
        public string SellerStreetAddress4 { get; set; }
        public string SellerStreetAddress5 { get; set; }
        public string SignificantOwner1StreetAddress2 { get; set; }
        public string SignificantOwner1StreetAddress3 { get; set; }
        public string SignificantOwner1StreetAddress4 { get; set; }
        public string SignificantOwner1StreetAddress5 { get; set; }
        public string Filler { get; set; }
        public string ClientDefined { get; set; }
        /// <summary>
        /// Each error flag is a string named after the field it flags plus ErrorFlag.
        /// Industry_SE_Number, the sales channel, representative and ISO fields, the Sellers
        /// fields, Filler and ClientDefined have no flag.
        /// </summary>
        public string RecordTypeErrorFlag { get; set; }
        public string RecordNumberErrorFlag { get; set; }
        public string SellerIDErrorFlag { get; set; }
        public string SellerLegalNameErrorFlag { get; set; }
        public string SellerDBANameErrorFlag { get; set; }
        public string SellerBusinessRegistrationNumberErrorFlag { get; set; }
        /// <summary>
        /// This flag is for SellerMCC. It and JCBErrorFlag, which flags JCBIndicator, are the only
        /// flags whose names do not repeat their field's name.
        /// </summary>
        public string SellerMerchantCategoryCodeErrorFlag { get; set; }
        public string SellerStreetAddress1ErrorFlag { get; set; }
        public string SellerCityNameErrorFlag { get; set; }
        public string SellerRegionCodeErrorFlag { get; set; }
        public string SellerPostalCodeErrorFlag { get; set; }
        public string SellerCountryCodeErrorFlag { get; set; }
        public string SellerBusinessPhoneNumberErrorFlag { get; set; }
        public string SellerEmailAddressErrorFlag { get; set; }
        public string SellerURLErrorFlag { get; set; }
        public string SellerCurrencyCodeErrorFlag { get; set; }
        public string AuthorizedSignerFirstNameErrorFlag { get; set; }
        public string AuthorizedSignerLastNameErrorFlag { get; set; }
        public string LanguageErrorFlag { get; set; }
        public string JCBErrorFlag { get; set; }
        public string SignificantOwner1FirstNameErrorFlag { get; set; }
        public string SignificantOwner1LastNameErrorFlag { get; set; }
        public string SignificantOwner1IdentificationNumberErrorFlag { get; set; }
        public string SignificantOwner1DateofBirthErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress1ErrorFlag { get; set; }
        public string SignificantOwner1CityNameErrorFlag { get; set; }
        public string SignificantOwner1RegionCodeErrorFlag { get; set; }
        public string SignificantOwner1PostalCodeErrorFlag { get; set; }
        public string SignificantOwner1CountryCodeErrorFlag { get; set; }
        public string MarketingIndicatorErrorFlag { get; set; }
        public string OwnershipTypeIndicatorErrorFlag { get; set; }
        public string SellerTransactingIndicatorErrorFlag { get; set; }
        public string SEDetailStatusCodeErrorFlag { get; set; }
        public string SEDetailStatusChangeDateErrorFlag { get; set; }
        public string SellerStreetAddress2ErrorFlag { get; set; }
        public string SellerStreetAddress3ErrorFlag { get; set; }
        public string SellerStreetAddress4ErrorFlag { get; set; }
        public string SellerStreetAddress5ErrorFlag { get; set; }
        public string AuthorizedSignerTitleErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress2ErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress3ErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress4ErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress5ErrorFlag { get; set; }
        /// <summary>
        /// Merchant and verification fields come after the file layout fields; MerchantId is a
        /// string while UniqueMerchantId is an int.
        /// </summary>
        public string MerchantId { get; set; }
        public Nullable<System.DateTime> ModifyOn { get; set; }
        /// <summary>
        /// IsVerified and IsVerifiedMerchant are separate non-nullable flags that start false on a
        /// new instance, and nothing here ties one to the other.
        /// </summary>
        public bool IsVerified { get; set; }
        public string ApplicationName { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as 0 and cannot be told apart from a stored 0.
        /// </summary>
        public int UniqueMerchantId { get; set; }
        public Nullable<System.DateTime> ModifyOnResponse { get; set; }
        public bool IsVerifiedMerchant { get; set; }
        /// <summary>
        /// Only this record has DerogatoryRemarkCodes; VelteLioedMerchantDetailTwo has no such
        /// field.
        /// </summary>
        public string DerogatoryRemarkCodes { get; set; }
    }
}
