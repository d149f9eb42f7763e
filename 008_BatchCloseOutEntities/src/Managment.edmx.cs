/*
 * Exposes database stored functions as typed methods on the Entity Framework context, so callers
 * can run them with ordinary C# arguments. Each method turns its arguments into ObjectParameter
 * objects. A null argument becomes a typed parameter with no value, which sends a database null
 * while still telling the provider the parameter's type. The method then runs the named function
 * import through the ObjectContext beneath this DbContext. Query wrappers return an ObjectResult
 * of rows, and the single insert wrapper returns an int from the non-generic ExecuteFunction. The
 * methods share no state beyond the context itself and can be called in any order.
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
        /// Runs Usp_GetUserInformation with a user id and two string IDs and yields
        /// Usp_GetUserInformation_Result rows. For example, a call with (5, null, "T1") sends
        /// UserId=5, CreditMerchantID as a null string and CreditTerminalID="T1". The method is
        /// virtual, so a subclass can override it.
        /// </summary>
        public virtual ObjectResult<Usp_GetUserInformation_Result> Usp_GetUserInformation(Nullable<int> userId, string creditMerchantID, string creditTerminalID)
        {
            // A Nullable<int> with a value is sent as that value. When it is null, the typeof(int)
            // constructor builds a parameter with no value but a known type, so the function
            // receives a typed null instead of a missing argument.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // Strings are tested only against null, so an empty string is sent as an empty string
            // and does not become a null parameter.
            var creditMerchantIDParameter = creditMerchantID != null ?
                new ObjectParameter("CreditMerchantID", creditMerchantID) :
                new ObjectParameter("CreditMerchantID", typeof(string));
    
            var creditTerminalIDParameter = creditTerminalID != null ?
                new ObjectParameter("CreditTerminalID", creditTerminalID) :
                new ObjectParameter("CreditTerminalID", typeof(string));
    
            // Casting to IObjectContextAdapter reaches the ObjectContext that DbContext wraps,
            // which is the API able to run function imports. The name "Usp_GetUserInformation" and
            // each parameter name are plain strings, so they must match the function import in the
            // model exactly. A mismatch only shows up when the method runs, not at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetUserInformation_Result>("Usp_GetUserInformation", userIdParameter, creditMerchantIDParameter, creditTerminalIDParameter);
        }
    
        /// <summary>
        /// Runs USP_GetUserInfromation, which is a separate function import from
        /// Usp_GetUserInformation, with its own result type and a single parameter named "userid".
        /// The two names differ in spelling and case and are not interchangeable.
        /// </summary>
        public virtual ObjectResult<USP_GetUserInfromation_Result> USP_GetUserInfromation(Nullable<int> userid)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            // The returned ObjectResult can be enumerated only once, so a caller that needs the
            // rows twice must first copy them into a list.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserInfromation_Result>("USP_GetUserInfromation", useridParameter);
        }
    
        /// <summary>
        /// Runs usp_GetUserNotification with a parent user id and a nullable flag, and yields
        /// usp_GetUserNotification_Result rows.
        /// </summary>
        public virtual ObjectResult<usp_GetUserNotification_Result> usp_GetUserNotification(Nullable<int> parentUserId, Nullable<bool> isStockAlertEOD)
        {
            var parentUserIdParameter = parentUserId.HasValue ?
                new ObjectParameter("ParentUserId", parentUserId) :
                new ObjectParameter("ParentUserId", typeof(int));
    
            // A Nullable<bool> that holds false still has a value, so it is sent as false. Only a
            // null argument becomes a typed null bool, so false and null reach the function as
            // different inputs.
            var isStockAlertEODParameter = isStockAlertEOD.HasValue ?
                new ObjectParameter("IsStockAlertEOD", isStockAlertEOD) :
                new ObjectParameter("IsStockAlertEOD", typeof(bool));
    
            // Parameters are passed in the same order as the method's arguments, ParentUserId then
            // IsStockAlertEOD.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUserNotification_Result>("usp_GetUserNotification", parentUserIdParameter, isStockAlertEODParameter);
        }
    
        /// <summary>
        /// Runs usp_GetUserPermission with three strings and one nullable int. Arguments stay
        /// positional: merchantId, userId, terminalId, then type. Because three of them are
        /// strings, swapping two string arguments at a call site still compiles.
        /// </summary>
        public virtual ObjectResult<usp_GetUserPermission_Result> usp_GetUserPermission(string merchantId, Nullable<int> userId, string terminalId, string type)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var terminalIdParameter = terminalId != null ?
                new ObjectParameter("TerminalId", terminalId) :
                new ObjectParameter("TerminalId", typeof(string));
    
            // The type argument is forwarded unchanged. Its allowed values are not checked here,
            // and any check is left to the stored function.
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            // Parameter order here matches the signature: MerchantId, UserId, TerminalId, Type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUserPermission_Result>("usp_GetUserPermission", merchantIdParameter, userIdParameter, terminalIdParameter, typeParameter);
        }
    
        /// <summary>
        /// Runs USP_GetUserTaxDetailsForRestaurant for a single user id and yields
        /// USP_GetUserTaxDetailsForRestaurant_Result rows.
        /// </summary>
        public virtual ObjectResult<USP_GetUserTaxDetailsForRestaurant_Result> USP_GetUserTaxDetailsForRestaurant(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // When userId is null the function still runs, receiving a null int, and the rows it
            // returns for that case depend entirely on the function.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserTaxDetailsForRestaurant_Result>("USP_GetUserTaxDetailsForRestaurant", userIdParameter);
        }
    
        /// <summary>
        /// Runs usp_GetValidUserToken and yields one plain string per returned row, with no complex
        /// result type. If no row comes back, the caller sees an empty sequence rather than null.
        /// </summary>
        public virtual ObjectResult<string> usp_GetValidUserToken(Nullable<int> userId, string token)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // The token string is sent exactly as given, with no trimming or case change, and an
            // empty token is sent as an empty string.
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));
    
            // ExecuteFunction<string> maps each row's single value to a string.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetValidUserToken", userIdParameter, tokenParameter);
        }
    
        /// <summary>
        /// Runs USP_GetWhatsappTemplate filtered only by an application name, and yields
        /// USP_GetWhatsappTemplate_Result rows.
        /// </summary>
        public virtual ObjectResult<USP_GetWhatsappTemplate_Result> USP_GetWhatsappTemplate(string applicationName)
        {
            var applicationNameParameter = applicationName != null ?
                new ObjectParameter("ApplicationName", applicationName) :
                new ObjectParameter("ApplicationName", typeof(string));
    
            // A null applicationName is sent as a typed null string rather than being rejected.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetWhatsappTemplate_Result>("USP_GetWhatsappTemplate", applicationNameParameter);
        }
    
        /// <summary>
        /// Runs Usp_GiftCardHeaderDetail with two flags, two user ids and an optional date range.
        /// The method does not check that startDate precedes endDate, or that dates are supplied
        /// when dateRanges is true. All six values are forwarded as given.
        /// </summary>
        public virtual ObjectResult<Usp_GiftCardHeaderDetail_Result> Usp_GiftCardHeaderDetail(Nullable<bool> isSubUser, Nullable<int> userID, Nullable<int> parentUserID, Nullable<bool> dateRanges, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var parentUserIDParameter = parentUserID.HasValue ?
                new ObjectParameter("ParentUserID", parentUserID) :
                new ObjectParameter("ParentUserID", typeof(int));
    
            // The dateRanges flag and the two dates are independent arguments here, so a call can
            // pass dateRanges=false together with dates, or true with null dates.
            var dateRangesParameter = dateRanges.HasValue ?
                new ObjectParameter("DateRanges", dateRanges) :
                new ObjectParameter("DateRanges", typeof(bool));
    
            // DateTime values pass through unchanged, with no time-zone conversion or truncation
            // to the day.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // Six parameters go in signature order: IsSubUser, UserID, ParentUserID, DateRanges,
            // StartDate, EndDate.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GiftCardHeaderDetail_Result>("Usp_GiftCardHeaderDetail", isSubUserParameter, userIDParameter, parentUserIDParameter, dateRangesParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Runs USP_GiftCardManagerReport for one user over a date span. The parameter names are
        /// sent in lower case ("userid", "startdate", "enddate"), and those strings must match the
        /// names the function import declares.
        /// </summary>
        public virtual ObjectResult<USP_GiftCardManagerReport_Result> USP_GiftCardManagerReport(Nullable<int> userid, Nullable<System.DateTime> startdate, Nullable<System.DateTime> enddate)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            // A null start or end date becomes a typed null DateTime, so an open-ended range is
            // left to the function to interpret.
            var startdateParameter = startdate.HasValue ?
                new ObjectParameter("startdate", startdate) :
                new ObjectParameter("startdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            // Yields USP_GiftCardManagerReport_Result rows, which can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GiftCardManagerReport_Result>("USP_GiftCardManagerReport", useridParameter, startdateParameter, enddateParameter);
        }
    
        /// <summary>
        /// Runs usp_GiftCardTransactionInfo for one gift card account string and an optional date
        /// range. The account value is not normalised here.
        /// </summary>
        public virtual ObjectResult<usp_GiftCardTransactionInfo_Result> usp_GiftCardTransactionInfo(string giftCardAccount, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var giftCardAccountParameter = giftCardAccount != null ?
                new ObjectParameter("GiftCardAccount", giftCardAccount) :
                new ObjectParameter("GiftCardAccount", typeof(string));
    
            // Each date becomes a typed DateTime parameter, or a typed null when it is absent.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            // Yields usp_GiftCardTransactionInfo_Result rows, with parameters in signature order:
            // account, start date, end date.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GiftCardTransactionInfo_Result>("usp_GiftCardTransactionInfo", giftCardAccountParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Runs usp_GiftCardWebReport for a user, a start and end timestamp, and a merchantType
        /// string. All four values are forwarded unchanged, and a null in any of them becomes a
        /// typed null.
        /// </summary>
        public virtual ObjectResult<usp_GiftCardWebReport_Result> usp_GiftCardWebReport(Nullable<int> userId, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime, string merchantType)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("startDateTime", startDateTime) :
                new ObjectParameter("startDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("endDateTime", endDateTime) :
                new ObjectParameter("endDateTime", typeof(System.DateTime));
    
            // merchantType is a free string whose accepted values are decided by the function, not
            // checked here.
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("merchantType", merchantType) :
                new ObjectParameter("merchantType", typeof(string));
    
            // Yields usp_GiftCardWebReport_Result rows, with parameters in signature order.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GiftCardWebReport_Result>("usp_GiftCardWebReport", userIdParameter, startDateTimeParameter, endDateTimeParameter, merchantTypeParameter);
        }
    
        /// <summary>
        /// Writes one response record through USP_Insert_AMXResponse from 43 arguments: one
        /// nullable int, one nullable DateTime and 41 strings. The strings are positional and share
        /// a type, so putting two of them in the wrong order still compiles and stores values in
        /// the wrong columns. Keep call sites aligned with this signature.
        /// </summary>
        public virtual int USP_Insert_AMXResponse(Nullable<int> transactionID, string detailRecordType, string sellerID, string industrySENumber, string clientDefined, string elvibexSignDate, string sellerDBA, string filler, string sellerRegionCode, string filler1, string merchantCategoryCode, string filler2, string disposition, string salesChannelIndicator, string salesChannelName, string salesRepresentativeID, string iSORegistrationNumber, string jCBOfferIndicator, string filler3, string sellersCountryCode, string sellerIDErrorFlag, string industrySENumberErrorFlag, string elvibexSignDateErrorFlag, string sellerDBAErrorFlag, string sellerRegionCodeErrorFlag, string sellerCountryCodeErrorFlag, string sellerMerchantCategoryCodeErrorFlag, string dispositionCodeErrorFlag, string salesChannelIndicatorErrorFlag, string salesChannelNameErrorFlag, string salesRepresentativeIDErrorFlag, string iSORegistrationNumberErrorFlag, string jCBOfferIndicatorErrorFlag, string filler4, string additionalResponseData, string processingCode, string messageTypeID, Nullable<System.DateTime> dateLocalTransaction, string elvibexTranscionId, string retrievalReferenceNumber, string approvalCode, string emvData, string posData)
        {
            // TransactionID is the only integer argument. A null here is sent as a typed null int,
            // and any rule that it must be present is left to the function.
            var transactionIDParameter = transactionID.HasValue ?
                new ObjectParameter("TransactionID", transactionID) :
                new ObjectParameter("TransactionID", typeof(int));
    
            // Each string argument below follows the same rule: null becomes a typed null string,
            // and any other value, including an empty string, is sent exactly as given, with no
            // padding or length check.
            var detailRecordTypeParameter = detailRecordType != null ?
                new ObjectParameter("DetailRecordType", detailRecordType) :
                new ObjectParameter("DetailRecordType", typeof(string));
    
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            var industrySENumberParameter = industrySENumber != null ?
                new ObjectParameter("IndustrySENumber", industrySENumber) :
                new ObjectParameter("IndustrySENumber", typeof(string));
    
            // ClientDefined is forwarded as received. Its content is not interpreted in this
            // layer.
            var clientDefinedParameter = clientDefined != null ?
                new ObjectParameter("ClientDefined", clientDefined) :
                new ObjectParameter("ClientDefined", typeof(string));
    
            // ElvibexSignDate goes across as a string, not a DateTime. Its format is whatever the
            // caller supplies, and no parsing happens in this layer.
            var elvibexSignDateParameter = elvibexSignDate != null ?
                new ObjectParameter("ElvibexSignDate", elvibexSignDate) :
                new ObjectParameter("ElvibexSignDate", typeof(string));
    
            // SellerDBA is passed as given, with no trimming applied.
            var sellerDBAParameter = sellerDBA != null ?
                new ObjectParameter("SellerDBA", sellerDBA) :
                new ObjectParameter("SellerDBA", typeof(string));
    
            // Filler, Filler1, Filler2, Filler3 and Filler4 are separate parameters. Each must
            // still be supplied in its own position, even if callers have no value and pass null.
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
    
            // Disposition is a string here, so any code value is forwarded without being checked
            // against a list.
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
    
            // The parameter names sent to the function are the argument names with a capital first
            // letter, for example iSORegistrationNumber becoming "ISORegistrationNumber".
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
    
            // This starts the run of per-field error flags, thirteen in all from SellerIDErrorFlag
            // through JCBOfferIndicatorErrorFlag. Each flag is a free string, and nothing here
            // ties a flag's value to whether its field is null.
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
    
            // This flag's name uses "SellerCountryCode", while the field parameter above is
            // "SellersCountryCode". Each string is sent exactly as written, so renaming either one
            // requires the matching change in the function import.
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
    
            // AdditionalResponseData is forwarded as one string, with no parsing or size limit
            // applied in this method.
            var additionalResponseDataParameter = additionalResponseData != null ?
                new ObjectParameter("AdditionalResponseData", additionalResponseData) :
                new ObjectParameter("AdditionalResponseData", typeof(string));
    
            var processingCodeParameter = processingCode != null ?
                new ObjectParameter("ProcessingCode", processingCode) :
                new ObjectParameter("ProcessingCode", typeof(string));
    
            // MessageTypeID is sent as a string, so any leading zeros in it are kept.
            var messageTypeIDParameter = messageTypeID != null ?
                new ObjectParameter("MessageTypeID", messageTypeID) :
                new ObjectParameter("MessageTypeID", typeof(string));
    
            // DateLocalTransaction is the only typed date in this insert, while ElvibexSignDate is a
            // string. Do not pass a formatted string to this argument.
            var dateLocalTransactionParameter = dateLocalTransaction.HasValue ?
                new ObjectParameter("DateLocalTransaction", dateLocalTransaction) :
                new ObjectParameter("DateLocalTransaction", typeof(System.DateTime));
    
            // ElvibexTranscionId is passed as a string, and the parameter name is used exactly as
            // spelled in the argument list.
            var elvibexTranscionIdParameter = elvibexTranscionId != null ?
                new ObjectParameter("ElvibexTranscionId", elvibexTranscionId) :
                new ObjectParameter("ElvibexTranscionId", typeof(string));
    
            var retrievalReferenceNumberParameter = retrievalReferenceNumber != null ?
                new ObjectParameter("RetrievalReferenceNumber", retrievalReferenceNumber) :
                new ObjectParameter("RetrievalReferenceNumber", typeof(string));
    
            var approvalCodeParameter = approvalCode != null ?
                new ObjectParameter("ApprovalCode", approvalCode) :
                new ObjectParameter("ApprovalCode", typeof(string));
    
            // EmvData and PosData are sent as opaque strings. Any encoding they carry is decided
            // by the caller, not checked here.
            var emvDataParameter = emvData != null ?
                new ObjectParameter("EmvData", emvData) :
                new ObjectParameter("EmvData", typeof(string));
    
            var posDataParameter = posData != null ?
                new ObjectParameter("PosData", posData) :
                new ObjectParameter("PosData", typeof(string));
    
            // The non-generic ExecuteFunction returns an int reported by the provider for the
            // command, with no result rows. To add a field, it has to be added to the signature,
            // given a parameter block and placed in this list at the position the function import
            // declares.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Insert_AMXResponse", transactionIDParameter, detailRecordTypeParameter, sellerIDParameter, industrySENumberParameter, clientDefinedParameter, elvibexSignDateParameter, sellerDBAParameter, fillerParameter, sellerRegionCodeParameter, filler1Parameter, merchantCategoryCodeParameter, filler2Parameter, dispositionParameter, salesChannelIndicatorParameter, salesChannelNameParameter, salesRepresentativeIDParameter, iSORegistrationNumberParameter, jCBOfferIndicatorParameter, filler3Parameter, sellersCountryCodeParameter, sellerIDErrorFlagParameter, industrySENumberErrorFlagParameter, elvibexSignDateErrorFlagParameter, sellerDBAErrorFlagParameter, sellerRegionCodeErrorFlagParameter, sellerCountryCodeErrorFlagParameter, sellerMerchantCategoryCodeErrorFlagParameter, dispositionCodeErrorFlagParameter, salesChannelIndicatorErrorFlagParameter, salesChannelNameErrorFlagParameter, salesRepresentativeIDErrorFlagParameter, iSORegistrationNumberErrorFlagParameter, jCBOfferIndicatorErrorFlagParameter, filler4Parameter, additionalResponseDataParameter, processingCodeParameter, messageTypeIDParameter, dateLocalTransactionParameter, elvibexTranscionIdParameter, retrievalReferenceNumberParameter, approvalCodeParameter, emvDataParameter, posDataParameter);
        }
    }
}
