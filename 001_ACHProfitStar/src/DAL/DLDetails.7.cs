/*
 * Sends ACH authorize-with-customer, capture and refund calls to a ProfitStar SOAP service and
 * maps the replies into the app's own response models. Each public call first looks up the
 * caller's tblACHProfitStarDetail row by UserId and, when one exists, overwrites the request's
 * store id and key with this instance's StoreId and StoreKey and its entity and location ids with
 * the row's; it then copies request fields into the SOAP arguments, forces TLS 1.2 and calls the
 * service. Any exception is logged and swallowed, so callers get a response object that may be
 * only partly filled. A refund whose response code is "Success" also writes an ACHTransactionsInfo
 * row built from the original sale. Log output goes through SerializeForLog, which masks the field
 * names listed in SensitiveLogFields.
 */
using ACHProfitStar.com.ProfitStarwsdlReference;
using ACHProfitStar.Entity;
using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;
using AuthorizeTransactionWithCustomerRequest = ACHProfitStar.ModelAch.AuthorizeTransactionWithCustomerRequest;
using AuthorizeTransactionWithCustomerResponse = ACHProfitStar.ModelAch.AuthorizeTransactionWithCustomerResponse;
using CaptureTransactionRequest = ACHProfitStar.ModelAch.CaptureTransactionRequest;
using CaptureTransactionResponse = ACHProfitStar.ModelAch.CaptureTransactionResponse;
using RefundTransactionResponse = ACHProfitStar.ModelAch.RefundTransactionResponse;

namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Key names whose values SerializeForLog replaces with "***" at any depth. Matching is on
        /// the whole key name and ignores case, so "storekey" and "STOREKEY" are masked, but a key
        /// such as "AccountNumberLast4" is not, because it is not an exact match.
        /// </summary>
        private static readonly HashSet<string> SensitiveLogFields = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "StoreKey", "SSN", "DLNumber", "AccountNumber", "AccNum", "SecurityToken" };

        /// <summary>
        /// AuthorizeTransactionWithCustomer
        /// </summary>
        /// <param name="objAuthorizeTransactionWithCustomerRequest"></param>
        /// <returns></returns>
        public AuthorizeTransactionWithCustomerResponse AuthorizeTransactionWithCustomer(AuthorizeTransactionWithCustomerRequest objAuthorizeTransactionWithCustomerRequest)
        {
            // Created before the try so that a failure anywhere below still returns this object,
            // holding only the fields set before the exception, or its defaults.
            AuthorizeTransactionWithCustomerResponse objRefundResponse = new AuthorizeTransactionWithCustomerResponse();
            try
            {
                // The detail table keeps UserId as a string, so the numeric id is converted before
                // comparing. FirstOrDefault yields null when the user has no row; the request then
                // keeps whatever store and entity values the caller sent.
                var objtblACHProfitStarDetail = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.UserId.ToString()).FirstOrDefault();

                // The row is serialized with masking, so a column named like an entry in
                // SensitiveLogFields shows as "***" in the log.
                ErrorLogging.LogInfo("AuthorizeTransactionWithCustomer tblACHProfitStarDetail Response" + SerializeForLog(objtblACHProfitStarDetail));
                //Get Store information from DB
                if (!Equals(objtblACHProfitStarDetail, null))
                {
                    // Store credentials come from this instance, not from the table row, even
                    // though the row's presence decides whether they are applied.
                    objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.StoreId = this.StoreId;
                    objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.StoreKey = this.StoreKey;
                    // Convert.ToInt32 turns a null column value into 0. Both the transaction and
                    // the customer get the same EntityId from the row.
                    objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.EntityId = Convert.ToInt32(objtblACHProfitStarDetail.EntityId);
                    objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.LocationId = Convert.ToInt32(objtblACHProfitStarDetail.LocationId);
                    objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.EntityId = Convert.ToInt32(objtblACHProfitStarDetail.EntityId);
                }
                TransactionProcessingSoapClient objservice = new TransactionProcessingSoapClient();
                WSCustomer objRequestBodyCustomer = new WSCustomer();
                WSTransaction objRequestBodyTransaction = new WSTransaction();
                // The using aliases at the top make the unqualified request and response names
                // refer to the ModelAch types, so the generated SOAP request type has to be
                // written with its full namespace here.
                com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequest objAuthorizeTransactionWithCustomer = new com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequest();
                AuthorizeTransactionWithCustomerRequestBody objRequestBody = new AuthorizeTransactionWithCustomerRequestBody();
                #region Request Information
                objRequestBody.storeId = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.StoreId;
                objRequestBody.storeKey = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.StoreKey;
                // These two flags are passed straight to the service and decide whether it creates
                // a missing customer or updates an existing one during the authorization.
                objRequestBody.createCustomerIfDoesNotExists = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CreateCustomerIfDoesNotExists;
                objRequestBody.updateCustomerIfExists = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.UpdateCustomerIfExists;
                // The customer block is a field-by-field copy; any field not listed here is left
                // at the generated type's default when sent.
                objRequestBodyCustomer.EntityId = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.EntityId;
                objRequestBodyCustomer.IsCompany = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.IsCompany;
                objRequestBodyCustomer.CustomerNumber = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.CustomerNumber;
                objRequestBodyCustomer.Field1 = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.Field1;
                objRequestBodyCustomer.Field2 = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.Field2;
                objRequestBodyCustomer.Field3 = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.Field3;
                objRequestBodyCustomer.FirstName = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.FirstName;
                objRequestBodyCustomer.LastName = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.LastName;
                objRequestBodyCustomer.Email = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.Email;
                objRequestBodyCustomer.OtherEmail = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.OtherEmail;
                objRequestBodyCustomer.Address1 = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.Address1;
                objRequestBodyCustomer.Address2 = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.Address2;
                objRequestBodyCustomer.City = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.City;
                objRequestBodyCustomer.StateRegion = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.StateRegion;
                objRequestBodyCustomer.PostalCode = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.PostalCode;
                objRequestBodyCustomer.Country = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.Country;
                objRequestBodyCustomer.EveningPhone = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.EveningPhone;
                objRequestBodyCustomer.EveningExt = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.EveningExt;
                objRequestBodyCustomer.DaytimePhone = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.DaytimePhone;
                objRequestBodyCustomer.DaytimeExt = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.DaytimeExt;
                objRequestBodyCustomer.Fax = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.Fax;
                objRequestBodyCustomer.SSN = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.SSN;
                objRequestBodyCustomer.DLState = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.DLState;
                objRequestBodyCustomer.DLNumber = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerData.DLNumber;
                objRequestBodyTransaction.EntityId = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.EntityId;
                objRequestBodyTransaction.LocationId = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.LocationId;
                // Enum.Parse is case-sensitive by default and throws if the string is null or is
                // not a member name or number. The exception is caught at the bottom, and the
                // method returns an empty response without calling the service.
                objRequestBodyTransaction.PaymentOrigin = (WSPaymentOrigin)Enum.Parse(typeof(WSPaymentOrigin), objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.PaymentOrigin);
                objRequestBodyTransaction.AccountType = (WSAccountType)Enum.Parse(typeof(WSAccountType), objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.AccountType);
                objRequestBodyTransaction.OperationType = (WSOperationType)Enum.Parse(typeof(WSOperationType), objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.OperationType);
                objRequestBodyTransaction.SettlementType = (WSSettlementType)Enum.Parse(typeof(WSSettlementType), objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.SettlementType);
                // The effective date is always the server's local current time; no date from the
                // caller is used.
                objRequestBodyTransaction.EffectiveDate = DateTime.Now;
                objRequestBodyTransaction.TotalAmount = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.TotalAmount;
                objRequestBodyTransaction.BatchNumber = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.BatchNumber;
                objRequestBodyTransaction.TerminalNumber = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.TerminalNumber;
                objRequestBodyTransaction.TransactionNumber = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.TransactionNumber;
                objRequestBodyTransaction.Field1 = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.Field1;
                objRequestBodyTransaction.Field2 = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.Field2;
                objRequestBodyTransaction.Field3 = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.Field3;
                objRequestBodyTransaction.RoutingNumber = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.RoutingNumber;
                objRequestBodyTransaction.AccountNumber = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.AccountNumber;
                objRequestBodyTransaction.CheckNumber = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.CheckNumber;
                objRequestBodyTransaction.IsBusinessPayment = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.IsBusinessPayment;
                var objFirstName = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.FirstName;
                var objLastName = objAuthorizeTransactionWithCustomerRequest.AuthorizeTransactionWithCustomerData.CustomerTransactionData.LastName;
                // First and last name are joined with no separator, so "Ann" and "Lee" become
                // "AnnLee".
                objRequestBodyTransaction.NameOnAccount = objFirstName + objLastName;
                // Face fee type and owner application are fixed values, not taken from the
                // request.
                objRequestBodyTransaction.FaceFeeType = WSFaceFeeType.__None;
                WSOwnerApplication objRequestBodyOwnerApplication = WSOwnerApplication.Web_Service;
                // Body is objRequestBody itself, so the next three assignments also fill
                // objRequestBody's customer, transaction and ownerApplication. The log at 106
                // therefore shows the nested customer and transaction too, with SSN, DLNumber,
                // AccountNumber and StoreKey masked.
                objAuthorizeTransactionWithCustomer.Body = objRequestBody;
                objAuthorizeTransactionWithCustomer.Body.customer = objRequestBodyCustomer;
                objAuthorizeTransactionWithCustomer.Body.transaction = objRequestBodyTransaction;
                objAuthorizeTransactionWithCustomer.Body.ownerApplication = objRequestBodyOwnerApplication;
                ErrorLogging.LogInfo("AuthorizeTransactionWithCustomer objRequestBody Request" + SerializeForLog(objRequestBody));
                ErrorLogging.LogInfo("AuthorizeTransactionWithCustomer objRequestBodyCustomer Request" + SerializeForLog(objRequestBodyCustomer));
                ErrorLogging.LogInfo("AuthorizeTransactionWithCustomer objRequestBodyTransaction Request" + SerializeForLog(objRequestBodyTransaction));
                ErrorLogging.LogInfo("AuthorizeTransactionWithCustomer objRequestBodyOwnerApplication Request" + SerializeForLog(objRequestBodyOwnerApplication));
                #endregion
                // This sets the protocol for every later connection in the process, not just this
                // client, and must happen before the call below opens its connection.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // The service takes the pieces as separate arguments, so the values are read back
                // from the body objects built above.
                var objResponse = objservice.AuthorizeTransactionWithCustomer(objRequestBody.storeId, objRequestBody.storeKey, objRequestBodyCustomer, objRequestBody.createCustomerIfDoesNotExists, objRequestBody.updateCustomerIfExists, objRequestBodyTransaction, objRequestBodyOwnerApplication);
                ErrorLogging.LogInfo("AuthorizeTransactionWithCustomer Soap Response" + SerializeForLog(objResponse));
                objRefundResponse.ReferenceNumber = objResponse.ReferenceNumber;
                objRefundResponse.Success = objResponse.Success;
                objRefundResponse.ResponseMessage = objResponse.ResponseMessage;
                objRefundResponse.ActualDate = objResponse.ActualDate;
                // The enum values are stored by name; RefundTransaction relies on the same
                // ToString form when it compares the code with "Success".
                objRefundResponse.ResponseCode = objResponse.ResponseCode.ToString();
                objRefundResponse.OriginatedAs = objResponse.OriginatedAs.ToString();
            }
            catch (Exception ep)
            {
                // Errors from the lookup, the parsing, the SOAP call or a null reply all end here;
                // they are logged and not rethrown.
                ErrorLogging.LogError(ep);
            }
            return objRefundResponse;
        }


        /// <summary>
        /// CaptureTransaction
        /// </summary>
        /// <param name="objCaptureTransactionRequest"></param>
        /// <returns></returns>
        public CaptureTransactionResponse CaptureTransaction(CaptureTransactionRequest objCaptureTransactionRequest)
        {
            // Returned as-is if anything in the try throws, so a failed capture and a capture that
            // was never sent look the same to the caller.
            CaptureTransactionResponse objAuthorizeTransactionWithCustomerResponse = new CaptureTransactionResponse();
            try
            {
                // Same lookup as in the authorize call: credentials and entity and location ids
                // are overwritten only when a row exists for the user.
                var objtblACHProfitStarDetail = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objCaptureTransactionRequest.UserId.ToString()).FirstOrDefault();
                if (!Equals(objtblACHProfitStarDetail, null))
                {
                    objCaptureTransactionRequest.StoreId = this.StoreId;
                    objCaptureTransactionRequest.StoreKey = this.StoreKey;
                    objCaptureTransactionRequest.EntityId = Convert.ToInt32(objtblACHProfitStarDetail.EntityId);
                    objCaptureTransactionRequest.LocationId = Convert.ToInt32(objtblACHProfitStarDetail.LocationId);
                }
                var ACHTransactionsInfoDetails = EntitiesObj.ACHTransactionsInfo.Where(x => x.ReferenceNumber == objCaptureTransactionRequest.OriginalReferenceNumber && x.ResponseMessage == "" && x.OperationType == "Sale").FirstOrDefault();
                TransactionProcessingSoapClient objservice = new TransactionProcessingSoapClient();
                CaptureTransactionRequest objAuthorizeTransactionWithCustomer = new CaptureTransactionRequest();
                CaptureTransactionRequestBody objRequestBody = new CaptureTransactionRequestBody();
                #region Request Information
                objRequestBody.storeId = objCaptureTransactionRequest.StoreId;
                objRequestBody.storeKey = objCaptureTransactionRequest.StoreKey;
                objRequestBody.entityId = objCaptureTransactionRequest.EntityId;
                objRequestBody.locationId = objCaptureTransactionRequest.LocationId;
                objRequestBody.originalReferenceNumber = objCaptureTransactionRequest.OriginalReferenceNumber;
                // The capture amount comes from the request unchanged and is sent together with
                // the reference number of the earlier authorization.
                objRequestBody.captureAmount = objCaptureTransactionRequest.CaptureAmount;
                #endregion
                // Forces TLS 1.2 process-wide before the service call, as the other methods do.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // The reply is copied field by field into the model response; a null reply throws
                // at the first copy and is caught below.
                var objResponse = objservice.CaptureTransaction(objRequestBody.storeId, objRequestBody.storeKey, objRequestBody.entityId, objRequestBody.locationId, objRequestBody.originalReferenceNumber, objRequestBody.captureAmount);

                objAuthorizeTransactionWithCustomerResponse.ReferenceNumber = objResponse.ReferenceNumber;
                objAuthorizeTransactionWithCustomerResponse.Success = objResponse.Success;
                objAuthorizeTransactionWithCustomerResponse.ResponseMessage = objResponse.ResponseMessage;
                objAuthorizeTransactionWithCustomerResponse.ActualDate = objResponse.ActualDate;
                objAuthorizeTransactionWithCustomerResponse.ResponseCode = objResponse.ResponseCode.ToString();
                objAuthorizeTransactionWithCustomerResponse.OriginatedAs = objResponse.OriginatedAs.ToString();
            }
            catch (Exception ep)
            {
                ErrorLogging.LogError(ep);
            }
            return objAuthorizeTransactionWithCustomerResponse;
        }


        /// <summary>
        /// RefundTransaction
        /// </summary>
        /// <param name="objRefundTransactionRequest"></param>
        /// <returns></returns>
        public RefundTransactionResponse RefundTransaction(RefundTransactionReq objRefundTransactionRequest)
        {
            // Built before the try so it is returned even when the lookup, the service call or the
            // save step fails.
            RefundTransactionResponse objRefundResponse = new RefundTransactionResponse();
            // Entry and exit log lines bracket the method, so a log with an entry and no matching
            // exit points to an exception that escaped the catch.
            ErrorLogging.LogInfo("Entering  RefundTransaction");
            try
            {
                // Looks up the store detail by the string form of UserId; with no row, the
                // caller's own StoreId, StoreKey, EntityId and LocationId go to the service.
                var objtblACHProfitStarDetail = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objRefundTransactionRequest.UserId.ToString()).FirstOrDefault();
                ErrorLogging.LogInfo("RefundTransaction tblACHProfitStarDetail Response" + SerializeForLog(objtblACHProfitStarDetail));
                if (!Equals(objtblACHProfitStarDetail, null))
                {
                    objRefundTransactionRequest.StoreId = this.StoreId;
                    objRefundTransactionRequest.StoreKey = this.StoreKey;
                    objRefundTransactionRequest.EntityId = Convert.ToInt32(objtblACHProfitStarDetail.EntityId);
                    objRefundTransactionRequest.LocationId = Convert.ToInt32(objtblACHProfitStarDetail.LocationId);
                }
                // Finds the original sale by reference number; the save step copies account,
                // routing, amount and name data from it. If no sale row matches, this is null and
                // the save at 233 throws inside the try, so the refund reply is still returned but
                // no row is written.
                ACHTransactionsInfo objSaleExist = EntitiesObj.ACHTransactionsInfo.Where(x => x.ReferenceNumber == objRefundTransactionRequest.OriginalReferenceNumber && x.IsSale == true).FirstOrDefault();
                ErrorLogging.LogInfo("RefundTransaction ACHTransactionsInfo Response" + SerializeForLog(objSaleExist));
                TransactionProcessingSoapClient objservice = new TransactionProcessingSoapClient();
                RefundTransactionRequest objRefundTransaction = new RefundTransactionRequest();
                RefundTransactionRequestBody objRequestBody = new RefundTransactionRequestBody();
                #region Request Information
                objRequestBody.storeId = objRefundTransactionRequest.StoreId;
                objRequestBody.storeKey = objRefundTransactionRequest.StoreKey;
                objRequestBody.entityId = objRefundTransactionRequest.EntityId;
                // LocationId is converted again here; a null value becomes 0.
                objRequestBody.locationId = Convert.ToInt32(objRefundTransactionRequest.LocationId);
                objRequestBody.originalReferenceNumber = objRefundTransactionRequest.OriginalReferenceNumber;
                // Logs the caller's request after the store values were applied; StoreKey is
                // masked.
                ErrorLogging.LogInfo("RefundTransaction objRefundTransactionRequest Resquest" + SerializeForLog(objRefundTransactionRequest));
                #endregion
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var objResponse = objservice.RefundTransaction(objRequestBody.storeId, objRequestBody.storeKey, objRequestBody.entityId, objRequestBody.locationId, objRequestBody.originalReferenceNumber);
                ErrorLogging.LogInfo("RefundTransaction Soap Response" + SerializeForLog(objResponse));

                objRefundResponse.ReferenceNumber = objResponse.ReferenceNumber;
                objRefundResponse.Success = objResponse.Success;
                objRefundResponse.ResponseMessage = objResponse.ResponseMessage;
                // ActualDate is checked by turning it into a short date string and parsing it as
                // dd/MM/yyyy; if that fails, the current local time is stored instead.
                if (validateDateTime(objResponse.ActualDate.ToShortDateString()))
                {
                    objRefundResponse.ActualDate = objResponse.ActualDate;
                }
                else
                {
                    objRefundResponse.ActualDate = DateTime.Now;
                }
                // Convert.ToString gives the enum member name, which the comparison below depends
                // on.
                objRefundResponse.ResponseCode = Convert.ToString(objResponse.ResponseCode);
                objRefundResponse.OriginatedAs = Convert.ToString(objResponse.OriginatedAs);
                // Only a response code whose name is exactly "Success" triggers the database
                // write; other codes, including other successful ones, are returned without
                // saving.
                if (objRefundResponse.ResponseCode == "Success")
                {
                    // A separate context is used for the insert and disposed right after
                    // SaveChanges; it is not the EntitiesObj context used for the lookups above.
                    using (var db = new ACHProfitStarEntities())
                    {
                        Random rn = new Random(100000000);
                        SaveAchRefundTransactionInfo(objRefundTransactionRequest, objRefundResponse, db, rn, objSaleExist);
                    }
                }

            }
            catch (Exception ep)
            {
                // Covers failures after the refund was accepted remotely too, such as the save
                // step, so a success reply can be returned with no row stored.
                ErrorLogging.LogError(ep);
            }
            ErrorLogging.LogInfo("Existing  RefundTransaction");

            return objRefundResponse;
        }


        #region private methods
        /// <summary>
        /// SaveAchRefundTransactionInfo
        /// </summary>
        /// <param name="objRefundTransactionRequest"></param>
        /// <param name="objRefundTransactionResponse"></param>
        /// <param name="db"></param>
        /// <param name="rn"></param>
        /// <param name="objSaleExist"></param>
        private static void SaveAchRefundTransactionInfo(RefundTransactionReq objRefundTransactionRequest, RefundTransactionResponse objRefundTransactionResponse, ACHProfitStarEntities db, Random rn, ACHTransactionsInfo objSaleExist)
        {
            // These logs run through SerializeForLog, so StoreKey, AccountNumber and AccNum in the
            // request, response and sale row are masked.
            ErrorLogging.LogInfo("SaveAchRefundTransactionInfo objRefundTransactionRequest Request" + SerializeForLog(objRefundTransactionRequest));
            ErrorLogging.LogInfo("SaveAchRefundTransactionInfo objRefundTransactionResponse Request" + SerializeForLog(objRefundTransactionResponse));
            ErrorLogging.LogInfo("SaveAchRefundTransactionInfo objSaleExist Request" + SerializeForLog(objSaleExist));
            // A non-empty result from Decrypt is taken to mean the sale's AccNum is already
            // encrypted, so it is copied unchanged; an empty or null result leads to EncryptACH on
            // the raw value. The stored refund row thus always goes through one of these two
            // paths.
            var AccNumDec = WCFRetailApi.Utility.EncryptionManager.Decrypt(objSaleExist.AccNum);
            var AccNumber = ((!string.IsNullOrEmpty(AccNumDec)) ? objSaleExist.AccNum : WCFRetailApi.Utility.EncryptionManager.EncryptACH(objSaleExist.AccNum));

            // Routing number follows the same rule as the account number: kept as stored if it
            // decrypts to a non-empty value, otherwise encrypted first.
            var RoutingNumberDec = WCFRetailApi.Utility.EncryptionManager.Decrypt(objSaleExist.RoutingNumber);
            var RoutingNumber = ((!string.IsNullOrEmpty(RoutingNumberDec)) ? objSaleExist.RoutingNumber : WCFRetailApi.Utility.EncryptionManager.EncryptACH(objSaleExist.RoutingNumber));

            // ReferenceNumber holds the original sale's reference and RefundReferenceNumber the
            // new one from the service, which links the refund row to its sale. Tax, food and
            // total amounts are zeroed while CheckAmt is copied from the sale. Message and
            // ResultCode both get the response code name. RequestID is a random number from 100 to
            // 9,999,999, as Next excludes the upper bound. DatetimeStamp is local time and
            // UTCTransactionDateTime is UTC.
            ACHTransactionsInfo objTransactionInfo = new ACHTransactionsInfo { UserID = objRefundTransactionRequest.UserId, StoreId = objRefundTransactionRequest.StoreId, StoreKey = objRefundTransactionRequest.StoreKey, EntityId = objRefundTransactionRequest.EntityId, LocationId = Convert.ToInt32(objRefundTransactionRequest.LocationId), AccType = objSaleExist.AccType,
                PaymentOrigin = objSaleExist.PaymentOrigin, RoutingNumber = RoutingNumber, AccNum = AccNumber, CheckAmt = objSaleExist.CheckAmt, MerchantID = objSaleExist.MerchantID,
                TransactionNumber = objSaleExist.TransactionNumber, FirstName = objSaleExist.FirstName, LastName = objSaleExist.LastName, ComapanyName = objSaleExist.ComapanyName,
                IndustryType = objSaleExist.IndustryType, ReferenceNumber = objRefundTransactionRequest.OriginalReferenceNumber,
                OperationType = "Refund", RequestID = Convert.ToString(rn.Next(100, 10000000)), Identifier = string.Empty, IsRefund = true,
                RefundReferenceNumber = objRefundTransactionResponse.ReferenceNumber, Message = objRefundTransactionResponse.ResponseCode,
                ResultCode = objRefundTransactionResponse.ResponseCode, DatetimeStamp = DateTime.Now, ResponseMessage = objRefundTransactionResponse.ResponseMessage,
                OriginatedAs = objRefundTransactionResponse.OriginatedAs, SalesTax = decimal.Zero, MuncipalTax = decimal.Zero,
                ReducedStateTax = decimal.Zero, FoodAmount = decimal.Zero, TotalAmount = decimal.Zero,
                ControlNumber = "", IsRecurring = false, RecurringId = 0,
                ACHResponseDate = objRefundTransactionResponse.ActualDate, DeviceType = objRefundTransactionRequest.DeviceType
                ,UTCTransactionDateTime=DateTime.UtcNow,
                EmployeeId=objRefundTransactionRequest.EmployeeId
            };
            // The row is logged masked before saving, so it appears in the log even if SaveChanges
            // then fails.
            ErrorLogging.LogInfo("SaveAchRefundTransactionInfo Data to be saved in ACHTransactionsInfo "+ SerializeForLog(objTransactionInfo));
            db.ACHTransactionsInfo.Add(objTransactionInfo);
            // Database errors throw from here and are caught by RefundTransaction's catch, not
            // handled in this method.
            db.SaveChanges();
        }

        /// <summary>
        /// Serializes an object for logging with credentials and account details masked.
        /// </summary>
        private static string SerializeForLog(object value)
        {
            // The value is serialized to JSON and read back, so any object becomes nested
            // dictionaries, arrays and plain values that can be edited without touching the
            // original. A null value comes back as null and is written out as "null".
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            object data = serializer.DeserializeObject(serializer.Serialize(value));
            // Masking works on the copy, so the caller's object keeps its real values.
            MaskSensitiveFields(data);
            return serializer.Serialize(data);
        }

        /// <summary>
        /// Walks the parsed JSON tree depth first. For example,
        /// {"StoreId":5,"StoreKey":"k","Customer":{"SSN":"s","City":"c"}} becomes
        /// {"StoreId":5,"StoreKey":"***","Customer":{"SSN":"***","City":"c"}}.
        /// </summary>
        private static void MaskSensitiveFields(object data)
        {
            var fields = data as IDictionary<string, object>;
            if (fields != null)
            {
                // Keys are copied to a list first because assigning through the indexer while
                // enumerating the dictionary's own key collection would throw.
                foreach (var key in fields.Keys.ToList())
                {
                    // A matching key is replaced whole, even when its value is a nested object or
                    // array, so nothing under it is logged.
                    if (SensitiveLogFields.Contains(key))
                    {
                        fields[key] = "***";
                    }
                    else
                    {
                        MaskSensitiveFields(fields[key]);
                    }
                }
                // A dictionary has been handled in full, so the array check below is skipped.
                return;
            }
            // JSON arrays come back as object[]; each element is walked so that objects inside
            // lists are masked too. Strings, numbers and nulls match neither cast and are left as
            // they are.
            var items = data as object[];
            if (items != null)
            {
                foreach (var item in items)
                {
                    MaskSensitiveFields(item);
                }
            }
        }

        public bool validateDateTime(string dateValue)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(((0|1)[0-9]|2[0-9]|3[0-1])\/(0[1-9]|1[0-2])\/((19|20)\d\d))$");
            regex.IsMatch(dateValue);
            DateTime tempDate;
            // The result depends only on this exact parse, which needs two-digit day and month and
            // a four-digit year in en-GB form: "07/03/2024" is valid, while "3/7/2024" fails and
            // makes RefundTransaction fall back to the current time.
            bool valid = DateTime.TryParseExact(dateValue, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"), System.Globalization.DateTimeStyles.None, out tempDate);
            return valid;
        }
        #endregion
    }
}
