/*
 * Carries merchant registration details as a flat record of string properties. It covers the
 * seller's legal and trading names, address, the authorized signer, one significant owner, sales
 * channel and activity figures. MerchantInfromation creates one instance of it in its constructor.
 */
namespace ParadigmGateway.Business
{
    /// <summary>
    /// There is no constructor, so every property starts null until a caller assigns it.
    /// </summary>
    public class VelteLioMerchantRegistration
    {
        public string MerchantID { get; set; }
        public string SellerID { get; set; }
        public string SellerLegalName { get; set; }
        public string SellerDBAName { get; set; }
        public string SellerMCC { get; set; }
        /// <summary>
        /// Dates such as this one and SellersStartDate are held as text with no parsing. Their
        /// format is whatever the caller supplies.
        /// </summary>
        public string AuthorizedSignerDateofBirth { get; set; }
        public string SellerBusinessRegistrationNumber { get; set; }
        public string SellerStreetAddress1 { get; set; }
        public string SellerCityName { get; set; }
        public string SellerRegionCode { get; set; }
        public string SellerPostalCode { get; set; }
        public string SellerCountryCode { get; set; }
        public string SellerBusinessPhoneNumber { get; set; }
        public string SellerCurrencyCode { get; set; }
        public string AuthorizedSignerFirstName { get; set; }
        public string AuthorizedSignerLastName { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// The SignificantOwner1 properties describe a single owner only. There is no collection
        /// for further owners.
        /// </summary>
        public string SignificantOwner1FirstName { get; set; }
        public string SignificantOwner1LastName { get; set; }
        public string SignificantOwner1IdentificationNumber { get; set; }
        public string SignificantOwner1DateofBirth { get; set; }
        public string SignificantOwner1StreetAddress1 { get; set; }
        public string SignificantOwner1CityName { get; set; }
        public string SignificantOwner1RegionCode { get; set; }
        public string SignificantOwner1PostalCode { get; set; }
        public string SignificantOwner1CountryCode { get; set; }
        public string AuthorizedSignerTitle { get; set; }
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        public string SellersStatus { get; set; }
        public string SellersStartDate { get; set; }
        /// <summary>
        /// Volume, counts and chargeback amounts are strings, not numbers, so any arithmetic on
        /// them needs parsing first.
        /// </summary>
        public string SellersChargeVolume { get; set; }
        public string SellersTransactionCount { get; set; }
        public string SellersChargebackCount { get; set; }
        public string SellersChargebackAmount { get; set; }
        public string SellerEmailAddress { get; set; }
        public string JCBIndicator { get; set; }
        public string MarketingIndicator { get; set; }
        public string OwnershipTypeIndicator { get; set; }
        public string SellerTransactingIndicator { get; set; }
        public string SellerURL { get; set; }
        public string RecordType { get; set; }
        public string RecordNumber { get; set; }
        public string AuthorizedSignerCountryCode { get; set; }
        public string Industry_SE_Number { get; set; }

    }
}
