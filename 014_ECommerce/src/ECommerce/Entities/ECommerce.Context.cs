/*
 * Exposes database stored procedures as typed C# methods on the ECommerceEntities context, and
 * each one runs its procedure through the underlying ObjectContext. Every method builds one named
 * ObjectParameter per argument. A present value becomes a parameter that carries it. A null string
 * or an empty nullable becomes a parameter that carries only its CLR type, which reaches the
 * procedure as a database null. Methods with a mapped result type return an ObjectResult that the
 * caller enumerates, and the int-returning ones return the count that the non-generic
 * ExecuteFunction reports. The methods share no state beyond the context itself and can be called
 * in any order.
 */
namespace ECommerce.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public partial class ECommerceEntities : DbContext
    {
        /// <summary>
        /// Runs usp_GiftCardTransactionInfo for one gift card account over a date range and returns
        /// its rows as usp_GiftCardTransactionInfo_Result objects. The procedure runs as soon as
        /// this method is called, but the ObjectResult is read from the open data reader and can be
        /// enumerated only once. Call ToList if the rows are needed twice. Enumerate or dispose the
        /// result before sending another command on a connection that does not allow several active
        /// result sets. The method is virtual, so a derived context or test double can override it
        /// without touching the database.
        /// </summary>
        public virtual ObjectResult<usp_GiftCardTransactionInfo_Result> usp_GiftCardTransactionInfo(string giftCardAccount, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            // A null account is still sent, as a string-typed parameter with no value. The
            // provider passes that as a database null, so the procedure always receives a
            // GiftCardAccount argument.
            var giftCardAccountParameter = giftCardAccount != null ?
                new ObjectParameter("GiftCardAccount", giftCardAccount) :
                new ObjectParameter("GiftCardAccount", typeof(string));
    
            // HasValue picks the branch. With a start date, the boxed DateTime is stored as the
            // value. With null, only typeof(DateTime) is stored, so the parameter's Value stays
            // null and the store sees NULL rather than DateTime.MinValue.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // This name string is lower-case "endDate" while its sibling is "StartDate". Each
            // string is passed exactly as written, so keep it in step with the parameter name
            // declared for this function import.
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
            // The cast is needed because DbContext exposes its ObjectContext only through the
            // explicitly implemented IObjectContextAdapter. The first argument is the function
            // import name that the model maps to the procedure.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GiftCardTransactionInfo_Result>("usp_GiftCardTransactionInfo", giftCardAccountParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Runs usp_GiftCardWebReport for a user, a start and end date-time and a merchant type,
        /// and returns typed report rows. The same single-enumeration rule as the other
        /// ObjectResult methods applies to what it hands back.
        /// </summary>
        public virtual ObjectResult<usp_GiftCardWebReport_Result> usp_GiftCardWebReport(Nullable<int> userId, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime, string merchantType)
        {
            // With userId = 42, the parameter holds the boxed int 42. With userId = null, the
            // parameter is int-typed with a null Value and is sent as a database null, not as 0.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("startDateTime", startDateTime) :
                new ObjectParameter("startDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("endDateTime", endDateTime) :
                new ObjectParameter("endDateTime", typeof(System.DateTime));
    
            // An empty string is not null. So merchantType = "" is sent as an empty string, while
            // null is sent as a database null, and the procedure receives two different inputs for
            // those cases.
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("merchantType", merchantType) :
                new ObjectParameter("merchantType", typeof(string));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GiftCardWebReport_Result>("usp_GiftCardWebReport", userIdParameter, startDateTimeParameter, endDateTimeParameter, merchantTypeParameter);
        }
    
        /// <summary>
        /// Runs USP_Insert_AMXResponse with 43 response fields and returns the int reported by the
        /// non-generic ExecuteFunction. That int is the affected-row count as the provider reports
        /// it, which can be -1 when the procedure suppresses row counts, and not any generated key.
        /// Every field except transactionID and dateLocalTransaction is passed as a string. Nothing
        /// here trims, pads or validates the values before they are sent.
        /// </summary>
        public virtual int USP_Insert_AMXResponse(Nullable<int> transactionID, string detailRecordType, string sellerID, string industrySENumber, string clientDefined, string elvibexSignDate, string sellerDBA, string filler, string sellerRegionCode, string filler1, string merchantCategoryCode, string filler2, string disposition, string salesChannelIndicator, string salesChannelName, string salesRepresentativeID, string iSORegistrationNumber, string jCBOfferIndicator, string filler3, string sellersCountryCode, string sellerIDErrorFlag, string industrySENumberErrorFlag, string elvibexSignDateErrorFlag, string sellerDBAErrorFlag, string sellerRegionCodeErrorFlag, string sellerCountryCodeErrorFlag, string sellerMerchantCategoryCodeErrorFlag, string dispositionCodeErrorFlag, string salesChannelIndicatorErrorFlag, string salesChannelNameErrorFlag, string salesRepresentativeIDErrorFlag, string iSORegistrationNumberErrorFlag, string jCBOfferIndicatorErrorFlag, string filler4, string additionalResponseData, string processingCode, string messageTypeID, Nullable<System.DateTime> dateLocalTransaction, string elvibexTranscionId, string retrievalReferenceNumber, string approvalCode, string emvData, string posData)
        {
            // transactionID is the only int argument of this procedure. A null sends an int-typed
            // NULL, so the procedure sees NULL rather than 0.
            var transactionIDParameter = transactionID.HasValue ?
                new ObjectParameter("TransactionID", transactionID) :
                new ObjectParameter("TransactionID", typeof(int));
    
            // Every string argument from here on follows one rule. Null becomes a string-typed
            // parameter with no value, and any other string, including an empty one, is passed as
            // is. A caller that wants NULL for a blank field must pass null, not "".
            var detailRecordTypeParameter = detailRecordType != null ?
                new ObjectParameter("DetailRecordType", detailRecordType) :
                new ObjectParameter("DetailRecordType", typeof(string));
    
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            var industrySENumberParameter = industrySENumber != null ?
                new ObjectParameter("IndustrySENumber", industrySENumber) :
                new ObjectParameter("IndustrySENumber", typeof(string));
    
            var clientDefinedParameter = clientDefined != null ?
                new ObjectParameter("ClientDefined", clientDefined) :
                new ObjectParameter("ClientDefined", typeof(string));
    
            var elvibexSignDateParameter = elvibexSignDate != null ?
                new ObjectParameter("ElvibexSignDate", elvibexSignDate) :
                new ObjectParameter("ElvibexSignDate", typeof(string));
    
            var sellerDBAParameter = sellerDBA != null ?
                new ObjectParameter("SellerDBA", sellerDBA) :
                new ObjectParameter("SellerDBA", typeof(string));
    
            // Filler arguments are bound like any other field. Removing one here, or from the call
            // list below, would change the set of named parameters the call sends.
            var fillerParameter = filler != null ?
                new ObjectParameter("Filler", filler) :
                new ObjectParameter("Filler", typeof(string));
    
            var sellerRegionCodeParameter = sellerRegionCode != null ?
                new ObjectParameter("SellerRegionCode", sellerRegionCode) :
                new ObjectParameter("SellerRegionCode", typeof(string));
    
            var filler1Parameter = filler1 != null ?
                new ObjectParameter("Filler1", filler1) :
                new ObjectParameter("Filler1", typeof(string));
    
            var merchantCategoryCodeParameter = merchantCategoryCode != null ?
                new ObjectParameter("MerchantCategoryCode", merchantCategoryCode) :
                new ObjectParameter("MerchantCategoryCode", typeof(string));
    
            var filler2Parameter = filler2 != null ?
                new ObjectParameter("Filler2", filler2) :
                new ObjectParameter("Filler2", typeof(string));
    
            var dispositionParameter = disposition != null ?
                new ObjectParameter("Disposition", disposition) :
                new ObjectParameter("Disposition", typeof(string));
    
            var salesChannelIndicatorParameter = salesChannelIndicator != null ?
                new ObjectParameter("SalesChannelIndicator", salesChannelIndicator) :
                new ObjectParameter("SalesChannelIndicator", typeof(string));
    
            var salesChannelNameParameter = salesChannelName != null ?
                new ObjectParameter("SalesChannelName", salesChannelName) :
                new ObjectParameter("SalesChannelName", typeof(string));
    
            var salesRepresentativeIDParameter = salesRepresentativeID != null ?
                new ObjectParameter("SalesRepresentativeID", salesRepresentativeID) :
                new ObjectParameter("SalesRepresentativeID", typeof(string));
    
            var iSORegistrationNumberParameter = iSORegistrationNumber != null ?
                new ObjectParameter("ISORegistrationNumber", iSORegistrationNumber) :
                new ObjectParameter("ISORegistrationNumber", typeof(string));
    
            var jCBOfferIndicatorParameter = jCBOfferIndicator != null ?
                new ObjectParameter("JCBOfferIndicator", jCBOfferIndicator) :
                new ObjectParameter("JCBOfferIndicator", typeof(string));
    
            var filler3Parameter = filler3 != null ?
                new ObjectParameter("Filler3", filler3) :
                new ObjectParameter("Filler3", typeof(string));
    
            var sellersCountryCodeParameter = sellersCountryCode != null ?
                new ObjectParameter("SellersCountryCode", sellersCountryCode) :
                new ObjectParameter("SellersCountryCode", typeof(string));
    
            // The error-flag arguments are separate strings, one per field. Each is null-checked
            // on its own, so any mix of set and unset flags can be sent.
            var sellerIDErrorFlagParameter = sellerIDErrorFlag != null ?
                new ObjectParameter("SellerIDErrorFlag", sellerIDErrorFlag) :
                new ObjectParameter("SellerIDErrorFlag", typeof(string));
    
            var industrySENumberErrorFlagParameter = industrySENumberErrorFlag != null ?
                new ObjectParameter("IndustrySENumberErrorFlag", industrySENumberErrorFlag) :
                new ObjectParameter("IndustrySENumberErrorFlag", typeof(string));
    
            var elvibexSignDateErrorFlagParameter = elvibexSignDateErrorFlag != null ?
                new ObjectParameter("ElvibexSignDateErrorFlag", elvibexSignDateErrorFlag) :
                new ObjectParameter("ElvibexSignDateErrorFlag", typeof(string));
    
            var sellerDBAErrorFlagParameter = sellerDBAErrorFlag != null ?
                new ObjectParameter("SellerDBAErrorFlag", sellerDBAErrorFlag) :
                new ObjectParameter("SellerDBAErrorFlag", typeof(string));
    
            var sellerRegionCodeErrorFlagParameter = sellerRegionCodeErrorFlag != null ?
                new ObjectParameter("SellerRegionCodeErrorFlag", sellerRegionCodeErrorFlag) :
                new ObjectParameter("SellerRegionCodeErrorFlag", typeof(string));
    
            var sellerCountryCodeErrorFlagParameter = sellerCountryCodeErrorFlag != null ?
                new ObjectParameter("SellerCountryCodeErrorFlag", sellerCountryCodeErrorFlag) :
                new ObjectParameter("SellerCountryCodeErrorFlag", typeof(string));
    
            var sellerMerchantCategoryCodeErrorFlagParameter = sellerMerchantCategoryCodeErrorFlag != null ?
                new ObjectParameter("SellerMerchantCategoryCodeErrorFlag", sellerMerchantCategoryCodeErrorFlag) :
                new ObjectParameter("SellerMerchantCategoryCodeErrorFlag", typeof(string));
    
            var dispositionCodeErrorFlagParameter = dispositionCodeErrorFlag != null ?
                new ObjectParameter("DispositionCodeErrorFlag", dispositionCodeErrorFlag) :
                new ObjectParameter("DispositionCodeErrorFlag", typeof(string));
    
            var salesChannelIndicatorErrorFlagParameter = salesChannelIndicatorErrorFlag != null ?
                new ObjectParameter("SalesChannelIndicatorErrorFlag", salesChannelIndicatorErrorFlag) :
                new ObjectParameter("SalesChannelIndicatorErrorFlag", typeof(string));
    
            var salesChannelNameErrorFlagParameter = salesChannelNameErrorFlag != null ?
                new ObjectParameter("SalesChannelNameErrorFlag", salesChannelNameErrorFlag) :
                new ObjectParameter("SalesChannelNameErrorFlag", typeof(string));
    
            var salesRepresentativeIDErrorFlagParameter = salesRepresentativeIDErrorFlag != null ?
                new ObjectParameter("SalesRepresentativeIDErrorFlag", salesRepresentativeIDErrorFlag) :
                new ObjectParameter("SalesRepresentativeIDErrorFlag", typeof(string));
    
            var iSORegistrationNumberErrorFlagParameter = iSORegistrationNumberErrorFlag != null ?
                new ObjectParameter("ISORegistrationNumberErrorFlag", iSORegistrationNumberErrorFlag) :
                new ObjectParameter("ISORegistrationNumberErrorFlag", typeof(string));
    
            var jCBOfferIndicatorErrorFlagParameter = jCBOfferIndicatorErrorFlag != null ?
                new ObjectParameter("JCBOfferIndicatorErrorFlag", jCBOfferIndicatorErrorFlag) :
                new ObjectParameter("JCBOfferIndicatorErrorFlag", typeof(string));
    
            var filler4Parameter = filler4 != null ?
                new ObjectParameter("Filler4", filler4) :
                new ObjectParameter("Filler4", typeof(string));
    
            var additionalResponseDataParameter = additionalResponseData != null ?
                new ObjectParameter("AdditionalResponseData", additionalResponseData) :
                new ObjectParameter("AdditionalResponseData", typeof(string));
    
            var processingCodeParameter = processingCode != null ?
                new ObjectParameter("ProcessingCode", processingCode) :
                new ObjectParameter("ProcessingCode", typeof(string));
    
            var messageTypeIDParameter = messageTypeID != null ?
                new ObjectParameter("MessageTypeID", messageTypeID) :
                new ObjectParameter("MessageTypeID", typeof(string));
    
            // dateLocalTransaction is the only date-typed argument; elvibexSignDate above is a
            // string. A null here gives a DateTime-typed NULL rather than DateTime.MinValue.
            var dateLocalTransactionParameter = dateLocalTransaction.HasValue ?
                new ObjectParameter("DateLocalTransaction", dateLocalTransaction) :
                new ObjectParameter("DateLocalTransaction", typeof(System.DateTime));
    
            // The parameter name "ElvibexTranscionId" must match the name declared in the function
            // import exactly. Correcting its spelling here alone would make the call fail to bind.
            var elvibexTranscionIdParameter = elvibexTranscionId != null ?
                new ObjectParameter("ElvibexTranscionId", elvibexTranscionId) :
                new ObjectParameter("ElvibexTranscionId", typeof(string));
    
            var retrievalReferenceNumberParameter = retrievalReferenceNumber != null ?
                new ObjectParameter("RetrievalReferenceNumber", retrievalReferenceNumber) :
                new ObjectParameter("RetrievalReferenceNumber", typeof(string));
    
            var approvalCodeParameter = approvalCode != null ?
                new ObjectParameter("ApprovalCode", approvalCode) :
                new ObjectParameter("ApprovalCode", typeof(string));
    
            var emvDataParameter = emvData != null ?
                new ObjectParameter("EmvData", emvData) :
                new ObjectParameter("EmvData", typeof(string));
    
            var posDataParameter = posData != null ?
                new ObjectParameter("PosData", posData) :
                new ObjectParameter("PosData", typeof(string));
    
            // To add a field to the procedure, add a method argument, a parameter block above and
            // an entry in this call, with the name string matching the function import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Insert_AMXResponse", transactionIDParameter, detailRecordTypeParameter, sellerIDParameter, industrySENumberParameter, clientDefinedParameter, elvibexSignDateParameter, sellerDBAParameter, fillerParameter, sellerRegionCodeParameter, filler1Parameter, merchantCategoryCodeParameter, filler2Parameter, dispositionParameter, salesChannelIndicatorParameter, salesChannelNameParameter, salesRepresentativeIDParameter, iSORegistrationNumberParameter, jCBOfferIndicatorParameter, filler3Parameter, sellersCountryCodeParameter, sellerIDErrorFlagParameter, industrySENumberErrorFlagParameter, elvibexSignDateErrorFlagParameter, sellerDBAErrorFlagParameter, sellerRegionCodeErrorFlagParameter, sellerCountryCodeErrorFlagParameter, sellerMerchantCategoryCodeErrorFlagParameter, dispositionCodeErrorFlagParameter, salesChannelIndicatorErrorFlagParameter, salesChannelNameErrorFlagParameter, salesRepresentativeIDErrorFlagParameter, iSORegistrationNumberErrorFlagParameter, jCBOfferIndicatorErrorFlagParameter, filler4Parameter, additionalResponseDataParameter, processingCodeParameter, messageTypeIDParameter, dateLocalTransactionParameter, elvibexTranscionIdParameter, retrievalReferenceNumberParameter, approvalCodeParameter, emvDataParameter, posDataParameter);
        }
    
        /// <summary>
        /// Runs USP_InsertReoccurringType with no arguments and returns its rows typed as
        /// USP_InsertReoccurringType_Result. The procedure runs once per call of this method,
        /// whether or not the caller ever reads the rows.
        /// </summary>
        public virtual ObjectResult<USP_InsertReoccurringType_Result> USP_InsertReoccurringType()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_InsertReoccurringType_Result>("USP_InsertReoccurringType");
        }
    
        /// <summary>
        /// Runs USP_IUVLottoDetail with an upload date and a flag, and returns the affected-row
        /// count reported by the provider instead of rows.
        /// </summary>
        public virtual int USP_IUVLottoDetail(Nullable<System.DateTime> uploadDate, Nullable<bool> isUpload)
        {
            var uploadDateParameter = uploadDate.HasValue ?
                new ObjectParameter("UploadDate", uploadDate) :
                new ObjectParameter("UploadDate", typeof(System.DateTime));
    
            // isUpload = false is a value and is sent as false. Only null is sent as NULL, so
            // false and null are distinct inputs to the procedure.
            var isUploadParameter = isUpload.HasValue ?
                new ObjectParameter("IsUpload", isUpload) :
                new ObjectParameter("IsUpload", typeof(bool));
    
            // The non-generic overload runs the procedure as a command and returns its reported
            // count. No rows are read back, even if the procedure selects any.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_IUVLottoDetail", uploadDateParameter, isUploadParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so each call returns whatever the procedure selects at that moment.
        /// The ObjectResult keeps a live reader until it is enumerated or disposed.
        /// </summary>
        public virtual ObjectResult<USP_LargeSingletransaction_Result> USP_LargeSingletransaction()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_LargeSingletransaction_Result>("USP_LargeSingletransaction");
        }
    
        /// <summary>
        /// Parameterless like USP_LargeSingletransaction, and under the same single-enumeration
        /// rule for the returned rows.
        /// </summary>
        public virtual ObjectResult<USP_MerchantMigration_Result> USP_MerchantMigration()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_MerchantMigration_Result>("USP_MerchantMigration");
        }
    
        /// <summary>
        /// Runs USP_MIDTIDForZendesk for a MID and TID pair and returns typed rows.
        /// </summary>
        public virtual ObjectResult<USP_MIDTIDForZendesk_Result> USP_MIDTIDForZendesk(string mID, string tID)
        {
            // Either argument may be null on its own. A null one is sent as a string-typed NULL,
            // and the procedure decides how that filters.
            var mIDParameter = mID != null ?
                new ObjectParameter("MID", mID) :
                new ObjectParameter("MID", typeof(string));
    
            var tIDParameter = tID != null ?
                new ObjectParameter("TID", tID) :
                new ObjectParameter("TID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_MIDTIDForZendesk_Result>("USP_MIDTIDForZendesk", mIDParameter, tIDParameter);
        }
    
        /// <summary>
        /// Fetches usp_MobileConfiguration rows for one user name. A null name is sent as a
        /// string-typed NULL rather than an empty string.
        /// </summary>
        public virtual ObjectResult<usp_MobileConfiguration_Result> usp_MobileConfiguration(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileConfiguration_Result>("usp_MobileConfiguration", userNameParameter);
        }
    
        /// <summary>
        /// Runs usp_MobileDashboardSalesHistoryDetails for a user id, a sub-user flag and a filter
        /// value, and returns typed rows.
        /// </summary>
        public virtual ObjectResult<usp_MobileDashboardSalesHistoryDetails_Result> usp_MobileDashboardSalesHistoryDetails(Nullable<int> userId, Nullable<bool> isSubUser, Nullable<int> dataFilterValue)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            // The name string "dataFilterValue" is lower-case while "UserId" and "IsSubUser" are
            // capitalized. Each is matched against this import as written.
            var dataFilterValueParameter = dataFilterValue.HasValue ?
                new ObjectParameter("dataFilterValue", dataFilterValue) :
                new ObjectParameter("dataFilterValue", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileDashboardSalesHistoryDetails_Result>("usp_MobileDashboardSalesHistoryDetails", userIdParameter, isSubUserParameter, dataFilterValueParameter);
        }
    
        /// <summary>
        /// Runs usp_MobileEnableFeedback for a user name with three nullable flags and returns
        /// typed rows.
        /// </summary>
        public virtual ObjectResult<usp_MobileEnableFeedback_Result> usp_MobileEnableFeedback(string userName, Nullable<bool> isEnableInvoiceNumber, Nullable<bool> isEnableFeedback, Nullable<bool> isUpdate)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var isEnableInvoiceNumberParameter = isEnableInvoiceNumber.HasValue ?
                new ObjectParameter("IsEnableInvoiceNumber", isEnableInvoiceNumber) :
                new ObjectParameter("IsEnableInvoiceNumber", typeof(bool));
    
            var isEnableFeedbackParameter = isEnableFeedback.HasValue ?
                new ObjectParameter("IsEnableFeedback", isEnableFeedback) :
                new ObjectParameter("IsEnableFeedback", typeof(bool));
    
            // Each flag has three states: true, false and null. A null is sent as a bool-typed
            // NULL, so the procedure can tell isUpdate = null apart from isUpdate = false.
            var isUpdateParameter = isUpdate.HasValue ?
                new ObjectParameter("IsUpdate", isUpdate) :
                new ObjectParameter("IsUpdate", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileEnableFeedback_Result>("usp_MobileEnableFeedback", userNameParameter, isEnableInvoiceNumberParameter, isEnableFeedbackParameter, isUpdateParameter);
        }
    
        /// <summary>
        /// Returns the procedure's column as nullable bools rather than entity rows. The sequence
        /// may be empty or may hold a null. FirstOrDefault() gives null in both cases, so a caller
        /// must treat null as distinct from true. GetValueOrDefault() then maps both cases to
        /// false.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_MobileGenerateValidUserToken(Nullable<int> userId, string token)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // A null token is sent as a string-typed NULL, while an empty token is sent as "". The
            // method itself does not reject either one.
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_MobileGenerateValidUserToken", userIdParameter, tokenParameter);
        }
    
        /// <summary>
        /// Runs usp_MobileInventoryDetails from a start date for a parent user id, with optional
        /// UPC code, item name and category filters. Each null argument is sent as a typed NULL.
        /// </summary>
        public virtual ObjectResult<usp_MobileInventoryDetails_Result> usp_MobileInventoryDetails(Nullable<System.DateTime> startDate, Nullable<int> parent_UserId, string uPCCode, string itemName, string category)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // The string "Parent_UserId" is what binds to the import. Renaming the C# argument
            // alone leaves the call unchanged.
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new ObjectParameter("Parent_UserId", parent_UserId) :
                new ObjectParameter("Parent_UserId", typeof(int));
    
            var uPCCodeParameter = uPCCode != null ?
                new ObjectParameter("UPCCode", uPCCode) :
                new ObjectParameter("UPCCode", typeof(string));
    
            var itemNameParameter = itemName != null ?
                new ObjectParameter("ItemName", itemName) :
                new ObjectParameter("ItemName", typeof(string));
    
            var categoryParameter = category != null ?
                new ObjectParameter("Category", category) :
                new ObjectParameter("Category", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileInventoryDetails_Result>("usp_MobileInventoryDetails", startDateParameter, parent_UserIdParameter, uPCCodeParameter, itemNameParameter, categoryParameter);
        }
    
        /// <summary>
        /// Has the same shape as usp_MobileInventoryDetails but takes a date range and a user name
        /// instead of a parent user id and category. It returns
        /// usp_MobileInventoryDetails_BKP_Result rows, and the two methods share no code, so either
        /// can change without affecting the other.
        /// </summary>
        public virtual ObjectResult<usp_MobileInventoryDetails_BKP_Result> usp_MobileInventoryDetails_BKP(Nullable<System.DateTime> startDate,Nullable<System.DateTime> endDate, string userName, string uPCCode, string itemName)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));

            // "EndDate" is capitalized here, unlike "endDate" in usp_GiftCardTransactionInfo. The
            // names belong to different imports and are matched separately.
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));

            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var uPCCodeParameter = uPCCode != null ?
                new ObjectParameter("UPCCode", uPCCode) :
                new ObjectParameter("UPCCode", typeof(string));
    
            var itemNameParameter = itemName != null ?
                new ObjectParameter("ItemName", itemName) :
                new ObjectParameter("ItemName", typeof(string));
    
            // The five parameters follow the method's own argument order: start, end, user name,
            // UPC code, item name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileInventoryDetails_BKP_Result>("usp_MobileInventoryDetails_BKP", startDateParameter, endDateParameter,userNameParameter, uPCCodeParameter, itemNameParameter);
        }
    
        /// <summary>
        /// Takes one merchant id string and returns the int count from the non-generic
        /// ExecuteFunction. Because no result type is mapped, any rows the procedure selects are
        /// not returned to the caller.
        /// </summary>
        public virtual int usp_MobileMerchantInfoByMerchantIdANDEmail(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_MobileMerchantInfoByMerchantIdANDEmail", merchantIdParameter);
        }
    }
}
