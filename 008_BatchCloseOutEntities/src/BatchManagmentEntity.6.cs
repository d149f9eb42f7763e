/*
 * Wraps a set of database stored procedures, each reached through an Entity Framework function
 * import, as typed methods on the batch-management context. Every method follows the same path:
 * each argument becomes a named ObjectParameter, sent as a typed database NULL when the argument
 * is null, and the set is handed to the underlying ObjectContext by function-import name. Methods
 * that read rows return an ObjectResult of a matching result type, and the rest return the int
 * produced by the non-generic ExecuteFunction. Several batch-check methods also take caller-built
 * ObjectParameter objects that are forwarded untouched, so the caller owns their names, types and
 * the values read back from them.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace BatchCloseOut.Entities
{
    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Returns the rows for the monthly merchant-history procedure over the given date range,
        /// converting each nullable date into a named parameter; either bound may be left null.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_MerchantHistoryMonthly_Result> Risk_Sp_MerchantHistoryMonthly(Nullable<System.DateTime> startDate, Nullable<System.DateTime> enddate)
        {
            // A date with no value still gets a parameter, typed as DateTime with no value, so the
            // procedure receives NULL rather than missing an argument; for example a null
            // startDate with a set enddate sends NULL plus the end date.
            var startDateParameter = startDate.HasValue ?
        new ObjectParameter("startDate", startDate) :
        new ObjectParameter("startDate", typeof(System.DateTime));

            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));

            // DbContext has no ExecuteFunction of its own, so the cast to IObjectContextAdapter
            // reaches the ObjectContext underneath; the string must match the function import name
            // in the model exactly, or the call fails at run time rather than at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_MerchantHistoryMonthly_Result>("Risk_Sp_MerchantHistoryMonthly", startDateParameter, enddateParameter);
        }

        /// <summary>
        /// Takes no arguments and returns the procedure's rows as an ObjectResult, which can be
        /// enumerated only once, so a caller that needs the rows twice must copy them first, for
        /// example with ToList.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_MultimerchantwatchList_Result> Risk_Sp_MultimerchantwatchList()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_MultimerchantwatchList_Result>("Risk_Sp_MultimerchantwatchList");
        }

        /// <summary>
        /// Runs one batch check for a merchant and batch and returns its rows; resultCount,
        /// parameterResult and thresholdResult are not built here but passed straight through, so
        /// the caller must create them with the names and types the function import declares.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_NegativeBatch_Result> Risk_Sp_NegativeBatch(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            // Each string argument maps to a parameter named as the procedure expects
            // ("MerchantID", not the C# argument name); a null string becomes a string-typed
            // parameter with no value, which reaches the database as NULL.
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            // The two flags are nullable so a caller can leave them unset; true or false is passed
            // as given, and null becomes a bool-typed NULL, so the procedure must decide what an
            // absent flag means.
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));

            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));

            // The eight parameters go in the order the function import lists them, with the
            // caller's three ObjectParameter objects slotted in between the built ones; any value
            // the procedure writes back to them can be read only after the returned result has
            // been fully enumerated or disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_NegativeBatch_Result>("Risk_Sp_NegativeBatch", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Takes the same eight arguments as the other batch checks but calls the non-generic
        /// ExecuteFunction, so no rows come back; the int is whatever ExecuteFunction reports for
        /// the call, and any other outcome must be read from the caller's ObjectParameter objects.
        /// </summary>
        public virtual int Risk_Sp_NoOfACH(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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

            // With no result type the call completes before returning, so the caller's three
            // ObjectParameter objects can be read as soon as this method returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_NoOfACH", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Same shape as the other batch checks, but the batch argument is named batchNumber and is
        /// sent as "BatchNumber"; copying the "BatchNo" name from a sibling method would not match
        /// this function import.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_OFACViolation_Result> Risk_Sp_OFACViolation(string merchantID, string batchNumber, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            // The parameter name here is "BatchNumber", which must stay in step with the function
            // import definition for this procedure alone.
            var batchNumberParameter = batchNumber != null ?
                new ObjectParameter("BatchNumber", batchNumber) :
                new ObjectParameter("BatchNumber", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));

            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));

            // Returns a single-use ObjectResult of this procedure's result type; enumerate it to
            // the end before reading resultCount, parameterResult or thresholdResult.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_OFACViolation_Result>("Risk_Sp_OFACViolation", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// One of two nearly identical checks, the other being the debit variant below; both build
        /// the same five parameters and differ only in the function import name and result type
        /// they use.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_PrenoteACHCredit_Result> Risk_Sp_PrenoteACHCredit(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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

            // Passes the three caller-owned ObjectParameter objects through in the same positions
            // as the other batch checks, so one set of caller code can drive any of them.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_PrenoteACHCredit_Result>("Risk_Sp_PrenoteACHCredit", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Mirrors the credit variant above; a change to the argument list in one usually needs the
        /// same change in the other, since both forward an identical parameter set.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_PrenoteACHDebit_Result> Risk_Sp_PrenoteACHDebit(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_PrenoteACHDebit_Result>("Risk_Sp_PrenoteACHDebit", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Sends eight values to the reassignment procedure and returns ExecuteFunction's int;
        /// userName is an int here, not text, and every argument may be null, in which case that
        /// column is sent as a typed NULL.
        /// </summary>
        public virtual int Risk_Sp_Reassignment(Nullable<int> userName, Nullable<int> reassignTo, Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, Nullable<int> createdBy, Nullable<System.DateTime> createOn, Nullable<bool> isActive, Nullable<bool> isDactiveted)
        {
            var userNameParameter = userName.HasValue ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(int));

            var reassignToParameter = reassignTo.HasValue ?
                new ObjectParameter("ReassignTo", reassignTo) :
                new ObjectParameter("ReassignTo", typeof(int));

            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));

            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));

            var createdByParameter = createdBy.HasValue ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(int));

            var createOnParameter = createOn.HasValue ?
                new ObjectParameter("CreateOn", createOn) :
                new ObjectParameter("CreateOn", typeof(System.DateTime));

            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            // The parameter name keeps the spelling "IsDactiveted" because it must match the
            // function import parameter letter for letter; respelling it would break the binding.
            var isDactivetedParameter = isDactiveted.HasValue ?
                new ObjectParameter("IsDactiveted", isDactiveted) :
                new ObjectParameter("IsDactiveted", typeof(bool));

            // Eight parameters are passed in the order declared above; none is a caller-built
            // ObjectParameter, so nothing is read back apart from the returned int.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_Reassignment", userNameParameter, reassignToParameter, fromDateParameter, toDateParameter, createdByParameter, createOnParameter, isActiveParameter, isDactivetedParameter);
        }

        /// <summary>
        /// Passes the password string and the id to the procedure exactly as received, without any
        /// transformation here, and returns ExecuteFunction's int.
        /// </summary>
        public virtual int Risk_sp_ResetPassword(string password, Nullable<int> id)
        {
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));

            // The lower-case name "id" matches this procedure's parameter; a null id becomes an
            // int-typed NULL.
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_ResetPassword", passwordParameter, idParameter);
        }

        /// <summary>
        /// Runs the report procedure for one merchant and type and returns only ExecuteFunction's
        /// int, so no report rows come back through this method.
        /// </summary>
        public virtual int Risk_SP_RetCB_Report(string merchantID, string merchantType)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            // Parameters are passed as merchant ID then merchant type, the reverse of the argument
            // order used by the sales-data method further down.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_SP_RetCB_Report", merchantIDParameter, merchantTypeParameter);
        }

        /// <summary>
        /// Takes the same two inputs as the report method above but returns rows as an ObjectResult
        /// of its own result type instead of an int.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_RetrivalChargebackAnalysis_Result> Risk_Sp_RetrivalChargebackAnalysis(string merchantID, string merchantType)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_RetrivalChargebackAnalysis_Result>("Risk_Sp_RetrivalChargebackAnalysis", merchantIDParameter, merchantTypeParameter);
        }

        /// <summary>
        /// Looks up risk-parameter rows by name; a null name is sent as a string-typed NULL, and
        /// what that returns is up to the procedure.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_RiskParameter_Result> Risk_Sp_RiskParameter(string parameterName)
        {
            var parameterNameParameter = parameterName != null ?
                new ObjectParameter("ParameterName", parameterName) :
                new ObjectParameter("ParameterName", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_RiskParameter_Result>("Risk_Sp_RiskParameter", parameterNameParameter);
        }

        /// <summary>
        /// The first of three batch checks with identical signatures that differ only in procedure
        /// name and result type; each builds the same five parameters and forwards the caller's
        /// three ObjectParameter objects.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_RT00_Result> Risk_Sp_RT00(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_RT00_Result>("Risk_Sp_RT00", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Same parameter handling as the method above; read the caller's ObjectParameter values
        /// only after the returned rows have been consumed.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_RT01_Result> Risk_Sp_RT01(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_RT01_Result>("Risk_Sp_RT01", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Same parameter handling as the two methods above; a new check of this shape can follow
        /// the same pattern with its own function import name and result type.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_RT02_Result> Risk_Sp_RT02(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_RT02_Result>("Risk_Sp_RT02", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Note the argument order: merchant type comes first and merchant ID second, so positional
        /// callers must not copy the order used by the retrieval and report methods.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_SalesDataAnalysis_Result> Risk_Sp_SalesDataAnalysis(string merchantType, string merchantID)
        {
            // The parameters are passed in the order built here, type then ID, matching this
            // method's own argument order.
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_SalesDataAnalysis_Result>("Risk_Sp_SalesDataAnalysis", merchantTypeParameter, merchantIDParameter);
        }

        /// <summary>
        /// Calls a scheduler procedure with no arguments and returns ExecuteFunction's int; any
        /// work it does happens inside the database.
        /// </summary>
        public virtual int Risk_Sp_SchedulerElvibex()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_SchedulerElvibex");
        }

        /// <summary>
        /// Same shape as the method above, bound to the separately named "_back" function import.
        /// </summary>
        public virtual int Risk_Sp_SchedulerElvibex_back()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_SchedulerElvibex_back");
        }

        /// <summary>
        /// Passes one optional date to the chargeback scheduler procedure; a null date becomes a
        /// DateTime-typed NULL under the parameter name "createddate".
        /// </summary>
        public virtual int Risk_Sp_SchedulerChargeback(Nullable<System.DateTime> createddate)
        {
            var createddateParameter = createddate.HasValue ?
                new ObjectParameter("createddate", createddate) :
                new ObjectParameter("createddate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_SchedulerChargeback", createddateParameter);
        }

        /// <summary>
        /// Argument-free scheduler call returning ExecuteFunction's int, with the same shape as the
        /// other scheduler methods.
        /// </summary>
        public virtual int Risk_Sp_SchedulerDFM()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_SchedulerDFM");
        }

        /// <summary>
        /// Unlike the other scheduler methods, this one returns rows, so the work runs as the
        /// ObjectResult is read and the result can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_SchedulerDFM_ManualInsert_Result> Risk_Sp_SchedulerDFM_ManualInsert(Nullable<System.DateTime> createddate)
        {
            // The parameter name is capitalized "Createddate" here, unlike the lower-case
            // "createddate" in the chargeback method; each must match its own function import.
            var createddateParameter = createddate.HasValue ?
                new ObjectParameter("Createddate", createddate) :
                new ObjectParameter("Createddate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_SchedulerDFM_ManualInsert_Result>("Risk_Sp_SchedulerDFM_ManualInsert", createddateParameter);
        }

        /// <summary>
        /// Argument-free call bound to the "_Test" function import; it returns ExecuteFunction's
        /// int like the other scheduler methods.
        /// </summary>
        public virtual int Risk_Sp_SchedulerDFM_Test()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_SchedulerDFM_Test");
        }

        /// <summary>
        /// Sends parameterIds as a single string together with a parent id; any splitting or
        /// parsing of that string happens in the procedure, not here.
        /// </summary>
        public virtual int Risk_Sp_SetParameterDefault(string parameterIds, Nullable<int> parentid)
        {
            var parameterIdsParameter = parameterIds != null ?
                new ObjectParameter("ParameterIds", parameterIds) :
                new ObjectParameter("ParameterIds", typeof(string));

            var parentidParameter = parentid.HasValue ?
                new ObjectParameter("parentid", parentid) :
                new ObjectParameter("parentid", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_SetParameterDefault", parameterIdsParameter, parentidParameter);
        }

        /// <summary>
        /// Returns rows for a hierarchy ID, batch and merchant type; the hierarchy ID takes the
        /// first position, where the batch checks put MerchantID.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ShowViolatedParameters_Result> Risk_Sp_ShowViolatedParameters(string hierarchyID, string batchNo, string merchantType)
        {
            // A null hierarchy ID becomes a string-typed NULL named "HierarchyID"; the other two
            // arguments follow the same null rule.
            var hierarchyIDParameter = hierarchyID != null ?
                new ObjectParameter("HierarchyID", hierarchyID) :
                new ObjectParameter("HierarchyID", typeof(string));

            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            // Three built parameters, no caller-owned ones; the ObjectResult must be enumerated
            // once and then discarded or copied.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ShowViolatedParameters_Result>("Risk_Sp_ShowViolatedParameters", hierarchyIDParameter, batchNoParameter, merchantTypeParameter);
        }
    }
}
