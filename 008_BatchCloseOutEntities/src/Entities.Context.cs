/*
 * Exposes database stored procedures as typed methods on the BatchManagmentEntity context through
 * Entity Framework 6. Each method turns its .NET arguments into ObjectParameter objects: a
 * supplied value is sent as is, and a null argument becomes a parameter that carries only its
 * type. It then runs the procedure through the ObjectContext that sits behind the DbContext.
 * Methods with a result type return an ObjectResult of rows mapped to that type, and the rest
 * return the integer the command reports. None of the shown methods keeps state of its own, so
 * they can be called in any order on a live context.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Wraps one procedure with 36 inputs, and each argument becomes exactly one
        /// ObjectParameter in the same order as the parameter list. Any argument can be null and is
        /// then sent as a database null. An empty string is not null, so it goes through as a
        /// value, not as a null.
        /// </summary>
        public virtual ObjectResult<spManualMerchantEntry_Result> spManualMerchantEntry(string creditDatawireID, string debitDatawireID, string creditMerchantID, string creditTerminalID, string debitMerchantID, string debitTerminalID, string datwireXml, string createdBy, Nullable<bool> isRegistered, Nullable<bool> datawireIsActive, string userName, string password, string firstName, string middleName, string lastName, string address, string emailId, Nullable<bool> userIsActive, string customerNumber, string ecomUrl, string merchantCategoryCode, string merchantZipCode, string countryCode, string currencyCode, string sellerID, Nullable<bool> isTaxesEnables, Nullable<double> municipalTaxs, Nullable<double> saleTax, string merchantTaxID, string merchantNumber, string merchantName, string merchantState, string merchantCity, string merchantZip, string institutionNumber, string controlNumber)
        {
            // The name string must match the parameter name the model declares for this procedure.
            // The type-only branch lets the parameter stay typed as string while carrying no
            // value, so a null creditDatawireID still binds.
            var creditDatawireIDParameter = creditDatawireID != null ?
                new ObjectParameter("CreditDatawireID", creditDatawireID) :
                new ObjectParameter("CreditDatawireID", typeof(string));
    
            var debitDatawireIDParameter = debitDatawireID != null ?
                new ObjectParameter("DebitDatawireID", debitDatawireID) :
                new ObjectParameter("DebitDatawireID", typeof(string));
    
            var creditMerchantIDParameter = creditMerchantID != null ?
                new ObjectParameter("CreditMerchantID", creditMerchantID) :
                new ObjectParameter("CreditMerchantID", typeof(string));
    
            var creditTerminalIDParameter = creditTerminalID != null ?
                new ObjectParameter("CreditTerminalID", creditTerminalID) :
                new ObjectParameter("CreditTerminalID", typeof(string));
    
            var debitMerchantIDParameter = debitMerchantID != null ?
                new ObjectParameter("DebitMerchantID", debitMerchantID) :
                new ObjectParameter("DebitMerchantID", typeof(string));
    
            var debitTerminalIDParameter = debitTerminalID != null ?
                new ObjectParameter("DebitTerminalID", debitTerminalID) :
                new ObjectParameter("DebitTerminalID", typeof(string));
    
            // The name "DatwireXml" is used as it stands, because it must equal the model's
            // parameter name for the value to reach the procedure.
            var datwireXmlParameter = datwireXml != null ?
                new ObjectParameter("DatwireXml", datwireXml) :
                new ObjectParameter("DatwireXml", typeof(string));
    
            var createdByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));
    
            // Nullable bools are tested with HasValue rather than against null. For example,
            // isRegistered = true is sent as true, and an isRegistered with no value becomes a
            // bool-typed parameter holding no value.
            var isRegisteredParameter = isRegistered.HasValue ?
                new ObjectParameter("IsRegistered", isRegistered) :
                new ObjectParameter("IsRegistered", typeof(bool));
    
            var datawireIsActiveParameter = datawireIsActive.HasValue ?
                new ObjectParameter("DatawireIsActive", datawireIsActive) :
                new ObjectParameter("DatawireIsActive", typeof(bool));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            // The password is forwarded exactly as the caller gives it, and this method does not
            // transform it.
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            var firstNameParameter = firstName != null ?
                new ObjectParameter("FirstName", firstName) :
                new ObjectParameter("FirstName", typeof(string));
    
            var middleNameParameter = middleName != null ?
                new ObjectParameter("MiddleName", middleName) :
                new ObjectParameter("MiddleName", typeof(string));
    
            var lastNameParameter = lastName != null ?
                new ObjectParameter("LastName", lastName) :
                new ObjectParameter("LastName", typeof(string));
    
            var addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));
    
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            // Same pattern as the other flags: false is a real value and is sent as false, which
            // is different from passing no value.
            var userIsActiveParameter = userIsActive.HasValue ?
                new ObjectParameter("UserIsActive", userIsActive) :
                new ObjectParameter("UserIsActive", typeof(bool));
    
            var customerNumberParameter = customerNumber != null ?
                new ObjectParameter("CustomerNumber", customerNumber) :
                new ObjectParameter("CustomerNumber", typeof(string));
    
            var ecomUrlParameter = ecomUrl != null ?
                new ObjectParameter("EcomUrl", ecomUrl) :
                new ObjectParameter("EcomUrl", typeof(string));
    
            var merchantCategoryCodeParameter = merchantCategoryCode != null ?
                new ObjectParameter("MerchantCategoryCode", merchantCategoryCode) :
                new ObjectParameter("MerchantCategoryCode", typeof(string));
    
            var merchantZipCodeParameter = merchantZipCode != null ?
                new ObjectParameter("MerchantZipCode", merchantZipCode) :
                new ObjectParameter("MerchantZipCode", typeof(string));
    
            var countryCodeParameter = countryCode != null ?
                new ObjectParameter("CountryCode", countryCode) :
                new ObjectParameter("CountryCode", typeof(string));
    
            var currencyCodeParameter = currencyCode != null ?
                new ObjectParameter("CurrencyCode", currencyCode) :
                new ObjectParameter("CurrencyCode", typeof(string));
    
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            // The name "IsTaxesEnables" is kept as the model declares it.
            var isTaxesEnablesParameter = isTaxesEnables.HasValue ?
                new ObjectParameter("IsTaxesEnables", isTaxesEnables) :
                new ObjectParameter("IsTaxesEnables", typeof(bool));
    
            // For the tax doubles, zero counts as a value. A municipalTaxs of 0.0 is sent as 0,
            // and only a Nullable with no value is sent as null, so a caller that means "unknown"
            // must pass null rather than 0.
            var municipalTaxsParameter = municipalTaxs.HasValue ?
                new ObjectParameter("MunicipalTaxs", municipalTaxs) :
                new ObjectParameter("MunicipalTaxs", typeof(double));
    
            var saleTaxParameter = saleTax.HasValue ?
                new ObjectParameter("SaleTax", saleTax) :
                new ObjectParameter("SaleTax", typeof(double));
    
            var merchantTaxIDParameter = merchantTaxID != null ?
                new ObjectParameter("MerchantTaxID", merchantTaxID) :
                new ObjectParameter("MerchantTaxID", typeof(string));
    
            var merchantNumberParameter = merchantNumber != null ?
                new ObjectParameter("MerchantNumber", merchantNumber) :
                new ObjectParameter("MerchantNumber", typeof(string));
    
            var merchantNameParameter = merchantName != null ?
                new ObjectParameter("MerchantName", merchantName) :
                new ObjectParameter("MerchantName", typeof(string));
    
            var merchantStateParameter = merchantState != null ?
                new ObjectParameter("MerchantState", merchantState) :
                new ObjectParameter("MerchantState", typeof(string));
    
            var merchantCityParameter = merchantCity != null ?
                new ObjectParameter("MerchantCity", merchantCity) :
                new ObjectParameter("MerchantCity", typeof(string));
    
            var merchantZipParameter = merchantZip != null ?
                new ObjectParameter("MerchantZip", merchantZip) :
                new ObjectParameter("MerchantZip", typeof(string));
    
            var institutionNumberParameter = institutionNumber != null ?
                new ObjectParameter("InstitutionNumber", institutionNumber) :
                new ObjectParameter("InstitutionNumber", typeof(string));
    
            // Last of the 36 parameters; it must also be the last argument passed to
            // ExecuteFunction below so the list lines up with the built parameters.
            var controlNumberParameter = controlNumber != null ?
                new ObjectParameter("ControlNumber", controlNumber) :
                new ObjectParameter("ControlNumber", typeof(string));
    
            // Runs the procedure named "spManualMerchantEntry" and maps each returned row to
            // spManualMerchantEntry_Result. The ObjectResult reads rows as it is enumerated and
            // can be enumerated only once, so callers that need the rows twice should copy them,
            // for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spManualMerchantEntry_Result>("spManualMerchantEntry", creditDatawireIDParameter, debitDatawireIDParameter, creditMerchantIDParameter, creditTerminalIDParameter, debitMerchantIDParameter, debitTerminalIDParameter, datwireXmlParameter, createdByParameter, isRegisteredParameter, datawireIsActiveParameter, userNameParameter, passwordParameter, firstNameParameter, middleNameParameter, lastNameParameter, addressParameter, emailIdParameter, userIsActiveParameter, customerNumberParameter, ecomUrlParameter, merchantCategoryCodeParameter, merchantZipCodeParameter, countryCodeParameter, currencyCodeParameter, sellerIDParameter, isTaxesEnablesParameter, municipalTaxsParameter, saleTaxParameter, merchantTaxIDParameter, merchantNumberParameter, merchantNameParameter, merchantStateParameter, merchantCityParameter, merchantZipParameter, institutionNumberParameter, controlNumberParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so nothing is built before the call.
        /// </summary>
        public virtual int spRetrievalChargebackReport()
        {
            // The non-generic ExecuteFunction runs the command at once and returns the row count
            // the database reports, not any rows the procedure selects.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spRetrievalChargebackReport");
        }
    
        /// <summary>
        /// Both filters are optional ints. For example, moduleGroupID = 3 with a null userId sends
        /// 3 and a typed null.
        /// </summary>
        public virtual ObjectResult<SPRolesWithPermissions_Result> SPRolesWithPermissions(Nullable<int> moduleGroupID, Nullable<int> userId)
        {
            var moduleGroupIDParameter = moduleGroupID.HasValue ?
                new ObjectParameter("ModuleGroupID", moduleGroupID) :
                new ObjectParameter("ModuleGroupID", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // The result is mapped to SPRolesWithPermissions_Result and, like the other
            // ObjectResult returns, can be read only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SPRolesWithPermissions_Result>("SPRolesWithPermissions", moduleGroupIDParameter, userIdParameter);
        }
    
        /// <summary>
        /// Takes a string merchant id, not a number. A null merchantId is sent as a string-typed
        /// null.
        /// </summary>
        public virtual ObjectResult<SubMerchant_BrandFee_Result> SubMerchant_BrandFee(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SubMerchant_BrandFee_Result>("SubMerchant_BrandFee", merchantIdParameter);
        }
    
        /// <summary>
        /// Same single string parameter as the method above, bound to a different procedure and
        /// result type.
        /// </summary>
        public virtual ObjectResult<SubMerchant_MonthEndOnetimeFee_Result> SubMerchant_MonthEndOnetimeFee(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SubMerchant_MonthEndOnetimeFee_Result>("SubMerchant_MonthEndOnetimeFee", merchantIdParameter);
        }
    
        /// <summary>
        /// The parameter name here is "merchantID" in this casing, unlike "MerchantId" in the
        /// neighbouring methods. Each string must equal the name declared for its own function
        /// import.
        /// </summary>
        public virtual ObjectResult<SubMerchant_MultipleContactOwnershipInfo_Result> SubMerchant_MultipleContactOwnershipInfo(string merchantID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("merchantID", merchantID) :
                new ObjectParameter("merchantID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SubMerchant_MultipleContactOwnershipInfo_Result>("SubMerchant_MultipleContactOwnershipInfo", merchantIDParameter);
        }
    
        /// <summary>
        /// Same single merchantId pattern, returning SubMerchant_PinDebit_Result rows.
        /// </summary>
        public virtual ObjectResult<SubMerchant_PinDebit_Result> SubMerchant_PinDebit(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SubMerchant_PinDebit_Result>("SubMerchant_PinDebit", merchantIdParameter);
        }
    
        /// <summary>
        /// Mixes built inputs with a caller-supplied ObjectParameter. Unlike the other arguments,
        /// errorMessage is not wrapped here; the caller creates it, with a name and type that match
        /// the procedure, and reads its Value after the call.
        /// </summary>
        public virtual int SubmitSelectBiz(string bizType, Nullable<long> merchantId, ObjectParameter errorMessage)
        {
            var bizTypeParameter = bizType != null ?
                new ObjectParameter("BizType", bizType) :
                new ObjectParameter("BizType", typeof(string));
    
            // merchantId is a long here, while the other merchant ids in this class are strings,
            // so the null case is typed as long.
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));
    
            // Because the non-generic ExecuteFunction executes immediately, any value the
            // procedure writes into errorMessage is available as soon as this returns. The int
            // result is the reported row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SubmitSelectBiz", bizTypeParameter, merchantIdParameter, errorMessage);
        }
    
        /// <summary>
        /// Passes sorting, paging and search settings straight to the procedure. No argument is
        /// checked here, so the sort column, sort order, offset and page size arrive unchanged and
        /// only the procedure decides how they are used.
        /// </summary>
        public virtual ObjectResult<TerminalIdListPaging_Result> TerminalIdListPaging(string sortColumn, string sortOrder, Nullable<int> offsetValue, Nullable<int> pagingSize, string searchTerm)
        {
            // The name "sortColumn" starts lowercase and "SearchTerm" starts uppercase; each must
            // match the model exactly.
            var sortColumnParameter = sortColumn != null ?
                new ObjectParameter("sortColumn", sortColumn) :
                new ObjectParameter("sortColumn", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("sortOrder", sortOrder) :
                new ObjectParameter("sortOrder", typeof(string));
    
            // Offset and page size are ints that may be null. For example, offsetValue = 20 and
            // pagingSize = 10 are sent as 20 and 10, and nothing here rejects a negative value or
            // a zero size.
            var offsetValueParameter = offsetValue.HasValue ?
                new ObjectParameter("OffsetValue", offsetValue) :
                new ObjectParameter("OffsetValue", typeof(int));
    
            var pagingSizeParameter = pagingSize.HasValue ?
                new ObjectParameter("PagingSize", pagingSize) :
                new ObjectParameter("PagingSize", typeof(int));
    
            var searchTermParameter = searchTerm != null ?
                new ObjectParameter("SearchTerm", searchTerm) :
                new ObjectParameter("SearchTerm", typeof(string));
    
            // The five parameters are passed in the order they were built, and the rows are mapped
            // to TerminalIdListPaging_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TerminalIdListPaging_Result>("TerminalIdListPaging", sortColumnParameter, sortOrderParameter, offsetValueParameter, pagingSizeParameter, searchTermParameter);
        }
    
        /// <summary>
        /// A parameterless procedure whose rows map to testDuplicate_Result.
        /// </summary>
        public virtual ObjectResult<testDuplicate_Result> testDuplicate()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<testDuplicate_Result>("testDuplicate");
        }
    
        /// <summary>
        /// Takes one string id under the parameter name "mId". A null mId is sent as a string-typed
        /// null.
        /// </summary>
        public virtual ObjectResult<tiered1_Result> tiered1(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tiered1_Result>("tiered1", mIdParameter);
        }
    
        /// <summary>
        /// All five filters are optional. Each missing one is sent as a typed null, and the
        /// procedure decides what that means.
        /// </summary>
        public virtual ObjectResult<TotalReportData_Result> TotalReportData(Nullable<int> userid, Nullable<bool> isRetail, Nullable<bool> isAdvanceReport, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            // The parameter name "userid" is all lowercase, matching the model's declaration for
            // this procedure.
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            var isAdvanceReportParameter = isAdvanceReport.HasValue ?
                new ObjectParameter("IsAdvanceReport", isAdvanceReport) :
                new ObjectParameter("IsAdvanceReport", typeof(bool));
    
            // The DateTime values are passed as given. This method does no time zone conversion
            // and no range check, so an end before the start reaches the procedure unchanged.
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("startdatetime", startdatetime) :
                new ObjectParameter("startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("enddatetime", enddatetime) :
                new ObjectParameter("enddatetime", typeof(System.DateTime));
    
            // Runs TotalReportData and returns a once-only ObjectResult of TotalReportData_Result
            // rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TotalReportData_Result>("TotalReportData", useridParameter, isRetailParameter, isAdvanceReportParameter, startdatetimeParameter, enddatetimeParameter);
        }
    }
}
