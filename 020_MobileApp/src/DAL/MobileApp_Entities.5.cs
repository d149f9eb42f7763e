/*
 * Exposes stored procedures as typed methods on the Entity Framework 6 context. Each method is a
 * function import that turns its C# arguments into ObjectParameter objects and runs the procedure
 * through the underlying ObjectContext. Every argument follows the same rule: a value becomes a
 * parameter carrying that value, and null becomes a parameter carrying only a CLR type, so the
 * procedure receives a typed NULL. Methods returning ObjectResult<T> give back rows materialised
 * as the named result type or as a single scalar column. Methods returning int give back the count
 * EF reports as rows affected. The methods share no state beyond the context's connection and do
 * not call one another.
 */
using System;
using System.Data.Entity;

namespace MobileApp.DAL
{
    public partial class MobileApp_Entities:DbContext
    {
        /// <summary>
        /// Returns rows materialised as USP_IxdaRaReprint_Result. An ObjectResult streams from a
        /// data reader and can be enumerated only once, so copy it with ToList() before iterating
        /// it twice or before the context is disposed.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_IxdaRaReprint_Result> USP_IxdaRaReprint(Nullable<int> userId, string invoiceNumber, string type)
        {

            // The string "UserId" must match the parameter name declared by the function import in
            // the model, not the C# argument name, because ExecuteFunction binds by these strings.
            // The typeof(int) overload gives EF the type it needs to send a NULL int when userId
            // has no value.
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // Only null takes the typed-NULL branch. An empty string is not null, so "" is sent as
            // an empty value rather than as NULL.
            var invoiceNumberParameter = invoiceNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", invoiceNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", typeof(string));

            var typeParameter = type != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Type", type) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Type", typeof(string));

            // The first argument must match the function import name in the model's default
            // container. A misspelling compiles but fails when the call runs.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_IxdaRaReprint_Result>("USP_IxdaRaReprint", userIdParameter, invoiceNumberParameter, typeParameter);

        }
        /// <summary>
        /// The non-generic ExecuteFunction returns an int that EF reports as rows affected, so any
        /// result set the procedure selects is not mapped back to the caller. This method takes
        /// type first, unlike the reprint call above, so watch the argument order at call sites.
        /// </summary>
        public virtual int USP_IxdaRaUpdateInvoiceDetails(string type, Nullable<int> userId, string invoiceNumber, string tenderType, string paymentMode, string paymentStatus)
        {

            var typeParameter = type != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Type", type) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Type", typeof(string));

            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // The same InvoiceNumber name is used by several imports in this class. Each import
            // declares it separately, so renaming it in one import does not rename it in the
            // others.
            var invoiceNumberParameter = invoiceNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", invoiceNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", typeof(string));

            // Tender type, payment mode and payment status all travel as plain strings. No value
            // is checked here, so any text, including an empty string, reaches the procedure
            // unchanged.
            var tenderTypeParameter = tenderType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TenderType", tenderType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TenderType", typeof(string));

            var paymentModeParameter = paymentMode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PaymentMode", paymentMode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PaymentMode", typeof(string));

            var paymentStatusParameter = paymentStatus != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PaymentStatus", paymentStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PaymentStatus", typeof(string));

            // Six parameters are sent in one call. The result is a count only, so callers that
            // need the updated invoice must query it separately.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_IxdaRaUpdateInvoiceDetails", typeParameter, userIdParameter, invoiceNumberParameter, tenderTypeParameter, paymentModeParameter, paymentStatusParameter);

        }
        /// <summary>
        /// Returns rows as USP_IxdaraVoidGetInvoiceDetails_Result. Unlike most imports here, the
        /// user parameter is named in lower case as "userid". The string must stay equal to what
        /// this import declares, so change it only together with the model.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_IxdaraVoidGetInvoiceDetails_Result> USP_IxdaraVoidGetInvoiceDetails(Nullable<int> userid, string invoiceNumber, Nullable<bool> isIxdaraInvoice, string type)
        {

            // When userid is null, the parameter is still created with type int, so the procedure
            // sees a NULL int rather than a missing parameter.
            var useridParameter = userid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("userid", userid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("userid", typeof(int));

            var invoiceNumberParameter = invoiceNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", invoiceNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", typeof(string));

            // A null isIxdaraInvoice reaches the procedure as a NULL bit, not as false. Any
            // difference between the two is decided inside the procedure.
            var isIxdaraInvoiceParameter = isIxdaraInvoice.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsIxdaraInvoice", isIxdaraInvoice) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsIxdaraInvoice", typeof(bool));

            // A null type becomes a typed NULL string. A type value is never defaulted here.
            var typeParameter = type != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Type", type) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Type", typeof(string));

            // Four parameters are passed and rows are materialised as the void-details result
            // type. Enumerate the result once, or buffer it first.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_IxdaraVoidGetInvoiceDetails_Result>("USP_IxdaraVoidGetInvoiceDetails", useridParameter, invoiceNumberParameter, isIxdaraInvoiceParameter, typeParameter);

        }
        /// <summary>
        /// Both parameter names keep the p_ prefix declared by the import. Rows come back as
        /// usp_voidFromDigitsReportRetail_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_voidFromDigitsReportRetail_Result> usp_voidFromDigitsReportRetail(Nullable<int> p_userId, string p_cardLastDigits)
        {

            var p_userIdParameter = p_userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("p_userId", p_userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("p_userId", typeof(int));

            // The card digits are a string, not a number, so leading zeros survive. For example,
            // "0042" reaches the procedure as four characters, not as 42.
            var p_cardLastDigitsParameter = p_cardLastDigits != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("p_cardLastDigits", p_cardLastDigits) :
                new System.Data.Entity.Core.Objects.ObjectParameter("p_cardLastDigits", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_voidFromDigitsReportRetail_Result>("usp_voidFromDigitsReportRetail", p_userIdParameter, p_cardLastDigitsParameter);

        }
        /// <summary>
        /// Returns only the affected-row count. responseIds travels as one string parameter, and
        /// how that string is read is decided inside the procedure.
        /// </summary>
        public virtual int usp_voidGetTransactionFromRetail(Nullable<int> p_userId, string responseIds, string p_cardLastDigits)
        {

            var p_userIdParameter = p_userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("p_userId", p_userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("p_userId", typeof(int));

            // A null responseIds is sent as a typed NULL string. An empty string is passed through
            // as empty.
            var responseIdsParameter = responseIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("responseIds", responseIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("responseIds", typeof(string));

            var p_cardLastDigitsParameter = p_cardLastDigits != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("p_cardLastDigits", p_cardLastDigits) :
                new System.Data.Entity.Core.Objects.ObjectParameter("p_cardLastDigits", typeof(string));

            // The three parameters are handed over together. Nothing is returned to the caller
            // except the count.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_voidGetTransactionFromRetail", p_userIdParameter, responseIdsParameter, p_cardLastDigitsParameter);

        }
        /// <summary>
        /// Takes no arguments, so ExecuteFunction receives only the function name. Each call reruns
        /// the procedure and yields a fresh ObjectResult that can be read once.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Usp_Zerobatch_Result> Usp_Zerobatch()
        {

            // With no parameters the generic call still materialises rows into
            // Usp_Zerobatch_Result by column name. A column missing from the result set fails
            // during materialisation.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_Zerobatch_Result>("Usp_Zerobatch");

        }
        /// <summary>
        /// All five inputs are nullable doubles, and the result is the affected-row count, not
        /// schedule rows. The function name string keeps the spelling "uspAmortizationSchdule",
        /// which must match the model.
        /// </summary>
        public virtual int uspAmortizationSchdule(Nullable<double> loanAmount, Nullable<double> interestRate, Nullable<double> loanTerm, Nullable<double> compounding, Nullable<double> period)
        {

            // A missing loanAmount is sent as a NULL double. Money carried as double is not exact:
            // 0.1, for example, has no exact binary form, and any rounding is left to the
            // procedure.
            var loanAmountParameter = loanAmount.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("LoanAmount", loanAmount) :
                new System.Data.Entity.Core.Objects.ObjectParameter("LoanAmount", typeof(double));

            // The interest rate goes across exactly as given. Nothing here converts between a
            // percentage and a fraction, so 5 and 0.05 reach the procedure as different values.
            var interestRateParameter = interestRate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InterestRate", interestRate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InterestRate", typeof(double));

            var loanTermParameter = loanTerm.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("LoanTerm", loanTerm) :
                new System.Data.Entity.Core.Objects.ObjectParameter("LoanTerm", typeof(double));

            // Compounding and period are doubles as well. A value such as 12.0 is sent as a
            // floating-point number, not as an integer count.
            var compoundingParameter = compounding.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Compounding", compounding) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Compounding", typeof(double));

            var periodParameter = period.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Period", period) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Period", typeof(double));

            // Five typed parameters are passed. Whether a NULL in any of them is accepted is
            // decided by the procedure, not here.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspAmortizationSchdule", loanAmountParameter, interestRateParameter, loanTermParameter, compoundingParameter, periodParameter);

        }
        /// <summary>
        /// Returns rows as USPGetChargeBackForJalrazoPay_Result. Two string identifiers and an
        /// optional date are passed.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USPGetChargeBackForJalrazoPay_Result> USPGetChargeBackForJalrazoPay(string elvibexSellerID, string industrySENumber, Nullable<System.DateTime> createdOn)
        {

            var elvibexSellerIDParameter = elvibexSellerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ElvibexSellerID", elvibexSellerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ElvibexSellerID", typeof(string));

            var industrySENumberParameter = industrySENumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndustrySENumber", industrySENumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndustrySENumber", typeof(string));

            // The full DateTime is sent, including its time of day. Nothing truncates it to a date
            // here, so 10:30 on a day is a different value from midnight on that day.
            var createdOnParameter = createdOn.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CreatedOn", createdOn) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CreatedOn", typeof(System.DateTime));

            // The import name and its three parameter names must all match the model for the call
            // to bind.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USPGetChargeBackForJalrazoPay_Result>("USPGetChargeBackForJalrazoPay", elvibexSellerIDParameter, industrySENumberParameter, createdOnParameter);

        }
        /// <summary>
        /// Takes two nullable ints and returns claim rows. A missing transactionId or userId
        /// becomes a typed NULL int.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USPGetClaimdetails_Result> USPGetClaimdetails(Nullable<int> transactionId, Nullable<int> userId)
        {

            var transactionIdParameter = transactionId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionId", transactionId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionId", typeof(int));

            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // The result is an ObjectResult, so buffer it if the rows are needed after the context
            // is gone.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USPGetClaimdetails_Result>("USPGetClaimdetails", transactionIdParameter, userIdParameter);

        }
        /// <summary>
        /// Returns only the affected-row count. Any transaction rows the procedure selects are not
        /// handed back through this method.
        /// </summary>
        public virtual int UspGetTransactionDetails(Nullable<int> userID, Nullable<System.DateTime> transactionDateTimeFrom, Nullable<System.DateTime> transactionDateTimeTo, string type)
        {

            var userIDParameter = userID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserID", typeof(int));

            // Neither date bound is checked against the other here. A From value later than To is
            // passed as it is.
            var transactionDateTimeFromParameter = transactionDateTimeFrom.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeFrom", transactionDateTimeFrom) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeFrom", typeof(System.DateTime));

            var transactionDateTimeToParameter = transactionDateTimeTo.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeTo", transactionDateTimeTo) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeTo", typeof(System.DateTime));

            var typeParameter = type != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Type", type) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Type", typeof(string));

            // Four parameters are sent, and the count is the only output.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UspGetTransactionDetails", userIDParameter, transactionDateTimeFromParameter, transactionDateTimeToParameter, typeParameter);

        }
        /// <summary>
        /// Each row is a single nullable int column. A NULL from the procedure appears as null, not
        /// 0, and an empty result yields no element at all.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> Validate_User(string username, string password)
        {

            var usernameParameter = username != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Username", username) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Username", typeof(string));

            // The password argument is passed unchanged as a string parameter. This method applies
            // no transformation to it.
            var passwordParameter = password != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", password) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", typeof(string));

            // Use FirstOrDefault() on the result to tell "no row" (null) apart from a returned
            // value.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Validate_User", usernameParameter, passwordParameter);

        }
        /// <summary>
        /// Five inputs are passed, mixing strings with a nullable int user id. Rows come back as
        /// ValidateTokenForGiftCard_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<ValidateTokenForGiftCard_Result> ValidateTokenForGiftCard(string category, string userName, string password, Nullable<int> userId, string merchantId)
        {

            var categoryParameter = category != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", category) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", typeof(string));

            var userNameParameter = userName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", userName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", typeof(string));

            var passwordParameter = password != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", password) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", typeof(string));

            // When userId is null, it is still bound with type int, so the procedure gets a NULL
            // int alongside the credentials.
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            // All five parameters go in one call. The caller reads the rows from the returned
            // ObjectResult once.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ValidateTokenForGiftCard_Result>("ValidateTokenForGiftCard", categoryParameter, userNameParameter, passwordParameter, userIdParameter, merchantIdParameter);

        }
        /// <summary>
        /// Looks up mobile payment rows by a single invoice number string. A null number is sent as
        /// a typed NULL.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_GetMobilePaymentDetails_Result> usp_GetMobilePaymentDetails(string invoiceNumber)
        {

            var invoiceNumberParameter = invoiceNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", invoiceNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobilePaymentDetails_Result>("usp_GetMobilePaymentDetails", invoiceNumberParameter);

        }
        /// <summary>
        /// Each row is a single nullable bool column. If the procedure returns no row,
        /// FirstOrDefault() gives null, not false, so callers must decide how to treat that case.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<bool>> usp_ValidatePinForModule(Nullable<int> parentUserId, Nullable<bool> isRetail, string devicePin, Nullable<int> moduleId)
        {

            var parentUserIdParameter = parentUserId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ParentUserId", parentUserId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ParentUserId", typeof(int));

            // isRetail is a nullable bool, so three states reach the procedure: true, false, or
            // NULL when the caller leaves it unset.
            var isRetailParameter = isRetail.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsRetail", isRetail) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsRetail", typeof(bool));

            // The PIN is a string, so leading zeros are kept. For example, "0012" is not shortened
            // to 12.
            var devicePinParameter = devicePin != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DevicePin", devicePin) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DevicePin", typeof(string));

            var moduleIdParameter = moduleId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ModuleId", moduleId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ModuleId", typeof(int));

            // The four parameters are bound by name, and the scalar results come back as bool?.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_ValidatePinForModule", parentUserIdParameter, isRetailParameter, devicePinParameter, moduleIdParameter);

        }
        /// <summary>
        /// Takes one email string and returns login rows materialised as
        /// usp_UserLoginByEmailId_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_UserLoginByEmailId_Result> usp_UserLoginByEmailId(string emailId)
        {

            var emailIdParameter = emailId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", emailId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_UserLoginByEmailId_Result>("usp_UserLoginByEmailId", emailIdParameter);

        }
        /// <summary>
        /// Takes a user name and returns configuration rows. A null name becomes a typed NULL
        /// string.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_MobileConfiguration_Result> usp_MobileConfiguration(string userName)
        {

            var userNameParameter = userName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", userName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileConfiguration_Result>("usp_MobileConfiguration", userNameParameter);

        }
        /// <summary>
        /// Returns notification rows for a parent user. The bool flag is sent as NULL when the
        /// caller passes no value.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_GetUserNotification_Result> usp_GetUserNotification(Nullable<int> parentUserId, Nullable<bool> isStockAlertEOD)
        {

            var parentUserIdParameter = parentUserId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ParentUserId", parentUserId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ParentUserId", typeof(int));

            var isStockAlertEODParameter = isStockAlertEOD.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsStockAlertEOD", isStockAlertEOD) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsStockAlertEOD", typeof(bool));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUserNotification_Result>("usp_GetUserNotification", parentUserIdParameter, isStockAlertEODParameter);

        }
        /// <summary>
        /// Fetches item rows for one invoice id. The id is an int here, while other imports in this
        /// class key invoices by a number string.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_GetMobileItemDetailsOnInvoiceId_Result> usp_GetMobileItemDetailsOnInvoiceId(Nullable<int> invoiceId)
        {

            var invoiceIdParameter = invoiceId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceId", invoiceId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceId", typeof(int));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileItemDetailsOnInvoiceId_Result>("usp_GetMobileItemDetailsOnInvoiceId", invoiceIdParameter);

        }
        /// <summary>
        /// Returns only the affected-row count for the role-permission insert. Calling it twice
        /// with the same values runs the procedure twice.
        /// </summary>
        public virtual int usp_InsertRolePermission(Nullable<int> userId, Nullable<bool> isRetail)
        {

            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            var isRetailParameter = isRetail.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsRetail", isRetail) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsRetail", typeof(bool));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_InsertRolePermission", userIdParameter, isRetailParameter);

        }
        /// <summary>
        /// Each row is a single string column. Read it with FirstOrDefault() if only one value is
        /// expected; an empty result then gives null.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> USP_VerifyMerchantBelviriaGoDevice(Nullable<int> userId)
        {

            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_VerifyMerchantBelviriaGoDevice", userIdParameter);

        }
        /// <summary>
        /// The C# argument oTP is bound to the parameter named "OTP". The string, not the argument
        /// name, has to match the import.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_GetMobileUserVerificationDetails_Result> usp_GetMobileUserVerificationDetails(string emailId, string password, string oTP)
        {

            var emailIdParameter = emailId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", emailId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", typeof(string));

            var passwordParameter = password != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", password) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", typeof(string));

            // A null OTP is sent as a typed NULL string. An empty string is sent as empty.
            var oTPParameter = oTP != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OTP", oTP) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OTP", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileUserVerificationDetails_Result>("usp_GetMobileUserVerificationDetails", emailIdParameter, passwordParameter, oTPParameter);

        }
        /// <summary>
        /// Takes a role id and a parent user id, the latter bound under the name "Parent_UserId"
        /// with its underscore. Rows come back as USP_GetRolewiseUserDetails_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_GetRolewiseUserDetails_Result> USP_GetRolewiseUserDetails(Nullable<int> roleId, Nullable<int> parent_UserId)
        {

            var roleIdParameter = roleId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RoleId", roleId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RoleId", typeof(int));

            var parent_UserIdParameter = parent_UserId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Parent_UserId", parent_UserId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Parent_UserId", typeof(int));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRolewiseUserDetails_Result>("USP_GetRolewiseUserDetails", roleIdParameter, parent_UserIdParameter);

        }
        /// <summary>
        /// Passes the email and password strings as given and returns authorisation rows as
        /// usp_AuthorizeRestaurantUser_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_AuthorizeRestaurantUser_Result> usp_AuthorizeRestaurantUser(string emailId, string password)
        {

            var emailIdParameter = emailId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", emailId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", typeof(string));

            var passwordParameter = password != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", password) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_AuthorizeRestaurantUser_Result>("usp_AuthorizeRestaurantUser", emailIdParameter, passwordParameter);

        }
        /// <summary>
        /// Three string identifiers are passed. A null in any of them becomes a typed NULL rather
        /// than being dropped.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_GetInstantFundingDetails_Result> usp_GetInstantFundingDetails(string merchantId, string cloverMerchantID, string terminalId)
        {

            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var cloverMerchantIDParameter = cloverMerchantID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CloverMerchantID", cloverMerchantID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CloverMerchantID", typeof(string));

            var terminalIdParameter = terminalId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerminalId", terminalId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerminalId", typeof(string));

            // Rows are materialised as usp_GetInstantFundingDetails_Result and can be enumerated
            // once.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetInstantFundingDetails_Result>("usp_GetInstantFundingDetails", merchantIdParameter, cloverMerchantIDParameter, terminalIdParameter);

        }
        /// <summary>
        /// Returns permission rows for a user. isSubUser selects between kinds of user only inside
        /// the procedure; here it is just a nullable bool.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_MobileMerchantPermissionByUserId_Result> usp_MobileMerchantPermissionByUserId(Nullable<int> userId, Nullable<bool> isSubUser)
        {

            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            var isSubUserParameter = isSubUser.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsSubUser", isSubUser) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsSubUser", typeof(bool));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileMerchantPermissionByUserId_Result>("usp_MobileMerchantPermissionByUserId", userIdParameter, isSubUserParameter);

        }
        /// <summary>
        /// Returns the affected-row count only. The new password is passed as the string received,
        /// and the caller gets no row back to confirm the change beyond that count.
        /// </summary>
        public virtual int usp_ResetPasswordRequest(Nullable<int> userid, Nullable<bool> isSubUser, string newPassword)
        {

            var useridParameter = userid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("userid", userid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("userid", typeof(int));

            // As with the other bool flags, leaving isSubUser null sends a NULL bit rather than
            // false.
            var isSubUserParameter = isSubUser.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsSubUser", isSubUser) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsSubUser", typeof(bool));

            var newPasswordParameter = newPassword != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("NewPassword", newPassword) :
                new System.Data.Entity.Core.Objects.ObjectParameter("NewPassword", typeof(string));

            // The three parameters are bound by name to the "usp_ResetPasswordRequest" import, and
            // the rows-affected figure is the method's only output.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ResetPasswordRequest", useridParameter, isSubUserParameter, newPasswordParameter);

        }

    }
}
