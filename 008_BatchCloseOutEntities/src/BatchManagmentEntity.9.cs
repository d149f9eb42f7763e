/*
 * Wraps a set of database stored procedures as methods on the Entity Framework context, as part of
 * the partial BatchManagmentEntity class. Each method turns its arguments into named
 * ObjectParameter objects, sending a typed database null for any argument that is null. It then
 * calls ObjectContext.ExecuteFunction through the IObjectContextAdapter view of the context. The
 * three methods that return int run procedures with no mapped result type, while the others return
 * an ObjectResult of a matching result class for the caller to enumerate. The methods share no
 * state beyond the context itself, and no call depends on another having run first.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class BatchManagmentEntity : DbContext
    {
        // =========================================================
        // sp_InsertRecortTypeOneDetails
        // =========================================================
        public virtual int sp_InsertRecortTypeOneDetails(string recordType, int? recordNumber, string sellerID, string sellerLegalName, string sellerDBAName, string sellerBusinessRegistrationNumber, string sellerMCC, string sellerStreetAddress1, string sellerCityName, string sellerRegionCode, string sellerPostalCode, string sellerCountryCode, string sellerBusinessPhoneNumber, string sellerCurrencyCode, string authorizedSignerFirstName, string authorizedSignerLastName, string language, string significantOwner1FirstName, string significantOwner1LastName, string significantOwner1IdentificationNumber, long? significantOwner1DateofBirth, string significantOwner1StreetAddress1, string significantOwner1CityName, string significantOwner1RegionCode, string significantOwner1PostalCode, string significantOwner1CountryCode, string marketingIndicator, string ownershipTypeIndicator, string sellerTransactingIndicator, string authorizedSignerTitle)
        {
            // A non-null string goes to the value constructor, which takes the parameter's type
            // from the value. A null string goes to the type constructor, so the procedure still
            // receives a string-declared parameter, but with a database null. Only null is tested:
            // an empty string "" is sent as an empty string, not as null.
            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));

            // For int? the test is HasValue. For example, recordNumber = 5 yields a parameter
            // holding 5, while recordNumber = null yields an int-typed parameter with no value.
            // The same two-branch shape repeats for every argument below, so adding a procedure
            // argument means adding one block here and one entry in the ExecuteFunction call.
            var recordNumberParameter = recordNumber.HasValue ?
                new ObjectParameter("RecordNumber", recordNumber) :
                new ObjectParameter("RecordNumber", typeof(int));

            // SellerID and the other text fields are passed through exactly as given. This method
            // does no trimming, length check or format check, so any limit on length or content is
            // enforced, if at all, by the procedure or its columns.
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

            // The seller address fields go one by one as separate parameters. Only a single street
            // line is carried, and no part of the address is combined or split here.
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

            var sellerBusinessPhoneNumberParameter = sellerBusinessPhoneNumber != null ?
                new ObjectParameter("SellerBusinessPhoneNumber", sellerBusinessPhoneNumber) :
                new ObjectParameter("SellerBusinessPhoneNumber", typeof(string));

            var sellerCurrencyCodeParameter = sellerCurrencyCode != null ?
                new ObjectParameter("SellerCurrencyCode", sellerCurrencyCode) :
                new ObjectParameter("SellerCurrencyCode", typeof(string));

            // The authorized signer's first and last names are separate parameters, each with its
            // own null fallback. One can be null while the other carries a value.
            var authorizedSignerFirstNameParameter = authorizedSignerFirstName != null ?
                new ObjectParameter("AuthorizedSignerFirstName", authorizedSignerFirstName) :
                new ObjectParameter("AuthorizedSignerFirstName", typeof(string));

            var authorizedSignerLastNameParameter = authorizedSignerLastName != null ?
                new ObjectParameter("AuthorizedSignerLastName", authorizedSignerLastName) :
                new ObjectParameter("AuthorizedSignerLastName", typeof(string));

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

            // SignificantOwner1DateofBirth is a long? rather than a DateTime, so its null fallback
            // declares typeof(long). Whatever numeric form the caller uses for the date is sent
            // unchanged as a 64-bit integer.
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

            // MarketingIndicator, OwnershipTypeIndicator and SellerTransactingIndicator are
            // strings, not bools. Any text the caller passes is forwarded, and the accepted values
            // are decided by the procedure.
            var marketingIndicatorParameter = marketingIndicator != null ?
                new ObjectParameter("MarketingIndicator", marketingIndicator) :
                new ObjectParameter("MarketingIndicator", typeof(string));

            var ownershipTypeIndicatorParameter = ownershipTypeIndicator != null ?
                new ObjectParameter("OwnershipTypeIndicator", ownershipTypeIndicator) :
                new ObjectParameter("OwnershipTypeIndicator", typeof(string));

            var sellerTransactingIndicatorParameter = sellerTransactingIndicator != null ?
                new ObjectParameter("SellerTransactingIndicator", sellerTransactingIndicator) :
                new ObjectParameter("SellerTransactingIndicator", typeof(string));

            // AuthorizedSignerTitle is the last of the thirty arguments. It sits at the end of the
            // ExecuteFunction list because that list follows the method's argument order, not a
            // grouping of seller, signer and owner fields.
            var authorizedSignerTitleParameter = authorizedSignerTitle != null ?
                new ObjectParameter("AuthorizedSignerTitle", authorizedSignerTitle) :
                new ObjectParameter("AuthorizedSignerTitle", typeof(string));

            // ExecuteFunction looks up the function import named by the string in the context's
            // model and binds the ObjectParameter objects by name. Each name string above must
            // therefore match the import's parameter name. A misspelled name or a missing import
            // fails at run time, not at compile time. The int returned is the rows-affected count
            // that EF reports for a function with no result type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertRecortTypeOneDetails", recordTypeParameter, recordNumberParameter, sellerIDParameter, sellerLegalNameParameter, sellerDBANameParameter, sellerBusinessRegistrationNumberParameter, sellerMCCParameter, sellerStreetAddress1Parameter, sellerCityNameParameter, sellerRegionCodeParameter, sellerPostalCodeParameter, sellerCountryCodeParameter, sellerBusinessPhoneNumberParameter, sellerCurrencyCodeParameter, authorizedSignerFirstNameParameter, authorizedSignerLastNameParameter, languageParameter, significantOwner1FirstNameParameter, significantOwner1LastNameParameter, significantOwner1IdentificationNumberParameter, significantOwner1DateofBirthParameter, significantOwner1StreetAddress1Parameter, significantOwner1CityNameParameter, significantOwner1RegionCodeParameter, significantOwner1PostalCodeParameter, significantOwner1CountryCodeParameter, marketingIndicatorParameter, ownershipTypeIndicatorParameter, sellerTransactingIndicatorParameter, authorizedSignerTitleParameter);
        }

        // =========================================================
        // sp_InsertRecortTypeTwoDetails
        // =========================================================
        public virtual int sp_InsertRecortTypeTwoDetails(string recordType, int? recordNumber, string sellerID, long? authorizedSignerDateofBirth, string authorizedSignerCountryCode, long? significantOwner2DateofBirth, long? significantOwner3DateofBirth, long? significantOwner4DateofBirth, string salesChannelIndicator, string salesChannelName, string salesRepresentativeID, string iSORegistrationNumber, string sellersStatus, string sellersStartDate, string sellersChargeVolume, string sellersTransactionCount, string sellersChargebackCount, string sellersChargebackAmount)
        {
            // This call starts with the same three arguments as sp_InsertRecortTypeOneDetails:
            // RecordType, RecordNumber and SellerID. Nothing in this code links the two calls, so
            // any pairing of a type-one and a type-two record for one seller depends on the caller
            // passing matching values to both.
            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));

            var recordNumberParameter = recordNumber.HasValue ?
                new ObjectParameter("RecordNumber", recordNumber) :
                new ObjectParameter("RecordNumber", typeof(int));

            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));

            // There are four date-of-birth arguments here: the authorized signer and owners 2 to
            // 4. Like the owner-1 date in the type-one call, each is a long? and falls back to a
            // long-typed null.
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

            // The sales channel fields and SalesRepresentativeID are independent strings. Passing
            // a channel name with a null indicator, or the reverse, is not rejected here.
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

            // SellersStartDate, SellersChargeVolume, SellersTransactionCount,
            // SellersChargebackCount and SellersChargebackAmount are all declared as strings. The
            // method does no parsing or conversion, so a value such as "1200.50" reaches the
            // procedure as text, and any conversion happens on the database side.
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

            // Eighteen parameters are bound by name to this import. As with the type-one call, the
            // int result is EF's rows-affected count, and there is no result set to read.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertRecortTypeTwoDetails", recordTypeParameter, recordNumberParameter, sellerIDParameter, authorizedSignerDateofBirthParameter, authorizedSignerCountryCodeParameter, significantOwner2DateofBirthParameter, significantOwner3DateofBirthParameter, significantOwner4DateofBirthParameter, salesChannelIndicatorParameter, salesChannelNameParameter, salesRepresentativeIDParameter, iSORegistrationNumberParameter, sellersStatusParameter, sellersStartDateParameter, sellersChargeVolumeParameter, sellersTransactionCountParameter, sellersChargebackCountParameter, sellersChargebackAmountParameter);
        }

        // =========================================================
        // sp_InsertTenderTypes
        // =========================================================
        public virtual int sp_InsertTenderTypes(Nullable<int> obj_num, string name, Nullable<int> tmed_seq, string type, Nullable<bool> allows_tips)
        {
            // The parameter names obj_num, name, tmed_seq, type and allows_tips are lower-case
            // with underscores, unlike the PascalCase names used by the other procedures. Because
            // binding is by name, each string must keep the exact spelling of the import's
            // parameter.
            var obj_numParameter = obj_num.HasValue ?
                new ObjectParameter("obj_num", obj_num) :
                new ObjectParameter("obj_num", typeof(int));

            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));

            // tmed_seq is an int? like obj_num. A value of 0 is a real value and is sent as 0;
            // only null becomes an int-typed database null.
            var tmed_seqParameter = tmed_seq.HasValue ?
                new ObjectParameter("tmed_seq", tmed_seq) :
                new ObjectParameter("tmed_seq", typeof(int));

            var typeParameter = type != null ?
                new ObjectParameter("type", type) :
                new ObjectParameter("type", typeof(string));

            // allows_tips is a bool?, so false counts as a value and is sent as false. Only null
            // becomes a bool-typed database null, which gives three distinct inputs for the
            // procedure: true, false and null.
            var allows_tipsParameter = allows_tips.HasValue ?
                new ObjectParameter("allows_tips", allows_tips) :
                new ObjectParameter("allows_tips", typeof(bool));

            // Five parameters go to the import, and the int result is EF's rows-affected count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertTenderTypes", obj_numParameter, nameParameter, tmed_seqParameter, typeParameter, allows_tipsParameter);
        }

        // =========================================================
        // sp_MerchantDeposit
        // =========================================================
        public virtual ObjectResult<sp_MerchantDeposit_Result> sp_MerchantDeposit(string merchantID)
        {
            // A null merchantID sends a string-typed null instead of skipping the call. The
            // procedure runs either way, and what it returns for a null merchant is decided there.
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            // The generic ExecuteFunction maps each returned row onto sp_MerchantDeposit_Result.
            // The ObjectResult can be enumerated only once, so a caller that needs the rows more
            // than once should copy them first, for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_MerchantDeposit_Result>("sp_MerchantDeposit", merchantIDParameter);
        }

        // =========================================================
        // sp_OpenBatchDetail
        // =========================================================
        public virtual ObjectResult<sp_OpenBatchDetail_Result> sp_OpenBatchDetail(Nullable<int> userID, Nullable<bool> isSubUser, Nullable<int> displayStart, Nullable<int> displayLength, string sortCol, string sortDir, string search, string timeZone, Nullable<System.DateTime> from, Nullable<System.DateTime> to, string filterBy, string filterValue, string isPaymentMode, Nullable<int> terminalID)
        {
            // UserID and IsSubUser are forwarded as given. This method does not check them against
            // each other or against any session, so limiting rows to that user is left to the
            // procedure.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));

            // DisplayStart and DisplayLength are forwarded unchanged, with no clamping. For
            // example, displayStart = 20 and displayLength = 10 reach the procedure as 20 and 10,
            // and a negative or zero value is not rejected here. A null for either becomes an
            // int-typed null.
            var displayStartParameter = displayStart.HasValue ?
                new ObjectParameter("DisplayStart", displayStart) :
                new ObjectParameter("DisplayStart", typeof(int));

            var displayLengthParameter = displayLength.HasValue ?
                new ObjectParameter("DisplayLength", displayLength) :
                new ObjectParameter("DisplayLength", typeof(int));

            // SortCol and SortDir are plain strings that are not checked against a set of allowed
            // values here. Whatever text the caller supplies is what the procedure receives as its
            // sort inputs.
            var sortColParameter = sortCol != null ?
                new ObjectParameter("SortCol", sortCol) :
                new ObjectParameter("SortCol", typeof(string));

            var sortDirParameter = sortDir != null ?
                new ObjectParameter("SortDir", sortDir) :
                new ObjectParameter("SortDir", typeof(string));

            // Search passes the caller's text untouched. An empty string stays empty and is not
            // turned into null, so the procedure sees these as two distinct inputs.
            var searchParameter = search != null ?
                new ObjectParameter("Search", search) :
                new ObjectParameter("Search", typeof(string));

            // TimeZone is sent as a string alongside From and To. This method does not convert
            // From or To into that zone, so both dates reach the procedure exactly as the caller
            // built them, including their time of day.
            var timeZoneParameter = timeZone != null ?
                new ObjectParameter("TimeZone", timeZone) :
                new ObjectParameter("TimeZone", typeof(string));

            // From and To fall back to DateTime-typed nulls. An open-ended range is therefore
            // passed as null rather than as DateTime.MinValue or DateTime.MaxValue, and the two
            // ends are independent, so either one alone may be null.
            var fromParameter = from.HasValue ?
                new ObjectParameter("From", from) :
                new ObjectParameter("From", typeof(System.DateTime));

            var toParameter = to.HasValue ?
                new ObjectParameter("To", to) :
                new ObjectParameter("To", typeof(System.DateTime));

            // FilterBy and FilterValue are separate strings with no pairing check. A FilterValue
            // sent with a null FilterBy is forwarded as is.
            var filterByParameter = filterBy != null ?
                new ObjectParameter("FilterBy", filterBy) :
                new ObjectParameter("FilterBy", typeof(string));

            var filterValueParameter = filterValue != null ?
                new ObjectParameter("FilterValue", filterValue) :
                new ObjectParameter("FilterValue", typeof(string));

            // IsPaymentMode is declared as a string, not a bool. The method passes whatever text
            // is given, and the procedure defines which values it accepts.
            var isPaymentModeParameter = isPaymentMode != null ?
                new ObjectParameter("IsPaymentMode", isPaymentMode) :
                new ObjectParameter("IsPaymentMode", typeof(string));

            // TerminalID is an int? whose null becomes an int-typed null. No default terminal is
            // substituted here.
            var terminalIDParameter = terminalID.HasValue ?
                new ObjectParameter("TerminalID", terminalID) :
                new ObjectParameter("TerminalID", typeof(int));

            // Fourteen parameters are bound by name, and each row is mapped onto
            // sp_OpenBatchDetail_Result. The ObjectResult can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_OpenBatchDetail_Result>("sp_OpenBatchDetail", userIDParameter, isSubUserParameter, displayStartParameter, displayLengthParameter, sortColParameter, sortDirParameter, searchParameter, timeZoneParameter, fromParameter, toParameter, filterByParameter, filterValueParameter, isPaymentModeParameter, terminalIDParameter);
        }

        // =========================================================
        // sp_OpenBatchTransactionDetail
        // =========================================================
        public virtual ObjectResult<sp_OpenBatchTransactionDetail_Result> sp_OpenBatchTransactionDetail(Nullable<int> userID, Nullable<bool> isSubUser, Nullable<int> displayStart, Nullable<int> displayLength, string sortCol, string sortDir, string search)
        {
            // This method takes the same first seven arguments as sp_OpenBatchDetail, with the
            // same names and null handling. It has none of the date, filter, time-zone,
            // payment-mode or terminal arguments, so its paging and sorting values are forwarded
            // unchanged in the same way.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));

            var displayStartParameter = displayStart.HasValue ?
                new ObjectParameter("DisplayStart", displayStart) :
                new ObjectParameter("DisplayStart", typeof(int));

            var displayLengthParameter = displayLength.HasValue ?
                new ObjectParameter("DisplayLength", displayLength) :
                new ObjectParameter("DisplayLength", typeof(int));

            var sortColParameter = sortCol != null ?
                new ObjectParameter("SortCol", sortCol) :
                new ObjectParameter("SortCol", typeof(string));

            var sortDirParameter = sortDir != null ?
                new ObjectParameter("SortDir", sortDir) :
                new ObjectParameter("SortDir", typeof(string));

            var searchParameter = search != null ?
                new ObjectParameter("Search", search) :
                new ObjectParameter("Search", typeof(string));

            // Seven parameters are bound by name, and rows are mapped onto
            // sp_OpenBatchTransactionDetail_Result. As with the other query methods, the result
            // can be read only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_OpenBatchTransactionDetail_Result>("sp_OpenBatchTransactionDetail", userIDParameter, isSubUserParameter, displayStartParameter, displayLengthParameter, sortColParameter, sortDirParameter, searchParameter);
        }

        // =========================================================
        // SPGetListRolesPermissions
        // =========================================================
        public virtual ObjectResult<SPGetListRolesPermissions_Result> SPGetListRolesPermissions(Nullable<int> moduleID, Nullable<int> userId)
        {
            // ModuleID and UserId are both int?, and each null becomes an int-typed null. The name
            // string for the second parameter is "UserId", which differs in casing from the
            // "UserID" used by the batch procedures. Keep each method's strings exactly as they
            // are, since they must match this import's own parameter names.
            var moduleIDParameter = moduleID.HasValue ?
                new ObjectParameter("ModuleID", moduleID) :
                new ObjectParameter("ModuleID", typeof(int));

            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            // Rows are mapped onto SPGetListRolesPermissions_Result. The method returns whatever
            // the procedure produces for the given module and user, with no filtering here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SPGetListRolesPermissions_Result>("SPGetListRolesPermissions", moduleIDParameter, userIdParameter);
        }

        // =========================================================
        // SpInvoiceReminderDetails
        // =========================================================
        public virtual ObjectResult<SpInvoiceReminderDetails_Result> SpInvoiceReminderDetails(Nullable<System.DateTime> reminderdate)
        {
            // Reminderdate is a DateTime? that falls back to a DateTime-typed null. The value is
            // not truncated to a date, so any time of day the caller includes is sent with it.
            var reminderdateParameter = reminderdate.HasValue ?
                new ObjectParameter("Reminderdate", reminderdate) :
                new ObjectParameter("Reminderdate", typeof(System.DateTime));

            // Rows are mapped onto SpInvoiceReminderDetails_Result. The ObjectResult can be
            // enumerated only once, so callers that iterate twice should materialize it first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SpInvoiceReminderDetails_Result>("SpInvoiceReminderDetails", reminderdateParameter);
        }
    }
}
