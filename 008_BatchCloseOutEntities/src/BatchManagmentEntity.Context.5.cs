/*
 * Exposes stored procedures as methods on an Entity Framework 6 DbContext, each wrapping its
 * inputs in ObjectParameter objects and running the procedure through the underlying
 * ObjectContext. Every method takes a merchant ID, a batch identifier and a merchant type as
 * strings, plus two optional flags, and five of them take a third flag. A null input becomes a
 * typed parameter with no value rather than being dropped. The caller's ObjectParameter objects
 * for the count, parameter result and threshold result are passed straight through, so the
 * procedure can write values back into them. Six methods return an ObjectResult of typed rows, and
 * seven return the int from the non-generic ExecuteFunction.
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
        /// Runs the procedure and returns its rows as
        /// Risk_Sp_ExcessiveForeignCardTransactionsMTD_Result objects. The caller creates
        /// resultCount, parameterResult and thresholdResult and reads their Value afterwards. With
        /// an ObjectResult, Entity Framework fills output parameters only after the rows have been
        /// read through, so enumerate or dispose the result before reading them. An ObjectResult
        /// can be enumerated only once; to read the rows again, copy them into a list first.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExcessiveForeignCardTransactionsMTD_Result> Risk_Sp_ExcessiveForeignCardTransactionsMTD(string merchantID, string batchNumber, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            // Each string input follows the same pattern. A non-null value is sent as given. Null
            // becomes a parameter that carries only the string type, so the procedure receives a
            // database null rather than a missing argument. For example, merchantID "M1" is sent
            // as "M1", and merchantID null is sent as a typed null.
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // This procedure's batch parameter is named BatchNumber, while several other methods
            // here use BatchNo. Each name must match the parameter name in the model's function
            // import, so it cannot be renamed on its own.
            var batchNumberParameter = batchNumber != null ?
                new ObjectParameter("BatchNumber", batchNumber) :
                new ObjectParameter("BatchNumber", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            // Nullable flags are handled like the strings. If isResultCount is false, false is
            // sent. If isResultCount is null, HasValue is false, so only the bool type is supplied
            // and the procedure sees a database null. The procedure may treat false and null
            // differently.
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));
    
            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
    
            // The three caller-supplied ObjectParameter objects are passed by reference, not
            // copied into new wrappers, which is what lets the caller see the values the procedure
            // writes. Their names are set by the caller and must match the procedure's parameter
            // names.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExcessiveForeignCardTransactionsMTD_Result>("Risk_Sp_ExcessiveForeignCardTransactionsMTD", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Same shape as the method above: it returns
        /// Risk_Sp_ExcessiveIncreaseInAuthorizationsDaily_Result rows and passes through the
        /// caller's three output parameter objects. The batch value here goes to a parameter named
        /// BatchNo.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExcessiveIncreaseInAuthorizationsDaily_Result> Risk_Sp_ExcessiveIncreaseInAuthorizationsDaily(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // The name BatchNo must stay in step with this function import's parameter name in the
            // model. Changing it to BatchNumber to match the other methods would break the
            // binding.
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
    
            // Output values in resultCount, parameterResult and thresholdResult become available
            // only once the returned rows have been fully read.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExcessiveIncreaseInAuthorizationsDaily_Result>("Risk_Sp_ExcessiveIncreaseInAuthorizationsDaily", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Unlike the methods above, this one returns an int rather than rows. It calls the
        /// non-generic ExecuteFunction, so any rows the procedure selects are not materialized, and
        /// the caller reads its answers from the output ObjectParameter objects. It also takes a
        /// third optional flag, allParameter.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveIncreaseInAverageTicket(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult, Nullable<bool> allParameter)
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
    
            // allParameter uses the same rule as the other flags: a value is sent as given, and
            // null becomes a typed bool parameter with no value.
            var allParameterParameter = allParameter.HasValue ?
                new ObjectParameter("AllParameter", allParameter) :
                new ObjectParameter("AllParameter", typeof(bool));
    
            // The int returned is the row count the database reports for the call, not a value the
            // procedure computes. Because nothing is streamed back as rows, the output parameters
            // can be read as soon as this returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveIncreaseInAverageTicket", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult, allParameterParameter);
        }
    
        /// <summary>
        /// Returns an int and takes allParameter, with the same parameter set and BatchNo naming as
        /// Risk_Sp_ExcessiveIncreaseInAverageTicket. Results reach the caller only through the
        /// three output ObjectParameter objects.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveIncreaseProcessingVolumeDaily(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult, Nullable<bool> allParameter)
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
    
            // A null allParameter is sent as a database null, which the procedure may treat
            // differently from an explicit false.
            var allParameterParameter = allParameter.HasValue ?
                new ObjectParameter("AllParameter", allParameter) :
                new ObjectParameter("AllParameter", typeof(bool));
    
            // Procedure arguments are listed in the same order as in the other nine-argument
            // methods, with allParameter last.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveIncreaseProcessingVolumeDaily", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult, allParameterParameter);
        }
    
        /// <summary>
        /// Returns an int and, unlike the Daily variant above, takes no allParameter flag. The
        /// argument list therefore ends with thresholdResult.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveIncreaseProcessingVolumeMTD(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
    
            // Eight arguments are passed, because this function import declares no AllParameter.
            // Adding one here without a matching model change would fail when the function is
            // resolved.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveIncreaseProcessingVolumeMTD", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Returns an int and takes allParameter. The batch value is bound to BatchNo, and any
        /// answer comes back through resultCount, parameterResult and thresholdResult.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveKeyedTransactionsDaily(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult, Nullable<bool> allParameter)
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
    
            // This is built like the allParameter handling in the other methods that take the
            // flag.
            var allParameterParameter = allParameter.HasValue ?
                new ObjectParameter("AllParameter", allParameter) :
                new ObjectParameter("AllParameter", typeof(bool));
    
            // The non-generic call returns the affected-row count, and output values are set on
            // the caller's ObjectParameter objects by the time it returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveKeyedTransactionsDaily", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult, allParameterParameter);
        }
    
        /// <summary>
        /// This is the _Volume counterpart of Risk_Sp_ExcessiveKeyedTransactionsDaily, with an
        /// identical parameter list. The two differ only in the procedure name passed to
        /// ExecuteFunction.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveKeyedTransactionsDaily_Volume(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult, Nullable<bool> allParameter)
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
    
            var allParameterParameter = allParameter.HasValue ?
                new ObjectParameter("AllParameter", allParameter) :
                new ObjectParameter("AllParameter", typeof(bool));
    
            // The procedure name string must match the function import name in the model. A
            // mismatch fails at run time, not at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveKeyedTransactionsDaily_Volume", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult, allParameterParameter);
        }
    
        /// <summary>
        /// Returns Risk_Sp_ExcessiveKeyedTransactionsMTD_Result rows and, like the foreign-card MTD
        /// method, binds the batch value to BatchNumber rather than BatchNo.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExcessiveKeyedTransactionsMTD_Result> Risk_Sp_ExcessiveKeyedTransactionsMTD(string merchantID, string batchNumber, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // BatchNumber is the name expected by this function import. It differs from the
            // BatchNo used by the Daily keyed-transaction methods.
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
    
            // The generic call materializes the rows as typed results. Output parameters are
            // filled only after those rows are consumed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExcessiveKeyedTransactionsMTD_Result>("Risk_Sp_ExcessiveKeyedTransactionsMTD", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// This is the _Volume counterpart of Risk_Sp_ExcessiveKeyedTransactionsMTD, with the same
        /// inputs and BatchNumber naming. It returns its own row type,
        /// Risk_Sp_ExcessiveKeyedTransactionsMTD_Volume_Result.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExcessiveKeyedTransactionsMTD_Volume_Result> Risk_Sp_ExcessiveKeyedTransactionsMTD_Volume(string merchantID, string batchNumber, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
    
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));
    
            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
    
            // Enumerate the returned ObjectResult once, then read resultCount, parameterResult and
            // thresholdResult. Reading them earlier may give values that have not been set yet.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExcessiveKeyedTransactionsMTD_Volume_Result>("Risk_Sp_ExcessiveKeyedTransactionsMTD_Volume", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// Returns Risk_Sp_ExcessiveNumberOfAuthorizationsDaily_Result rows. It binds the batch
        /// value to BatchNumber and takes no allParameter flag.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExcessiveNumberOfAuthorizationsDaily_Result> Risk_Sp_ExcessiveNumberOfAuthorizationsDaily(string merchantID, string batchNumber, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
    
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));
    
            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
    
            // Output values arrive on the caller's ObjectParameter objects only after the rows
            // have been read.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExcessiveNumberOfAuthorizationsDaily_Result>("Risk_Sp_ExcessiveNumberOfAuthorizationsDaily", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// This is the only method here that both returns typed rows and takes allParameter. It
        /// returns Risk_Sp_ExcessiveRepeatedAuthorizationRequestsDaily_Result rows and binds the
        /// batch value to BatchNo.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExcessiveRepeatedAuthorizationRequestsDaily_Result> Risk_Sp_ExcessiveRepeatedAuthorizationRequestsDaily(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult, Nullable<bool> allParameter)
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
    
            // A null allParameter becomes a typed bool parameter with no value, matching the
            // handling of isResultCount and isResult.
            var allParameterParameter = allParameter.HasValue ?
                new ObjectParameter("AllParameter", allParameter) :
                new ObjectParameter("AllParameter", typeof(bool));
    
            // Nine arguments go to the generic ExecuteFunction. The row rule applies: read the
            // results through before using the output parameters.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExcessiveRepeatedAuthorizationRequestsDaily_Result>("Risk_Sp_ExcessiveRepeatedAuthorizationRequestsDaily", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult, allParameterParameter);
        }
    
        /// <summary>
        /// Returns an int, with no allParameter flag, and binds the batch value to BatchNo. Any
        /// figures the procedure produces reach the caller only through the three output
        /// ObjectParameter objects.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveRetrievalRequestMTD(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
    
            // The returned int is the affected-row count from the call. Output parameter values
            // can be read right after it returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveRetrievalRequestMTD", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    
        /// <summary>
        /// This is the Weekly counterpart of Risk_Sp_ExcessiveRetrievalRequestMTD, with the same
        /// eight inputs. The two differ only in the procedure name passed to ExecuteFunction.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveRetrievalRequestsWeekly(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
    
            // Like every int-returning method here, this uses the non-generic ExecuteFunction, so
            // the caller gets answers from the output parameters rather than from rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveRetrievalRequestsWeekly", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }
    }
}
