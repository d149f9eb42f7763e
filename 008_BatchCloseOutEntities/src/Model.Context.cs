/*
 * Exposes database stored procedures as typed methods on an Entity Framework 6 context, one method
 * per procedure. Each method turns its CLR arguments into named ObjectParameter instances. When a
 * string is null or a nullable has no value, it substitutes a parameter that carries only a type,
 * then hands the parameters to ObjectContext.ExecuteFunction under the procedure's name. Any
 * ObjectParameter argument passes through unchanged as an output slot that the caller creates and
 * reads afterward. Methods typed ObjectResult<T> map returned rows to a result class, while the
 * int-returning ones report the count EF gives for a non-query call.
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
        /// Runs the procedure with five input values and three caller-built output slots:
        /// resultCount, parameterResult and thresholdResult. Each output must be an ObjectParameter
        /// whose name matches an output the function import declares. EF fills in their Value only
        /// after the returned ObjectResult has been fully enumerated or disposed, so reading them
        /// before that yields no value. The ObjectResult itself can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<Risk_Sp__2222_Result> Risk_Sp__2222(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            // A null merchantID becomes a parameter with just its type set, so the procedure
            // receives SQL NULL rather than the call failing for lack of a value. For example,
            // merchantID = null sends MerchantID as a NULL string, and "M1" sends "M1".
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            // A nullable bool with no value is declared as bool so the database sees a NULL flag,
            // which stays distinct from false. true and false pass through as given.
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));
    
            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
    
            // The name string must match the function import in the model, and T must match the
            // row shape the import maps. Each returned row becomes one Risk_Sp__2222_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp__2222_Result>("Risk_Sp__2222", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Uses the same eight-argument shape and null handling as Risk_Sp__2222; only the
        /// procedure name and the row type differ. The output slots are likewise filled only once
        /// the result is consumed.
        /// </summary>
        public virtual ObjectResult<Risk_Sp__3333_Result> Risk_Sp__3333(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
    
            // The output slots are the caller's own objects, so the caller reads them directly
            // after enumeration; this method returns only the row sequence.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp__3333_Result>("Risk_Sp__3333", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Has the same shape again. Callers that read thresholdResult must first drain the
        /// returned rows, as with the other methods of this form.
        /// </summary>
        public virtual ObjectResult<Risk_Sp__5555_Result> Risk_Sp__5555(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp__5555_Result>("Risk_Sp__5555", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Has the same eight-argument pattern, mapped to Risk_Sp__ND00_Result rows.
        /// </summary>
        public virtual ObjectResult<Risk_Sp__ND00_Result> Risk_Sp__ND00(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp__ND00_Result>("Risk_Sp__ND00", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Takes two inputs with MerchantType first and MerchantID second, the reverse of most
        /// methods here. Both are optional, since null becomes a typed NULL.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ACHAnalysis_Result> Risk_Sp_ACHAnalysis(string merchantType, string merchantID)
        {
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // Has no output slots, so everything the procedure returns arrives as rows of
            // Risk_Sp_ACHAnalysis_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ACHAnalysis_Result>("Risk_Sp_ACHAnalysis", merchantTypeParameter, merchantIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments and maps no rows. The int is the count EF reports for the call, which
        /// can be -1 when the procedure turns row counting off.
        /// </summary>
        public virtual int Risk_Sp_AddBatchDetail_Restaurant()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_AddBatchDetail_Restaurant");
        }
    
        /// <summary>
        /// Passes the merchant, the first and last gateway transaction ids, and an ID string.
        /// Nothing here checks that the first id is not greater than the last: for example, 50 and
        /// 10 reach the procedure as given.
        /// </summary>
        public virtual int Risk_SP_AddCloverBatch(string merchantID, Nullable<int> firstGatewayTxId, Nullable<int> lastGatewayTxId, string iD)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // A missing id is typed int, so the database receives a NULL integer for that bound.
            var firstGatewayTxIdParameter = firstGatewayTxId.HasValue ?
                new ObjectParameter("firstGatewayTxId", firstGatewayTxId) :
                new ObjectParameter("firstGatewayTxId", typeof(int));
    
            var lastGatewayTxIdParameter = lastGatewayTxId.HasValue ?
                new ObjectParameter("lastGatewayTxId", lastGatewayTxId) :
                new ObjectParameter("lastGatewayTxId", typeof(int));
    
            // The parameter name "ID" is what the procedure sees, regardless of the iD argument's
            // casing.
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            // Returns only the int count; no rows or output values come back through this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_SP_AddCloverBatch", merchantIDParameter, firstGatewayTxIdParameter, lastGatewayTxIdParameter, iDParameter);
        }
    
        /// <summary>
        /// Sends twenty inputs and one output. The merchantID argument is the output slot, while
        /// the incoming merchant identifier travels as merchat_MerchantID. Since no reader stays
        /// open, merchantID.Value can be read as soon as this call returns. The slot must be named
        /// to match the function import's output parameter.
        /// </summary>
        public virtual int Risk_Sp_AddMerchantInformation(string merchantName, string address, string email, string sic, Nullable<System.DateTime> approvalDate, string owner, string phone, string fax, Nullable<System.DateTime> lastBatchActivity, string lastStatement, string profile, Nullable<bool> status, string watchMultiWatch, string salesAgent, string sysPrinAgent, string merchantHeadquarter, string chainCode, Nullable<int> createdBy, string merchantType, string merchat_MerchantID, ObjectParameter merchantID)
        {
            // Each string below follows one rule: null sends a typed NULL, and any other value,
            // including whitespace, is sent unchanged.
            var merchantNameParameter = merchantName != null ?
                new ObjectParameter("MerchantName", merchantName) :
                new ObjectParameter("MerchantName", typeof(string));
    
            var addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));
    
            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));
    
            var sicParameter = sic != null ?
                new ObjectParameter("Sic", sic) :
                new ObjectParameter("Sic", typeof(string));
    
            // Nullable dates are typed System.DateTime when empty, so an unset ApprovalDate
            // arrives as a NULL datetime rather than a default date.
            var approvalDateParameter = approvalDate.HasValue ?
                new ObjectParameter("ApprovalDate", approvalDate) :
                new ObjectParameter("ApprovalDate", typeof(System.DateTime));
    
            var ownerParameter = owner != null ?
                new ObjectParameter("Owner", owner) :
                new ObjectParameter("Owner", typeof(string));
    
            var phoneParameter = phone != null ?
                new ObjectParameter("Phone", phone) :
                new ObjectParameter("Phone", typeof(string));
    
            var faxParameter = fax != null ?
                new ObjectParameter("Fax", fax) :
                new ObjectParameter("Fax", typeof(string));
    
            // LastBatchActivity follows the same rule, so null never becomes DateTime.MinValue
            // here.
            var lastBatchActivityParameter = lastBatchActivity.HasValue ?
                new ObjectParameter("LastBatchActivity", lastBatchActivity) :
                new ObjectParameter("LastBatchActivity", typeof(System.DateTime));
    
            var lastStatementParameter = lastStatement != null ?
                new ObjectParameter("LastStatement", lastStatement) :
                new ObjectParameter("LastStatement", typeof(string));
    
            var profileParameter = profile != null ?
                new ObjectParameter("Profile", profile) :
                new ObjectParameter("Profile", typeof(string));
    
            // A null status is sent as NULL, not false, so the procedure can tell "unset" from
            // "inactive".
            var statusParameter = status.HasValue ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(bool));
    
            var watchMultiWatchParameter = watchMultiWatch != null ?
                new ObjectParameter("WatchMultiWatch", watchMultiWatch) :
                new ObjectParameter("WatchMultiWatch", typeof(string));
    
            var salesAgentParameter = salesAgent != null ?
                new ObjectParameter("SalesAgent", salesAgent) :
                new ObjectParameter("SalesAgent", typeof(string));
    
            var sysPrinAgentParameter = sysPrinAgent != null ?
                new ObjectParameter("SysPrinAgent", sysPrinAgent) :
                new ObjectParameter("SysPrinAgent", typeof(string));
    
            var merchantHeadquarterParameter = merchantHeadquarter != null ?
                new ObjectParameter("MerchantHeadquarter", merchantHeadquarter) :
                new ObjectParameter("MerchantHeadquarter", typeof(string));
    
            var chainCodeParameter = chainCode != null ?
                new ObjectParameter("ChainCode", chainCode) :
                new ObjectParameter("ChainCode", typeof(string));
    
            // CreatedBy is typed int when missing, so the database sees a NULL integer.
            var createdByParameter = createdBy.HasValue ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(int));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            // The parameter name is spelled Merchat_MerchantID and must stay that way to match the
            // procedure's declared parameter.
            var merchat_MerchantIDParameter = merchat_MerchantID != null ?
                new ObjectParameter("Merchat_MerchantID", merchat_MerchantID) :
                new ObjectParameter("Merchat_MerchantID", typeof(string));
    
            // The order of arguments here matches the method's own parameter order, with the
            // output slot merchantID last.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_AddMerchantInformation", merchantNameParameter, addressParameter, emailParameter, sicParameter, approvalDateParameter, ownerParameter, phoneParameter, faxParameter, lastBatchActivityParameter, lastStatementParameter, profileParameter, statusParameter, watchMultiWatchParameter, salesAgentParameter, sysPrinAgentParameter, merchantHeadquarterParameter, chainCodeParameter, createdByParameter, merchantTypeParameter, merchat_MerchantIDParameter, merchantID);
        }
    
        /// <summary>
        /// The password string goes to the procedure exactly as given, with no transformation in
        /// this method. A null id is typed int and sent as NULL.
        /// </summary>
        public virtual int Risk_sp_AddResetPassword(string password, Nullable<int> id)
        {
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            // Returns the count EF reports for the call; the procedure returns nothing else here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_AddResetPassword", passwordParameter, idParameter);
        }
    
        /// <summary>
        /// Sends a range, a threshold and a score for one parameter id, and returns the new
        /// record's id through the riskID output slot. The values are not validated here, so
        /// FromRange 10 with ToRange 5 reaches the procedure unchanged.
        /// </summary>
        public virtual int Risk_sp_Addriskscore(Nullable<int> parameterId, Nullable<int> fromRange, Nullable<int> toRange, Nullable<int> thresholdValue, Nullable<int> riskScore, Nullable<int> createdBy, Nullable<bool> isActive, Nullable<bool> isDelete, ObjectParameter riskID)
        {
            var parameterIdParameter = parameterId.HasValue ?
                new ObjectParameter("ParameterId", parameterId) :
                new ObjectParameter("ParameterId", typeof(int));
    
            // FromRange and ToRange are handled independently, so one bound can be NULL while the
            // other is set.
            var fromRangeParameter = fromRange.HasValue ?
                new ObjectParameter("FromRange", fromRange) :
                new ObjectParameter("FromRange", typeof(int));
    
            var toRangeParameter = toRange.HasValue ?
                new ObjectParameter("ToRange", toRange) :
                new ObjectParameter("ToRange", typeof(int));
    
            var thresholdValueParameter = thresholdValue.HasValue ?
                new ObjectParameter("ThresholdValue", thresholdValue) :
                new ObjectParameter("ThresholdValue", typeof(int));
    
            var riskScoreParameter = riskScore.HasValue ?
                new ObjectParameter("RiskScore", riskScore) :
                new ObjectParameter("RiskScore", typeof(int));
    
            var createdByParameter = createdBy.HasValue ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(int));
    
            // IsActive and IsDelete are separate flags; each can be true, false or NULL, with no
            // combination rejected here.
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            var isDeleteParameter = isDelete.HasValue ?
                new ObjectParameter("IsDelete", isDelete) :
                new ObjectParameter("IsDelete", typeof(bool));
    
            // riskID must be an ObjectParameter named for the procedure's output. It is readable
            // right after this returns, because the call produces no reader.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_Addriskscore", parameterIdParameter, fromRangeParameter, toRangeParameter, thresholdValueParameter, riskScoreParameter, createdByParameter, isActiveParameter, isDeleteParameter, riskID);
        }
    
        /// <summary>
        /// Both inputs are optional, and the returned rows are mapped to
        /// Risk_Sp_All_DeclineTransactionDetails_Result and can be enumerated once.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_All_DeclineTransactionDetails_Result> Risk_Sp_All_DeclineTransactionDetails(string merchantID, string batchNo)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_All_DeclineTransactionDetails_Result>("Risk_Sp_All_DeclineTransactionDetails", merchantIDParameter, batchNoParameter);
        }
    
        /// <summary>
        /// Declared as a non-query call: it returns an int, and any rows the procedure selects are
        /// not mapped to a type by this method.
        /// </summary>
        public virtual int Risk_Sp_All_MerchantBatchDetails(string merchantID, string batchNo)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_All_MerchantBatchDetails", merchantIDParameter, batchNoParameter);
        }
    
        /// <summary>
        /// Uses the same eight-argument shape as the Risk_Sp__ methods but returns an int instead
        /// of rows. Because no reader stays open, resultCount, parameterResult and thresholdResult
        /// hold their values as soon as this returns.
        /// </summary>
        public virtual int Risk_Sp_AmountOfACH(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
    
            // A missing isResult is sent as a NULL flag, separate from both true and false.
            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_AmountOfACH", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Passes MerchantID then MerchantType, with null for either sending a typed NULL. The
        /// returned rows map to Risk_Sp_Assignment_Queue_Result.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_Assignment_Queue_Result> Risk_Sp_Assignment_Queue(string merchantID, string merchantType)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            // The sequence is read lazily from the database, so the context must stay undisposed
            // until enumeration finishes.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_Assignment_Queue_Result>("Risk_Sp_Assignment_Queue", merchantIDParameter, merchantTypeParameter);
        }
    }
}
