/*
 * Exposes stored procedures as methods on the BatchManagmentEntity context. Each method turns its
 * C# arguments into ObjectParameter values and passes them to ObjectContext.ExecuteFunction under
 * the procedure's function-import name. A null input becomes a parameter that carries only its
 * type, so the procedure receives a database NULL while the parameter type is still known.
 * Arguments already typed as ObjectParameter are passed through unchanged. The procedure writes
 * its output values into them, and the caller reads those values from each parameter's Value
 * property. Methods returning int give the affected-row count the store reports, and methods
 * returning ObjectResult<T> stream rows materialised as T.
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
    /// Runs Risk_Sp_GN05 as a non-query and returns the affected-row count the database reports.
    /// The rule's real outputs arrive through resultCount, parameterResult and thresholdResult. The
    /// caller must create these three with the names and types the procedure expects, and reads
    /// their Value after this returns.
    /// </summary>
    public virtual int Risk_Sp_GN05(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
    {

        // Each input gets the same null check. A non-null string is sent as a value. A null string
        // becomes ObjectParameter("MerchantID", typeof(string)), which has no value, so the
        // procedure sees NULL. Without the typed constructor, EF could not infer the parameter
        // type from a null value.
        var merchantIDParameter = merchantID != null ?
            new ObjectParameter("MerchantID", merchantID) :
            new ObjectParameter("MerchantID", typeof(string));


        var batchNoParameter = batchNo != null ?
            new ObjectParameter("BatchNo", batchNo) :
            new ObjectParameter("BatchNo", typeof(string));


        var merchantTypeParameter = merchantType != null ?
            new ObjectParameter("MerchantType", merchantType) :
            new ObjectParameter("MerchantType", typeof(string));


        // Nullable<bool> is checked with HasValue rather than against null. If isResultCount is
        // true, the value true is sent. If it is null, the parameter is typed bool with no value,
        // and the procedure receives NULL rather than false.
        var isResultCountParameter = isResultCount.HasValue ?
            new ObjectParameter("IsResultCount", isResultCount) :
            new ObjectParameter("IsResultCount", typeof(bool));


        var isResultParameter = isResult.HasValue ?
            new ObjectParameter("IsResult", isResult) :
            new ObjectParameter("IsResult", typeof(bool));


        // The cast to IObjectContextAdapter exposes the ObjectContext that sits under this
        // DbContext, because ExecuteFunction is not on DbContext itself. Parameters bind by name,
        // so each name string must match the model's function import. The order here mixes inputs
        // and pass-through outputs to follow that import's declaration.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_GN05", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
    }

    /// <summary>
    /// Takes the same eight arguments as Risk_Sp_GN05, but returns rows typed as
    /// Risk_Sp_GP01_Result instead of a count. The ObjectResult can be enumerated only once. Its
    /// output parameters (resultCount, parameterResult, thresholdResult) are filled only after
    /// every row has been read. Reading their Value before that point yields no output.
    /// </summary>
    public virtual ObjectResult<Risk_Sp_GP01_Result> Risk_Sp_GP01(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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


        // The generic ExecuteFunction maps each returned row's columns onto Risk_Sp_GP01_Result
        // properties by name. A column the procedure returns without a matching property is not
        // mapped, so changes to the procedure's select list must be matched in the result type.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GP01_Result>("Risk_Sp_GP01", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
    }

    /// <summary>
    /// Same call shape as Risk_Sp_GP01, with results typed as Risk_Sp_GP05_Result. The same rule
    /// holds: enumerate the result fully before reading resultCount, parameterResult or
    /// thresholdResult.
    /// </summary>
    public virtual ObjectResult<Risk_Sp_GP05_Result> Risk_Sp_GP05(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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


        // Executes Risk_Sp_GP05 with the five built inputs and the three caller-owned output
        // parameters, in the import's declared order.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GP05_Result>("Risk_Sp_GP05", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
    }

    /// <summary>
    /// Differs from the other rule wrappers in the name of its batch argument. Here it is sent as
    /// "BatchNumber", not "BatchNo". Renaming the parameter string to BatchNo would stop it binding
    /// to this procedure's import.
    /// </summary>
    public virtual ObjectResult<Risk_Sp_HighTicket_ACH_Daily_Result> Risk_Sp_HighTicket_ACH_Daily(string merchantID, string batchNumber, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
    {

        var merchantIDParameter = merchantID != null ?
            new ObjectParameter("MerchantID", merchantID) :
            new ObjectParameter("MerchantID", typeof(string));


        // A null batchNumber becomes a typed, valueless "BatchNumber" parameter, so the procedure
        // gets NULL for it.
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


        // Rows come back as Risk_Sp_HighTicket_ACH_Daily_Result. As with the other ObjectResult
        // wrappers, the output parameters are populated only once the rows have been read to the
        // end.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_HighTicket_ACH_Daily_Result>("Risk_Sp_HighTicket_ACH_Daily", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
    }

    /// <summary>
    /// Non-query wrapper like Risk_Sp_GN05. The returned int is only the reported row count, and
    /// any per-rule results come back through the three caller-supplied output parameters.
    /// </summary>
    public virtual int Risk_Sp_InactiveMerchantChargebacks(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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


        // The function-import name string must match the model exactly. A mismatch fails at call
        // time, not at compile time.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_InactiveMerchantChargebacks", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
    }

    /// <summary>
    /// Same shape as Risk_Sp_InactiveMerchantChargebacks, targeting
    /// Risk_Sp_InactiveMerchantRetrievalRequests. It returns the reported row count, and outputs
    /// flow through resultCount, parameterResult and thresholdResult.
    /// </summary>
    public virtual int Risk_Sp_InactiveMerchantRetrievalRequests(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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


        // Executes with the five inputs built above and forwards the three output parameters
        // unchanged.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_InactiveMerchantRetrievalRequests", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
    }

    /// <summary>
    /// Takes no arguments and returns one string per row. The procedure's result column is
    /// materialised directly as string.
    /// </summary>
    public virtual ObjectResult<string> Risk_Sp_IncreaseProcessingVolume_Daily()
    {

        // The generic overload without parameters simply runs the import. The ObjectResult<string>
        // must still be enumerated once to read the rows.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Risk_Sp_IncreaseProcessingVolume_Daily");
    }

    /// <summary>
    /// Inserts a group record. The new identifier is returned through groupMaintenanceID, a
    /// caller-created output parameter. The int result is the reported row count, not the new ID.
    /// For example, the caller passes new ObjectParameter("GroupMaintenanceID", typeof(int)) and
    /// reads its Value after the call.
    /// </summary>
    public virtual int Risk_Sp_InsertGroupMaintenance(string groupName, string description, Nullable<int> createdBy, Nullable<int> modifiedBy, ObjectParameter groupMaintenanceID)
    {

        var groupNameParameter = groupName != null ?
            new ObjectParameter("GroupName", groupName) :
            new ObjectParameter("GroupName", typeof(string));


        var descriptionParameter = description != null ?
            new ObjectParameter("Description", description) :
            new ObjectParameter("Description", typeof(string));


        // Nullable<int> follows the same rule as the bool flags. A null createdBy is sent as NULL
        // typed int rather than as zero.
        var createdByParameter = createdBy.HasValue ?
            new ObjectParameter("CreatedBy", createdBy) :
            new ObjectParameter("CreatedBy", typeof(int));


        var modifiedByParameter = modifiedBy.HasValue ?
            new ObjectParameter("ModifiedBy", modifiedBy) :
            new ObjectParameter("ModifiedBy", typeof(int));


        // groupMaintenanceID is forwarded as the last argument without being wrapped, so the value
        // the procedure writes lands in the caller's own object.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_InsertGroupMaintenance", groupNameParameter, descriptionParameter, createdByParameter, modifiedByParameter, groupMaintenanceID);
    }

    /// <summary>
    /// Runs the insert procedure for a single merchant key and returns the reported row count.
    /// There are no output parameters, so nothing else comes back.
    /// </summary>
    public virtual int Risk_Sp_InsertMerchantDetailRiskParameter(Nullable<long> merchantUniqueID)
    {

        // The key is a long. A null merchantUniqueID is sent as a NULL typed long, and what the
        // procedure does with NULL is decided in the database.
        var merchantUniqueIDParameter = merchantUniqueID.HasValue ?
            new ObjectParameter("MerchantUniqueID", merchantUniqueID) :
            new ObjectParameter("MerchantUniqueID", typeof(long));


        // Executes with the single merchant-key parameter.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_InsertMerchantDetailRiskParameter", merchantUniqueIDParameter);
    }

    /// <summary>
    /// Builds twelve input parameters for the watch insert. The final argument, named merchantID,
    /// is an ObjectParameter, not a string, so it is the procedure's output slot and is forwarded
    /// as-is for the caller to read afterwards.
    /// </summary>
    public virtual int Risk_Sp_InsertMultiMerchantWatch(string watchType, string watch, Nullable<int> noOFMerchant, string merchantName, Nullable<bool> removeFromWatch, Nullable<bool> merchantOnly, string agent, string salesAgent, string headQuarterMerchant, string mCCSIC, string address, Nullable<int> createdBy, ObjectParameter merchantID)
    {

        var watchTypeParameter = watchType != null ?
            new ObjectParameter("WatchType", watchType) :
            new ObjectParameter("WatchType", typeof(string));


        var watchParameter = watch != null ?
            new ObjectParameter("Watch", watch) :
            new ObjectParameter("Watch", typeof(string));


        // noOFMerchant is sent as an int value, or as a NULL typed int when absent. Of the three
        // Nullable inputs, this is the only numeric count.
        var noOFMerchantParameter = noOFMerchant.HasValue ?
            new ObjectParameter("NoOFMerchant", noOFMerchant) :
            new ObjectParameter("NoOFMerchant", typeof(int));


        var merchantNameParameter = merchantName != null ?
            new ObjectParameter("MerchantName", merchantName) :
            new ObjectParameter("MerchantName", typeof(string));


        var removeFromWatchParameter = removeFromWatch.HasValue ?
            new ObjectParameter("RemoveFromWatch", removeFromWatch) :
            new ObjectParameter("RemoveFromWatch", typeof(bool));


        var merchantOnlyParameter = merchantOnly.HasValue ?
            new ObjectParameter("MerchantOnly", merchantOnly) :
            new ObjectParameter("MerchantOnly", typeof(bool));


        var agentParameter = agent != null ?
            new ObjectParameter("Agent", agent) :
            new ObjectParameter("Agent", typeof(string));


        var salesAgentParameter = salesAgent != null ?
            new ObjectParameter("SalesAgent", salesAgent) :
            new ObjectParameter("SalesAgent", typeof(string));


        var headQuarterMerchantParameter = headQuarterMerchant != null ?
            new ObjectParameter("HeadQuarterMerchant", headQuarterMerchant) :
            new ObjectParameter("HeadQuarterMerchant", typeof(string));


        var mCCSICParameter = mCCSIC != null ?
            new ObjectParameter("MCCSIC", mCCSIC) :
            new ObjectParameter("MCCSIC", typeof(string));


        var addressParameter = address != null ?
            new ObjectParameter("Address", address) :
            new ObjectParameter("Address", typeof(string));


        var createdByParameter = createdBy.HasValue ?
            new ObjectParameter("CreatedBy", createdBy) :
            new ObjectParameter("CreatedBy", typeof(int));


        // Argument order follows the import's declaration. The caller-owned merchantID output is
        // last, after all twelve built inputs.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_InsertMultiMerchantWatch", watchTypeParameter, watchParameter, noOFMerchantParameter, merchantNameParameter, removeFromWatchParameter, merchantOnlyParameter, agentParameter, salesAgentParameter, headQuarterMerchantParameter, mCCSICParameter, addressParameter, createdByParameter, merchantID);
    }

    /// <summary>
    /// Inserts a parameter name. The generated ID is written into parameterID, and the int result
    /// is only the reported row count.
    /// </summary>
    public virtual int Risk_Sp_InsertParamenter(string parameterName, Nullable<int> createdBy, ObjectParameter parameterID)
    {

        var parameterNameParameter = parameterName != null ?
            new ObjectParameter("ParameterName", parameterName) :
            new ObjectParameter("ParameterName", typeof(string));


        var createdByParameter = createdBy.HasValue ?
            new ObjectParameter("CreatedBy", createdBy) :
            new ObjectParameter("CreatedBy", typeof(int));


        // The import name string is used exactly as the model declares it. Renaming either side
        // breaks the call.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_InsertParamenter", parameterNameParameter, createdByParameter, parameterID);
    }

    /// <summary>
    /// Every argument here is an input. With no ObjectParameter to read back, the only feedback is
    /// the returned row count.
    /// </summary>
    public virtual int Risk_Sp_InsertReassignment(string userName, string reassignTo, Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, Nullable<int> createdBy, Nullable<System.DateTime> createOn, Nullable<bool> isActive, Nullable<bool> isDactiveted)
    {

        var userNameParameter = userName != null ?
            new ObjectParameter("UserName", userName) :
            new ObjectParameter("UserName", typeof(string));


        var reassignToParameter = reassignTo != null ?
            new ObjectParameter("ReassignTo", reassignTo) :
            new ObjectParameter("ReassignTo", typeof(string));


        // DateTime values follow the same pattern. A null fromDate or toDate is sent as a NULL
        // typed DateTime, so an open-ended range reaches the procedure as NULL, not as
        // DateTime.MinValue.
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


        var isDactivetedParameter = isDactiveted.HasValue ?
            new ObjectParameter("IsDactiveted", isDactiveted) :
            new ObjectParameter("IsDactiveted", typeof(bool));


        // Passes all eight built inputs, in declared order, to the reassignment procedure.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_InsertReassignment", userNameParameter, reassignToParameter, fromDateParameter, toDateParameter, createdByParameter, createOnParameter, isActiveParameter, isDactivetedParameter);
    }

    /// <summary>
    /// Inserts a resolution. The new ID comes back through the caller-supplied resolutionID output
    /// parameter, and the int result is the reported row count.
    /// </summary>
    public virtual int Risk_Sp_InsertResolution(string resolutionName, Nullable<int> createdBy, Nullable<int> modifiedBy, ObjectParameter resolutionID)
    {

        var resolutionNameParameter = resolutionName != null ?
            new ObjectParameter("ResolutionName", resolutionName) :
            new ObjectParameter("ResolutionName", typeof(string));


        var createdByParameter = createdBy.HasValue ?
            new ObjectParameter("CreatedBy", createdBy) :
            new ObjectParameter("CreatedBy", typeof(int));


        var modifiedByParameter = modifiedBy.HasValue ?
            new ObjectParameter("ModifiedBy", modifiedBy) :
            new ObjectParameter("ModifiedBy", typeof(int));


        // resolutionID is forwarded unwrapped after the three built inputs.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_InsertResolution", resolutionNameParameter, createdByParameter, modifiedByParameter, resolutionID);
    }

    /// <summary>
    /// The import name uses a lowercase sp, and the string must match it exactly. The new status ID
    /// is written into the caller's userStatusID output parameter.
    /// </summary>
    public virtual int Risk_sp_InsertStatusDetail(string statusName, Nullable<int> createdBy, Nullable<System.DateTime> createdOn, ObjectParameter userStatusID)
    {

        var statusNameParameter = statusName != null ?
            new ObjectParameter("StatusName", statusName) :
            new ObjectParameter("StatusName", typeof(string));


        var createdByParameter = createdBy.HasValue ?
            new ObjectParameter("CreatedBy", createdBy) :
            new ObjectParameter("CreatedBy", typeof(int));


        // A null createdOn is sent as a NULL typed DateTime. Any default timestamp would have to
        // come from the procedure.
        var createdOnParameter = createdOn.HasValue ?
            new ObjectParameter("CreatedOn", createdOn) :
            new ObjectParameter("CreatedOn", typeof(System.DateTime));


        // Executes with three inputs followed by the pass-through userStatusID output.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_InsertStatusDetail", statusNameParameter, createdByParameter, createdOnParameter, userStatusID);
    }

    /// <summary>
    /// Note the argument order: merchantType comes before merchantID, unlike the rule wrappers
    /// above. Rows are returned as Risk_Sp_KeyedAnalysis_Result, and this method has no output
    /// parameters.
    /// </summary>
    public virtual ObjectResult<Risk_Sp_KeyedAnalysis_Result> Risk_Sp_KeyedAnalysis(string merchantType, string merchantID)
    {

        var merchantTypeParameter = merchantType != null ?
            new ObjectParameter("MerchantType", merchantType) :
            new ObjectParameter("MerchantType", typeof(string));


        var merchantIDParameter = merchantID != null ?
            new ObjectParameter("MerchantID", merchantID) :
            new ObjectParameter("MerchantID", typeof(string));


        // Parameters bind by name, so their order in this call must still follow the import's
        // declaration to stay consistent with it.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_KeyedAnalysis_Result>("Risk_Sp_KeyedAnalysis", merchantTypeParameter, merchantIDParameter);
    }

    /// <summary>
    /// Returns transaction rows filtered by merchant, batch and keyedType, typed as
    /// Risk_Sp_KeyedTransactionDetail_KeyedWise_Result. Any of the three inputs may be null and is
    /// then sent as NULL.
    /// </summary>
    public virtual ObjectResult<Risk_Sp_KeyedTransactionDetail_KeyedWise_Result> Risk_Sp_KeyedTransactionDetail_KeyedWise(string merchantID, string batchNo, string keyedType)
    {

        var merchantIDParameter = merchantID != null ?
            new ObjectParameter("MerchantID", merchantID) :
            new ObjectParameter("MerchantID", typeof(string));


        var batchNoParameter = batchNo != null ?
            new ObjectParameter("BatchNo", batchNo) :
            new ObjectParameter("BatchNo", typeof(string));


        var keyedTypeParameter = keyedType != null ?
            new ObjectParameter("KeyedType", keyedType) :
            new ObjectParameter("KeyedType", typeof(string));


        // The single-use ObjectResult streams rows as the caller enumerates it. The caller must
        // read it before the context is disposed.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_KeyedTransactionDetail_KeyedWise_Result>("Risk_Sp_KeyedTransactionDetail_KeyedWise", merchantIDParameter, batchNoParameter, keyedTypeParameter);
    }

    /// <summary>
    /// Like the high-ticket wrapper, this sends its batch argument as "BatchNumber", not "BatchNo".
    /// Rows are typed as Risk_Sp_LargeSingleTransaction_Result.
    /// </summary>
    public virtual ObjectResult<Risk_Sp_LargeSingleTransaction_Result> Risk_Sp_LargeSingleTransaction(string merchantID, string batchNumber, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
    {

        var merchantIDParameter = merchantID != null ?
            new ObjectParameter("MerchantID", merchantID) :
            new ObjectParameter("MerchantID", typeof(string));


        // A null batchNumber becomes a typed, valueless BatchNumber parameter, giving the
        // procedure NULL.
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


        // The three output parameters are populated only after the returned rows have been read to
        // the end.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_LargeSingleTransaction_Result>("Risk_Sp_LargeSingleTransaction", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
    }
}

}
