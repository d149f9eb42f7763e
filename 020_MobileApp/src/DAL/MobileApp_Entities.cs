/*
 * Exposes stored procedures of the application database as methods on this Entity Framework
 * context. Each method reaches the underlying ObjectContext and calls ExecuteFunction with the
 * procedure's name. The query procedures return an ObjectResult of a row type, while the two
 * insert procedures return the affected-row count that ExecuteFunction reports. Each argument
 * becomes a named ObjectParameter, and a null string or null nullable value is sent as a typed
 * database NULL. The two merchant-detail inserts share gSMDMasterID: the first insert receives it
 * as a caller-built ObjectParameter whose value can be read after the call, and the second takes
 * it as a plain nullable int.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public partial class MobileApp_Entities : DbContext
    {
        /// <summary>
        /// Runs the procedure with no parameters and maps each row to
        /// sp_Get_GlobalSalesPerformanceReport_Result. ExecuteFunction sends the command when
        /// called, and rows are materialized as the result is enumerated. An ObjectResult can be
        /// enumerated only once, so copy it, for example with ToList, before reading it twice.
        /// </summary>
        public virtual ObjectResult<sp_Get_GlobalSalesPerformanceReport_Result> sp_Get_GlobalSalesPerformanceReport()
        {
            // The cast is needed because DbContext implements IObjectContextAdapter explicitly, so
            // ObjectContext can't be reached through the DbContext type itself; every method below
            // uses the same route.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_Get_GlobalSalesPerformanceReport_Result>("sp_Get_GlobalSalesPerformanceReport");
        }
    
        /// <summary>
        /// Takes no arguments, so which rows come back is decided entirely by the procedure;
        /// nothing here filters by merchant, seller or user.
        /// </summary>
        public virtual ObjectResult<sp_Get_VelteLioedMerchantDetailOne_Result> sp_Get_VelteLioedMerchantDetailOne()
        {
            // Reads the first part of the sponsored-merchant registration records as written by
            // sp_Insert_VelteLioedMerchantDetailOne. Enumerate once and copy if the rows are
            // needed again.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_Get_VelteLioedMerchantDetailOne_Result>("sp_Get_VelteLioedMerchantDetailOne");
        }
    
        /// <summary>
        /// Returns its own result type, separate from the first-part read; nothing in this method
        /// pairs its rows with rows from sp_Get_VelteLioedMerchantDetailOne.
        /// </summary>
        public virtual ObjectResult<sp_Get_VelteLioedMerchantDetailTwo_Result> sp_Get_VelteLioedMerchantDetailTwo()
        {
            // Reads the second part of the registration records, the rows written by
            // sp_Insert_VelteLioedMerchantDetailTwo. Enumerate once and copy if the rows are
            // needed again.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_Get_VelteLioedMerchantDetailTwo_Result>("sp_Get_VelteLioedMerchantDetailTwo");
        }

        /// <summary>
        /// The element type is string, so each returned row is materialized directly as a string
        /// value rather than into a complex result type; the method takes no arguments and has no
        /// filter of its own.
        /// </summary>
        public virtual ObjectResult<string> Sp_GetMerchetIdFromGlobalSponser()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Sp_GetMerchetIdFromGlobalSponser");
        }

        /// <summary>
        /// Passes six paging, sorting and search values to sp_GetMobileInventoryList. How they
        /// select, order and slice rows is decided by the procedure, so this method adds no
        /// defaults or range checks: for example, a negative displayStart or a zero displayLength
        /// is sent unchanged.
        /// </summary>
        public virtual ObjectResult<sp_GetMobileInventoryList_Result> sp_GetMobileInventoryList(Nullable<int> parent_UserID, Nullable<int> displayLength, Nullable<int> displayStart, Nullable<int> sortCol, string sortDir, string search)
        {
            // A value-less ObjectParameter is built with the CLR type because the type can't be
            // inferred from a null value. With parent_UserID null, the procedure still receives
            // the parameter, as an int-typed database NULL.
            var parent_UserIDParameter = parent_UserID.HasValue ?
                new ObjectParameter("Parent_UserID", parent_UserID) :
                new ObjectParameter("Parent_UserID", typeof(int));

            // DisplayLength and DisplayStart are sent exactly as given and this method does no
            // arithmetic on them, so any conversion from a page number to an offset belongs to the
            // caller or the procedure.
            var displayLengthParameter = displayLength.HasValue ?
                new ObjectParameter("DisplayLength", displayLength) :
                new ObjectParameter("DisplayLength", typeof(int));

            var displayStartParameter = displayStart.HasValue ?
                new ObjectParameter("DisplayStart", displayStart) :
                new ObjectParameter("DisplayStart", typeof(int));

            var sortColParameter = sortCol.HasValue ?
                new ObjectParameter("SortCol", sortCol) :
                new ObjectParameter("SortCol", typeof(int));

            // Strings are tested only against null, so an empty sortDir reaches the procedure as
            // an empty string, not NULL; only a null reference becomes a database null.
            var sortDirParameter = sortDir != null ?
                new ObjectParameter("SortDir", sortDir) :
                new ObjectParameter("SortDir", typeof(string));

            // The same rule applies to search: passing "" sends an empty string, while passing
            // null sends NULL, and the procedure may treat the two differently, so callers meaning
            // "no filter" should choose one consistently.
            var searchParameter = search != null ?
                new ObjectParameter("Search", search) :
                new ObjectParameter("Search", typeof(string));

            // Values are tied to the function import's parameters by the names given to each
            // ObjectParameter, so renaming one here without matching the model makes the call
            // fail.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_GetMobileInventoryList_Result>("sp_GetMobileInventoryList", parent_UserIDParameter, displayLengthParameter, displayStartParameter, sortColParameter, sortDirParameter, searchParameter);
        }
    
        /// <summary>
        /// Sends an optional date window, a page start and end, and a user id. Nothing here checks
        /// that startDateTime precedes endDateTime or that pageStart is at most pageEnd, so
        /// reversed values reach the procedure as given.
        /// </summary>
        public virtual ObjectResult<SP_GetTortaNorRequestResponseData_Result> SP_GetTortaNorRequestResponseData(Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime, Nullable<int> pageStart, Nullable<int> pageEnd, Nullable<int> userID)
        {
            // A null start or end becomes a DateTime-typed database NULL. For example, passing
            // only endDateTime sends StartDateTime as NULL and EndDateTime with its value.
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));
    
            // PageStart and PageEnd are built as two independent nullable ints, so one can be null
            // while the other carries a value.
            var pageStartParameter = pageStart.HasValue ?
                new ObjectParameter("PageStart", pageStart) :
                new ObjectParameter("PageStart", typeof(int));
    
            var pageEndParameter = pageEnd.HasValue ?
                new ObjectParameter("PageEnd", pageEnd) :
                new ObjectParameter("PageEnd", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            // Five parameters are passed and the rows are bound to
            // SP_GetTortaNorRequestResponseData_Result; like every ObjectResult here, the result
            // can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_GetTortaNorRequestResponseData_Result>("SP_GetTortaNorRequestResponseData", startDateTimeParameter, endDateTimeParameter, pageStartParameter, pageEndParameter, userIDParameter);
        }
    
        /// <summary>
        /// Wraps SQL Server's database-diagram procedure for a single diagram's definition.
        /// diagramname and owner_id follow the same null rule, so omitting owner_id sends NULL and
        /// leaves it to the procedure to work out the owner.
        /// </summary>
        public virtual ObjectResult<sp_helpdiagramdefinition_Result> sp_helpdiagramdefinition(string diagramname, Nullable<int> owner_id)
        {
            var diagramnameParameter = diagramname != null ?
                new ObjectParameter("diagramname", diagramname) :
                new ObjectParameter("diagramname", typeof(string));
    
            var owner_idParameter = owner_id.HasValue ?
                new ObjectParameter("owner_id", owner_id) :
                new ObjectParameter("owner_id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_helpdiagramdefinition_Result>("sp_helpdiagramdefinition", diagramnameParameter, owner_idParameter);
        }
    
        /// <summary>
        /// Takes the same two parameters as sp_helpdiagramdefinition but maps rows to a different
        /// result type; either argument may be null, which sends NULL for that parameter.
        /// </summary>
        public virtual ObjectResult<sp_helpdiagrams_Result> sp_helpdiagrams(string diagramname, Nullable<int> owner_id)
        {
            var diagramnameParameter = diagramname != null ?
                new ObjectParameter("diagramname", diagramname) :
                new ObjectParameter("diagramname", typeof(string));
    
            var owner_idParameter = owner_id.HasValue ?
                new ObjectParameter("owner_id", owner_id) :
                new ObjectParameter("owner_id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_helpdiagrams_Result>("sp_helpdiagrams", diagramnameParameter, owner_idParameter);
        }
    
        /// <summary>
        /// Sends the first part of a registration record. Thirty-three parameters are built here
        /// from the arguments, and gSMDMasterID is passed through as the caller's own
        /// ObjectParameter, making thirty-four in all. The method returns the affected-row count
        /// from ExecuteFunction, not any key.
        /// </summary>
        public virtual int sp_Insert_VelteLioedMerchantDetailOne(string recordType, Nullable<int> recordNumber, string sellerID, string sellerLegalName, string sellerDBAName, string sellerBusinessRegistrationNumber, string sellerMCC, string sellerStreetAddress1, string sellerCityName, string sellerRegionCode, string sellerPostalCode, string sellerCountryCode, string sellerBusinessPhoneNumber, string sellerCurrencyCode, string authorizedSignerFirstName, string authorizedSignerLastName, string language, string significantOwner1FirstName, string significantOwner1LastName, string significantOwner1IdentificationNumber, Nullable<long> significantOwner1DateofBirth, string significantOwner1StreetAddress1, string significantOwner1CityName, string significantOwner1RegionCode, string significantOwner1PostalCode, string significantOwner1CountryCode, string marketingIndicator, string ownershipTypeIndicator, string sellerTransactingIndicator, string authorizedSignerTitle, string applicationName, string industrySENumber, ObjectParameter gSMDMasterID, string sellerEmail)
        {
            // Every argument below becomes a named parameter in the same way: a null string or
            // null nullable becomes a typed database NULL, while an empty string is sent as an
            // empty string.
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
    
            // The date of birth is sent as a long with no conversion in this method; a null value
            // sends a long-typed NULL.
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
    
            // gSMDMasterID is handed to ExecuteFunction unchanged, so its name and type are
            // whatever the caller set, and they must match what the function import expects. After
            // execution, EF writes any output value for that parameter into the object's Value,
            // which is where a caller can read the id to pass to the second insert.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_Insert_VelteLioedMerchantDetailOne", recordTypeParameter, recordNumberParameter, sellerIDParameter, sellerLegalNameParameter, sellerDBANameParameter, sellerBusinessRegistrationNumberParameter, sellerMCCParameter, sellerStreetAddress1Parameter, sellerCityNameParameter, sellerRegionCodeParameter, sellerPostalCodeParameter, sellerCountryCodeParameter, sellerBusinessPhoneNumberParameter, sellerCurrencyCodeParameter, authorizedSignerFirstNameParameter, authorizedSignerLastNameParameter, languageParameter, significantOwner1FirstNameParameter, significantOwner1LastNameParameter, significantOwner1IdentificationNumberParameter, significantOwner1DateofBirthParameter, significantOwner1StreetAddress1Parameter, significantOwner1CityNameParameter, significantOwner1RegionCodeParameter, significantOwner1PostalCodeParameter, significantOwner1CountryCodeParameter, marketingIndicatorParameter, ownershipTypeIndicatorParameter, sellerTransactingIndicatorParameter, authorizedSignerTitleParameter, applicationNameParameter, industrySENumberParameter, gSMDMasterID, sellerEmailParameter);
        }
    
        /// <summary>
        /// Writes the second part of the registration record, tied to the first by gSMDMasterID.
        /// Unlike the first insert, this one takes the key as a plain nullable int, so pass the
        /// value read back from sp_Insert_VelteLioedMerchantDetailOne; calling this before the
        /// first insert has run leaves no key to link to.
        /// </summary>
        public virtual int sp_Insert_VelteLioedMerchantDetailTwo(string recordType, Nullable<int> recordNumber, string sellerID, Nullable<long> authorizedSignerDateofBirth, string authorizedSignerCountryCode, Nullable<long> significantOwner2DateofBirth, Nullable<long> significantOwner3DateofBirth, Nullable<long> significantOwner4DateofBirth, string salesChannelIndicator, string salesChannelName, string salesRepresentativeID, string iSORegistrationNumber, string sellersStatus, string sellersStartDate, string sellersChargeVolume, string sellersTransactionCount, string sellersChargebackCount, string sellersChargebackAmount, string applicationName, Nullable<int> gSMDMasterID)
        {
            // Twenty parameters are built here, each from an argument. Unlike the first insert,
            // this includes GSMDMasterID, which is built from the int argument rather than
            // supplied as an ObjectParameter.
            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));
    
            var recordNumberParameter = recordNumber.HasValue ?
                new ObjectParameter("RecordNumber", recordNumber) :
                new ObjectParameter("RecordNumber", typeof(int));
    
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            var authorizedSignerDateofBirthParameter = authorizedSignerDateofBirth.HasValue ?
                new ObjectParameter("AuthorizedSignerDateofBirth", authorizedSignerDateofBirth) :
                new ObjectParameter("AuthorizedSignerDateofBirth", typeof(long));
    
            var authorizedSignerCountryCodeParameter = authorizedSignerCountryCode != null ?
                new ObjectParameter("AuthorizedSignerCountryCode", authorizedSignerCountryCode) :
                new ObjectParameter("AuthorizedSignerCountryCode", typeof(string));
    
            // Owners 2 to 4 appear in this part only through their dates of birth, and each is
            // handled independently: for example, passing only significantOwner2DateofBirth sends
            // owners 3 and 4 as long-typed NULLs.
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
    
            // The start date, charge volume and counts are strings in this signature, so they
            // reach the procedure as text exactly as given; no parsing or formatting happens in
            // this method.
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
    
            // A null gSMDMasterID sends an int-typed NULL, and the insert still runs without a
            // link value. Passing the id read back from the first insert's ObjectParameter is what
            // ties the two parts together.
            var gSMDMasterIDParameter = gSMDMasterID.HasValue ?
                new ObjectParameter("GSMDMasterID", gSMDMasterID) :
                new ObjectParameter("GSMDMasterID", typeof(int));
    
            // Returns the affected-row count from ExecuteFunction. Nothing is read back from
            // GSMDMasterID here, because that parameter is built inside this method and the caller
            // never sees it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_Insert_VelteLioedMerchantDetailTwo", recordTypeParameter, recordNumberParameter, sellerIDParameter, authorizedSignerDateofBirthParameter, authorizedSignerCountryCodeParameter, significantOwner2DateofBirthParameter, significantOwner3DateofBirthParameter, significantOwner4DateofBirthParameter, salesChannelIndicatorParameter, salesChannelNameParameter, salesRepresentativeIDParameter, iSORegistrationNumberParameter, sellersStatusParameter, sellersStartDateParameter, sellersChargeVolumeParameter, sellersTransactionCountParameter, sellersChargebackCountParameter, sellersChargebackAmountParameter, applicationNameParameter, gSMDMasterIDParameter);
        }
    }
}
