/*
 * Exposes database stored procedures as methods on the BatchManagmentEntity context, so callers
 * run them like ordinary C# calls. Each method turns every scalar argument into an ObjectParameter
 * that carries the value when one is supplied, or only a CLR type when the argument is null. It
 * then passes the whole set to ObjectContext.ExecuteFunction through the IObjectContextAdapter
 * view of this DbContext. The two assignment methods map no rows and return an int, while the rest
 * return an ObjectResult of a matching result type. Arguments already typed as ObjectParameter are
 * forwarded untouched, so the caller creates them and reads any values the procedure writes to
 * them.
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
        /// Sends 31 parameters to Risk_sp_AssignmentAddUpdate and returns the int that
        /// ExecuteFunction reports, which is the affected-row count from the provider.
        /// assignment_Id is not wrapped here: the caller must build it and read its Value after the
        /// call for whatever the procedure writes to it. Nullable arguments left null reach the
        /// database as null rather than being skipped, so an omitted flag is not the same as false.
        /// </summary>
        public virtual int Risk_sp_AssignmentAddUpdate(Nullable<int> assignmentid, string assignmentName, Nullable<System.DateTime> expirationDate, Nullable<int> userOrGroupId, Nullable<bool> newMerchantOnly, Nullable<bool> marchantsOnWatch, Nullable<bool> sysPrin, string agentName, Nullable<bool> state, string merchantLocation, Nullable<bool> headQuaterMerchant, string headQuaterMerchantName, Nullable<bool> sic, string sic_MerchantCategory, Nullable<bool> profile, Nullable<bool> marchantNumberRange, string marchantNumberRange_To, string marchantNumberRange_From, Nullable<bool> matchAllParameter_YesNo, Nullable<bool> matchAllParameter, Nullable<bool> oneOrMoreParameter, Nullable<int> createdBy, Nullable<int> modifiedBy, Nullable<bool> isActive, string assignment_Status, ObjectParameter assignment_Id, string parameterids, string merchantType, Nullable<bool> riskScore, string riskScoreLevel, Nullable<int> merchantOnWatch_ID)
        {
            // This pattern repeats for every argument. With a value, for example assignmentid = 5,
            // the parameter carries 5. With null, the parameter is built from typeof(int) alone,
            // so EF still knows the type and sends a database null. The value constructor does not
            // accept null, so the typed branch is how a null is passed.
            var assignmentidParameter = assignmentid.HasValue ?
                new ObjectParameter("assignmentid", assignmentid) :
                new ObjectParameter("assignmentid", typeof(int));
    
            // Strings are tested only against null, so an empty string is passed through as a real
            // value and is not turned into a null.
            var assignmentNameParameter = assignmentName != null ?
                new ObjectParameter("AssignmentName", assignmentName) :
                new ObjectParameter("AssignmentName", typeof(string));
    
            // The null branch names the plain DateTime type, just as the int and bool cases name
            // their underlying types, and the procedure then receives no date at all.
            var expirationDateParameter = expirationDate.HasValue ?
                new ObjectParameter("ExpirationDate", expirationDate) :
                new ObjectParameter("ExpirationDate", typeof(System.DateTime));
    
            var userOrGroupIdParameter = userOrGroupId.HasValue ?
                new ObjectParameter("UserOrGroupId", userOrGroupId) :
                new ObjectParameter("UserOrGroupId", typeof(int));
    
            var newMerchantOnlyParameter = newMerchantOnly.HasValue ?
                new ObjectParameter("NewMerchantOnly", newMerchantOnly) :
                new ObjectParameter("NewMerchantOnly", typeof(bool));
    
            var marchantsOnWatchParameter = marchantsOnWatch.HasValue ?
                new ObjectParameter("MarchantsOnWatch", marchantsOnWatch) :
                new ObjectParameter("MarchantsOnWatch", typeof(bool));
    
            var sysPrinParameter = sysPrin.HasValue ?
                new ObjectParameter("SysPrin", sysPrin) :
                new ObjectParameter("SysPrin", typeof(bool));
    
            var agentNameParameter = agentName != null ?
                new ObjectParameter("AgentName", agentName) :
                new ObjectParameter("AgentName", typeof(string));
    
            var stateParameter = state.HasValue ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(bool));
    
            var merchantLocationParameter = merchantLocation != null ?
                new ObjectParameter("MerchantLocation", merchantLocation) :
                new ObjectParameter("MerchantLocation", typeof(string));
    
            var headQuaterMerchantParameter = headQuaterMerchant.HasValue ?
                new ObjectParameter("HeadQuaterMerchant", headQuaterMerchant) :
                new ObjectParameter("HeadQuaterMerchant", typeof(bool));
    
            var headQuaterMerchantNameParameter = headQuaterMerchantName != null ?
                new ObjectParameter("HeadQuaterMerchantName", headQuaterMerchantName) :
                new ObjectParameter("HeadQuaterMerchantName", typeof(string));
    
            var sicParameter = sic.HasValue ?
                new ObjectParameter("Sic", sic) :
                new ObjectParameter("Sic", typeof(bool));
    
            var sic_MerchantCategoryParameter = sic_MerchantCategory != null ?
                new ObjectParameter("Sic_MerchantCategory", sic_MerchantCategory) :
                new ObjectParameter("Sic_MerchantCategory", typeof(string));
    
            var profileParameter = profile.HasValue ?
                new ObjectParameter("Profile", profile) :
                new ObjectParameter("Profile", typeof(bool));
    
            var marchantNumberRangeParameter = marchantNumberRange.HasValue ?
                new ObjectParameter("MarchantNumberRange", marchantNumberRange) :
                new ObjectParameter("MarchantNumberRange", typeof(bool));
    
            // The range bounds travel as strings. This method neither parses nor compares To and
            // From, so they are sent exactly as given, even if they are reversed or not numeric.
            var marchantNumberRange_ToParameter = marchantNumberRange_To != null ?
                new ObjectParameter("MarchantNumberRange_To", marchantNumberRange_To) :
                new ObjectParameter("MarchantNumberRange_To", typeof(string));
    
            var marchantNumberRange_FromParameter = marchantNumberRange_From != null ?
                new ObjectParameter("MarchantNumberRange_From", marchantNumberRange_From) :
                new ObjectParameter("MarchantNumberRange_From", typeof(string));
    
            var matchAllParameter_YesNoParameter = matchAllParameter_YesNo.HasValue ?
                new ObjectParameter("MatchAllParameter_YesNo", matchAllParameter_YesNo) :
                new ObjectParameter("MatchAllParameter_YesNo", typeof(bool));
    
            var matchAllParameterParameter = matchAllParameter.HasValue ?
                new ObjectParameter("MatchAllParameter", matchAllParameter) :
                new ObjectParameter("MatchAllParameter", typeof(bool));
    
            var oneOrMoreParameterParameter = oneOrMoreParameter.HasValue ?
                new ObjectParameter("OneOrMoreParameter", oneOrMoreParameter) :
                new ObjectParameter("OneOrMoreParameter", typeof(bool));
    
            // CreatedBy and ModifiedBy are both sent on every call. Which of them the procedure
            // uses is decided inside the procedure, not here.
            var createdByParameter = createdBy.HasValue ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(int));
    
            var modifiedByParameter = modifiedBy.HasValue ?
                new ObjectParameter("ModifiedBy", modifiedBy) :
                new ObjectParameter("ModifiedBy", typeof(int));
    
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            var assignment_StatusParameter = assignment_Status != null ?
                new ObjectParameter("Assignment_Status", assignment_Status) :
                new ObjectParameter("Assignment_Status", typeof(string));
    
            // Each quoted name is the parameter name the function import binds to, not the C#
            // argument name. Lowercase names such as parameterids and assignmentid must therefore
            // stay as written, even though the names around them are capitalised.
            var parameteridsParameter = parameterids != null ?
                new ObjectParameter("parameterids", parameterids) :
                new ObjectParameter("parameterids", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            var riskScoreParameter = riskScore.HasValue ?
                new ObjectParameter("RiskScore", riskScore) :
                new ObjectParameter("RiskScore", typeof(bool));
    
            var riskScoreLevelParameter = riskScoreLevel != null ?
                new ObjectParameter("RiskScoreLevel", riskScoreLevel) :
                new ObjectParameter("RiskScoreLevel", typeof(string));
    
            var merchantOnWatch_IDParameter = merchantOnWatch_ID.HasValue ?
                new ObjectParameter("MerchantOnWatch_ID", merchantOnWatch_ID) :
                new ObjectParameter("MerchantOnWatch_ID", typeof(int));
    
            // The procedure name must match a function import in the entity model, or the call
            // fails at run time. The caller's assignment_Id goes in unchanged between the status
            // and parameterids, so any Value it already holds is also sent to the procedure.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_AssignmentAddUpdate", assignmentidParameter, assignmentNameParameter, expirationDateParameter, userOrGroupIdParameter, newMerchantOnlyParameter, marchantsOnWatchParameter, sysPrinParameter, agentNameParameter, stateParameter, merchantLocationParameter, headQuaterMerchantParameter, headQuaterMerchantNameParameter, sicParameter, sic_MerchantCategoryParameter, profileParameter, marchantNumberRangeParameter, marchantNumberRange_ToParameter, marchantNumberRange_FromParameter, matchAllParameter_YesNoParameter, matchAllParameterParameter, oneOrMoreParameterParameter, createdByParameter, modifiedByParameter, isActiveParameter, assignment_StatusParameter, assignment_Id, parameteridsParameter, merchantTypeParameter, riskScoreParameter, riskScoreLevelParameter, merchantOnWatch_IDParameter);
        }
    
        /// <summary>
        /// Mirrors Risk_sp_AssignmentAddUpdate argument for argument, except for the 26th slot.
        /// There it takes assUpdate_Type as a plain string instead of a caller-built
        /// ObjectParameter, so the int count is the only thing returned. The two signatures are not
        /// interchangeable, so each call site must build its own argument list.
        /// </summary>
        public virtual int Risk_sp_AssignmentModify(Nullable<int> assignmentid, string assignmentName, Nullable<System.DateTime> expirationDate, Nullable<int> userOrGroupId, Nullable<bool> newMerchantOnly, Nullable<bool> marchantsOnWatch, Nullable<bool> sysPrin, string agentName, Nullable<bool> state, string merchantLocation, Nullable<bool> headQuaterMerchant, string headQuaterMerchantName, Nullable<bool> sic, string sic_MerchantCategory, Nullable<bool> profile, Nullable<bool> marchantNumberRange, string marchantNumberRange_To, string marchantNumberRange_From, Nullable<bool> matchAllParameter_YesNo, Nullable<bool> matchAllParameter, Nullable<bool> oneOrMoreParameter, Nullable<int> createdBy, Nullable<int> modifiedBy, Nullable<bool> isActive, string assignment_Status, string assUpdate_Type, string parameterids, string merchantType, Nullable<bool> riskScore, string riskScoreLevel, Nullable<int> merchantOnWatch_ID)
        {
            // Null handling is the same as in the add path: a null assignmentid reaches the
            // procedure as a typed int null, not as zero.
            var assignmentidParameter = assignmentid.HasValue ?
                new ObjectParameter("assignmentid", assignmentid) :
                new ObjectParameter("assignmentid", typeof(int));
    
            var assignmentNameParameter = assignmentName != null ?
                new ObjectParameter("AssignmentName", assignmentName) :
                new ObjectParameter("AssignmentName", typeof(string));
    
            var expirationDateParameter = expirationDate.HasValue ?
                new ObjectParameter("ExpirationDate", expirationDate) :
                new ObjectParameter("ExpirationDate", typeof(System.DateTime));
    
            var userOrGroupIdParameter = userOrGroupId.HasValue ?
                new ObjectParameter("UserOrGroupId", userOrGroupId) :
                new ObjectParameter("UserOrGroupId", typeof(int));
    
            var newMerchantOnlyParameter = newMerchantOnly.HasValue ?
                new ObjectParameter("NewMerchantOnly", newMerchantOnly) :
                new ObjectParameter("NewMerchantOnly", typeof(bool));
    
            var marchantsOnWatchParameter = marchantsOnWatch.HasValue ?
                new ObjectParameter("MarchantsOnWatch", marchantsOnWatch) :
                new ObjectParameter("MarchantsOnWatch", typeof(bool));
    
            var sysPrinParameter = sysPrin.HasValue ?
                new ObjectParameter("SysPrin", sysPrin) :
                new ObjectParameter("SysPrin", typeof(bool));
    
            var agentNameParameter = agentName != null ?
                new ObjectParameter("AgentName", agentName) :
                new ObjectParameter("AgentName", typeof(string));
    
            var stateParameter = state.HasValue ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(bool));
    
            var merchantLocationParameter = merchantLocation != null ?
                new ObjectParameter("MerchantLocation", merchantLocation) :
                new ObjectParameter("MerchantLocation", typeof(string));
    
            var headQuaterMerchantParameter = headQuaterMerchant.HasValue ?
                new ObjectParameter("HeadQuaterMerchant", headQuaterMerchant) :
                new ObjectParameter("HeadQuaterMerchant", typeof(bool));
    
            var headQuaterMerchantNameParameter = headQuaterMerchantName != null ?
                new ObjectParameter("HeadQuaterMerchantName", headQuaterMerchantName) :
                new ObjectParameter("HeadQuaterMerchantName", typeof(string));
    
            var sicParameter = sic.HasValue ?
                new ObjectParameter("Sic", sic) :
                new ObjectParameter("Sic", typeof(bool));
    
            var sic_MerchantCategoryParameter = sic_MerchantCategory != null ?
                new ObjectParameter("Sic_MerchantCategory", sic_MerchantCategory) :
                new ObjectParameter("Sic_MerchantCategory", typeof(string));
    
            var profileParameter = profile.HasValue ?
                new ObjectParameter("Profile", profile) :
                new ObjectParameter("Profile", typeof(bool));
    
            var marchantNumberRangeParameter = marchantNumberRange.HasValue ?
                new ObjectParameter("MarchantNumberRange", marchantNumberRange) :
                new ObjectParameter("MarchantNumberRange", typeof(bool));
    
            var marchantNumberRange_ToParameter = marchantNumberRange_To != null ?
                new ObjectParameter("MarchantNumberRange_To", marchantNumberRange_To) :
                new ObjectParameter("MarchantNumberRange_To", typeof(string));
    
            var marchantNumberRange_FromParameter = marchantNumberRange_From != null ?
                new ObjectParameter("MarchantNumberRange_From", marchantNumberRange_From) :
                new ObjectParameter("MarchantNumberRange_From", typeof(string));
    
            var matchAllParameter_YesNoParameter = matchAllParameter_YesNo.HasValue ?
                new ObjectParameter("MatchAllParameter_YesNo", matchAllParameter_YesNo) :
                new ObjectParameter("MatchAllParameter_YesNo", typeof(bool));
    
            var matchAllParameterParameter = matchAllParameter.HasValue ?
                new ObjectParameter("MatchAllParameter", matchAllParameter) :
                new ObjectParameter("MatchAllParameter", typeof(bool));
    
            var oneOrMoreParameterParameter = oneOrMoreParameter.HasValue ?
                new ObjectParameter("OneOrMoreParameter", oneOrMoreParameter) :
                new ObjectParameter("OneOrMoreParameter", typeof(bool));
    
            var createdByParameter = createdBy.HasValue ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(int));
    
            var modifiedByParameter = modifiedBy.HasValue ?
                new ObjectParameter("ModifiedBy", modifiedBy) :
                new ObjectParameter("ModifiedBy", typeof(int));
    
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            var assignment_StatusParameter = assignment_Status != null ?
                new ObjectParameter("Assignment_Status", assignment_Status) :
                new ObjectParameter("Assignment_Status", typeof(string));
    
            // assUpdate_Type is the one input only this method has. Like every string here, null
            // becomes a typed string null and an empty string is sent as it is.
            var assUpdate_TypeParameter = assUpdate_Type != null ?
                new ObjectParameter("AssUpdate_Type", assUpdate_Type) :
                new ObjectParameter("AssUpdate_Type", typeof(string));
    
            var parameteridsParameter = parameterids != null ?
                new ObjectParameter("parameterids", parameterids) :
                new ObjectParameter("parameterids", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            var riskScoreParameter = riskScore.HasValue ?
                new ObjectParameter("RiskScore", riskScore) :
                new ObjectParameter("RiskScore", typeof(bool));
    
            var riskScoreLevelParameter = riskScoreLevel != null ?
                new ObjectParameter("RiskScoreLevel", riskScoreLevel) :
                new ObjectParameter("RiskScoreLevel", typeof(string));
    
            var merchantOnWatch_IDParameter = merchantOnWatch_ID.HasValue ?
                new ObjectParameter("MerchantOnWatch_ID", merchantOnWatch_ID) :
                new ObjectParameter("MerchantOnWatch_ID", typeof(int));
    
            // Every argument of this method is wrapped locally. Unlike the add path, there is no
            // caller-owned parameter to inspect after the call, so the returned int is the only
            // feedback.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_AssignmentModify", assignmentidParameter, assignmentNameParameter, expirationDateParameter, userOrGroupIdParameter, newMerchantOnlyParameter, marchantsOnWatchParameter, sysPrinParameter, agentNameParameter, stateParameter, merchantLocationParameter, headQuaterMerchantParameter, headQuaterMerchantNameParameter, sicParameter, sic_MerchantCategoryParameter, profileParameter, marchantNumberRangeParameter, marchantNumberRange_ToParameter, marchantNumberRange_FromParameter, matchAllParameter_YesNoParameter, matchAllParameterParameter, oneOrMoreParameterParameter, createdByParameter, modifiedByParameter, isActiveParameter, assignment_StatusParameter, assUpdate_TypeParameter, parameteridsParameter, merchantTypeParameter, riskScoreParameter, riskScoreLevelParameter, merchantOnWatch_IDParameter);
        }
    
        /// <summary>
        /// Runs Risk_Sp_AuthorizationData with two strings as its only inputs and maps each
        /// returned row to Risk_Sp_AuthorizationData_Result.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_AuthorizationData_Result> Risk_Sp_AuthorizationData(string merchanttype, string merchantID)
        {
            // The name here is Merchanttype with a lower-case t, unlike the MerchantType used by
            // the neighbouring methods. It has to match this procedure's own import, so it cannot
            // be aligned with the others on its own.
            var merchanttypeParameter = merchanttype != null ?
                new ObjectParameter("Merchanttype", merchanttype) :
                new ObjectParameter("Merchanttype", typeof(string));
    
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // The procedure runs when this line executes, but its rows are streamed from an open
            // reader as the caller enumerates them. An ObjectResult can be enumerated only once,
            // so a caller that needs the rows twice should copy them first, for example with
            // ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_AuthorizationData_Result>("Risk_Sp_AuthorizationData", merchanttypeParameter, merchantIDParameter);
        }
    
        /// <summary>
        /// Same two-string shape as Risk_Sp_AuthorizationData but bound to a different procedure
        /// and result type. Two null arguments send two typed nulls instead of failing here.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_Authorizations_OfSales_Result> Risk_Sp_Authorizations_OfSales(string merchantType, string merchantID)
        {
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // Rows come back as Risk_Sp_Authorizations_OfSales_Result in whatever order the
            // procedure produces them. This method adds no sorting, filtering or paging.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_Authorizations_OfSales_Result>("Risk_Sp_Authorizations_OfSales", merchantTypeParameter, merchantIDParameter);
        }
    
        /// <summary>
        /// Besides the rows, this call hands three caller-built ObjectParameters to the procedure:
        /// resultCount, parameterResult and thresholdResult. The booleans IsResultCount and
        /// IsResult are sent alongside them, and what they switch happens inside the procedure.
        /// Because the rows arrive through a reader, values the procedure writes to those three
        /// parameters are filled in only after the ObjectResult has been read to the end. Read them
        /// after enumerating, not before.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_AverageTicket_ACH_Daily_Result> Risk_Sp_AverageTicket_ACH_Daily(string merchantID, string batchNumber, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNumberParameter = batchNumber != null ?
                new ObjectParameter("BatchNumber", batchNumber) :
                new ObjectParameter("BatchNumber", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            // A null isResultCount reaches the procedure as a typed bool null, which is distinct
            // from sending false.
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));
    
            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
    
            // The argument list interleaves the local parameters with the caller's. resultCount
            // follows IsResultCount, parameterResult follows IsResult, and thresholdResult comes
            // last, after the five wrapped inputs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_AverageTicket_ACH_Daily_Result>("Risk_Sp_AverageTicket_ACH_Daily", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Runs the procedure with the merchant, batch and card strings, and maps its rows to
        /// Risk_Sp_BatchAuthorizationCardTransactionDetail_Result. Every argument is optional at
        /// this level, since any null becomes a typed string null.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchAuthorizationCardTransactionDetail_Result> Risk_Sp_BatchAuthorizationCardTransactionDetail(string merchantID, string batchNo, string cardNumber)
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
    
            // As with the other row-returning methods, the result is lazy and single-use. The
            // underlying reader stays open until the rows are read to the end or the result is
            // disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchAuthorizationCardTransactionDetail_Result>("Risk_Sp_BatchAuthorizationCardTransactionDetail", merchantIDParameter, batchNoParameter, cardNumberParameter);
        }
    
        /// <summary>
        /// Takes an authorization code instead of a card number as its third key. The other two
        /// keys and the null handling match the card-based detail methods.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchAuthTransactionDetail_Result> Risk_Sp_BatchAuthTransactionDetail(string merchantID, string batchNo, string authCode)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            // AuthCode is a string, so leading zeros or letters in a code reach the procedure
            // unchanged, with no numeric conversion on the way.
            var authCodeParameter = authCode != null ?
                new ObjectParameter("AuthCode", authCode) :
                new ObjectParameter("AuthCode", typeof(string));
    
            // Rows are typed as Risk_Sp_BatchAuthTransactionDetail_Result. Disposing the returned
            // ObjectResult closes its reader if the caller stops enumerating early.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchAuthTransactionDetail_Result>("Risk_Sp_BatchAuthTransactionDetail", merchantIDParameter, batchNoParameter, authCodeParameter);
        }
    
        /// <summary>
        /// Takes the same three inputs as Risk_Sp_BatchAuthorizationCardTransactionDetail
        /// (MerchantID, BatchNo and CardNumber) but runs a different procedure with a different
        /// result type. Swapping one call for the other changes the shape of the rows.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchCardTransactionDetail_Result> Risk_Sp_BatchCardTransactionDetail(string merchantID, string batchNo, string cardNumber)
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
    
            // Only the procedure name and the generic result type set this call apart from its
            // card-based neighbour. The parameter names and their order are identical.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchCardTransactionDetail_Result>("Risk_Sp_BatchCardTransactionDetail", merchantIDParameter, batchNoParameter, cardNumberParameter);
        }
    
        /// <summary>
        /// Same three-key shape again, aimed at the Risk_Sp_BatchChargebackTransactionDetail
        /// procedure. A null card number is sent as a typed null and is not rejected here.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_BatchChargebackTransactionDetail_Result> Risk_Sp_BatchChargebackTransactionDetail(string merchantID, string batchNo, string cardNumber)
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
    
            // Like the other row-returning methods, this one adds no filtering or paging of its
            // own, so every row the procedure returns is passed on to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_BatchChargebackTransactionDetail_Result>("Risk_Sp_BatchChargebackTransactionDetail", merchantIDParameter, batchNoParameter, cardNumberParameter);
        }
    }
}
