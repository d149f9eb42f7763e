/*
 * Exposes WCF service operations for dashboard, ACH invoice, gift card, sign-up and profile
 * requests. Each operation creates its own BLDetail or GiftCardHandleRequest, passes its arguments
 * through and returns that layer's response. Most operations log a start line built from the
 * running method name, then the serialized request or response. Failures follow one of two
 * patterns: some catch blocks only log and return the response object as constructed, while others
 * copy the exception message into it, mark it failed and set status code "04";
 * ProcessMobileACHRequst has no catch at all. Several operations read the "Token" header from the
 * current OperationContext, and GenerateInvoiceByACH and DiscountOnCash call the business layer
 * only after TokenHandler.ValidateToken succeeds.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Web;
using System.Web.Script.Serialization;
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using static MobileApp.Business.BLDetail;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {

        #region Reciept

        /// <summary>
        /// Resends a dashboard receipt by passing the request straight to BLDetail.ResendReceipt,
        /// logging both the serialized request and the response. Any exception is caught and only
        /// logged (inner exception, then message), so the caller gets the CashReceiptResponse
        /// created at the start, untouched by this method, rather than a fault.
        /// </summary>
        public CashReceiptResponse ResendDashboardReceipt(ResendReceiptRequest resendReceiptRequest)
        {

            // MethodBase.GetCurrentMethod().Name gives the running method's name, so the start log
            // line matches the operation without a hard-coded string; most operations here open
            // with the same pattern.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            // A new JavaScriptSerializer is built for each log line, so the log holds the full
            // JSON of every field the client sent.
            WriteLog("ResendDashboardReceipt Request: " + new JavaScriptSerializer().Serialize(resendReceiptRequest));
            // Built up front so there is always an object to return, even when the business call
            // throws before the assignment below.
            CashReceiptResponse response = new CashReceiptResponse();
            BLDetail objBLDetail = new BLDetail();
            try
            {
                response = objBLDetail.ResendReceipt(resendReceiptRequest);
                WriteLog("Resend Dashboard Receipt Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {

                // Convert.ToString turns a null InnerException into an empty string, so this line
                // is written even for exceptions with no inner exception.
                WriteLog("Resend Dashboard Receipt : " + Convert.ToString(ex.InnerException));
                WriteLog("Resend Dashboard Receipt Exception Message : " + Convert.ToString(ex.Message));


            }
            return response;
        }
        #endregion

        /// <summary>
        /// Records user information through BLDetail.AddUserInformation. Unlike the receipt resend,
        /// failures are reported in the response itself: the catch copies the exception message,
        /// marks the status failed and sets code "04", the code every stamped catch block in this
        /// class uses.
        /// </summary>
        public AddUserInformationResponse AddUserInformation(UserLoginRequest userLoginRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("AddUserInformation Request: " + new JavaScriptSerializer().Serialize(userLoginRequest));
            TokenRequest request = new TokenRequest();
            // Takes the HTTP request property of the current WCF operation and reads its "Token"
            // header. This runs before the try, so an exception here, for example when
            // OperationContext.Current is null, does not become a "04" response and reaches the
            // service host instead.
            object requestProperty = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
            string token = ((HttpRequestMessageProperty)requestProperty).Headers["Token"];
            // Convert.ToString on a string returns it unchanged, so a missing header stays null
            // here and does not throw.
            request.Token = Convert.ToString(token);
            request.UserName = userLoginRequest.LoggedInUserName;
            
            AddUserInformationResponse response = new AddUserInformationResponse();
            BLDetail objBLDetail = new BLDetail();
            try
            {
                response = objBLDetail.AddUserInformation(userLoginRequest);
                WriteLog("AddUserInformation Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("AddUserInformation : " + Convert.ToString(ex.InnerException));
                WriteLog("AddUserInformation Exception Message : " + Convert.ToString(ex.Message));
                // These three assignments mark the response as failed; the early return hands back
                // the same object the final return would.
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        /// <summary>
        /// For Google Pay
        /// </summary>
        public GoogleApplepayDetail SaveAndroidPay(GoogleApplepayDetail securityAnswerRequest)
        {
            // Passes the wallet payment detail to BLDetail.SaveGoogleApplePayment and returns the
            // result; GoogleApplepayDetail serves as both input and output. On an exception only
            // the log is written, and the freshly constructed GoogleApplepayDetail is returned.
            GoogleApplepayDetail response = new GoogleApplepayDetail();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            // The whole payment detail object is serialized into the log.
            WriteLog("Save Security Answer Request: " + new JavaScriptSerializer().Serialize(securityAnswerRequest));
            try
            {
                response = objBLDetail.SaveGoogleApplePayment(securityAnswerRequest);
                WriteLog("Save Android Pay Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Save Android Pay  : " + Convert.ToString(ex.InnerException));
                WriteLog("Save Android Pay  Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;

        }

        /// <summary>
        /// For Sales History Graph on Dashboard
        /// </summary>
        public SaleTransactionDashboardChartResponse GetSalesHistoryDashboardData(string UserName, int dataFilterValue, string loggedInUserName)
        {
            // Forwards UserName, dataFilterValue and loggedInUserName unchanged to the business
            // method of the same name; how dataFilterValue picks a period is decided there.
            // Nothing from the request is logged, only the response or the exception.
            SaleTransactionDashboardChartResponse response = new SaleTransactionDashboardChartResponse();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);

            try
            {
                response = objBLDetail.GetSalesHistoryDashboardData(UserName, dataFilterValue, loggedInUserName);
                WriteLog("Get Sales History Dashboard Data Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Sales History Dashboard Data : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Sales History Dashboard Data Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;

        }

        /// <summary>
        /// For Sales Dashboard Report
        /// </summary>
        public SaleTransactionDashboardResponse GetDashboardTransactionDetail(string UserName, int dataFilterValue, string loggedInUserName)
        {
            // Same delegation pattern as the sales history chart, but it returns the report-style
            // SaleTransactionDashboardResponse. On an exception that object is returned as
            // constructed, with no status set by this method.
            SaleTransactionDashboardResponse response = new SaleTransactionDashboardResponse();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);

            try
            {
                response = objBLDetail.GetDashboardTransactionDetail(UserName, dataFilterValue, loggedInUserName);
                WriteLog("Get Dashboard Transaction Detail Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Dashboard Transaction Detail : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Dashboard Transaction Detail Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;

        }

        /// <summary>
        /// Generates an invoice paid by ACH, calling the business layer only after
        /// TokenHandler.ValidateToken returns true. That check takes no arguments, so nothing it
        /// inspects is passed in from this method.
        /// </summary>
        public ACHInvoiceResponse GenerateInvoiceByACH(GenerateInvoiceByACHRequest objGenerateInvoiceByACHRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("GenerateInvoiceByACH Request: " + new JavaScriptSerializer().Serialize(objGenerateInvoiceByACHRequest));
           
            ACHInvoiceResponse response = new ACHInvoiceResponse();
            BLDetail objBLDetail = new BLDetail();
            try
            {
                // When the token check fails, BLDetail is never called and the response carries
                // the token-expired message and its own status code. Callers can tell this apart
                // from the "04" code set when an exception occurs.
                if (TokenHandler.ValidateToken())
                {
                    response = objBLDetail.GenerateInvoiceByACH(objGenerateInvoiceByACHRequest);
                }
                else
                {
                    response.Message = Resource.TokenExpireMessage;
                    response.Status = Resource.StatusFailed;
                    response.StatusCode = Resource.TokenExpireStatusCode;
                }
                // Written in both branches, so a token rejection shows up in the log as well.
                WriteLog("GenerateInvoiceByACH Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("GenerateInvoiceByACH: " + Convert.ToString(ex.InnerException));
                WriteLog("GenerateInvoiceByACH Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }
        /// <summary>
        /// Forwards a partial ACH invoice request to BLDetail.PartialGenerateInvoiceByACH. Failures
        /// come back in the response as status failed with code "04" and the exception message.
        /// </summary>
        public ACHInvoiceResponse PartialGenerateInvoiceByACH(GenerateInvoiceByACHRequest objGenerateInvoiceByACHRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("PartialGenerateInvoiceByACH Request: " + new JavaScriptSerializer().Serialize(objGenerateInvoiceByACHRequest));
            TokenRequest request = new TokenRequest();
            // The header is read before the try, so an exception here reaches the caller as a
            // fault instead of a "04" response.
            object requestProperty = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
            string token = ((HttpRequestMessageProperty)requestProperty).Headers["Token"];
            request.Token = Convert.ToString(token);
            request.UserName =objGenerateInvoiceByACHRequest.LoggedInUserName;
            ACHInvoiceResponse response = new ACHInvoiceResponse();
            BLDetail objBLDetail = new BLDetail();
            try
            {
                response = objBLDetail.PartialGenerateInvoiceByACH(objGenerateInvoiceByACHRequest);
                WriteLog("PartialGenerateInvoiceByACH Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("PartialGenerateInvoiceByACH : " + Convert.ToString(ex.InnerException));
                WriteLog("PartialGenerateInvoiceByACH Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        #region Transaction List

        /// <summary>
        /// For Transaction List on Dashboard
        /// </summary>
        public SaleTransactionListDashboardResponse GetDashboardTransactionList(int dateRangeValue, string UserName, bool TakeMinimum, string startDate, string endDate)
        {
            // Builds the dashboard transaction list. If both startDate and endDate are non-empty
            // they are parsed with times appended; otherwise the bounds fall back to the current
            // UTC calendar day.
            SaleTransactionListDashboardResponse response = new SaleTransactionListDashboardResponse();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);

            try
            {
                DateTime StartDate = default(DateTime);
                DateTime EndDate = default(DateTime);

                if (!string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
                {
                    // Appending " 00:00" and " 23:59" turns date-only strings into bounds running
                    // from the start of the first day to the last minute of the final day. A
                    // string that Convert.ToDateTime cannot parse in the current culture throws
                    // FormatException; the catch logs it and the constructed response is returned.
                    StartDate = Convert.ToDateTime(startDate + " 00:00");
                    EndDate = Convert.ToDateTime(endDate + " 23:59");
                    response = objBLDetail.GetDashboardTransactionListDetail();
                }
                else
                {
                    // ToShortDateString formats today's UTC date in the current culture, and
                    // Convert.ToDateTime parses it back in that same culture, so the round trip
                    // gives today's UTC date at 00:00 and at 23:59.
                    StartDate = Convert.ToDateTime(DateTime.UtcNow.ToShortDateString() + " 00:00");
                    EndDate = Convert.ToDateTime(DateTime.UtcNow.ToShortDateString() + " 23:59");
                    response = objBLDetail.GetDashboardTransactionListDetail();
                }

                WriteLog("Get Dashboard Transaction List Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Dashboard Transaction List : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Dashboard Transaction List Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Returns the top transactions for UserName straight from BLDetail; the business layer
        /// decides what counts as top and how many are returned.
        /// </summary>
        public SaleTransactionListDashboardResponse GetDashboardTopTransactionList(string UserName)
        {
            SaleTransactionListDashboardResponse response = new SaleTransactionListDashboardResponse();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);

            try
            {
                response = objBLDetail.GetDashboardTopTransactionList(UserName);

                WriteLog("Get Dashboard Top Transaction List Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Dashboard Top Transaction List : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Dashboard Top Transaction List Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Lists subscriptions for the dashboard. A full-day range is built only when both date
        /// strings are present; if either is null or empty, both bounds go to the business layer as
        /// null, so a half-filled range is handled the same as no range at all.
        /// </summary>
        public SubscriptionListResponse GetDashboardSubscriptionList(string UserName, string startDate, string endDate, int ParentUserId)
        {
            SubscriptionListResponse response = new SubscriptionListResponse();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);

            try
            {
                DateTime StartDate = default(DateTime);
                DateTime EndDate = default(DateTime);

                // Both dates must be non-empty; a lone startDate is dropped rather than paired
                // with a default end.
                if (!string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
                {
                    StartDate = Convert.ToDateTime(startDate + " 00:00");
                    EndDate = Convert.ToDateTime(endDate + " 23:59");
                    response = objBLDetail.GetDashboardSubscriptionList(UserName, StartDate,EndDate, ParentUserId);
                }
                else
                {
                    // The business overload takes null bounds here, so this side applies no date
                    // filter.
                    response = objBLDetail.GetDashboardSubscriptionList(UserName, null, null, ParentUserId);
                }

                WriteLog("Get Dashboard Subscription List Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Dashboard Subscription List : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Dashboard Subscription List Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Fetches one subscription by SubscriptionId. Its log lines reuse the "Get Dashboard
        /// Subscription List" labels, so in the log the two operations are told apart only by the
        /// start line's method name.
        /// </summary>
        public SubscriptionDetailsResponse GetDashboardSubscriptionDetail(int SubscriptionId)
        {
            SubscriptionDetailsResponse response = new SubscriptionDetailsResponse();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);

            try
            {
                response = objBLDetail.GetDashboardSubscriptionDetail(SubscriptionId);

                WriteLog("Get Dashboard Subscription List Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Dashboard Subscription List : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Dashboard Subscription List Exception Data Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Returns login history for UserName and logs the raw parameters first. Unlike the
        /// dashboard lists, the date strings are parsed as given with no time appended, so a
        /// date-only EndDate becomes midnight at the start of that day.
        /// </summary>
        public MobileLoginHistoryResponse GetUserLoginHistory(string UserName, string StartDate, string EndDate)
        {
            MobileLoginHistoryResponse response = new MobileLoginHistoryResponse();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Get User Login History Request: UserName : " + UserName + ", StartDate : " + StartDate + ", EndDate : " + EndDate);

            try
            {
                DateTime StrtDate = default(DateTime);
                DateTime EndDt = default(DateTime);

                // As with subscriptions, both strings must be present; otherwise both bounds are
                // passed as null.
                if (!string.IsNullOrEmpty(StartDate) && !string.IsNullOrEmpty(EndDate))
                {
                    StrtDate = Convert.ToDateTime(StartDate);
                    EndDt = Convert.ToDateTime(EndDate);

                    response = objBLDetail.GetUserLoginHistory(UserName, StrtDate, EndDt);
                }
                else
                {
                    response = objBLDetail.GetUserLoginHistory(UserName, null, null);
                }
                

                WriteLog("Get User Login History Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get User Login History : " + Convert.ToString(ex.InnerException));
                WriteLog("Get User Login History Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }


        #endregion

        /// <summary>
        /// Lists inventory categories by passing LoggedInUserName and ParentUserId to the business
        /// layer. An exception is only logged, and the constructed response is returned.
        /// </summary>
        public InventoryCategoryListResponse GetInventoryCategoryList(string MerchantId, string LoggedInUserName, int ParentUserId)
        {
            InventoryCategoryListResponse response = new InventoryCategoryListResponse();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Get Inventory Category List Request: MerchantId" + MerchantId + ", LoggedInUserName: " + LoggedInUserName);

            try
            {
                response = objBLDetail.GetInventoryCategoryList(LoggedInUserName, ParentUserId);

                WriteLog("Get Inventory Category List Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Inventory Category List : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Inventory Category List Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Updates the user's language by passing all four arguments unchanged to
        /// BLDetail.UpdateLanguage. The Token header is read before logging and outside the try, so
        /// a failure there escapes the method; failures inside the try are only logged and the
        /// constructed response is returned.
        /// </summary>
        public UpdateLanguageResponse UpdateLanguage(string LoggedInUserName, string Language, bool IsSubUser, int ParentUserId)
        {
            UpdateLanguageResponse response = new UpdateLanguageResponse();
            BLDetail objBLDetail = new BLDetail();
            TokenRequest request = new TokenRequest();
            object requestProperty = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
            string token = ((HttpRequestMessageProperty)requestProperty).Headers["Token"];
            request.Token = Convert.ToString(token);
            request.UserName = LoggedInUserName;

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Update Language Request: LoggedInUserName" + LoggedInUserName + ", Language: " + Language + ", IsSubUser:" + IsSubUser.ToString());

            try
            {
                response = objBLDetail.UpdateLanguage(LoggedInUserName, Language, IsSubUser, ParentUserId);

                WriteLog("Update Language Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Update Language : " + Convert.ToString(ex.InnerException));
                WriteLog("Update Language Exception  Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Pays an invoice by ACH, passing the bank details straight through to
        /// BLDetail.InvoicePaymentByACH. IsReviewGenerationEnable is forwarded too but is not
        /// written to the log.
        /// </summary>
        public ACHInvoiceResponse InvoicePaymentByACH(string InvoiceNumber, string AccountNumber, string RoutingNumber, string AccountType, bool IsReviewGenerationEnable)
        {
            ACHInvoiceResponse response = new ACHInvoiceResponse();

            BLDetail objBLDetail = new BLDetail();
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            // Masks the account number for the log only. A 10-character value becomes six
            // asterisks followed by its last four characters, while null, empty or anything of
            // four characters or fewer becomes "****". The business call still receives the
            // unmasked value.
            string maskedAccountNumber = (string.IsNullOrEmpty(AccountNumber) || AccountNumber.Length <= 4) ? "****" : new string('*', AccountNumber.Length - 4) + AccountNumber.Substring(AccountNumber.Length - 4);
            WriteLog("InvoicePaymentByACH Request: InvoiceNumber" + InvoiceNumber + ", AccountNumber: " + maskedAccountNumber + ", RoutingNumber:" + RoutingNumber + ", AccountType" + AccountType);

            try
            {
                // An exception here is only logged, and the constructed ACHInvoiceResponse is
                // returned without a status from this method.
                response = objBLDetail.InvoicePaymentByACH(InvoiceNumber, AccountNumber, RoutingNumber, AccountType, IsReviewGenerationEnable);
                WriteLog("InvoicePaymentByACH Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Invoice Payment By ACH : " + Convert.ToString(ex.InnerException));
                WriteLog("InvoicePayment By ACH Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        #region Digital Gift Card

        /// <summary>
        /// Looks up digital gift card details by RequestId. It writes no start or request log; only
        /// an exception is logged, and then the response carries the exception message, status
        /// failed and code "04".
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardDetailsByRequestId(string RequestId)
        {
            MobileDigitalGiftCardDetailsResponse response = new MobileDigitalGiftCardDetailsResponse();
            BLDetail objBLDetail = new BLDetail();

            try
            {
                response = objBLDetail.GetDigitalGiftCardDetailsByRequestId(RequestId);
            }
            catch (Exception ex)
            {
                WriteLog("Get Digital Gift Card Details By RequestId Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Digital Gift Card Details By RequestId Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        /// <summary>
        /// Issues a digital gift card through GiftCardHandleRequest instead of BLDetail,
        /// normalizing MerchantId before the call. objDigitalGiftCard must not be null, because its
        /// MerchantId is read outside the try.
        /// </summary>
        public GiftCardTransaction.Model.DigitalGIftCardResponse GenerateDigitalGiftCard(GiftCardTransaction.Model.DigitalGiftCardRequest objDigitalGiftCard)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("GenerateDigitalGiftCard Request: " + new JavaScriptSerializer().Serialize(objDigitalGiftCard));

            GiftCardTransaction.Model.DigitalGIftCardResponse response = new GiftCardTransaction.Model.DigitalGIftCardResponse();
            if (!string.IsNullOrEmpty(objDigitalGiftCard.MerchantId))
            {
                // PadLeft(15, '0') fills with zeros on the left up to a width of 15. A 6-character
                // id gains nine leading zeros; an id of 15 or more characters is left unchanged. A
                // null or empty id skips this step entirely.
                objDigitalGiftCard.MerchantId = objDigitalGiftCard.MerchantId.PadLeft(15, '0');
            }
            try
            {
                GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();
                // response is replaced only when GenerateGiftcardNumber returns, so the catch
                // below logs the still-empty response object.
                response = objGiftCardHandleRequest.GenerateGiftcardNumber(objDigitalGiftCard);
            }
            catch (Exception ex)
            {
                // The response is logged only inside the catch; a successful call writes no
                // response line.
                WriteLog("GenerateDigitalGiftCard Response: " + new JavaScriptSerializer().Serialize(response));
                WriteLog("GenerateDigitalGiftCard Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("GenerateDigitalGiftCard Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        /// <summary>
        /// Follows the same flow as GenerateDigitalGiftCard, including the 15-character zero
        /// padding. The handler is created before the try here, so an exception from its
        /// constructor is not caught by this method.
        /// </summary>
        public GiftCardTransaction.Model.DigitalGIftCardResponse GenerateDigitalGiftCardForClover(GiftCardTransaction.Model.DigitalGiftCardRequest objDigitalGiftCard)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);

            WriteLog("GenerateDigitalGiftCardForClover Request: " + new JavaScriptSerializer().Serialize(objDigitalGiftCard));

            GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();
            
            GiftCardTransaction.Model.DigitalGIftCardResponse response = new GiftCardTransaction.Model.DigitalGIftCardResponse();
            if (!string.IsNullOrEmpty(objDigitalGiftCard.MerchantId))
            {
                objDigitalGiftCard.MerchantId = objDigitalGiftCard.MerchantId.PadLeft(15, '0');
            }
            try
            {
                response = objGiftCardHandleRequest.GenerateGiftcardNumber(objDigitalGiftCard);

            }
            catch (Exception ex)
            {
                WriteLog("GenerateDigitalGiftCardForClover Response: " + new JavaScriptSerializer().Serialize(response));
                WriteLog("GenerateDigitalGiftCardForClover Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("GenerateDigitalGiftCardForClover Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }
        #endregion

        #region "Discount on Cash"
        /// <summary>
        /// Applies a cash discount through BLDetail.DiscountOnCash behind
        /// TokenHandler.ValidateToken, the same way GenerateInvoiceByACH does. An invalid token
        /// yields the token-expired message and code without calling the business layer, and an
        /// exception yields code "04". A successful response is not logged.
        /// </summary>
        public DiscountOnCashResponse DiscountOnCash(DiscountOnCashRequest request)
        {
            DiscountOnCashResponse response = new DiscountOnCashResponse();
            BLDetail objBLDetail = new BLDetail();

            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Start function " + MethodName);
            WriteLog("Discount On Cash Request: " + new JavaScriptSerializer().Serialize(request));

            try
            {
                if (TokenHandler.ValidateToken())
                {
                    response = objBLDetail.DiscountOnCash(request);
                }
                else
                {
                    response.Message = Resource.TokenExpireMessage;
                    response.Status = Resource.StatusFailed;
                    response.StatusCode = Resource.TokenExpireStatusCode;
                }

            }
            catch (Exception ex)
            {
                WriteLog("Discount On Cash Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Discount On Cash Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        #endregion

        /// <summary>
        /// Creates a Tap sign-up by forwarding the request data to BLDetail.TapSignUpRequest; an
        /// exception comes back as status failed with code "04".
        /// </summary>
        public TapSignUpResponse TapSignUpRequest(TapSignUpRequestData request)
        {
            TapSignUpResponse response = new TapSignUpResponse();
            BLDetail objBLDetail = new BLDetail();

            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Start function " + MethodName);
            WriteLog("Tap SignUp Request: " + new JavaScriptSerializer().Serialize(request));

            try
            {
                response = objBLDetail.TapSignUpRequest(request);
            }
            catch (Exception ex)
            {
                WriteLog("Tap SignUp Request Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Tap SignUp Request Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        /// <summary>
        /// Updates an existing Tap sign-up. It shares TapSignUpResponse and the "Tap SignUp
        /// Request" log labels with TapSignUpRequest, so in the log only the start line's method
        /// name tells the two apart.
        /// </summary>
        public TapSignUpResponse UpdateTapSignUpRequest(UpdateTapSignUpRequestData request)
        {
            TapSignUpResponse response = new TapSignUpResponse();
            BLDetail objBLDetail = new BLDetail();

            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Start function " + MethodName);
            WriteLog("Tap SignUp Request: " + new JavaScriptSerializer().Serialize(request));

            try
            {
                response = objBLDetail.UpdateTapSignUpRequest(request);
            }
            catch (Exception ex)
            {
                WriteLog("Tap SignUp Request Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Tap SignUp Request Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        /// <summary>
        /// Processes a mobile ACH request, passing the request and the separate "ACHToken" header
        /// to BLDetail.ProcessMobileACHRequst. There is no try/catch, so any exception, including
        /// one from reading the headers, reaches the WCF host instead of producing a "04" response.
        /// </summary>
        public ACHInvoiceResponse ProcessMobileACHRequst(MobileACHRequest objMobileACHRequest)
        {
           
            TokenRequest request = new TokenRequest();
            ACHInvoiceResponse response = new ACHInvoiceResponse();

            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Start function " + MethodName);
            WriteLog("ProcessMobileACHRequst Request: " + new JavaScriptSerializer().Serialize(objMobileACHRequest));

            object requestProperty = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];

            // The "as" cast gives null instead of throwing when the property is not an
            // HttpRequestMessageProperty; reading Headers on the next line then throws
            // NullReferenceException.
            HttpRequestMessageProperty httpRequestProperty = requestProperty as HttpRequestMessageProperty;

            string token = httpRequestProperty.Headers["Token"];
            // The ACH token travels in its own header, apart from "Token", and it is the header
            // value handed to the business layer.
            string ACHToken = httpRequestProperty.Headers["ACHToken"];

            request.Token = Convert.ToString(token);
            request.UserName = objMobileACHRequest.LoggedInUserName;
             
            BLDetail objBLDetail = new BLDetail();
             response = objBLDetail.ProcessMobileACHRequst(objMobileACHRequest, ACHToken);

            return response;
        }

        /// <summary>
        /// Profile Upload Logo Images API 
        /// </summary>
        public UpdateImageResponseModel UploadLogoImage(string Picture, string LoggedInUserName)
        {
            // Uploads a profile logo from the Picture string for LoggedInUserName through
            // BLDetail.UploadLogoImage; a failure yields "04" with the exception message. The
            // Token header is read outside the try.
            UpdateImageResponseModel response = new UpdateImageResponseModel();
            BLDetail objBLDetail = new BLDetail();

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Start function " + methodName);
            // Picture is written to the log in full, so each log line grows with the length of the
            // picture string.
            WriteLog("Upload Logo Image:" + Picture + ", LoggedInUserName: " + LoggedInUserName);
           
            TokenRequest request = new TokenRequest();
            object requestProperty = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
            string token = ((HttpRequestMessageProperty)requestProperty).Headers["Token"];
            request.Token = Convert.ToString(token);
            request.UserName = LoggedInUserName;

            try
            {
                response = objBLDetail.UploadLogoImage( Picture, LoggedInUserName);
            }
            catch (Exception ex)
            {
                WriteLog("Upload Logo Image Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Upload Logo Image Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        /// <summary>
        /// For Update Signature Image of Invoice
        /// </summary>
        public UpdateImageResponseModel UpdateSignatureImageOfInvoice(ResendReceiptRequest resendReceiptRequest)
        {
            // Updates an invoice's signature image, using the Picture and InvoiceNumber carried on
            // a ResendReceiptRequest. The catch logs ex.ToString(), which includes the stack
            // trace, and returns the constructed response with no status set by this method.
            UpdateImageResponseModel response = new UpdateImageResponseModel();
            BLDetail objBLDetail = new BLDetail();

            TokenRequest request = new TokenRequest();
            object requestProperty = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
            string token = ((HttpRequestMessageProperty)requestProperty).Headers["Token"];
            request.Token = Convert.ToString(token);
            // resendReceiptRequest must not be null, because its LoggedInUserName is read here,
            // outside the try.
            request.UserName = resendReceiptRequest.LoggedInUserName;

            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Start function " + methodName);
            WriteLog("Update Signature Image:" + resendReceiptRequest.Picture + ", InvoiceNumber: " + resendReceiptRequest.InvoiceNumber);
            


            try
            {
                response = objBLDetail.UpdateSignatureImageOfInvoice(resendReceiptRequest);
                WriteLog("UpdateSignatureImageOfInvoice Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Update Signature Image Of Invoice: " + ex?.ToString());
            }
            return response;
        }

        #region Giftcard Ads
        /// <summary>
        /// Returns gift card offer ads for RequestId from
        /// GiftCardHandleRequest.GetGiftCardOfferAdsdetails. An exception is logged in full, and
        /// the empty GiftCardOfferAdsResp created at the start is returned.
        /// </summary>
        public GiftCardTransaction.Model.GiftCardOfferAdsResp GetGiftCardOfferAdsdetail(string RequestId)
        {
            GiftCardTransaction.Model.GiftCardOfferAdsResp objGiftCardOfferAdsResp = new GiftCardTransaction.Model.GiftCardOfferAdsResp();
            GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                objGiftCardOfferAdsResp = objGiftCardHandleRequest.GetGiftCardOfferAdsdetails(RequestId);
            }
            catch (Exception ex)
            {

                WriteLog("Get Gift Card Offer Ads detais " + ex?.ToString());
            }
            return objGiftCardOfferAdsResp;
        }
        #endregion
    }
}
