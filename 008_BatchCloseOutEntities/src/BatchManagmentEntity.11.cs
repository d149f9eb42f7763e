/*
 * Gives the batch close-out code typed C# calls into stored procedures, all through the Entity
 * Framework 6 ObjectContext that this DbContext wraps. Each method follows the same steps: it
 * wraps every argument in an ObjectParameter, then passes the procedure name and those parameters
 * to ExecuteFunction. A null argument still produces a parameter, but one built from its CLR type
 * only, so the procedure receives a typed NULL. Most methods return an ObjectResult that maps each
 * row onto a result class by column name. The rest return only the integer that ExecuteFunction
 * reports.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class BatchManagmentEntity : DbContext
    {
        
        /// <summary>
        /// Calls usp_GetACHUserdetails and yields one nullable int for each returned row. The
        /// caller builds and owns result, which goes to the procedure as a sixth parameter. EF
        /// fills in the Value of an output parameter only after the returned ObjectResult has been
        /// fully read or disposed. Read result.Value before that and it does not yet hold the
        /// procedure's output.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> usp_GetACHUserdetails(Nullable<int> userID, string userName, Nullable<decimal> amount, Nullable<System.DateTime> startDate, string recurringType, ObjectParameter result)
        {
            // Each argument uses one of two forms. With a value, the parameter carries that value,
            // and the value's type sets the parameter type. With no value, the parameter is built
            // from typeof(int) and has no value, so EF can still give it a type and send NULL. For
            // example, userID 42 sends 42, while userID null sends an int-typed NULL.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var amountParameter = amount.HasValue ?
                new ObjectParameter("amount", amount) :
                new ObjectParameter("amount", typeof(decimal));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var recurringTypeParameter = recurringType != null ?
                new ObjectParameter("RecurringType", recurringType) :
                new ObjectParameter("RecurringType", typeof(string));
    
            // The function name and the parameter names must match the function import in the
            // entity model, or EF cannot map the call. The parameters here mix casing, such as
            // UserID beside amount and startDate, and each name is kept exactly as the model
            // declares it. The returned ObjectResult can be enumerated only once and keeps its
            // data reader open until it is read to the end or disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_GetACHUserdetails", userIDParameter, userNameParameter, amountParameter, startDateParameter, recurringTypeParameter, result);
        }
    
        /// <summary>
        /// Looks up rows by a string BoardingRefId. A null boardingRefId is passed as a
        /// string-typed NULL rather than left out, so the procedure always receives its single
        /// parameter.
        /// </summary>
        public virtual ObjectResult<usp_GetACHUserValuesForBoardingRefId_Result> usp_GetACHUserValuesForBoardingRefId(string boardingRefId)
        {
            var boardingRefIdParameter = boardingRefId != null ?
                new ObjectParameter("BoardingRefId", boardingRefId) :
                new ObjectParameter("BoardingRefId", typeof(string));

            // Executes when this call is made, not when the result is first enumerated. A second
            // enumeration of the returned ObjectResult throws, so callers that need the rows twice
            // must copy them into a list first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetACHUserValuesForBoardingRefId_Result>("usp_GetACHUserValuesForBoardingRefId", boardingRefIdParameter);
        }
    
        /// <summary>
        /// Passes type to USP_GetActiveMerchants as its Type parameter. Filtering by that value
        /// happens inside the procedure; this method only forwards the string or a typed NULL.
        /// </summary>
        public virtual ObjectResult<USP_GetActiveMerchants_Result> USP_GetActiveMerchants(string type)
        {
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetActiveMerchants_Result>("USP_GetActiveMerchants", typeParameter);
        }

        /// <summary>
        /// Paged and sorted form of the active-merchant query. All six arguments are forwarded
        /// unchanged, with no range or content checks on this side. The sort column, sort order,
        /// offset, page size and search term reach the procedure exactly as the caller supplied
        /// them.
        /// </summary>
        public virtual ObjectResult<USP_GetActiveMerchantsPaging_Result> USP_GetActiveMerchantsPaging(string type, string sortColumn, string sortOrder, Nullable<int> offsetValue, Nullable<int> pagingSize, string searchTerm)
        {
            ObjectParameter typeParameter = type != null ?
                  new ObjectParameter("Type", type) :
                  new ObjectParameter("Type", typeof(string));

            ObjectParameter sortColumnParameter = sortColumn != null ?
               new ObjectParameter("sortColumn", sortColumn) :
               new ObjectParameter("sortColumn", typeof(string));

            ObjectParameter sortOrderParameter = sortOrder != null ?
              new ObjectParameter("sortOrder", sortOrder) :
              new ObjectParameter("sortOrder", typeof(string));

            // A null offsetValue or pagingSize becomes an int-typed NULL, not zero. Whatever the
            // procedure does with a missing offset or page size is decided there, not in this
            // method.
            ObjectParameter offsetValueParameter = offsetValue.HasValue ?
                new ObjectParameter("OffsetValue", offsetValue) :
                new ObjectParameter("OffsetValue", typeof(int));

            ObjectParameter pagingSizeParameter = pagingSize.HasValue ?
                new ObjectParameter("PagingSize", pagingSize) :
                new ObjectParameter("PagingSize", typeof(int));

            ObjectParameter searchTermParameter = searchTerm != null ?
              new ObjectParameter("SearchTerm", searchTerm) :
              new ObjectParameter("SearchTerm", typeof(string));

            // The parameters are passed in the same order as they were built, though EF binds them
            // by name to the function import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetActiveMerchantsPaging_Result>("USP_GetActiveMerchantsPaging", typeParameter, sortColumnParameter, sortOrderParameter, offsetValueParameter, pagingSizeParameter, searchTermParameter);
        }

        /// <summary>
        /// Takes merchantId as a nullable long and locationNumber as a nullable int. Their
        /// parameter types follow: a value keeps its own type, and a null becomes a NULL of type
        /// long or int respectively.
        /// </summary>
        public virtual ObjectResult<usp_GetAddonMonthEndData_Result> usp_GetAddonMonthEndData(Nullable<long> merchantId, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId.HasValue ?
               new ObjectParameter("merchantId", merchantId) :
               new ObjectParameter("merchantId", typeof(long));
            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("locationNumber", locationNumber) :
                new ObjectParameter("locationNumber", typeof(int));
            // Rows map onto usp_GetAddonMonthEndData_Result by column name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAddonMonthEndData_Result>("usp_GetAddonMonthEndData", merchantIdParameter, locationNumberParameter);
        }
    
        /// <summary>
        /// Same parameter shape as usp_GetAddonMonthEndData above: a merchant id and a location
        /// number, each of which can be a typed NULL. It calls a different procedure and returns a
        /// different result type.
        /// </summary>
        public virtual ObjectResult<usp_GetAddonOneTimeData_Result> usp_GetAddonOneTimeData(Nullable<long> merchantId, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId.HasValue ?
                 new ObjectParameter("merchantId", merchantId) :
                 new ObjectParameter("merchantId", typeof(long));
            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("locationNumber", locationNumber) :
                new ObjectParameter("locationNumber", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAddonOneTimeData_Result>("usp_GetAddonOneTimeData", merchantIdParameter, locationNumberParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction receives only the function name, with no
        /// parameters.
        /// </summary>
        public virtual ObjectResult<usp_GetAddonsData_Result> usp_GetAddonsData()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAddonsData_Result>("usp_GetAddonsData");
        }
    
        /// <summary>
        /// Takes only a nullable merchant id, sent as long, unlike usp_GetAddonsData, which takes
        /// no parameters at all.
        /// </summary>
        public virtual ObjectResult<usp_GetAddonsDatas_Result> usp_GetAddonsDatas(Nullable<long> merchantId)
        {
            var merchantIdParameter = merchantId.HasValue ?
                 new ObjectParameter("merchantId", merchantId) :
                 new ObjectParameter("merchantId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAddonsDatas_Result>("usp_GetAddonsDatas", merchantIdParameter);
        }
    
        /// <summary>
        /// A null isMonthly is sent as a bool-typed NULL, not as false. The procedure can therefore
        /// tell "not given" apart from an explicit false.
        /// </summary>
        public virtual ObjectResult<USP_GetAllApprovedMerchant_Result> USP_GetAllApprovedMerchant(Nullable<bool> isMonthly)
        {
            var isMonthlyParameter = isMonthly.HasValue ?
                new ObjectParameter("IsMonthly", isMonthly) :
                new ObjectParameter("IsMonthly", typeof(bool));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetAllApprovedMerchant_Result>("USP_GetAllApprovedMerchant", isMonthlyParameter);
        }
    
        /// <summary>
        /// Takes five optional filters. Here merchantId is a string, unlike the long merchant ids
        /// of the addon methods, and userID is a nullable int. Each missing filter becomes a typed
        /// NULL of its own CLR type.
        /// </summary>
        public virtual ObjectResult<usp_GetAllGiftCard_Result> usp_GetAllGiftCard(string merchantType, Nullable<int> userID, string merchantId, Nullable<System.DateTime> createdStartDate, Nullable<System.DateTime> createdEndDate)
        {
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // MerchantId is typed as string here, so a null produces a string-typed NULL, while an
            // empty string is passed as an empty string.
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            var createdStartDateParameter = createdStartDate.HasValue ?
                new ObjectParameter("CreatedStartDate", createdStartDate) :
                new ObjectParameter("CreatedStartDate", typeof(System.DateTime));

            var createdEndDateParameter = createdEndDate.HasValue ?
                new ObjectParameter("CreatedEndDate", createdEndDate) :
                new ObjectParameter("CreatedEndDate", typeof(System.DateTime));
            // Both dates are sent as DateTime values exactly as given. Any time-of-day part is
            // neither cut off nor adjusted to cover a whole day before the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAllGiftCard_Result>("usp_GetAllGiftCard", merchantTypeParameter, userIDParameter, merchantIdParameter, createdStartDateParameter, createdEndDateParameter);
        }
    
        /// <summary>
        /// Differs from usp_GetAllGiftCard in two ways: it takes userID as a string, and it has no
        /// merchant id parameter. That makes four parameters instead of five, so the two methods
        /// cannot be swapped without changing the call sites.
        /// </summary>
        public virtual ObjectResult<usp_GetAllGiftCard_Test_Result> usp_GetAllGiftCard_Test(string merchantType, string userID, Nullable<System.DateTime> createdStartDate, Nullable<System.DateTime> createdEndDate)
        {
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            // The UserID parameter name here is the same as in usp_GetAllGiftCard, but its type is
            // string, so its null form is a string-typed NULL rather than an int-typed one.
            var userIDParameter = userID != null ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(string));

            var createdStartDateParameter = createdStartDate.HasValue ?
                new ObjectParameter("CreatedStartDate", createdStartDate) :
                new ObjectParameter("CreatedStartDate", typeof(System.DateTime));

            var createdEndDateParameter = createdEndDate.HasValue ?
                new ObjectParameter("CreatedEndDate", createdEndDate) :
                new ObjectParameter("CreatedEndDate", typeof(System.DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAllGiftCard_Test_Result>("usp_GetAllGiftCard_Test", merchantTypeParameter, userIDParameter, createdStartDateParameter, createdEndDateParameter);
        }
    
        /// <summary>
        /// Forwards merchantName, or a string-typed NULL in its place, as the procedure's only
        /// parameter.
        /// </summary>
        public virtual ObjectResult<usp_GetAllMerchantList_Result> usp_GetAllMerchantList(string merchantName)
        {
            var merchantNameParameter = merchantName != null ?
                new ObjectParameter("MerchantName", merchantName) :
                new ObjectParameter("MerchantName", typeof(string));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAllMerchantList_Result>("usp_GetAllMerchantList", merchantNameParameter);
        }
    
        /// <summary>
        /// Looks up history by a string terminal id and returns rows mapped onto
        /// USP_GetAllMerchantTransactionHistory_Result.
        /// </summary>
        public virtual ObjectResult<USP_GetAllMerchantTransactionHistory_Result> USP_GetAllMerchantTransactionHistory(string terminalId)
        {
            var terminalIdParameter = terminalId != null ?
                new ObjectParameter("TerminalId", terminalId) :
                new ObjectParameter("TerminalId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetAllMerchantTransactionHistory_Result>("USP_GetAllMerchantTransactionHistory", terminalIdParameter);
        }
    
        /// <summary>
        /// Same single IsMonthly parameter as USP_GetAllApprovedMerchant, including its null
        /// handling, but it calls a different procedure and returns a different result type.
        /// </summary>
        public virtual ObjectResult<USP_GetAllMultiMIDApprovedMerchant_Result> USP_GetAllMultiMIDApprovedMerchant(Nullable<bool> isMonthly)
        {
            var isMonthlyParameter = isMonthly.HasValue ?
                new ObjectParameter("IsMonthly", isMonthly) :
                new ObjectParameter("IsMonthly", typeof(bool));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetAllMultiMIDApprovedMerchant_Result>("USP_GetAllMultiMIDApprovedMerchant", isMonthlyParameter);
        }
    
        /// <summary>
        /// Same IsMonthly handling again, sent to USP_GetAllMultiMidRep.
        /// </summary>
        public virtual ObjectResult<USP_GetAllMultiMidRep_Result> USP_GetAllMultiMidRep(Nullable<bool> isMonthly)
        {
            var isMonthlyParameter = isMonthly.HasValue ?
                new ObjectParameter("IsMonthly", isMonthly) :
                new ObjectParameter("IsMonthly", typeof(bool));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetAllMultiMidRep_Result>("USP_GetAllMultiMidRep", isMonthlyParameter);
        }
    
        /// <summary>
        /// Sends invoiceId as int, or as an int-typed NULL when it has no value.
        /// </summary>
        public virtual ObjectResult<usp_GetAllowedPaymentMethod_Result> usp_GetAllowedPaymentMethod(Nullable<int> invoiceId)
        {
            var invoiceIdParameter = invoiceId.HasValue ?
                new ObjectParameter("invoiceId", invoiceId) :
                new ObjectParameter("invoiceId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAllowedPaymentMethod_Result>("usp_GetAllowedPaymentMethod", invoiceIdParameter);
        }
    
        /// <summary>
        /// The parameter is named userid, in lower case, to match how the model spells it for this
        /// function.
        /// </summary>
        public virtual ObjectResult<USP_GetElviBexMerchantDetails_Result> USP_GetElviBexMerchantDetails(Nullable<int> userid)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetElviBexMerchantDetails_Result>("USP_GetElviBexMerchantDetails", useridParameter);
        }
    
        /// <summary>
        /// Takes the merchant id as a string, sent under the parameter name Merchantid, and returns
        /// the mapped result rows.
        /// </summary>
        public virtual ObjectResult<usp_GetElviBexTranscationInformation_Result> usp_GetElviBexTranscationInformation(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetElviBexTranscationInformation_Result>("usp_GetElviBexTranscationInformation", merchantidParameter);
        }
    
        /// <summary>
        /// Uses the non-generic ExecuteFunction, so no rows are mapped or returned. The int it
        /// returns is the affected-row count as the database reports it, not data from the
        /// procedure.
        /// </summary>
        public virtual int usp_GetElviBexTranscationInformation_ELVIBEX(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));
    
            // The procedure runs at once, and any result set it produces is not exposed to the
            // caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_GetElviBexTranscationInformation_ELVIBEX", merchantidParameter);
        }
    
        /// <summary>
        /// Same form as the method above, aimed at a separately named procedure. It also returns
        /// only the affected-row count.
        /// </summary>
        public virtual int usp_GetElviBexTranscationInformation_ELVIBEX_20190604(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_GetElviBexTranscationInformation_ELVIBEX_20190604", merchantidParameter);
        }
    
        /// <summary>
        /// Another non-generic call: only the reported row count comes back, and no rows are
        /// returned.
        /// </summary>
        public virtual int usp_GetElviBexTranscationInformation_ELVIBEXOptBlue(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_GetElviBexTranscationInformation_ELVIBEXOptBlue", merchantidParameter);
        }

        /// <summary>
        /// Same Merchantid input as the methods above, but this one is generic and returns its rows
        /// mapped onto a result class.
        /// </summary>
        public virtual ObjectResult<usp_GetElviBexTranscationInformation_ELVIBEXOptBlue_ManualTransaction_Result> usp_GetElviBexTranscationInformation_ELVIBEXOptBlue_ManualTransaction(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetElviBexTranscationInformation_ELVIBEXOptBlue_ManualTransaction_Result>("usp_GetElviBexTranscationInformation_ELVIBEXOptBlue_ManualTransaction", merchantidParameter);
        }
    
        /// <summary>
        /// Same input again, mapped onto its own result type.
        /// </summary>
        public virtual ObjectResult<usp_GetElviBexTranscationInformation_Test_Result> usp_GetElviBexTranscationInformation_Test(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetElviBexTranscationInformation_Test_Result>("usp_GetElviBexTranscationInformation_Test", merchantidParameter);
        }
    
        /// <summary>
        /// Looks up rows by a SystemTrace string. A null trace becomes a string-typed NULL.
        /// </summary>
        public virtual ObjectResult<Usp_getElvibexUserDetailsforVoid_Result> Usp_getElvibexUserDetailsforVoid(string systemTrace)
        {
            var systemTraceParameter = systemTrace != null ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_getElvibexUserDetailsforVoid_Result>("Usp_getElvibexUserDetailsforVoid", systemTraceParameter);
        }
    
        /// <summary>
        /// Adds an Industrytypes string to the SystemTrace lookup. Either argument can be null on
        /// its own, and each null is sent as a string-typed NULL.
        /// </summary>
        public virtual ObjectResult<Usp_GetElvibexVoidUserDetails_Result> Usp_GetElvibexVoidUserDetails(string systemTrace, string industrytypes)
        {
            var systemTraceParameter = systemTrace != null ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(string));
    
            var industrytypesParameter = industrytypes != null ?
                new ObjectParameter("Industrytypes", industrytypes) :
                new ObjectParameter("Industrytypes", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetElvibexVoidUserDetails_Result>("Usp_GetElvibexVoidUserDetails", systemTraceParameter, industrytypesParameter);
        }
    
        /// <summary>
        /// Takes two string filters, MerchantId and MerchantType, and returns rows mapped onto
        /// usp_GetAssociatedAccountNumberWithMerchantId_Result.
        /// </summary>
        public virtual ObjectResult<usp_GetAssociatedAccountNumberWithMerchantId_Result> usp_GetAssociatedAccountNumberWithMerchantId(string merchantId, string merchantType)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAssociatedAccountNumberWithMerchantId_Result>("usp_GetAssociatedAccountNumberWithMerchantId", merchantIdParameter, merchantTypeParameter);
        }
    
        /// <summary>
        /// Same as the method above, with a third string parameter, Type. It calls a separate
        /// procedure and returns its own result type.
        /// </summary>
        public virtual ObjectResult<usp_GetAssociatedAccountNumberWithMerchantId_new_Result> usp_GetAssociatedAccountNumberWithMerchantId_new(string merchantId, string merchantType, string type)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAssociatedAccountNumberWithMerchantId_new_Result>("usp_GetAssociatedAccountNumberWithMerchantId_new", merchantIdParameter, merchantTypeParameter, typeParameter);
        }
    
        /// <summary>
        /// Passes userName and password to the procedure exactly as given, and the procedure does
        /// the matching. The returned rows are whatever the procedure selects for those
        /// credentials; an empty result means no row came back.
        /// </summary>
        public virtual ObjectResult<usp_GetAuthenticateUser_Result> usp_GetAuthenticateUser(string userName, string password)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            // The password string goes into the parameter unchanged. Any hashing or comparison is
            // left to the database side.
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAuthenticateUser_Result>("usp_GetAuthenticateUser", userNameParameter, passwordParameter);
        }
    
        /// <summary>
        /// Same two-parameter shape as usp_GetAuthenticateUser, but it calls the admin procedure
        /// and maps onto its own result type.
        /// </summary>
        public virtual ObjectResult<usp_GetAuthenticateUserForAdmin_Result> usp_GetAuthenticateUserForAdmin(string userName, string password)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAuthenticateUserForAdmin_Result>("usp_GetAuthenticateUserForAdmin", userNameParameter, passwordParameter);
        }
    
        /// <summary>
        /// Sends InvoiceNumber as a string, or as a string-typed NULL when it is null.
        /// </summary>
        public virtual ObjectResult<usp_GetAuthNumber_Result> usp_GetAuthNumber(string invoiceNumber)
        {
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAuthNumber_Result>("usp_GetAuthNumber", invoiceNumberParameter);
        }
    
        /// <summary>
        /// Takes no arguments and returns rows mapped onto USP_GetAuthorizedTransactionList_Result.
        /// </summary>
        public virtual ObjectResult<USP_GetAuthorizedTransactionList_Result> USP_GetAuthorizedTransactionList()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetAuthorizedTransactionList_Result>("USP_GetAuthorizedTransactionList");
        }
    
        /// <summary>
        /// Takes no arguments; each row returned by the procedure is mapped onto its result class.
        /// </summary>
        public virtual ObjectResult<usp_GetAutoHostTime_and_RiskBatchServiceTime_Result> usp_GetAutoHostTime_and_RiskBatchServiceTime()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAutoHostTime_and_RiskBatchServiceTime_Result>("usp_GetAutoHostTime_and_RiskBatchServiceTime");
        }
    
        /// <summary>
        /// Sends userId and merchantType as strings. Here the user id is a string, unlike the int
        /// user ids in usp_GetACHUserdetails and usp_GetAllGiftCard.
        /// </summary>
        public virtual ObjectResult<usp_getBelviriaUserDetails_Result> usp_getBelviriaUserDetails(string userId, string merchantType)
        {
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_getBelviriaUserDetails_Result>("usp_getBelviriaUserDetails", userIdParameter, merchantTypeParameter);
        }
    }
}
