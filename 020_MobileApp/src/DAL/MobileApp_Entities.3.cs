/*
 * Calls stored procedures through function imports on the MobileApp_Entities context, sending
 * card-on-file details, password change requests, task lists, transaction responses and retail
 * report filters. Every method follows one pattern: each argument is wrapped in an
 * ObjectParameter, which holds the value when there is one and only the CLR type when the argument
 * is null. The set of parameters is then passed to ExecuteFunction on the ObjectContext that sits
 * under this DbContext. Methods returning int give back the affected-row count, and those
 * returning ObjectResult<T> give rows mapped into the matching result type. The methods share no
 * state beyond the context and its connection and need no call order, but one context instance
 * should not be used from several threads at once.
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
        /// Passes thirty-four card-on-file values to the Usp_SaveCardOnFileDetails function import.
        /// Every argument is optional here, and nothing checks that names, card data or amounts are
        /// present, so any required-field rule lives in the procedure or in the caller. The int it
        /// returns is the affected-row count, not an id of a new record.
        /// </summary>
        public virtual int Usp_SaveCardOnFileDetails(Nullable<int> userId, string merchantId, string terminalId, string firstName, string lastName, string emailId, string mobileNumber, string address, string postalCode, string primaryAccountNumber, string cardType, string cardNumber, string cardExpiryDate, string cVVNumber, string transactionType, string ammountType, string messageType, Nullable<decimal> amount, Nullable<decimal> transactionAmount, Nullable<decimal> stateTax, Nullable<decimal> municipalTax, Nullable<int> iVULotoID, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<System.DateTime> nextTransactionDate, string recurringType, Nullable<bool> isRecurring, Nullable<bool> isActive, Nullable<int> createdBY, Nullable<int> modifiedBy, Nullable<decimal> totalAmount, Nullable<int> duration, string durationType, Nullable<decimal> totalTaxAmount)
        {
            // Each argument becomes a named parameter in the same way. With a value, the type is
            // taken from that value. Without one, the CLR type is given explicitly so the provider
            // can still bind a typed database NULL. For example, userId 42 yields UserId = 42 as
            // Int32, while a null userId yields UserId with a null value and type Int32.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            // String arguments are tested for null, not for empty. An empty merchantId is sent as
            // an empty string, and only a null one becomes a database NULL.
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            var terminalIdParameter = terminalId != null ?
                new ObjectParameter("TerminalId", terminalId) :
                new ObjectParameter("TerminalId", typeof(string));

            var firstNameParameter = firstName != null ?
                new ObjectParameter("FirstName", firstName) :
                new ObjectParameter("FirstName", typeof(string));

            var lastNameParameter = lastName != null ?
                new ObjectParameter("LastName", lastName) :
                new ObjectParameter("LastName", typeof(string));

            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));

            var mobileNumberParameter = mobileNumber != null ?
                new ObjectParameter("MobileNumber", mobileNumber) :
                new ObjectParameter("MobileNumber", typeof(string));

            var addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            var postalCodeParameter = postalCode != null ?
                new ObjectParameter("PostalCode", postalCode) :
                new ObjectParameter("PostalCode", typeof(string));

            // PrimaryAccountNumber, CardNumber, CardExpiryDate and CVVNumber are all forwarded
            // exactly as received. This method does not mask, trim or check their format or
            // length.
            var primaryAccountNumberParameter = primaryAccountNumber != null ?
                new ObjectParameter("PrimaryAccountNumber", primaryAccountNumber) :
                new ObjectParameter("PrimaryAccountNumber", typeof(string));

            var cardTypeParameter = cardType != null ?
                new ObjectParameter("CardType", cardType) :
                new ObjectParameter("CardType", typeof(string));

            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));

            var cardExpiryDateParameter = cardExpiryDate != null ?
                new ObjectParameter("CardExpiryDate", cardExpiryDate) :
                new ObjectParameter("CardExpiryDate", typeof(string));

            var cVVNumberParameter = cVVNumber != null ?
                new ObjectParameter("CVVNumber", cVVNumber) :
                new ObjectParameter("CVVNumber", typeof(string));

            var transactionTypeParameter = transactionType != null ?
                new ObjectParameter("TransactionType", transactionType) :
                new ObjectParameter("TransactionType", typeof(string));

            // The string must match the import's parameter name letter for letter, so AmmountType
            // is kept as it stands. Renaming only one side breaks the match between them.
            var ammountTypeParameter = ammountType != null ?
                new ObjectParameter("AmmountType", ammountType) :
                new ObjectParameter("AmmountType", typeof(string));

            var messageTypeParameter = messageType != null ?
                new ObjectParameter("MessageType", messageType) :
                new ObjectParameter("MessageType", typeof(string));

            // Money arguments are decimal. A null amount goes out as a typed decimal NULL rather
            // than zero, so the procedure can tell a value that was not supplied from 0.00.
            var amountParameter = amount.HasValue ?
                new ObjectParameter("Amount", amount) :
                new ObjectParameter("Amount", typeof(decimal));

            var transactionAmountParameter = transactionAmount.HasValue ?
                new ObjectParameter("TransactionAmount", transactionAmount) :
                new ObjectParameter("TransactionAmount", typeof(decimal));

            // StateTax and MunicipalTax are sent separately, alongside TotalTaxAmount further
            // down. This method does not add them up or check that they agree with the total.
            var stateTaxParameter = stateTax.HasValue ?
                new ObjectParameter("StateTax", stateTax) :
                new ObjectParameter("StateTax", typeof(decimal));

            var municipalTaxParameter = municipalTax.HasValue ?
                new ObjectParameter("MunicipalTax", municipalTax) :
                new ObjectParameter("MunicipalTax", typeof(decimal));

            // IVULotoID is an int; a null value goes out as a typed int NULL.
            var iVULotoIDParameter = iVULotoID.HasValue ?
                new ObjectParameter("IVULotoID", iVULotoID) :
                new ObjectParameter("IVULotoID", typeof(int));

            // StartDate, EndDate and NextTransactionDate are DateTime values with no ordering
            // enforced here. An end date before the start date reaches the procedure unchanged.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));

            var nextTransactionDateParameter = nextTransactionDate.HasValue ?
                new ObjectParameter("NextTransactionDate", nextTransactionDate) :
                new ObjectParameter("NextTransactionDate", typeof(System.DateTime));

            var recurringTypeParameter = recurringType != null ?
                new ObjectParameter("RecurringType", recurringType) :
                new ObjectParameter("RecurringType", typeof(string));

            // Nullable bools give three states: true, false, and a typed NULL when the caller
            // leaves IsRecurring unset.
            var isRecurringParameter = isRecurring.HasValue ?
                new ObjectParameter("IsRecurring", isRecurring) :
                new ObjectParameter("IsRecurring", typeof(bool));

            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            // CreatedBY and ModifiedBy both come from the caller; this method does not fill either
            // from any current user.
            var createdBYParameter = createdBY.HasValue ?
                new ObjectParameter("CreatedBY", createdBY) :
                new ObjectParameter("CreatedBY", typeof(int));

            var modifiedByParameter = modifiedBy.HasValue ?
                new ObjectParameter("ModifiedBy", modifiedBy) :
                new ObjectParameter("ModifiedBy", typeof(int));

            var totalAmountParameter = totalAmount.HasValue ?
                new ObjectParameter("TotalAmount", totalAmount) :
                new ObjectParameter("TotalAmount", typeof(decimal));

            // Duration is an int and DurationType a free string, and the method does not interpret
            // them together. A duration of 3 is simply forwarded as 3 with whatever DurationType
            // string came with it.
            var durationParameter = duration.HasValue ?
                new ObjectParameter("Duration", duration) :
                new ObjectParameter("Duration", typeof(int));

            var durationTypeParameter = durationType != null ?
                new ObjectParameter("DurationType", durationType) :
                new ObjectParameter("DurationType", typeof(string));

            var totalTaxAmountParameter = totalTaxAmount.HasValue ?
                new ObjectParameter("TotalTaxAmount", totalTaxAmount) :
                new ObjectParameter("TotalTaxAmount", typeof(decimal));

            // The cast to IObjectContextAdapter reaches the ObjectContext beneath this DbContext,
            // which is where ExecuteFunction lives. The name passed is the function import's name
            // in the model. The non-generic overload returns the affected-row count reported by
            // the database and reads no rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Usp_SaveCardOnFileDetails", userIdParameter, merchantIdParameter, terminalIdParameter, firstNameParameter, lastNameParameter, emailIdParameter, mobileNumberParameter, addressParameter, postalCodeParameter, primaryAccountNumberParameter, cardTypeParameter, cardNumberParameter, cardExpiryDateParameter, cVVNumberParameter, transactionTypeParameter, ammountTypeParameter, messageTypeParameter, amountParameter, transactionAmountParameter, stateTaxParameter, municipalTaxParameter, iVULotoIDParameter, startDateParameter, endDateParameter, nextTransactionDateParameter, recurringTypeParameter, isRecurringParameter, isActiveParameter, createdBYParameter, modifiedByParameter, totalAmountParameter, durationParameter, durationTypeParameter, totalTaxAmountParameter);
        }

        /// <summary>
        /// Sends a password change request to usp_SavePasswordRequestChanges and returns the rows
        /// it selects, mapped into usp_SavePasswordRequestChanges_Result. The id, user id, sub-user
        /// flag, request type and new password are forwarded as supplied, and newPassword is not
        /// transformed in this method.
        /// </summary>
        public virtual ObjectResult<usp_SavePasswordRequestChanges_Result> usp_SavePasswordRequestChanges(Nullable<System.Guid> id, Nullable<int> userid, Nullable<bool> isSubUser, string requestType, string newPassword)
        {
            // A null id is sent as a typed Guid NULL; any non-null Guid is sent as is.
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(System.Guid));

            // This parameter is named userid in lower case, unlike the UserId of the card-on-file
            // call. Each name has to match its own function import.
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));

            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));

            var requestTypeParameter = requestType != null ?
                new ObjectParameter("RequestType", requestType) :
                new ObjectParameter("RequestType", typeof(string));

            var newPasswordParameter = newPassword != null ?
                new ObjectParameter("NewPassword", newPassword) :
                new ObjectParameter("NewPassword", typeof(string));

            // The generic overload executes the procedure now and returns an ObjectResult whose
            // rows are materialized as it is enumerated. An ObjectResult can be enumerated only
            // once, so callers that need the rows twice should copy them first, for example with
            // ToList, and dispose the result when done.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SavePasswordRequestChanges_Result>("usp_SavePasswordRequestChanges", idParameter, useridParameter, isSubUserParameter, requestTypeParameter, newPasswordParameter);
        }

        /// <summary>
        /// Runs usp_settlementReportDataRetail for one user and date range and returns only the
        /// affected-row count. Because the non-generic overload is used, any rows the procedure
        /// selects are not handed back through this method.
        /// </summary>
        public virtual int usp_settlementReportDataRetail(Nullable<int> p_userId, string responseIds, Nullable<System.DateTime> p_startDate, Nullable<System.DateTime> p_endDate)
        {
            var p_userIdParameter = p_userId.HasValue ?
                new ObjectParameter("p_userId", p_userId) :
                new ObjectParameter("p_userId", typeof(int));

            // responseIds travels as one string. This method does not split, parse or check it, so
            // its format is whatever the procedure expects.
            var responseIdsParameter = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));

            // Both dates are optional. When either one is null, the procedure receives a typed
            // DateTime NULL, and what an open range means is left to the procedure.
            var p_startDateParameter = p_startDate.HasValue ?
                new ObjectParameter("p_startDate", p_startDate) :
                new ObjectParameter("p_startDate", typeof(System.DateTime));

            var p_endDateParameter = p_endDate.HasValue ?
                new ObjectParameter("p_endDate", p_endDate) :
                new ObjectParameter("p_endDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_settlementReportDataRetail", p_userIdParameter, responseIdsParameter, p_startDateParameter, p_endDateParameter);
        }

        /// <summary>
        /// Takes no arguments, so every call asks for the whole result of
        /// Usp_SimilarCardtransaction. Any filtering has to happen in the procedure or on the
        /// returned ObjectResult, which can be enumerated only once like the others.
        /// </summary>
        public virtual ObjectResult<Usp_SimilarCardtransaction_Result> Usp_SimilarCardtransaction()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_SimilarCardtransaction_Result>("Usp_SimilarCardtransaction");
        }

        /// <summary>
        /// Sends up to ten task entries for one employee in a single procedure call. Each task is
        /// its own string parameter rather than a list. A caller with three tasks passes TaskItem1
        /// to TaskItem3 and leaves TaskItem4 to TaskItem10 null, and those are sent as typed NULLs.
        /// </summary>
        public virtual int USP_Tbl_TaskList(Nullable<int> empID, string taskItem1, string taskItem2, string taskItem3, string taskItem4, string taskItem5, string taskItem6, string taskItem7, string taskItem8, string taskItem9, string taskItem10, Nullable<System.DateTime> createdDate)
        {
            var empIDParameter = empID.HasValue ?
                new ObjectParameter("EmpID", empID) :
                new ObjectParameter("EmpID", typeof(int));

            // Empty strings are not treated as missing here: an empty TaskItem1 is sent as an
            // empty string, not as NULL.
            var taskItem1Parameter = taskItem1 != null ?
                new ObjectParameter("TaskItem1", taskItem1) :
                new ObjectParameter("TaskItem1", typeof(string));

            var taskItem2Parameter = taskItem2 != null ?
                new ObjectParameter("TaskItem2", taskItem2) :
                new ObjectParameter("TaskItem2", typeof(string));

            var taskItem3Parameter = taskItem3 != null ?
                new ObjectParameter("TaskItem3", taskItem3) :
                new ObjectParameter("TaskItem3", typeof(string));

            var taskItem4Parameter = taskItem4 != null ?
                new ObjectParameter("TaskItem4", taskItem4) :
                new ObjectParameter("TaskItem4", typeof(string));

            var taskItem5Parameter = taskItem5 != null ?
                new ObjectParameter("TaskItem5", taskItem5) :
                new ObjectParameter("TaskItem5", typeof(string));

            var taskItem6Parameter = taskItem6 != null ?
                new ObjectParameter("TaskItem6", taskItem6) :
                new ObjectParameter("TaskItem6", typeof(string));

            var taskItem7Parameter = taskItem7 != null ?
                new ObjectParameter("TaskItem7", taskItem7) :
                new ObjectParameter("TaskItem7", typeof(string));

            var taskItem8Parameter = taskItem8 != null ?
                new ObjectParameter("TaskItem8", taskItem8) :
                new ObjectParameter("TaskItem8", typeof(string));

            var taskItem9Parameter = taskItem9 != null ?
                new ObjectParameter("TaskItem9", taskItem9) :
                new ObjectParameter("TaskItem9", typeof(string));

            var taskItem10Parameter = taskItem10 != null ?
                new ObjectParameter("TaskItem10", taskItem10) :
                new ObjectParameter("TaskItem10", typeof(string));

            // CreatedDate comes from the caller, not from the clock, and a null value is forwarded
            // as a typed DateTime NULL.
            var createdDateParameter = createdDate.HasValue ?
                new ObjectParameter("CreatedDate", createdDate) :
                new ObjectParameter("CreatedDate", typeof(System.DateTime));

            // Returns the affected-row count. A caller with more than ten tasks needs more than
            // one call, since the signature has no slot for an eleventh.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Tbl_TaskList", empIDParameter, taskItem1Parameter, taskItem2Parameter, taskItem3Parameter, taskItem4Parameter, taskItem5Parameter, taskItem6Parameter, taskItem7Parameter, taskItem8Parameter, taskItem9Parameter, taskItem10Parameter, createdDateParameter);
        }

        /// <summary>
        /// Takes a user, responseIds and a date range, like the settlement call, and returns only a
        /// row count. Its argument order (userId, responseIds, startDate, endDate) differs from
        /// usp_totalReportDataRetail below, which takes responseIds last, so the two are easy to
        /// mix up when called by position.
        /// </summary>
        public virtual int usp_totalReportDataAdvanceReportingRetail(Nullable<int> userId, string responseIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));

            var responseIdsParameter = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));

            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_totalReportDataAdvanceReportingRetail", userIdParameter, responseIdsParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Returns the retail total report as rows of usp_totalReportDataRetail_Result. The extra
        /// IsRetail flag is a nullable bool, and leaving it null sends a typed NULL rather than
        /// false.
        /// </summary>
        public virtual ObjectResult<usp_totalReportDataRetail_Result> usp_totalReportDataRetail(Nullable<int> userId, Nullable<bool> isRetail, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string responseIds)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));

            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));

            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));

            var responseIdsParameter = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));

            // This uses the generic overload, so the selected rows reach the caller. The
            // non-generic usp_totalReportDataAdvanceReportingRetail call yields only a count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_totalReportDataRetail_Result>("usp_totalReportDataRetail", userIdParameter, isRetailParameter, startDateParameter, endDateParameter, responseIdsParameter);
        }

        /// <summary>
        /// Passes twenty-eight values describing one host response for a transaction to
        /// USP_TransactionResponse. Most message fields, including the transmission date and time
        /// and the local time and date, are strings. TransactionDateTime is the only argument typed
        /// as DateTime.
        /// </summary>
        public virtual int USP_TransactionResponse(Nullable<int> transactionID, string responseType, string processingCode, Nullable<double> amountOfTransaction, string transmissionDateTime, string systemTrace, string networkIntId, string pOSConditionCosde, string accquiringId, string retrievalRefNo, string authCode, string responseCode, string terminalId, string altMerchantNameLocation, string aVSResponse, string timeLocalTransmission, string dateLocalTransmission, string bit62, string bit63, string eMVData, Nullable<System.DateTime> transactionDateTime, string actionCode, string messageTypeID, string additionalResponseData, string elvibexResponse, string elvibexRequest, string cID, string nationalUseData)
        {
            var transactionIDParameter = transactionID.HasValue ?
                new ObjectParameter("TransactionID", transactionID) :
                new ObjectParameter("TransactionID", typeof(int));

            var responseTypeParameter = responseType != null ?
                new ObjectParameter("ResponseType", responseType) :
                new ObjectParameter("ResponseType", typeof(string));

            var processingCodeParameter = processingCode != null ?
                new ObjectParameter("ProcessingCode", processingCode) :
                new ObjectParameter("ProcessingCode", typeof(string));

            // AmountOfTransaction is a double, unlike the decimal amounts of the card-on-file
            // call, so the database receives whatever binary floating-point value the caller
            // holds. A null value becomes a typed double NULL.
            var amountOfTransactionParameter = amountOfTransaction.HasValue ?
                new ObjectParameter("AmountOfTransaction", amountOfTransaction) :
                new ObjectParameter("AmountOfTransaction", typeof(double));

            // TransmissionDateTime is a string, so no date parsing or checking happens before the
            // call. Whatever text the caller holds reaches the procedure unchanged.
            var transmissionDateTimeParameter = transmissionDateTime != null ?
                new ObjectParameter("TransmissionDateTime", transmissionDateTime) :
                new ObjectParameter("TransmissionDateTime", typeof(string));

            var systemTraceParameter = systemTrace != null ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(string));

            var networkIntIdParameter = networkIntId != null ?
                new ObjectParameter("NetworkIntId", networkIntId) :
                new ObjectParameter("NetworkIntId", typeof(string));

            var pOSConditionCosdeParameter = pOSConditionCosde != null ?
                new ObjectParameter("POSConditionCosde", pOSConditionCosde) :
                new ObjectParameter("POSConditionCosde", typeof(string));

            var accquiringIdParameter = accquiringId != null ?
                new ObjectParameter("AccquiringId", accquiringId) :
                new ObjectParameter("AccquiringId", typeof(string));

            var retrievalRefNoParameter = retrievalRefNo != null ?
                new ObjectParameter("RetrievalRefNo", retrievalRefNo) :
                new ObjectParameter("RetrievalRefNo", typeof(string));

            var authCodeParameter = authCode != null ?
                new ObjectParameter("AuthCode", authCode) :
                new ObjectParameter("AuthCode", typeof(string));

            var responseCodeParameter = responseCode != null ?
                new ObjectParameter("ResponseCode", responseCode) :
                new ObjectParameter("ResponseCode", typeof(string));

            var terminalIdParameter = terminalId != null ?
                new ObjectParameter("TerminalId", terminalId) :
                new ObjectParameter("TerminalId", typeof(string));

            var altMerchantNameLocationParameter = altMerchantNameLocation != null ?
                new ObjectParameter("AltMerchantNameLocation", altMerchantNameLocation) :
                new ObjectParameter("AltMerchantNameLocation", typeof(string));

            var aVSResponseParameter = aVSResponse != null ?
                new ObjectParameter("AVSResponse", aVSResponse) :
                new ObjectParameter("AVSResponse", typeof(string));

            var timeLocalTransmissionParameter = timeLocalTransmission != null ?
                new ObjectParameter("TimeLocalTransmission", timeLocalTransmission) :
                new ObjectParameter("TimeLocalTransmission", typeof(string));

            var dateLocalTransmissionParameter = dateLocalTransmission != null ?
                new ObjectParameter("DateLocalTransmission", dateLocalTransmission) :
                new ObjectParameter("DateLocalTransmission", typeof(string));

            // Bit62 and Bit63 are forwarded as opaque strings; this method does not read their
            // contents.
            var bit62Parameter = bit62 != null ?
                new ObjectParameter("Bit62", bit62) :
                new ObjectParameter("Bit62", typeof(string));

            var bit63Parameter = bit63 != null ?
                new ObjectParameter("Bit63", bit63) :
                new ObjectParameter("Bit63", typeof(string));

            // EMVData is likewise passed through as one string, with null becoming a typed string
            // NULL.
            var eMVDataParameter = eMVData != null ?
                new ObjectParameter("EMVData", eMVData) :
                new ObjectParameter("EMVData", typeof(string));

            // Leaving TransactionDateTime null sends NULL; the method does not substitute the
            // current time.
            var transactionDateTimeParameter = transactionDateTime.HasValue ?
                new ObjectParameter("TransactionDateTime", transactionDateTime) :
                new ObjectParameter("TransactionDateTime", typeof(System.DateTime));

            var actionCodeParameter = actionCode != null ?
                new ObjectParameter("ActionCode", actionCode) :
                new ObjectParameter("ActionCode", typeof(string));

            var messageTypeIDParameter = messageTypeID != null ?
                new ObjectParameter("MessageTypeID", messageTypeID) :
                new ObjectParameter("MessageTypeID", typeof(string));

            var additionalResponseDataParameter = additionalResponseData != null ?
                new ObjectParameter("AdditionalResponseData", additionalResponseData) :
                new ObjectParameter("AdditionalResponseData", typeof(string));

            // The Elvibex request and response are both stored as raw strings. Whatever they contain
            // is persisted unchanged.
            var elvibexResponseParameter = elvibexResponse != null ?
                new ObjectParameter("ElvibexResponse", elvibexResponse) :
                new ObjectParameter("ElvibexResponse", typeof(string));

            var elvibexRequestParameter = elvibexRequest != null ?
                new ObjectParameter("ElvibexRequest", elvibexRequest) :
                new ObjectParameter("ElvibexRequest", typeof(string));

            var cIDParameter = cID != null ?
                new ObjectParameter("CID", cID) :
                new ObjectParameter("CID", typeof(string));

            var nationalUseDataParameter = nationalUseData != null ?
                new ObjectParameter("NationalUseData", nationalUseData) :
                new ObjectParameter("NationalUseData", typeof(string));

            // Returns the affected-row count. All twenty-eight parameters are included on every
            // call, even those whose value is NULL, so the function import always receives its
            // full parameter list.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_TransactionResponse", transactionIDParameter, responseTypeParameter, processingCodeParameter, amountOfTransactionParameter, transmissionDateTimeParameter, systemTraceParameter, networkIntIdParameter, pOSConditionCosdeParameter, accquiringIdParameter, retrievalRefNoParameter, authCodeParameter, responseCodeParameter, terminalIdParameter, altMerchantNameLocationParameter, aVSResponseParameter, timeLocalTransmissionParameter, dateLocalTransmissionParameter, bit62Parameter, bit63Parameter, eMVDataParameter, transactionDateTimeParameter, actionCodeParameter, messageTypeIDParameter, additionalResponseDataParameter, elvibexResponseParameter, elvibexRequestParameter, cIDParameter, nationalUseDataParameter);
        }
    }
}
