/*
 * Passes a card transaction's details to the stored procedure USP_TransactionInfo and a host
 * response's fields to USP_TransactionResponse, through this DbContext. Each method builds one
 * ObjectParameter per argument, in the same way each time. A non-null argument becomes a parameter
 * that carries its value. A null argument becomes a parameter that carries only the CLR type, so
 * the procedure gets a typed database null. The parameters then go to the ObjectContext behind
 * this DbContext, reached through IObjectContextAdapter, which runs the function import of the
 * same name. Only USP_TransactionInfo takes a caller-built ObjectParameter, transactionID, through
 * which the procedure can hand a value back.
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
        /// Sends one transaction's fields to USP_TransactionInfo and returns the integer that
        /// ExecuteFunction reports. Every argument except transactionID is nullable or a string,
        /// and any of them may be left null. Callers must build transactionID themselves with the
        /// name and type the import declares for it. After the call they read its Value, because
        /// the id does not come back as the return value. The method is virtual, so a subclass or a
        /// test double can replace the database call.
        /// </summary>
        public virtual int USP_TransactionInfo(Nullable<int> userId, string date, string time, string host, string merchantID, string terminalID, string authCode, Nullable<double> transactionAmount, Nullable<double> salesTax, Nullable<double> muncipalTax, Nullable<double> serviceTax, Nullable<double> total, string orderNumber, string approvedOrDeclinedMessage, Nullable<int> systemTrace, string transactionType, string paymentMode, string countryCode, string posEntryPinCapabilityMode, Nullable<double> additionalAmount, Nullable<System.DateTime> transactionDateTime, string invoiceNumber, string firstName, string lastName, string eMailId, string description, string companyName, string cardIssuer, string cardNumber, Nullable<decimal> stateTaxPercent, Nullable<decimal> municipalTaxPercent, Nullable<decimal> serviceTaxPercent, Nullable<double> nonTaxableTransAmount, Nullable<bool> isSettled, string deviceSerialNo, string deviceModel, string actualCardType, string actualCardIssuer, string accountNumber, string cardExpiryDate, string cardEntryMode, string aID, string aPPLabel, string iAD, string tVR, string tSI, Nullable<int> pinFlag, string applicationType, string debitType, Nullable<int> cardBinRange, Nullable<int> merchantTypeId, string iPAddress, string additionalResponseData, string processingCode, string messageTypeID, Nullable<System.DateTime> dateLocalTransaction, string elvibexTranscionId, string retrievalReferenceNumber, string approvalCode, string emvData, string posData, Nullable<bool> isElvibex, Nullable<double> reducedStateTax, Nullable<decimal> foodTransactionAmount, Nullable<decimal> tipAmount, string acquirerRefData, Nullable<int> iVULotoID, ObjectParameter transactionID)
        {
            // The pattern used for every argument: with userId = 42 the parameter carries the
            // value 42. With userId = null it becomes ObjectParameter("UserId", typeof(int)),
            // which has no value but still tells the provider the parameter is an int. Without the
            // type, a null parameter could not be sent.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // Strings are tested only for null. An empty string "" still takes the first branch
            // and reaches the procedure as an empty value, not as a database null. The same holds
            // for every string argument in both methods.
            var dateParameter = date != null ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(string));
    
            var timeParameter = time != null ?
                new ObjectParameter("Time", time) :
                new ObjectParameter("Time", typeof(string));
    
            var hostParameter = host != null ?
                new ObjectParameter("Host", host) :
                new ObjectParameter("Host", typeof(string));
    
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var terminalIDParameter = terminalID != null ?
                new ObjectParameter("TerminalID", terminalID) :
                new ObjectParameter("TerminalID", typeof(string));
    
            var authCodeParameter = authCode != null ?
                new ObjectParameter("AuthCode", authCode) :
                new ObjectParameter("AuthCode", typeof(string));
    
            // Money amounts such as TransactionAmount are double here. A zero amount has a value
            // and is sent as 0. Only a missing amount, with HasValue false, is sent as a null
            // typed as double.
            var transactionAmountParameter = transactionAmount.HasValue ?
                new ObjectParameter("TransactionAmount", transactionAmount) :
                new ObjectParameter("TransactionAmount", typeof(double));
    
            var salesTaxParameter = salesTax.HasValue ?
                new ObjectParameter("SalesTax", salesTax) :
                new ObjectParameter("SalesTax", typeof(double));
    
            var muncipalTaxParameter = muncipalTax.HasValue ?
                new ObjectParameter("MuncipalTax", muncipalTax) :
                new ObjectParameter("MuncipalTax", typeof(double));
    
            var serviceTaxParameter = serviceTax.HasValue ?
                new ObjectParameter("ServiceTax", serviceTax) :
                new ObjectParameter("ServiceTax", typeof(double));
    
            // Total is passed as the caller gives it; this method does not add up
            // TransactionAmount and the tax arguments to check or derive it.
            var totalParameter = total.HasValue ?
                new ObjectParameter("Total", total) :
                new ObjectParameter("Total", typeof(double));
    
            var orderNumberParameter = orderNumber != null ?
                new ObjectParameter("OrderNumber", orderNumber) :
                new ObjectParameter("OrderNumber", typeof(string));
    
            var approvedOrDeclinedMessageParameter = approvedOrDeclinedMessage != null ?
                new ObjectParameter("ApprovedOrDeclinedMessage", approvedOrDeclinedMessage) :
                new ObjectParameter("ApprovedOrDeclinedMessage", typeof(string));
    
            // SystemTrace is an int in this procedure, while USP_TransactionResponse takes a
            // parameter of the same name as a string. A value read from one method's arguments
            // must be converted before it is passed to the other.
            var systemTraceParameter = systemTrace.HasValue ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(int));
    
            var transactionTypeParameter = transactionType != null ?
                new ObjectParameter("TransactionType", transactionType) :
                new ObjectParameter("TransactionType", typeof(string));
    
            var paymentModeParameter = paymentMode != null ?
                new ObjectParameter("PaymentMode", paymentMode) :
                new ObjectParameter("PaymentMode", typeof(string));
    
            var countryCodeParameter = countryCode != null ?
                new ObjectParameter("CountryCode", countryCode) :
                new ObjectParameter("CountryCode", typeof(string));
    
            var posEntryPinCapabilityModeParameter = posEntryPinCapabilityMode != null ?
                new ObjectParameter("PosEntryPinCapabilityMode", posEntryPinCapabilityMode) :
                new ObjectParameter("PosEntryPinCapabilityMode", typeof(string));
    
            var additionalAmountParameter = additionalAmount.HasValue ?
                new ObjectParameter("AdditionalAmount", additionalAmount) :
                new ObjectParameter("AdditionalAmount", typeof(double));
    
            // TransactionDateTime is a typed DateTime, while the Date and Time arguments above are
            // separate strings. Both forms are passed through unchanged, and this method does not
            // check that they agree.
            var transactionDateTimeParameter = transactionDateTime.HasValue ?
                new ObjectParameter("TransactionDateTime", transactionDateTime) :
                new ObjectParameter("TransactionDateTime", typeof(System.DateTime));
    
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            var firstNameParameter = firstName != null ?
                new ObjectParameter("FirstName", firstName) :
                new ObjectParameter("FirstName", typeof(string));
    
            var lastNameParameter = lastName != null ?
                new ObjectParameter("LastName", lastName) :
                new ObjectParameter("LastName", typeof(string));
    
            var eMailIdParameter = eMailId != null ?
                new ObjectParameter("EMailId", eMailId) :
                new ObjectParameter("EMailId", typeof(string));
    
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));
    
            var companyNameParameter = companyName != null ?
                new ObjectParameter("CompanyName", companyName) :
                new ObjectParameter("CompanyName", typeof(string));
    
            var cardIssuerParameter = cardIssuer != null ?
                new ObjectParameter("CardIssuer", cardIssuer) :
                new ObjectParameter("CardIssuer", typeof(string));
    
            // The card number string is sent exactly as given, with no trimming or reformatting in
            // this method.
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));
    
            // The three tax percentages are decimal, while the tax amounts above are double. The
            // typeof in each null branch has to name the same type as the argument, or the typed
            // null would not match the non-null case.
            var stateTaxPercentParameter = stateTaxPercent.HasValue ?
                new ObjectParameter("StateTaxPercent", stateTaxPercent) :
                new ObjectParameter("StateTaxPercent", typeof(decimal));
    
            var municipalTaxPercentParameter = municipalTaxPercent.HasValue ?
                new ObjectParameter("MunicipalTaxPercent", municipalTaxPercent) :
                new ObjectParameter("MunicipalTaxPercent", typeof(decimal));
    
            var serviceTaxPercentParameter = serviceTaxPercent.HasValue ?
                new ObjectParameter("ServiceTaxPercent", serviceTaxPercent) :
                new ObjectParameter("ServiceTaxPercent", typeof(decimal));
    
            // NonTaxableTransAmount follows the double pattern of the other amounts. Zero and null
            // stay distinct: 0 is sent as a value, and null is sent as a typed null.
            var nonTaxableTransAmountParameter = nonTaxableTransAmount.HasValue ?
                new ObjectParameter("NonTaxableTransAmount", nonTaxableTransAmount) :
                new ObjectParameter("NonTaxableTransAmount", typeof(double));
    
            // A null isSettled reaches the procedure as a database null, not as false; the same
            // holds for isElvibex.
            var isSettledParameter = isSettled.HasValue ?
                new ObjectParameter("IsSettled", isSettled) :
                new ObjectParameter("IsSettled", typeof(bool));
    
            var deviceSerialNoParameter = deviceSerialNo != null ?
                new ObjectParameter("DeviceSerialNo", deviceSerialNo) :
                new ObjectParameter("DeviceSerialNo", typeof(string));
    
            var deviceModelParameter = deviceModel != null ?
                new ObjectParameter("DeviceModel", deviceModel) :
                new ObjectParameter("DeviceModel", typeof(string));
    
            var actualCardTypeParameter = actualCardType != null ?
                new ObjectParameter("ActualCardType", actualCardType) :
                new ObjectParameter("ActualCardType", typeof(string));
    
            var actualCardIssuerParameter = actualCardIssuer != null ?
                new ObjectParameter("ActualCardIssuer", actualCardIssuer) :
                new ObjectParameter("ActualCardIssuer", typeof(string));
    
            var accountNumberParameter = accountNumber != null ?
                new ObjectParameter("AccountNumber", accountNumber) :
                new ObjectParameter("AccountNumber", typeof(string));
    
            var cardExpiryDateParameter = cardExpiryDate != null ?
                new ObjectParameter("CardExpiryDate", cardExpiryDate) :
                new ObjectParameter("CardExpiryDate", typeof(string));
    
            var cardEntryModeParameter = cardEntryMode != null ?
                new ObjectParameter("CardEntryMode", cardEntryMode) :
                new ObjectParameter("CardEntryMode", typeof(string));
    
            var aIDParameter = aID != null ?
                new ObjectParameter("AID", aID) :
                new ObjectParameter("AID", typeof(string));
    
            var aPPLabelParameter = aPPLabel != null ?
                new ObjectParameter("APPLabel", aPPLabel) :
                new ObjectParameter("APPLabel", typeof(string));
    
            var iADParameter = iAD != null ?
                new ObjectParameter("IAD", iAD) :
                new ObjectParameter("IAD", typeof(string));
    
            var tVRParameter = tVR != null ?
                new ObjectParameter("TVR", tVR) :
                new ObjectParameter("TVR", typeof(string));
    
            var tSIParameter = tSI != null ?
                new ObjectParameter("TSI", tSI) :
                new ObjectParameter("TSI", typeof(string));
    
            // PinFlag is an int rather than a bool, so any integer the caller supplies is sent as
            // is. This method applies no range check.
            var pinFlagParameter = pinFlag.HasValue ?
                new ObjectParameter("PinFlag", pinFlag) :
                new ObjectParameter("PinFlag", typeof(int));
    
            var applicationTypeParameter = applicationType != null ?
                new ObjectParameter("ApplicationType", applicationType) :
                new ObjectParameter("ApplicationType", typeof(string));
    
            var debitTypeParameter = debitType != null ?
                new ObjectParameter("DebitType", debitType) :
                new ObjectParameter("DebitType", typeof(string));
    
            // CardBinRange and MerchantTypeId are ints. A value too large for int must be handled
            // by the caller before this point, because the argument type cannot hold it.
            var cardBinRangeParameter = cardBinRange.HasValue ?
                new ObjectParameter("CardBinRange", cardBinRange) :
                new ObjectParameter("CardBinRange", typeof(int));
    
            var merchantTypeIdParameter = merchantTypeId.HasValue ?
                new ObjectParameter("MerchantTypeId", merchantTypeId) :
                new ObjectParameter("MerchantTypeId", typeof(int));
    
            var iPAddressParameter = iPAddress != null ?
                new ObjectParameter("IPAddress", iPAddress) :
                new ObjectParameter("IPAddress", typeof(string));
    
            var additionalResponseDataParameter = additionalResponseData != null ?
                new ObjectParameter("AdditionalResponseData", additionalResponseData) :
                new ObjectParameter("AdditionalResponseData", typeof(string));
    
            var processingCodeParameter = processingCode != null ?
                new ObjectParameter("ProcessingCode", processingCode) :
                new ObjectParameter("ProcessingCode", typeof(string));
    
            var messageTypeIDParameter = messageTypeID != null ?
                new ObjectParameter("MessageTypeID", messageTypeID) :
                new ObjectParameter("MessageTypeID", typeof(string));
    
            // DateLocalTransaction is a second DateTime, kept separate from TransactionDateTime,
            // and each is null or set on its own.
            var dateLocalTransactionParameter = dateLocalTransaction.HasValue ?
                new ObjectParameter("DateLocalTransaction", dateLocalTransaction) :
                new ObjectParameter("DateLocalTransaction", typeof(System.DateTime));
    
            // ElvibexTranscionId is matched by name against the import like every other parameter, so
            // it keeps this spelling.
            var elvibexTranscionIdParameter = elvibexTranscionId != null ?
                new ObjectParameter("ElvibexTranscionId", elvibexTranscionId) :
                new ObjectParameter("ElvibexTranscionId", typeof(string));
    
            var retrievalReferenceNumberParameter = retrievalReferenceNumber != null ?
                new ObjectParameter("RetrievalReferenceNumber", retrievalReferenceNumber) :
                new ObjectParameter("RetrievalReferenceNumber", typeof(string));
    
            var approvalCodeParameter = approvalCode != null ?
                new ObjectParameter("ApprovalCode", approvalCode) :
                new ObjectParameter("ApprovalCode", typeof(string));
    
            // EmvData and PosData are plain strings. Whatever encoding the caller used is passed
            // through as text, without being parsed or checked here.
            var emvDataParameter = emvData != null ?
                new ObjectParameter("EmvData", emvData) :
                new ObjectParameter("EmvData", typeof(string));
    
            var posDataParameter = posData != null ?
                new ObjectParameter("PosData", posData) :
                new ObjectParameter("PosData", typeof(string));
    
            var isElvibexParameter = isElvibex.HasValue ?
                new ObjectParameter("IsElvibex", isElvibex) :
                new ObjectParameter("IsElvibex", typeof(bool));
    
            var reducedStateTaxParameter = reducedStateTax.HasValue ?
                new ObjectParameter("ReducedStateTax", reducedStateTax) :
                new ObjectParameter("ReducedStateTax", typeof(double));
    
            // FoodTransactionAmount and TipAmount are decimal, unlike most other amounts in this
            // method, which are double. Changing either type here also means changing the typeof
            // in its null branch.
            var foodTransactionAmountParameter = foodTransactionAmount.HasValue ?
                new ObjectParameter("FoodTransactionAmount", foodTransactionAmount) :
                new ObjectParameter("FoodTransactionAmount", typeof(decimal));
    
            var tipAmountParameter = tipAmount.HasValue ?
                new ObjectParameter("TipAmount", tipAmount) :
                new ObjectParameter("TipAmount", typeof(decimal));
    
            var acquirerRefDataParameter = acquirerRefData != null ?
                new ObjectParameter("AcquirerRefData", acquirerRefData) :
                new ObjectParameter("AcquirerRefData", typeof(string));
    
            // IVULotoID is the last input before the output parameter. A null sends a typed int
            // null, like the other optional ids.
            var iVULotoIDParameter = iVULotoID.HasValue ?
                new ObjectParameter("IVULotoID", iVULotoID) :
                new ObjectParameter("IVULotoID", typeof(int));
    
            // The argument list gives the import's name and then every parameter built above.
            // transactionID is passed as the caller's own ObjectParameter object, not wrapped, so
            // whatever the procedure assigns to it shows up on that object's Value after this
            // call. The int returned is the count ExecuteFunction reports for the command, not the
            // transaction id.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_TransactionInfo", userIdParameter, dateParameter, timeParameter, hostParameter, merchantIDParameter, terminalIDParameter, authCodeParameter, transactionAmountParameter, salesTaxParameter, muncipalTaxParameter, serviceTaxParameter, totalParameter, orderNumberParameter, approvedOrDeclinedMessageParameter, systemTraceParameter, transactionTypeParameter, paymentModeParameter, countryCodeParameter, posEntryPinCapabilityModeParameter, additionalAmountParameter, transactionDateTimeParameter, invoiceNumberParameter, firstNameParameter, lastNameParameter, eMailIdParameter, descriptionParameter, companyNameParameter, cardIssuerParameter, cardNumberParameter, stateTaxPercentParameter, municipalTaxPercentParameter, serviceTaxPercentParameter, nonTaxableTransAmountParameter, isSettledParameter, deviceSerialNoParameter, deviceModelParameter, actualCardTypeParameter, actualCardIssuerParameter, accountNumberParameter, cardExpiryDateParameter, cardEntryModeParameter, aIDParameter, aPPLabelParameter, iADParameter, tVRParameter, tSIParameter, pinFlagParameter, applicationTypeParameter, debitTypeParameter, cardBinRangeParameter, merchantTypeIdParameter, iPAddressParameter, additionalResponseDataParameter, processingCodeParameter, messageTypeIDParameter, dateLocalTransactionParameter, elvibexTranscionIdParameter, retrievalReferenceNumberParameter, approvalCodeParameter, emvDataParameter, posDataParameter, isElvibexParameter, reducedStateTaxParameter, foodTransactionAmountParameter, tipAmountParameter, acquirerRefDataParameter, iVULotoIDParameter, transactionID);
        }
        /// <summary>
        /// Sends one response's fields to USP_TransactionResponse, linked to a transaction by the
        /// transactionID argument, and returns the integer ExecuteFunction reports. Unlike
        /// USP_TransactionInfo, this method takes no ObjectParameter from the caller. Every value
        /// goes in only, and nothing is read back apart from the return value.
        /// </summary>
        public virtual int USP_TransactionResponse(Nullable<int> transactionID, string responseType, string processingCode, Nullable<double> amountOfTransaction, string transmissionDateTime, string systemTrace, string networkIntId, string pOSConditionCosde, string accquiringId, string retrievalRefNo, string authCode, string responseCode, string terminalId, string altMerchantNameLocation, string aVSResponse, string timeLocalTransmission, string dateLocalTransmission, string bit62, string bit63, string eMVData, Nullable<System.DateTime> transactionDateTime, string actionCode, string messageTypeID, string additionalResponseData, string elvibexResponse, string elvibexRequest, string cID, string nationalUseData)
        {
            // TransactionID is a plain nullable int input here. Passing null sends a typed int
            // null instead of failing in C#, so any check that it is present must happen in the
            // procedure or in the caller.
            var transactionIDParameter = transactionID.HasValue ?
                new ObjectParameter("TransactionID", transactionID) :
                new ObjectParameter("TransactionID", typeof(int));
    
            var responseTypeParameter = responseType != null ?
                new ObjectParameter("ResponseType", responseType) :
                new ObjectParameter("ResponseType", typeof(string));
    
            var processingCodeParameter = processingCode != null ?
                new ObjectParameter("ProcessingCode", processingCode) :
                new ObjectParameter("ProcessingCode", typeof(string));
    
            // AmountOfTransaction is a double, and as in the other method, zero is sent as a value
            // while null is sent as a typed double null.
            var amountOfTransactionParameter = amountOfTransaction.HasValue ?
                new ObjectParameter("AmountOfTransaction", amountOfTransaction) :
                new ObjectParameter("AmountOfTransaction", typeof(double));
    
            // TransmissionDateTime is a string, whereas TransactionDateTime further down is a
            // typed DateTime. The string is passed without being parsed, so its format is whatever
            // the caller supplied.
            var transmissionDateTimeParameter = transmissionDateTime != null ?
                new ObjectParameter("TransmissionDateTime", transmissionDateTime) :
                new ObjectParameter("TransmissionDateTime", typeof(string));
    
            // SystemTrace is a string in this procedure, while USP_TransactionInfo takes a
            // parameter of the same name as an int. Any leading zeros in the string reach this
            // procedure as they are.
            var systemTraceParameter = systemTrace != null ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(string));
    
            var networkIntIdParameter = networkIntId != null ?
                new ObjectParameter("NetworkIntId", networkIntId) :
                new ObjectParameter("NetworkIntId", typeof(string));
    
            // The name given to each ObjectParameter must match the import's parameter name
            // exactly. Renaming the C# argument is harmless, but changing the quoted string is
            // not.
            var pOSConditionCosdeParameter = pOSConditionCosde != null ?
                new ObjectParameter("POSConditionCosde", pOSConditionCosde) :
                new ObjectParameter("POSConditionCosde", typeof(string));
    
            var accquiringIdParameter = accquiringId != null ?
                new ObjectParameter("AccquiringId", accquiringId) :
                new ObjectParameter("AccquiringId", typeof(string));
    
            var retrievalRefNoParameter = retrievalRefNo != null ?
                new ObjectParameter("RetrievalRefNo", retrievalRefNo) :
                new ObjectParameter("RetrievalRefNo", typeof(string));
    
            var authCodeParameter = authCode != null ?
                new ObjectParameter("AuthCode", authCode) :
                new ObjectParameter("AuthCode", typeof(string));
    
            // ResponseCode and ActionCode are separate string parameters. Each is sent as given,
            // and nothing in this method derives one from the other.
            var responseCodeParameter = responseCode != null ?
                new ObjectParameter("ResponseCode", responseCode) :
                new ObjectParameter("ResponseCode", typeof(string));
    
            var terminalIdParameter = terminalId != null ?
                new ObjectParameter("TerminalId", terminalId) :
                new ObjectParameter("TerminalId", typeof(string));
    
            var altMerchantNameLocationParameter = altMerchantNameLocation != null ?
                new ObjectParameter("AltMerchantNameLocation", altMerchantNameLocation) :
                new ObjectParameter("AltMerchantNameLocation", typeof(string));
    
            var aVSResponseParameter = aVSResponse != null ?
                new ObjectParameter("AVSResponse", aVSResponse) :
                new ObjectParameter("AVSResponse", typeof(string));
    
            // The local transmission time and date come in as two separate strings and are passed
            // without being combined or validated.
            var timeLocalTransmissionParameter = timeLocalTransmission != null ?
                new ObjectParameter("TimeLocalTransmission", timeLocalTransmission) :
                new ObjectParameter("TimeLocalTransmission", typeof(string));
    
            var dateLocalTransmissionParameter = dateLocalTransmission != null ?
                new ObjectParameter("DateLocalTransmission", dateLocalTransmission) :
                new ObjectParameter("DateLocalTransmission", typeof(string));
    
            // Bit62 and Bit63 are opaque strings to this method. Each is null-checked and
            // forwarded, with no parsing.
            var bit62Parameter = bit62 != null ?
                new ObjectParameter("Bit62", bit62) :
                new ObjectParameter("Bit62", typeof(string));
    
            var bit63Parameter = bit63 != null ?
                new ObjectParameter("Bit63", bit63) :
                new ObjectParameter("Bit63", typeof(string));
    
            var eMVDataParameter = eMVData != null ?
                new ObjectParameter("EMVData", eMVData) :
                new ObjectParameter("EMVData", typeof(string));
    
            // TransactionDateTime is a typed DateTime here as well. When it is null, the
            // typeof(System.DateTime) branch makes sure the provider still sends a date-typed
            // null.
            var transactionDateTimeParameter = transactionDateTime.HasValue ?
                new ObjectParameter("TransactionDateTime", transactionDateTime) :
                new ObjectParameter("TransactionDateTime", typeof(System.DateTime));
    
            var actionCodeParameter = actionCode != null ?
                new ObjectParameter("ActionCode", actionCode) :
                new ObjectParameter("ActionCode", typeof(string));
    
            var messageTypeIDParameter = messageTypeID != null ?
                new ObjectParameter("MessageTypeID", messageTypeID) :
                new ObjectParameter("MessageTypeID", typeof(string));
    
            var additionalResponseDataParameter = additionalResponseData != null ?
                new ObjectParameter("AdditionalResponseData", additionalResponseData) :
                new ObjectParameter("AdditionalResponseData", typeof(string));
    
            // ElvibexResponse and ElvibexRequest are forwarded as whole strings. A null for either
            // sends a typed null, and an empty string is sent as empty.
            var elvibexResponseParameter = elvibexResponse != null ?
                new ObjectParameter("ElvibexResponse", elvibexResponse) :
                new ObjectParameter("ElvibexResponse", typeof(string));
    
            var elvibexRequestParameter = elvibexRequest != null ?
                new ObjectParameter("ElvibexRequest", elvibexRequest) :
                new ObjectParameter("ElvibexRequest", typeof(string));
    
            var cIDParameter = cID != null ?
                new ObjectParameter("CID", cID) :
                new ObjectParameter("CID", typeof(string));
    
            // NationalUseData is the last argument. Its parameter is also last in the list handed
            // to ExecuteFunction below.
            var nationalUseDataParameter = nationalUseData != null ?
                new ObjectParameter("NationalUseData", nationalUseData) :
                new ObjectParameter("NationalUseData", typeof(string));
    
            // Every parameter built above goes to the function import by name, and no output
            // parameter is included. Any value the procedure produces, other than the count
            // ExecuteFunction returns, cannot reach the caller through this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_TransactionResponse", transactionIDParameter, responseTypeParameter, processingCodeParameter, amountOfTransactionParameter, transmissionDateTimeParameter, systemTraceParameter, networkIntIdParameter, pOSConditionCosdeParameter, accquiringIdParameter, retrievalRefNoParameter, authCodeParameter, responseCodeParameter, terminalIdParameter, altMerchantNameLocationParameter, aVSResponseParameter, timeLocalTransmissionParameter, dateLocalTransmissionParameter, bit62Parameter, bit63Parameter, eMVDataParameter, transactionDateTimeParameter, actionCodeParameter, messageTypeIDParameter, additionalResponseDataParameter, elvibexResponseParameter, elvibexRequestParameter, cIDParameter, nationalUseDataParameter);
        }
    }
}
