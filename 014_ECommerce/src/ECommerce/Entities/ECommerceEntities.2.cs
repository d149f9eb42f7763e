/*
 * Exposes database stored procedures as typed methods on the Entity Framework 6 context. Each
 * method wraps its arguments in ObjectParameter objects and hands them to
 * ObjectContext.ExecuteFunction under the procedure's function import name. A nullable or
 * reference argument that holds a value becomes a parameter carrying that value. A null argument
 * becomes a parameter that only declares its CLR type, so the database receives NULL instead of
 * the parameter being dropped. Methods typed ObjectResult<T> return rows mapped to a result class
 * or scalar, and the int-returning ones return the affected-row count. Methods that take a
 * caller-built ObjectParameter named result also receive an output value through it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;

namespace ECommerce.Entities
{
    using System.Data.Entity.Infrastructure;

    public partial class ECommerceEntities : DbContext
    {
        /// <summary>
        /// Returns chargeback detail rows for one user. A null userId still calls the procedure,
        /// with UserId sent as a typed NULL.
        /// </summary>
        public virtual ObjectResult<USP_ChargeBackDetailsForChargeback_Result> USP_ChargeBackDetailsForChargeback(Nullable<int> userId)
        {
            // Example: userId = 42 gives ObjectParameter("UserId", 42), while userId = null gives
            // ObjectParameter("UserId", typeof(int)), whose Value stays null and is sent as NULL.
            // The typed form is needed because a null value alone carries no type for the
            // parameter.
            var userIdParam = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            // DbContext implements IObjectContextAdapter explicitly, so the cast is the way to
            // reach the underlying ObjectContext. The first string must match the function import
            // name in the model, and each ObjectParameter name must match a parameter of that
            // import, or execution fails. The returned ObjectResult can be enumerated only once,
            // so call ToList if the rows are needed twice.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_ChargeBackDetailsForChargeback_Result>("USP_ChargeBackDetailsForChargeback", userIdParam);
        }

        /// <summary>
        /// Checks a user by id and name. Besides any rows returned, the procedure's outcome is
        /// written into the caller-supplied result parameter.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> usp_CheckAchUserDetail(Nullable<int> userID, string userName, ObjectParameter result)
        {
            var userIDParam = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var userNameParam = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            // The result ObjectParameter is passed through untouched after the two input
            // parameters. The caller must create it with the name and type the function import
            // declares. Entity Framework fills its Value from the output parameter, and that value
            // is only available once the returned result has been fully read or disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_CheckAchUserDetail", userIDParam, userNameParam, result);
        }

        /// <summary>
        /// Sends five filters to the duplicate-UPC check and returns the nullable integers the
        /// procedure selects. Any argument may be null and is then sent as a typed NULL.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> usp_CheckDuplicateUPCCode(string uPCCode, Nullable<int> userId, Nullable<bool> isSubUser, Nullable<bool> isUpdate, Nullable<int> itemId)
        {
            var uPCCodeParam = uPCCode != null ?
                new ObjectParameter("UPCCode", uPCCode) :
                new ObjectParameter("UPCCode", typeof(string));

            var userIdParam = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            var isSubUserParam = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));

            var isUpdateParam = isUpdate.HasValue ?
                new ObjectParameter("IsUpdate", isUpdate) :
                new ObjectParameter("IsUpdate", typeof(bool));

            var itemIdParam = itemId.HasValue ?
                new ObjectParameter("ItemId", itemId) :
                new ObjectParameter("ItemId", typeof(int));

            // Example: uPCCode "012345", userId 7, isSubUser false, isUpdate true and itemId null
            // send ItemId as NULL while the other four parameters carry values.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_CheckDuplicateUPCCode", uPCCodeParam, userIdParam, isSubUserParam, isUpdateParam, itemIdParam);
        }

        /// <summary>
        /// Runs the expiry check for a card number and returns the affected-row count from the
        /// non-generic ExecuteFunction, not any value the procedure selects.
        /// </summary>
        public virtual int USP_CheckExpiryDate(string cardNumber)
        {
            // A null cardNumber becomes a string-typed NULL parameter rather than an exception,
            // and the method does no validation of its own.
            var cardNumberParam = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_CheckExpiryDate", cardNumberParam);
        }

        /// <summary>
        /// Looks up refund request rows for a merchant id string, mapped to
        /// USP_CheckForRefundRequest_Result.
        /// </summary>
        public virtual ObjectResult<USP_CheckForRefundRequest_Result> USP_CheckForRefundRequest(string merchantid)
        {
            // The parameter name is spelled merchantid here, while neighbouring methods use
            // MerchantId or Merchantid. Each name has to match its own function import, so copy
            // names from the model rather than between methods.
            var merchantidParam = merchantid != null ?
                new ObjectParameter("merchantid", merchantid) :
                new ObjectParameter("merchantid", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CheckForRefundRequest_Result>("USP_CheckForRefundRequest", merchantidParam);
        }

        /// <summary>
        /// Returns BIN range rows for a card number, with the same null handling as the other
        /// card-number wrappers.
        /// </summary>
        public virtual ObjectResult<usp_CheckGlobalBinRange_Result> usp_CheckGlobalBinRange(string cardNumber)
        {
            var cardNumberParam = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckGlobalBinRange_Result>("usp_CheckGlobalBinRange", cardNumberParam);
        }

        /// <summary>
        /// Checks a merchant id for a user. The outcome also comes back through the caller's result
        /// output parameter, readable after the rows are consumed.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_CheckMerchantID(Nullable<int> userId, string mID, ObjectParameter result)
        {
            var userIdParam = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            // The string is sent under the upper-case name MID, while the C# argument is mID.
            var mIDParam = mID != null ?
                new ObjectParameter("MID", mID) :
                new ObjectParameter("MID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_CheckMerchantID", userIdParam, mIDParam, result);
        }

        /// <summary>
        /// Takes only a terminal id and the output parameter. The input is sent under the
        /// lower-case name tid.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_CheckTerminalid(string tid, ObjectParameter result)
        {
            var tidParam = tid != null ?
                new ObjectParameter("tid", tid) :
                new ObjectParameter("tid", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_CheckTerminalid", tidParam, result);
        }

        /// <summary>
        /// Returns Usp_checkUnicentaMerchant_Result rows for a user id. A null userid is sent as an
        /// int-typed NULL.
        /// </summary>
        public virtual ObjectResult<Usp_checkUnicentaMerchant_Result> Usp_checkUnicentaMerchant(Nullable<int> userid)
        {
            var useridParam = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_checkUnicentaMerchant_Result>("Usp_checkUnicentaMerchant", useridParam);
        }

        /// <summary>
        /// Passes only the first name and the output parameter. Whatever check is applied happens
        /// inside the procedure, not in this method.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Usp_CheckUserName(string firstname, ObjectParameter result)
        {
            var firstnameParam = firstname != null ?
                new ObjectParameter("Firstname", firstname) :
                new ObjectParameter("Firstname", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Usp_CheckUserName", firstnameParam, result);
        }

        /// <summary>
        /// Deletes through a procedure and returns the affected-row count. A null parent_UserId
        /// still calls the procedure, with Parent_UserId sent as NULL.
        /// </summary>
        public virtual int usp_DeleteMobileSubUserTaxesAfteSyncing(Nullable<int> parent_UserId)
        {
            var parent_UserIdParam = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_DeleteMobileSubUserTaxesAfteSyncing", parent_UserIdParam);
        }

        /// <summary>
        /// Deletion is narrowed by parent user id and name. Either may be null and is then sent as
        /// NULL, so what gets deleted in that case depends entirely on the procedure.
        /// </summary>
        public virtual int usp_DeleteMobileTaxDetails(Nullable<int> parent_UserId, string name)
        {
            var parent_UserIdParam = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));

            var nameParam = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_DeleteMobileTaxDetails", parent_UserIdParam, nameParam);
        }

        /// <summary>
        /// Report query over a user, a responseIds string and a date range. Every argument is
        /// optional at this layer and becomes NULL when absent.
        /// </summary>
        public virtual ObjectResult<usp_detailReportDataForRetail_Result> usp_detailReportDataForRetail(Nullable<int> userId, string responseIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var userIdParam = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));

            // responseIds travels as one string, so any list must be formatted by the caller in
            // the form the procedure expects.
            var responseIdsParam = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));

            // Dates are passed as DateTime without conversion. Time of day is sent as given, so
            // range boundaries such as an end date at midnight are decided by the caller.
            var startDateParam = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));

            var endDateParam = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
            
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_detailReportDataForRetail_Result>("usp_detailReportDataForRetail", userIdParam, responseIdsParam, startDateParam, endDateParam);
        }

        /// <summary>
        /// Takes no parameters, so ExecuteFunction gets the function name alone. The rows come back
        /// as Usp_DuplicateCardTransaction_Result.
        /// </summary>
        public virtual ObjectResult<Usp_DuplicateCardTransaction_Result> Usp_DuplicateCardTransaction()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_DuplicateCardTransaction_Result>("Usp_DuplicateCardTransaction");
        }

        /// <summary>
        /// Parameterless like the card variant, but it calls a different procedure and maps to a
        /// different result type.
        /// </summary>
        public virtual ObjectResult<usp_DuplicateTransaction_Result> usp_DuplicateTransaction()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_DuplicateTransaction_Result>("usp_DuplicateTransaction");
        }

        /// <summary>
        /// Passes user id, user name, password and token to the procedure and returns its nullable
        /// boolean rows. A null in any slot is sent as a typed NULL.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_GenerateValidUserToken(Nullable<int> userId, string userName, string password, string token)
        {
            var userIdParam = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            var userNameParam = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            var passwordParam = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));

            var tokenParam = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));

            // Each row of the ObjectResult is a bool?. A caller reading a single answer has to
            // handle both an empty result and a null element.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_GenerateValidUserToken", userIdParam, userNameParam, passwordParam, tokenParam);
        }

        /// <summary>
        /// Parameterless and non-generic, so only the affected-row count comes back. Any rows the
        /// procedure selects are not mapped.
        /// </summary>
        public virtual int USP_Get_GlobalSalesPerformanceRecordDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Get_GlobalSalesPerformanceRecordDetails");
        }

        /// <summary>
        /// Fetches cash sale detail rows keyed by merchant id, invoice number and tender type, all
        /// passed as strings.
        /// </summary>
        public virtual ObjectResult<usp_Get_MobileCashSaleDetail_Result> usp_Get_MobileCashSaleDetail(string merchantId, string invoiceNumber, string tenderType)
        {
            var merchantIdParam = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            var invoiceNumberParam = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));

            var tenderTypeParam = tenderType != null ?
                new ObjectParameter("TenderType", tenderType) :
                new ObjectParameter("TenderType", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Get_MobileCashSaleDetail_Result>("usp_Get_MobileCashSaleDetail", merchantIdParam, invoiceNumberParam, tenderTypeParam);
        }

        /// <summary>
        /// Takes six optional filters, with separate parameters for the credit and debit merchant
        /// and terminal ids.
        /// </summary>
        public virtual ObjectResult<USP_Get_UserDetails_Result> USP_Get_UserDetails(Nullable<int> userId, string creditMerchantID, string creditTerminalID, string debitMerchantID, string debitTerminalID, Nullable<bool> isActive)
        {
            var userIdParam = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            var creditMerchantIDParam = creditMerchantID != null ?
                new ObjectParameter("CreditMerchantID", creditMerchantID) :
                new ObjectParameter("CreditMerchantID", typeof(string));

            var creditTerminalIDParam = creditTerminalID != null ?
                new ObjectParameter("CreditTerminalID", creditTerminalID) :
                new ObjectParameter("CreditTerminalID", typeof(string));

            var debitMerchantIDParam = debitMerchantID != null ?
                new ObjectParameter("DebitMerchantID", debitMerchantID) :
                new ObjectParameter("DebitMerchantID", typeof(string));

            var debitTerminalIDParam = debitTerminalID != null ?
                new ObjectParameter("DebitTerminalID", debitTerminalID) :
                new ObjectParameter("DebitTerminalID", typeof(string));

            // A null isActive sends a bool-typed NULL, which is not the same as passing false.
            var isActiveParam = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_Get_UserDetails_Result>("USP_Get_UserDetails", userIdParam, creditMerchantIDParam, creditTerminalIDParam, debitMerchantIDParam, debitTerminalIDParam, isActiveParam);
        }

        /// <summary>
        /// Returns string rows for a merchant id and type. A null isPFACId is sent as NULL, not as
        /// false.
        /// </summary>
        public virtual ObjectResult<string> usp_getAccountNumber(string merchantId, string merchantType, Nullable<bool> isPFACId)
        {
            var merchantIdParam = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            var merchantTypeParam = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            var isPFACIdParam = isPFACId.HasValue ?
                new ObjectParameter("IsPFACId", isPFACId) :
                new ObjectParameter("IsPFACId", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_getAccountNumber", merchantIdParam, merchantTypeParam, isPFACIdParam);
        }

        /// <summary>
        /// Returns ACH detail rows for a result id, passed as a string under the name Resultid.
        /// </summary>
        public virtual ObjectResult<USP_GetAchDetails_Result> USP_GetAchDetails(string resultid)
        {
            var resultidParam = resultid != null ?
                new ObjectParameter("Resultid", resultid) :
                new ObjectParameter("Resultid", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetAchDetails_Result>("USP_GetAchDetails", resultidParam);
        }

        /// <summary>
        /// Takes five inputs bound by name. Amount is a double here, while usp_GetACHUserdetails
        /// takes a decimal, so callers holding one type convert before calling the other.
        /// </summary>
        public virtual ObjectResult<string> usp_GetACHMerchantTransctionInfo(Nullable<System.DateTime> transDate, string routingNumber, string accountNumber, Nullable<double> amount, string terminal)
        {
            var transDateParam = transDate.HasValue ?
                new ObjectParameter("TransDate", transDate) :
                new ObjectParameter("TransDate", typeof(System.DateTime));

            var routingNumberParam = routingNumber != null ?
                new ObjectParameter("RoutingNumber", routingNumber) :
                new ObjectParameter("RoutingNumber", typeof(string));

            var accountNumberParam = accountNumber != null ?
                new ObjectParameter("AccountNumber", accountNumber) :
                new ObjectParameter("AccountNumber", typeof(string));

            // Example: amount 12.5 becomes ObjectParameter("Amount", 12.5), and null becomes a
            // double-typed NULL.
            var amountParam = amount.HasValue ?
                new ObjectParameter("Amount", amount) :
                new ObjectParameter("Amount", typeof(double));

            var terminalParam = terminal != null ?
                new ObjectParameter("Terminal", terminal) :
                new ObjectParameter("Terminal", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetACHMerchantTransctionInfo", transDateParam, routingNumberParam, accountNumberParam, amountParam, terminalParam);
        }

        /// <summary>
        /// userID is a long here, so its null case declares typeof(long). The type given to
        /// ObjectParameter has to match the import's parameter type.
        /// </summary>
        public virtual ObjectResult<string> usp_GetACHTID(Nullable<long> userID, string secCode)
        {
            var userIDParam = userID.HasValue ?
                new ObjectParameter("userID", userID) :
                new ObjectParameter("userID", typeof(long));

            var secCodeParam = secCode != null ?
                new ObjectParameter("SecCode", secCode) :
                new ObjectParameter("SecCode", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetACHTID", userIDParam, secCodeParam);
        }

        /// <summary>
        /// Takes five inputs plus the caller's output parameter, which is passed last.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> usp_GetACHUserdetails(Nullable<int> userID, string userName, Nullable<decimal> amount, Nullable<System.DateTime> startDate, string recurringType, ObjectParameter result)
        {
            var userIDParam = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var userNameParam = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            // amount is declared decimal here, so the null case declares typeof(decimal) under the
            // lower-case name amount.
            var amountParam = amount.HasValue ?
                new ObjectParameter("amount", amount) :
                new ObjectParameter("amount", typeof(decimal));

            var startDateParam = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));

            var recurringTypeParam = recurringType != null ?
                new ObjectParameter("RecurringType", recurringType) :
                new ObjectParameter("RecurringType", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_GetACHUserdetails", userIDParam, userNameParam, amountParam, startDateParam, recurringTypeParam, result);
        }

        /// <summary>
        /// Returns gift card rows filtered by merchant type, user id, merchant id and a creation
        /// date range. Any argument may be null.
        /// </summary>
        public virtual ObjectResult<usp_GetAllGiftCard_Result> usp_GetAllGiftCard(string merchantType, Nullable<int> userID, string merchantId, Nullable<System.DateTime> createdStartDate, Nullable<System.DateTime> createdEndDate)
        {
            var merchantTypeParam = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            var userIDParam = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var merchantIdParam = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            // Both ends of the range are optional. Passing only createdStartDate sends
            // CreatedEndDate as NULL, and the procedure decides what an open end means.
            var createdStartDateParam = createdStartDate.HasValue ?
                new ObjectParameter("CreatedStartDate", createdStartDate) :
                new ObjectParameter("CreatedStartDate", typeof(System.DateTime));

            var createdEndDateParam = createdEndDate.HasValue ?
                new ObjectParameter("CreatedEndDate", createdEndDate) :
                new ObjectParameter("CreatedEndDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAllGiftCard_Result>("usp_GetAllGiftCard", merchantTypeParam, userIDParam, merchantIdParam, createdStartDateParam, createdEndDateParam);
        }

        /// <summary>
        /// Differs from usp_GetAllGiftCard in three ways: userID is a string, there is no
        /// merchantId, and rows map to usp_GetAllGiftCard_Test_Result.
        /// </summary>
        public virtual ObjectResult<usp_GetAllGiftCard_Test_Result> usp_GetAllGiftCard_Test(string merchantType, string userID, Nullable<System.DateTime> createdStartDate, Nullable<System.DateTime> createdEndDate)
        {
            var merchantTypeParam = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            var userIDParam = userID != null ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(string));

            var createdStartDateParam = createdStartDate.HasValue ?
                new ObjectParameter("CreatedStartDate", createdStartDate) :
                new ObjectParameter("CreatedStartDate", typeof(System.DateTime));

            var createdEndDateParam = createdEndDate.HasValue ?
                new ObjectParameter("CreatedEndDate", createdEndDate) :
                new ObjectParameter("CreatedEndDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAllGiftCard_Test_Result>("usp_GetAllGiftCard_Test", merchantTypeParam, userIDParam, createdStartDateParam, createdEndDateParam);
        }

        /// <summary>
        /// Returns payment methods for one invoice id. A null invoiceId still calls the procedure,
        /// with an int-typed NULL.
        /// </summary>
        public virtual ObjectResult<usp_GetAllowedPaymentMethod_Result> usp_GetAllowedPaymentMethod(Nullable<int> invoiceId)
        {
            var invoiceIdParam = invoiceId.HasValue ?
                new ObjectParameter("invoiceId", invoiceId) :
                new ObjectParameter("invoiceId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAllowedPaymentMethod_Result>("usp_GetAllowedPaymentMethod", invoiceIdParam);
        }

        /// <summary>
        /// Returns merchant detail rows for a user id, sent under the lower-case name userid.
        /// </summary>
        public virtual ObjectResult<USP_GetElviBexMerchantDetails_Result> USP_GetElviBexMerchantDetails(Nullable<int> userid)
        {
            var useridParam = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetElviBexMerchantDetails_Result>("USP_GetElviBexMerchantDetails", useridParam);
        }

        /// <summary>
        /// Returns transaction rows for a merchant id, sent under the name Merchantid.
        /// </summary>
        public virtual ObjectResult<usp_GetElviBexTranscationInformation_Result> usp_GetElviBexTranscationInformation(string merchantid)
        {
            var merchantidParam = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetElviBexTranscationInformation_Result>("usp_GetElviBexTranscationInformation", merchantidParam);
        }

        /// <summary>
        /// Same parameter as usp_GetElviBexTranscationInformation but calls a different procedure and
        /// maps the rows to a different result type.
        /// </summary>
        public virtual ObjectResult<usp_GetElviBexTranscationInformation_ELVIBEX_Result> usp_GetElviBexTranscationInformation_ELVIBEX(string merchantid)
        {
            // This parameter is built exactly as in usp_GetElviBexTranscationInformation. A change
            // to its name or null handling has to be made in both methods for them to stay
            // aligned.
            var merchantidParam = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetElviBexTranscationInformation_ELVIBEX_Result>("usp_GetElviBexTranscationInformation_ELVIBEX", merchantidParam);
        }
    }
}
