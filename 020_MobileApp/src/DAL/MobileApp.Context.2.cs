/*
 * Exposes database stored procedures as methods on the Entity Framework context, so callers run a
 * procedure with an ordinary C# call instead of writing SQL. Each method turns its arguments into
 * ObjectParameter objects: a present value is stored as the value, and a null argument becomes a
 * parameter that carries only its CLR type, so the procedure gets NULL. The parameters then go to
 * the underlying ObjectContext's ExecuteFunction. Methods with ObjectResult<T> return the
 * procedure's rows mapped to a result type, and methods with int return the count that the
 * non-generic ExecuteFunction reports. The methods share no fields beyond the context itself.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class MobileApp_Entities : DbContext
    {
        /// <summary>
        /// Runs Usp_GiftCardHeaderDetail with six optional filters and returns its rows as
        /// Usp_GiftCardHeaderDetail_Result objects. All six arguments are nullable, and the method
        /// checks none of them. Any combination, including all null, is passed on for the procedure
        /// to handle. The method is virtual, so a derived context can replace it.
        /// </summary>
        public virtual ObjectResult<Usp_GiftCardHeaderDetail_Result> Usp_GiftCardHeaderDetail(Nullable<bool> isSubUser, Nullable<int> userID, Nullable<int> parentUserID, Nullable<bool> dateRanges, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            // For example, isSubUser = true becomes ObjectParameter("IsSubUser", true). With
            // isSubUser = null, the branch instead builds a parameter typed bool with no value,
            // and the procedure receives NULL rather than false.
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var parentUserIDParameter = parentUserID.HasValue ?
                new ObjectParameter("ParentUserID", parentUserID) :
                new ObjectParameter("ParentUserID", typeof(int));
    
            // dateRanges is sent on its own. The wrapper does not clear or check StartDate and
            // EndDate based on it, so any link between the flag and the two dates is up to the
            // procedure.
            var dateRangesParameter = dateRanges.HasValue ?
                new ObjectParameter("DateRanges", dateRanges) :
                new ObjectParameter("DateRanges", typeof(bool));
    
            // Both dates go through unchanged. The wrapper neither checks that startDate is before
            // endDate nor strips the time of day, so the bounds the procedure sees are exactly the
            // DateTime values given.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // The generic ExecuteFunction maps each returned row onto
            // Usp_GiftCardHeaderDetail_Result. The ObjectResult it hands back is read as it is
            // enumerated and can be enumerated only once, so a caller who needs the rows twice
            // should copy them into a list first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GiftCardHeaderDetail_Result>("Usp_GiftCardHeaderDetail", isSubUserParameter, userIDParameter, parentUserIDParameter, dateRangesParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Runs usp_GiftCardTransactionInfo for one account string and an optional date window, and
        /// returns the rows as usp_GiftCardTransactionInfo_Result objects.
        /// </summary>
        public virtual ObjectResult<usp_GiftCardTransactionInfo_Result> usp_GiftCardTransactionInfo(string giftCardAccount, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            // Strings are tested with != null, not for emptiness. An empty account string is sent
            // as an empty value, while null is sent as NULL, and the procedure may treat the two
            // differently.
            var giftCardAccountParameter = giftCardAccount != null ?
                new ObjectParameter("GiftCardAccount", giftCardAccount) :
                new ObjectParameter("GiftCardAccount", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // This parameter is named "endDate" with a lowercase first letter, while "StartDate"
            // beside it is capitalised. Each ObjectParameter name has to match a parameter of the
            // function import, so the names are kept exactly as written.
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            // Only three parameters reach the procedure. Their types come from the value when one
            // is given and from the typeof argument when the value is null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GiftCardTransactionInfo_Result>("usp_GiftCardTransactionInfo", giftCardAccountParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Runs usp_GiftCardWebReport for a user, a start and end date-time and a merchant type
        /// string, and returns usp_GiftCardWebReport_Result rows. Every parameter name in this
        /// method begins with a lowercase letter.
        /// </summary>
        public virtual ObjectResult<usp_GiftCardWebReport_Result> usp_GiftCardWebReport(Nullable<int> userId, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime, string merchantType)
        {
            // userId = 7 becomes ObjectParameter("userId", 7). The nullable int is boxed as a
            // plain int, so the parameter type is int either way.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("startDateTime", startDateTime) :
                new ObjectParameter("startDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("endDateTime", endDateTime) :
                new ObjectParameter("endDateTime", typeof(System.DateTime));
    
            // merchantType is passed through as free text. The wrapper neither trims it nor checks
            // it against a list, so any string, including an empty one, reaches the procedure as
            // given.
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("merchantType", merchantType) :
                new ObjectParameter("merchantType", typeof(string));
    
            // The four parameters are passed together in one call. The returned ObjectResult is
            // tied to this context, so it should be read before the context is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GiftCardWebReport_Result>("usp_GiftCardWebReport", userIdParameter, startDateTimeParameter, endDateTimeParameter, merchantTypeParameter);
        }
    
        /// <summary>
        /// Stores one response record through USP_Insert_AMXResponse using 43 arguments.
        /// TransactionID is the only int, and apart from DateLocalTransaction the rest are strings.
        /// The method returns the count from ExecuteFunction rather than any rows, so the caller
        /// gets no generated key back from this call.
        /// </summary>
        public virtual int USP_Insert_AMXResponse(Nullable<int> transactionID, string detailRecordType, string sellerID, string industrySENumber, string clientDefined, string elvibexSignDate, string sellerDBA, string filler, string sellerRegionCode, string filler1, string merchantCategoryCode, string filler2, string disposition, string salesChannelIndicator, string salesChannelName, string salesRepresentativeID, string iSORegistrationNumber, string jCBOfferIndicator, string filler3, string sellersCountryCode, string sellerIDErrorFlag, string industrySENumberErrorFlag, string elvibexSignDateErrorFlag, string sellerDBAErrorFlag, string sellerRegionCodeErrorFlag, string sellerCountryCodeErrorFlag, string sellerMerchantCategoryCodeErrorFlag, string dispositionCodeErrorFlag, string salesChannelIndicatorErrorFlag, string salesChannelNameErrorFlag, string salesRepresentativeIDErrorFlag, string iSORegistrationNumberErrorFlag, string jCBOfferIndicatorErrorFlag, string filler4, string additionalResponseData, string processingCode, string messageTypeID, Nullable<System.DateTime> dateLocalTransaction, string elvibexTranscionId, string retrievalReferenceNumber, string approvalCode, string emvData, string posData)
        {
            // TransactionID is the only int parameter in this call. A null here is sent as NULL
            // rather than 0, so any link to an existing transaction row is left to the procedure
            // and the database.
            var transactionIDParameter = transactionID.HasValue ?
                new ObjectParameter("TransactionID", transactionID) :
                new ObjectParameter("TransactionID", typeof(int));
    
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
    
            // Filler through Filler4 are handled like every other string field: null becomes NULL,
            // and any other text, including blanks, is stored as given. The wrapper does no
            // padding or trimming.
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
    
            // "SellersCountryCode" has a plural "Sellers", while its flag below is
            // "SellerCountryCodeErrorFlag". Both names must match the mapping as they stand, so
            // neither can be renamed on its own.
            var sellersCountryCodeParameter = sellersCountryCode != null ?
                new ObjectParameter("SellersCountryCode", sellersCountryCode) :
                new ObjectParameter("SellersCountryCode", typeof(string));
    
            // The ErrorFlag fields from here through JCBOfferIndicatorErrorFlag are plain strings,
            // not bools. Whatever text the caller holds is stored, and the wrapper does not map
            // any value to true or false.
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
    
            // MessageTypeID and ProcessingCode are strings, so leading zeros in them survive.
            // Storing them as numbers would lose those zeros.
            var messageTypeIDParameter = messageTypeID != null ?
                new ObjectParameter("MessageTypeID", messageTypeID) :
                new ObjectParameter("MessageTypeID", typeof(string));
    
            // DateLocalTransaction is the only DateTime. Every other response field, including
            // ElvibexSignDate, travels as a string, exactly as received.
            var dateLocalTransactionParameter = dateLocalTransaction.HasValue ?
                new ObjectParameter("DateLocalTransaction", dateLocalTransaction) :
                new ObjectParameter("DateLocalTransaction", typeof(System.DateTime));
    
            // The parameter name keeps the spelling "ElvibexTranscionId" because it has to match the
            // mapping. The same spelling appears in the duplicate check below.
            var elvibexTranscionIdParameter = elvibexTranscionId != null ?
                new ObjectParameter("ElvibexTranscionId", elvibexTranscionId) :
                new ObjectParameter("ElvibexTranscionId", typeof(string));
    
            // RetrievalReferenceNumber, ApprovalCode, EmvData and PosData follow the same pattern:
            // each is sent as given when not null, and as a typed NULL otherwise.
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
    
            // The non-generic ExecuteFunction returns an int, the number of rows affected as
            // reported for the procedure. Its order of parameters matches the order in which they
            // are built above, so a new field should be added in both places.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Insert_AMXResponse", transactionIDParameter, detailRecordTypeParameter, sellerIDParameter, industrySENumberParameter, clientDefinedParameter, elvibexSignDateParameter, sellerDBAParameter, fillerParameter, sellerRegionCodeParameter, filler1Parameter, merchantCategoryCodeParameter, filler2Parameter, dispositionParameter, salesChannelIndicatorParameter, salesChannelNameParameter, salesRepresentativeIDParameter, iSORegistrationNumberParameter, jCBOfferIndicatorParameter, filler3Parameter, sellersCountryCodeParameter, sellerIDErrorFlagParameter, industrySENumberErrorFlagParameter, elvibexSignDateErrorFlagParameter, sellerDBAErrorFlagParameter, sellerRegionCodeErrorFlagParameter, sellerCountryCodeErrorFlagParameter, sellerMerchantCategoryCodeErrorFlagParameter, dispositionCodeErrorFlagParameter, salesChannelIndicatorErrorFlagParameter, salesChannelNameErrorFlagParameter, salesRepresentativeIDErrorFlagParameter, iSORegistrationNumberErrorFlagParameter, jCBOfferIndicatorErrorFlagParameter, filler4Parameter, additionalResponseDataParameter, processingCodeParameter, messageTypeIDParameter, dateLocalTransactionParameter, elvibexTranscionIdParameter, retrievalReferenceNumberParameter, approvalCodeParameter, emvDataParameter, posDataParameter);
        }
    
        /// <summary>
        /// Inserts one employee record through USP_InsertEmpData from ten arguments and returns the
        /// affected-row count. Each argument goes in unchanged, because the wrapper does no
        /// formatting, hashing or validation of its own.
        /// </summary>
        public virtual int USP_InsertEmpData(Nullable<int> empID, string empName, string gender, string emailId, string empPassword, string rollType, string toEmpName, string projectName, string teamName, Nullable<System.DateTime> createdDate)
        {
            // EmpID is passed in by the caller, not generated here. A null EmpID is sent as NULL,
            // and what the procedure then does with the key is up to it.
            var empIDParameter = empID.HasValue ?
                new ObjectParameter("EmpID", empID) :
                new ObjectParameter("EmpID", typeof(int));
    
            var empNameParameter = empName != null ?
                new ObjectParameter("EmpName", empName) :
                new ObjectParameter("EmpName", typeof(string));
    
            var genderParameter = gender != null ?
                new ObjectParameter("Gender", gender) :
                new ObjectParameter("Gender", typeof(string));
    
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            // EmpPassword is placed in the parameter exactly as received. Any change to its form
            // has to happen before this call or inside the procedure.
            var empPasswordParameter = empPassword != null ?
                new ObjectParameter("EmpPassword", empPassword) :
                new ObjectParameter("EmpPassword", typeof(string));
    
            var rollTypeParameter = rollType != null ?
                new ObjectParameter("RollType", rollType) :
                new ObjectParameter("RollType", typeof(string));
    
            var toEmpNameParameter = toEmpName != null ?
                new ObjectParameter("ToEmpName", toEmpName) :
                new ObjectParameter("ToEmpName", typeof(string));
    
            var projectNameParameter = projectName != null ?
                new ObjectParameter("ProjectName", projectName) :
                new ObjectParameter("ProjectName", typeof(string));
    
            var teamNameParameter = teamName != null ?
                new ObjectParameter("TeamName", teamName) :
                new ObjectParameter("TeamName", typeof(string));
    
            // A null createdDate reaches the procedure as NULL. The wrapper does not put in the
            // current time, so callers who want a timestamp must pass one.
            var createdDateParameter = createdDate.HasValue ?
                new ObjectParameter("CreatedDate", createdDate) :
                new ObjectParameter("CreatedDate", typeof(System.DateTime));
    
            // The ten parameters are listed in the same order as the method's arguments. The int
            // result is the affected-row count, not a new identity value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertEmpData", empIDParameter, empNameParameter, genderParameter, emailIdParameter, empPasswordParameter, rollTypeParameter, toEmpNameParameter, projectNameParameter, teamNameParameter, createdDateParameter);
        }
    
        /// <summary>
        /// Takes no arguments, yet unlike the other Insert methods it returns rows, typed as
        /// USP_InsertReoccurringType_Result. Whatever the procedure selects comes back to the
        /// caller.
        /// </summary>
        public virtual ObjectResult<USP_InsertReoccurringType_Result> USP_InsertReoccurringType()
        {
            // With no parameters, the call passes only the function name to the generic
            // ExecuteFunction.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_InsertReoccurringType_Result>("USP_InsertReoccurringType");
        }
    
        /// <summary>
        /// Inserts a task-list heading through USP_InsertTaskListHeading with the heading text, an
        /// employee id and a creation date, and returns the affected-row count.
        /// </summary>
        public virtual int USP_InsertTaskListHeading(string pdfHeading, Nullable<int> empId, Nullable<System.DateTime> createdDate)
        {
            var pdfHeadingParameter = pdfHeading != null ?
                new ObjectParameter("PdfHeading", pdfHeading) :
                new ObjectParameter("PdfHeading", typeof(string));
    
            var empIdParameter = empId.HasValue ?
                new ObjectParameter("EmpId", empId) :
                new ObjectParameter("EmpId", typeof(int));
    
            var createdDateParameter = createdDate.HasValue ?
                new ObjectParameter("CreatedDate", createdDate) :
                new ObjectParameter("CreatedDate", typeof(System.DateTime));
    
            // Each null argument here is sent as a typed NULL. A call with all three null still
            // runs the procedure.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertTaskListHeading", pdfHeadingParameter, empIdParameter, createdDateParameter);
        }
    
        /// <summary>
        /// Sends a Twilio account id and auth token to USP_InsertTwilioCredentials as two string
        /// parameters and returns the affected-row count. Either value may be null and is then sent
        /// as NULL.
        /// </summary>
        public virtual int USP_InsertTwilioCredentials(string twilioAccountId, string twilioAuthToken)
        {
            var twilioAccountIdParameter = twilioAccountId != null ?
                new ObjectParameter("TwilioAccountId", twilioAccountId) :
                new ObjectParameter("TwilioAccountId", typeof(string));
    
            var twilioAuthTokenParameter = twilioAuthToken != null ?
                new ObjectParameter("TwilioAuthToken", twilioAuthToken) :
                new ObjectParameter("TwilioAuthToken", typeof(string));
    
            // Both strings reach the procedure unchanged, because the wrapper does no encoding of
            // its own.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertTwilioCredentials", twilioAccountIdParameter, twilioAuthTokenParameter);
        }
    
        /// <summary>
        /// Records a stock change for a modifier through usp_InventoryModifierStock. It identifies
        /// the source of the change by a ReferenceID together with a ReferenceTable name.
        /// </summary>
        public virtual int usp_InventoryModifierStock(Nullable<int> modifierId, Nullable<int> quantity, Nullable<int> referenceID, string referenceTable, Nullable<System.DateTime> stockDateTime)
        {
            var modifierIdParameter = modifierId.HasValue ?
                new ObjectParameter("ModifierId", modifierId) :
                new ObjectParameter("ModifierId", typeof(int));
    
            // Quantity is any int the caller passes, including zero or a negative number. The
            // wrapper does no range check, so the sign means whatever the procedure makes of it.
            var quantityParameter = quantity.HasValue ?
                new ObjectParameter("Quantity", quantity) :
                new ObjectParameter("Quantity", typeof(int));
    
            // ReferenceID and ReferenceTable are built independently. Nothing here requires both
            // to be set together, so one can arrive as NULL while the other holds a value.
            var referenceIDParameter = referenceID.HasValue ?
                new ObjectParameter("ReferenceID", referenceID) :
                new ObjectParameter("ReferenceID", typeof(int));
    
            var referenceTableParameter = referenceTable != null ?
                new ObjectParameter("ReferenceTable", referenceTable) :
                new ObjectParameter("ReferenceTable", typeof(string));
    
            var stockDateTimeParameter = stockDateTime.HasValue ?
                new ObjectParameter("StockDateTime", stockDateTime) :
                new ObjectParameter("StockDateTime", typeof(System.DateTime));
    
            // The returned int is the affected-row count, so a caller can check whether the
            // procedure touched any rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_InventoryModifierStock", modifierIdParameter, quantityParameter, referenceIDParameter, referenceTableParameter, stockDateTimeParameter);
        }
    
        /// <summary>
        /// Has the same shape as usp_InventoryModifierStock, but its first parameter is ItemId
        /// instead of ModifierId and it runs usp_InventoryStock.
        /// </summary>
        public virtual int usp_InventoryStock(Nullable<int> itemId, Nullable<int> quantity, Nullable<int> referenceID, string referenceTable, Nullable<System.DateTime> stockDateTime)
        {
            var itemIdParameter = itemId.HasValue ?
                new ObjectParameter("ItemId", itemId) :
                new ObjectParameter("ItemId", typeof(int));
    
            var quantityParameter = quantity.HasValue ?
                new ObjectParameter("Quantity", quantity) :
                new ObjectParameter("Quantity", typeof(int));
    
            var referenceIDParameter = referenceID.HasValue ?
                new ObjectParameter("ReferenceID", referenceID) :
                new ObjectParameter("ReferenceID", typeof(int));
    
            var referenceTableParameter = referenceTable != null ?
                new ObjectParameter("ReferenceTable", referenceTable) :
                new ObjectParameter("ReferenceTable", typeof(string));
    
            // A null stockDateTime is sent as NULL. The wrapper supplies no current time in its
            // place.
            var stockDateTimeParameter = stockDateTime.HasValue ?
                new ObjectParameter("StockDateTime", stockDateTime) :
                new ObjectParameter("StockDateTime", typeof(System.DateTime));
    
            // Five parameters are passed in argument order. The int result is the affected-row
            // count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_InventoryStock", itemIdParameter, quantityParameter, referenceIDParameter, referenceTableParameter, stockDateTimeParameter);
        }
    
        /// <summary>
        /// Duplicate check on the card-network transaction id, run before a response is stored with
        /// USP_Insert_AMXResponse. The parameter name begins with a lowercase letter, unlike the
        /// insert's "ElvibexTranscionId". Each must match its own mapping.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_IsElvibexTransactionIdIsAlreadyExists(string elvibexTranscionId)
        {
            // A null id is sent as NULL rather than as an empty string, so the check then runs
            // against NULL.
            var elvibexTranscionIdParameter = elvibexTranscionId != null ?
                new ObjectParameter("elvibexTranscionId", elvibexTranscionId) :
                new ObjectParameter("elvibexTranscionId", typeof(string));
    
            // Each row is a single nullable int, and the ObjectResult can be enumerated only once.
            // A caller usually reads the first element, which may be null or missing if the
            // procedure returns no row.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_IsElvibexTransactionIdIsAlreadyExists", elvibexTranscionIdParameter);
        }
    
        /// <summary>
        /// Runs USP_LargeSingletransaction with no parameters and returns its rows as
        /// USP_LargeSingletransaction_Result objects.
        /// </summary>
        public virtual ObjectResult<USP_LargeSingletransaction_Result> USP_LargeSingletransaction()
        {
            // Takes no filters: any selection of rows is made inside the procedure, and this
            // wrapper only maps the rows it returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_LargeSingletransaction_Result>("USP_LargeSingletransaction");
        }
    }
}
