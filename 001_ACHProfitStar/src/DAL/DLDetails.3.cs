/*
 * Authorizes an ACH transaction through a SOAP transaction-processing client and records outcomes
 * in the ACHTransactionsInfo table. AuthorizeTransaction branches on IsMerchant. The merchant path
 * sends to the processor only when FirstName equals MainMerchantId. The other path refines
 * merchant details, refuses a repeat of the same account, amount and operation inside a short
 * window, then sends the transaction. Both paths decrypt the incoming routing and account numbers
 * in place on the request before building the WSTransaction, and re-encrypt them with EncryptACH
 * before storing. The method reads the instance members StoreId, StoreKey and EntitiesObj and
 * writes MerchantId, so one DLDetails object carries MerchantId from one call into the next.
 */
using ACHProfitStar.Entity;
using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ACHProfitStar.com.ProfitStarwsdlReference;
using AuthorizeTransactionResponse = ACHProfitStar.ModelAch.AuthorizeTransactionResponse;

namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
          /// <summary>
          /// Refusals come back as an AuthorizeTransactionResponse with Success false and a
          /// ResponseCode such as "NotEligible" or "Duplicate_Transaction". When a row was saved,
          /// Id holds the ACHTransactionsInfo key. The request object is changed in place: routing
          /// and account numbers are decrypted, and on the non-merchant path StoreId, StoreKey,
          /// EntityId and LocationId are overwritten. A caller should therefore not reuse the
          /// request expecting the values it sent.
          /// </summary>
          public AuthorizeTransactionResponse AuthorizeTransaction(AuthorizeTransactionReq objAuthorizeTransactionRequest)
        {
            // Holds the caller's user id. The non-merchant path uses it to look up the
            // MerchantBasicInformation and User rows.
            int RuserID = 0;
            AuthorizeTransactionResponse objAuthorizationResponse = new AuthorizeTransactionResponse();

            ErrorLogging.LogInfo("Entering  AuthorizeTransaction");
            RuserID = objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId;

            // merchantnum and merchantname start as the request's MainMerchantId and MerchantName.
            // The non-merchant path may replace them from User and BusinessDetail rows. Whatever
            // values remain are written to MerchantNumber and MerchantName on every row this
            // method saves.
            var merchantnum = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.MainMerchantId;
            var merchantname = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.MerchantName;
            // ispartist stays false throughout the method and is stored as IsMerchantId on every
            // saved row.
            var ispartist = false;

            // mInfo carries the refusal text that becomes ResponseMessage on the merchant-path
            // failures.
            var mInfo = string.Empty;
            // These two locals are used only by the merchant path, which fills them from
            // tblACHProfitStarDetail. They stay 0 when no setup row matches the user.
            int LocationId = 0;
            int EntityId = 0;
            if (objAuthorizeTransactionRequest != null)
            {
                // IsMerchant chooses the flow. True takes the merchant path, which has no
                // duplicate check and saves a row only when the processor approves. False takes
                // the path that checks for duplicates and saves a row for an approval, a
                // duplicate, a missing setup row or an exception.
                if (objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IsMerchant)
                {
                    // The merchant path continues only when FirstName equals MainMerchantId under
                    // C# string equality: ordinal and case-sensitive, with two nulls counting as
                    // equal. Any mismatch is refused further down as a possible cross-account
                    // transfer, without contacting the processor.
                    if(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.FirstName == objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.MainMerchantId)
                    {

                        using (ACHProfitStarEntities context = new ACHProfitStarEntities())
                        {
                            // Reads the ACH setup row through the EntitiesObj member and matches
                            // the user id as text, so user 42 matches UserId "42". The first
                            // matching row supplies EntityId, LocationId and the instance member
                            // MerchantId.
                            var mRecordset = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId.ToString()).FirstOrDefault();
                            if (mRecordset != null)
                            {
                                // Convert.ToInt32 turns a null string into 0 and throws
                                // FormatException on non-numeric text. No try surrounds this part
                                // of the merchant path, so such an exception leaves the method.
                                EntityId = Convert.ToInt32(mRecordset.EntityId);
                                LocationId = Convert.ToInt32(mRecordset.LocationId);
                                // MerchantId is an instance member, and it is later stored as
                                // MerchantID on the saved row. When no setup row matches, it keeps
                                // whatever value this DLDetails object already held.
                                MerchantId = mRecordset.BoardingRefId;
                            }
                            else
                            {
                                mInfo = "Account Not Setup for ACH Product use";
                            }
                        }
                        // The routing and account numbers arrive encrypted and are replaced on the
                        // request by their decrypted forms. Every later read therefore sees plain
                        // values, including the WSTransaction fields and the EncryptACH calls
                        // before the save.
                        objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber = WCFRetailApi.Utility.EncryptionManager.Decrypt(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber);
                        objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber = WCFRetailApi.Utility.EncryptionManager.Decrypt(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber);

                        AuthorizeTransactionRequestBody objRequestBody = new AuthorizeTransactionRequestBody();
                        WSTransaction objWStransactionRequest = new WSTransaction();
                        WSOwnerApplication objWSOwnerApplication = WSOwnerApplication.Web_Service;

                        // The store credentials sent to the processor come from the instance
                        // members StoreId and StoreKey. The saved row below instead takes StoreId
                        // and StoreKey from the request's AuthorizeTransactionData.
                        objRequestBody.storeId = StoreId;
                        objRequestBody.storeKey = StoreKey;
                        objWStransactionRequest.EntityId = EntityId;
                        objWStransactionRequest.LocationId = LocationId;
                        // Enum.Parse maps the OperationType text to WSOperationType by member name
                        // and is case-sensitive. An unknown name throws ArgumentException and a
                        // null one throws ArgumentNullException. Either exception leaves the
                        // method before anything is sent or saved.
                        objWStransactionRequest.OperationType = (WSOperationType)Enum.Parse(typeof(WSOperationType), objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.OperationType);
                        objWStransactionRequest.PaymentOrigin = WSPaymentOrigin.Internet;
                        // AccountType is parsed the same way. Both parses run before the processor
                        // is contacted, so a bad name stops the request with nothing sent.
                        objWStransactionRequest.AccountType = (WSAccountType)Enum.Parse(typeof(WSAccountType), objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountType);
                        objWStransactionRequest.SettlementType = WSSettlementType.ACH;
                        objWStransactionRequest.TotalAmount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount;
                        objWStransactionRequest.TerminalNumber = "__WebService";
                        // FillTId supplies the transaction number. On approval, the same value is
                        // returned as TransId and stored as TransactionNumber.
                        objWStransactionRequest.TransactionNumber = FillTId();
                        objWStransactionRequest.RoutingNumber = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber;
                        objWStransactionRequest.AccountNumber = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber;
                        objWStransactionRequest.PresentmentNumber = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.PresentmentNumber;
                        objWStransactionRequest.IsBusinessPayment = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment;
                        var firstName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.FirstName;
                        var lastName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LastName;
                        // Any non-null BusinessName is used, even an empty one. Otherwise first
                        // and last names are joined with no separator: "Ann" and "Lee" give
                        // "AnnLee". If both are null the result is an empty string, because C#
                        // concatenation treats null as empty.
                        objWStransactionRequest.NameOnAccount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BusinessName != null
                                                                ? objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BusinessName
                                                                : firstName + lastName;
                        // The billing, custom-field, originator IP, SSN and swipe-track fields
                        // below are all sent as empty strings, and shipping and the convenience
                        // fee as zero.
                        objWStransactionRequest.BillingAddress1 = string.Empty;
                        objWStransactionRequest.BillingAddress2 = string.Empty;
                        objWStransactionRequest.BillingCity = string.Empty;
                        objWStransactionRequest.BillingCountry = string.Empty;
                        objWStransactionRequest.BillingPostalCode = string.Empty;
                        objWStransactionRequest.BillingStateRegion = string.Empty;
                        // Description is a fixed prefix followed by FirstName, which on this path
                        // equals MainMerchantId.
                        objWStransactionRequest.Description = "BELVIRIA DEPOSIT TO " + objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.FirstName;
                        objWStransactionRequest.EmailAddress = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmailAddress;
                        objWStransactionRequest.FaceFeeType = WSFaceFeeType.__None;
                        objWStransactionRequest.Field1 = string.Empty;
                        objWStransactionRequest.Field2 = string.Empty;
                        objWStransactionRequest.Field3 = string.Empty;
                        objWStransactionRequest.IpAddressOfOriginator = string.Empty;
                        objWStransactionRequest.Sale = string.Empty;
                        objWStransactionRequest.SSN = string.Empty;
                        objWStransactionRequest.SwipeTrack1 = string.Empty;
                        objWStransactionRequest.SwipeTrack2 = string.Empty;
                        objWStransactionRequest.SwipeTrack3 = string.Empty;
                        objWStransactionRequest.ShippingAmount = 0;
                        objWStransactionRequest.ConvenienceFeeAmount = "0";
                        objWSOwnerApplication = WSOwnerApplication.Web_Service;

                        // A new SOAP client is created per call. A generated client built without
                        // arguments takes its endpoint and binding from configuration.
                        TransactionProcessingSoapClient objSoapRequest = new TransactionProcessingSoapClient();
                        // The request envelope receives the body, transaction and owner
                        // application. The call below passes these as separate arguments, and the
                        // envelope is read only to supply storeId and storeKey.
                        AuthorizeTransactionRequest objAuthorizeTransactionRequest1 = new AuthorizeTransactionRequest();
                        objAuthorizeTransactionRequest1.Body = objRequestBody;
                        objAuthorizeTransactionRequest1.Body.transaction = objWStransactionRequest;
                        objAuthorizeTransactionRequest1.Body.ownerApplication = objWSOwnerApplication;
                        // Only the owner application and the store id are logged. The store key
                        // and the account data stay out of these log lines.
                        ErrorLogging.LogInfo("AuthorizeTransaction objWSOwnerApplication Request" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objWSOwnerApplication));
                        ErrorLogging.LogInfo("AuthorizeTransaction objRequestBody Request" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { objRequestBody.storeId, objRequestBody.ownerApplication }));
                        // ServicePointManager is process-wide. Setting TLS 1.2 here affects every
                        // later HTTPS connection in the application domain, not just this client.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        // A synchronous call. On the merchant path no try surrounds it, so a
                        // transport fault leaves the method with nothing saved.
                        WSResponseMessage objWsRespinspnse = objSoapRequest.AuthorizeTransaction(
                            objAuthorizeTransactionRequest1.Body.storeId,
                            objAuthorizeTransactionRequest1.Body.storeKey,
                            objWStransactionRequest,
                            objWSOwnerApplication
                        );

                        ErrorLogging.LogInfo("AuthorizeTransaction SoapResult Response" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objWsRespinspnse));
                        // A null reply skips both the save and the code mapping and falls to the
                        // else branch below, which returns NotEligible with an empty message.
                        if (objWsRespinspnse != null)
                        {
                            // ResponseCode is compared through its Convert.ToString form. Only the
                            // exact text "Success" leads to a saved row and to the copied reply
                            // values.
                            if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Success")
                            {
                                objAuthorizationResponse.ReferenceNumber = objWsRespinspnse.ReferenceNumber;
                                objAuthorizationResponse.Success = objWsRespinspnse.Success;
                                objAuthorizationResponse.ResponseMessage = objWsRespinspnse.ResponseMessage;
                                var tmpActualDate = objWsRespinspnse.ActualDate;
                                // validateDateTime receives the reply date as a short date string
                                // in the current culture. If it returns false, the local time now
                                // is used as ActualDate instead of the processor's date.
                                if (validateDateTime(tmpActualDate.ToShortDateString()))
                                {
                                    objAuthorizationResponse.ActualDate = objWsRespinspnse.ActualDate;
                                }
                                else
                                {
                                    objAuthorizationResponse.ActualDate = DateTime.Now;
                                }
                                objAuthorizationResponse.ResponseCode = Convert.ToString(objWsRespinspnse.ResponseCode);
                                objAuthorizationResponse.OriginatedAs = Convert.ToString(objWsRespinspnse.OriginatedAs);
                                // TransId echoes the number produced by FillTId, not a value
                                // returned by the processor.
                                objAuthorizationResponse.TransId = objWStransactionRequest.TransactionNumber;

                                // The plain account and routing numbers are encrypted with
                                // EncryptACH for storage and for SaveTransactionResponse. The
                                // saved row holds only these encrypted forms.
                                string encnum = WCFRetailApi.Utility.EncryptionManager.EncryptACH(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber);
                                string encnum1 = WCFRetailApi.Utility.EncryptionManager.EncryptACH(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber);

                                using (ACHProfitStarEntities context = new ACHProfitStarEntities())
                                {
                                    // Random is seeded from the clock for each new instance.
                                    // RequestID falls between 1000 and 999999, because the upper
                                    // bound of Next is exclusive.
                                    Random rnd = new Random();
                                    // The row records the approved transaction. Its EntityId,
                                    // LocationId, StoreId and StoreKey come from the request
                                    // rather than from the values sent to the processor. Taxes,
                                    // FoodAmount and CustomTax are zero on this path.
                                    // LastDisputedDate is 60 days from local now for a
                                    // non-business payment and 2 days for a business payment.
                                    ACHTransactionsInfo objACHTransactionsInfo = new ACHTransactionsInfo
                                    {
                                        UserID = objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId,
                                        StoreId = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId,
                                        StoreKey = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreKey,
                                        EntityId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EntityId,
                                        LocationId = Convert.ToInt32(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LocationId),
                                        AccType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountType,
                                        PaymentOrigin = objWStransactionRequest.PaymentOrigin.ToString(),
                                        OperationType = objWStransactionRequest.OperationType.ToString(),
                                        RoutingNumber = encnum1,
                                        AccNum = encnum,
                                        CheckAmt = Convert.ToString(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount),
                                        RequestID = Convert.ToString(rnd.Next(1000, 1000000)),
                                        MerchantID = MerchantId,
                                        Identifier = String.Empty,
                                        TransactionNumber = objWStransactionRequest.TransactionNumber,
                                        FirstName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.FirstName ?? string.Empty,
                                        LastName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LastName ?? string.Empty,
                                        ComapanyName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BusinessName ?? string.Empty,
                                        Phone = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BillingPhone,
                                        Email = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmailAddress,
                                        IsSale = true,
                                        IndustryType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IndustryType,
                                        ReferenceNumber = objAuthorizationResponse.ReferenceNumber,
                                        Message = objAuthorizationResponse.ResponseCode,
                                        ResultCode = objAuthorizationResponse.ResponseCode,
                                        DatetimeStamp = DateTime.Now,
                                        ResponseMessage = objAuthorizationResponse.ResponseMessage,
                                        OriginatedAs = objAuthorizationResponse.OriginatedAs,
                                        SalesTax = 0,
                                        MuncipalTax = 0,
                                        ReducedStateTax = 0,
                                        FoodAmount = 0,
                                        TotalAmount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount,
                                        ControlNumber = "",
                                        IsRecurring = false,
                                        RecurringId = 0,
                                        ACHResponseDate = objAuthorizationResponse.ActualDate,
                                        GiactId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.GiactId,
                                        DeviceType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.DeviceType,
                                        UTCTransactionDateTime = DateTime.UtcNow,
                                        EmployeeId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmployeeId,
                                        MerchantNumber = merchantnum,
                                        MerchantName = merchantname,
                                        IsMerchantId = ispartist,
                                        CustomTax = 0,
                                        LastDisputedDate =
                                                        !objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment
                                                        ? DateTime.Now.AddDays(60)
                                                        : DateTime.Now.AddDays(2)
                                    };
                                    // Only UserID, TransactionNumber and ResultCode of the row are
                                    // logged, which keeps the account data out of the log.
                                    ErrorLogging.LogInfo("AuthorizeTransaction Entity Data to save in Table ACHTransactionInfo" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { objACHTransactionsInfo.UserID, objACHTransactionsInfo.TransactionNumber, objACHTransactionsInfo.ResultCode }));
                                    // Add only stages the row. Nothing reaches the database until
                                    // SaveChanges inside the try below.
                                    context.ACHTransactionsInfo.Add(objACHTransactionsInfo);
                                    try
                                    {
                                        // If this save throws after an approval, the catch voids
                                        // the transaction at the processor, so the approval is not
                                        // left without a local row.
                                        context.SaveChanges();
                                        var batchnum = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BatchNumber;
                                        var amount = Convert.ToString(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount);
                                        int originaluserid = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.MerchantUserId;
                                        string externalmerchantnum = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.MerchantIdExt;
                                        string payouttype = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.OperationType;

                                        // SaveTransactionResponse receives the response, the
                                        // external merchant number, batch number, amount text,
                                        // both encrypted numbers, the original user id and the
                                        // operation type. Its task is not awaited, so this method
                                        // goes on without waiting for it. ConfigureAwait only
                                        // builds an awaitable wrapper, which has no effect unless
                                        // it is awaited.
                                        SaveTransactionResponse(objAuthorizationResponse, externalmerchantnum, batchnum, amount, encnum, encnum1, originaluserid, payouttype).ConfigureAwait(false);
                                        ErrorLogging.LogInfo(" Payout SaveTransactionResponse");
                                    }
                                    catch (Exception ex)
                                    {
                                        // The void is sent only when the reply's Success flag is
                                        // true. VoidTransaction gets the user id and the
                                        // processor's reference number, and its result is not
                                        // read.
                                        var isSuccess = objWsRespinspnse.Success;
                                        if (isSuccess)
                                        {
                                            VoidTransactionReq OVoidTransactionReq = new VoidTransactionReq();
                                            OVoidTransactionReq.UserId = objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId;
                                            OVoidTransactionReq.OriginalReferenceNumber = objWsRespinspnse.ReferenceNumber;
                                            VoidTransaction(OVoidTransactionReq);
                                        }
                                        // The error text is split on periods and newlines, and the
                                        // last piece is joined to the third-from-last. Example:
                                        // the common Entity Framework text "An error occurred
                                        // while updating the entries. See the inner exception for
                                        // details." splits into three pieces, the last one empty.
                                        // The message then becomes "An error occurred while
                                        // updating the entries".
                                        string[] strerror = ex.Message.Split(new char[] { '.', '\n' });

                                        // With two or fewer pieces, the fields already copied from
                                        // the approved reply are kept unchanged.
                                        if (strerror.Length > 2)
                                        {
                                            objAuthorizationResponse.ReferenceNumber = "";
                                            objAuthorizationResponse.Success = false;
                                            objAuthorizationResponse.ResponseMessage = strerror[strerror.Length - 1] + strerror[strerror.Length - 3];
                                            objAuthorizationResponse.ActualDate = DateTime.Now;
                                            // This case alone uses the code "Transaction Failed
                                            // ."; the other refusals in this method use
                                            // "NotEligible" or "Duplicate_Transaction".
                                            objAuthorizationResponse.ResponseCode = "Transaction Failed .";
                                            objAuthorizationResponse.OriginatedAs = "";
                                            objAuthorizationResponse.TransId = "";
                                        }
                                    }
                                    // After a successful save, Entity Framework has filled ID with
                                    // the new key. After a failed save, ID still holds the value
                                    // the entity had before saving.
                                    objAuthorizationResponse.Id = Convert.ToInt32(objACHTransactionsInfo.ID);
                                }
                                ErrorLogging.LogInfo("Existing  AuthorizeTransaction");
                                ErrorLogging.LogInfo("AuthorizeTransaction Response Sending" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objAuthorizationResponse));
                                return objAuthorizationResponse;
                            }
                            else
                            {
                                // Every branch of this chain, including the final else, sets the
                                // same message, "Duplicate Transaction Found". Only the log line
                                // differs, so the log is the one place that shows which processor
                                // code came back.
                                if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Duplicate_Transaction")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    // Each branch writes the processor's code name as its own log
                                    // line, in the same text as the comparison.
                                    ErrorLogging.LogInfo("Duplicate_Transaction");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Declined")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Declined");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Data_Not_Valid")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Data_Not_Valid");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Velocity_Count")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Velocity_Count");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Velocity_Amount")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Velocity_Amount");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Expired")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Expired");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Authorizer_Suppressed_Date")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Authorizer_Suppressed_Date");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Invalid_Format")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Invalid_Format");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Timeout")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Timeout");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Internal")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Internal");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Connection")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Connection");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Not_Supported")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Not_Supported");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Not_Subscribed")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Not_Subscribed");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Batch_Closed")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Batch_Closed");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Invalid_Batch")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Invalid_Batch");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Invalid_Terminal")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Invalid_Terminal");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Transaction_Not_Found")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Transaction_Not_Found");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Terminal_Disabled")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Terminal_Disabled");
                                }
                                else if (Convert.ToString(objWsRespinspnse.ResponseCode) == "Error_Invalid_State")
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    ErrorLogging.LogInfo("Error_Invalid_State");
                                }
                                else
                                {
                                    mInfo = "Duplicate Transaction Found";
                                    // Any code not named above is logged as "Error_Unspecified".
                                    ErrorLogging.LogInfo("Error_Unspecified");
                                }
                                // All non-success replies on this path return NotEligible with no
                                // reference number or TransId and save no row. The processor's own
                                // code does not appear in the response.
                                objAuthorizationResponse.ReferenceNumber = "";
                                objAuthorizationResponse.Success = false;
                                objAuthorizationResponse.ResponseMessage = mInfo;
                                objAuthorizationResponse.ActualDate = DateTime.Now;
                                objAuthorizationResponse.ResponseCode = "NotEligible";
                                objAuthorizationResponse.OriginatedAs = "";
                                objAuthorizationResponse.TransId = "";
                                ErrorLogging.LogInfo("Existing  AuthorizeTransaction");
                                ErrorLogging.LogInfo("AuthorizeTransaction Response Sending" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objAuthorizationResponse));
                                return objAuthorizationResponse;
                            }
                        }
                        else
                        {
                            // Taken when the processor reply is null: NotEligible with an empty
                            // message, and nothing is stored.
                            objAuthorizationResponse.ReferenceNumber = "";
                            objAuthorizationResponse.Success = false;
                            objAuthorizationResponse.ResponseMessage = "";
                            objAuthorizationResponse.ActualDate = DateTime.Now;
                            objAuthorizationResponse.ResponseCode = "NotEligible";
                            objAuthorizationResponse.OriginatedAs = "";
                            objAuthorizationResponse.TransId = "";
                            ErrorLogging.LogInfo("Existing  AuthorizeTransaction");
                            ErrorLogging.LogInfo("AuthorizeTransaction Response Sending" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objAuthorizationResponse));
                            return objAuthorizationResponse;
                        }
                    }
                    else
                    {
                            // Refused before the setup lookup and the processor call. No row is
                            // saved, so the attempt shows up only in the log.
                            mInfo = "Possible Cross Account money transfter, Canceling the process. Process Payout again with correct Account Details.";
                            objAuthorizationResponse.ReferenceNumber = "";
                            objAuthorizationResponse.Success = false;
                            objAuthorizationResponse.ResponseMessage = mInfo;
                            objAuthorizationResponse.ActualDate = DateTime.Now;
                            objAuthorizationResponse.ResponseCode = "NotEligible";
                            objAuthorizationResponse.OriginatedAs = "";
                            objAuthorizationResponse.TransId = "";
                            ErrorLogging.LogInfo("Existing  AuthorizeTransaction");
                            ErrorLogging.LogInfo("AuthorizeTransaction Response Sending" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objAuthorizationResponse));
                            return objAuthorizationResponse;
                   }
                }
                else
                {
                    // ID stays 0 when the user has no MerchantBasicInformation row. The
                    // BusinessDetail lookup then searches for MerchantId 0.
                    long ID = 0;
                    RuserID = objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId;
                    // The four tax amounts are read once here and copied into every row this path
                    // saves. FoodAmount is stored as zero in all of them.
                    decimal SalesTaxs = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.SalesTax;
                    decimal MunicipalTax = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.MuncipalTax;
                    decimal ReducedStateTax = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.ReducedStateTax;
                    decimal customtax = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.CustomTax;
                    // These three lookups only refine merchantname and merchantnum for the saved
                    // rows, and a missing row never stops the transaction. They run before the try
                    // below, so a database error here leaves the method.
                    using (ACHProfitStarEntities context = new ACHProfitStarEntities())
                    {
                        MerchantBasicInformation objMerchantBasicInformation = context.MerchantBasicInformation.Where(x => x.UserID == RuserID).FirstOrDefault();
                        if (!object.Equals(objMerchantBasicInformation, null))
                        {
                            ID = objMerchantBasicInformation.ID;
                        }
                        BusinessDetail objBusinessDetail = context.BusinessDetail.Where(x => x.MerchantId == ID).FirstOrDefault();
                        if (!object.Equals(objBusinessDetail, null))
                        {
                            // BusinessName replaces the request's MerchantName whenever a
                            // BusinessDetail row exists, even if its BusinessName is null.
                            merchantname = objBusinessDetail.BusinessName;
                        }
                        User um = context.User.Where(x => x.UserId == RuserID).FirstOrDefault();
                        if (!object.Equals(um, null))
                        {
                            // CreditMerchantID replaces the request's MainMerchantId as
                            // merchantnum whenever a User row exists.
                            merchantnum = um.CreditMerchantID;
                        }
                    }
                    ErrorLogging.LogInfo("Entering  AuthorizeTransaction");

                    // Everything from here to the processor reply runs inside this try. Any
                    // exception, whether from a lookup, a parse, the SOAP call or a save, ends in
                    // the catch, which stores a Declined row.
                    try
                    {
                        // The same setup-row lookup as on the merchant path, through EntitiesObj.
                        // The whole row, or null, is serialized to the log.
                        var mRecordset = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId.ToString()).FirstOrDefault();
                        ErrorLogging.LogInfo("AuthorizeTransaction tblACHProfitStarDetail Response" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(mRecordset));
                        // A missing setup row does not return here. It goes to the else branch
                        // further down, which returns NotEligible and saves a Declined row.
                        if (!object.Equals(mRecordset, null))
                        {
                            // A setup row with a blank LocationId or EntityId returns NotEligible
                            // at once. It saves no row, skips the processor, and skips the exit
                            // log lines.
                            if (string.IsNullOrWhiteSpace(mRecordset.LocationId) || string.IsNullOrWhiteSpace(mRecordset.EntityId))
                            {

                                objAuthorizationResponse.ReferenceNumber = "";
                                objAuthorizationResponse.Success = false;
                                objAuthorizationResponse.ResponseMessage = "You are not eligible to process the ACH Transaction!";
                                objAuthorizationResponse.ActualDate = DateTime.Now;
                                objAuthorizationResponse.ResponseCode = "NotEligible";
                                objAuthorizationResponse.OriginatedAs = "";
                                objAuthorizationResponse.TransId = "";
                                return objAuthorizationResponse;
                            }

                            if (!object.Equals(mRecordset, null))
                            {
                                // MerchantId is set before the duplicate check because the stored
                                // procedure filters on it.
                                MerchantId = mRecordset.BoardingRefId;


                                // The duplicate check passes today's local date as "yyyy-MM-dd",
                                // the user id and amount as text, MerchantId and the operation
                                // type name. TotalAmount.ToString follows the current culture:
                                // 12.50 renders as "12.50" under an English culture and as "12,50"
                                // under a German one.
                                ACHTransactionsDuplicateAmountWithAuthorizeTransactionModel objSP = new ACHTransactionsDuplicateAmountWithAuthorizeTransactionModel
                                {
                                    Entrydate = DateTime.Now.ToString("yyyy-MM-dd"),
                                    Uid = Convert.ToString(objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId),
                                    MerchantID = MerchantId,
                                    TtlAmount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount.ToString(),
                                    Oprtype = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.OperationType
                                };

                                List<Usp_ACHTransactionsDuplicateAmountWithAuthorizeTransaction_Result> prData = new List<Usp_ACHTransactionsDuplicateAmountWithAuthorizeTransaction_Result>();
                                using (ACHProfitStarEntities context = new ACHProfitStarEntities())
                                {
                                    // ToList runs the stored procedure while the context is alive,
                                    // so the rows are materialized before the context is disposed.
                                    prData = context.Usp_ACHTransactionsDuplicateAmountWithAuthorizeTransaction
                                    (objSP.Entrydate,
                                    objSP.Uid,
                                    objSP.MerchantID,
                                    objSP.TtlAmount,
                                    objSP.Oprtype).ToList();
                                }

                                // Only the first returned row is compared. The order in which the
                                // procedure returns rows decides which earlier transaction counts.
                                if (prData.Count > 0)
                                {
                                    string EncryptAccNum = string.Empty;
                                    string EncryptRout = string.Empty;
                                    string DeccryptAccNum = string.Empty;
                                    string DeccryptRout = string.Empty;
                                    DateTime CurrDatetime = default(DateTime);
                                    DateTime DatetimeStamp = default(DateTime);
                                    var DataSet = prData.FirstOrDefault();

                                    CurrDatetime = DateTime.Now;
                                    EncryptAccNum = DataSet.AccNum;
                                    EncryptRout = DataSet.RoutingNumber;
                                    // A null DatetimeStamp falls back to the current time. The
                                    // elapsed time is then zero, so a matching account is treated
                                    // as a duplicate.
                                    DatetimeStamp = DataSet.DatetimeStamp ?? CurrDatetime;

                                    // Both the stored numbers and the request's numbers are
                                    // decrypted before comparing. The request still holds its
                                    // encrypted forms at this point; they are replaced in place
                                    // only after the duplicate check.
                                    DeccryptAccNum = WCFRetailApi.Utility.EncryptionManager.Decrypt(EncryptAccNum);
                                    DeccryptRout = WCFRetailApi.Utility.EncryptionManager.Decrypt(EncryptRout);

                                    string Acc = WCFRetailApi.Utility.EncryptionManager.Decrypt(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber);
                                    string Rout = WCFRetailApi.Utility.EncryptionManager.Decrypt(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber);

                                    // A match needs both the account and the routing number to be
                                    // equal, by ordinal comparison. A different account with the
                                    // same amount and operation type is sent as usual.
                                    if ((DeccryptAccNum == Acc && DeccryptRout == Rout))
                                    {
                                        // Elapsed minutes are truncated to an int before the test,
                                        // so the request goes ahead only once at least two full
                                        // minutes have passed. 90 seconds gives 1.5, cast to 1,
                                        // not above 1, and is refused. 120 seconds gives 2 and
                                        // proceeds. A stored time in the future gives a negative
                                        // value and is refused.
                                        if (((int)CurrDatetime.Subtract(DatetimeStamp).TotalMinutes) > 1)
                                        {
                                            // The request's StoreId and StoreKey are replaced by
                                            // the instance members, and its EntityId and
                                            // LocationId by the setup row. The processor call and
                                            // the saved row below both read these values from the
                                            // request.
                                            objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId = StoreId;
                                            objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreKey = StoreKey;
                                            objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EntityId = Convert.ToInt32(mRecordset.EntityId);
                                            objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LocationId = Convert.ToInt32(mRecordset.LocationId);
                                            MerchantId = mRecordset.BoardingRefId;
                                        }
                                        else
                                        {
                                            // A repeat inside the window returns
                                            // Duplicate_Transaction with OriginatedAs "None". It
                                            // is stored as a Declined row, and the processor is
                                            // never contacted.
                                            objAuthorizationResponse.ReferenceNumber = "";
                                            objAuthorizationResponse.Success = false;
                                            objAuthorizationResponse.ResponseMessage = "This transaction is a duplicate of a previously run transaction. This transaction was ignored.";
                                            objAuthorizationResponse.ActualDate = DateTime.Now;
                                            objAuthorizationResponse.ResponseCode = "Duplicate_Transaction";
                                            objAuthorizationResponse.OriginatedAs = "None";
                                            objAuthorizationResponse.TransId = "";

                                            using (ACHProfitStarEntities context = new ACHProfitStarEntities())
                                            {
                                                Random rnd = new Random();
                                                // Here the request's StoreId, StoreKey, EntityId and
                                                // LocationId have not been replaced yet. The routing
                                                // and account numbers are stored in the encrypted
                                                // form the request sent, not re-encrypted with
                                                // EncryptACH. PaymentOrigin and OperationType are
                                                // the request's own strings. TransactionNumber is a
                                                // fresh FillTId value that is never sent to the
                                                // processor.
                                                ACHTransactionsInfo objACHTransactionsInfo = new ACHTransactionsInfo
                                                {
                                                    UserID = objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId,
                                                    StoreId = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId,
                                                    StoreKey = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreKey,
                                                    EntityId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EntityId,
                                                    LocationId = Convert.ToInt32(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LocationId),
                                                    AccType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountType,
                                                    PaymentOrigin = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.PaymentOrigin,
                                                    OperationType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.OperationType,
                                                    RoutingNumber = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber,
                                                    AccNum = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber,
                                                    CheckAmt = Convert.ToString(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount),
                                                    RequestID = Convert.ToString(rnd.Next(1000, 1000000)),
                                                    MerchantID = MerchantId,
                                                    Identifier = String.Empty,
                                                    TransactionNumber = FillTId(),
                                                    FirstName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.FirstName ?? string.Empty,
                                                    LastName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LastName ?? string.Empty,
                                                    ComapanyName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BusinessName ?? string.Empty,
                                                    Phone = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BillingPhone,
                                                    Email = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmailAddress,
                                                    IsSale = true,
                                                    IndustryType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IndustryType,
                                                    ReferenceNumber = objAuthorizationResponse.ReferenceNumber,
                                                    Message = objAuthorizationResponse.ResponseCode,
                                                    ResultCode = objAuthorizationResponse.ResponseCode,
                                                    DatetimeStamp = DateTime.Now,
                                                    ResponseMessage = objAuthorizationResponse.ResponseMessage,
                                                    OriginatedAs = objAuthorizationResponse.OriginatedAs,
                                                    SalesTax = SalesTaxs,
                                                    MuncipalTax = MunicipalTax,
                                                    ReducedStateTax = ReducedStateTax,
                                                    FoodAmount = 0,
                                                    TotalAmount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount,
                                                    ControlNumber = "",
                                                    IsRecurring = false,
                                                    RecurringId = 0,
                                                    ACHResponseDate = objAuthorizationResponse.ActualDate,
                                                    GiactId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.GiactId,
                                                    DeviceType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.DeviceType,
                                                    UTCTransactionDateTime = DateTime.UtcNow,
                                                    ACHStatus = "Declined",
                                                    Reason = "Duplicate Transaction",
                                                    ReasonMsg = "Duplicate Transaction Within One Menut",
                                                    EmployeeId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmployeeId,
                                                    MerchantNumber = merchantnum,
                                                    MerchantName = merchantname,
                                                    IsMerchantId = ispartist,
                                                    CustomTax = customtax,
                                                    LastDisputedDate =
                                                        !objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment
                                                        ? DateTime.Now.AddDays(60)
                                                        : DateTime.Now.AddDays(2)
                                                };
                                                ErrorLogging.LogInfo("AuthorizeTransaction Entity Data to save in Table ACHTransactionInfo" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { objACHTransactionsInfo.UserID, objACHTransactionsInfo.TransactionNumber, objACHTransactionsInfo.ResultCode }));
                                                context.ACHTransactionsInfo.Add(objACHTransactionsInfo);
                                                // This save has no try of its own. If it throws, the
                                                // outer catch runs and tries to save its own
                                                // Declined row.
                                                context.SaveChanges();
                                                objAuthorizationResponse.Id = Convert.ToInt32(objACHTransactionsInfo.ID);
                                            }
                                            return objAuthorizationResponse;
                                        }
                                    }
                                    else
                                    {
                                        // The same replacement as above, for a row that matches on
                                        // amount and operation type but not on account.
                                        objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId = StoreId;
                                        objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreKey = StoreKey;
                                        objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EntityId = Convert.ToInt32(mRecordset.EntityId);
                                        objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LocationId = Convert.ToInt32(mRecordset.LocationId);
                                        MerchantId = mRecordset.BoardingRefId;
                                    }
                                }
                                else
                                {
                                    // The same replacement when the procedure returns no earlier
                                    // transaction.
                                    objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId = StoreId;
                                    objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreKey = StoreKey;
                                    objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EntityId = Convert.ToInt32(mRecordset.EntityId);
                                    objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LocationId = Convert.ToInt32(mRecordset.LocationId);
                                    MerchantId = mRecordset.BoardingRefId;
                                }
                            }

                            // Only the user id and the store id are logged here, not the store
                            // key.
                            ErrorLogging.LogInfo("AuthorizeTransaction AuthorizeTransactionRequest" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId, objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId }));
                            // Decrypted in place. From here on the request holds plain numbers,
                            // which matters to the catch below because it encrypts whatever the
                            // request holds when the exception occurs.
                            objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber = WCFRetailApi.Utility.EncryptionManager.Decrypt(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber);
                            objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber = WCFRetailApi.Utility.EncryptionManager.Decrypt(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber);
                            TransactionProcessingSoapClient objSoapRequest = new TransactionProcessingSoapClient();
                            AuthorizeTransactionRequest objAuthorizeTransactionRequest1 = new AuthorizeTransactionRequest();
                            AuthorizeTransactionRequestBody objRequestBody = new AuthorizeTransactionRequestBody();
                            WSTransaction objWStransactionRequest = new WSTransaction();
                            WSOwnerApplication objWSOwnerApplication = WSOwnerApplication.Web_Service;

                            objRequestBody.storeId = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId;
                            objRequestBody.storeKey = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreKey;
                            objWStransactionRequest.EntityId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EntityId;
                            // LocationId was set from the setup row by one of the branches above.
                            objWStransactionRequest.LocationId = Convert.ToInt32(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LocationId);
                            // An unknown OperationType or AccountType name throws here. The catch
                            // then stores a Declined row with the error text.
                            objWStransactionRequest.OperationType = (WSOperationType)Enum.Parse(typeof(WSOperationType), objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.OperationType);
                            objWStransactionRequest.PaymentOrigin = WSPaymentOrigin.Internet;
                            objWStransactionRequest.AccountType = (WSAccountType)Enum.Parse(typeof(WSAccountType), objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountType);
                            objWStransactionRequest.SettlementType = WSSettlementType.ACH;
                            objWStransactionRequest.TotalAmount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount;
                            objWStransactionRequest.TerminalNumber = "__WebService";
                            objWStransactionRequest.TransactionNumber = FillTId();
                            objWStransactionRequest.RoutingNumber = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber;
                            objWStransactionRequest.AccountNumber = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber;
                            objWStransactionRequest.PresentmentNumber = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.PresentmentNumber;
                            objWStransactionRequest.IsBusinessPayment = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment;
                            // Unlike the merchant path, the name here is chosen by
                            // IsBusinessPayment. A business payment sends BusinessName as is,
                            // possibly null. A personal one joins first and last name with no
                            // space, as in "AnnLee".
                            if (!objWStransactionRequest.IsBusinessPayment)
                            {
                                var firstname = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.FirstName;
                                var lastname = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LastName;
                                objWStransactionRequest.NameOnAccount = firstname + lastname;
                            }
                            else
                            {
                                objWStransactionRequest.NameOnAccount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BusinessName;
                            }

                            objWStransactionRequest.BillingAddress1 = string.Empty;
                            objWStransactionRequest.BillingAddress2 = string.Empty;
                            objWStransactionRequest.BillingCity = string.Empty;
                            objWStransactionRequest.BillingCountry = string.Empty;
                            // Besides the fields the merchant path sends, this path also sends
                            // BillingPhone, a zero CVVNumber and empty driver's licence fields,
                            // and it leaves Description empty.
                            objWStransactionRequest.BillingPhone = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BillingPhone;
                            objWStransactionRequest.BillingPostalCode = string.Empty;
                            objWStransactionRequest.BillingStateRegion = string.Empty;
                            objWStransactionRequest.CVVNumber = 0;
                            objWStransactionRequest.Description = string.Empty;
                            objWStransactionRequest.DLNumber = string.Empty;
                            objWStransactionRequest.DLState = string.Empty;
                            objWStransactionRequest.EmailAddress = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmailAddress;
                            objWStransactionRequest.FaceFeeType = WSFaceFeeType.__None;
                            objWStransactionRequest.Field1 = string.Empty;
                            objWStransactionRequest.Field2 = string.Empty;
                            objWStransactionRequest.Field3 = string.Empty;
                            objWStransactionRequest.IpAddressOfOriginator = string.Empty;
                            objWStransactionRequest.Sale = string.Empty;
                            objWStransactionRequest.SSN = string.Empty;
                            objWStransactionRequest.SwipeTrack1 = string.Empty;
                            objWStransactionRequest.SwipeTrack2 = string.Empty;
                            objWStransactionRequest.SwipeTrack3 = string.Empty;
                            objWStransactionRequest.ShippingAmount = 0;
                            objWStransactionRequest.ConvenienceFeeAmount = "0";
                            objWSOwnerApplication = WSOwnerApplication.Web_Service;

                            objAuthorizeTransactionRequest1.Body = objRequestBody;
                            objAuthorizeTransactionRequest1.Body.transaction = objWStransactionRequest;
                            objAuthorizeTransactionRequest1.Body.ownerApplication = objWSOwnerApplication;
                            ErrorLogging.LogInfo("AuthorizeTransaction objWSOwnerApplication Request" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objWSOwnerApplication));
                            ErrorLogging.LogInfo("AuthorizeTransaction objRequestBody Request" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { objRequestBody.storeId, objRequestBody.ownerApplication }));
                            // The same process-wide TLS 1.2 setting as on the merchant path.
                            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                            // A synchronous call inside the try. A transport fault goes to the
                            // catch and is stored as a Declined row.
                            WSResponseMessage objWsRespinspnse = objSoapRequest.AuthorizeTransaction(
                                  objAuthorizeTransactionRequest1.Body.storeId,
                                  objAuthorizeTransactionRequest1.Body.storeKey,
                                  objWStransactionRequest,
                                  objWSOwnerApplication);
                            ErrorLogging.LogInfo("AuthorizeTransaction SoapResult Response" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objWsRespinspnse));
                            // The reply is read without a null test. A null reply throws
                            // NullReferenceException here, which the catch handles.
                            objAuthorizationResponse.ReferenceNumber = objWsRespinspnse.ReferenceNumber;
                            objAuthorizationResponse.Success = objWsRespinspnse.Success;
                            objAuthorizationResponse.ResponseMessage = objWsRespinspnse.ResponseMessage;
                            var tmpActualDate = objWsRespinspnse.ActualDate;
                            // The same date check and local-time fallback as on the merchant path.
                            if (validateDateTime(tmpActualDate.ToShortDateString()))
                            {
                                objAuthorizationResponse.ActualDate = objWsRespinspnse.ActualDate;
                            }
                            else
                            {
                                objAuthorizationResponse.ActualDate = DateTime.Now;
                            }
                            // The processor's own code is returned unchanged. Unlike the merchant
                            // path, a caller here sees codes such as Declined or
                            // Duplicate_Transaction directly.
                            objAuthorizationResponse.ResponseCode = Convert.ToString(objWsRespinspnse.ResponseCode);
                            objAuthorizationResponse.OriginatedAs = Convert.ToString(objWsRespinspnse.OriginatedAs);
                            objAuthorizationResponse.TransId = objWStransactionRequest.TransactionNumber;


                            // Encryption runs before the Success test, but only the success branch
                            // stores the result.
                            string encnum = WCFRetailApi.Utility.EncryptionManager.EncryptACH(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber);
                            string encnum1 = WCFRetailApi.Utility.EncryptionManager.EncryptACH(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber);

                            // Only a "Success" code saves a row. Any other processor code returns
                            // the reply's values, leaves Id unset, and stores nothing.
                            if (objAuthorizationResponse.ResponseCode == "Success")
                            {
                                using (ACHProfitStarEntities context = new ACHProfitStarEntities())
                                {
                                    Random rnd = new Random();
                                    // The approved row takes PaymentOrigin and OperationType from
                                    // the enum names sent to the processor. StoreId, StoreKey,
                                    // EntityId and LocationId come from the values copied onto the
                                    // request above, and the taxes from the request.
                                    // LastDisputedDate follows the same rule as the other rows: 60
                                    // days for a personal payment, 2 days for a business one.
                                    ACHTransactionsInfo objACHTransactionsInfo = new ACHTransactionsInfo
                                    {
                                        UserID = objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId,
                                        StoreId = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId,
                                        StoreKey = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreKey,
                                        EntityId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EntityId,
                                        LocationId = Convert.ToInt32(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LocationId),
                                        AccType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountType,
                                        PaymentOrigin = objWStransactionRequest.PaymentOrigin.ToString(),
                                        OperationType = objWStransactionRequest.OperationType.ToString(),
                                        RoutingNumber = encnum1,
                                        AccNum = encnum,
                                        CheckAmt = Convert.ToString(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount),
                                        RequestID = Convert.ToString(rnd.Next(1000, 1000000)),
                                        MerchantID = MerchantId,
                                        Identifier = String.Empty,
                                        TransactionNumber = objWStransactionRequest.TransactionNumber,
                                        FirstName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.FirstName ?? string.Empty,
                                        LastName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LastName ?? string.Empty,
                                        ComapanyName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BusinessName ?? string.Empty,
                                        Phone = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BillingPhone,
                                        Email = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmailAddress,
                                        IsSale = true,
                                        IndustryType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IndustryType,
                                        ReferenceNumber = objAuthorizationResponse.ReferenceNumber,
                                        Message = objAuthorizationResponse.ResponseCode,
                                        ResultCode = objAuthorizationResponse.ResponseCode,
                                        DatetimeStamp = DateTime.Now,
                                        ResponseMessage = objAuthorizationResponse.ResponseMessage,
                                        OriginatedAs = objAuthorizationResponse.OriginatedAs,
                                        SalesTax = SalesTaxs,
                                        MuncipalTax = MunicipalTax,
                                        ReducedStateTax = ReducedStateTax,
                                        FoodAmount = 0,
                                        TotalAmount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount,
                                        ControlNumber = "",
                                        IsRecurring = false,
                                        RecurringId = 0,
                                        ACHResponseDate = objAuthorizationResponse.ActualDate,
                                        GiactId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.GiactId,
                                        DeviceType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.DeviceType,
                                        UTCTransactionDateTime = DateTime.UtcNow,
                                        EmployeeId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmployeeId,
                                        MerchantNumber = merchantnum,
                                        MerchantName = merchantname,
                                        IsMerchantId = ispartist,
                                        CustomTax = customtax,
                                        LastDisputedDate =
                                                        !objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment
                                                        ? DateTime.Now.AddDays(60)
                                                        : DateTime.Now.AddDays(2)
                                    };
                                    ErrorLogging.LogInfo("AuthorizeTransaction Entity Data to save in Table ACHTransactionInfo" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { objACHTransactionsInfo.UserID, objACHTransactionsInfo.TransactionNumber, objACHTransactionsInfo.ResultCode }));
                                    context.ACHTransactionsInfo.Add(objACHTransactionsInfo);
                                    // If this save fails, the catch stores a separate Declined row
                                    // under a new transaction number.
                                    context.SaveChanges();
                                    objAuthorizationResponse.Id = Convert.ToInt32(objACHTransactionsInfo.ID);
                                }
                            }
                        }
                        else
                        {
                            // Taken when no setup row exists: NotEligible with an empty message. A
                            // Declined row is stored, and the processor is never contacted.
                            objAuthorizationResponse.ReferenceNumber = "";
                            objAuthorizationResponse.Success = false;
                            objAuthorizationResponse.ResponseMessage = "";
                            objAuthorizationResponse.ActualDate = DateTime.Now;
                            objAuthorizationResponse.ResponseCode = "NotEligible";
                            objAuthorizationResponse.OriginatedAs = "";
                            objAuthorizationResponse.TransId = "";


                            // The request's numbers were never decrypted on this path, so
                            // EncryptACH is applied to the values as received.
                            string encnum = WCFRetailApi.Utility.EncryptionManager.EncryptACH(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber);
                            string encnum1 = WCFRetailApi.Utility.EncryptionManager.EncryptACH(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber);

                            using (ACHProfitStarEntities context = new ACHProfitStarEntities())
                            {
                                Random rnd = new Random();
                                // StoreId, StoreKey, EntityId and LocationId are still the
                                // request's own values here. TransactionNumber is a fresh FillTId
                                // value, and Reason reads "Declined Transaction" with no
                                // ReasonMsg.
                                ACHTransactionsInfo objACHTransactionsInfo = new ACHTransactionsInfo
                                {
                                    UserID = objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId,
                                    StoreId = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId,
                                    StoreKey = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreKey,
                                    EntityId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EntityId,
                                    LocationId = Convert.ToInt32(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LocationId),
                                    AccType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountType,
                                    PaymentOrigin = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.PaymentOrigin,
                                    OperationType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.OperationType,
                                    RoutingNumber = encnum1,
                                    AccNum = encnum,
                                    CheckAmt = Convert.ToString(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount),
                                    RequestID = Convert.ToString(rnd.Next(1000, 1000000)),
                                    MerchantID = MerchantId,
                                    Identifier = String.Empty,
                                    TransactionNumber = FillTId(),
                                    FirstName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.FirstName ?? string.Empty,
                                    LastName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LastName ?? string.Empty,
                                    ComapanyName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BusinessName ?? string.Empty,
                                    Phone = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BillingPhone,
                                    Email = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmailAddress,
                                    IsSale = true,
                                    IndustryType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IndustryType,
                                    ReferenceNumber = objAuthorizationResponse.ReferenceNumber,
                                    Message = objAuthorizationResponse.ResponseCode,
                                    ResultCode = objAuthorizationResponse.ResponseCode,
                                    DatetimeStamp = DateTime.Now,
                                    ResponseMessage = objAuthorizationResponse.ResponseMessage,
                                    OriginatedAs = objAuthorizationResponse.OriginatedAs,
                                    SalesTax = SalesTaxs,
                                    MuncipalTax = MunicipalTax,
                                    ReducedStateTax = ReducedStateTax,
                                    FoodAmount = 0,
                                    TotalAmount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount,
                                    ControlNumber = "",
                                    IsRecurring = false,
                                    RecurringId = 0,
                                    ACHResponseDate = objAuthorizationResponse.ActualDate,
                                    GiactId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.GiactId,
                                    DeviceType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.DeviceType,
                                    UTCTransactionDateTime = DateTime.UtcNow,
                                    ACHStatus = "Declined",
                                    Reason = "Declined Transaction",
                                    EmployeeId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmployeeId,
                                    MerchantNumber = merchantnum,
                                    MerchantName = merchantname,
                                    IsMerchantId = ispartist,
                                    CustomTax = customtax,
                                    LastDisputedDate =
                                                        !objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment
                                                        ? DateTime.Now.AddDays(60)
                                                        : DateTime.Now.AddDays(2)
                                };
                                ErrorLogging.LogInfo("AuthorizeTransaction Entity Data to save in Table ACHTransactionInfo" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { objACHTransactionsInfo.UserID, objACHTransactionsInfo.TransactionNumber, objACHTransactionsInfo.ResultCode }));
                                context.ACHTransactionsInfo.Add(objACHTransactionsInfo);
                                context.SaveChanges();
                                objAuthorizationResponse.Id = Convert.ToInt32(objACHTransactionsInfo.ID);
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // The same splitting rule as the merchant catch: the last piece is joined
                        // to the third-from-last, and only when there are more than two pieces.
                        // Otherwise the response keeps whatever the try had set, which may be the
                        // processor's reply or the empty defaults.
                        string[] strerror = ex.Message.Split(new char[] { '.', '\n' });

                        if (strerror.Length > 2)
                        {
                            objAuthorizationResponse.ReferenceNumber = "";
                            objAuthorizationResponse.Success = false;
                            objAuthorizationResponse.ResponseMessage = strerror[strerror.Length - 1] + strerror[strerror.Length - 3];
                            objAuthorizationResponse.ActualDate = DateTime.Now;
                            // Unlike the merchant catch, this code is "NotEligible".
                            objAuthorizationResponse.ResponseCode = "NotEligible";
                            objAuthorizationResponse.OriginatedAs = "";
                            objAuthorizationResponse.TransId = "";
                        }


                        // The request's numbers are plain if the exception came after the in-place
                        // decryption and still encrypted if it came before. The stored form
                        // therefore depends on where the failure happened.
                        string encnum = WCFRetailApi.Utility.EncryptionManager.EncryptACH(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber);
                        string encnum1 = WCFRetailApi.Utility.EncryptionManager.EncryptACH(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber);

                        // This save is not guarded. If it throws, the exception leaves the method.
                        using (ACHProfitStarEntities context = new ACHProfitStarEntities())
                        {
                            Random rnd = new Random();
                            // The error row takes ResultCode, Message and ResponseMessage from the
                            // response as it stands. ReasonMsg "Declined Transaction With Error"
                            // tells it apart from the duplicate and missing-setup Declined rows.
                            ACHTransactionsInfo objACHTransactionsInfo = new ACHTransactionsInfo
                            {
                                UserID = objAuthorizeTransactionRequest.AuthorizeTransactionData.UserId,
                                StoreId = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreId,
                                StoreKey = objAuthorizeTransactionRequest.AuthorizeTransactionData.StoreKey,
                                EntityId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EntityId,
                                LocationId = Convert.ToInt32(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LocationId),
                                AccType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.AccountType,
                                PaymentOrigin = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.PaymentOrigin,
                                OperationType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.OperationType,
                                RoutingNumber = encnum1,
                                AccNum = encnum,
                                CheckAmt = Convert.ToString(objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount),
                                RequestID = Convert.ToString(rnd.Next(1000, 1000000)),
                                MerchantID = MerchantId,
                                Identifier = String.Empty,
                                TransactionNumber = FillTId(),
                                FirstName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.FirstName ?? string.Empty,
                                LastName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.LastName ?? string.Empty,
                                ComapanyName = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BusinessName ?? string.Empty,
                                Phone = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.BillingPhone,
                                Email = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmailAddress,
                                IsSale = true,
                                IndustryType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IndustryType,
                                ReferenceNumber = objAuthorizationResponse.ReferenceNumber,
                                Message = objAuthorizationResponse.ResponseCode,
                                ResultCode = objAuthorizationResponse.ResponseCode,
                                DatetimeStamp = DateTime.Now,
                                ResponseMessage = objAuthorizationResponse.ResponseMessage,
                                OriginatedAs = objAuthorizationResponse.OriginatedAs,
                                SalesTax = SalesTaxs,
                                MuncipalTax = MunicipalTax,
                                ReducedStateTax = ReducedStateTax,
                                FoodAmount = 0,
                                TotalAmount = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount,
                                ControlNumber = "",
                                IsRecurring = false,
                                RecurringId = 0,
                                ACHResponseDate = objAuthorizationResponse.ActualDate,
                                GiactId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.GiactId,
                                DeviceType = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.DeviceType,
                                UTCTransactionDateTime = DateTime.UtcNow,
                                ACHStatus = "Declined",
                                Reason = "Declined Transaction",
                                ReasonMsg = "Declined Transaction With Error",
                                EmployeeId = objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.EmployeeId,
                                MerchantNumber = merchantnum,
                                MerchantName = merchantname,
                                IsMerchantId = ispartist,
                                CustomTax = customtax,
                                LastDisputedDate =
                                                        !objAuthorizeTransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment
                                                        ? DateTime.Now.AddDays(60)
                                                        : DateTime.Now.AddDays(2)
                            };
                            ErrorLogging.LogInfo("AuthorizeTransaction Entity Data to save in Table ACHTransactionInfo" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { objACHTransactionsInfo.UserID, objACHTransactionsInfo.TransactionNumber, objACHTransactionsInfo.ResultCode }));
                            context.ACHTransactionsInfo.Add(objACHTransactionsInfo);
                            context.SaveChanges();
                            objAuthorizationResponse.Id = Convert.ToInt32(objACHTransactionsInfo.ID);
                        }
                    }
                }
                // The exit log lines run for every non-merchant outcome except the blank-setup and
                // duplicate returns, which return earlier.
                ErrorLogging.LogInfo("Existing  AuthorizeTransaction");
                ErrorLogging.LogInfo("AuthorizeTransaction Response Sending" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objAuthorizationResponse));
                return objAuthorizationResponse;
            }
            else
            {
                // Builds a separate NotEligible response carrying the message "Invalid request
                // recevied". Nothing is logged or stored on this branch.
                mInfo = "Invalid request recevied";
                AuthorizeTransactionResponse objResponse = new AuthorizeTransactionResponse();
                {
                    objResponse.ReferenceNumber = "";
                    objResponse.Success = false;
                    objResponse.ResponseMessage = mInfo;
                    objResponse.ActualDate = DateTime.Now;
                    objResponse.ResponseCode = "NotEligible";
                    objResponse.OriginatedAs = "";
                    objResponse.TransId = "";
                }
                return objResponse;
            }
        }
    }
}
