/*
 * Wraps database stored procedures as typed methods on the Entity Framework context, one method
 * per procedure. Each method turns its C# arguments into named ObjectParameter objects and passes
 * them to ObjectContext.ExecuteFunction, which it reaches through the IObjectContextAdapter
 * interface that DbContext implements. A null argument becomes a parameter that carries only a CLR
 * type, so the procedure receives database NULL rather than a missing argument. The int-returning
 * methods give back ExecuteFunction's affected-row count, and the last method returns typed result
 * rows. The methods share no state beyond the context and can be called in any order.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace MobileApp.DAL
{
    public partial class MobileApp_Entities : DbContext
    {
        /// <summary>
        /// Sends the first seller record to sp_InsertRecortTypeOneDetails and returns the
        /// affected-row count that ExecuteFunction reports. All thirty arguments are passed through
        /// unchanged, with no validation, trimming or formatting, so callers must supply values in
        /// whatever form the procedure expects. The method is virtual, so a derived context can
        /// override it to replace the database call.
        /// </summary>
        public virtual int sp_InsertRecortTypeOneDetails(string recordType, Nullable<int> recordNumber, string sellerID, string sellerLegalName, string sellerDBAName, string sellerBusinessRegistrationNumber, string sellerMCC, string sellerStreetAddress1, string sellerCityName, string sellerRegionCode, string sellerPostalCode, string sellerCountryCode, string sellerBusinessPhoneNumber, string sellerCurrencyCode, string authorizedSignerFirstName, string authorizedSignerLastName, string language, string significantOwner1FirstName, string significantOwner1LastName, string significantOwner1IdentificationNumber, Nullable<long> significantOwner1DateofBirth, string significantOwner1StreetAddress1, string significantOwner1CityName, string significantOwner1RegionCode, string significantOwner1PostalCode, string significantOwner1CountryCode, string marketingIndicator, string ownershipTypeIndicator, string sellerTransactingIndicator, string authorizedSignerTitle)
        {
            // Each ObjectParameter name must match the parameter name the model declares for this
            // function import, or the call fails at run time, so renaming a C# argument is safe
            // but renaming a string here is not. Only null is mapped to NULL: an empty string ""
            // is not null and reaches the procedure as an empty string.
            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));
    
            // Nullable value types use HasValue instead of a null check. For example, recordNumber
            // = 5 gives a parameter with value 5, while recordNumber = null gives a value-less
            // parameter typed int, which the procedure sees as NULL.
            var recordNumberParameter = recordNumber.HasValue ?
                new ObjectParameter("RecordNumber", recordNumber) :
                new ObjectParameter("RecordNumber", typeof(int));
    
            // The seller ID is sent as a string, so leading zeros and formatting survive exactly
            // as the caller gives them.
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            var sellerLegalNameParameter = sellerLegalName != null ?
                new ObjectParameter("SellerLegalName", sellerLegalName) :
                new ObjectParameter("SellerLegalName", typeof(string));
    
            var sellerDBANameParameter = sellerDBAName != null ?
                new ObjectParameter("SellerDBAName", sellerDBAName) :
                new ObjectParameter("SellerDBAName", typeof(string));
    
            // Registration number and category code are strings here as well, so no numeric
            // conversion happens on the C# side.
            var sellerBusinessRegistrationNumberParameter = sellerBusinessRegistrationNumber != null ?
                new ObjectParameter("SellerBusinessRegistrationNumber", sellerBusinessRegistrationNumber) :
                new ObjectParameter("SellerBusinessRegistrationNumber", typeof(string));
    
            var sellerMCCParameter = sellerMCC != null ?
                new ObjectParameter("SellerMCC", sellerMCC) :
                new ObjectParameter("SellerMCC", typeof(string));
    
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
    
            // The phone number is passed as a raw string, so any normalisation has to happen
            // before this call or inside the procedure.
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
    
            // The language value is forwarded as is, and nothing here checks it against a list of
            // codes.
            var languageParameter = language != null ?
                new ObjectParameter("Language", language) :
                new ObjectParameter("Language", typeof(string));
    
            var significantOwner1FirstNameParameter = significantOwner1FirstName != null ?
                new ObjectParameter("SignificantOwner1FirstName", significantOwner1FirstName) :
                new ObjectParameter("SignificantOwner1FirstName", typeof(string));
    
            var significantOwner1LastNameParameter = significantOwner1LastName != null ?
                new ObjectParameter("SignificantOwner1LastName", significantOwner1LastName) :
                new ObjectParameter("SignificantOwner1LastName", typeof(string));
    
            // Identification numbers travel as plain strings inside the parameter list, so they
            // are not masked or transformed on the way to the procedure.
            var significantOwner1IdentificationNumberParameter = significantOwner1IdentificationNumber != null ?
                new ObjectParameter("SignificantOwner1IdentificationNumber", significantOwner1IdentificationNumber) :
                new ObjectParameter("SignificantOwner1IdentificationNumber", typeof(string));
    
            // The date of birth is a long, not a DateTime. A null sends NULL typed as long, and
            // any other value, including 0, is sent as that number without conversion.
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
    
            // The three indicator arguments are strings, so the procedure, not this code, decides
            // which values are allowed.
            var marketingIndicatorParameter = marketingIndicator != null ?
                new ObjectParameter("MarketingIndicator", marketingIndicator) :
                new ObjectParameter("MarketingIndicator", typeof(string));
    
            var ownershipTypeIndicatorParameter = ownershipTypeIndicator != null ?
                new ObjectParameter("OwnershipTypeIndicator", ownershipTypeIndicator) :
                new ObjectParameter("OwnershipTypeIndicator", typeof(string));
    
            var sellerTransactingIndicatorParameter = sellerTransactingIndicator != null ?
                new ObjectParameter("SellerTransactingIndicator", sellerTransactingIndicator) :
                new ObjectParameter("SellerTransactingIndicator", typeof(string));
    
            // The authorized-signer title is the last argument even though the other signer fields
            // come earlier, and its parameter is built in the same order as the argument list.
            var authorizedSignerTitleParameter = authorizedSignerTitle != null ?
                new ObjectParameter("AuthorizedSignerTitle", authorizedSignerTitle) :
                new ObjectParameter("AuthorizedSignerTitle", typeof(string));
    
            // The cast to IObjectContextAdapter is needed because DbContext does not expose
            // ExecuteFunction directly. The function name must match the function import in the
            // model. The returned int is the affected-row count the store reports, so a procedure
            // that suppresses row counts can make this value misleading for success checks.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertRecortTypeOneDetails", recordTypeParameter, recordNumberParameter, sellerIDParameter, sellerLegalNameParameter, sellerDBANameParameter, sellerBusinessRegistrationNumberParameter, sellerMCCParameter, sellerStreetAddress1Parameter, sellerCityNameParameter, sellerRegionCodeParameter, sellerPostalCodeParameter, sellerCountryCodeParameter, sellerBusinessPhoneNumberParameter, sellerCurrencyCodeParameter, authorizedSignerFirstNameParameter, authorizedSignerLastNameParameter, languageParameter, significantOwner1FirstNameParameter, significantOwner1LastNameParameter, significantOwner1IdentificationNumberParameter, significantOwner1DateofBirthParameter, significantOwner1StreetAddress1Parameter, significantOwner1CityNameParameter, significantOwner1RegionCodeParameter, significantOwner1PostalCodeParameter, significantOwner1CountryCodeParameter, marketingIndicatorParameter, ownershipTypeIndicatorParameter, sellerTransactingIndicatorParameter, authorizedSignerTitleParameter);
        }
    
        /// <summary>
        /// Sends the second seller record to sp_InsertRecortTypeTwoDetails. It shares RecordType,
        /// RecordNumber and SellerID with the first record and otherwise carries different fields.
        /// It returns the affected-row count, and every argument passes through unchanged.
        /// </summary>
        public virtual int sp_InsertRecortTypeTwoDetails(string recordType, Nullable<int> recordNumber, string sellerID, Nullable<long> authorizedSignerDateofBirth, string authorizedSignerCountryCode, Nullable<long> significantOwner2DateofBirth, Nullable<long> significantOwner3DateofBirth, Nullable<long> significantOwner4DateofBirth, string salesChannelIndicator, string salesChannelName, string salesRepresentativeID, string iSORegistrationNumber, string sellersStatus, string sellersStartDate, string sellersChargeVolume, string sellersTransactionCount, string sellersChargebackCount, string sellersChargebackAmount)
        {
            // The three shared keys are built exactly as in the first-record method, so the same
            // null rules apply to both calls.
            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));
    
            var recordNumberParameter = recordNumber.HasValue ?
                new ObjectParameter("RecordNumber", recordNumber) :
                new ObjectParameter("RecordNumber", typeof(int));
    
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            // Dates of birth here are longs, just as in the first record. A null produces a
            // value-less parameter typed long, which the procedure sees as NULL.
            var authorizedSignerDateofBirthParameter = authorizedSignerDateofBirth.HasValue ?
                new ObjectParameter("AuthorizedSignerDateofBirth", authorizedSignerDateofBirth) :
                new ObjectParameter("AuthorizedSignerDateofBirth", typeof(long));
    
            var authorizedSignerCountryCodeParameter = authorizedSignerCountryCode != null ?
                new ObjectParameter("AuthorizedSignerCountryCode", authorizedSignerCountryCode) :
                new ObjectParameter("AuthorizedSignerCountryCode", typeof(string));
    
            // Owners two to four each get their own nullable date of birth, so any subset can be
            // left null on its own.
            var significantOwner2DateofBirthParameter = significantOwner2DateofBirth.HasValue ?
                new ObjectParameter("SignificantOwner2DateofBirth", significantOwner2DateofBirth) :
                new ObjectParameter("SignificantOwner2DateofBirth", typeof(long));
    
            var significantOwner3DateofBirthParameter = significantOwner3DateofBirth.HasValue ?
                new ObjectParameter("SignificantOwner3DateofBirth", significantOwner3DateofBirth) :
                new ObjectParameter("SignificantOwner3DateofBirth", typeof(long));
    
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
    
            // The C# argument is spelled iSORegistrationNumber, but the parameter name sent is
            // ISORegistrationNumber. The string, not the variable name, has to match the model.
            var iSORegistrationNumberParameter = iSORegistrationNumber != null ?
                new ObjectParameter("ISORegistrationNumber", iSORegistrationNumber) :
                new ObjectParameter("ISORegistrationNumber", typeof(string));
    
            var sellersStatusParameter = sellersStatus != null ?
                new ObjectParameter("SellersStatus", sellersStatus) :
                new ObjectParameter("SellersStatus", typeof(string));
    
            // The start date is a string rather than a DateTime, so no culture-based date
            // formatting or parsing happens in this method.
            var sellersStartDateParameter = sellersStartDate != null ?
                new ObjectParameter("SellersStartDate", sellersStartDate) :
                new ObjectParameter("SellersStartDate", typeof(string));
    
            // Charge volume, transaction count, chargeback count and chargeback amount are all
            // strings. A value such as "1200.50" reaches the procedure as text, and any numeric
            // check is left to the database side.
            var sellersChargeVolumeParameter = sellersChargeVolume != null ?
                new ObjectParameter("SellersChargeVolume", sellersChargeVolume) :
                new ObjectParameter("SellersChargeVolume", typeof(string));
    
            var sellersTransactionCountParameter = sellersTransactionCount != null ?
                new ObjectParameter("SellersTransactionCount", sellersTransactionCount) :
                new ObjectParameter("SellersTransactionCount", typeof(string));
    
            var sellersChargebackCountParameter = sellersChargebackCount != null ?
                new ObjectParameter("SellersChargebackCount", sellersChargebackCount) :
                new ObjectParameter("SellersChargebackCount", typeof(string));
    
            // The chargeback amount follows the same pattern, with a null argument producing a
            // NULL typed as string.
            var sellersChargebackAmountParameter = sellersChargebackAmount != null ?
                new ObjectParameter("SellersChargebackAmount", sellersChargebackAmount) :
                new ObjectParameter("SellersChargebackAmount", typeof(string));
    
            // The parameters are listed in the same order as the method's arguments. The return
            // value is the affected-row count from ExecuteFunction.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertRecortTypeTwoDetails", recordTypeParameter, recordNumberParameter, sellerIDParameter, authorizedSignerDateofBirthParameter, authorizedSignerCountryCodeParameter, significantOwner2DateofBirthParameter, significantOwner3DateofBirthParameter, significantOwner4DateofBirthParameter, salesChannelIndicatorParameter, salesChannelNameParameter, salesRepresentativeIDParameter, iSORegistrationNumberParameter, sellersStatusParameter, sellersStartDateParameter, sellersChargeVolumeParameter, sellersTransactionCountParameter, sellersChargebackCountParameter, sellersChargebackAmountParameter);
        }

        /// <summary>
        /// Calls sp_InsertTenderTypes with five arguments and returns the affected-row count. Any
        /// of the five arguments can be null, and each null is sent as a typed NULL.
        /// </summary>
        public virtual int sp_InsertTenderTypes(Nullable<int> obj_num, string name, Nullable<int> tmed_seq, string type, Nullable<bool> allows_tips)
        {
            // Unlike the seller methods, these parameter names are lowercase with underscores,
            // such as obj_num. They must match the function import exactly as written.
            var obj_numParameter = obj_num.HasValue ?
                new ObjectParameter("obj_num", obj_num) :
                new ObjectParameter("obj_num", typeof(int));
    
            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));
    
            // tmed_seq uses the same HasValue pattern as obj_num. A null sends NULL typed int, and
            // 0 is sent as the value 0, not as NULL.
            var tmed_seqParameter = tmed_seq.HasValue ?
                new ObjectParameter("tmed_seq", tmed_seq) :
                new ObjectParameter("tmed_seq", typeof(int));
    
            var typeParameter = type != null ?
                new ObjectParameter("type", type) :
                new ObjectParameter("type", typeof(string));
    
            // allows_tips is a nullable bool, so it has three states. Both true and false are sent
            // as values, and only null sends NULL typed bool.
            var allows_tipsParameter = allows_tips.HasValue ?
                new ObjectParameter("allows_tips", allows_tips) :
                new ObjectParameter("allows_tips", typeof(bool));
    
            // The five parameters are passed in declaration order, and the result is the row count
            // reported for the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertTenderTypes", obj_numParameter, nameParameter, tmed_seqParameter, typeParameter, allows_tipsParameter);
        }

        /// <summary>
        /// Calls sp_renamediagram with the current name, the owner id and the new name, and returns
        /// the affected-row count. Each null argument is sent as NULL.
        /// </summary>
        public virtual int sp_renamediagram(string diagramname, Nullable<int> owner_id, string new_diagramname)
        {
            var diagramnameParameter = diagramname != null ?
                new ObjectParameter("diagramname", diagramname) :
                new ObjectParameter("diagramname", typeof(string));
    
            // owner_id is a nullable int, so passing null sends NULL typed int instead of leaving
            // the argument out.
            var owner_idParameter = owner_id.HasValue ?
                new ObjectParameter("owner_id", owner_id) :
                new ObjectParameter("owner_id", typeof(int));
    
            var new_diagramnameParameter = new_diagramname != null ?
                new ObjectParameter("new_diagramname", new_diagramname) :
                new ObjectParameter("new_diagramname", typeof(string));
    
            // The function name and the three parameter names must match the function import for
            // this call to bind.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_renamediagram", diagramnameParameter, owner_idParameter, new_diagramnameParameter);
        }

        /// <summary>
        /// Calls sp_upgraddiagrams with no parameters and returns the affected-row count from
        /// ExecuteFunction.
        /// </summary>
        public virtual int sp_upgraddiagrams()
        {
            // Even with no parameters, the call still goes through the ObjectContext, so the
            // function import must exist in the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_upgraddiagrams");
        }

        /// <summary>
        /// This is the only method here that returns data. It calls SpInvoiceReminderDetails and
        /// maps each result row into SpInvoiceReminderDetails_Result through the generic
        /// ExecuteFunction. The returned ObjectResult can be enumerated only once, so callers that
        /// need the rows more than once should copy them into a list first.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<SpInvoiceReminderDetails_Result> SpInvoiceReminderDetails(Nullable<System.DateTime> reminderdate)
        {
            // The C# argument is reminderdate, but the parameter sent is named Reminderdate. A
            // null date sends NULL typed as DateTime, and a non-null value keeps both its date and
            // its time parts.
            var reminderdateParameter = reminderdate.HasValue ?
                new ObjectParameter("Reminderdate", reminderdate) :
                new ObjectParameter("Reminderdate", typeof(System.DateTime));
    
            // The generic overload materialises the rows into the result type, so the procedure's
            // column names must line up with that type's properties for the mapping to work.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SpInvoiceReminderDetails_Result>("SpInvoiceReminderDetails", reminderdateParameter);
        }
    }
}
