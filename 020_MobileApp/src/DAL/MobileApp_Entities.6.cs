/*
 * Exposes entity sets and typed wrappers that run database functions through Entity Framework's
 * ObjectContext. A wrapper that takes arguments turns each one into a named ObjectParameter: a
 * present value is sent as itself, while a null string or an empty Nullable becomes a parameter
 * holding only its CLR type, which reaches the database as NULL. Wrappers with a row or scalar
 * type call the generic ExecuteFunction and return an ObjectResult that can be enumerated only
 * once. The six that return int call the non-generic overload and return the affected-row count.
 * Wrappers keep no state between calls and share only this context's connection.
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
        /// DbContext assigns a set to each public DbSet property that has a setter when the context
        /// is constructed, so these need no initialisation here. Invoice maps the Invoice class in
        /// this namespace, and the virtual modifier lets a subclass or test double replace any of
        /// the sets.
        /// </summary>
        public virtual DbSet<Invoice> Invoice { get; set; }
        public virtual DbSet<MobilePaymentDeviceMerchantConfigDetails> MobilePaymentDeviceMerchantConfigDetails { get; set; }
        /// <summary>
        /// These three sets name their element types in full because the classes live in
        /// MobileApp.Model rather than MobileApp.DAL; listing them here is what brings those
        /// classes into this context's model.
        /// </summary>
        public virtual DbSet<MobileApp.Model.OrderDiscount> OrderDiscount { get; set; }
        public virtual DbSet<MobileApp.Model.SplitItemsDiscount> SplitItemsDiscount { get; set; }
        public virtual DbSet<MobileApp.Model.SplitOrderDiscount> SplitOrderDiscount { get; set; }
    
        /// <summary>
        /// Runs GetReceiptData with one string. The command executes inside ExecuteFunction, but
        /// rows are materialised as the result is enumerated, and a second enumeration throws, so
        /// call ToList or similar when the rows are needed more than once. The same holds for every
        /// wrapper below that returns ObjectResult.
        /// </summary>
        public virtual ObjectResult<GetReceiptData_Result> GetReceiptData(string receiptNumber)
        {
            // The typed overload is needed for null because the value overload takes the
            // parameter's type from the value, which a null cannot supply; here Value stays null
            // and is sent as NULL. Only null takes this branch: an empty string is a real value
            // and is sent as an empty string.
            var receiptNumberParameter = receiptNumber != null ?
                new ObjectParameter("ReceiptNumber", receiptNumber) :
                new ObjectParameter("ReceiptNumber", typeof(string));
    
            // DbContext has no ExecuteFunction of its own, so the cast through
            // IObjectContextAdapter reaches the ObjectContext underneath. The name string must
            // match a function import in the model, and GetReceiptData_Result is the type each row
            // is materialised into, with columns matched to its properties.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReceiptData_Result>("GetReceiptData", receiptNumberParameter);
        }
    
        /// <summary>
        /// Four optional integers go to Sp_GetTableLogsDetail. Worked case: pageNumber 2, pageSize
        /// null, parent_UserId 7 and tableId null yield PageNumber 2, PageSize NULL typed int,
        /// Parent_UserId 7 and TableId NULL; no default page size is substituted here, so any
        /// defaulting happens in the database.
        /// </summary>
        public virtual ObjectResult<Sp_GetTableLogsDetail_Result> Sp_GetTableLogsDetail(Nullable<int> pageNumber, Nullable<int> pageSize, Nullable<int> parent_UserId, Nullable<int> tableId)
        {
            // HasValue picks the overload. Passing pageNumber itself boxes the underlying int, not
            // the Nullable wrapper, so the parameter's type is int in both branches.
            var pageNumberParameter = pageNumber.HasValue ?
                new ObjectParameter("PageNumber", pageNumber) :
                new ObjectParameter("PageNumber", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            var tableIdParameter = tableId.HasValue ?
                new ObjectParameter("TableId", tableId) :
                new ObjectParameter("TableId", typeof(int));
    
            // The ObjectParameter names are what tie each value to the function's parameters, so
            // renaming one here must be mirrored in the model's function import or the call no
            // longer matches.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Sp_GetTableLogsDetail_Result>("Sp_GetTableLogsDetail", pageNumberParameter, pageSizeParameter, parent_UserIdParameter, tableIdParameter);
        }
    
        /// <summary>
        /// Seven arguments are wrapped independently, so any mix of present and missing values
        /// reaches the database exactly as given. No range or content check happens here: a
        /// negative displayStart, a zero displayLength or an arbitrary sortCol string is passed
        /// through unchanged, and interpreting them is left to the function.
        /// </summary>
        public virtual ObjectResult<sp_OpenBatchTransactionDetail_Result> sp_OpenBatchTransactionDetail(Nullable<int> userID, Nullable<bool> isSubUser, Nullable<int> displayStart, Nullable<int> displayLength, string sortCol, string sortDir, string search)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            // isSubUser is typed bool in its null branch, so a missing flag reaches the function
            // as a NULL boolean rather than being turned into false here.
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var displayStartParameter = displayStart.HasValue ?
                new ObjectParameter("DisplayStart", displayStart) :
                new ObjectParameter("DisplayStart", typeof(int));
    
            var displayLengthParameter = displayLength.HasValue ?
                new ObjectParameter("DisplayLength", displayLength) :
                new ObjectParameter("DisplayLength", typeof(int));
    
            // Strings are tested only against null; an empty or whitespace sortCol or sortDir is
            // sent as that text rather than as NULL, so callers who want the database's null
            // handling must pass null.
            var sortColParameter = sortCol != null ?
                new ObjectParameter("SortCol", sortCol) :
                new ObjectParameter("SortCol", typeof(string));
    
            var sortDirParameter = sortDir != null ?
                new ObjectParameter("SortDir", sortDir) :
                new ObjectParameter("SortDir", typeof(string));
    
            var searchParameter = search != null ?
                new ObjectParameter("Search", search) :
                new ObjectParameter("Search", typeof(string));
    
            // Parameter order here follows the signature. The returned
            // sp_OpenBatchTransactionDetail_Result rows come from an open reader until enumeration
            // finishes or the result is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_OpenBatchTransactionDetail_Result>("sp_OpenBatchTransactionDetail", userIDParameter, isSubUserParameter, displayStartParameter, displayLengthParameter, sortColParameter, sortDirParameter, searchParameter);
        }
    
        /// <summary>
        /// Uses ObjectResult&lt;string&gt;, so the function must return one column readable as a
        /// string; each row becomes one element, a NULL in that column becomes a null element, and
        /// no rows give an empty sequence rather than null.
        /// </summary>
        public virtual ObjectResult<string> Ups_GiftCardOfferCheckdemo2(Nullable<int> offerId)
        {
            var offerIdParameter = offerId.HasValue ?
                new ObjectParameter("OfferId", offerId) :
                new ObjectParameter("OfferId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Ups_GiftCardOfferCheckdemo2", offerIdParameter);
        }
    
        /// <summary>
        /// Returns int because the non-generic ExecuteFunction is used: the value is the
        /// affected-row count the provider reports, not an identifier or a status the function
        /// selects. Seven arguments are wrapped the same way as elsewhere, so a null rate or name
        /// reaches the function as NULL.
        /// </summary>
        public virtual int usp_AddAdminTaxintoSubuser(string name, Nullable<double> rate, string countryCode, Nullable<int> userId, Nullable<bool> active, Nullable<bool> isSubUser, Nullable<bool> isAdminTax)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            // When rate is null, typeof(double) keeps the parameter typed as floating point,
            // matching the type used when a value is present.
            var rateParameter = rate.HasValue ?
                new ObjectParameter("Rate", rate) :
                new ObjectParameter("Rate", typeof(double));
    
            var countryCodeParameter = countryCode != null ?
                new ObjectParameter("CountryCode", countryCode) :
                new ObjectParameter("CountryCode", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var activeParameter = active.HasValue ?
                new ObjectParameter("Active", active) :
                new ObjectParameter("Active", typeof(bool));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var isAdminTaxParameter = isAdminTax.HasValue ?
                new ObjectParameter("IsAdminTax", isAdminTax) :
                new ObjectParameter("IsAdminTax", typeof(bool));
    
            // The non-generic call runs the function to completion before returning, so nothing
            // remains to enumerate and no reader is left open.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_AddAdminTaxintoSubuser", nameParameter, rateParameter, countryCodeParameter, userIdParameter, activeParameter, isSubUserParameter, isAdminTaxParameter);
        }
    
        /// <summary>
        /// Although the name describes adding a role, the generic ExecuteFunction is used, so the
        /// caller receives whatever rows the function selects, typed as usp_AddCustomRole_Result,
        /// rather than a row count.
        /// </summary>
        public virtual ObjectResult<usp_AddCustomRole_Result> usp_AddCustomRole(string roleName, Nullable<int> assignedRoleId, Nullable<int> userId)
        {
            var roleNameParameter = roleName != null ?
                new ObjectParameter("RoleName", roleName) :
                new ObjectParameter("RoleName", typeof(string));
    
            var assignedRoleIdParameter = assignedRoleId.HasValue ?
                new ObjectParameter("AssignedRoleId", assignedRoleId) :
                new ObjectParameter("AssignedRoleId", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_AddCustomRole_Result>("usp_AddCustomRole", roleNameParameter, assignedRoleIdParameter, userIdParameter);
        }
    
        /// <summary>
        /// Neither string is changed here; whatever comparison decides the outcome happens in the
        /// function, and a null emailId or password is not rejected by this method but arrives as
        /// NULL. An empty result means no rows came back, not an error.
        /// </summary>
        public virtual ObjectResult<usp_AuthorizeRestaurantUserByEmailId_Result> usp_AuthorizeRestaurantUserByEmailId(string emailId, string password)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            // The password string is forwarded exactly as received; nothing in this method alters
            // or inspects it.
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_AuthorizeRestaurantUserByEmailId_Result>("usp_AuthorizeRestaurantUserByEmailId", emailIdParameter, passwordParameter);
        }
    
        /// <summary>
        /// Returns one nullable int per row of the function's single result column, so the caller
        /// has three outcomes to tell apart: an empty sequence, a null element and a number.
        /// MerchantId is a string here, whereas USP_GetInvoiceDetails takes it as an int, so the
        /// two functions do not share a parameter type.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> usp_CheckDuplicateTransaction(string merchantId, Nullable<int> userId, string cardNumber, Nullable<double> amount)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));
    
            // Worked case: amount 12.5 is boxed as a double and sent as 12.5; amount null is sent
            // as NULL typed double, not as zero.
            var amountParameter = amount.HasValue ?
                new ObjectParameter("Amount", amount) :
                new ObjectParameter("Amount", typeof(double));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_CheckDuplicateTransaction", merchantIdParameter, userIdParameter, cardNumberParameter, amountParameter);
        }
    
        /// <summary>
        /// Five arguments are wrapped independently, so nothing here ties isUpdate to itemId: a
        /// caller may send isUpdate true with itemId null and the function receives exactly that
        /// combination. The result is read the same way as in usp_CheckDuplicateTransaction.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> usp_CheckDuplicateUPCCode(string uPCCode, Nullable<int> userId, Nullable<bool> isSubUser, Nullable<bool> isUpdate, Nullable<int> itemId)
        {
            var uPCCodeParameter = uPCCode != null ?
                new ObjectParameter("UPCCode", uPCCode) :
                new ObjectParameter("UPCCode", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var isUpdateParameter = isUpdate.HasValue ?
                new ObjectParameter("IsUpdate", isUpdate) :
                new ObjectParameter("IsUpdate", typeof(bool));
    
            var itemIdParameter = itemId.HasValue ?
                new ObjectParameter("ItemId", itemId) :
                new ObjectParameter("ItemId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_CheckDuplicateUPCCode", uPCCodeParameter, userIdParameter, isSubUserParameter, isUpdateParameter, itemIdParameter);
        }
    
        /// <summary>
        /// The int is the affected-row count. A null parent_UserId does not stop the call; it is
        /// sent as NULL and the function decides which rows, if any, that touches.
        /// </summary>
        public virtual int usp_DeleteMobileSubUserTaxesAfteSyncing(Nullable<int> parent_UserId)
        {
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_DeleteMobileSubUserTaxesAfteSyncing", parent_UserIdParameter);
        }
    
        /// <summary>
        /// Pairs a parent user id with a tax name; a null name reaches the function as NULL, and
        /// how NULL matches stored names is settled there, not in this method.
        /// </summary>
        public virtual int usp_DeleteMobileTaxDetails(Nullable<int> parent_UserId, string name)
        {
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_DeleteMobileTaxDetails", parent_UserIdParameter, nameParameter);
        }
    
        /// <summary>
        /// BatchId is a long, unlike the int ids elsewhere, and its null branch is typed long to
        /// match, so the parameter keeps the wider integer type whether or not a value is given.
        /// usp_GetTaxes takes the same argument.
        /// </summary>
        public virtual ObjectResult<usp_GetAchTaxes_Result> usp_GetAchTaxes(Nullable<long> batchId)
        {
            var batchIdParameter = batchId.HasValue ?
                new ObjectParameter("BatchId", batchId) :
                new ObjectParameter("BatchId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAchTaxes_Result>("usp_GetAchTaxes", batchIdParameter);
        }
    
        /// <summary>
        /// Takes the same userId and serverId as usp_GetUnAdjustedTips but has its own row type, so
        /// the two result shapes can change independently.
        /// </summary>
        public virtual ObjectResult<usp_GetAdjustedTips_Result> usp_GetAdjustedTips(Nullable<int> userId, Nullable<int> serverId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var serverIdParameter = serverId.HasValue ?
                new ObjectParameter("ServerId", serverId) :
                new ObjectParameter("ServerId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAdjustedTips_Result>("usp_GetAdjustedTips", userIdParameter, serverIdParameter);
        }
    
        /// <summary>
        /// The parameter is named invoiceId with a lowercase first letter, while
        /// usp_GetUpdatedInvoiceOnItemsRefund uses InvoiceId; each spelling belongs to its own
        /// function import, so aligning them here alone would break the name match.
        /// </summary>
        public virtual ObjectResult<usp_GetAllowedPaymentMethod_Result> usp_GetAllowedPaymentMethod(Nullable<int> invoiceId)
        {
            var invoiceIdParameter = invoiceId.HasValue ?
                new ObjectParameter("invoiceId", invoiceId) :
                new ObjectParameter("invoiceId", typeof(int));
    
            // Nothing here checks that invoiceId refers to an existing invoice; an unknown id
            // simply yields whatever rows the function returns, possibly none.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAllowedPaymentMethod_Result>("usp_GetAllowedPaymentMethod", invoiceIdParameter);
        }
    
        /// <summary>
        /// One invoice number in, rows of usp_GetAuthNumber_Result out; an unknown number produces
        /// an empty result rather than an exception from this method.
        /// </summary>
        public virtual ObjectResult<usp_GetAuthNumber_Result> usp_GetAuthNumber(string invoiceNumber)
        {
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAuthNumber_Result>("usp_GetAuthNumber", invoiceNumberParameter);
        }
    
        /// <summary>
        /// startDate, endDate and timeZone are strings, not DateTime values, so no parsing, culture
        /// formatting or time-zone conversion happens here; the text is sent as written and must
        /// already be in whatever form the function accepts. usp_GetMobileUserLoginHistory, by
        /// contrast, takes typed dates.
        /// </summary>
        public virtual ObjectResult<usp_GetBatchDetailReport_Result> usp_GetBatchDetailReport(Nullable<int> parentUserId, string startDate, string endDate, string timeZone)
        {
            var parentUserIdParameter = parentUserId.HasValue ?
                new ObjectParameter("ParentUserId", parentUserId) :
                new ObjectParameter("ParentUserId", typeof(int));
    
            var startDateParameter = startDate != null ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(string));
    
            var endDateParameter = endDate != null ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(string));
    
            var timeZoneParameter = timeZone != null ?
                new ObjectParameter("TimeZone", timeZone) :
                new ObjectParameter("TimeZone", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetBatchDetailReport_Result>("usp_GetBatchDetailReport", parentUserIdParameter, startDateParameter, endDateParameter, timeZoneParameter);
        }
    
        /// <summary>
        /// Single optional user id; a null id is sent as NULL typed int, and the rows come back as
        /// Usp_GetCashDiscount_Result.
        /// </summary>
        public virtual ObjectResult<Usp_GetCashDiscount_Result> Usp_GetCashDiscount(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetCashDiscount_Result>("Usp_GetCashDiscount", userIdParameter);
        }
    
        /// <summary>
        /// isSubUser is a nullable flag, so it has three states: true, false and null, the last
        /// sent as NULL. The userId plus isSubUser pair recurs in many wrappers here, each wrapping
        /// the two independently.
        /// </summary>
        public virtual ObjectResult<usp_GetCashTrackUserDetails_Result> usp_GetCashTrackUserDetails(Nullable<int> userId, Nullable<bool> isSubUser)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetCashTrackUserDetails_Result>("usp_GetCashTrackUserDetails", userIdParameter, isSubUserParameter);
        }
    
        /// <summary>
        /// Looks rows up by one email string, passed unchanged; no trimming or case folding happens
        /// here.
        /// </summary>
        public virtual ObjectResult<usp_GetDataEmailId_Result> usp_GetDataEmailId(string emailId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetDataEmailId_Result>("usp_GetDataEmailId", emailIdParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so only the function name is passed. Each row's single column is
        /// read as a string even though the name ends in ID, so callers get text and must convert
        /// it themselves; the next three wrappers follow the same pattern.
        /// </summary>
        public virtual ObjectResult<string> usp_GetDeleteCategoryID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetDeleteCategoryID");
        }
    
        /// <summary>
        /// Same shape as usp_GetDeleteCategoryID: no parameters, one string per row, and an empty
        /// sequence when no rows are returned.
        /// </summary>
        public virtual ObjectResult<string> usp_GetDeletedItemID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetDeletedItemID");
        }
    
        public virtual ObjectResult<string> usp_GetDeletedModiferGroupID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetDeletedModiferGroupID");
        }
    
        /// <summary>
        /// Last of the four argument-free string readers; like the others it executes at once and
        /// hands out its rows on enumeration.
        /// </summary>
        public virtual ObjectResult<string> usp_GetDeletedModiferID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetDeletedModiferID");
        }
    
        /// <summary>
        /// userId and parent_UserId are separate parameters with no link enforced here, so a caller
        /// may supply either, both or neither, and each missing one becomes NULL.
        /// </summary>
        public virtual ObjectResult<usp_GetEmployeeCashDetails_Result> usp_GetEmployeeCashDetails(Nullable<int> userId, Nullable<bool> isSubUser, Nullable<int> parent_UserId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetEmployeeCashDetails_Result>("usp_GetEmployeeCashDetails", userIdParameter, isSubUserParameter, parent_UserIdParameter);
        }
    
        /// <summary>
        /// A null itemId still executes the function, with ItemId NULL, rather than returning
        /// early.
        /// </summary>
        public virtual ObjectResult<usp_GetInventoryDetailsByItemId_Result> usp_GetInventoryDetailsByItemId(Nullable<int> itemId)
        {
            var itemIdParameter = itemId.HasValue ?
                new ObjectParameter("ItemId", itemId) :
                new ObjectParameter("ItemId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetInventoryDetailsByItemId_Result>("usp_GetInventoryDetailsByItemId", itemIdParameter);
        }
    
        /// <summary>
        /// Both ids are nullable ints, the same types as Invoice.CustomerId and Invoice.MerchantId,
        /// so values read from an Invoice can be passed straight in, including missing ones, which
        /// become NULL.
        /// </summary>
        public virtual ObjectResult<USP_GetInvoiceDetails_Result> USP_GetInvoiceDetails(Nullable<int> customerId, Nullable<int> merchantId)
        {
            var customerIdParameter = customerId.HasValue ?
                new ObjectParameter("CustomerId", customerId) :
                new ObjectParameter("CustomerId", typeof(int));
    
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetInvoiceDetails_Result>("USP_GetInvoiceDetails", customerIdParameter, merchantIdParameter);
        }
    
        /// <summary>
        /// type is free text sent as given; no set of allowed values is checked here, so any value
        /// reaches the function unchanged.
        /// </summary>
        public virtual ObjectResult<usp_GetInvoiceViewSeries_Result> usp_GetInvoiceViewSeries(Nullable<int> userId, string invoiceNumber, string type)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetInvoiceViewSeries_Result>("usp_GetInvoiceViewSeries", userIdParameter, invoiceNumberParameter, typeParameter);
        }
    
        /// <summary>
        /// This wrapper and USP_GetMechantTransactionUserDetails_Mpd share the row type
        /// USP_GetMechantTransactionUserDetails_Result, so both functions must return columns that
        /// fit that one type; changing either function's output means checking the other.
        /// </summary>
        public virtual ObjectResult<USP_GetMechantTransactionUserDetails_Result> USP_GetMechantTransactionUserDetails(string emailID)
        {
            var emailIDParameter = emailID != null ?
                new ObjectParameter("EmailID", emailID) :
                new ObjectParameter("EmailID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetMechantTransactionUserDetails_Result>("USP_GetMechantTransactionUserDetails", emailIDParameter);
        }
    
        /// <summary>
        /// Reaches the same row type by user id instead of email; the two wrappers differ only in
        /// their argument and function name.
        /// </summary>
        public virtual ObjectResult<USP_GetMechantTransactionUserDetails_Result> USP_GetMechantTransactionUserDetails_Mpd(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetMechantTransactionUserDetails_Result>("USP_GetMechantTransactionUserDetails_Mpd", userIdParameter);
        }
    
        /// <summary>
        /// Returns rows of usp_GetMobileFailedInvoiceDetails_Result for a user id and sub-user
        /// flag; with both arguments null the function is still called, with two NULL parameters.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileFailedInvoiceDetails_Result> usp_GetMobileFailedInvoiceDetails(Nullable<int> userId, Nullable<bool> isSubUser)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileFailedInvoiceDetails_Result>("usp_GetMobileFailedInvoiceDetails", userIdParameter, isSubUserParameter);
        }
    
        /// <summary>
        /// No arguments; the function name alone is passed and rows come back as
        /// usp_GetMobileInventoryCategory_Result.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileInventoryCategory_Result> usp_GetMobileInventoryCategory()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileInventoryCategory_Result>("usp_GetMobileInventoryCategory");
        }
    
        /// <summary>
        /// The row type carries a 1 suffix while the function name does not; the type given to
        /// ExecuteFunction, not the name, decides which properties the columns are read into. Five
        /// arguments, including paymentStatus and type as free strings, are wrapped independently.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileInvoiceDetails_Result1> usp_GetMobileInvoiceDetails(Nullable<int> userId, Nullable<bool> isSubUser, Nullable<bool> isDraft, string paymentStatus, string type)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var isDraftParameter = isDraft.HasValue ?
                new ObjectParameter("IsDraft", isDraft) :
                new ObjectParameter("IsDraft", typeof(bool));
    
            var paymentStatusParameter = paymentStatus != null ?
                new ObjectParameter("PaymentStatus", paymentStatus) :
                new ObjectParameter("PaymentStatus", typeof(string));
    
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileInvoiceDetails_Result1>("usp_GetMobileInvoiceDetails", userIdParameter, isSubUserParameter, isDraftParameter, paymentStatusParameter, typeParameter);
        }
    
        /// <summary>
        /// itemIds is one string, not a collection, so several ids must already be joined into a
        /// single value by the caller; this method neither splits, joins nor checks the contents.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileItemList_Result> usp_GetMobileItemList(string itemIds)
        {
            var itemIdsParameter = itemIds != null ?
                new ObjectParameter("ItemIds", itemIds) :
                new ObjectParameter("ItemIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileItemList_Result>("usp_GetMobileItemList", itemIdsParameter);
        }
    
        /// <summary>
        /// Two strings identify the lookup; a null tenderType is sent as NULL rather than left out,
        /// so the function always receives both parameters.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileRelatedTransaction_Result> usp_GetMobileRelatedTransaction(string invoiceNumber, string tenderType)
        {
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            var tenderTypeParameter = tenderType != null ?
                new ObjectParameter("TenderType", tenderType) :
                new ObjectParameter("TenderType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileRelatedTransaction_Result>("usp_GetMobileRelatedTransaction", invoiceNumberParameter, tenderTypeParameter);
        }
    
        /// <summary>
        /// Four lookup keys are sent together; none is required by this method, so a call with only
        /// receiptNumber set passes three NULLs alongside it.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileSalesDetailByInvoice_Result> usp_GetMobileSalesDetailByInvoice(string invoiceNumber, string tenderType, Nullable<int> userId, string receiptNumber)
        {
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            var tenderTypeParameter = tenderType != null ?
                new ObjectParameter("TenderType", tenderType) :
                new ObjectParameter("TenderType", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var receiptNumberParameter = receiptNumber != null ?
                new ObjectParameter("ReceiptNumber", receiptNumber) :
                new ObjectParameter("ReceiptNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileSalesDetailByInvoice_Result>("usp_GetMobileSalesDetailByInvoice", invoiceNumberParameter, tenderTypeParameter, userIdParameter, receiptNumberParameter);
        }
    
        /// <summary>
        /// Same userId and isSubUser pair as usp_GetMobileUserDetails, returned as
        /// usp_GetMobileTopSellingInMonth_Result; no date is passed, so any month boundary is
        /// chosen by the function.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileTopSellingInMonth_Result> usp_GetMobileTopSellingInMonth(Nullable<int> userId, Nullable<bool> isSubUser)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileTopSellingInMonth_Result>("usp_GetMobileTopSellingInMonth", userIdParameter, isSubUserParameter);
        }
    
        /// <summary>
        /// Accepts an email and a user id together; both are sent even when one is null, so the
        /// function rather than this method decides which key applies when both are given.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileUserANDSubUserDetails_Result> usp_GetMobileUserANDSubUserDetails(string emailId, Nullable<int> userId, Nullable<bool> isSubUser)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileUserANDSubUserDetails_Result>("usp_GetMobileUserANDSubUserDetails", emailIdParameter, userIdParameter, isSubUserParameter);
        }
    
        /// <summary>
        /// Rows come back as usp_GetMobileUserDetails_Result; like the other readers, enumerate the
        /// result once.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileUserDetails_Result> usp_GetMobileUserDetails(Nullable<int> userId, Nullable<bool> isSubUser)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileUserDetails_Result>("usp_GetMobileUserDetails", userIdParameter, isSubUserParameter);
        }
    
        /// <summary>
        /// Dates are typed DateTime values, so no string format is involved; a null startDate or
        /// endDate is typed as DateTime and sent as NULL, and whatever open-ended range that
        /// implies is decided by the function.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileUserLoginHistory_Result> usp_GetMobileUserLoginHistory(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string userName)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileUserLoginHistory_Result>("usp_GetMobileUserLoginHistory", startDateParameter, endDateParameter, userNameParameter);
        }
    
        /// <summary>
        /// Email, password, OTP and user id are sent as plain parameters, each independently
        /// nullable; oTP is a string, so leading zeros survive, which an integer type would drop.
        /// </summary>
        public virtual ObjectResult<usp_GetMobileUserVerificationDetailsByEmailId_Result> usp_GetMobileUserVerificationDetailsByEmailId(string emailId, string password, string oTP, Nullable<int> userId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            // oTP is compared with null only, so an empty code string is sent as empty text rather
            // than NULL.
            var oTPParameter = oTP != null ?
                new ObjectParameter("OTP", oTP) :
                new ObjectParameter("OTP", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileUserVerificationDetailsByEmailId_Result>("usp_GetMobileUserVerificationDetailsByEmailId", emailIdParameter, passwordParameter, oTPParameter, userIdParameter);
        }
    
        /// <summary>
        /// Wraps the user id and sub-user flag; the function name string is looked up in the model
        /// by its exact text, and rows come back as usp_GetNotifticationEmailId_Result.
        /// </summary>
        public virtual ObjectResult<usp_GetNotifticationEmailId_Result> usp_GetNotifticationEmailId(Nullable<int> userId, Nullable<bool> isSubUser)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetNotifticationEmailId_Result>("usp_GetNotifticationEmailId", userIdParameter, isSubUserParameter);
        }
    
        /// <summary>
        /// Email in, rows of USP_GetParentUserList_Result out; several rows are possible since the
        /// result is a sequence, not a single object.
        /// </summary>
        public virtual ObjectResult<USP_GetParentUserList_Result> USP_GetParentUserList(string emailId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetParentUserList_Result>("USP_GetParentUserList", emailIdParameter);
        }
    
        /// <summary>
        /// Invoice number lookup; an empty string is sent as text, not NULL, so it is a different
        /// parameter value from a null argument.
        /// </summary>
        public virtual ObjectResult<USP_GetPaymentDetails_Result> USP_GetPaymentDetails(string invoiceNumber)
        {
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetPaymentDetails_Result>("USP_GetPaymentDetails", invoiceNumberParameter);
        }
    
        /// <summary>
        /// User name lookup; each call executes the function anew, and nothing from an earlier call
        /// is reused by this method.
        /// </summary>
        public virtual ObjectResult<usp_GetRandomQuestion_Result> usp_GetRandomQuestion(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetRandomQuestion_Result>("usp_GetRandomQuestion", userNameParameter);
        }
    
        /// <summary>
        /// Invoice number in, usp_GetRemainItemsList_Result rows out; no rows means an empty
        /// result.
        /// </summary>
        public virtual ObjectResult<usp_GetRemainItemsList_Result> usp_GetRemainItemsList(string invoiceNumber)
        {
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetRemainItemsList_Result>("usp_GetRemainItemsList", invoiceNumberParameter);
        }
    
        /// <summary>
        /// RequestId is a Guid, and its null branch is typed System.Guid, so the parameter stays
        /// Guid-typed even when no value is given.
        /// </summary>
        public virtual ObjectResult<usp_GetResetRequestDetails_Result> usp_GetResetRequestDetails(Nullable<System.Guid> requestId)
        {
            var requestIdParameter = requestId.HasValue ?
                new ObjectParameter("RequestId", requestId) :
                new ObjectParameter("RequestId", typeof(System.Guid));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetResetRequestDetails_Result>("usp_GetResetRequestDetails", requestIdParameter);
        }
    
        /// <summary>
        /// transactionId is a string, not a number, so any format, including leading zeros, is
        /// passed through unchanged.
        /// </summary>
        public virtual ObjectResult<usp_getRestaurantTransactionInfoUsingTransactionId_Result> usp_getRestaurantTransactionInfoUsingTransactionId(string transactionId)
        {
            var transactionIdParameter = transactionId != null ?
                new ObjectParameter("TransactionId", transactionId) :
                new ObjectParameter("TransactionId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_getRestaurantTransactionInfoUsingTransactionId_Result>("usp_getRestaurantTransactionInfoUsingTransactionId", transactionIdParameter);
        }
    
        /// <summary>
        /// isRetail joins roleId and userId; all three are independent, so a role lookup without a
        /// user sends UserId as NULL.
        /// </summary>
        public virtual ObjectResult<usp_GetRolePermission_Result> usp_GetRolePermission(Nullable<int> roleId, Nullable<int> userId, Nullable<bool> isRetail)
        {
            var roleIdParameter = roleId.HasValue ?
                new ObjectParameter("RoleId", roleId) :
                new ObjectParameter("RoleId", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetRolePermission_Result>("usp_GetRolePermission", roleIdParameter, userIdParameter, isRetailParameter);
        }
    
        /// <summary>
        /// No arguments; returns every row the function selects as
        /// usp_GetRolePermissionDetails_Result.
        /// </summary>
        public virtual ObjectResult<usp_GetRolePermissionDetails_Result> usp_GetRolePermissionDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetRolePermissionDetails_Result>("usp_GetRolePermissionDetails");
        }
    
        /// <summary>
        /// isSubUser and isAdminOnly are two separate nullable flags, each true, false or NULL,
        /// giving nine combinations the function may receive; countryCode is free text passed
        /// unchanged.
        /// </summary>
        public virtual ObjectResult<usp_GetTaxDetails_Result> usp_GetTaxDetails(Nullable<int> userId, string countryCode, Nullable<bool> isSubUser, Nullable<bool> isAdminOnly)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var countryCodeParameter = countryCode != null ?
                new ObjectParameter("CountryCode", countryCode) :
                new ObjectParameter("CountryCode", typeof(string));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var isAdminOnlyParameter = isAdminOnly.HasValue ?
                new ObjectParameter("IsAdminOnly", isAdminOnly) :
                new ObjectParameter("IsAdminOnly", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTaxDetails_Result>("usp_GetTaxDetails", userIdParameter, countryCodeParameter, isSubUserParameter, isAdminOnlyParameter);
        }
    
        /// <summary>
        /// Same long BatchId handling as usp_GetAchTaxes, but a separate function with its own row
        /// type usp_GetTaxes_Result.
        /// </summary>
        public virtual ObjectResult<usp_GetTaxes_Result> usp_GetTaxes(Nullable<long> batchId)
        {
            var batchIdParameter = batchId.HasValue ?
                new ObjectParameter("BatchId", batchId) :
                new ObjectParameter("BatchId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTaxes_Result>("usp_GetTaxes", batchIdParameter);
        }
    
        /// <summary>
        /// isTipAll comes first in the parameter list, ahead of userId, unlike most wrappers here;
        /// the names carry the values to the function, but callers must still pass the C# arguments
        /// in this order.
        /// </summary>
        public virtual ObjectResult<usp_GetTipAdjustmentTransaction_Result> usp_GetTipAdjustmentTransaction(Nullable<bool> isTipAll, Nullable<int> userId)
        {
            var isTipAllParameter = isTipAll.HasValue ?
                new ObjectParameter("IsTipAll", isTipAll) :
                new ObjectParameter("IsTipAll", typeof(bool));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTipAdjustmentTransaction_Result>("usp_GetTipAdjustmentTransaction", isTipAllParameter, userIdParameter);
        }
    
        /// <summary>
        /// Single user id; there is no sub-user flag here, unlike usp_GetMobileTopSellingInMonth.
        /// </summary>
        public virtual ObjectResult<usp_GetTopSellingProductsByUserID_Result> usp_GetTopSellingProductsByUserID(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTopSellingProductsByUserID_Result>("usp_GetTopSellingProductsByUserID", userIdParameter);
        }
    
        /// <summary>
        /// systemTrace and invoiceNumber are both sent; a null in either arrives as NULL, and how
        /// the function combines them is not decided here.
        /// </summary>
        public virtual ObjectResult<usp_GetTransactionInfoBySystemTrace_Result> usp_GetTransactionInfoBySystemTrace(string systemTrace, string invoiceNumber)
        {
            var systemTraceParameter = systemTrace != null ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(string));
    
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTransactionInfoBySystemTrace_Result>("usp_GetTransactionInfoBySystemTrace", systemTraceParameter, invoiceNumberParameter);
        }
    
        /// <summary>
        /// Receipt number lookup with the parameter named ReceiptNo, unlike ReceiptNumber in
        /// GetReceiptData; each name matches its own function.
        /// </summary>
        public virtual ObjectResult<usp_getTransactionInfoUsingReceiptNo_Result> usp_getTransactionInfoUsingReceiptNo(string receiptNo)
        {
            var receiptNoParameter = receiptNo != null ?
                new ObjectParameter("ReceiptNo", receiptNo) :
                new ObjectParameter("ReceiptNo", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_getTransactionInfoUsingReceiptNo_Result>("usp_getTransactionInfoUsingReceiptNo", receiptNoParameter);
        }
    
        /// <summary>
        /// registerId is an extra optional integer beside the user id, sub-user flag and parent
        /// user id; a null registerId sends NULL typed int.
        /// </summary>
        public virtual ObjectResult<usp_getTransactionReport_Result> usp_getTransactionReport(Nullable<int> userId, Nullable<bool> isSubUser, Nullable<int> parent_UserId, Nullable<int> registerId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            var registerIdParameter = registerId.HasValue ?
                new ObjectParameter("RegisterId", registerId) :
                new ObjectParameter("RegisterId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_getTransactionReport_Result>("usp_getTransactionReport", userIdParameter, isSubUserParameter, parent_UserIdParameter, registerIdParameter);
        }
    
        /// <summary>
        /// Same first three arguments as usp_getTransactionReport, but with a boolean
        /// isCashRegister in place of an integer register id.
        /// </summary>
        public virtual ObjectResult<usp_GetTransactionTotal_Result> usp_GetTransactionTotal(Nullable<int> userId, Nullable<bool> isSubUser, Nullable<int> parent_UserId, Nullable<bool> isCashRegister)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            var isCashRegisterParameter = isCashRegister.HasValue ?
                new ObjectParameter("IsCashRegister", isCashRegister) :
                new ObjectParameter("IsCashRegister", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTransactionTotal_Result>("usp_GetTransactionTotal", userIdParameter, isSubUserParameter, parent_UserIdParameter, isCashRegisterParameter);
        }
    
        /// <summary>
        /// Takes the same arguments as usp_GetAdjustedTips; the row type
        /// usp_GetUnAdjustedTips_Result is separate.
        /// </summary>
        public virtual ObjectResult<usp_GetUnAdjustedTips_Result> usp_GetUnAdjustedTips(Nullable<int> userId, Nullable<int> serverId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var serverIdParameter = serverId.HasValue ?
                new ObjectParameter("ServerId", serverId) :
                new ObjectParameter("ServerId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUnAdjustedTips_Result>("usp_GetUnAdjustedTips", userIdParameter, serverIdParameter);
        }
    
        /// <summary>
        /// The parameter name InvoiceId starts with a capital letter, unlike invoiceId in
        /// usp_GetAllowedPaymentMethod.
        /// </summary>
        public virtual ObjectResult<usp_GetUpdatedInvoiceOnItemsRefund_Result> usp_GetUpdatedInvoiceOnItemsRefund(Nullable<int> invoiceId)
        {
            var invoiceIdParameter = invoiceId.HasValue ?
                new ObjectParameter("InvoiceId", invoiceId) :
                new ObjectParameter("InvoiceId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUpdatedInvoiceOnItemsRefund_Result>("usp_GetUpdatedInvoiceOnItemsRefund", invoiceIdParameter);
        }
    
        /// <summary>
        /// Single user id; rows come back as usp_GetUserData_Result.
        /// </summary>
        public virtual ObjectResult<usp_GetUserData_Result> usp_GetUserData(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUserData_Result>("usp_GetUserData", userIdParameter);
        }
    
        /// <summary>
        /// The parameter name is Userid with a lowercase d, unlike UserId elsewhere; it must stay
        /// spelt as the function import expects.
        /// </summary>
        public virtual ObjectResult<Usp_GetUserDetailsById_Result> Usp_GetUserDetailsById(Nullable<int> userid, string type)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("Userid", userid) :
                new ObjectParameter("Userid", typeof(int));
    
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetUserDetailsById_Result>("Usp_GetUserDetailsById", useridParameter, typeParameter);
        }
    
        /// <summary>
        /// merchantId and terminalId are strings, userId an int and type free text; all four are
        /// sent, with missing ones as NULL.
        /// </summary>
        public virtual ObjectResult<usp_GetUserPermission_Result> usp_GetUserPermission(string merchantId, Nullable<int> userId, string terminalId, string type)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var terminalIdParameter = terminalId != null ?
                new ObjectParameter("TerminalId", terminalId) :
                new ObjectParameter("TerminalId", typeof(string));
    
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUserPermission_Result>("usp_GetUserPermission", merchantIdParameter, userIdParameter, terminalIdParameter, typeParameter);
        }
    
        /// <summary>
        /// Returns the affected-row count from the non-generic call; a count of zero means the
        /// database reported no rows changed, which this method does not treat as an error.
        /// </summary>
        public virtual int usp_Insert_OrderConfiguration(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Insert_OrderConfiguration", userIdParameter);
        }
    
        /// <summary>
        /// Same non-generic pattern as usp_Insert_OrderConfiguration with three arguments;
        /// merchantId is a string here, and the method returns once the function has finished.
        /// </summary>
        public virtual int usp_Insert_ReceiptConfiguration(Nullable<int> userId, string merchantId, Nullable<bool> isSubUser)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Insert_ReceiptConfiguration", userIdParameter, merchantIdParameter, isSubUserParameter);
        }
    
        /// <summary>
        /// Email and parent user id are sent together; shares its argument list with
        /// usp_MultipleMobileMerchantIdByEmailId but returns a different row type.
        /// </summary>
        public virtual ObjectResult<usp_MobileConfigurationByEmail_Result> usp_MobileConfigurationByEmail(string emailId, Nullable<int> parentUserId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            // ParentUserId is spelt without an underscore here, unlike Parent_UserId in other
            // wrappers; each matches its own function import's parameter name.
            var parentUserIdParameter = parentUserId.HasValue ?
                new ObjectParameter("ParentUserId", parentUserId) :
                new ObjectParameter("ParentUserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileConfigurationByEmail_Result>("usp_MobileConfigurationByEmail", emailIdParameter, parentUserIdParameter);
        }
    
        /// <summary>
        /// The user name and three flags are sent together, and the function's returned rows are
        /// the only outcome this method exposes; nothing passes through the context's change
        /// tracker or SaveChanges.
        /// </summary>
        public virtual ObjectResult<usp_MobileEnableFeedback_Result> usp_MobileEnableFeedback(string userName, Nullable<bool> isEnableInvoiceNumber, Nullable<bool> isEnableFeedback, Nullable<bool> isUpdate)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var isEnableInvoiceNumberParameter = isEnableInvoiceNumber.HasValue ?
                new ObjectParameter("IsEnableInvoiceNumber", isEnableInvoiceNumber) :
                new ObjectParameter("IsEnableInvoiceNumber", typeof(bool));
    
            var isEnableFeedbackParameter = isEnableFeedback.HasValue ?
                new ObjectParameter("IsEnableFeedback", isEnableFeedback) :
                new ObjectParameter("IsEnableFeedback", typeof(bool));
    
            var isUpdateParameter = isUpdate.HasValue ?
                new ObjectParameter("IsUpdate", isUpdate) :
                new ObjectParameter("IsUpdate", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileEnableFeedback_Result>("usp_MobileEnableFeedback", userNameParameter, isEnableInvoiceNumberParameter, isEnableFeedbackParameter, isUpdateParameter);
        }
    
        /// <summary>
        /// Returns nullable bools, one per row of a single result column; callers must handle an
        /// empty sequence and a null element as well as true and false.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_MobileGenerateValidUserToken(Nullable<int> userId, string token)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_MobileGenerateValidUserToken", userIdParameter, tokenParameter);
        }
    
        /// <summary>
        /// startDate is a typed DateTime and the remaining filters are strings; an empty uPCCode or
        /// itemName is sent as empty text, not NULL, so it is not the same parameter value as an
        /// omitted filter.
        /// </summary>
        public virtual ObjectResult<usp_MobileInventoryDetails_Result1> usp_MobileInventoryDetails(Nullable<System.DateTime> startDate, Nullable<int> parent_UserId, string uPCCode, string itemName, string category)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            var uPCCodeParameter = uPCCode != null ?
                new ObjectParameter("UPCCode", uPCCode) :
                new ObjectParameter("UPCCode", typeof(string));
    
            var itemNameParameter = itemName != null ?
                new ObjectParameter("ItemName", itemName) :
                new ObjectParameter("ItemName", typeof(string));
    
            var categoryParameter = category != null ?
                new ObjectParameter("Category", category) :
                new ObjectParameter("Category", typeof(string));
    
            // Argument order in this call follows the method signature: startDate before
            // parent_UserId, then the three string filters.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileInventoryDetails_Result1>("usp_MobileInventoryDetails", startDateParameter, parent_UserIdParameter, uPCCodeParameter, itemNameParameter, categoryParameter);
        }
    
        /// <summary>
        /// The row type has a 1 suffix, like usp_MobileInventoryDetails_Result1; the type passed to
        /// ExecuteFunction decides which properties receive the columns.
        /// </summary>
        public virtual ObjectResult<usp_MobileMerchantInfoByUserId_Result1> usp_MobileMerchantInfoByUserId(Nullable<int> userId, Nullable<bool> isSubUser)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileMerchantInfoByUserId_Result1>("usp_MobileMerchantInfoByUserId", userIdParameter, isSubUserParameter);
        }
    
        /// <summary>
        /// Returns nullable ints from one column; questionId, answer and userName are sent as
        /// given, and any comparison of the answer happens only inside the function.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> usp_MobileSecurityAnswerValidate(Nullable<int> questionId, string answer, string userName)
        {
            var questionIdParameter = questionId.HasValue ?
                new ObjectParameter("QuestionId", questionId) :
                new ObjectParameter("QuestionId", typeof(int));
    
            var answerParameter = answer != null ?
                new ObjectParameter("Answer", answer) :
                new ObjectParameter("Answer", typeof(string));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_MobileSecurityAnswerValidate", questionIdParameter, answerParameter, userNameParameter);
        }
    
        /// <summary>
        /// isSyncing and isUpdate are both nullable; with isUpdate null the function receives NULL,
        /// which is neither true nor false, so callers wanting a definite mode must pass a value.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_MobileSyncingDetail(string userName, Nullable<bool> isSyncing, Nullable<bool> isUpdate)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var isSyncingParameter = isSyncing.HasValue ?
                new ObjectParameter("IsSyncing", isSyncing) :
                new ObjectParameter("IsSyncing", typeof(bool));
    
            var isUpdateParameter = isUpdate.HasValue ?
                new ObjectParameter("IsUpdate", isUpdate) :
                new ObjectParameter("IsUpdate", typeof(bool));
    
            // The returned sequence holds one nullable bool per row; read it once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_MobileSyncingDetail", userNameParameter, isSyncingParameter, isUpdateParameter);
        }
    
        /// <summary>
        /// Seven arguments mixing an email, three flags and three user ids are wrapped
        /// independently, so the function receives every one of them, NULL where the caller passed
        /// null; no combination is checked here.
        /// </summary>
        public virtual ObjectResult<usp_MobileTipProcessing_Result> usp_MobileTipProcessing(string emailId, Nullable<bool> isCollectTips, Nullable<bool> isRoundedTips, Nullable<bool> isUpdate, Nullable<int> userId, Nullable<int> subUserId, Nullable<int> parent_UserId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            var isCollectTipsParameter = isCollectTips.HasValue ?
                new ObjectParameter("IsCollectTips", isCollectTips) :
                new ObjectParameter("IsCollectTips", typeof(bool));
    
            var isRoundedTipsParameter = isRoundedTips.HasValue ?
                new ObjectParameter("IsRoundedTips", isRoundedTips) :
                new ObjectParameter("IsRoundedTips", typeof(bool));
    
            var isUpdateParameter = isUpdate.HasValue ?
                new ObjectParameter("IsUpdate", isUpdate) :
                new ObjectParameter("IsUpdate", typeof(bool));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // subUserId, userId and parent_UserId are three separate integers; supplying one does
            // not fill the others, and each missing one becomes NULL.
            var subUserIdParameter = subUserId.HasValue ?
                new ObjectParameter("SubUserId", subUserId) :
                new ObjectParameter("SubUserId", typeof(int));
    
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileTipProcessing_Result>("usp_MobileTipProcessing", emailIdParameter, isCollectTipsParameter, isRoundedTipsParameter, isUpdateParameter, userIdParameter, subUserIdParameter, parent_UserIdParameter);
        }
    
        /// <summary>
        /// Returns nullable bools from one column; an empty result and a null element are both
        /// possible and neither means true.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_MobileValidateToken(string userName, string token)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_MobileValidateToken", userNameParameter, tokenParameter);
        }
    
        /// <summary>
        /// Same email and parent user id arguments as usp_MobileConfigurationByEmail, returning
        /// usp_MultipleMobileMerchantIdByEmailId_Result rows, possibly several.
        /// </summary>
        public virtual ObjectResult<usp_MultipleMobileMerchantIdByEmailId_Result> usp_MultipleMobileMerchantIdByEmailId(string emailId, Nullable<int> parentUserId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            var parentUserIdParameter = parentUserId.HasValue ?
                new ObjectParameter("ParentUserId", parentUserId) :
                new ObjectParameter("ParentUserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MultipleMobileMerchantIdByEmailId_Result>("usp_MultipleMobileMerchantIdByEmailId", emailIdParameter, parentUserIdParameter);
        }
    
        /// <summary>
        /// Sends name and oldName as separate parameters; this method never compares them, so equal
        /// names or a null in either pass straight through. The int is the affected-row count from
        /// the non-generic call.
        /// </summary>
        public virtual int usp_UpdateMobileTaxForSubUser(string name, Nullable<double> rate, string countryCode, Nullable<bool> active, Nullable<bool> isAdminTax, Nullable<int> parent_UserId, string oldName)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var rateParameter = rate.HasValue ?
                new ObjectParameter("Rate", rate) :
                new ObjectParameter("Rate", typeof(double));
    
            var countryCodeParameter = countryCode != null ?
                new ObjectParameter("CountryCode", countryCode) :
                new ObjectParameter("CountryCode", typeof(string));
    
            var activeParameter = active.HasValue ?
                new ObjectParameter("Active", active) :
                new ObjectParameter("Active", typeof(bool));
    
            var isAdminTaxParameter = isAdminTax.HasValue ?
                new ObjectParameter("IsAdminTax", isAdminTax) :
                new ObjectParameter("IsAdminTax", typeof(bool));
    
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            // oldName follows the same null rule as name: null becomes NULL typed string, and
            // anything else, including empty text, is sent as is.
            var oldNameParameter = oldName != null ?
                new ObjectParameter("OldName", oldName) :
                new ObjectParameter("OldName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_UpdateMobileTaxForSubUser", nameParameter, rateParameter, countryCodeParameter, activeParameter, isAdminTaxParameter, parent_UserIdParameter, oldNameParameter);
        }
    
        /// <summary>
        /// Returns nullable ints from one column even though it is an update, so the caller reads
        /// whatever number the function selects rather than a row count; phoneNumber stays a
        /// string, keeping any leading plus sign or zeros.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> usp_UpdateMobileUserPhoneNumber(string phoneNumber, string alternateEmailId, string emailId)
        {
            var phoneNumberParameter = phoneNumber != null ?
                new ObjectParameter("PhoneNumber", phoneNumber) :
                new ObjectParameter("PhoneNumber", typeof(string));
    
            var alternateEmailIdParameter = alternateEmailId != null ?
                new ObjectParameter("AlternateEmailId", alternateEmailId) :
                new ObjectParameter("AlternateEmailId", typeof(string));
    
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            // Elements are nullable, so an empty result and a NULL value are both distinct from
            // zero.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_UpdateMobileUserPhoneNumber", phoneNumberParameter, alternateEmailIdParameter, emailIdParameter);
        }
    
        /// <summary>
        /// No arguments; rows are materialised as MobileCategory objects instead of a _Result type,
        /// so that class's properties must match the function's columns.
        /// </summary>
        public virtual ObjectResult<MobileCategory> uspGetMobileCategory()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MobileCategory>("uspGetMobileCategory");
        }
    
        /// <summary>
        /// Same argument-free pattern as uspGetMobileCategory, materialising MobileLabel objects;
        /// as with every ObjectResult here, enumerate it once.
        /// </summary>
        public virtual ObjectResult<MobileLabel> uspGetMobileLabel()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MobileLabel>("uspGetMobileLabel");
        }
    }
}
