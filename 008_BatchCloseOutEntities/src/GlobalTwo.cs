/*
 * Holds one seller record as a flat set of settable properties. It covers a record type and
 * number, the seller ID, and an authorized signer's identification, birth date and address. It
 * also covers first and last names plus the same details for significant owners 2 through 4, then
 * sales channel and seller activity fields. After those come a string error flag for each of those
 * fields and a trailing group of merchant and verification values. No method or check links any
 * two properties, so every value stays exactly as it was set.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Every field from RecordType through SellersChargebackAmount except Filler has a string
    /// partner with the same name plus the ErrorFlag suffix, for example SellerID and
    /// SellerIDErrorFlag; the two are matched only by name, so a field added to that range has no
    /// flag unless one is added with it.
    /// </summary>
    public class GlobalTwo
    {
        /// <summary>
        /// Id is a non-nullable int, so a new instance reads 0 until it is set.
        /// </summary>
        public int Id { get; set; }
        public string RecordType { get; set; }
        /// <summary>
        /// RecordNumber is a nullable decimal, so null (no number given) stays distinct from 0.
        /// </summary>
        public Nullable<decimal> RecordNumber { get; set; }
        public string SellerID { get; set; }
        public string AuthorizedSignerIdentificationNumber { get; set; }
        /// <summary>
        /// The date of birth is a nullable decimal rather than a DateTime; nothing here converts
        /// it, so the code that fills and reads it decides how the digits stand for a date.
        /// </summary>
        public Nullable<decimal> AuthorizedSignerDateofBirth { get; set; }
        /// <summary>
        /// The five street address lines are separate strings; none is required, and none is joined
        /// with the city, region, postal or country fields here.
        /// </summary>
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
        /// Owners 2, 3 and 4 each repeat the same fourteen fields in the same order: first and last
        /// name, identification number, birth date, five street lines, city, region code, postal
        /// code and country code. The blocks are parallel, as are their ErrorFlag blocks below, so
        /// a change to one owner block leaves the others as they were.
        /// </summary>
        public string SignificantOwner2FirstName { get; set; }
        public string SignificantOwner2LastName { get; set; }
        public string SignificantOwner2IdentificationNumber { get; set; }
        /// <summary>
        /// Also a nullable decimal, handled like AuthorizedSignerDateofBirth with no conversion in
        /// this class.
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
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        /// <summary>
        /// Filler is the one field in the flagged range with no ErrorFlag partner.
        /// </summary>
        public string Filler { get; set; }
        public string SellersStatus { get; set; }
        /// <summary>
        /// Seller start and termination dates are strings, unlike the decimal birth dates and the
        /// DateTime timestamps further down; no parsing happens in this class.
        /// </summary>
        public string SellersStartDate { get; set; }
        public string SellersTerminationDate { get; set; }
        /// <summary>
        /// Charge volume, transaction count, chargeback count and chargeback amount are all
        /// strings, so any arithmetic on them needs parsing first, and a value that fails to parse
        /// is not caught here.
        /// </summary>
        public string SellersChargeVolume { get; set; }
        public string SellersTransactionCount { get; set; }
        public string SellersChargebackCount { get; set; }
        public string SellersChargebackAmount { get; set; }
        /// <summary>
        /// Each ErrorFlag string belongs to the field named by its prefix; the class never assigns
        /// them, so on a new instance they stay null until set.
        /// </summary>
        public string RecordTypeErrorFlag { get; set; }
        public string RecordNumberErrorFlag { get; set; }
        public string SellerIDErrorFlag { get; set; }
        public string AuthorizedSignerIdentificationNumberErrorFlag { get; set; }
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
        public string SellersTerminationDateErrorFlag { get; set; }
        public string SellersChargeVolumeErrorFlag { get; set; }
        public string SellersTransactionCountErrorFlag { get; set; }
        public string SellersChargebackCountErrorFlag { get; set; }
        public string SellersChargebackAmountErrorFlag { get; set; }
        /// <summary>
        /// The properties from here on have no ErrorFlag partners; MerchantId is a string in this
        /// class.
        /// </summary>
        public string MerchantId { get; set; }
        /// <summary>
        /// ModifyOn and ModifyOnResponse are separate nullable timestamps; setting one leaves the
        /// other unchanged.
        /// </summary>
        public Nullable<System.DateTime> ModifyOn { get; set; }
        public Nullable<System.DateTime> ModifyOnResponse { get; set; }
        /// <summary>
        /// IsVerified and IsVerifiedMerchant are nullable bools, so each has three states and null
        /// is not the same as false.
        /// </summary>
        public Nullable<bool> IsVerified { get; set; }
        public string ApplicationName { get; set; }
        /// <summary>
        /// UniqueMerchantId and GSMDMasterID are nullable ints kept apart from the string
        /// MerchantId; nothing here keeps them in step.
        /// </summary>
        public Nullable<int> UniqueMerchantId { get; set; }
        public Nullable<int> GSMDMasterID { get; set; }
        public Nullable<bool> IsVerifiedMerchant { get; set; }
    }
}
