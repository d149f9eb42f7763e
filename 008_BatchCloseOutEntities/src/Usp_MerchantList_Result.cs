/*
 * Flat, logic-free holder for one seller record: seller identity and address, an authorized
 * signer, up to four significant owners, status and volume figures, and a few tracking fields.
 * Address lines are separate numbered properties, StreetAddress1 to 5, rather than a collection,
 * and owners are numbered prefixes 1 to 4. Code that walks owners or address lines therefore has
 * to name each property. Types are not uniform across parallel fields, which matters whenever
 * values are copied, compared or written out.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Usp_MerchantList_Result
    {
        /// <summary>
        /// RecordNumber is a Nullable&lt;decimal&gt;, not an integer type, so code that counts or
        /// orders records must convert it and handle null.
        /// </summary>
        public string RecordType { get; set; }
        public Nullable<decimal> RecordNumber { get; set; }
        /// <summary>
        /// SellerID and the later MerchantId are separate string properties; nothing here keeps
        /// them in step.
        /// </summary>
        public string SellerID { get; set; }
        public string Industry_SE_Number { get; set; }
        public string SellerLegalName { get; set; }
        public string SellerDBAName { get; set; }
        public string SellerBusinessRegistrationNumber { get; set; }
        /// <summary>
        /// SellerMCC is held as a string, so a value such as "0123" keeps its leading zero, which a
        /// numeric type would drop.
        /// </summary>
        public string SellerMCC { get; set; }
        public string SellerStreetAddress1 { get; set; }
        public string SellerCityName { get; set; }
        public string SellerRegionCode { get; set; }
        public string SellerPostalCode { get; set; }
        public string SellerCountryCode { get; set; }
        public string SellerBusinessPhoneNumber { get; set; }
        public string SellerCurrencyCode { get; set; }
        /// <summary>
        /// Authorized signer data is split into two runs: names and title appear near the top, and
        /// identification, date of birth and address appear further down.
        /// </summary>
        public string AuthorizedSignerFirstName { get; set; }
        public string AuthorizedSignerLastName { get; set; }
        public string Language { get; set; }
        public string SignificantOwner1FirstName { get; set; }
        public string SignificantOwner1LastName { get; set; }
        public string SignificantOwner1IdentificationNumber { get; set; }
        /// <summary>
        /// Owner 1's date of birth is a string, but AuthorizedSignerDateofBirth and owners 2 to 4
        /// use Nullable&lt;decimal&gt;. Code treating all owners alike must convert between the two
        /// forms and handle a null decimal separately from an empty string.
        /// </summary>
        public string SignificantOwner1DateofBirth { get; set; }
        public string SignificantOwner1StreetAddress1 { get; set; }
        public string SignificantOwner1CityName { get; set; }
        public string SignificantOwner1RegionCode { get; set; }
        public string SignificantOwner1PostalCode { get; set; }
        public string SignificantOwner1CountryCode { get; set; }
        /// <summary>
        /// The indicator and status properties are plain strings with no check on allowed values,
        /// so any text, null or empty is accepted.
        /// </summary>
        public string MarketingIndicator { get; set; }
        public string OwnershipTypeIndicator { get; set; }
        public string SellerTransactingIndicator { get; set; }
        public string AuthorizedSignerTitle { get; set; }
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        public string SellersStatus { get; set; }
        /// <summary>
        /// SellersChargeVolume, SellersTransactionCount and SellersChargebackCount are strings,
        /// while SellersChargebackAmount is Nullable&lt;decimal&gt;. Sums or comparisons over the
        /// first three need parsing first, and a non-numeric string fails that parse.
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
        /// SEDetailStatusChangeDate is a Nullable&lt;decimal&gt;, not a DateTime, so comparing it
        /// with ModifyOn requires a conversion first.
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
        public string MerchantId { get; set; }
        /// <summary>
        /// ModifyOn is the only DateTime in the class, and it is nullable. IsVerified and Id are
        /// plain value types, so an unset instance reads false and 0.
        /// </summary>
        public Nullable<System.DateTime> ModifyOn { get; set; }
        public bool IsVerified { get; set; }
        public int Id { get; set; }
        public string AuthorizedSignerIdentificationNumber { get; set; }
        /// <summary>
        /// The signer's date of birth is a Nullable&lt;decimal&gt; here, unlike owner 1's string
        /// date of birth.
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
        /// Owners 2, 3 and 4 repeat the same thirteen-property pattern with only the number
        /// changed. A change meant for all owners must be repeated in each block, and again for
        /// owner 1, whose fields are split.
        /// </summary>
        public string SignificantOwner2FirstName { get; set; }
        public string SignificantOwner2LastName { get; set; }
        public string SignificantOwner2IdentificationNumber { get; set; }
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
        /// <summary>
        /// SellersStartDate and SellersTerminationDate are strings, unlike ModifyOn; each can be
        /// null or empty, so code reading them must handle both cases.
        /// </summary>
        public string SellersStartDate { get; set; }
        public string SellersTerminationDate { get; set; }
    }
}
