/*
 * Exposes database function imports as methods on the BatchManagmentEntity context. Each method
 * turns its C# arguments into named ObjectParameter values and passes them to
 * ObjectContext.ExecuteFunction under a fixed import name. Every parameter follows one pattern: a
 * non-null argument becomes a parameter carrying that value, and a null argument becomes a
 * parameter carrying only its CLR type, so the database receives a NULL of the right type. No
 * state is kept between calls, and each method reaches the underlying ObjectContext by casting
 * this context to IObjectContextAdapter. Results come back as ObjectResult<T>, which reads rows as
 * they are enumerated and can be enumerated only once, so a caller that needs the rows twice
 * should copy them first, for example with ToList.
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
        /// Returns a sequence of strings from the getMechantNameOnGiftCardNumber import. The import
        /// name is a lookup string and must stay exactly as written, lowercase first letter and
        /// spelling included. Two flags are Nullable&lt;bool&gt;, but isRestaurant is
        /// Nullable&lt;int&gt;, so it travels to the database as an int, not a bool.
        /// </summary>
        public virtual ObjectResult<string> getMechantNameOnGiftCardNumber(string merchantId, Nullable<bool> isBelviriaMerchant, string merchantType, Nullable<int> isRestaurant, Nullable<bool> isPFAC)
        {
            // A null merchantId still produces a parameter, typed as string with no value. The
            // function therefore receives an explicit NULL rather than missing the argument.
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            // HasValue picks the branch. With isBelviriaMerchant = true, the parameter carries the
            // boxed bool true. With null, it is typed as bool and sent as NULL.
            var isBelviriaMerchantParameter = isBelviriaMerchant.HasValue ?
                new ObjectParameter("IsBelviriaMerchant", isBelviriaMerchant) :
                new ObjectParameter("IsBelviriaMerchant", typeof(bool));

            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            // Trace: isRestaurant = 1 gives IsRestaurant as int 1. isRestaurant = null gives an
            // int-typed parameter with no value, so the function sees NULL rather than 0.
            var isRestaurantParameter = isRestaurant.HasValue ?
                new ObjectParameter("IsRestaurant", isRestaurant) :
                new ObjectParameter("IsRestaurant", typeof(int));

            var isPFACParameter = isPFAC.HasValue ?
                new ObjectParameter("IsPFAC", isPFAC) :
                new ObjectParameter("IsPFAC", typeof(bool));

            // DbContext implements IObjectContextAdapter explicitly, so the cast is what exposes
            // ObjectContext. The five name strings above must keep matching the parameter names
            // declared on the function import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("getMechantNameOnGiftCardNumber", merchantIdParameter, isBelviriaMerchantParameter, merchantTypeParameter, isRestaurantParameter, isPFACParameter);
        }

        /// <summary>
        /// Single-argument lookup keyed by a prefix string. Rows are materialized as
        /// GetMerchantForManageAccountPRofile_Result objects, and the method name and import string
        /// must keep the same spelling as each other.
        /// </summary>
        public virtual ObjectResult<GetMerchantForManageAccountPRofile_Result> GetMerchantForManageAccountPRofile(string prefix)
        {
            // A null prefix is sent as a string-typed NULL, not as an empty string. Any matching
            // behaviour for NULL is decided inside the database function, not here.
            var prefixParameter = prefix != null ?
                new ObjectParameter("Prefix", prefix) :
                new ObjectParameter("Prefix", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMerchantForManageAccountPRofile_Result>("GetMerchantForManageAccountPRofile", prefixParameter);
        }

        /// <summary>
        /// All three filters are optional strings, each handled on its own, so any mix of values
        /// and NULLs can be sent. For example, GetMerchantList("1001", null, null) passes
        /// MerchantNumber as "1001" and EmailId and MerchantName as string-typed NULLs.
        /// </summary>
        public virtual ObjectResult<GetMerchantList_Result> GetMerchantList(string merchantNumber, string emailId, string merchantName)
        {
            var merchantNumberParameter = merchantNumber != null ?
                new ObjectParameter("MerchantNumber", merchantNumber) :
                new ObjectParameter("MerchantNumber", typeof(string));

            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));

            var merchantNameParameter = merchantName != null ?
                new ObjectParameter("MerchantName", merchantName) :
                new ObjectParameter("MerchantName", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMerchantList_Result>("GetMerchantList", merchantNumberParameter, emailIdParameter, merchantNameParameter);
        }

        /// <summary>
        /// The parameter name here is "mId", not the "MerchantID" form used elsewhere. Each name
        /// string follows its own import and must not be normalised across methods.
        /// </summary>
        public virtual ObjectResult<GetMerchantPricingCategoryDetails_Result> GetMerchantPricingCategoryDetails(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMerchantPricingCategoryDetails_Result>("GetMerchantPricingCategoryDetails", mIdParameter);
        }

        /// <summary>
        /// Merchant and batch ids are both strings, and both parameter names start with a lowercase
        /// letter. A null for either one becomes a string-typed NULL on its own, without affecting
        /// the other.
        /// </summary>
        public virtual ObjectResult<GetMonthEndAndOneTimeFee_Result> GetMonthEndAndOneTimeFee(string merchantId, string batchId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(string));

            var batchIdParameter = batchId != null ?
                new ObjectParameter("batchId", batchId) :
                new ObjectParameter("batchId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMonthEndAndOneTimeFee_Result>("GetMonthEndAndOneTimeFee", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// Sorting and paging values pass through unchanged, and this method does no range or
        /// whitelist checks. A negative OffsetValue, a zero PagingSize or any sortColumn text
        /// reaches the function exactly as given. Trace for (null, "Name", "ASC", 20, 10, null):
        /// SalesRepEmail and SearchTerm go as string-typed NULLs, sortColumn as "Name", sortOrder
        /// as "ASC", OffsetValue as 20 and PagingSize as 10.
        /// </summary>
        public virtual ObjectResult<GetOnboardedMerchantListPaging_Result> GetOnboardedMerchantListPaging(string salesRepEmail, string sortColumn, string sortOrder, Nullable<int> offsetValue, Nullable<int> pagingSize, string searchTerm)
        {
            var salesRepEmailParameter = salesRepEmail != null ?
                new ObjectParameter("SalesRepEmail", salesRepEmail) :
                new ObjectParameter("SalesRepEmail", typeof(string));

            var sortColumnParameter = sortColumn != null ?
                new ObjectParameter("sortColumn", sortColumn) :
                new ObjectParameter("sortColumn", typeof(string));

            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("sortOrder", sortOrder) :
                new ObjectParameter("sortOrder", typeof(string));

            // offsetValue and pagingSize are Nullable<int>. When null, they still produce
            // int-typed parameters, so the function receives NULL, not a default of 0.
            var offsetValueParameter = offsetValue.HasValue ?
                new ObjectParameter("OffsetValue", offsetValue) :
                new ObjectParameter("OffsetValue", typeof(int));

            var pagingSizeParameter = pagingSize.HasValue ?
                new ObjectParameter("PagingSize", pagingSize) :
                new ObjectParameter("PagingSize", typeof(int));

            var searchTermParameter = searchTerm != null ?
                new ObjectParameter("SearchTerm", searchTerm) :
                new ObjectParameter("SearchTerm", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOnboardedMerchantListPaging_Result>("GetOnboardedMerchantListPaging", salesRepEmailParameter, sortColumnParameter, sortOrderParameter, offsetValueParameter, pagingSizeParameter, searchTermParameter);
        }

        /// <summary>
        /// Passes one MerchantID string and returns GetOnboardingPushToCardDetail_Result rows. A
        /// null id becomes a string-typed NULL.
        /// </summary>
        public virtual ObjectResult<GetOnboardingPushToCardDetail_Result> GetOnboardingPushToCardDetail(string merchantID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOnboardingPushToCardDetail_Result>("GetOnboardingPushToCardDetail", merchantIDParameter);
        }

        /// <summary>
        /// The result is a sequence of strings, not a single value. A caller wanting one entry has
        /// to take it from the enumeration, and an empty result yields no elements rather than
        /// null.
        /// </summary>
        public virtual ObjectResult<string> GETParameterIds(Nullable<int> assignmentId)
        {
            var assignmentIdParameter = assignmentId.HasValue ?
                new ObjectParameter("AssignmentId", assignmentId) :
                new ObjectParameter("AssignmentId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GETParameterIds", assignmentIdParameter);
        }

        public virtual ObjectResult<GetParametersByMerchantId_Result> GetParametersByMerchantId(string merchantID, string merchanttype)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var merchanttypeParameter = merchanttype != null ?
                new ObjectParameter("merchanttype", merchanttype) :
                new ObjectParameter("merchanttype", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetParametersByMerchantId_Result>("GetParametersByMerchantId", merchantIDParameter, merchanttypeParameter);
        }

        /// <summary>
        /// Each element is a Nullable&lt;int&gt;, so a row can hold null when the function returns
        /// NULL. A null param1 is sent as an int-typed NULL.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> GetParameterVale(Nullable<int> param1)
        {
            var param1Parameter = param1.HasValue ?
                new ObjectParameter("Param1", param1) :
                new ObjectParameter("Param1", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetParameterVale", param1Parameter);
        }

        /// <summary>
        /// Uses the same AssignmentId parameter shape as GETParameterIds but returns
        /// Nullable&lt;int&gt; values instead of strings. The two are separate imports and do not
        /// call each other.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> GetParentID(Nullable<int> assignmentId)
        {
            var assignmentIdParameter = assignmentId.HasValue ?
                new ObjectParameter("AssignmentId", assignmentId) :
                new ObjectParameter("AssignmentId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetParentID", assignmentIdParameter);
        }

        /// <summary>
        /// Takes merchant and batch ids as strings. It builds the same two parameters as
        /// GetTransactionDetailsByCardType, but against a different import and result type.
        /// </summary>
        public virtual ObjectResult<GetPartOfPinDebitCardDetailERR_Result> GetPartOfPinDebitCardDetailERR(string merchantID, string batchID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var batchIDParameter = batchID != null ?
                new ObjectParameter("BatchID", batchID) :
                new ObjectParameter("BatchID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPartOfPinDebitCardDetailERR_Result>("GetPartOfPinDebitCardDetailERR", merchantIDParameter, batchIDParameter);
        }

        /// <summary>
        /// Takes one "mId" string parameter and returns GetPassThrueFeeDeatils_Result rows. The
        /// misspelt import name is part of the lookup and must not be corrected on one side only.
        /// </summary>
        public virtual ObjectResult<GetPassThrueFeeDeatils_Result> GetPassThrueFeeDeatils(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPassThrueFeeDeatils_Result>("GetPassThrueFeeDeatils", mIdParameter);
        }

        /// <summary>
        /// Takes a single MerchantID string and returns GetPricingDetails_Result rows. A null id is
        /// still sent, as a string-typed NULL.
        /// </summary>
        public virtual ObjectResult<GetPricingDetails_Result> GetPricingDetails(string merchantID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPricingDetails_Result>("GetPricingDetails", merchantIDParameter);
        }

        /// <summary>
        /// Its parameter string is "merchantId" with a lowercase m, unlike GetPricingDetails.
        /// Results are mapped to GetPricingDetailsForBatchTransactionSummary_Result.
        /// </summary>
        public virtual ObjectResult<GetPricingDetailsForBatchTransactionSummary_Result> GetPricingDetailsForBatchTransactionSummary(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPricingDetailsForBatchTransactionSummary_Result>("GetPricingDetailsForBatchTransactionSummary", merchantIdParameter);
        }

        /// <summary>
        /// The parameter name is spelled "mID" here, a third form beside "mId" and "MerchantID". It
        /// must match this import's declaration.
        /// </summary>
        public virtual ObjectResult<GetPricingPlan_Result> GetPricingPlan(string mID)
        {
            var mIDParameter = mID != null ?
                new ObjectParameter("mID", mID) :
                new ObjectParameter("mID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPricingPlan_Result>("GetPricingPlan", mIDParameter);
        }

        /// <summary>
        /// merchantID is a Nullable&lt;long&gt; here, not a string as in the other methods. A null
        /// value therefore produces a long-typed parameter, and LocationNumber follows the same
        /// rule with int.
        /// </summary>
        public virtual ObjectResult<GetProfitStarRePresentmentMasterDetail_Result> GetProfitStarRePresentmentMasterDetail(Nullable<long> merchantID, Nullable<int> locationNumber)
        {
            var merchantIDParameter = merchantID.HasValue ?
                new ObjectParameter("merchantID", merchantID) :
                new ObjectParameter("merchantID", typeof(long));

            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetProfitStarRePresentmentMasterDetail_Result>("GetProfitStarRePresentmentMasterDetail", merchantIDParameter, locationNumberParameter);
        }

        /// <summary>
        /// Takes no arguments, so ExecuteFunction gets the import name alone. Whatever rows the
        /// function returns come back without filtering by this code.
        /// </summary>
        public virtual ObjectResult<GetPushToCardDetails_Result> GetPushToCardDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPushToCardDetails_Result>("GetPushToCardDetails");
        }

        /// <summary>
        /// Returns Nullable&lt;decimal&gt; elements, so a row may be null. The MerchantId argument
        /// follows the usual typed-NULL rule.
        /// </summary>
        public virtual ObjectResult<Nullable<decimal>> GetPushToCardDetailsMonthwise(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("GetPushToCardDetailsMonthwise", merchantIdParameter);
        }

        /// <summary>
        /// The parameter name "merchantidext" is all lowercase and must stay that way to match the
        /// import. Results are plain strings.
        /// </summary>
        public virtual ObjectResult<string> GetPushToCardOnePercentChargeMerchantDetails(string merchantidext)
        {
            var merchantidextParameter = merchantidext != null ?
                new ObjectParameter("merchantidext", merchantidext) :
                new ObjectParameter("merchantidext", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetPushToCardOnePercentChargeMerchantDetails", merchantidextParameter);
        }

        /// <summary>
        /// Takes only a batch id and returns Nullable&lt;decimal&gt; values. Callers summing them
        /// need to handle null elements.
        /// </summary>
        public virtual ObjectResult<Nullable<decimal>> GetRefundAmount(string batchId)
        {
            var batchIdParameter = batchId != null ?
                new ObjectParameter("batchId", batchId) :
                new ObjectParameter("batchId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("GetRefundAmount", batchIdParameter);
        }

        /// <summary>
        /// Same merchant and batch pair as other methods, but both names are capitalised here
        /// ("MerchantId", "BatchId"). Each element of the result is a nullable decimal.
        /// </summary>
        public virtual ObjectResult<Nullable<decimal>> GetRefundAmtForMasterCardCredit(string merchantId, string batchId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            var batchIdParameter = batchId != null ?
                new ObjectParameter("BatchId", batchId) :
                new ObjectParameter("BatchId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("GetRefundAmtForMasterCardCredit", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// Both arguments are optional strings, and the result is a sequence of strings. A null
        /// merchantType is sent as a typed NULL, not dropped.
        /// </summary>
        public virtual ObjectResult<string> GetSecondaryAssociatedMerchantId(string secondaryMerchantId, string merchantType)
        {
            var secondaryMerchantIdParameter = secondaryMerchantId != null ?
                new ObjectParameter("SecondaryMerchantId", secondaryMerchantId) :
                new ObjectParameter("SecondaryMerchantId", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetSecondaryAssociatedMerchantId", secondaryMerchantIdParameter, merchantTypeParameter);
        }

        /// <summary>
        /// Mixes a string merchant id with a Nullable&lt;int&gt; LocationNumber. When no location
        /// is given, the function receives an int-typed NULL.
        /// </summary>
        public virtual ObjectResult<GetSelectedDeviceFlag_Result> GetSelectedDeviceFlag(string merchantId, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSelectedDeviceFlag_Result>("GetSelectedDeviceFlag", merchantIdParameter, locationNumberParameter);
        }

        /// <summary>
        /// Takes five optional filters. DateTime values travel as DateTime parameters, and a
        /// missing bound becomes a DateTime-typed NULL. Trace: userID 7, isRetail null, serverId
        /// "S1", a start time and endDateTime null send UserID 7, IsRetail as a bool-typed NULL,
        /// ServerId "S1", the start value, and EndDateTime as NULL.
        /// </summary>
        public virtual ObjectResult<GetServerReportAmount_Result> GetServerReportAmount(Nullable<int> userID, Nullable<bool> isRetail, string serverId, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));

            var serverIdParameter = serverId != null ?
                new ObjectParameter("ServerId", serverId) :
                new ObjectParameter("ServerId", typeof(string));

            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));

            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetServerReportAmount_Result>("GetServerReportAmount", userIDParameter, isRetailParameter, serverIdParameter, startDateTimeParameter, endDateTimeParameter);
        }

        /// <summary>
        /// Same parameters as GetServerReportAmount minus IsRetail, returning
        /// GetServerReportAmountNew_Result rows. It is a separate import, so changing one method
        /// does not change the other.
        /// </summary>
        public virtual ObjectResult<GetServerReportAmountNew_Result> GetServerReportAmountNew(Nullable<int> userID, string serverId, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var serverIdParameter = serverId != null ?
                new ObjectParameter("ServerId", serverId) :
                new ObjectParameter("ServerId", typeof(string));

            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));

            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetServerReportAmountNew_Result>("GetServerReportAmountNew", userIDParameter, serverIdParameter, startDateTimeParameter, endDateTimeParameter);
        }

        /// <summary>
        /// Parameter shape is identical to GetServerReportAmountNew, but it calls the
        /// "GetServerReportAmountTest" import and maps to its own result type.
        /// </summary>
        public virtual ObjectResult<GetServerReportAmountTest_Result> GetServerReportAmountTest(Nullable<int> userID, string serverId, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var serverIdParameter = serverId != null ?
                new ObjectParameter("ServerId", serverId) :
                new ObjectParameter("ServerId", typeof(string));

            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));

            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetServerReportAmountTest_Result>("GetServerReportAmountTest", userIDParameter, serverIdParameter, startDateTimeParameter, endDateTimeParameter);
        }

        /// <summary>
        /// Parameterless call: nothing is sent but the import name, and rows map to
        /// GetJalrazoDataAmouForElvibexPayOutToday_Result.
        /// </summary>
        public virtual ObjectResult<GetJalrazoDataAmouForElvibexPayOutToday_Result> GetJalrazoDataAmouForElvibexPayOutToday()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetJalrazoDataAmouForElvibexPayOutToday_Result>("GetJalrazoDataAmouForElvibexPayOutToday");
        }

        /// <summary>
        /// Also parameterless. Its import and result type differ from the method above, although
        /// both names share the Jalrazo prefix.
        /// </summary>
        public virtual ObjectResult<GetJalrazoDataAmountForPay_Result> GetJalrazoDataAmountForPay()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetJalrazoDataAmountForPay_Result>("GetJalrazoDataAmountForPay");
        }

        /// <summary>
        /// Parameterless. Every row the function returns is materialized as
        /// GetTransactionDeatilsByContryCode_Result, with no filtering in this code.
        /// </summary>
        public virtual ObjectResult<GetTransactionDeatilsByContryCode_Result> GetTransactionDeatilsByContryCode()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTransactionDeatilsByContryCode_Result>("GetTransactionDeatilsByContryCode");
        }

        /// <summary>
        /// Takes string merchant and batch ids. Either one may be null and is then sent as a
        /// string-typed NULL.
        /// </summary>
        public virtual ObjectResult<GetTransactionDetailsByCardType_Result> GetTransactionDetailsByCardType(string merchantID, string batchID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var batchIDParameter = batchID != null ?
                new ObjectParameter("BatchID", batchID) :
                new ObjectParameter("BatchID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTransactionDetailsByCardType_Result>("GetTransactionDetailsByCardType", merchantIDParameter, batchIDParameter);
        }

        /// <summary>
        /// Same two parameters as GetTransactionDetailsByCardType, but the import name and the
        /// GetTransactionDetailsByCardTypeForBundled_Result mapping are distinct, so the name
        /// string and the generic type must change together.
        /// </summary>
        public virtual ObjectResult<GetTransactionDetailsByCardTypeForBundled_Result> GetTransactionDetailsByCardTypeForBundled(string merchantID, string batchID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            var batchIDParameter = batchID != null ?
                new ObjectParameter("BatchID", batchID) :
                new ObjectParameter("BatchID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTransactionDetailsByCardTypeForBundled_Result>("GetTransactionDetailsByCardTypeForBundled", merchantIDParameter, batchIDParameter);
        }

        /// <summary>
        /// transactionID is a Nullable&lt;int&gt;. A null sends an int-typed NULL, and the result
        /// is still a sequence even when at most one row is expected.
        /// </summary>
        public virtual ObjectResult<GetTransactionDetailsByID_Result> GetTransactionDetailsByID(Nullable<int> transactionID)
        {
            var transactionIDParameter = transactionID.HasValue ?
                new ObjectParameter("TransactionID", transactionID) :
                new ObjectParameter("TransactionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTransactionDetailsByID_Result>("GetTransactionDetailsByID", transactionIDParameter);
        }
    }
}
