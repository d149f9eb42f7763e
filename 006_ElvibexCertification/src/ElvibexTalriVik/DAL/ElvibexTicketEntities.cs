/*
 * Exposes a database through Entity Framework 6 as a DbContext with eleven entity sets and seven
 * stored-procedure wrappers, all tied to a model described by a mapping rather than by code. Each
 * wrapper turns its arguments into ObjectParameters, passes them by name to the ObjectContext
 * under this context, and returns either rows or an integer. A null argument becomes a typed
 * parameter with no value, so the procedure receives NULL, while any non-null value, including an
 * empty string, is sent as given. The only state the methods share is the context's connection,
 * and USP_TransactionInfo also hands back a value through a caller-supplied output parameter.
 */
namespace ElvibexTalriVik.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using ElvibexCertification.DAL;
    using MCCInfo = BatchCloseOut.Entities.MCCInfo;
    using UnadjustedServerDetail = BatchCloseOut.Entities.UnadjustedServerDetail;
    using ServerTransactionDetail = BatchCloseOut.Entities.ServerTransactionDetail;
    using TicketDetail = BatchCloseOut.Entities.TicketDetail;
    using Usp_getElvibexUserDetailsforVoid_Result = BatchCloseOut.Entities.Usp_getElvibexUserDetailsforVoid_Result;
    using usp_CheckGlobalBinRange_Result = BatchCloseOut.Entities.usp_CheckGlobalBinRange_Result;
    
    /// <summary>
    /// Unit of work over the mapped database. Instances hold a connection and change tracking, so
    /// one instance is meant for one unit of work and is disposed by its caller. The entity sets
    /// and procedure methods all run against that same connection. The aliases above make MCCInfo,
    /// UnadjustedServerDetail, ServerTransactionDetail, TicketDetail and two result types bind to
    /// the BatchCloseOut.Entities classes. The other entity and result types resolve from this
    /// namespace or the imported ElvibexCertification.DAL namespace.
    /// </summary>
    public class ElvibexTicketEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look for a connection string with exactly this
        /// name in the application configuration. If no such entry exists, construction fails
        /// instead of falling back to a database built by convention. Any host that creates this
        /// context must carry that entry, along with the model metadata it points to.
        /// </summary>
        public ElvibexTicketEntities()
            : base("name=ElvibexTicketEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this hook only while building a model from code, which happens at
        /// the first use of a context without mapping metadata. The throw therefore shows up on the
        /// first query or procedure call, not in the constructor.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model comes from the mapping named in the "ElvibexTicketEntities" connection
            // string, not from code. Reaching this method means that connection string carries no
            // model metadata, and throwing stops a model from being inferred from these classes.
            // Changes to tables or procedures go into the mapping, not into this class.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Every set below is virtual with a public setter. DbContext fills such properties when it
        /// is constructed, and a test double can override them. Each set's element type must match
        /// an entity in the mapping, or using the set fails at run time.
        /// </summary>
        public virtual DbSet<TelnoTorInfo> TelnoTorInfo { get; set; }
        public virtual DbSet<IVULoto> IVULoto { get; set; }
        public virtual DbSet<LogDetails> LogDetails { get; set; }
        /// <summary>
        /// MCCInfo here means the BatchCloseOut.Entities type chosen by the alias at the top, not
        /// any other class of that name the imported namespaces may hold.
        /// </summary>
        public virtual DbSet<MCCInfo> MCCInfo { get; set; }
        public virtual DbSet<TransactionResponse> TransactionResponse { get; set; }
        /// <summary>
        /// This set, like the ServerTransactionDetail and TicketDetail sets below, uses the
        /// BatchCloseOut.Entities type selected by the using aliases. A different type with the
        /// same name would not be mapped to this set.
        /// </summary>
        public virtual DbSet<UnadjustedServerDetail> UnadjustedServerDetail { get; set; }
        public virtual DbSet<ElvibexLogDetails> ElvibexLogDetails { get; set; }
        public virtual DbSet<ServerTransactionDetail> ServerTransactionDetail { get; set; }
        public virtual DbSet<TicketDetail> TicketDetail { get; set; }
        /// <summary>
        /// The property is called User, so inside this class a bare User means this set, not the
        /// entity type.
        /// </summary>
        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<TransactionInfo> TransactionInfo { get; set; }
    
        /// <summary>
        /// Returns the rows that the mapped procedure yields for a given system trace. An
        /// ObjectResult can be enumerated only once, and it reads from this context's connection. A
        /// caller that needs the rows twice, or after the context is disposed, must copy them into
        /// a list first.
        /// </summary>
        public virtual ObjectResult<Usp_getElvibexUserDetailsforVoid_Result> Usp_getElvibexUserDetailsforVoid(string systemTrace)
        {
            // With systemTrace = null, the parameter is created from typeof(string) and has no
            // value, so the procedure gets NULL. With systemTrace = "" it gets an empty string,
            // which the procedure may treat differently from NULL.
            var systemTraceParameter = systemTrace != null ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(string));
    
            // The cast reaches the ObjectContext inside the DbContext, because function imports
            // are only reachable from there. The name string must match the function import in the
            // mapping exactly, or the call throws.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_getElvibexUserDetailsforVoid_Result>("Usp_getElvibexUserDetailsforVoid", systemTraceParameter);
        }
    
        /// <summary>
        /// Sends 28 values to the mapped procedure and returns the integer that ExecuteFunction
        /// reports, which is the database's count of affected rows and not a value the procedure
        /// selects. SystemTrace is a string here but an int? in USP_TransactionInfo, so callers
        /// must convert between the two forms.
        /// </summary>
        public virtual int USP_TransactionResponse(Nullable<int> transactionID, string responseType, string processingCode, Nullable<double> amountOfTransaction, string transmissionDateTime, string systemTrace, string networkIntId, string pOSConditionCosde, string accquiringId, string retrievalRefNo, string authCode, string responseCode, string terminalId, string altMerchantNameLocation, string aVSResponse, string timeLocalTransmission, string dateLocalTransmission, string bit62, string bit63, string eMVData, Nullable<System.DateTime> transactionDateTime, string actionCode, string messageTypeID, string additionalResponseData, string elvibexResponse, string elvibexRequest, string cID, string nationalUseData)
        {
            // For every nullable value type in this method, HasValue chooses the branch. When
            // transactionID is 42, the parameter carries 42. When transactionID is null, the
            // parameter is built from typeof(int) with a null value, so the column type is still
            // known and the procedure gets NULL.
            var transactionIDParameter = transactionID.HasValue ?
                new ObjectParameter("TransactionID", transactionID) :
                new ObjectParameter("TransactionID", typeof(int));
    
            var responseTypeParameter = responseType != null ?
                new ObjectParameter("ResponseType", responseType) :
                new ObjectParameter("ResponseType", typeof(string));
    
            var processingCodeParameter = processingCode != null ?
                new ObjectParameter("ProcessingCode", processingCode) :
                new ObjectParameter("ProcessingCode", typeof(string));
    
            // The amount travels as a double. A value such as 10.10 is sent as its nearest binary
            // double, and any rounding to currency precision is left to the procedure or the
            // column type.
            var amountOfTransactionParameter = amountOfTransaction.HasValue ?
                new ObjectParameter("AmountOfTransaction", amountOfTransaction) :
                new ObjectParameter("AmountOfTransaction", typeof(double));
    
            var transmissionDateTimeParameter = transmissionDateTime != null ?
                new ObjectParameter("TransmissionDateTime", transmissionDateTime) :
                new ObjectParameter("TransmissionDateTime", typeof(string));
    
            var systemTraceParameter = systemTrace != null ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(string));
    
            var networkIntIdParameter = networkIntId != null ?
                new ObjectParameter("NetworkIntId", networkIntId) :
                new ObjectParameter("NetworkIntId", typeof(string));
    
            // The parameter name keeps the spelling "POSConditionCosde" because names are matched
            // against the function import in the mapping. Correcting the spelling here alone would
            // break the call.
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
    
            var timeLocalTransmissionParameter = timeLocalTransmission != null ?
                new ObjectParameter("TimeLocalTransmission", timeLocalTransmission) :
                new ObjectParameter("TimeLocalTransmission", typeof(string));
    
            var dateLocalTransmissionParameter = dateLocalTransmission != null ?
                new ObjectParameter("DateLocalTransmission", dateLocalTransmission) :
                new ObjectParameter("DateLocalTransmission", typeof(string));
    
            // Bit62 and Bit63 are passed as opaque strings, and this method neither checks nor
            // reshapes them.
            var bit62Parameter = bit62 != null ?
                new ObjectParameter("Bit62", bit62) :
                new ObjectParameter("Bit62", typeof(string));
    
            var bit63Parameter = bit63 != null ?
                new ObjectParameter("Bit63", bit63) :
                new ObjectParameter("Bit63", typeof(string));
    
            var eMVDataParameter = eMVData != null ?
                new ObjectParameter("EMVData", eMVData) :
                new ObjectParameter("EMVData", typeof(string));
    
            // The date and time is sent as a DateTime value, unlike TransmissionDateTime,
            // TimeLocalTransmission and DateLocalTransmission above, which the caller supplies as
            // strings already formatted.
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
    
            // The raw request and response text go through as plain string parameters with no
            // length check, so a value longer than the procedure's declared parameter size is
            // truncated or rejected by the database, not here.
            var elvibexResponseParameter = elvibexResponse != null ?
                new ObjectParameter("ElvibexResponse", elvibexResponse) :
                new ObjectParameter("ElvibexResponse", typeof(string));
    
            var elvibexRequestParameter = elvibexRequest != null ?
                new ObjectParameter("ElvibexRequest", elvibexRequest) :
                new ObjectParameter("ElvibexRequest", typeof(string));
    
            var cIDParameter = cID != null ?
                new ObjectParameter("CID", cID) :
                new ObjectParameter("CID", typeof(string));
    
            var nationalUseDataParameter = nationalUseData != null ?
                new ObjectParameter("NationalUseData", nationalUseData) :
                new ObjectParameter("NationalUseData", typeof(string));
    
            // Parameters are passed in the same order as the C# arguments. Adding a procedure
            // argument means adding a matching ObjectParameter here and in the mapping, or the
            // call fails with a parameter mismatch.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_TransactionResponse", transactionIDParameter, responseTypeParameter, processingCodeParameter, amountOfTransactionParameter, transmissionDateTimeParameter, systemTraceParameter, networkIntIdParameter, pOSConditionCosdeParameter, accquiringIdParameter, retrievalRefNoParameter, authCodeParameter, responseCodeParameter, terminalIdParameter, altMerchantNameLocationParameter, aVSResponseParameter, timeLocalTransmissionParameter, dateLocalTransmissionParameter, bit62Parameter, bit63Parameter, eMVDataParameter, transactionDateTimeParameter, actionCodeParameter, messageTypeIDParameter, additionalResponseDataParameter, elvibexResponseParameter, elvibexRequestParameter, cIDParameter, nationalUseDataParameter);
        }
    
        /// <summary>
        /// Looks up rows for a card number through the mapped procedure and returns them as a
        /// single-use ObjectResult. The card number is passed exactly as given. Any spaces, dashes
        /// or length rules the procedure expects have to be dealt with by the caller.
        /// </summary>
        public virtual ObjectResult<usp_CheckGlobalBinRange_Result> usp_CheckGlobalBinRange(string cardNumber)
        {
            // A null card number still produces a call, with a NULL parameter, instead of an
            // exception. A caller that needs a card number must check it before calling.
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));
    
            // The generic overload maps each returned row onto a usp_CheckGlobalBinRange_Result
            // from BatchCloseOut.Entities, by way of the alias. The rows' columns must line up
            // with that complex type in the mapping.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckGlobalBinRange_Result>("usp_CheckGlobalBinRange", cardNumberParameter);
        }
    
        /// <summary>
        /// Sends 67 input values plus the caller's transactionID output parameter to the mapped
        /// procedure, and returns the affected-row count. The caller builds transactionID with the
        /// name and type the mapping expects, and reads its Value after this method returns.
        /// </summary>
        public virtual int USP_TransactionInfo(Nullable<int> userId, string date, string time, string host, string merchantID, string terminalID, string authCode, Nullable<double> transactionAmount, Nullable<double> salesTax, Nullable<double> muncipalTax, Nullable<double> serviceTax, Nullable<double> total, string orderNumber, string approvedOrDeclinedMessage, Nullable<int> systemTrace, string transactionType, string paymentMode, string countryCode, string posEntryPinCapabilityMode, Nullable<double> additionalAmount, Nullable<System.DateTime> transactionDateTime, string invoiceNumber, string firstName, string lastName, string eMailId, string description, string companyName, string cardIssuer, string cardNumber, Nullable<decimal> stateTaxPercent, Nullable<decimal> municipalTaxPercent, Nullable<decimal> serviceTaxPercent, Nullable<double> nonTaxableTransAmount, Nullable<bool> isSettled, string deviceSerialNo, string deviceModel, string actualCardType, string actualCardIssuer, string accountNumber, string cardExpiryDate, string cardEntryMode, string aID, string aPPLabel, string iAD, string tVR, string tSI, Nullable<int> pinFlag, string applicationType, string debitType, Nullable<int> cardBinRange, Nullable<int> merchantTypeId, string iPAddress, string additionalResponseData, string processingCode, string messageTypeID, Nullable<System.DateTime> dateLocalTransaction, string elvibexTranscionId, string retrievalReferenceNumber, string approvalCode, string emvData, string posData, Nullable<bool> isElvibex, Nullable<double> reducedStateTax, Nullable<decimal> foodTransactionAmount, Nullable<decimal> tipAmount, string acquirerRefData, Nullable<int> iVULotoID, ObjectParameter transactionID)
        {
            // Each input value gets the same null handling as the other wrappers. For example,
            // userId = 7 gives a parameter holding 7, and userId = null gives an int-typed
            // parameter holding NULL.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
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
    
            // The transaction amount and the tax amounts are doubles, while the tax percentages,
            // food amount and tip further down are decimals. A null in any of them is sent as NULL
            // of that declared type, never as zero.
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
    
            var totalParameter = total.HasValue ?
                new ObjectParameter("Total", total) :
                new ObjectParameter("Total", typeof(double));
    
            var orderNumberParameter = orderNumber != null ?
                new ObjectParameter("OrderNumber", orderNumber) :
                new ObjectParameter("OrderNumber", typeof(string));
    
            var approvedOrDeclinedMessageParameter = approvedOrDeclinedMessage != null ?
                new ObjectParameter("ApprovedOrDeclinedMessage", approvedOrDeclinedMessage) :
                new ObjectParameter("ApprovedOrDeclinedMessage", typeof(string));
    
            // SystemTrace is an int? in this method, so a trace string with leading zeros, such as
            // "000123", reaches the procedure as 123 once the caller has converted it.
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
    
            // The card number goes to the procedure as a plain string, like the account number and
            // expiry date below. This method does nothing else with it.
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));
    
            var stateTaxPercentParameter = stateTaxPercent.HasValue ?
                new ObjectParameter("StateTaxPercent", stateTaxPercent) :
                new ObjectParameter("StateTaxPercent", typeof(decimal));
    
            var municipalTaxPercentParameter = municipalTaxPercent.HasValue ?
                new ObjectParameter("MunicipalTaxPercent", municipalTaxPercent) :
                new ObjectParameter("MunicipalTaxPercent", typeof(decimal));
    
            var serviceTaxPercentParameter = serviceTaxPercent.HasValue ?
                new ObjectParameter("ServiceTaxPercent", serviceTaxPercent) :
                new ObjectParameter("ServiceTaxPercent", typeof(decimal));
    
            var nonTaxableTransAmountParameter = nonTaxableTransAmount.HasValue ?
                new ObjectParameter("NonTaxableTransAmount", nonTaxableTransAmount) :
                new ObjectParameter("NonTaxableTransAmount", typeof(double));
    
            // For isSettled, a null is sent as NULL, false as 0 and true as 1. NULL and false stay
            // distinct values when they reach the procedure.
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
    
            var pinFlagParameter = pinFlag.HasValue ?
                new ObjectParameter("PinFlag", pinFlag) :
                new ObjectParameter("PinFlag", typeof(int));
    
            var applicationTypeParameter = applicationType != null ?
                new ObjectParameter("ApplicationType", applicationType) :
                new ObjectParameter("ApplicationType", typeof(string));
    
            var debitTypeParameter = debitType != null ?
                new ObjectParameter("DebitType", debitType) :
                new ObjectParameter("DebitType", typeof(string));
    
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
    
            var dateLocalTransactionParameter = dateLocalTransaction.HasValue ?
                new ObjectParameter("DateLocalTransaction", dateLocalTransaction) :
                new ObjectParameter("DateLocalTransaction", typeof(System.DateTime));
    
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
    
            var isElvibexParameter = isElvibex.HasValue ?
                new ObjectParameter("IsElvibex", isElvibex) :
                new ObjectParameter("IsElvibex", typeof(bool));
    
            var reducedStateTaxParameter = reducedStateTax.HasValue ?
                new ObjectParameter("ReducedStateTax", reducedStateTax) :
                new ObjectParameter("ReducedStateTax", typeof(double));
    
            // The food amount and tip are decimals. For example, a tip of 1.15m reaches the
            // procedure as exactly 1.15, while a double amount above would be sent as its nearest
            // binary value.
            var foodTransactionAmountParameter = foodTransactionAmount.HasValue ?
                new ObjectParameter("FoodTransactionAmount", foodTransactionAmount) :
                new ObjectParameter("FoodTransactionAmount", typeof(decimal));
    
            var tipAmountParameter = tipAmount.HasValue ?
                new ObjectParameter("TipAmount", tipAmount) :
                new ObjectParameter("TipAmount", typeof(decimal));
    
            var acquirerRefDataParameter = acquirerRefData != null ?
                new ObjectParameter("AcquirerRefData", acquirerRefData) :
                new ObjectParameter("AcquirerRefData", typeof(string));
    
            // iVULotoID is the last input built here. The output transactionID is not wrapped,
            // because the caller owns it and reads the value written back into it.
            var iVULotoIDParameter = iVULotoID.HasValue ?
                new ObjectParameter("IVULotoID", iVULotoID) :
                new ObjectParameter("IVULotoID", typeof(int));
    
            // transactionID goes last, and it is the caller's own object. After the call, its
            // Value holds whatever the procedure assigned, or DBNull.Value if it assigned nothing,
            // so callers should check for that before casting.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_TransactionInfo", userIdParameter, dateParameter, timeParameter, hostParameter, merchantIDParameter, terminalIDParameter, authCodeParameter, transactionAmountParameter, salesTaxParameter, muncipalTaxParameter, serviceTaxParameter, totalParameter, orderNumberParameter, approvedOrDeclinedMessageParameter, systemTraceParameter, transactionTypeParameter, paymentModeParameter, countryCodeParameter, posEntryPinCapabilityModeParameter, additionalAmountParameter, transactionDateTimeParameter, invoiceNumberParameter, firstNameParameter, lastNameParameter, eMailIdParameter, descriptionParameter, companyNameParameter, cardIssuerParameter, cardNumberParameter, stateTaxPercentParameter, municipalTaxPercentParameter, serviceTaxPercentParameter, nonTaxableTransAmountParameter, isSettledParameter, deviceSerialNoParameter, deviceModelParameter, actualCardTypeParameter, actualCardIssuerParameter, accountNumberParameter, cardExpiryDateParameter, cardEntryModeParameter, aIDParameter, aPPLabelParameter, iADParameter, tVRParameter, tSIParameter, pinFlagParameter, applicationTypeParameter, debitTypeParameter, cardBinRangeParameter, merchantTypeIdParameter, iPAddressParameter, additionalResponseDataParameter, processingCodeParameter, messageTypeIDParameter, dateLocalTransactionParameter, elvibexTranscionIdParameter, retrievalReferenceNumberParameter, approvalCodeParameter, emvDataParameter, posDataParameter, isElvibexParameter, reducedStateTaxParameter, foodTransactionAmountParameter, tipAmountParameter, acquirerRefDataParameter, iVULotoIDParameter, transactionID);
        }
    
        /// <summary>
        /// Returns the rows the mapped procedure yields for one user id as a single-use
        /// ObjectResult. A null userId sends NULL instead of failing here, and an id with no
        /// matching data produces an empty result, not null.
        /// </summary>
        public virtual ObjectResult<GetUserDetails_Result> GetUserDetails(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // Each row is shaped as GetUserDetails_Result. Reading the result after this context
            // is disposed fails, so callers should materialise it with ToList() first if needed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUserDetails_Result>("GetUserDetails", userIdParameter);
        }
    
        /// <summary>
        /// Same pattern as GetUserDetails, but the parameter name is the lowercase "userid". That
        /// spelling must stay in step with the function import's parameter name in the mapping.
        /// </summary>
        public virtual ObjectResult<USP_GetElviBexMerchantDetails_Result> USP_GetElviBexMerchantDetails(Nullable<int> userid)
        {
            // userid = null produces an int-typed NULL parameter, so the procedure runs without a
            // user filter value, and whatever it does with NULL decides the rows.
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetElviBexMerchantDetails_Result>("USP_GetElviBexMerchantDetails", useridParameter);
        }
    
        /// <summary>
        /// Sends a user id and two credential strings to the mapped procedure and returns its rows
        /// once. Each argument is handled on its own, so any mix of nulls is allowed and each null
        /// reaches the procedure as NULL.
        /// </summary>
        public virtual ObjectResult<Usp_GetUserInformation_Result> Usp_GetUserInformation(Nullable<int> userId, string creditMerchantID, string creditTerminalID)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var creditMerchantIDParameter = creditMerchantID != null ?
                new ObjectParameter("CreditMerchantID", creditMerchantID) :
                new ObjectParameter("CreditMerchantID", typeof(string));
    
            var creditTerminalIDParameter = creditTerminalID != null ?
                new ObjectParameter("CreditTerminalID", creditTerminalID) :
                new ObjectParameter("CreditTerminalID", typeof(string));
    
            // All three parameters are sent in one call, and the generic overload maps the rows
            // onto Usp_GetUserInformation_Result. The result can be enumerated only once, and only
            // while this context is alive.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetUserInformation_Result>("Usp_GetUserInformation", userIdParameter, creditMerchantIDParameter, creditTerminalIDParameter);
        }
    }
}
