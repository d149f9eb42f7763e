/*
 * Exposes stored procedures on the batch database as typed methods on the DbContext. Each method
 * is a thin wrapper: it turns its arguments into ObjectParameter values and runs the matching
 * function import through the underlying ObjectContext. Most methods share one shape. Merchant,
 * batch and merchant-type strings and two nullable flags go in, and three ObjectParameter objects
 * owned by the caller carry values back out. Methods typed ObjectResult<T> stream rows mapped to a
 * result class, while those typed int return the affected-row count. None of the shown methods
 * reads or writes fields of the context.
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
        /// Runs Risk_Sp_DuplicateAccountTransactionsDaily_ACH and maps each returned row to
        /// Risk_Sp_DuplicateAccountTransactionsDaily_ACH_Result. resultCount, parameterResult and
        /// thresholdResult are passed through untouched, so the caller must create them with the
        /// names and types the function import declares and read their Value afterwards. With an
        /// ObjectResult, Entity Framework fills output parameters only once the reader has been
        /// consumed, so enumerate the result fully, for example with ToList, before reading them.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_DuplicateAccountTransactionsDaily_ACH_Result> Risk_Sp_DuplicateAccountTransactionsDaily_ACH(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            // A null string still yields a parameter, built from typeof(string) with no value, so
            // the procedure receives a database NULL instead of the argument being left out.
            // Example: merchantID "M1" sends "M1", and merchantID null sends NULL. The type is
            // what lets the parameter be declared when there is no value to infer it from.
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            // Nullable flags follow the same rule through HasValue. true or false is sent as
            // given, while null becomes a bool-typed parameter with no value and reaches the
            // procedure as NULL, not as false.
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));

            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
            // The argument list interleaves the caller's output objects with the built inputs:
            // resultCount follows IsResultCount, and parameterResult and thresholdResult follow
            // IsResult. The returned ObjectResult wraps an open reader and can be enumerated only
            // once, so materialise it if the rows are needed twice.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_DuplicateAccountTransactionsDaily_ACH_Result>("Risk_Sp_DuplicateAccountTransactionsDaily_ACH", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Unlike the other row-returning checks, this detail query takes no flags and no output
        /// parameters. It filters by merchant, batch, one card number and a duplicate-type string,
        /// and returns the matching rows as Risk_Sp_DuplicateCardTransactionDetail_CardWise_Result
        /// objects.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_DuplicateCardTransactionDetail_CardWise_Result> Risk_Sp_DuplicateCardTransactionDetail_CardWise(string merchantID, string batchNo, string cardNumber, string duplicateType)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));

            // cardNumber is sent as a plain string parameter. A null card number reaches the
            // procedure as NULL, and how that is treated is decided in the database, not here.
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));

            var duplicateTypeParameter = duplicateType != null ?
                new ObjectParameter("DuplicateType", duplicateType) :
                new ObjectParameter("DuplicateType", typeof(string));
            // Nothing is passed by reference, so the returned ObjectResult is the only output of
            // this call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_DuplicateCardTransactionDetail_CardWise_Result>("Risk_Sp_DuplicateCardTransactionDetail_CardWise", merchantIDParameter, batchNoParameter, cardNumberParameter, duplicateTypeParameter);

        }

        /// <summary>
        /// Targets Risk_Sp_DuplicateCardTransactionsDaily with the same inputs, flags and three
        /// output objects as the ACH daily wrapper. It differs only in the procedure name and in
        /// the row type the results are mapped to.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_DuplicateCardTransactionsDaily_Result> Risk_Sp_DuplicateCardTransactionsDaily(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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

            // Example: isResultCount true with isResult null sends true for IsResultCount and NULL
            // for IsResult. Each flag is checked on its own, so one being null never affects the
            // other.
            var isResultCountParameter = isResultCount.HasValue ?
                new ObjectParameter("IsResultCount", isResultCount) :
                new ObjectParameter("IsResultCount", typeof(bool));

            var isResultParameter = isResult.HasValue ?
                new ObjectParameter("IsResult", isResult) :
                new ObjectParameter("IsResult", typeof(bool));
            // The caller's output objects are handed over by reference. After the rows are read,
            // their Value properties hold whatever the procedure set, and nothing in this method
            // resets them beforehand.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_DuplicateCardTransactionsDaily_Result>("Risk_Sp_DuplicateCardTransactionsDaily", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Runs Risk_Sp_DuplicateCardTransactionsMTD and maps its rows to
        /// Risk_Sp_DuplicateCardTransactionsMTD_Result. Inputs, flags and output objects are
        /// handled exactly as in the daily card wrapper, so the same rule applies: read the output
        /// Values only after enumerating the rows.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_DuplicateCardTransactionsMTD_Result> Risk_Sp_DuplicateCardTransactionsMTD(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
            // The procedure name passed as a string is what selects the function import. Changing
            // the C# method name leaves the call unaffected, but changing this string points the
            // call at a different import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_DuplicateCardTransactionsMTD_Result>("Risk_Sp_DuplicateCardTransactionsMTD", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Runs Risk_Sp_DuplicateTransactionsMTD_ACH with the shared merchant, batch, type and flag
        /// inputs and maps its rows to Risk_Sp_DuplicateTransactionsMTD_ACH_Result.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_DuplicateTransactionsMTD_ACH_Result> Risk_Sp_DuplicateTransactionsMTD_ACH(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
            // As with the other ObjectResult wrappers, resultCount, parameterResult and
            // thresholdResult carry values only after the returned rows have been read to the end.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_DuplicateTransactionsMTD_ACH_Result>("Risk_Sp_DuplicateTransactionsMTD_ACH", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Runs Risk_Sp_EditUser for a single user id and returns its rows mapped to
        /// Risk_Sp_EditUser_Result. It takes no output parameters.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_EditUser_Result> Risk_Sp_EditUser(Nullable<int> userId)
        {
            // Example: userId 42 sends 42, and a null userId sends a NULL int parameter rather
            // than 0. Callers cannot select user 0 by passing null.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_EditUser_Result>("Risk_Sp_EditUser", userIdParameter);
        }

        /// <summary>
        /// Runs Risk_Sp_ExceedingMaximumAmountAllowable without mapping any rows. The non-generic
        /// ExecuteFunction returns the number of rows affected as the int result, so the figures
        /// the caller needs come back only through resultCount, parameterResult and
        /// thresholdResult.
        /// </summary>
        public virtual int Risk_Sp_ExceedingMaximumAmountAllowable(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
            // No reader is left open by this overload, so the output parameters can be read as
            // soon as this call returns, unlike the ObjectResult wrappers.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExceedingMaximumAmountAllowable", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Runs Risk_Sp_ExcessiveChargebackTransactionDaily with the shared inputs and output
        /// objects. The int it returns is the affected-row count, not a count of flagged
        /// transactions, so read resultCount for any figure the procedure reports.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveChargebackTransactionDaily(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
            // Inputs go first, and each output object is placed right after the flag it follows in
            // every other wrapper of this shape.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveChargebackTransactionDaily", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Month-to-date variant of the chargeback check. It calls
        /// Risk_Sp_ExcessiveChargebackTransactionMTD with identical parameters and, like the daily
        /// one, returns only the affected-row count.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveChargebackTransactionMTD(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveChargebackTransactionMTD", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Weekly variant of the chargeback check. It calls
        /// Risk_Sp_ExcessiveChargebackTransactionWeekly, and its results are read from the three
        /// output objects after the call returns.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveChargebackTransactionWeekly(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
            // Only the procedure name differs from the daily and monthly chargeback calls. The
            // parameter list is built the same way in all three.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveChargebackTransactionWeekly", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Runs Risk_Sp_ExcessiveCreditTransaction and maps its rows to
        /// Risk_Sp_ExcessiveCreditTransaction_Result. The caller gets both row data and output
        /// values, the latter once the rows are consumed.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExcessiveCreditTransaction_Result> Risk_Sp_ExcessiveCreditTransaction(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExcessiveCreditTransaction_Result>("Risk_Sp_ExcessiveCreditTransaction", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Runs Risk_Sp_ExcessiveDeclinedAuthorizations_PercentageMTD and returns the affected-row
        /// count. It sends the batch under the parameter name BatchNumber, while most wrappers in
        /// this class send BatchNo.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveDeclinedAuthorizations_PercentageMTD(string merchantID, string batchNumber, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            // Only the quoted string sets the name sent to the procedure. Renaming the C# argument
            // batchNumber changes nothing on the database side, but editing "BatchNumber" changes
            // which procedure parameter receives the value.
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
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveDeclinedAuthorizations_PercentageMTD", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Runs Risk_Sp_ExcessiveDeclinedAuthorizationsSingleCardMTD with the same BatchNumber
        /// naming and flag handling as the percentage check above, returning the affected-row
        /// count.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveDeclinedAuthorizationsSingleCardMTD(string merchantID, string batchNumber, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
            // With the int overload the output objects are already filled when this returns, so
            // the caller may read them immediately.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveDeclinedAuthorizationsSingleCardMTD", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Runs Risk_Sp_ExcessiveDollarVolume with the shared BatchNo-style inputs and maps the
        /// returned rows to Risk_Sp_ExcessiveDollarVolume_Result.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExcessiveDollarVolume_Result> Risk_Sp_ExcessiveDollarVolume(string merchantID, string batchNo, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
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
            // The rows and the three output values come from one execution. The outputs become
            // readable only after the reader behind this ObjectResult has been drained.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExcessiveDollarVolume_Result>("Risk_Sp_ExcessiveDollarVolume", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);
        }

        /// <summary>
        /// Runs Risk_Sp_ExcessiveForeignCardTransactionsDaily and maps its rows to
        /// Risk_Sp_ExcessiveForeignCardTransactionsDaily_Result. It is the only method here with a
        /// ninth argument, allParameter, and it sends the batch as BatchNumber.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExcessiveForeignCardTransactionsDaily_Result> Risk_Sp_ExcessiveForeignCardTransactionsDaily(string merchantID, string batchNumber, string merchantType, bool? isResultCount, ObjectParameter resultCount, bool? isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult, bool? allParameter)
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

            // allParameter follows the same nullable rule as the other flags. true or false is
            // sent as given, and null sends a bool-typed NULL.
            var allParameterParameter = allParameter.HasValue ?
                new ObjectParameter("AllParameter", allParameter) :
                new ObjectParameter("AllParameter", typeof(bool));
            // AllParameter is appended after thresholdResult, making it the last argument passed
            // to ExecuteFunction.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExcessiveForeignCardTransactionsDaily_Result>("Risk_Sp_ExcessiveForeignCardTransactionsDaily", merchantIDParameter, batchNumberParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult, allParameterParameter);
        }
    }
}
