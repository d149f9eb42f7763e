/*
 * Carries one merchant registration as a set of settable string properties plus one nested
 * ELVIBEXOptbluePricingModel object. Nothing here validates, formats or converts the values, so
 * whatever a caller assigns is read back unchanged. Rules for dates, codes and amounts must
 * therefore be kept wherever the object is filled or read. Only the constructor does any work,
 * creating the nested pricing model so that it starts out non-null.
 */
using System.Web;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Holds VelteLio Merchant Registration values
    /// </summary>
    public class VelteLioMerchantRegistration
    {
        /// <summary>
        /// Every string property starts as null; only the pricing model gets a value here.
        /// </summary>
        public VelteLioMerchantRegistration()
        {
          
            // Creating the nested object up front lets callers set its members straight away
            // without a null check, as long as nothing later assigns null through the setter.
            ELVIBEXOptbluePricingModel = new Business.ELVIBEXOptbluePricingModel();
        }
        /// <summary>
        /// No check ties MerchantID to SellerID; either may be null or empty, and they may hold the
        /// same value.
        /// </summary>
        public string MerchantID
        {
            get;
            set;
        }
        public string SellerID
        {
            get;
            set;
        }
        public string SellerLegalName
        {
            get;
            set;
        }
        public string SellerDBAName
        {
            get;
            set;
        }
        public string SellerMCC
        {
            get;
            set;
        }
        /// <summary>
        /// Dates are kept as text, so no format or range is enforced and any string is stored as
        /// given.
        /// </summary>
        public string AuthorizedSignerDateofBirth
        {
            get;
            set;
        }
        public string SellerBusinessRegistrationNumber
        {
            get;
            set;
        }
        public string SellerStreetAddress1
        {
            get;
            set;
        }
        public string SellerCityName
        {
            get;
            set;
        }
        public string SellerRegionCode
        {
            get;
            set;
        }
        public string SellerPostalCode
        {
            get;
            set;
        }
        public string SellerCountryCode
        {
            get;
            set;
        }
        public string SellerBusinessPhoneNumber
        {
            get;
            set;
        }
        public string SellerCurrencyCode
        {
            get;
            set;
        }
        public string AuthorizedSignerFirstName
        {
            get;
            set;
        }
        public string AuthorizedSignerLastName
        {
            get;
            set;
        }
        public string Language
        {
            get;
            set;
        }
        /// <summary>
        /// The SignificantOwner1 prefix groups one owner's fields; the class has no second set or
        /// collection for further owners.
        /// </summary>
        public string SignificantOwner1FirstName
        {
            get;
            set;
        }
        public string SignificantOwner1LastName
        {
            get;
            set;
        }
        public string SignificantOwner1IdentificationNumber
        {
            get;
            set;
        }
        public string SignificantOwner1DateofBirth
        {
            get;
            set;
        }
        public string SignificantOwner1StreetAddress1
        {
            get;
            set;
        }
        public string SignificantOwner1CityName
        {
            get;
            set;
        }
        public string SignificantOwner1RegionCode
        {
            get;
            set;
        }
        public string SignificantOwner1PostalCode
        {
            get;
            set;
        }
        public string SignificantOwner1CountryCode
        {
            get;
            set;
        }
        public string AuthorizedSignerTitle
        {
            get;
            set;
        }
        public string SalesChannelIndicator
        {
            get;
            set;
        }
        public string SalesChannelName
        {
            get;
            set;
        }
        public string SalesRepresentativeID
        {
            get;
            set;
        }
        public string ISORegistrationNumber
        {
            get;
            set;
        }
        public string SellersStatus
        {
            get;
            set;
        }
        public string SellersStartDate
        {
            get;
            set;
        }
        /// <summary>
        /// Volume, counts and amounts are also strings, so any arithmetic on them requires the
        /// caller to parse them first. An empty or non-numeric value is only caught at that point.
        /// </summary>
        public string SellersChargeVolume
        {
            get;
            set;
        }
        public string SellersTransactionCount
        {
            get;
            set;
        }
        public string SellersChargebackCount
        {
            get;
            set;
        }
        public string SellersChargebackAmount
        {
            get;
            set;
        }
        public string SellerEmailAddress
        {
            get;
            set;
        } 
        public string JCBIndicator
        {
            get;
            set;
        }
        public string MarketingIndicator
        {
            get;
            set;
        }
        public string OwnershipTypeIndicator
        {
            get;
            set;
        }
        public string SellerTransactingIndicator
        {
            get;
            set;
        }
        public string SellerURL
        {
            get;
            set;
        }
        /// <summary>
        /// RecordType and RecordNumber are free text here, so any numbering scheme or set of
        /// allowed record kinds is decided outside this class.
        /// </summary>
        public string RecordType
        {
            get;
            set;
        }
        public string RecordNumber
        {
            get;
            set;
        }
        public string AuthorizedSignerCountryCode
        {
            get;
            set;
        }
        public string Industry_SE_Number
        {
            get;
            set;
        }
        /// <summary>
        /// The setter is public, so a caller can replace the pricing model created in the
        /// constructor with another instance, or with null.
        /// </summary>
        public ELVIBEXOptbluePricingModel ELVIBEXOptbluePricingModel
        {
            get;
            set;
        }
    }
}
