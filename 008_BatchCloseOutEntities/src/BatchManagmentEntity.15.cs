/*
 * Exposes database function imports on the BatchManagmentEntity context as typed, virtual C#
 * methods that a derived context can override. Every method follows the same path. Each argument
 * is wrapped in a named ObjectParameter, with a typed but valueless parameter standing in when the
 * argument is null. The set is then handed to ExecuteFunction on the ObjectContext reached through
 * IObjectContextAdapter. Methods returning int pass back what ExecuteFunction reports for a call
 * with no mapped result, and methods returning ObjectResult map each returned row to the named
 * result type. The methods share no state beyond the context itself and need no particular call
 * order.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Metadata.Edm;


    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Sends card and bank details plus the merchant id in one call. The caller creates
        /// errorCode and it is passed through unchanged as the last argument, so if the import
        /// declares it as an output parameter the caller reads its Value after this returns.
        /// </summary>
        public virtual int UpdateMerchantPaymentMode(Nullable<bool> isCardInfoPage, string cardName, string cardNumber, string expiryDate, Nullable<bool> isBankingInfoPage, string routingNumber, string accountNumber, Nullable<long> merchantId, ObjectParameter errorCode)
        {
            // A value-bearing parameter is built only when the nullable has a value. For null, the
            // type-only constructor still tells Entity Framework the parameter is a bool, so the
            // import receives a null of the right type instead of losing the parameter. For
            // example, true gives IsCardInfoPage = true, while null gives IsCardInfoPage with no
            // value.
            var isCardInfoPageParameter = isCardInfoPage.HasValue ?
                new ObjectParameter("IsCardInfoPage", isCardInfoPage) :
                new ObjectParameter("IsCardInfoPage", typeof(bool));

            // Strings follow the same rule with a reference null check: an empty string is not
            // null, so it is sent as an empty value, not as a missing one.
            var cardNameParameter = cardName != null ?
                new ObjectParameter("CardName", cardName) :
                new ObjectParameter("CardName", typeof(string));

            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));

            var expiryDateParameter = expiryDate != null ?
                new ObjectParameter("ExpiryDate", expiryDate) :
                new ObjectParameter("ExpiryDate", typeof(string));

            var isBankingInfoPageParameter = isBankingInfoPage.HasValue ?
                new ObjectParameter("IsBankingInfoPage", isBankingInfoPage) :
                new ObjectParameter("IsBankingInfoPage", typeof(bool));

            var routingNumberParameter = routingNumber != null ?
                new ObjectParameter("RoutingNumber", routingNumber) :
                new ObjectParameter("RoutingNumber", typeof(string));

            var accountNumberParameter = accountNumber != null ?
                new ObjectParameter("AccountNumber", accountNumber) :
                new ObjectParameter("AccountNumber", typeof(string));

            // The name literal must match the import's parameter name exactly as the model
            // declares it. Renaming the C# argument is harmless, but changing this literal breaks
            // the binding.
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));

            // Parameter order mirrors the argument list. The int result is ExecuteFunction's count
            // of affected rows, not a value read from a result set.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateMerchantPaymentMode", isCardInfoPageParameter, cardNameParameter, cardNumberParameter, expiryDateParameter, isBankingInfoPageParameter, routingNumberParameter, accountNumberParameter, merchantIdParameter, errorCode);
        }
    
        public virtual int UpdateMerchantTransaction(Nullable<bool> isAboutSuccessPage, string monthlyCCVolume, string averageTicket, string highestTicket, Nullable<bool> isTellUsMorePage, Nullable<bool> isRequireDeposite, Nullable<long> depositePercent, string serviceCompletedTakenTime, Nullable<long> merchantId, ObjectParameter errorCode)
        {
            var isAboutSuccessPageParameter = isAboutSuccessPage.HasValue ?
                new ObjectParameter("IsAboutSuccessPage", isAboutSuccessPage) :
                new ObjectParameter("IsAboutSuccessPage", typeof(bool));

            var monthlyCCVolumeParameter = monthlyCCVolume != null ?
                new ObjectParameter("MonthlyCCVolume", monthlyCCVolume) :
                new ObjectParameter("MonthlyCCVolume", typeof(string));

            var averageTicketParameter = averageTicket != null ?
                new ObjectParameter("AverageTicket", averageTicket) :
                new ObjectParameter("AverageTicket", typeof(string));

            var highestTicketParameter = highestTicket != null ?
                new ObjectParameter("HighestTicket", highestTicket) :
                new ObjectParameter("HighestTicket", typeof(string));

            var isTellUsMorePageParameter = isTellUsMorePage.HasValue ?
                new ObjectParameter("IsTellUsMorePage", isTellUsMorePage) :
                new ObjectParameter("IsTellUsMorePage", typeof(bool));

            var isRequireDepositeParameter = isRequireDeposite.HasValue ?
                new ObjectParameter("IsRequireDeposite", isRequireDeposite) :
                new ObjectParameter("IsRequireDeposite", typeof(bool));

            // DepositePercent is a long, so a caller holding a fractional percentage must round or
            // scale it before calling. A null sends a typed long null rather than zero.
            var depositePercentParameter = depositePercent.HasValue ?
                new ObjectParameter("DepositePercent", depositePercent) :
                new ObjectParameter("DepositePercent", typeof(long));

            var serviceCompletedTakenTimeParameter = serviceCompletedTakenTime != null ?
                new ObjectParameter("ServiceCompletedTakenTime", serviceCompletedTakenTime) :
                new ObjectParameter("ServiceCompletedTakenTime", typeof(string));

            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateMerchantTransaction", isAboutSuccessPageParameter, monthlyCCVolumeParameter, averageTicketParameter, highestTicketParameter, isTellUsMorePageParameter, isRequireDepositeParameter, depositePercentParameter, serviceCompletedTakenTimeParameter, merchantIdParameter, errorCode);
        }
    
        /// <summary>
        /// Takes five inputs plus the caller's errorCode. A null flag such as isInterestedInWebsite
        /// is sent as an empty bool parameter and is never coerced to false.
        /// </summary>
        public virtual int UpdateOnlineStoreCategory(Nullable<bool> isWebsitePage, string websiteName, Nullable<bool> isInterestedInWebsite, Nullable<bool> isShoppingPage, string shoppingCartName, Nullable<long> merchantId, ObjectParameter errorCode)
        {
            var isWebsitePageParameter = isWebsitePage.HasValue ?
                new ObjectParameter("IsWebsitePage", isWebsitePage) :
                new ObjectParameter("IsWebsitePage", typeof(bool));

            var websiteNameParameter = websiteName != null ?
                new ObjectParameter("WebsiteName", websiteName) :
                new ObjectParameter("WebsiteName", typeof(string));

            var isInterestedInWebsiteParameter = isInterestedInWebsite.HasValue ?
                new ObjectParameter("IsInterestedInWebsite", isInterestedInWebsite) :
                new ObjectParameter("IsInterestedInWebsite", typeof(bool));

            var isShoppingPageParameter = isShoppingPage.HasValue ?
                new ObjectParameter("IsShoppingPage", isShoppingPage) :
                new ObjectParameter("IsShoppingPage", typeof(bool));

            var shoppingCartNameParameter = shoppingCartName != null ?
                new ObjectParameter("ShoppingCartName", shoppingCartName) :
                new ObjectParameter("ShoppingCartName", typeof(string));

            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateOnlineStoreCategory", isWebsitePageParameter, websiteNameParameter, isInterestedInWebsiteParameter, isShoppingPageParameter, shoppingCartNameParameter, merchantIdParameter, errorCode);
        }
    
        /// <summary>
        /// Here the merchant id travels as a string, unlike the long MerchantId of the update
        /// methods above. The lower-case literal "merchantid" must match the import.
        /// </summary>
        public virtual int USP_CheckForRefundRequest1(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("merchantid", merchantid) :
                new ObjectParameter("merchantid", typeof(string));
    
            // No result type is given, so no rows are materialized and the caller gets only the
            // int that ExecuteFunction reports.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_CheckForRefundRequest1", merchantidParameter);
        }
    
        public virtual ObjectResult<usp_GetElviBexTranscationInformation_ELVIBEX1_Result> usp_GetElviBexTranscationInformation_ELVIBEX1(string merchantid)
        {
            // The literal is "Merchantid" with a capital M, while the refund check above uses
            // "merchantid". Each must match the name declared by its own import.
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));
    
            // The generic ExecuteFunction maps each row onto the result type. The ObjectResult can
            // be enumerated only once, so a caller needing a second pass must copy it first, for
            // example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetElviBexTranscationInformation_ELVIBEX1_Result>("usp_GetElviBexTranscationInformation_ELVIBEX1", merchantidParameter);
        }
    
        public virtual ObjectResult<USP_GetAssignedTerminalIdList_Result> USP_GetAssignedTerminalIdList(string userMerchantId)
        {
            var userMerchantIdParameter = userMerchantId != null ?
                new ObjectParameter("UserMerchantId", userMerchantId) :
                new ObjectParameter("UserMerchantId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetAssignedTerminalIdList_Result>("USP_GetAssignedTerminalIdList", userMerchantIdParameter);
        }
    
        /// <summary>
        /// Both inputs are optional in the same way: a null merchantId sends a typed long null and
        /// a null password sends a typed string null. No rows are mapped, and only the int from
        /// ExecuteFunction is returned.
        /// </summary>
        public virtual int USP_GetGlobalSponserMerchantdata(Nullable<long> merchantId, string password)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_GetGlobalSponserMerchantdata", merchantIdParameter, passwordParameter);
        }
    
        /// <summary>
        /// Takes only the merchant id and, like the method above, names no result type, so no rows
        /// are materialized for the caller.
        /// </summary>
        public virtual int Usp_getglobalsponsermerchantdetail2(Nullable<long> merchantId)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Usp_getglobalsponsermerchantdetail2", merchantIdParameter);
        }
    
        /// <summary>
        /// A null isUSBased is passed as a typed bool null, which is distinct from false. How the
        /// import treats each case is decided in the database, not here.
        /// </summary>
        public virtual ObjectResult<USP_GetLastTenOnboardedMerchant_Result> USP_GetLastTenOnboardedMerchant(Nullable<bool> isUSBased)
        {
            var isUSBasedParameter = isUSBased.HasValue ?
                new ObjectParameter("IsUSBased", isUSBased) :
                new ObjectParameter("IsUSBased", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetLastTenOnboardedMerchant_Result>("USP_GetLastTenOnboardedMerchant", isUSBasedParameter);
        }
    
        /// <summary>
        /// Takes no parameters and yields a single string column per row, the merchant ids for Elvibex
        /// settlement.
        /// </summary>
        public virtual ObjectResult<string> usp_GetMerchantIdForElvibexSetllement1()
        {
            // No parameters are built, so the call carries only the import name. Because the
            // result is an ObjectResult, enumerating it a second time throws instead of rerunning
            // the query.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetMerchantIdForElvibexSetllement1");
        }
    
        public virtual ObjectResult<USP_GetOnboardedMerchantList_Result> USP_GetOnboardedMerchantList(string regionType)
        {
            var regionTypeParameter = regionType != null ?
                new ObjectParameter("regionType", regionType) :
                new ObjectParameter("regionType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetOnboardedMerchantList_Result>("USP_GetOnboardedMerchantList", regionTypeParameter);
        }
    
        /// <summary>
        /// Builds six parameters for a paged, sorted, filtered list. The values are only forwarded,
        /// so any paging arithmetic happens inside the database function. For example, offsetValue
        /// 20 with pagingSize 10 is sent unchanged as OffsetValue = 20 and PagingSize = 10.
        /// </summary>
        public virtual ObjectResult<USP_GetOnboardedMerchantPagingList_Result> USP_GetOnboardedMerchantPagingList(string regionType, string sortColumn, string sortOrder, Nullable<int> offsetValue, Nullable<int> pagingSize, string searchTerm)
        {
            var regionTypeParameter = regionType != null ?
                new ObjectParameter("regionType", regionType) :
                new ObjectParameter("regionType", typeof(string));
    
            var sortColumnParameter = sortColumn != null ?
                new ObjectParameter("sortColumn", sortColumn) :
                new ObjectParameter("sortColumn", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("sortOrder", sortOrder) :
                new ObjectParameter("sortOrder", typeof(string));
    
            // The literals mix cases: "regionType", "sortColumn" and "sortOrder" start lower-case,
            // while "OffsetValue", "PagingSize" and "SearchTerm" start upper-case. Each must keep
            // matching the import's declared name.
            var offsetValueParameter = offsetValue.HasValue ?
                new ObjectParameter("OffsetValue", offsetValue) :
                new ObjectParameter("OffsetValue", typeof(int));
    
            var pagingSizeParameter = pagingSize.HasValue ?
                new ObjectParameter("PagingSize", pagingSize) :
                new ObjectParameter("PagingSize", typeof(int));
    
            var searchTermParameter = searchTerm != null ?
                new ObjectParameter("SearchTerm", searchTerm) :
                new ObjectParameter("SearchTerm", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetOnboardedMerchantPagingList_Result>("USP_GetOnboardedMerchantPagingList", regionTypeParameter, sortColumnParameter, sortOrderParameter, offsetValueParameter, pagingSizeParameter, searchTermParameter);
        }
    
        /// <summary>
        /// userid is an int, unlike the long and string ids taken by other methods in this class. A
        /// null sends a typed int null.
        /// </summary>
        public virtual ObjectResult<Risk_SkipVoidTransaction_Result> Risk_SkipVoidTransaction(Nullable<int> userid)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("Userid", userid) :
                new ObjectParameter("Userid", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_SkipVoidTransaction_Result>("Risk_SkipVoidTransaction", useridParameter);
        }
    
        /// <summary>
        /// Both identifiers are strings and each is optional on its own. Passing a merchant id
        /// without a terminal id sends TerminalID as a typed null.
        /// </summary>
        public virtual ObjectResult<Risk_SkipVoidTransaction_Clover_Result> Risk_SkipVoidTransaction_Clover(string merchantID, string terminalID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var terminalIDParameter = terminalID != null ?
                new ObjectParameter("TerminalID", terminalID) :
                new ObjectParameter("TerminalID", typeof(string));
    
            // Argument order follows the C# signature, merchant then terminal. Rows map to the
            // _Clover result type, not the one used by Risk_SkipVoidTransaction.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_SkipVoidTransaction_Clover_Result>("Risk_SkipVoidTransaction_Clover", merchantIDParameter, terminalIDParameter);
        }
    }
}
