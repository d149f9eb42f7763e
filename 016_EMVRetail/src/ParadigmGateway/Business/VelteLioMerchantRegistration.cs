/*
 * Holds one seller's registration record as a flat set of settable text properties plus one nested
 * pricing model object that the constructor creates. The class does no validation, parsing or
 * formatting of its own, so any checks on these values belong to the code that fills or reads it.
 */
namespace ParadigmGateway.Business
{
    /// <summary>
    /// Every property except the pricing model is a string, so a field that was never set reads as
    /// null, not as an empty string or a zero.
    /// </summary>
    public class VelteLioMerchantRegistration
    {
        public VelteLioMerchantRegistration()
        {
            // The pricing model is created up front so a new registration never holds a null
            // model; code that reads ELVIBEXOptbluePricingModel.* on a fresh instance will not throw.
            // Assigning null later through the public setter removes that guarantee.
            this.ELVIBEXOptbluePricingModel = new PelbeTo.Business.ELVIBEXOptbluePricingModel();
        }

        public string MerchantID { get; set; }
        public string SellerID { get; set; }
        public string SellerLegalName { get; set; }
        public string SellerDBAName { get; set; }
        public string SellerMCC { get; set; }
        /// <summary>
        /// Dates are kept as plain strings with no format enforced here, so "1980-01-31" and
        /// "31/01/1980" would both be stored unchanged.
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
        public string SignificantOwner1FirstName { get; set; }
        public string SignificantOwner1LastName { get; set; }
        /// <summary>
        /// Only one significant owner has fields here; there is no collection for further owners.
        /// </summary>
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
        /// Volumes, counts and amounts are strings too, so a value like "12.50" is never checked as
        /// a number here and the caller must parse it before doing any arithmetic.
        /// </summary>
        public string SellersChargeVolume { get; set; }
        public string SellersTransactionCount { get; set; }
        public string SellersChargebackCount { get; set; }
        public string SellersChargebackAmount { get; set; }
        public string SellerEmailAddress { get; set; }
        /// <summary>
        /// Indicator fields accept any text; this class defines no set of allowed values.
        /// </summary>
        public string JCBIndicator { get; set; }
        public string MarketingIndicator { get; set; }
        public string OwnershipTypeIndicator { get; set; }
        public string SellerTransactingIndicator { get; set; }
        public string SellerURL { get; set; }
        public string RecordType { get; set; }
        public string RecordNumber { get; set; }
        public string AuthorizedSignerCountryCode { get; set; }
        public string Industry_SE_Number { get; set; }
        /// <summary>
        /// The type is a reference type, so assigning an instance here shares it with any other
        /// holder and replaces the one the constructor made.
        /// </summary>
        public PelbeTo.Business.ELVIBEXOptbluePricingModel ELVIBEXOptbluePricingModel { get; set; }

    }

}
