/*
 * Exposes a set of database stored procedures as typed methods on an Entity Framework 6 context,
 * so callers invoke procedures instead of writing SQL. Each method turns its arguments into
 * ObjectParameter objects and passes them with the procedure name to
 * ObjectContext.ExecuteFunction, reached by casting the DbContext to IObjectContextAdapter.
 * Methods that map result rows return an ObjectResult that can be enumerated only once. Methods
 * that return int give the affected-row count reported by the store. Some methods also take
 * caller-created ObjectParameter objects, which the procedure fills as output values for the
 * caller to read afterwards.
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
        /// Runs Risk_Sp_BatchDeclinedTransactionDetail filtered by merchant, batch and card, and
        /// materialises each row as a Risk_Sp_BatchDeclinedTransactionDetail_Result. Enumerate the
        /// returned ObjectResult once (for example with ToList) before reusing the context for
        /// another query.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchDeclinedTransactionDetail_Result> Risk_Sp_BatchDeclinedTransactionDetail(string merchantID, string batchNo, string cardNumber)
        {
            // A null argument still produces a parameter, typed as string but with no value, so
            // the procedure sees the parameter as NULL instead of missing. For example, merchantID
            // "M1" sends "M1" while null sends NULL. The parameter name must match the function
            // import's parameter name in the model.
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));

            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));

            // The procedure name must match the function import name in the model, or
            // ExecuteFunction throws at call time. Parameter order here follows the order the
            // arguments are built above.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchDeclinedTransactionDetail_Result>("Risk_Sp_BatchDeclinedTransactionDetail", merchantIDParameter, batchNoParameter, cardNumberParameter);
        }
    
        /// <summary>
        /// Returns batch history rows for a merchant over an optional date range. Either end of the
        /// range can be left open by passing null.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchHistory_Result> Risk_Sp_BatchHistory(string merchantID, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // Nullable values are tested with HasValue rather than compared with null. For
            // example, Risk_Sp_BatchHistory("M1", null, someDate) sends StartDate as a
            // DateTime-typed NULL and EndDate with its value.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // Rows come back typed as Risk_Sp_BatchHistory_Result, mapped by the complex type
            // configured for this function import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchHistory_Result>("Risk_Sp_BatchHistory", merchantIDParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Same shape as the declined-detail call: merchant, batch and card filters, each sent as
        /// NULL when omitted, but aimed at the retrieval-detail procedure and its own result type.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchRetrievalTransactionDetail_Result> Risk_Sp_BatchRetrievalTransactionDetail(string merchantID, string batchNo, string cardNumber)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));
    
            // Returns a single-use ObjectResult, so materialise it before paging or sorting it
            // more than once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchRetrievalTransactionDetail_Result>("Risk_Sp_BatchRetrievalTransactionDetail", merchantIDParameter, batchNoParameter, cardNumberParameter);
        }
    
        /// <summary>
        /// Takes only merchant and batch, with no card filter, and returns the chargeback rows for
        /// that pair.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchTransaction_Chargeback_Result> Risk_Sp_BatchTransaction_Chargeback(string merchantID, string batchNo)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchTransaction_Chargeback_Result>("Risk_Sp_BatchTransaction_Chargeback", merchantIDParameter, batchNoParameter);
        }

        /// <summary>
        /// Returns the transaction detail rows for one merchant and batch. A null batchNo sends
        /// NULL, and any narrowing or widening this causes happens inside the procedure.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchTransactionDetails_Result> Risk_Sp_BatchTransactionDetails(string merchantID, string batchNo)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchTransactionDetails_Result>("Risk_Sp_BatchTransactionDetails", merchantIDParameter, batchNoParameter);
        }
    
        /// <summary>
        /// ACH counterpart of Risk_Sp_BatchTransactionDetails. It has the same inputs but a
        /// separate procedure and a separate result type, so the two results are not
        /// interchangeable.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchTransactionDetails_ACH_Result> Risk_Sp_BatchTransactionDetails_ACH(string merchantID, string batchNo)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchTransactionDetails_ACH_Result>("Risk_Sp_BatchTransactionDetails_ACH", merchantIDParameter, batchNoParameter);
        }
    
        /// <summary>
        /// Mixes input values with three caller-supplied output parameters: resultCount,
        /// parameterResult and thresholdResult. The caller creates these ObjectParameter objects
        /// with the names and types the procedure expects. Their values are filled in only after
        /// the returned rows have been fully read, so read them after enumerating the result.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BustOut_ZeroBatch_Result> Risk_Sp_BustOut_ZeroBatch(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            // The two boolean switches are sent as bool-typed NULL when not supplied. What the
            // procedure then returns for the count and for the result set depends on its own
            // handling of NULL.
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));
    
            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
    
            // The argument order interleaves inputs and outputs as listed: resultCount sits
            // between the two switches. Keep this order aligned with the function import's
            // parameter list when changing it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BustOut_ZeroBatch_Result>("Risk_Sp_BustOut_ZeroBatch", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Looks up portfolio credit rows by card number alone, without merchant or batch scoping.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_CardTransactionDetail_PortfolioCredits_Result> Risk_Sp_CardTransactionDetail_PortfolioCredits(string cardNumber)
        {
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_CardTransactionDetail_PortfolioCredits_Result>("Risk_Sp_CardTransactionDetail_PortfolioCredits", cardNumberParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction is called with only the procedure name and the
        /// rows come back as RISK_SP_CHARGEBACKS_QUANTITY_Result.
        /// </summary>
        public virtual ObjectResult<RISK_SP_CHARGEBACKS_QUANTITY_Result> RISK_SP_CHARGEBACKS_QUANTITY()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<RISK_SP_CHARGEBACKS_QUANTITY_Result>("RISK_SP_CHARGEBACKS_QUANTITY");
        }
    
        /// <summary>
        /// Returns the procedure's result set projected as nullable booleans. The caller usually
        /// reads the first element, and a row whose value is NULL arrives as null rather than
        /// false.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> Risk_Sp_CheckUserNameExists(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("Risk_Sp_CheckUserNameExists", userNameParameter);
        }
    
        /// <summary>
        /// Passes a ticket number in and receives a value back through the caller-owned
        /// returnTicketNumberId output parameter. The int return value is the store's affected-row
        /// count, not the ticket id.
        /// </summary>
        public virtual int Risk_Sp_CloseInvestigation(Nullable<int> ticketNumber, ObjectParameter returnTicketNumberId)
        {
            var ticketNumberParameter = ticketNumber.HasValue ?
                new ObjectParameter("TicketNumber", ticketNumber) :
                new ObjectParameter("TicketNumber", typeof(int));
    
            // For non-query calls like this one, the output parameter's Value is available as soon
            // as ExecuteFunction returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_CloseInvestigation", ticketNumberParameter, returnTicketNumberId);
        }

        /// <summary>
        /// Sends the new password, the numeric id and the old password to the procedure and returns
        /// its nullable-boolean result set. The comparison itself takes place in the procedure.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> Risk_Sp_ComfirmPassWord(string password, Nullable<int> id, string oldPassword)
        {
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            // Uses the lowercase parameter name "id", which has to match the function import
            // exactly. Other methods here use "Id", so the names cannot be copied between methods
            // without checking the model.
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            var oldPasswordParameter = oldPassword != null ?
                new ObjectParameter("OldPassword", oldPassword) :
                new ObjectParameter("OldPassword", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("Risk_Sp_ComfirmPassWord", passwordParameter, idParameter, oldPasswordParameter);
        }

        /// <summary>
        /// Non-query wrapper keyed by hierarchy, batch and merchant type. The caller gets only the
        /// affected-row count, so any count the procedure selects as a result set is not returned
        /// through this method.
        /// </summary>
        public virtual int Risk_Sp_CountOfMerchantViolated(string hierarchyID, string batchNo, string merchantType)
        {
            var hierarchyIDParameter = hierarchyID != null ?
                new ObjectParameter("HierarchyID", hierarchyID) :
                new ObjectParameter("HierarchyID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_CountOfMerchantViolated", hierarchyIDParameter, batchNoParameter, merchantTypeParameter);
        }
    
        /// <summary>
        /// Same inputs and shape as Risk_Sp_CountOfMerchantViolated, but bound to a different
        /// procedure name.
        /// </summary>
        public virtual int Risk_Sp_CountOfMerchantViolated_test(string hierarchyID, string batchNo, string merchantType)
        {
            var hierarchyIDParameter = hierarchyID != null ?
                new ObjectParameter("HierarchyID", hierarchyID) :
                new ObjectParameter("HierarchyID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_CountOfMerchantViolated_test", hierarchyIDParameter, batchNoParameter, merchantTypeParameter);
        }
    
        /// <summary>
        /// Returns a single-column string result set for the given hierarchy. The strings come back
        /// in the procedure's order, and duplicates are returned as they are.
        /// </summary>
        public virtual ObjectResult<string> Risk_sp_CreditDetailsAutoComplete(string hierarchyID)
        {
            var hierarchyIDParameter = hierarchyID != null ?
                new ObjectParameter("HierarchyID", hierarchyID) :
                new ObjectParameter("HierarchyID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Risk_sp_CreditDetailsAutoComplete", hierarchyIDParameter);
        }
    
        /// <summary>
        /// Same parameter set as the zero-batch bust-out call, but mapped as a non-query. The int
        /// result is an affected-row count, and the computed values reach the caller only through
        /// the three output parameters.
        /// </summary>
        public virtual int Risk_Sp_CreditRatioIncrease(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));
    
            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
    
            // Output parameters passed here are populated once ExecuteFunction completes. They
            // must not be null, because ExecuteFunction expects ObjectParameter instances.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_CreditRatioIncrease", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Another rule check with the same eight-parameter contract as
        /// Risk_Sp_CreditRatioIncrease, so callers can build the inputs and output holders the same
        /// way for either procedure.
        /// </summary>
        public virtual int Risk_Sp_CreditsExceedAverageTicket(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            // As in the sibling checks, a missing switch becomes a bool-typed NULL rather than
            // false. The procedure can therefore tell "not specified" apart from an explicit
            // false.
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));
    
            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_CreditsExceedAverageTicket", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Runs the daily foreign-card analysis for one merchant and merchant type and returns
        /// typed rows.
        /// </summary>
        public virtual ObjectResult<Risk_sp_DailyForeignCardAnalysis_Result> Risk_sp_DailyForeignCardAnalysis(string merchantID, string merchantType)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_DailyForeignCardAnalysis_Result>("Risk_sp_DailyForeignCardAnalysis", merchantIDParameter, merchantTypeParameter);
        }

        /// <summary>
        /// Deletes by assignment id. The return value is the affected-row count, so a caller that
        /// needs to know whether a row existed can test for a value greater than zero.
        /// </summary>
        public virtual int Risk_Sp_DeleteAssignment(Nullable<int> assignmentId)
        {
            var assignmentIdParameter = assignmentId.HasValue ?
                new ObjectParameter("AssignmentId", assignmentId) :
                new ObjectParameter("AssignmentId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_DeleteAssignment", assignmentIdParameter);
        }
    
        /// <summary>
        /// Takes no arguments and returns the affected-row count. Whatever rows it removes are
        /// decided entirely by the procedure.
        /// </summary>
        public virtual int Risk_Sp_DeleteDFMTableData()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_DeleteDFMTableData");
        }
    
        /// <summary>
        /// Passes the group id as an int-typed parameter, or as NULL when no value is given.
        /// </summary>
        public virtual int Risk_sp_DeleteGroupMaintenance(Nullable<int> groupId)
        {
            var groupIdParameter = groupId.HasValue ?
                new ObjectParameter("GroupId", groupId) :
                new ObjectParameter("GroupId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_DeleteGroupMaintenance", groupIdParameter);
        }
    
        /// <summary>
        /// Sends the merchant id and also receives a value through returnMerchantID, which the
        /// caller allocates and reads after the call.
        /// </summary>
        public virtual int Risk_sp_DeleteMerchantInformation(Nullable<int> merchantId, ObjectParameter returnMerchantID)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_DeleteMerchantInformation", merchantIdParameter, returnMerchantID);
        }

        /// <summary>
        /// Removes the watch entry identified by multiMerchantID and reports the affected-row
        /// count.
        /// </summary>
        public virtual int Risk_sp_DeleteMultiMerchantOnWatch(Nullable<int> multiMerchantID)
        {
            var multiMerchantIDParameter = multiMerchantID.HasValue ?
                new ObjectParameter("MultiMerchantID", multiMerchantID) :
                new ObjectParameter("MultiMerchantID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_DeleteMultiMerchantOnWatch", multiMerchantIDParameter);
        }

        /// <summary>
        /// Uses the parameter name "Id". The function import must declare the same spelling for the
        /// value to bind.
        /// </summary>
        public virtual int Risk_Sp_DeleteParameter(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_DeleteParameter", idParameter);
        }
    
        /// <summary>
        /// Unlike Risk_Sp_DeleteParameter, this binds under the lowercase name "id", matching its
        /// own function import.
        /// </summary>
        public virtual int Risk_Sp_DeleteReassignment(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_DeleteReassignment", idParameter);
        }
    
        /// <summary>
        /// Deletes a resolution by id, passing NULL when the id has no value.
        /// </summary>
        public virtual int Risk_sp_DeleteResolution(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_DeleteResolution", idParameter);
        }

        /// <summary>
        /// Deletes a risk score by riskId and returns the affected-row count.
        /// </summary>
        public virtual int Risk_sp_DeleteRiskScore(Nullable<int> riskId)
        {
            var riskIdParameter = riskId.HasValue ?
                new ObjectParameter("RiskId", riskId) :
                new ObjectParameter("RiskId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_DeleteRiskScore", riskIdParameter);
        }

        /// <summary>
        /// Deletes a role by roleId and returns the store's affected-row count.
        /// </summary>
        public virtual int Risk_Sp_DeleteRole(Nullable<int> roleId)
        {
            var roleIdParameter = roleId.HasValue ?
                new ObjectParameter("RoleId", roleId) :
                new ObjectParameter("RoleId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_DeleteRole", roleIdParameter);
        }

        /// <summary>
        /// Like the other deletes that use an output parameter, this fills returnStatusId on
        /// completion, in addition to returning the affected-row count.
        /// </summary>
        public virtual int Risk_Sp_DeleteStatus(Nullable<int> statusId, ObjectParameter returnStatusId)
        {
            var statusIdParameter = statusId.HasValue ?
                new ObjectParameter("StatusId", statusId) :
                new ObjectParameter("StatusId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_DeleteStatus", statusIdParameter, returnStatusId);
        }
    
        /// <summary>
        /// Deletes a user by userId and returns the affected-row count, with NULL sent when no id
        /// is supplied.
        /// </summary>
        public virtual int Risk_Sp_DeleteUser(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_DeleteUser", userIdParameter);
        }

        /// <summary>
        /// Binds its parameters under the camel-case names "merchantID" and "category", unlike the
        /// "MerchantID" spelling used in the other methods. These names must match the function
        /// import exactly.
        /// </summary>
        public virtual ObjectResult<Risk_sp_DemographicInformation_Result> Risk_sp_DemographicInformation(string merchantID, string category)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("merchantID", merchantID) :
                new ObjectParameter("merchantID", typeof(string));
    
            var categoryParameter = category != null ?
                new ObjectParameter("category", category) :
                new ObjectParameter("category", typeof(string));
    
            // Returns typed demographic rows for the merchant and category, to be enumerated once
            // like the other ObjectResult returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_DemographicInformation_Result>("Risk_sp_DemographicInformation", merchantIDParameter, categoryParameter);
        }
    }
}
