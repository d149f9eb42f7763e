/*
 * Exposes database stored procedures as typed C# methods on an Entity Framework 6 DbContext. Every
 * method follows one pattern. Each argument becomes an ObjectParameter that carries the argument's
 * value when present, or only a CLR type when the argument is null. The whole set is then handed
 * to ObjectContext.ExecuteFunction under the function-import name. The methods share no state
 * beyond the context itself and need no call order among them. Each one runs its procedure
 * immediately when called, without waiting for SaveChanges, and returns the rows-affected count
 * the database reports.
 */
namespace ECommerce.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class ECommerceEntities : DbContext
    {
        /// <summary>
        /// Sends seller detail fields to the procedure of the same name: the same fields as
        /// sp_InsertRecortTypeTwoDetails, with ApplicationName and GSMDMasterID at the end. It
        /// performs no validation, so any combination of nulls is accepted here and passed through;
        /// required-field rules, if any, must be enforced by the procedure or the database. Being
        /// virtual, it can be overridden in a subclass, for example to record calls in a test
        /// without touching a database.
        /// </summary>
        public virtual int sp_Insert_VelteLioedMerchantDetailTwo(string recordType, Nullable<int> recordNumber, string sellerID, Nullable<long> authorizedSignerDateofBirth, string authorizedSignerCountryCode, Nullable<long> significantOwner2DateofBirth, Nullable<long> significantOwner3DateofBirth, Nullable<long> significantOwner4DateofBirth, string salesChannelIndicator, string salesChannelName, string salesRepresentativeID, string iSORegistrationNumber, string sellersStatus, string sellersStartDate, string sellersChargeVolume, string sellersTransactionCount, string sellersChargebackCount, string sellersChargebackAmount, string applicationName, Nullable<int> gSMDMasterID)
        {
            // The null branch still builds a parameter, because ExecuteFunction needs one for each
            // function-import parameter. A parameter created with only a type has no value and
            // reaches the procedure as a database null. An empty string is not null, so "" takes
            // the first branch and is sent as an empty string.
            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));
    
            // For a Nullable<int>, HasValue decides the branch. recordNumber = 7 gives a parameter
            // whose value is 7, while recordNumber = null gives an int-typed parameter with no
            // value, which the procedure receives as null. The typeof(int) matches the non-null
            // case, so both branches describe the same parameter type.
            var recordNumberParameter = recordNumber.HasValue ?
                new ObjectParameter("RecordNumber", recordNumber) :
                new ObjectParameter("RecordNumber", typeof(int));
    
            // The string passed to ObjectParameter, not the C# variable name, is what ties this
            // value to the function import's parameter. Changing "SellerID" here without a
            // matching parameter in the model would break the call.
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            // Dates of birth arrive as long and are forwarded exactly as given, with no conversion
            // to or from DateTime, so callers must already supply the number in the form the
            // procedure expects.
            var authorizedSignerDateofBirthParameter = authorizedSignerDateofBirth.HasValue ?
                new ObjectParameter("AuthorizedSignerDateofBirth", authorizedSignerDateofBirth) :
                new ObjectParameter("AuthorizedSignerDateofBirth", typeof(long));
    
            var authorizedSignerCountryCodeParameter = authorizedSignerCountryCode != null ?
                new ObjectParameter("AuthorizedSignerCountryCode", authorizedSignerCountryCode) :
                new ObjectParameter("AuthorizedSignerCountryCode", typeof(string));
    
            var significantOwner2DateofBirthParameter = significantOwner2DateofBirth.HasValue ?
                new ObjectParameter("SignificantOwner2DateofBirth", significantOwner2DateofBirth) :
                new ObjectParameter("SignificantOwner2DateofBirth", typeof(long));
    
            var significantOwner3DateofBirthParameter = significantOwner3DateofBirth.HasValue ?
                new ObjectParameter("SignificantOwner3DateofBirth", significantOwner3DateofBirth) :
                new ObjectParameter("SignificantOwner3DateofBirth", typeof(long));
    
            var significantOwner4DateofBirthParameter = significantOwner4DateofBirth.HasValue ?
                new ObjectParameter("SignificantOwner4DateofBirth", significantOwner4DateofBirth) :
                new ObjectParameter("SignificantOwner4DateofBirth", typeof(long));
    
            // Text fields are forwarded unchanged, with no trimming, length check or case change.
            var salesChannelIndicatorParameter = salesChannelIndicator != null ?
                new ObjectParameter("SalesChannelIndicator", salesChannelIndicator) :
                new ObjectParameter("SalesChannelIndicator", typeof(string));
    
            var salesChannelNameParameter = salesChannelName != null ?
                new ObjectParameter("SalesChannelName", salesChannelName) :
                new ObjectParameter("SalesChannelName", typeof(string));
    
            var salesRepresentativeIDParameter = salesRepresentativeID != null ?
                new ObjectParameter("SalesRepresentativeID", salesRepresentativeID) :
                new ObjectParameter("SalesRepresentativeID", typeof(string));
    
            // Because the registration number is a string, leading zeros and any punctuation reach
            // the procedure as given.
            var iSORegistrationNumberParameter = iSORegistrationNumber != null ?
                new ObjectParameter("ISORegistrationNumber", iSORegistrationNumber) :
                new ObjectParameter("ISORegistrationNumber", typeof(string));
    
            var sellersStatusParameter = sellersStatus != null ?
                new ObjectParameter("SellersStatus", sellersStatus) :
                new ObjectParameter("SellersStatus", typeof(string));
    
            // The start date is typed as a string, so it goes to the procedure as text without any
            // date parsing; a value that is not a valid date is not caught here.
            var sellersStartDateParameter = sellersStartDate != null ?
                new ObjectParameter("SellersStartDate", sellersStartDate) :
                new ObjectParameter("SellersStartDate", typeof(string));
    
            // Volume, transaction count, chargeback count and chargeback amount are all strings
            // too. A value such as "1,250.00" reaches the procedure exactly as written, and any
            // numeric conversion happens on the database side.
            var sellersChargeVolumeParameter = sellersChargeVolume != null ?
                new ObjectParameter("SellersChargeVolume", sellersChargeVolume) :
                new ObjectParameter("SellersChargeVolume", typeof(string));
    
            var sellersTransactionCountParameter = sellersTransactionCount != null ?
                new ObjectParameter("SellersTransactionCount", sellersTransactionCount) :
                new ObjectParameter("SellersTransactionCount", typeof(string));
    
            var sellersChargebackCountParameter = sellersChargebackCount != null ?
                new ObjectParameter("SellersChargebackCount", sellersChargebackCount) :
                new ObjectParameter("SellersChargebackCount", typeof(string));
    
            var sellersChargebackAmountParameter = sellersChargebackAmount != null ?
                new ObjectParameter("SellersChargebackAmount", sellersChargebackAmount) :
                new ObjectParameter("SellersChargebackAmount", typeof(string));
    
            // ApplicationName and GSMDMasterID are the two fields this method sends beyond those
            // of sp_InsertRecortTypeTwoDetails.
            var applicationNameParameter = applicationName != null ?
                new ObjectParameter("ApplicationName", applicationName) :
                new ObjectParameter("ApplicationName", typeof(string));
    
            // GSMDMasterID is nullable like the record number, so omitting it sends an int-typed
            // null parameter rather than zero.
            var gSMDMasterIDParameter = gSMDMasterID.HasValue ?
                new ObjectParameter("GSMDMasterID", gSMDMasterID) :
                new ObjectParameter("GSMDMasterID", typeof(int));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is needed to
            // reach the underlying ObjectContext. ExecuteFunction receives the twenty parameters
            // in signature order and runs the named function import at once. The int it returns is
            // the rows-affected count, not an identifier of an inserted row, and a database error
            // surfaces as an exception from this call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_Insert_VelteLioedMerchantDetailTwo", recordTypeParameter, recordNumberParameter, sellerIDParameter, authorizedSignerDateofBirthParameter, authorizedSignerCountryCodeParameter, significantOwner2DateofBirthParameter, significantOwner3DateofBirthParameter, significantOwner4DateofBirthParameter, salesChannelIndicatorParameter, salesChannelNameParameter, salesRepresentativeIDParameter, iSORegistrationNumberParameter, sellersStatusParameter, sellersStartDateParameter, sellersChargeVolumeParameter, sellersTransactionCountParameter, sellersChargebackCountParameter, sellersChargebackAmountParameter, applicationNameParameter, gSMDMasterIDParameter);
        }
    
        /// <summary>
        /// Sends seller identity, business address, phone, currency, the authorized signer's name
        /// and title, language, the first significant owner's details, and the marketing, ownership
        /// and transacting indicators. Apart from recordNumber (int) and
        /// significantOwner1DateofBirth (long), every field is a string. Like the other methods, it
        /// does not check that any field is filled.
        /// </summary>
        public virtual int sp_InsertRecortTypeOneDetails(string recordType, Nullable<int> recordNumber, string sellerID, string sellerLegalName, string sellerDBAName, string sellerBusinessRegistrationNumber, string sellerMCC, string sellerStreetAddress1, string sellerCityName, string sellerRegionCode, string sellerPostalCode, string sellerCountryCode, string sellerBusinessPhoneNumber, string sellerCurrencyCode, string authorizedSignerFirstName, string authorizedSignerLastName, string language, string significantOwner1FirstName, string significantOwner1LastName, string significantOwner1IdentificationNumber, Nullable<long> significantOwner1DateofBirth, string significantOwner1StreetAddress1, string significantOwner1CityName, string significantOwner1RegionCode, string significantOwner1PostalCode, string significantOwner1CountryCode, string marketingIndicator, string ownershipTypeIndicator, string sellerTransactingIndicator, string authorizedSignerTitle)
        {
            // Same null handling as everywhere in this class: a present value is sent as is, and a
            // null becomes a string-typed parameter with no value, which arrives as a database
            // null.
            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));
    
            var recordNumberParameter = recordNumber.HasValue ?
                new ObjectParameter("RecordNumber", recordNumber) :
                new ObjectParameter("RecordNumber", typeof(int));
    
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            var sellerLegalNameParameter = sellerLegalName != null ?
                new ObjectParameter("SellerLegalName", sellerLegalName) :
                new ObjectParameter("SellerLegalName", typeof(string));
    
            var sellerDBANameParameter = sellerDBAName != null ?
                new ObjectParameter("SellerDBAName", sellerDBAName) :
                new ObjectParameter("SellerDBAName", typeof(string));
    
            var sellerBusinessRegistrationNumberParameter = sellerBusinessRegistrationNumber != null ?
                new ObjectParameter("SellerBusinessRegistrationNumber", sellerBusinessRegistrationNumber) :
                new ObjectParameter("SellerBusinessRegistrationNumber", typeof(string));
    
            var sellerMCCParameter = sellerMCC != null ?
                new ObjectParameter("SellerMCC", sellerMCC) :
                new ObjectParameter("SellerMCC", typeof(string));
    
            // The seller and the first owner each get a single street address line in this call.
            var sellerStreetAddress1Parameter = sellerStreetAddress1 != null ?
                new ObjectParameter("SellerStreetAddress1", sellerStreetAddress1) :
                new ObjectParameter("SellerStreetAddress1", typeof(string));
    
            var sellerCityNameParameter = sellerCityName != null ?
                new ObjectParameter("SellerCityName", sellerCityName) :
                new ObjectParameter("SellerCityName", typeof(string));
    
            var sellerRegionCodeParameter = sellerRegionCode != null ?
                new ObjectParameter("SellerRegionCode", sellerRegionCode) :
                new ObjectParameter("SellerRegionCode", typeof(string));
    
            var sellerPostalCodeParameter = sellerPostalCode != null ?
                new ObjectParameter("SellerPostalCode", sellerPostalCode) :
                new ObjectParameter("SellerPostalCode", typeof(string));
    
            var sellerCountryCodeParameter = sellerCountryCode != null ?
                new ObjectParameter("SellerCountryCode", sellerCountryCode) :
                new ObjectParameter("SellerCountryCode", typeof(string));
    
            // The phone number is text, so formatting characters and leading zeros pass through as
            // given.
            var sellerBusinessPhoneNumberParameter = sellerBusinessPhoneNumber != null ?
                new ObjectParameter("SellerBusinessPhoneNumber", sellerBusinessPhoneNumber) :
                new ObjectParameter("SellerBusinessPhoneNumber", typeof(string));
    
            var sellerCurrencyCodeParameter = sellerCurrencyCode != null ?
                new ObjectParameter("SellerCurrencyCode", sellerCurrencyCode) :
                new ObjectParameter("SellerCurrencyCode", typeof(string));
    
            var authorizedSignerFirstNameParameter = authorizedSignerFirstName != null ?
                new ObjectParameter("AuthorizedSignerFirstName", authorizedSignerFirstName) :
                new ObjectParameter("AuthorizedSignerFirstName", typeof(string));
    
            var authorizedSignerLastNameParameter = authorizedSignerLastName != null ?
                new ObjectParameter("AuthorizedSignerLastName", authorizedSignerLastName) :
                new ObjectParameter("AuthorizedSignerLastName", typeof(string));
    
            // Language is forwarded as given; nothing here checks it against any list of codes.
            var languageParameter = language != null ?
                new ObjectParameter("Language", language) :
                new ObjectParameter("Language", typeof(string));
    
            var significantOwner1FirstNameParameter = significantOwner1FirstName != null ?
                new ObjectParameter("SignificantOwner1FirstName", significantOwner1FirstName) :
                new ObjectParameter("SignificantOwner1FirstName", typeof(string));
    
            var significantOwner1LastNameParameter = significantOwner1LastName != null ?
                new ObjectParameter("SignificantOwner1LastName", significantOwner1LastName) :
                new ObjectParameter("SignificantOwner1LastName", typeof(string));
    
            var significantOwner1IdentificationNumberParameter = significantOwner1IdentificationNumber != null ?
                new ObjectParameter("SignificantOwner1IdentificationNumber", significantOwner1IdentificationNumber) :
                new ObjectParameter("SignificantOwner1IdentificationNumber", typeof(string));
    
            // This is the only long-valued field in this method. Like the dates of birth in the
            // other seller methods, it is passed through unchanged, and a null becomes a
            // long-typed parameter with no value.
            var significantOwner1DateofBirthParameter = significantOwner1DateofBirth.HasValue ?
                new ObjectParameter("SignificantOwner1DateofBirth", significantOwner1DateofBirth) :
                new ObjectParameter("SignificantOwner1DateofBirth", typeof(long));
    
            var significantOwner1StreetAddress1Parameter = significantOwner1StreetAddress1 != null ?
                new ObjectParameter("SignificantOwner1StreetAddress1", significantOwner1StreetAddress1) :
                new ObjectParameter("SignificantOwner1StreetAddress1", typeof(string));
    
            var significantOwner1CityNameParameter = significantOwner1CityName != null ?
                new ObjectParameter("SignificantOwner1CityName", significantOwner1CityName) :
                new ObjectParameter("SignificantOwner1CityName", typeof(string));
    
            var significantOwner1RegionCodeParameter = significantOwner1RegionCode != null ?
                new ObjectParameter("SignificantOwner1RegionCode", significantOwner1RegionCode) :
                new ObjectParameter("SignificantOwner1RegionCode", typeof(string));
    
            var significantOwner1PostalCodeParameter = significantOwner1PostalCode != null ?
                new ObjectParameter("SignificantOwner1PostalCode", significantOwner1PostalCode) :
                new ObjectParameter("SignificantOwner1PostalCode", typeof(string));
    
            var significantOwner1CountryCodeParameter = significantOwner1CountryCode != null ?
                new ObjectParameter("SignificantOwner1CountryCode", significantOwner1CountryCode) :
                new ObjectParameter("SignificantOwner1CountryCode", typeof(string));
    
            // The three indicator fields are plain strings here, so any value, including an empty
            // one, reaches the procedure.
            var marketingIndicatorParameter = marketingIndicator != null ?
                new ObjectParameter("MarketingIndicator", marketingIndicator) :
                new ObjectParameter("MarketingIndicator", typeof(string));
    
            var ownershipTypeIndicatorParameter = ownershipTypeIndicator != null ?
                new ObjectParameter("OwnershipTypeIndicator", ownershipTypeIndicator) :
                new ObjectParameter("OwnershipTypeIndicator", typeof(string));
    
            var sellerTransactingIndicatorParameter = sellerTransactingIndicator != null ?
                new ObjectParameter("SellerTransactingIndicator", sellerTransactingIndicator) :
                new ObjectParameter("SellerTransactingIndicator", typeof(string));
    
            // AuthorizedSignerTitle is the last argument even though the signer's names come much
            // earlier. With thirty positional parameters, mostly strings, swapping two arguments
            // at a call site still compiles and silently sends values to the wrong fields.
            var authorizedSignerTitleParameter = authorizedSignerTitle != null ?
                new ObjectParameter("AuthorizedSignerTitle", authorizedSignerTitle) :
                new ObjectParameter("AuthorizedSignerTitle", typeof(string));
    
            // Thirty parameters are passed in the same order as the method signature; the returned
            // int is the database's rows-affected count for the procedure.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertRecortTypeOneDetails", recordTypeParameter, recordNumberParameter, sellerIDParameter, sellerLegalNameParameter, sellerDBANameParameter, sellerBusinessRegistrationNumberParameter, sellerMCCParameter, sellerStreetAddress1Parameter, sellerCityNameParameter, sellerRegionCodeParameter, sellerPostalCodeParameter, sellerCountryCodeParameter, sellerBusinessPhoneNumberParameter, sellerCurrencyCodeParameter, authorizedSignerFirstNameParameter, authorizedSignerLastNameParameter, languageParameter, significantOwner1FirstNameParameter, significantOwner1LastNameParameter, significantOwner1IdentificationNumberParameter, significantOwner1DateofBirthParameter, significantOwner1StreetAddress1Parameter, significantOwner1CityNameParameter, significantOwner1RegionCodeParameter, significantOwner1PostalCodeParameter, significantOwner1CountryCodeParameter, marketingIndicatorParameter, ownershipTypeIndicatorParameter, sellerTransactingIndicatorParameter, authorizedSignerTitleParameter);
        }
    
        /// <summary>
        /// Sends the authorized signer's date of birth and country, owners 2 to 4 dates of birth,
        /// sales channel and chargeback figures. This is the same field list as
        /// sp_Insert_VelteLioedMerchantDetailTwo without ApplicationName and GSMDMasterID.
        /// </summary>
        public virtual int sp_InsertRecortTypeTwoDetails(string recordType, Nullable<int> recordNumber, string sellerID, Nullable<long> authorizedSignerDateofBirth, string authorizedSignerCountryCode, Nullable<long> significantOwner2DateofBirth, Nullable<long> significantOwner3DateofBirth, Nullable<long> significantOwner4DateofBirth, string salesChannelIndicator, string salesChannelName, string salesRepresentativeID, string iSORegistrationNumber, string sellersStatus, string sellersStartDate, string sellersChargeVolume, string sellersTransactionCount, string sellersChargebackCount, string sellersChargebackAmount)
        {
            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));
    
            var recordNumberParameter = recordNumber.HasValue ?
                new ObjectParameter("RecordNumber", recordNumber) :
                new ObjectParameter("RecordNumber", typeof(int));
    
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            // As elsewhere, a missing date of birth is sent as a long-typed null, never as zero,
            // so the procedure can tell a value that was not supplied from a value of 0.
            var authorizedSignerDateofBirthParameter = authorizedSignerDateofBirth.HasValue ?
                new ObjectParameter("AuthorizedSignerDateofBirth", authorizedSignerDateofBirth) :
                new ObjectParameter("AuthorizedSignerDateofBirth", typeof(long));
    
            var authorizedSignerCountryCodeParameter = authorizedSignerCountryCode != null ?
                new ObjectParameter("AuthorizedSignerCountryCode", authorizedSignerCountryCode) :
                new ObjectParameter("AuthorizedSignerCountryCode", typeof(string));
    
            var significantOwner2DateofBirthParameter = significantOwner2DateofBirth.HasValue ?
                new ObjectParameter("SignificantOwner2DateofBirth", significantOwner2DateofBirth) :
                new ObjectParameter("SignificantOwner2DateofBirth", typeof(long));
    
            var significantOwner3DateofBirthParameter = significantOwner3DateofBirth.HasValue ?
                new ObjectParameter("SignificantOwner3DateofBirth", significantOwner3DateofBirth) :
                new ObjectParameter("SignificantOwner3DateofBirth", typeof(long));
    
            // Owners 2 to 4 each get their own parameter even when absent. All three are always
            // present in the call, with no value for any owner not given.
            var significantOwner4DateofBirthParameter = significantOwner4DateofBirth.HasValue ?
                new ObjectParameter("SignificantOwner4DateofBirth", significantOwner4DateofBirth) :
                new ObjectParameter("SignificantOwner4DateofBirth", typeof(long));
    
            var salesChannelIndicatorParameter = salesChannelIndicator != null ?
                new ObjectParameter("SalesChannelIndicator", salesChannelIndicator) :
                new ObjectParameter("SalesChannelIndicator", typeof(string));
    
            var salesChannelNameParameter = salesChannelName != null ?
                new ObjectParameter("SalesChannelName", salesChannelName) :
                new ObjectParameter("SalesChannelName", typeof(string));
    
            var salesRepresentativeIDParameter = salesRepresentativeID != null ?
                new ObjectParameter("SalesRepresentativeID", salesRepresentativeID) :
                new ObjectParameter("SalesRepresentativeID", typeof(string));
    
            var iSORegistrationNumberParameter = iSORegistrationNumber != null ?
                new ObjectParameter("ISORegistrationNumber", iSORegistrationNumber) :
                new ObjectParameter("ISORegistrationNumber", typeof(string));
    
            var sellersStatusParameter = sellersStatus != null ?
                new ObjectParameter("SellersStatus", sellersStatus) :
                new ObjectParameter("SellersStatus", typeof(string));
    
            var sellersStartDateParameter = sellersStartDate != null ?
                new ObjectParameter("SellersStartDate", sellersStartDate) :
                new ObjectParameter("SellersStartDate", typeof(string));
    
            var sellersChargeVolumeParameter = sellersChargeVolume != null ?
                new ObjectParameter("SellersChargeVolume", sellersChargeVolume) :
                new ObjectParameter("SellersChargeVolume", typeof(string));
    
            var sellersTransactionCountParameter = sellersTransactionCount != null ?
                new ObjectParameter("SellersTransactionCount", sellersTransactionCount) :
                new ObjectParameter("SellersTransactionCount", typeof(string));
    
            var sellersChargebackCountParameter = sellersChargebackCount != null ?
                new ObjectParameter("SellersChargebackCount", sellersChargebackCount) :
                new ObjectParameter("SellersChargebackCount", typeof(string));
    
            var sellersChargebackAmountParameter = sellersChargebackAmount != null ?
                new ObjectParameter("SellersChargebackAmount", sellersChargebackAmount) :
                new ObjectParameter("SellersChargebackAmount", typeof(string));
    
            // Eighteen parameters go to ExecuteFunction, ending with SellersChargebackAmount; the
            // result is the rows-affected count, as in the other methods.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertRecortTypeTwoDetails", recordTypeParameter, recordNumberParameter, sellerIDParameter, authorizedSignerDateofBirthParameter, authorizedSignerCountryCodeParameter, significantOwner2DateofBirthParameter, significantOwner3DateofBirthParameter, significantOwner4DateofBirthParameter, salesChannelIndicatorParameter, salesChannelNameParameter, salesRepresentativeIDParameter, iSORegistrationNumberParameter, sellersStatusParameter, sellersStartDateParameter, sellersChargeVolumeParameter, sellersTransactionCountParameter, sellersChargebackCountParameter, sellersChargebackAmountParameter);
        }
    
        /// <summary>
        /// Sends five values to sp_InsertTenderTypes: obj_num, name, tmed_seq, type and
        /// allows_tips. The parameter names here are lower case with underscores and must match the
        /// function import's parameter names exactly as written.
        /// </summary>
        public virtual int sp_InsertTenderTypes(Nullable<int> obj_num, string name, Nullable<int> tmed_seq, string type, Nullable<bool> allows_tips)
        {
            // obj_num = 12 yields a parameter with value 12; null yields an int-typed parameter
            // with no value.
            var obj_numParameter = obj_num.HasValue ?
                new ObjectParameter("obj_num", obj_num) :
                new ObjectParameter("obj_num", typeof(int));
    
            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));
    
            var tmed_seqParameter = tmed_seq.HasValue ?
                new ObjectParameter("tmed_seq", tmed_seq) :
                new ObjectParameter("tmed_seq", typeof(int));
    
            var typeParameter = type != null ?
                new ObjectParameter("type", type) :
                new ObjectParameter("type", typeof(string));
    
            // allows_tips is a nullable bool, so there are three cases: true and false are sent as
            // values, and null is sent as a bool-typed parameter with no value, distinct from
            // false.
            var allows_tipsParameter = allows_tips.HasValue ?
                new ObjectParameter("allows_tips", allows_tips) :
                new ObjectParameter("allows_tips", typeof(bool));
    
            // Five parameters are passed in signature order, and the returned count comes from the
            // database in the same way as for the seller methods.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertTenderTypes", obj_numParameter, nameParameter, tmed_seqParameter, typeParameter, allows_tipsParameter);
        }
    
        /// <summary>
        /// Passes diagramname, owner_id and new_diagramname to the sp_renamediagram function
        /// import, with the same null-to-typed-parameter rule as the other methods.
        /// </summary>
        public virtual int sp_renamediagram(string diagramname, Nullable<int> owner_id, string new_diagramname)
        {
            var diagramnameParameter = diagramname != null ?
                new ObjectParameter("diagramname", diagramname) :
                new ObjectParameter("diagramname", typeof(string));
    
            // A null owner_id is sent as an int-typed null, leaving the procedure to decide how to
            // treat a missing owner.
            var owner_idParameter = owner_id.HasValue ?
                new ObjectParameter("owner_id", owner_id) :
                new ObjectParameter("owner_id", typeof(int));
    
            var new_diagramnameParameter = new_diagramname != null ?
                new ObjectParameter("new_diagramname", new_diagramname) :
                new ObjectParameter("new_diagramname", typeof(string));
    
            // Three parameters in signature order; the int returned is again the database's
            // rows-affected count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_renamediagram", diagramnameParameter, owner_idParameter, new_diagramnameParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so there are no parameters to build and no null handling.
        /// </summary>
        public virtual int sp_upgraddiagrams()
        {
            // The function-import name is passed with an empty parameter list, and the procedure
            // runs immediately on the context's connection.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_upgraddiagrams");
        }
    }
}
