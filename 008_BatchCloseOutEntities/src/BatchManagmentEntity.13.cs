/*
 * Exposes database stored procedures as typed methods on an Entity Framework 6 context, one method
 * per procedure. Each method turns its arguments into ObjectParameter objects and passes the
 * procedure name and those parameters to the underlying ObjectContext, reached through
 * IObjectContextAdapter, by calling ExecuteFunction. Most methods return an ObjectResult of either
 * a generated result type or a nullable scalar; usp_ResetPasswordRequest uses the non-generic
 * ExecuteFunction and returns an int instead. The methods hold no state of their own beyond the
 * context and its connection, and none has to be called before another.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;

namespace BatchCloseOut.Entities
{
    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Every parameter is built the same way: a value-bearing Nullable produces a parameter
        /// carrying that value, while an empty one produces a parameter that has only a CLR type,
        /// so the procedure receives a database null of that type rather than the call failing.
        /// </summary>
        public virtual ObjectResult<usp_MobileSubscriptionDetailList_Result> usp_MobileSubscriptionDetailList(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<int> userId, Nullable<bool> isSubUser)
        {
            // For example, with startDate set and endDate null, StartDate carries the date and
            // EndDate is typed as DateTime with no value, leaving the procedure to decide what an
            // open end means.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));

            // ExecuteFunction runs the procedure when this line is reached; the returned
            // ObjectResult streams rows mapped to usp_MobileSubscriptionDetailList_Result and can
            // be enumerated only once, so callers that need the rows twice should copy them, for
            // example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileSubscriptionDetailList_Result>("usp_MobileSubscriptionDetailList", startDateParameter, endDateParameter, userIdParameter, isSubUserParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction is called with the procedure name alone.
        /// </summary>
        public virtual ObjectResult<usp_MobileSubscriptionDetails_Result> usp_MobileSubscriptionDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileSubscriptionDetails_Result>("usp_MobileSubscriptionDetails");
        }
    
        /// <summary>
        /// The result is a sequence of nullable booleans, one per row the procedure returns; a
        /// caller reading a single flag usually takes the first element and must handle null.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_MobileSyncingDetail(string userName, Nullable<bool> isSyncing, Nullable<bool> isUpdate)
        {
            // Reference-type arguments are checked against null instead of HasValue: only null
            // becomes a typed null parameter, so an empty string is still sent as an empty string.
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var isSyncingParameter = isSyncing.HasValue ?
                new ObjectParameter("IsSyncing", isSyncing) :
                new ObjectParameter("IsSyncing", typeof(bool));
    
            var isUpdateParameter = isUpdate.HasValue ?
                new ObjectParameter("IsUpdate", isUpdate) :
                new ObjectParameter("IsUpdate", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_MobileSyncingDetail", userNameParameter, isSyncingParameter, isUpdateParameter);
        }
    
        /// <summary>
        /// Same shape as usp_MobileSyncingDetail, but it calls a different procedure and identifies
        /// the user by an Email parameter instead of UserName.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_MobileSyncingDetail_new(string email, Nullable<bool> isSyncing, Nullable<bool> isUpdate)
        {
            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));
    
            var isSyncingParameter = isSyncing.HasValue ?
                new ObjectParameter("IsSyncing", isSyncing) :
                new ObjectParameter("IsSyncing", typeof(bool));
    
            var isUpdateParameter = isUpdate.HasValue ?
                new ObjectParameter("IsUpdate", isUpdate) :
                new ObjectParameter("IsUpdate", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_MobileSyncingDetail_new", emailParameter, isSyncingParameter, isUpdateParameter);
        }
    
        /// <summary>
        /// Builds seven independent parameters; any combination of them may be null, and each null
        /// arrives at the procedure as a typed database null.
        /// </summary>
        public virtual ObjectResult<usp_MobileTipProcessing_Result> usp_MobileTipProcessing(string emailId, Nullable<bool> isCollectTips, Nullable<bool> isRoundedTips, Nullable<bool> isUpdate, Nullable<int> userId, Nullable<int> subUserId, Nullable<int> parent_UserId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            var isCollectTipsParameter = isCollectTips.HasValue ?
                new ObjectParameter("IsCollectTips", isCollectTips) :
                new ObjectParameter("IsCollectTips", typeof(bool));
    
            var isRoundedTipsParameter = isRoundedTips.HasValue ?
                new ObjectParameter("IsRoundedTips", isRoundedTips) :
                new ObjectParameter("IsRoundedTips", typeof(bool));
    
            var isUpdateParameter = isUpdate.HasValue ?
                new ObjectParameter("IsUpdate", isUpdate) :
                new ObjectParameter("IsUpdate", typeof(bool));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var subUserIdParameter = subUserId.HasValue ?
                new ObjectParameter("SubUserId", subUserId) :
                new ObjectParameter("SubUserId", typeof(int));
    
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));

            // The names given to each ObjectParameter must match the parameter names declared for
            // the function import in the model, or EF rejects the call; renaming one here without
            // updating the model breaks it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileTipProcessing_Result>("usp_MobileTipProcessing", emailIdParameter, isCollectTipsParameter, isRoundedTipsParameter, isUpdateParameter, userIdParameter, subUserIdParameter, parent_UserIdParameter);
        }
    
        /// <summary>
        /// Returns the procedure's nullable boolean rows; both arguments are strings, so a null
        /// userName or token is sent as a typed null string.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_MobileValidateToken(string userName, string token)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_MobileValidateToken", userNameParameter, tokenParameter);
        }
    
        public virtual ObjectResult<usp_MultipleMobileMerchantIdByEmailId_Result> usp_MultipleMobileMerchantIdByEmailId(string emailId, Nullable<int> parentUserId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            var parentUserIdParameter = parentUserId.HasValue ?
                new ObjectParameter("ParentUserId", parentUserId) :
                new ObjectParameter("ParentUserId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MultipleMobileMerchantIdByEmailId_Result>("usp_MultipleMobileMerchantIdByEmailId", emailIdParameter, parentUserIdParameter);
        }
    
        /// <summary>
        /// The first parameter is named userName in lowercase while the others are capitalised; the
        /// names are kept exactly as the model declares them.
        /// </summary>
        public virtual ObjectResult<USp_NonBelviRiaUserSearch_Result> USp_NonBelviRiaUserSearch(string userName, string businessname, string mid, string tid)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("userName", userName) :
                new ObjectParameter("userName", typeof(string));
    
            var businessnameParameter = businessname != null ?
                new ObjectParameter("Businessname", businessname) :
                new ObjectParameter("Businessname", typeof(string));
    
            var midParameter = mid != null ?
                new ObjectParameter("Mid", mid) :
                new ObjectParameter("Mid", typeof(string));
    
            var tidParameter = tid != null ?
                new ObjectParameter("Tid", tid) :
                new ObjectParameter("Tid", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USp_NonBelviRiaUserSearch_Result>("USp_NonBelviRiaUserSearch", userNameParameter, businessnameParameter, midParameter, tidParameter);
        }
    
        /// <summary>
        /// Wraps userid and the start and end times; each empty Nullable becomes a typed null, so a
        /// caller can leave either end of the range unset.
        /// </summary>
        public virtual ObjectResult<Usp_onlyAuthwithvoid_Result> Usp_onlyAuthwithvoid(Nullable<int> userid, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("enddatetime", enddatetime) :
                new ObjectParameter("enddatetime", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_onlyAuthwithvoid_Result>("Usp_onlyAuthwithvoid", useridParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Returns nullable ints, one per row; for a single count the caller reads the first
        /// element and treats null as no value.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Usp_Payout_GetDeclinedTransactionCount(string merchantIdExt)
        {
            var merchantIdExtParameter = merchantIdExt != null ?
                new ObjectParameter("merchantIdExt", merchantIdExt) :
                new ObjectParameter("merchantIdExt", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Usp_Payout_GetDeclinedTransactionCount", merchantIdExtParameter);
        }
    
        /// <summary>
        /// Mixes an int, two strings and a bool; each follows its own null rule, HasValue for the
        /// Nullable types and a null check for the strings.
        /// </summary>
        public virtual ObjectResult<usp_PrintCardOnGiftCardAccId_Result> usp_PrintCardOnGiftCardAccId(Nullable<int> accountId, string giftCardNumber, string merchantType, Nullable<bool> isPFAC)
        {
            var accountIdParameter = accountId.HasValue ?
                new ObjectParameter("AccountId", accountId) :
                new ObjectParameter("AccountId", typeof(int));
    
            var giftCardNumberParameter = giftCardNumber != null ?
                new ObjectParameter("GiftCardNumber", giftCardNumber) :
                new ObjectParameter("GiftCardNumber", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            var isPFACParameter = isPFAC.HasValue ?
                new ObjectParameter("IsPFAC", isPFAC) :
                new ObjectParameter("IsPFAC", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_PrintCardOnGiftCardAccId_Result>("usp_PrintCardOnGiftCardAccId", accountIdParameter, giftCardNumberParameter, merchantTypeParameter, isPFACParameter);
        }
    
        /// <summary>
        /// Has no parameters and yields nullable ints from the procedure's result rows.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_RecordofChargeDetailRecord()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_RecordofChargeDetailRecord");
        }
    
        /// <summary>
        /// A null invoiceNumber is sent as a typed null string, while an empty string is passed
        /// through unchanged.
        /// </summary>
        public virtual ObjectResult<usp_RefundedItemDetails_Result> usp_RefundedItemDetails(string invoiceNumber)
        {
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_RefundedItemDetails_Result>("usp_RefundedItemDetails", invoiceNumberParameter);
        }
    
        /// <summary>
        /// Returns an int rather than an ObjectResult because it calls the non-generic
        /// ExecuteFunction overload.
        /// </summary>
        public virtual int usp_ResetPasswordRequest(Nullable<int> userid, Nullable<bool> isSubUser, string newPassword)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            // newPassword is passed to the procedure exactly as the caller supplies it; no
            // transformation happens in this method.
            var newPasswordParameter = newPassword != null ?
                new ObjectParameter("NewPassword", newPassword) :
                new ObjectParameter("NewPassword", typeof(string));

            // The non-generic ExecuteFunction discards any rows the procedure returns and reports
            // the number of rows affected, which is the int this method returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ResetPasswordRequest", useridParameter, isSubUserParameter, newPasswordParameter);
        }
    
        /// <summary>
        /// Parameterless; returns rows mapped to USP_RiskGroup_Result, subject to the same
        /// single-enumeration rule as every ObjectResult here.
        /// </summary>
        public virtual ObjectResult<USP_RiskGroup_Result> USP_RiskGroup()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_RiskGroup_Result>("USP_RiskGroup");
        }
    }
}
