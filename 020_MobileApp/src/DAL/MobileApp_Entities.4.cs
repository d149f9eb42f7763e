/*
 * Exposes database stored procedures as typed C# methods on the Entity Framework context. Each
 * method turns every argument into an ObjectParameter, using a typed parameter with no value when
 * the argument is null, and then runs the procedure through the context's underlying
 * ObjectContext. Lookup methods return an ObjectResult of result-class rows, which are read as the
 * caller enumerates them. The invoice insert instead returns an int and passes a caller-built
 * ObjectParameter straight through. Nothing is cached between calls, so each call runs its
 * procedure again, and no method here calls SaveChanges.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class MobileApp_Entities : DbContext
    {


    /// <summary>
    /// Calls usp_ixdaraGenerateValidUserToken with a user id, a token and a type. Any argument
    /// may be null and is sent as database NULL.
    /// </summary>
    public virtual ObjectResult<Nullable<bool>> usp_ixdaraGenerateValidUserToken(Nullable<int> userId, string token, string type)
    {

        // For a null userId the parameter carries only the int type and no value, and the type
        // lets the provider bind the NULL. A value of 0 counts as present, so userId = 0 is sent
        // as 0, not as NULL.
        var UserIdParameter = userId.HasValue ?
            new ObjectParameter("UserId", userId) :
            new ObjectParameter("UserId", typeof(int));


        // The check is for null only. With token = "" an empty string is sent, while token = null
        // is sent as NULL, so the procedure sees two different inputs.
        var TokenParameter = token != null ?
            new ObjectParameter("Token", token) :
            new ObjectParameter("Token", typeof(string));


        // The quoted names such as "Type" have to match the parameter names declared for this
        // function import in the model. The local variable names play no part in the binding.
        var TypeParameter = type != null ?
            new ObjectParameter("Type", type) :
            new ObjectParameter("Type", typeof(string));


        // DbContext implements IObjectContextAdapter explicitly, so the cast is how the code
        // reaches ObjectContext. The result yields one nullable bool per returned row and can be
        // enumerated only once, so copy it with ToList() if the rows are needed twice.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_ixdaraGenerateValidUserToken", UserIdParameter, TokenParameter, TypeParameter);
    }

        /// <summary>
        /// Like every method here it is virtual, so a derived context can override it, for example
        /// to return fixed rows in a test without a database.
        /// </summary>
        public virtual ObjectResult<usp_IxdaRaGetAllowedPaymentMethod_Result> usp_IxdaRaGetAllowedPaymentMethod(Nullable<int> invoiceId, string type)
        {

            // The name string here is "invoiceId", while usp_IxdaRaGetMobileItemDetailsOnInvoiceId
            // uses "InvoiceId". Each string follows its own procedure's mapping, so change one
            // only together with the model.
            var invoiceIdParameter = invoiceId.HasValue ?
                new ObjectParameter("invoiceId", invoiceId) :
                new ObjectParameter("invoiceId", typeof(int));


            // type is passed on unchanged. This method does not check it against any list of
            // allowed values.
            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            // Rows become usp_IxdaRaGetAllowedPaymentMethod_Result objects as the caller
            // enumerates. An invoice with no matching rows gives an empty sequence, not null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_IxdaRaGetAllowedPaymentMethod_Result>("usp_IxdaRaGetAllowedPaymentMethod", invoiceIdParameter, TypeParameter);
        }

        /// <summary>
        /// The invoice number is a string and is passed exactly as given, including any leading
        /// zeros or spaces, because nothing here trims or normalizes it.
        /// </summary>
        public virtual ObjectResult<usp_IxdaRaGetAuthNumber_Result> usp_IxdaRaGetAuthNumber(string invoiceNumber, string type)
        {

            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            // Result columns are mapped onto usp_IxdaRaGetAuthNumber_Result. If the procedure's
            // output columns change, the result class in the model has to change with them, or
            // materializing the rows fails.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_IxdaRaGetAuthNumber_Result>("usp_IxdaRaGetAuthNumber", invoiceNumberParameter, TypeParameter);
        }

        /// <summary>
        /// Takes the same two arguments as usp_IxdaRaGetAuthNumber and USP_IxdaRaGetTenderDetails.
        /// The same invoice number and type can go to all three, and only the procedure and the row
        /// type differ.
        /// </summary>
        public virtual ObjectResult<USP_IxdaraGetInvoiceDetails_Result> USP_IxdaraGetInvoiceDetails(string invoiceNumber, string type)
        {

            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            // The quoted function import name must stay in step with the generic type, because
            // ExecuteFunction<T> materializes each row as T.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_IxdaraGetInvoiceDetails_Result>("USP_IxdaraGetInvoiceDetails", invoiceNumberParameter, TypeParameter);
        }

        /// <summary>
        /// Sends the same UserId and Type pair as USP_IxdaraGetUserDetail, but it runs a separate
        /// procedure and returns USP_IxdaRaGetMerchantInfo_Result rows.
        /// </summary>
        public virtual ObjectResult<USP_IxdaRaGetMerchantInfo_Result> USP_IxdaRaGetMerchantInfo(Nullable<int> userId, string type)
        {

            var UserIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_IxdaRaGetMerchantInfo_Result>("USP_IxdaRaGetMerchantInfo", UserIdParameter, TypeParameter);
        }

        /// <summary>
        /// Here the invoice is identified by an integer id, whereas the invoice-number lookups take
        /// a string. A null invoiceId is sent as NULL, not as 0.
        /// </summary>
        public virtual ObjectResult<usp_IxdaRaGetMobileItemDetailsOnInvoiceId_Result> usp_IxdaRaGetMobileItemDetailsOnInvoiceId(Nullable<int> invoiceId, string type)
        {

            var InvoiceIdParameter = invoiceId.HasValue ?
                new ObjectParameter("InvoiceId", invoiceId) :
                new ObjectParameter("InvoiceId", typeof(int));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_IxdaRaGetMobileItemDetailsOnInvoiceId_Result>("usp_IxdaRaGetMobileItemDetailsOnInvoiceId", InvoiceIdParameter, TypeParameter);
        }

        /// <summary>
        /// itemIds is a single string that is sent as it is. This method does no splitting, joining
        /// or validation, so any list format is agreed only between the caller and the procedure.
        /// </summary>
        public virtual ObjectResult<usp_IxdaRaGetMobileItemList_Result> usp_IxdaRaGetMobileItemList(string itemIds, string type)
        {

            var ItemIdsParameter = itemIds != null ?
                new ObjectParameter("ItemIds", itemIds) :
                new ObjectParameter("ItemIds", typeof(string));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_IxdaRaGetMobileItemList_Result>("usp_IxdaRaGetMobileItemList", ItemIdsParameter, TypeParameter);
        }

        /// <summary>
        /// The value is bound to a parameter named "UserName", and that procedure parameter name
        /// decides the binding. The method's own name plays no part in it.
        /// </summary>
        public virtual ObjectResult<usp_IxdaRaGetMobileMerchantIdByEmailId_Result> usp_IxdaRaGetMobileMerchantIdByEmailId(string userName, string type)
        {

            var UserNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_IxdaRaGetMobileMerchantIdByEmailId_Result>("usp_IxdaRaGetMobileMerchantIdByEmailId", UserNameParameter, TypeParameter);
        }

        /// <summary>
        /// Like the other invoice-number lookups, it gives an empty sequence when no row matches,
        /// not null.
        /// </summary>
        public virtual ObjectResult<USP_IxdaRaGetTenderDetails_Result> USP_IxdaRaGetTenderDetails(string invoiceNumber, string type)
        {

            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_IxdaRaGetTenderDetails_Result>("USP_IxdaRaGetTenderDetails", invoiceNumberParameter, TypeParameter);
        }

        /// <summary>
        /// Unlike the other methods, type comes first in the argument list, so callers that pass
        /// arguments by position must keep this order. merchantID and terminalID are strings and
        /// pass through unchanged.
        /// </summary>
        public virtual ObjectResult<USP_IxdaraGetTransactionInfo_Result> USP_IxdaraGetTransactionInfo(string type, Nullable<int> userId, string merchantID, string terminalID, string invoiceNumber)
        {

            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            var UserIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));


            var MerchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));


            var TerminalIDParameter = terminalID != null ?
                new ObjectParameter("TerminalID", terminalID) :
                new ObjectParameter("TerminalID", typeof(string));


            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));


            // All five parameters are sent on every call, each with its value or as a typed NULL.
            // The procedure therefore always gets the full set and decides for itself how a NULL
            // filter behaves.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_IxdaraGetTransactionInfo_Result>("USP_IxdaraGetTransactionInfo", TypeParameter, UserIdParameter, MerchantIDParameter, TerminalIDParameter, invoiceNumberParameter);
        }

        /// <summary>
        /// This method and USP_IxdaRaGetUserDetailsByID send the same two parameters but call
        /// different procedures and return different result types. They cannot be swapped for each
        /// other.
        /// </summary>
        public virtual ObjectResult<USP_IxdaraGetUserDetail_Result> USP_IxdaraGetUserDetail(Nullable<int> userId, string type)
        {

            var UserIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            // Each call runs the procedure anew and yields USP_IxdaraGetUserDetail_Result rows. A
            // user id with no rows gives an empty sequence.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_IxdaraGetUserDetail_Result>("USP_IxdaraGetUserDetail", UserIdParameter, TypeParameter);
        }

        /// <summary>
        /// Rows are read into USP_IxdaRaGetUserDetailsByID_Result, so code written against
        /// USP_IxdaraGetUserDetail_Result does not compile against this method's output.
        /// </summary>
        public virtual ObjectResult<USP_IxdaRaGetUserDetailsByID_Result> USP_IxdaRaGetUserDetailsByID(Nullable<int> userId, string type)
        {

            var UserIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_IxdaRaGetUserDetailsByID_Result>("USP_IxdaRaGetUserDetailsByID", UserIdParameter, TypeParameter);
        }

        /// <summary>
        /// Runs the insert procedure with the non-generic ExecuteFunction, which returns a
        /// rows-affected count rather than rows. That count depends on how the procedure reports
        /// rows, so it is not the id of a new invoice. Every argument except searchID goes through
        /// the null-to-typed-NULL pattern.
        /// </summary>
        public virtual int USP_IxdaraInsertInInvoiceDetail(Nullable<double> taxPercentage, Nullable<double> taxAmount, string merchantId, string customerFirstName, string customerLastName, string customerMobileNumber, string customerEmailId, string sendVia, Nullable<double> totalAmount, Nullable<double> subTotalAmount, string invoiceNumber, string paymentStatus, Nullable<int> userId, Nullable<System.DateTime> issueDate, Nullable<System.DateTime> dueDate, string companyName, string countryCode, string m_Language, string tenderType, string paymentMode, Nullable<double> tipAmount, string recieptNumber, string latitude, string longitude, Nullable<double> amountTender, Nullable<double> amountChanges, Nullable<bool> isRefundedTip, string parent_InvoiceNumber, string reason, string refundedItemId, Nullable<bool> isRefundable, Nullable<bool> isRecurringPayment, string cardNumber, string createdBy, Nullable<System.DateTime> createdDate, Nullable<bool> isDeleted, string imagePath, string transactionId, Nullable<bool> isTransactionFailed, Nullable<bool> isSubUser, Nullable<decimal> discount, Nullable<decimal> paidAmount, Nullable<bool> isIxdaraInvoice, string rFNNumber, string type, Nullable<bool> isEmvTalriVik, ObjectParameter searchID, Nullable<bool> isSale, Nullable<bool> isAllied)
        {

            // TaxPercentage and TaxAmount are sent as given. Nothing here works out one from the
            // other or checks them against the totals.
            var TaxPercentageParameter = taxPercentage.HasValue ?
                new ObjectParameter("TaxPercentage", taxPercentage) :
                new ObjectParameter("TaxPercentage", typeof(double));


            var TaxAmountParameter = taxAmount.HasValue ?
                new ObjectParameter("TaxAmount", taxAmount) :
                new ObjectParameter("TaxAmount", typeof(double));


            var MerchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));


            var CustomerFirstNameParameter = customerFirstName != null ?
                new ObjectParameter("CustomerFirstName", customerFirstName) :
                new ObjectParameter("CustomerFirstName", typeof(string));


            var CustomerLastNameParameter = customerLastName != null ?
                new ObjectParameter("CustomerLastName", customerLastName) :
                new ObjectParameter("CustomerLastName", typeof(string));


            var CustomerMobileNumberParameter = customerMobileNumber != null ?
                new ObjectParameter("CustomerMobileNumber", customerMobileNumber) :
                new ObjectParameter("CustomerMobileNumber", typeof(string));


            var CustomerEmailIdParameter = customerEmailId != null ?
                new ObjectParameter("CustomerEmailId", customerEmailId) :
                new ObjectParameter("CustomerEmailId", typeof(string));


            var SendViaParameter = sendVia != null ?
                new ObjectParameter("SendVia", sendVia) :
                new ObjectParameter("SendVia", typeof(string));


            // TotalAmount and SubTotalAmount are independent arguments. Any consistency between
            // them, the tax, the tip and the discount is left to the caller and the procedure.
            var TotalAmountParameter = totalAmount.HasValue ?
                new ObjectParameter("TotalAmount", totalAmount) :
                new ObjectParameter("TotalAmount", typeof(double));


            var SubTotalAmountParameter = subTotalAmount.HasValue ?
                new ObjectParameter("SubTotalAmount", subTotalAmount) :
                new ObjectParameter("SubTotalAmount", typeof(double));


            var InvoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));


            var PaymentStatusParameter = paymentStatus != null ?
                new ObjectParameter("PaymentStatus", paymentStatus) :
                new ObjectParameter("PaymentStatus", typeof(string));


            var UserIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));


            // IssueDate and DueDate are sent as DateTime values unchanged. There is no time-zone
            // conversion and no check that DueDate comes after IssueDate.
            var IssueDateParameter = issueDate.HasValue ?
                new ObjectParameter("IssueDate", issueDate) :
                new ObjectParameter("IssueDate", typeof(System.DateTime));


            var DueDateParameter = dueDate.HasValue ?
                new ObjectParameter("DueDate", dueDate) :
                new ObjectParameter("DueDate", typeof(System.DateTime));


            var CompanyNameParameter = companyName != null ?
                new ObjectParameter("CompanyName", companyName) :
                new ObjectParameter("CompanyName", typeof(string));


            var CountryCodeParameter = countryCode != null ?
                new ObjectParameter("CountryCode", countryCode) :
                new ObjectParameter("CountryCode", typeof(string));


            var M_LanguageParameter = m_Language != null ?
                new ObjectParameter("M_Language", m_Language) :
                new ObjectParameter("M_Language", typeof(string));


            var TenderTypeParameter = tenderType != null ?
                new ObjectParameter("TenderType", tenderType) :
                new ObjectParameter("TenderType", typeof(string));


            var PaymentModeParameter = paymentMode != null ?
                new ObjectParameter("PaymentMode", paymentMode) :
                new ObjectParameter("PaymentMode", typeof(string));


            var TipAmountParameter = tipAmount.HasValue ?
                new ObjectParameter("TipAmount", tipAmount) :
                new ObjectParameter("TipAmount", typeof(double));


            var RecieptNumberParameter = recieptNumber != null ?
                new ObjectParameter("RecieptNumber", recieptNumber) :
                new ObjectParameter("RecieptNumber", typeof(string));


            // Latitude and Longitude are strings, so coordinates travel as text, with no numeric
            // parsing or range check in this method.
            var LatitudeParameter = latitude != null ?
                new ObjectParameter("Latitude", latitude) :
                new ObjectParameter("Latitude", typeof(string));


            var LongitudeParameter = longitude != null ?
                new ObjectParameter("Longitude", longitude) :
                new ObjectParameter("Longitude", typeof(string));


            var AmountTenderParameter = amountTender.HasValue ?
                new ObjectParameter("AmountTender", amountTender) :
                new ObjectParameter("AmountTender", typeof(double));


            var AmountChangesParameter = amountChanges.HasValue ?
                new ObjectParameter("AmountChanges", amountChanges) :
                new ObjectParameter("AmountChanges", typeof(double));


            var IsRefundedTipParameter = isRefundedTip.HasValue ?
                new ObjectParameter("IsRefundedTip", isRefundedTip) :
                new ObjectParameter("IsRefundedTip", typeof(bool));


            // Parent_InvoiceNumber, Reason and RefundedItemId are plain strings. A null in any of
            // them is sent as NULL, and an empty string is sent as an empty value.
            var Parent_InvoiceNumberParameter = parent_InvoiceNumber != null ?
                new ObjectParameter("Parent_InvoiceNumber", parent_InvoiceNumber) :
                new ObjectParameter("Parent_InvoiceNumber", typeof(string));


            var ReasonParameter = reason != null ?
                new ObjectParameter("Reason", reason) :
                new ObjectParameter("Reason", typeof(string));


            var RefundedItemIdParameter = refundedItemId != null ?
                new ObjectParameter("RefundedItemId", refundedItemId) :
                new ObjectParameter("RefundedItemId", typeof(string));


            var IsRefundableParameter = isRefundable.HasValue ?
                new ObjectParameter("IsRefundable", isRefundable) :
                new ObjectParameter("IsRefundable", typeof(bool));


            var IsRecurringPaymentParameter = isRecurringPayment.HasValue ?
                new ObjectParameter("IsRecurringPayment", isRecurringPayment) :
                new ObjectParameter("IsRecurringPayment", typeof(bool));


            // cardNumber is passed on exactly as received. This method does no masking, trimming
            // or formatting of it.
            var CardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));


            var CreatedByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));


            // CreatedDate comes from the caller. When it is null this method sends NULL rather
            // than filling in the current time.
            var CreatedDateParameter = createdDate.HasValue ?
                new ObjectParameter("CreatedDate", createdDate) :
                new ObjectParameter("CreatedDate", typeof(System.DateTime));


            var IsDeletedParameter = isDeleted.HasValue ?
                new ObjectParameter("IsDeleted", isDeleted) :
                new ObjectParameter("IsDeleted", typeof(bool));


            var ImagePathParameter = imagePath != null ?
                new ObjectParameter("ImagePath", imagePath) :
                new ObjectParameter("ImagePath", typeof(string));


            var TransactionIdParameter = transactionId != null ?
                new ObjectParameter("TransactionId", transactionId) :
                new ObjectParameter("TransactionId", typeof(string));


            var IsTransactionFailedParameter = isTransactionFailed.HasValue ?
                new ObjectParameter("IsTransactionFailed", isTransactionFailed) :
                new ObjectParameter("IsTransactionFailed", typeof(bool));


            var IsSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));


            // Most amounts here are doubles, but Discount and PaidAmount are decimals. Each null
            // branch names its own argument's type, so a NULL goes with the same type a value
            // would have.
            var DiscountParameter = discount.HasValue ?
                new ObjectParameter("Discount", discount) :
                new ObjectParameter("Discount", typeof(decimal));


            var PaidAmountParameter = paidAmount.HasValue ?
                new ObjectParameter("PaidAmount", paidAmount) :
                new ObjectParameter("PaidAmount", typeof(decimal));


            var IsIxdaraInvoiceParameter = isIxdaraInvoice.HasValue ?
                new ObjectParameter("IsIxdaraInvoice", isIxdaraInvoice) :
                new ObjectParameter("IsIxdaraInvoice", typeof(bool));


            var RFNNumberParameter = rFNNumber != null ?
                new ObjectParameter("RFNNumber", rFNNumber) :
                new ObjectParameter("RFNNumber", typeof(string));


            var TypeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));


            // IsEmvTalriVik is the parameter name in the model and must stay spelled exactly like
            // this for the binding to match.
            var IsEmvTalriVikParameter = isEmvTalriVik.HasValue ?
                new ObjectParameter("IsEmvTalriVik", isEmvTalriVik) :
                new ObjectParameter("IsEmvTalriVik", typeof(bool));


            var IsSaleParameter = isSale.HasValue ?
                new ObjectParameter("IsSale", isSale) :
                new ObjectParameter("IsSale", typeof(bool));


            var IsAlliedParameter = isAllied.HasValue ?
                new ObjectParameter("IsAllied", isAllied) :
                new ObjectParameter("IsAllied", typeof(bool));


            // searchID is placed between IsEmvTalriVik and IsSale just as it was received. The
            // caller built it, so if the procedure writes to it as an output parameter, the caller
            // reads the result from its Value after this call returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_IxdaraInsertInInvoiceDetail", TaxPercentageParameter, TaxAmountParameter, MerchantIdParameter, CustomerFirstNameParameter, CustomerLastNameParameter, CustomerMobileNumberParameter, CustomerEmailIdParameter, SendViaParameter, TotalAmountParameter, SubTotalAmountParameter, InvoiceNumberParameter, PaymentStatusParameter, UserIdParameter, IssueDateParameter, DueDateParameter, CompanyNameParameter, CountryCodeParameter, M_LanguageParameter, TenderTypeParameter, PaymentModeParameter, TipAmountParameter, RecieptNumberParameter, LatitudeParameter, LongitudeParameter, AmountTenderParameter, AmountChangesParameter, IsRefundedTipParameter, Parent_InvoiceNumberParameter, ReasonParameter, RefundedItemIdParameter, IsRefundableParameter, IsRecurringPaymentParameter, CardNumberParameter, CreatedByParameter, CreatedDateParameter, IsDeletedParameter, ImagePathParameter, TransactionIdParameter, IsTransactionFailedParameter, IsSubUserParameter, DiscountParameter, PaidAmountParameter, IsIxdaraInvoiceParameter, RFNNumberParameter, TypeParameter, IsEmvTalriVikParameter, searchID, IsSaleParameter, IsAlliedParameter);
        }

        /// <summary>
        /// Unlike USP_IxdaRaGetMerchantInfo, this call sends only UserId and no Type, and it maps
        /// to a different result class, so the two cannot be swapped.
        /// </summary>
        public virtual ObjectResult<USP_Ixdaramerchantinfo_Result> USP_Ixdaramerchantinfo(Nullable<int> userId)
        {

            var UserIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_Ixdaramerchantinfo_Result>("USP_Ixdaramerchantinfo", UserIdParameter);
        }

        /// <summary>
        /// Sends IndustryType in place of Type. A null industryType goes as NULL, which the
        /// procedure receives as a different input from an empty string.
        /// </summary>
        public virtual ObjectResult<usp_IxdaraMerchantInfoByUserId_Result> usp_IxdaraMerchantInfoByUserId(Nullable<int> userId, string industryType)
        {

            var UserIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));


            var IndustryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));


            // Nothing is cached, so each call runs the procedure again. The returned sequence can
            // be read only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_IxdaraMerchantInfoByUserId_Result>("usp_IxdaraMerchantInfoByUserId", UserIdParameter, IndustryTypeParameter);
        }
    }
}
