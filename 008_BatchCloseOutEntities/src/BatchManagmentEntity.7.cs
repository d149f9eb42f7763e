/*
 * Runs database stored procedures through an Entity Framework DbContext, so callers can invoke
 * them with ordinary C# arguments. Each method wraps every argument in a named ObjectParameter,
 * using a typed NULL when the argument is null. It then calls ObjectContext.ExecuteFunction with
 * the procedure's function-import name. Methods with a result type return an ObjectResult of
 * generated row objects, and the others return the int that ExecuteFunction reports. No state is
 * kept between calls beyond the context itself, and the code checks none of the argument values
 * before sending them.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace BatchCloseOut.Entities
{
    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Runs SP_GetSingleMID with no parameters and maps its rows to SP_GetSingleMID_Result. The
        /// returned ObjectResult is read from the database as it is enumerated and can be
        /// enumerated only once; a second pass throws, so a caller that needs the rows twice should
        /// copy them first, for example with ToList.
        /// </summary>
        public virtual ObjectResult<SP_GetSingleMID_Result> SP_GetSingleMID()
        {
            // DbContext does not expose ExecuteFunction itself, so the context is cast to
            // IObjectContextAdapter to reach the underlying ObjectContext. The string must match a
            // function import in the model, or the call fails at run time rather than at compile
            // time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_GetSingleMID_Result>("SP_GetSingleMID");
        }

        /// <summary>
        /// Runs SP_GetTotalReportIxdara for one user id and returns its rows. uSERID is passed
        /// through unchanged, so null, zero and negative ids all reach the procedure as given.
        /// </summary>
        public virtual ObjectResult<SP_GetTotalReportIxdara_Result> SP_GetTotalReportIxdara(Nullable<int> uSERID)
        {
            // With a value, for example uSERID = 42, the parameter carries 42. With null it is
            // built from typeof(int) alone, so its value stays null and the database receives a
            // NULL of integer type rather than an untyped parameter. The name "USERID" must match
            // the parameter name in the model.
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            // As with SP_GetSingleMID, the ObjectResult returned here can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_GetTotalReportIxdara_Result>("SP_GetTotalReportIxdara", uSERIDParameter);
        }

        /// <summary>
        /// Runs sp_GetTransactionList with nineteen arguments and returns its rows as
        /// sp_GetTransactionList_Result. Each argument may be left empty: value types arrive as
        /// Nullable and strings may be null, and all nineteen go through the same null-or-value
        /// wrapping. Nothing is validated here, so values such as displayStart = -1, displayLength
        /// = 0, a from later than to, or an unrecognised sortDir string are passed to the database
        /// exactly as received.
        /// </summary>
        public virtual ObjectResult<sp_GetTransactionList_Result> sp_GetTransactionList(Nullable<int> userID, Nullable<bool> isSubUser, Nullable<int> displayStart, Nullable<int> displayLength, string sortCol, string sortDir, string timeZone, Nullable<System.DateTime> from, Nullable<System.DateTime> to, string search, string employee, string paymentMethod, string paymentType, string searchType, string searchBy, string cardType, string shiftReport, string tipAdjusted, string platform)
        {
            // Nullable value types are tested with HasValue, while the string arguments further
            // down are compared against null. Both routes end in either a parameter carrying the
            // value or a NULL typed as the declared CLR type.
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

            // A non-null string is sent unchanged, so an empty string reaches the procedure as an
            // empty value, not as NULL. Only a null reference becomes a NULL parameter typed as
            // string.
            var sortColParameter = sortCol != null ?
                new ObjectParameter("SortCol", sortCol) :
                new ObjectParameter("SortCol", typeof(string));

            var sortDirParameter = sortDir != null ?
                new ObjectParameter("SortDir", sortDir) :
                new ObjectParameter("SortDir", typeof(string));

            var timeZoneParameter = timeZone != null ?
                new ObjectParameter("TimeZone", timeZone) :
                new ObjectParameter("TimeZone", typeof(string));

            // from and to are sent as DateTime values with no time-zone conversion in this code.
            // The timeZone string is a separate parameter, and nothing here applies it to these
            // dates.
            var fromParameter = from.HasValue ?
                new ObjectParameter("From", from) :
                new ObjectParameter("From", typeof(System.DateTime));

            var toParameter = to.HasValue ?
                new ObjectParameter("To", to) :
                new ObjectParameter("To", typeof(System.DateTime));

            var searchParameter = search != null ?
                new ObjectParameter("Search", search) :
                new ObjectParameter("Search", typeof(string));

            var employeeParameter = employee != null ?
                new ObjectParameter("Employee", employee) :
                new ObjectParameter("Employee", typeof(string));

            var paymentMethodParameter = paymentMethod != null ?
                new ObjectParameter("PaymentMethod", paymentMethod) :
                new ObjectParameter("PaymentMethod", typeof(string));

            var paymentTypeParameter = paymentType != null ?
                new ObjectParameter("PaymentType", paymentType) :
                new ObjectParameter("PaymentType", typeof(string));

            var searchTypeParameter = searchType != null ?
                new ObjectParameter("SearchType", searchType) :
                new ObjectParameter("SearchType", typeof(string));

            var searchByParameter = searchBy != null ?
                new ObjectParameter("SearchBy", searchBy) :
                new ObjectParameter("SearchBy", typeof(string));

            var cardTypeParameter = cardType != null ?
                new ObjectParameter("CardType", cardType) :
                new ObjectParameter("CardType", typeof(string));

            var shiftReportParameter = shiftReport != null ?
                new ObjectParameter("ShiftReport", shiftReport) :
                new ObjectParameter("ShiftReport", typeof(string));

            var tipAdjustedParameter = tipAdjusted != null ?
                new ObjectParameter("TipAdjusted", tipAdjusted) :
                new ObjectParameter("TipAdjusted", typeof(string));

            var platformParameter = platform != null ?
                new ObjectParameter("Platform", platform) :
                new ObjectParameter("Platform", typeof(string));

            // Each name string above must match the corresponding function-import parameter in the
            // model, and each typeof must agree with that parameter's type. A misspelt name or a
            // mismatched type surfaces only when this line executes.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_GetTransactionList_Result>("sp_GetTransactionList", userIDParameter, isSubUserParameter, displayStartParameter, displayLengthParameter, sortColParameter, sortDirParameter, timeZoneParameter, fromParameter, toParameter, searchParameter, employeeParameter, paymentMethodParameter, paymentTypeParameter, searchTypeParameter, searchByParameter, cardTypeParameter, shiftReportParameter, tipAdjustedParameter, platformParameter);
        }

        /// <summary>
        /// Runs Sp_GetUser without parameters and returns only the int from the non-generic
        /// ExecuteFunction, which is the number of rows reported as affected. Any rows the
        /// procedure selects are neither mapped nor returned to the caller.
        /// </summary>
        public virtual int Sp_GetUser()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sp_GetUser");
        }

        /// <summary>
        /// Takes no arguments and returns Sp_GetUserRole_Result rows in a single-pass ObjectResult,
        /// like SP_GetSingleMID.
        /// </summary>
        public virtual ObjectResult<Sp_GetUserRole_Result> Sp_GetUserRole()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Sp_GetUserRole_Result>("Sp_GetUserRole");
        }

        /// <summary>
        /// Runs sp_Insert_VelteLioedMerchantDetailOne with thirty-four arguments and returns
        /// ExecuteFunction's affected-row count. Thirty-three of them are wrapped here by the usual
        /// null rule. gSMDMasterID is an ObjectParameter built by the caller and passed through
        /// untouched, so its name, type and value are whatever the caller set. If the function
        /// import declares it as an output, EF writes the returned value into that same object, and
        /// the caller reads it from its own reference after the call.
        /// </summary>
        public virtual int sp_Insert_VelteLioedMerchantDetailOne(string recordType, Nullable<int> recordNumber, string sellerID, string sellerLegalName, string sellerDBAName, string sellerBusinessRegistrationNumber, string sellerMCC, string sellerStreetAddress1, string sellerCityName, string sellerRegionCode, string sellerPostalCode, string sellerCountryCode, string sellerBusinessPhoneNumber, string sellerCurrencyCode, string authorizedSignerFirstName, string authorizedSignerLastName, string language, string significantOwner1FirstName, string significantOwner1LastName, string significantOwner1IdentificationNumber, Nullable<long> significantOwner1DateofBirth, string significantOwner1StreetAddress1, string significantOwner1CityName, string significantOwner1RegionCode, string significantOwner1PostalCode, string significantOwner1CountryCode, string marketingIndicator, string ownershipTypeIndicator, string sellerTransactingIndicator, string authorizedSignerTitle, string applicationName, string industrySENumber, ObjectParameter gSMDMasterID, string sellerEmail)
        {
            // String fields are sent verbatim, with no trimming, case change or length check in
            // this code. Only a null reference turns into a typed NULL.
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

            // significantOwner1DateofBirth is a long rather than a DateTime, so whatever number
            // the caller supplies is sent unchanged. A null becomes a NULL typed as long.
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

            var marketingIndicatorParameter = marketingIndicator != null ?
                new ObjectParameter("MarketingIndicator", marketingIndicator) :
                new ObjectParameter("MarketingIndicator", typeof(string));

            var ownershipTypeIndicatorParameter = ownershipTypeIndicator != null ?
                new ObjectParameter("OwnershipTypeIndicator", ownershipTypeIndicator) :
                new ObjectParameter("OwnershipTypeIndicator", typeof(string));

            var sellerTransactingIndicatorParameter = sellerTransactingIndicator != null ?
                new ObjectParameter("SellerTransactingIndicator", sellerTransactingIndicator) :
                new ObjectParameter("SellerTransactingIndicator", typeof(string));

            var authorizedSignerTitleParameter = authorizedSignerTitle != null ?
                new ObjectParameter("AuthorizedSignerTitle", authorizedSignerTitle) :
                new ObjectParameter("AuthorizedSignerTitle", typeof(string));

            var applicationNameParameter = applicationName != null ?
                new ObjectParameter("ApplicationName", applicationName) :
                new ObjectParameter("ApplicationName", typeof(string));

            var industrySENumberParameter = industrySENumber != null ?
                new ObjectParameter("IndustrySENumber", industrySENumber) :
                new ObjectParameter("IndustrySENumber", typeof(string));

            var sellerEmailParameter = sellerEmail != null ?
                new ObjectParameter("SellerEmail", sellerEmail) :
                new ObjectParameter("SellerEmail", typeof(string));

            // The local parameters exist only inside this call, so gSMDMasterID is the only
            // argument through which a value set by the procedure can reach the caller. The int
            // returned is a row count, not an id.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_Insert_VelteLioedMerchantDetailOne", recordTypeParameter, recordNumberParameter, sellerIDParameter, sellerLegalNameParameter, sellerDBANameParameter, sellerBusinessRegistrationNumberParameter, sellerMCCParameter, sellerStreetAddress1Parameter, sellerCityNameParameter, sellerRegionCodeParameter, sellerPostalCodeParameter, sellerCountryCodeParameter, sellerBusinessPhoneNumberParameter, sellerCurrencyCodeParameter, authorizedSignerFirstNameParameter, authorizedSignerLastNameParameter, languageParameter, significantOwner1FirstNameParameter, significantOwner1LastNameParameter, significantOwner1IdentificationNumberParameter, significantOwner1DateofBirthParameter, significantOwner1StreetAddress1Parameter, significantOwner1CityNameParameter, significantOwner1RegionCodeParameter, significantOwner1PostalCodeParameter, significantOwner1CountryCodeParameter, marketingIndicatorParameter, ownershipTypeIndicatorParameter, sellerTransactingIndicatorParameter, authorizedSignerTitleParameter, applicationNameParameter, industrySENumberParameter, gSMDMasterID, sellerEmailParameter);
        }

        /// <summary>
        /// Runs sp_Insert_VelteLioedMerchantDetailTwo with twenty arguments and returns
        /// ExecuteFunction's affected-row count. Unlike the first method, gSMDMasterID here is a
        /// plain Nullable&lt;int&gt; wrapped like the other arguments, so it only carries a value
        /// into the call. To pass on a value taken from the first method's ObjectParameter, the
        /// caller must cast its Value to int?.
        /// </summary>
        public virtual int sp_Insert_VelteLioedMerchantDetailTwo(string recordType, Nullable<int> recordNumber, string sellerID, Nullable<long> authorizedSignerDateofBirth, string authorizedSignerCountryCode, Nullable<long> significantOwner2DateofBirth, Nullable<long> significantOwner3DateofBirth, Nullable<long> significantOwner4DateofBirth, string salesChannelIndicator, string salesChannelName, string salesRepresentativeID, string iSORegistrationNumber, string sellersStatus, string sellersStartDate, string sellersChargeVolume, string sellersTransactionCount, string sellersChargebackCount, string sellersChargebackAmount, string applicationName, Nullable<int> gSMDMasterID)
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

            // The four date-of-birth arguments are longs, as in the first method, and each follows
            // the HasValue rule on its own. For example, owners 3 and 4 left null become two NULLs
            // typed as long while owner 2 keeps its value.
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

            // sellersStartDate and the charge volume, transaction count, chargeback count and
            // chargeback amount that follow are all strings. Their format is whatever the caller
            // produced, because this code does no parsing, rounding or culture handling.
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

            var applicationNameParameter = applicationName != null ?
                new ObjectParameter("ApplicationName", applicationName) :
                new ObjectParameter("ApplicationName", typeof(string));

            // A null gSMDMasterID is sent as a NULL typed as int, while 0 is sent as a real 0, so
            // the procedure can tell the two cases apart.
            var gSMDMasterIDParameter = gSMDMasterID.HasValue ?
                new ObjectParameter("GSMDMasterID", gSMDMasterID) :
                new ObjectParameter("GSMDMasterID", typeof(int));

            // Parameters are listed in declaration order; as in the other methods, each must still
            // match the model's parameter by name and type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_Insert_VelteLioedMerchantDetailTwo", recordTypeParameter, recordNumberParameter, sellerIDParameter, authorizedSignerDateofBirthParameter, authorizedSignerCountryCodeParameter, significantOwner2DateofBirthParameter, significantOwner3DateofBirthParameter, significantOwner4DateofBirthParameter, salesChannelIndicatorParameter, salesChannelNameParameter, salesRepresentativeIDParameter, iSORegistrationNumberParameter, sellersStatusParameter, sellersStartDateParameter, sellersChargeVolumeParameter, sellersTransactionCountParameter, sellersChargebackCountParameter, sellersChargebackAmountParameter, applicationNameParameter, gSMDMasterIDParameter);
        }

        /// <summary>
        /// Runs sp_InsertGiftCardItem for one user id and returns the affected-row count from
        /// ExecuteFunction. A null userID becomes a NULL typed as int, while 0 or a negative id is
        /// sent as given.
        /// </summary>
        public virtual int sp_InsertGiftCardItem(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // No result type is requested, so any rows the procedure selects are not returned to
            // the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertGiftCardItem", userIDParameter);
        }
    }
}
