/*
 * Voids ACH transactions and authorizes recurring ACH payments through the
 * TransactionProcessingSoapClient SOAP service, then records successful results in the database.
 * Both public methods start the same way. They look up the user's boarding row to fill in the
 * store, entity and location values, call the service, and copy its reply into a response model.
 * New rows are written in a fresh entity context, and only when the reply's code text is
 * "Success". Exceptions are logged and swallowed, so callers always get a response object, filled
 * as far as the work got. The private helpers make transaction and customer numbers, keep the last
 * ones in instance fields, and mask the store key in log text.
 */
#pragma warning disable CA1031
#pragma warning disable TestableCallsCheck_IO_ClassLibrary

namespace ACHProfitStar.DAL
{
    using System;
    using System.Linq;
    using ACHProfitStar.com.ProfitStarwsdlReference;
    using ACHProfitStar.Entity;
    using ACHProfitStar.ModelAch;
    using ACHProfitStar.Utility;
    using System.Web.Script.Serialization;
    using WCFRetailApi.Utility;
    using AuthorizeRecurringTransactionResponse = ACHProfitStar.ModelAch.AuthorizeRecurringTransactionResponse;
    using VoidTransactionResponse = ACHProfitStar.ModelAch.VoidTransactionResponse;

    /// <summary>
    /// Details of DAL Class
    /// </summary>
    public partial class DLDetails
    {
        #region Private Entities
        /// <summary>
        /// The Merchant Id
        /// </summary>
        private string MerchantId;

        /// <summary>
        /// The Tran Id
        /// </summary>
        private string TranId;

        /// <summary>
        /// The Cust Id
        /// </summary>
        private string CustId;

        /// <summary>
        /// Store Id
        /// </summary>
        private long StoreId;

        /// <summary>
        /// Store Key
        /// </summary>
        private string StoreKey;

        /// <summary>
        /// Handles the VoidTransaction
        /// </summary>
        /// <param name="objVoidTransactionRequest">VoidTransaction Request Model Obj</param>
        /// <returns>VoidTransaction Response Model</returns>
        public VoidTransactionResponse VoidTransaction(VoidTransactionReq objVoidTransactionRequest)
        {
            // Created before the try so the caller always receives an object. After an exception
            // it carries only the fields that were set before the failure.
            VoidTransactionResponse objResponse = new VoidTransactionResponse();
            ErrorLogging.LogInfo("Entering  VoidTransaction");
            try
            {

                // The user id is compared as text, so the request's UserId is turned into a string
                // for the query. FirstOrDefault gives null when the user has no boarding row.
                var boardingDetails = this.EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objVoidTransactionRequest.UserId.ToString()).FirstOrDefault();
                ErrorLogging.LogInfo("VoidTransaction tblACHProfitStarDetail Response" + new JavaScriptSerializer().Serialize(boardingDetails));

                // A missing boarding row does not stop the void. The service is still called with
                // the store, entity and location values the caller supplied.
                if (!object.Equals(boardingDetails, null))
                {
                    // The instance's store id and key replace the caller's values. Entity and
                    // location come from the boarding row through Convert.ToInt32, and a
                    // conversion failure lands in the catch below.
                    objVoidTransactionRequest.StoreId = this.StoreId;
                    objVoidTransactionRequest.StoreKey = this.StoreKey;
                    objVoidTransactionRequest.EntityId = Convert.ToInt32(boardingDetails.EntityId);
                    objVoidTransactionRequest.LocationId = Convert.ToInt32(boardingDetails.LocationId);
                }

                // Finds the sale being voided by its original reference number and IsSale flag,
                // taking the first match. Its account, routing, amount and customer details are
                // copied into the void row later.
                var ProfitStarTrans = this.EntitiesObj.ACHTransactionsInfo.Where(x => x.ReferenceNumber == objVoidTransactionRequest.OriginalReferenceNumber && x.IsSale == true).FirstOrDefault();
                ErrorLogging.LogInfo("VoidTransaction table ACHTransactionsInfo Response" + new JavaScriptSerializer().Serialize(ProfitStarTrans));

                // The body object only gathers the values. They are then passed one by one to
                // VoidTransaction.
                TransactionProcessingSoapClient wsobj = new TransactionProcessingSoapClient();
                VoidTransactionRequest Request = new VoidTransactionRequest();
                VoidTransactionRequestBody body = new VoidTransactionRequestBody();
                { body.storeId = objVoidTransactionRequest.StoreId; body.storeKey = objVoidTransactionRequest.StoreKey; body.entityId = objVoidTransactionRequest.EntityId; body.locationId = Convert.ToInt32(objVoidTransactionRequest.LocationId); body.originalReferenceNumber = objVoidTransactionRequest.OriginalReferenceNumber; }
                ErrorLogging.LogInfo("VoidTransaction objVoidTransactionRequest Request");
                // The serialized request goes to the log with every occurrence of the store key
                // replaced by "***".
                ErrorLogging.LogInfo(this.MaskSecret(new JavaScriptSerializer().Serialize(objVoidTransactionRequest), objVoidTransactionRequest.StoreKey));
                // Sets TLS 1.2 for all ServicePointManager connections made afterwards in the
                // process. It has to run before the SOAP call opens its connection.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // Synchronous SOAP call. A transport or SOAP fault exception jumps to the catch,
                // and the returned response then has none of its fields set.
                WSResponseMessage objWSResponse = wsobj.VoidTransaction(body.storeId, body.storeKey, body.entityId, body.locationId, body.originalReferenceNumber);

                ErrorLogging.LogInfo("VoidTransaction Soap Response");
                ErrorLogging.LogInfo(new JavaScriptSerializer().Serialize(objWSResponse));

                objResponse.ReferenceNumber = objWSResponse.ReferenceNumber;
                objResponse.Success = objWSResponse.Success;
                objResponse.ResponseMessage = objWSResponse.ResponseMessage;

                // validateDateTime runs on the short date text of the reply's date and decides
                // whether that date is kept. When the check fails, the current local time is
                // stored instead.
                if (this.validateDateTime(objWSResponse.ActualDate.ToShortDateString()))
                {
                    objResponse.ActualDate = objWSResponse.ActualDate;
                }
                else
                {
                    objResponse.ActualDate = DateTime.Now;
                }

                ErrorLogging.LogInfo("Before Response COde ");
                // ResponseCode and OriginatedAs are stored as text. The "Success" check below
                // compares that text, not the Success flag.
                objResponse.ResponseCode = Convert.ToString(objWSResponse.ResponseCode);
                ErrorLogging.LogInfo("After Response COde ");
                objResponse.OriginatedAs = Convert.ToString(objWSResponse.OriginatedAs);
                // If decrypting the stored value gives non-empty text, the value is taken as
                // already encrypted and kept as is; otherwise it is encrypted with EncryptACH.
                // When no sale row was found, ProfitStarTrans is null and this line throws. The
                // catch then logs the error and the service reply is returned with no row saved.
                string acc_num = !string.IsNullOrEmpty(EncryptionManager.Decrypt(ProfitStarTrans.AccNum)) ? ProfitStarTrans.AccNum : EncryptionManager.EncryptACH(ProfitStarTrans.AccNum);
                string rout_num = !string.IsNullOrEmpty(EncryptionManager.Decrypt(ProfitStarTrans.RoutingNumber)) ? ProfitStarTrans.RoutingNumber : EncryptionManager.EncryptACH(ProfitStarTrans.RoutingNumber);
                // Only a "Success" code writes a row. Any other code returns the service reply
                // with no database change.
                if (objResponse.ResponseCode == "Success")
                {
                    // The write uses its own context, disposed at the end of the block, rather
                    // than EntitiesObj.
                    using (ACHProfitStarEntities aCHProfitStarEntities = new ACHProfitStarEntities())
                    {
                        Random random = new Random(100000000);
                        // ReferenceNumber keeps the original sale's reference, and
                        // RefundReferenceNumber holds the void's own reference from the service.
                        // The tax and total fields are zero, while CheckAmt is copied from the
                        // sale.
                        ACHTransactionsInfo achTransactionInfo = new ACHTransactionsInfo
                        {
                            UserID = objVoidTransactionRequest.UserId,
                            StoreId = objVoidTransactionRequest.StoreId,
                            StoreKey = objVoidTransactionRequest.StoreKey,
                            EntityId = objVoidTransactionRequest.EntityId,
                            LocationId = Convert.ToInt32(objVoidTransactionRequest.LocationId),
                            AccType = ProfitStarTrans.AccType,
                            PaymentOrigin = ProfitStarTrans.PaymentOrigin,
                            RoutingNumber = rout_num,
                            AccNum = acc_num,
                            CheckAmt = ProfitStarTrans.CheckAmt,
                            MerchantID = ProfitStarTrans.MerchantID,
                            TransactionNumber = ProfitStarTrans.TransactionNumber,
                            FirstName = ProfitStarTrans.FirstName,
                            LastName = ProfitStarTrans.LastName,
                            ComapanyName = ProfitStarTrans.ComapanyName,
                            ReferenceNumber = objVoidTransactionRequest.OriginalReferenceNumber,
                            IndustryType = ProfitStarTrans.IndustryType,
                            OperationType = "Void",
                            RequestID = Convert.ToString(random.Next(100, 10000000)), 
                            Identifier = string.Empty, 
                            IsVoid = true,
                            RefundReferenceNumber = objResponse.ReferenceNumber,
                            Message = objResponse.ResponseCode, 
                            ResultCode = objResponse.ResponseCode,
                            DatetimeStamp = System.DateTime.Now,
                            ResponseMessage = objResponse.ResponseMessage,
                            OriginatedAs = objResponse.OriginatedAs,
                            SalesTax = 0.00M,
                            MuncipalTax = 0.00M,
                            ReducedStateTax = 0.00M,
                            FoodAmount = 0.00M,
                            TotalAmount = 0.00M,
                            ControlNumber = "",
                            IsRecurring = false,
                            RecurringId = 0,
                            ACHResponseDate = objResponse.ActualDate,
                            DeviceType = objVoidTransactionRequest.DeviceType,
                            UTCTransactionDateTime = System.DateTime.UtcNow,
                            EmployeeId = objVoidTransactionRequest.EmployeeId
                        };
                        // The row is logged with its StoreKey masked, the same way as the request
                        // above.
                        ErrorLogging.LogInfo("VoidTransaction data to be saved in table ACHTransactionsInfo" + this.MaskSecret(new JavaScriptSerializer().Serialize(achTransactionInfo), achTransactionInfo.StoreKey));
                        aCHProfitStarEntities.ACHTransactionsInfo.Add(achTransactionInfo);
                        // One SaveChanges per void. If it fails, the catch logs the error, and the
                        // response still reports the void the service already accepted.
                        aCHProfitStarEntities.SaveChanges();
                    }
                }
            }
            catch(Exception ex)
            {
                // Every exception, from the queries, the SOAP call or the save, is logged and
                // swallowed. Callers learn of a failure only from the returned fields.
                ErrorLogging.LogError(ex);
            }

            ErrorLogging.LogInfo("Last  void response" + new JavaScriptSerializer().Serialize(objResponse));
            ErrorLogging.LogInfo("Exiting  VoidTransaction");
            return objResponse;
        }

        /// <summary>
        /// Authorizes the Recurring Transaction
        /// </summary>
        /// <param name="objAuthorizeRecurringTransactionRequest">Request Model Obj</param>
        /// <returns>Response Model Obj</returns>
        public AuthorizeRecurringTransactionResponse AuthorizeRecurringTransaction(AuthorizeRecurringTransactionReq objAuthorizeRecurringTransactionRequest)
        {
            // Created before the try, so an exception returns whatever fields were set up to that
            // point.
            AuthorizeRecurringTransactionResponse objResponse = new AuthorizeRecurringTransactionResponse();
            ErrorLogging.LogInfo("Entering  AuthorizeRecurringTransaction");
            try
            {
                // The boarding row found here decides eligibility below, using the same text
                // comparison of the user id as VoidTransaction.
                var boardingDetails = this.EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.UserId.ToString()).FirstOrDefault();
                ErrorLogging.LogInfo("AuthorizeRecurringTransaction tblACHProfitStarDetail Response" + new JavaScriptSerializer().Serialize(boardingDetails) + "\\n");
                // Routing and account numbers are decrypted in place on the caller's request
                // object, before the eligibility check. The caller's object therefore holds plain
                // values afterwards, even when "NotEligible" is returned.
                objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.RoutingNumber = EncryptionManager.Decrypt(objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.RoutingNumber);
                objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.AccountNumber = EncryptionManager.Decrypt(objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.AccountNumber);
                // Unlike VoidTransaction, a missing boarding row stops the call here, and the else
                // branch fills a "NotEligible" response without contacting the service.
                if (!object.Equals(boardingDetails, null))
                {
                    if (!object.Equals(boardingDetails, null))
                    {
                        objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.StoreId = this.StoreId;
                        objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.StoreKey = this.StoreKey;
                        objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.EntityId = Convert.ToInt32(boardingDetails.EntityId);
                        objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.EntityId = Convert.ToInt32(boardingDetails.EntityId);
                        objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.LocationId = Convert.ToInt32(boardingDetails.LocationId);
                        // The MerchantId field keeps the boarding reference and is read again when
                        // the transaction row is built. It stays set on the instance after the
                        // call.
                        this.MerchantId = boardingDetails.BoardingRefId;
                    }

                    // All schedule dates derive from this one start time. Example: a Weekly plan
                    // started on a Monday gets NextRunDate on the next Monday and RemainderDate on
                    // the Saturday between.
                    DateTime StartDate = System.DateTime.Now;
                    string RecurringType = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.RecurringType;
                    DateTime NextRunDate = System.DateTime.Now;
                    DateTime RemainderDate = System.DateTime.Now;
                    // Any other RecurringType, including null, matches no case. NextRunDate and
                    // RemainderDate then stay at the current time read above, and the plan is
                    // still sent and saved.
                    switch (RecurringType)
                    {
                        case "Annually":
                            // AddYears(1) is 365 or 366 days ahead, so the reminder at 359 days
                            // falls six or seven days before the next run.
                            NextRunDate = StartDate.AddYears(1);
                            RemainderDate = StartDate.AddDays(359);
                            break;
                        case "Monthly":
                            // AddMonths keeps the day of month, clamped to the last day of a
                            // shorter month. The reminder is always 24 days after the start, so in
                            // a 30-day month it falls 6 days before the next run.
                            NextRunDate = StartDate.AddMonths(1);
                            RemainderDate = StartDate.AddDays(24);
                            break;
                        case "Weekly":
                            NextRunDate = StartDate.AddDays(7);
                            RemainderDate = StartDate.AddDays(5);
                            break;
                        case "Daily":
                            // Daily plans get their reminder one hour before the next run.
                            NextRunDate = StartDate.AddDays(1);
                            RemainderDate = StartDate.AddHours(23);
                            break;
                    }

                    ErrorLogging.LogInfo("AuthorizeRecurringTransaction Dates: \\nStartDate" + StartDate.ToString()
                    + "Nextrundate" + NextRunDate.ToString() + "ReminderDate" + RemainderDate.ToString() + "RecurringType" + RecurringType + "\\n");
                    TransactionProcessingSoapClient wsobj = new TransactionProcessingSoapClient();
                    AuthorizeRecurringTransactionRequest Request = new AuthorizeRecurringTransactionRequest();
                    AuthorizeRecurringTransactionRequestBody body = new AuthorizeRecurringTransactionRequestBody();
                    WSCustomer customer = new WSCustomer();
                    WSRecurringTransaction recurringTransaction = new WSRecurringTransaction();
                    {
                        // Store id and key come from the request, which already holds the instance
                        // values copied above. The two customer flags are passed unchanged to the
                        // service call.
                        body.storeId = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.StoreId; body.storeKey = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.StoreKey; body.createCustomerIfDoesNotExists = true; body.updateCustomerIfExists = false;
                        customer.EntityId = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.EntityId; customer.IsCompany = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.IsCompany;
                        // A null CustomerNumber is replaced by a random one from FillCId, a number
                        // from 1000 to 9999999 as text. An empty string is kept as it is.
                        if (objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.CustomerNumber != null)
                        { customer.CustomerNumber = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.CustomerNumber; }
                        else { customer.CustomerNumber = this.FillCId(); }
                        customer.Field1 = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Field1;
                        customer.Field2 = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Field2;
                        customer.Field3 = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Field3;
                        // IsCompany decides the naming. A person sends first and last name and a
                        // non-business payment. A company puts the company name in LastName and
                        // NameOnAccount and marks the payment as business.
                        if (!customer.IsCompany)
                        {
                            recurringTransaction.IsBusinessPayment = false; customer.FirstName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.FirstName; customer.LastName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.LastName; recurringTransaction.NameOnAccount = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.FirstName + objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.LastName;
                        }
                        else
                        {
                            recurringTransaction.IsBusinessPayment = true; customer.LastName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.CompanyName; recurringTransaction.NameOnAccount = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.CompanyName;
                        }

                        customer.Email = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Email; customer.OtherEmail = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.OtherEmail; customer.Address1 = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Address1; customer.Address2 = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Address2; customer.City = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.City; customer.StateRegion = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.StateRegion; customer.PostalCode = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.PostalCode; customer.Country = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Country; customer.EveningPhone = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.EveningPhone; customer.EveningExt = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.EveningExt; customer.DaytimePhone = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.DaytimePhone; customer.DaytimeExt = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.DaytimeExt; customer.Fax = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Fax; customer.SSN = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.SSN; customer.DLState = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.DLState; customer.DLNumber = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.DLNumber;
                        // TransactionNumber is a fresh GUID from FillTId on every call. The
                        // payment origin is fixed to Internet and no face fee is set. The account
                        // and routing numbers here are the decrypted values.
                        recurringTransaction.EntityId = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.EntityId; recurringTransaction.LocationId = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.LocationId; recurringTransaction.RecurringPaymentOrigin = ACHProfitStar.com.ProfitStarwsdlReference.WSRecurringPaymentOrigin.Internet; recurringTransaction.TotalAmount = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.TotalAmount; recurringTransaction.BatchNumber = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.BatchNumber; recurringTransaction.TransactionNumber = this.FillTId(); recurringTransaction.Field1 = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.Field1; recurringTransaction.Field2 = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.Field2; recurringTransaction.Field3 = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.Field3; recurringTransaction.RoutingNumber = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.RoutingNumber; recurringTransaction.AccountNumber = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.AccountNumber; recurringTransaction.CheckNumber = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.CheckNumber; recurringTransaction.IpAddressOfOriginator = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.IpAddressOfOriginator; recurringTransaction.FaceFeeType = ACHProfitStar.com.ProfitStarwsdlReference.WSFaceFeeType.__None;
                        // body, customer and recurringTransaction are gathered on Request, but the
                        // call below passes them as separate arguments.
                        Request.Body = body;
                        Request.Body.customer = customer;
                        Request.Body.recurringTransaction = recurringTransaction;
                        // TLS 1.2 is set process-wide, before the connection is opened, as in
                        // VoidTransaction.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        // Synchronous SOAP call. An exception goes to the catch, leaving the
                        // response at its defaults.
                        WSResponseMessage objWSResponse = wsobj.AuthorizeRecurringTransaction(Request.Body.storeId, Request.Body.storeKey, customer, body.createCustomerIfDoesNotExists, body.updateCustomerIfExists, recurringTransaction);
                        ErrorLogging.LogInfo("AuthorizeRecurringTransaction tblACHProfitStarDetail Response" + new JavaScriptSerializer().Serialize(objWSResponse));
                        objResponse.ReferenceNumber = objWSResponse.ReferenceNumber;
                        objResponse.Success = objWSResponse.Success;
                        objResponse.ResponseMessage = objWSResponse.ResponseMessage;
                        objResponse.ActualDate = objWSResponse.ActualDate;
                        // The code is stored as text, and the "Success" check below compares
                        // against that text.
                        objResponse.ResponseCode = objWSResponse.ResponseCode.ToString();
                        objResponse.OriginatedAs = objWSResponse.OriginatedAs.ToString();
                        objResponse.TransId = recurringTransaction.TransactionNumber;
                        // The numbers are encrypted again with EncryptACH for both rows below, so
                        // the plain values only go to the service.
                        string acc_num = EncryptionManager.EncryptACH(objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.AccountNumber);
                        string rout_num = EncryptionManager.EncryptACH(objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.RoutingNumber);
                        // Only a "Success" code writes rows. Otherwise the response comes back
                        // with the service fields set but without StartDate, NextRunDate or Id.
                        if (objResponse.ResponseCode == "Success")
                        {
                            using (ACHProfitStarEntities aCHProfitStarEntities = new ACHProfitStarEntities())
                            {
                                // Supplies the transaction row's RequestID, a value from 1000 to
                                // 999999 because Next's upper bound is exclusive.
                                Random random = new Random();
                                // The schedule row stores the plan's dates, amount, encrypted
                                // numbers and contact details, and is marked active.
                                ACHProfitStarRecurringType achRecTransactionInfo = new ACHProfitStarRecurringType
                                {
                                    UserId = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.UserId,
                                    TranRefId = objResponse.ReferenceNumber,
                                    TransactionNumber = recurringTransaction.TransactionNumber,
                                    RecurringType = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.RecurringType,
                                    UserName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.UserName,
                                    StartDate = StartDate,
                                    NextRunDate = NextRunDate,
                                    TotalAmount = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.TotalAmount,
                                    RoutingNumber = rout_num,
                                    AccountNumber = acc_num,
                                    EmailId = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Email,
                                    PhoneNo = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.DaytimePhone,
                                    RemainderDate = RemainderDate,
                                    FirstName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.FirstName,
                                    LastName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.LastName,
                                    IsActive = true,
                                    BusinessName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.CompanyName,
                                    CustomerNumber = customer.CustomerNumber,
                                    IsCompany = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.IsCompany,
                                    Success = objWSResponse.Success,
                                    ResponseCode = objResponse.ResponseCode,
                                    ActualDate = objWSResponse.ActualDate,
                                    ResponseMessage = objWSResponse.ResponseMessage,
                                    IndustryType = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.IndustryType
                                };
                                ErrorLogging.LogInfo("AuthorizeRecurringTransaction Data to be saved in Table ACHtransactionInfo " + new JavaScriptSerializer().Serialize(achRecTransactionInfo));
                                aCHProfitStarEntities.ACHProfitStarRecurringType.Add(achRecTransactionInfo);
                                // The schedule row is saved first so that its generated ID is
                                // known. The transaction row below stores that ID as RecurringId,
                                // which would still hold the unsaved default if both rows went in
                                // one SaveChanges.
                                aCHProfitStarEntities.SaveChanges();
                                objResponse.StartDate = achRecTransactionInfo.StartDate;
                                objResponse.NextRunDate = achRecTransactionInfo.NextRunDate;
                                // The transaction row is marked IsSale and IsRecurring and carries
                                // the reference returned by the service. VoidTransaction looks up
                                // IsSale rows by that reference, so it can find this row later.
                                ACHTransactionsInfo achTransactionInfo = new ACHTransactionsInfo
                                {
                                    UserID = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.UserId,
                                    StoreId = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.StoreId,
                                    StoreKey = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.StoreKey,
                                    EntityId = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.EntityId,
                                    LocationId = Convert.ToInt32(objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.LocationId),
                                    AccType = "",
                                    PaymentOrigin = ENUMERAT_ION.PaymentOrigin,
                                    OperationType = ENUMERAT_ION.OperationType,
                                    MerchantID = this.MerchantId, 
                                    Identifier = string.Empty, 
                                    ReferenceNumber = objResponse.ReferenceNumber,
                                    TransactionNumber = recurringTransaction.TransactionNumber,
                                    CheckAmt = Convert.ToString(objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.TotalAmount),
                                    RequestID = Convert.ToString(random.Next(1000, 1000000)),
                                    RoutingNumber = rout_num,
                                    AccNum = acc_num,
                                    Email = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.Email,
                                    Phone = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.DaytimePhone,
                                    FirstName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.FirstName,
                                    LastName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.LastName,
                                    ComapanyName = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.CustomerData.CompanyName,
                                    IsSale = true, 
                                    Message = objResponse.ResponseCode,
                                    ResultCode = objResponse.ResponseCode,
                                    DatetimeStamp = System.DateTime.Now,
                                    ResponseMessage = objWSResponse.ResponseMessage,
                                    IndustryType = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.IndustryType,
                                    OriginatedAs = objResponse.OriginatedAs,
                                    SalesTax = 0.00M, 
                                    MuncipalTax = 0.00M, 
                                    ReducedStateTax = 0.00M, 
                                    FoodAmount = 0.00M, 
                                    TotalAmount = 0.00M, 
                                    ControlNumber = "", 
                                    IsRecurring = true, 
                                    RecurringId = achRecTransactionInfo.ID, 
                                    ACHResponseDate = objWSResponse.ActualDate, 
                                    GiactId = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.GiactId,
                                    DeviceType = objAuthorizeRecurringTransactionRequest.AuthorizeRecurringTransactionData.RecurringTransactionData.DeviceType
                                };

                                ErrorLogging.LogInfo("AuthorizeRecurringTransaction Data to be saved in Table ACHtransactionInfo " + new JavaScriptSerializer().Serialize(achRecTransactionInfo));
                                aCHProfitStarEntities.ACHTransactionsInfo.Add(achTransactionInfo);
                                // A failure here leaves the schedule row saved by the earlier
                                // SaveChanges. The catch logs the error, and the response has its
                                // dates set but Id still 0.
                                aCHProfitStarEntities.SaveChanges();
                                // Id is the new transaction row's key, converted to int.
                                objResponse.Id = Convert.ToInt32(achTransactionInfo.ID);
                            }
                        }
                    }
                }
                else
                {
                    // Filled only when the user has no boarding row. The service is not called and
                    // nothing is saved.
                    objResponse.ReferenceNumber = "";
                    objResponse.Success = false;
                    objResponse.ResponseMessage = "NotEligible";
                    objResponse.ActualDate = DateTime.Now;
                    objResponse.ResponseCode = "";
                    objResponse.OriginatedAs = "";
                    objResponse.TransId = "";
                    objResponse.Id = 0;
                }
            }
            catch(Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller gets the response as far as
                // it was filled.
                ErrorLogging.LogError(ex);
            }

            ErrorLogging.LogInfo("Existing  AuthorizeRecurringTransaction");
            return objResponse;
        }

        /// <summary>
        /// Fills the Request Id
        /// </summary>
        /// <returns>The Id</returns>
        private string FillReqId()
        {
            // Builds "MRDC", then eight date digits from the local date, a dash and a random
            // number from 1 to 9999; a random 42 gives the date digits followed by "-42". The
            // result also overwrites TranId.
            string pre = "MRDC";
            DateTime dateTime = DateTime.Now;
            dateTime.ToString();
            // The date is formatted with dashes and split only so the parts can be joined again
            // without them, in year, month, day order.
            string[] datespilt = DateTime.Now.ToString("yyyy-MM-dd").Split('-');
            string year = datespilt[0].ToString();
            string month = datespilt[1].ToString();
            string day = datespilt[2].ToString();
            string dt = year + month + day + "-";
            // RandomNumber's upper bound is exclusive, so the suffix runs from 1 to 9999 and has
            // no fixed width.
            int randomnm = this.RandomNumber(1, 10000);
            string tid1 = pre + dt + randomnm.ToString();
            this.TranId = tid1;
            return this.TranId;
        }

        /// <summary>
        /// Fills the Transaction
        /// </summary>
        /// <returns>The Transaction Id</returns>
        private string FillTId()
        {
            // The default GUID text is the 36-character hyphenated form. It is also kept in
            // TranId, replacing any earlier value.
            Guid gid = Guid.NewGuid();
            this.TranId = gid.ToString();
            return this.TranId;
        }

        /// <summary>
        /// Fills the Customer Id
        /// </summary>
        /// <returns>The Customer Id</returns>
        private string FillCId()
        {
            // Gives a number from 1000 to 9999999, four to seven digits, with no check against
            // existing customers. CustId keeps the last value made.
            int cid = this.RandomNumber(1000, 10000000);
            string idcid = cid.ToString();
            this.CustId = idcid;
            return this.CustId;
        }

        /// <summary>
        /// Random Number Generation
        /// </summary>
        /// <param name="min">The Minimum Number</param>
        /// <param name="max">The Maximum Number</param>
        /// <returns>The Random Number</returns>
        public int RandomNumber(int min, int max)
        {
            // A new Random is made on each call. Next includes min and excludes max, and a min
            // larger than max throws ArgumentOutOfRangeException.
            Random rnd = new Random();
            return rnd.Next(min, max);
        }

        /// <summary>
        /// Hides a secret value inside a log text
        /// </summary>
        /// <param name="text">The Log Text</param>
        /// <param name="secret">The Secret Value</param>
        /// <returns>The Masked Text</returns>
        private string MaskSecret(string text, string secret)
        {
            // String.Replace throws on an empty search value, so an empty or null secret returns
            // the text unchanged. Null or empty text is returned as given.
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(secret))
            {
                return text;
            }

            // Every occurrence of the secret is replaced, including any that appear inside other
            // values in the text.
            return text.Replace(secret, "***");
        }

        #endregion
    }
}

#pragma warning restore TestableCallsCheck_IO_ClassLibrary
#pragma warning restore CA1031
