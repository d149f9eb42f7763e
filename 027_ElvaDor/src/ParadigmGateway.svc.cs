/*
 * Exposes invoice, sale-history, payment, subscription, contact, price-type, category, label and
 * modifier operations as service methods. Each one logs its start and request, hands the work to a
 * new BLDetail instance, and returns the business layer's response object. Most methods first call
 * TokenHandler.ValidateToken; when it returns false, they return a failure filled from Resource
 * (token-expired message, failed status, token-expired status code) without calling the business
 * layer. Exceptions inside each try are logged through WriteLog. They are then either turned into
 * a failed response carrying the exception message and status code "04", or dropped so that the
 * response object as it stood is returned. The methods keep nothing between calls, and every one
 * of them constructs its own BLDetail.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Web.Script.Serialization;
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
       /// <summary>
       /// Returns the invoice list from BLDetail.GetInvoiceList when ValidateToken succeeds, and
       /// otherwise a token-expired failure. Several steps run before the try and are unguarded:
       /// logging, serializing the request, reading the HTTP request property and the Token header,
       /// and reading LoggedInUserName. An exception in any of them leaves the method without
       /// becoming a "04" response. For example, a null request fails at the LoggedInUserName read.
       /// </summary>
       public ListInvoiceResponse GetInvoiceList(ListInvoiceDetailRequest invoiceDetailRequest)
        {
            // Reflection supplies the name of the running method, so the start log line names the
            // operation, here GetInvoiceList, without a hand-written string.
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            
            // The request is serialized to JSON only for this log line; nothing else uses the
            // serialized text.
            WriteLog("Get Invoice List Request: " + new JavaScriptSerializer().Serialize(invoiceDetailRequest));
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = invoiceDetailRequest.LoggedInUserName;
            // Created up front so the token-expired and exception paths have an object to fill. On
            // success the business layer's result replaces it entirely.
            ListInvoiceResponse invoiceResponse = new ListInvoiceResponse();
            try
            {

                BLDetail BLLocation = new BLDetail();
                // ValidateToken is called with no arguments; a false result skips the business
                // call, and no BLDetail method runs.
                if (TokenHandler.ValidateToken())
                {
                    // The business result is returned as is, so any field BLDetail leaves unset
                    // reaches the client at its default value.
                    invoiceResponse = BLLocation.GetInvoiceList(invoiceDetailRequest);
                }
                else
                {
                    // Message, status and status code all come from Resource, so every token-gated
                    // method in this class returns the same token-expired values.
                    invoiceResponse.Message = Resource.TokenExpireMessage;
                    invoiceResponse.Status = Resource.StatusFailed;
                    invoiceResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                // Logged inside the try. If serializing the response throws, the catch below
                // overwrites Message, Status and StatusCode on the object the business layer
                // already returned.
                WriteLog("Get Invoice List Response: " + new JavaScriptSerializer().Serialize(invoiceResponse));
            }
            catch (Exception ex)
            {
                // Convert.ToString returns an empty string for a null InnerException, so this line
                // is still written when there is no inner exception.
                WriteLog("Get Invoice List : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Invoice List Exception Message : " + Convert.ToString(ex.Message));
                // Example: if GetInvoiceList throws with message "Timeout", the assignment above
                // never completes. The client receives the fresh response with Message "Timeout",
                // Status Resource.StatusFailed and StatusCode "04".
                invoiceResponse.Message = ex.Message;
                invoiceResponse.Status = Resource.StatusFailed;
                invoiceResponse.StatusCode = "04";
                return invoiceResponse;

            }
            // Reached on the success path and the token-expired path; the exception path has
            // already returned the same variable.
            return invoiceResponse;
        }
       /// <summary>
       /// Same flow and failure shape as GetInvoiceList, but it delegates to
       /// BLDetail.GetInvoiceSeries. Its request, response and error log lines reuse the "Get
       /// Invoice List" text, so in the log only the start line tells the two operations apart.
       /// </summary>
       public ListInvoiceResponse GetInvoiceSeries(ListInvoiceDetailRequest invoiceDetailRequest)
       {
           string currentMethod = MethodBase.GetCurrentMethod().Name;
           WriteLog("start function " + currentMethod);

           // Shares its prefix with GetInvoiceList's request line; search the log by the preceding
           // start line to find series calls.
           WriteLog("Get Invoice List Request: " + new JavaScriptSerializer().Serialize(invoiceDetailRequest));
           TokenRequest tokenRequest = new TokenRequest();
           var httpRequestProperty = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
           string token = httpRequestProperty.Headers["Token"];
           tokenRequest.Token = Convert.ToString(token);
           tokenRequest.UserName = invoiceDetailRequest.LoggedInUserName;
           ListInvoiceResponse invoiceResponse = new ListInvoiceResponse();
           try
           {

               BLDetail BLLocation = new BLDetail();
               if (TokenHandler.ValidateToken())
               {
                   // This call is the only difference from GetInvoiceList; the token gate, logging
                   // and error conversion are the same.
                   invoiceResponse = BLLocation.GetInvoiceSeries(invoiceDetailRequest);
               }
               else
               {
                   invoiceResponse.Message = Resource.TokenExpireMessage;
                   invoiceResponse.Status = Resource.StatusFailed;
                   invoiceResponse.StatusCode = Resource.TokenExpireStatusCode;
               }
               WriteLog("Get Invoice List Response: " + new JavaScriptSerializer().Serialize(invoiceResponse));
           }
           catch (Exception ex)
           {
               WriteLog("Get Invoice List : " + Convert.ToString(ex.InnerException));
               WriteLog("Get Invoice List Exception Message : " + Convert.ToString(ex.Message));
               // The exception message becomes the client-facing Message, together with
               // Resource.StatusFailed and StatusCode "04".
               invoiceResponse.Message = ex.Message;
               invoiceResponse.Status = Resource.StatusFailed;
               invoiceResponse.StatusCode = "04";
               return invoiceResponse;

           }
           return invoiceResponse;
       }
       /// <summary>
       /// Fetches the failed-ACH invoice list with no ValidateToken call, so this operation runs
       /// whatever the token state. Exceptions are logged but not converted: the caller receives
       /// the freshly built ListInvoiceResponse, with no Message, Status or StatusCode set by this
       /// method.
       /// </summary>
       public ListInvoiceResponse GetFailedACHInvoiceList(ListInvoiceDetailRequest invoiceDetailRequest)
       {
           string currentMethod = MethodBase.GetCurrentMethod().Name;
           WriteLog("start function " + currentMethod);

           WriteLog("Get Invoice List Request: " + new JavaScriptSerializer().Serialize(invoiceDetailRequest));
           ListInvoiceResponse invoiceResponse = new ListInvoiceResponse();
           try
           {

               BLDetail BLLocation = new BLDetail();
               // If this call throws, the assignment does not complete, and the empty response
               // built above is what is returned.
               invoiceResponse = BLLocation.GetFailedACHInvoiceList(invoiceDetailRequest);
               WriteLog("Get Invoice List Response: " + new JavaScriptSerializer().Serialize(invoiceResponse));
           }
           catch (Exception ex)
           {
               WriteLog("Get Invoice List : " + Convert.ToString(ex.InnerException));
               WriteLog("Get Invoice List Exception Message : " + Convert.ToString(ex.Message));

           }
           // Returned on both the success and the exception path, because the catch falls through
           // instead of returning.
           return invoiceResponse;
       }
       /// <summary>
       /// Token-gated lookup of sale-history detail. It reads no Token header, so the only
       /// unguarded steps before the try are the start log and the serialization of the request.
       /// </summary>
       public CashSaleResponseList GetSaleHistoryDetail(CashSaleRequest cashSaleRequest)
       {
           string currentMethod = MethodBase.GetCurrentMethod().Name;
           WriteLog("start function " + currentMethod);
           WriteLog("GetSaleHistoryDetail Request: " + new JavaScriptSerializer().Serialize(cashSaleRequest));
           // Filled by exactly one of three paths: the business result, the token-expired values,
           // or the exception values in the catch.
           CashSaleResponseList invoiceResponse = new CashSaleResponseList();
          
           try
           {

               BLDetail BLLocation = new BLDetail();
               if (TokenHandler.ValidateToken())
               {
                   invoiceResponse = BLLocation.GetSaleHistoryDetail(cashSaleRequest);
               }
               else
               {
                   invoiceResponse.Message = Resource.TokenExpireMessage;
                   invoiceResponse.Status = Resource.StatusFailed;
                   invoiceResponse.StatusCode = Resource.TokenExpireStatusCode;
               }
               // Serialized after either branch, so the log shows the token-expired values when
               // validation fails.
               WriteLog("GetSaleHistoryDetail Response: " + new JavaScriptSerializer().Serialize(invoiceResponse));
           }
           catch (Exception ex)
           {
               WriteLog("GetSaleHistoryDetail : " + Convert.ToString(ex.InnerException));
               WriteLog("GetSaleHistoryDetail Exception Message : " + Convert.ToString(ex.Message));
               // Failure shape matches the invoice methods: the exception text,
               // Resource.StatusFailed and "04".
               invoiceResponse.Message = ex.Message;
               invoiceResponse.Status = Resource.StatusFailed;
               invoiceResponse.StatusCode = "04";
               return invoiceResponse;

           }
           return invoiceResponse;
       }
       /// <summary>
       /// Token-gated list of sale history. It reads the Token header and the request's
       /// LoggedInUserName before the try, so a null cashSaleRequest throws there and reaches the
       /// caller without being converted.
       /// </summary>
       public CashSaleListResponse GetSaleHistoryList(CashSaleRequest cashSaleRequest)
       {
           string currentMethod = MethodBase.GetCurrentMethod().Name;
           WriteLog("start function " + currentMethod);
           WriteLog("GetSaleHistoryList Request: " + new JavaScriptSerializer().Serialize(cashSaleRequest));
           TokenRequest tokenRequest = new TokenRequest();
           var httpRequestProperty = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
           string token = httpRequestProperty.Headers["Token"];
           tokenRequest.Token = Convert.ToString(token);
           tokenRequest.UserName = cashSaleRequest.LoggedInUserName;
           CashSaleListResponse invoiceResponse = new CashSaleListResponse();
           try
           {

               BLDetail BLLocation = new BLDetail();
               if (TokenHandler.ValidateToken())
               {
                   // On a valid token the whole CashSaleListResponse comes from
                   // BLDetail.GetSaleHistoryList.
                   invoiceResponse = BLLocation.GetSaleHistoryList(cashSaleRequest);
               }
               else
               {
                   invoiceResponse.Message = Resource.TokenExpireMessage;
                   invoiceResponse.Status = Resource.StatusFailed;
                   invoiceResponse.StatusCode = Resource.TokenExpireStatusCode;
               }
               WriteLog("GetSaleHistoryList Response: " + new JavaScriptSerializer().Serialize(invoiceResponse));
           }
           catch (Exception ex)
           {
               WriteLog("GetSaleHistoryList : " + Convert.ToString(ex.InnerException));
               WriteLog("GetSaleHistoryList Exception Message : " + Convert.ToString(ex.Message));
               // Example: a business-layer exception with message "X" yields Message "X",
               // StatusFailed and "04" on an otherwise empty CashSaleListResponse.
               invoiceResponse.Message = ex.Message;
               invoiceResponse.Status = Resource.StatusFailed;
               invoiceResponse.StatusCode = "04";
               return invoiceResponse;

           }
           return invoiceResponse;
       }
       /// <summary>
       /// Records an invoice payment through BLDetail.UpdateInvoicePayment and returns the business
       /// layer's string unchanged. There is no token check. A caught exception returns
       /// string.Empty, the initial value of responseMessage, so the return value alone does not
       /// separate a failure from an empty success message.
       /// </summary>
       public string UpdateInvoicePayment(InvoicePaymentRequest invoicePaymentRequest)
       {
           string currentMethod = MethodBase.GetCurrentMethod().Name;
           WriteLog("start function " + currentMethod);
           WriteLog("UpdateInvoicePayment Request: " + new JavaScriptSerializer().Serialize(invoicePaymentRequest));
           string responseMessage = string.Empty;
           try
           {
               BLDetail BLLocation = new BLDetail();
               responseMessage = BLLocation.UpdateInvoicePayment(invoicePaymentRequest);
               // The returned string is placed between a brace-style prefix and suffix by plain
               // concatenation, only for the log; it is not JSON-escaped.
               WriteLog(" Update Invoice Payment Response : {message:" + responseMessage + "}");
           }
           catch (Exception ex)
           {
               // Only logged; the method then returns whatever responseMessage held, which is
               // string.Empty if the business call threw.
               WriteLog("Update Invoice Payment : " + Convert.ToString(ex.InnerException));
               WriteLog("Update Invoice Payment Exception Message : " + Convert.ToString(ex.Message));
           }
           return responseMessage;
       }
       /// <summary>
       /// Passes the request to BLDetail.ReviewGenerationAutomatedMessage and returns its response
       /// without a token check. The response object itself is never serialized into the log. On
       /// exception the method returns the default ReviewGenerationResponse, with nothing set here.
       /// </summary>
       public ReviewGenerationResponse ReviewGenerationAutomatedMessage(ReviewGenerationRequest reviewGenerationRequest)
       {
           string currentMethod = MethodBase.GetCurrentMethod().Name;
           WriteLog("start function " + currentMethod);
           WriteLog("ReviewGenerationAutomatedMessage Request: " + new JavaScriptSerializer().Serialize(reviewGenerationRequest));
           ReviewGenerationResponse responseMessage = new ReviewGenerationResponse();
           string Tests=string.Empty;
           try
           {
               BLDetail BLLocation = new BLDetail();
               // The whole response object comes from the business layer; this method adds no
               // status fields of its own on any path.
               responseMessage = BLLocation.ReviewGenerationAutomatedMessage(reviewGenerationRequest);

               WriteLog(" Update Invoice Payment Response : {message:" + Tests + "}");
           }
           catch (Exception ex)
           {
               WriteLog("ReviewGenerationAutomatedMessage : " + Convert.ToString(ex.InnerException));
               WriteLog("ReviewGenerationAutomatedMessage Message : " + Convert.ToString(ex.Message));
           }
           return responseMessage;
       }

        /// <summary>
        /// Adds or updates subscription details with no token check. BLDetail is constructed before
        /// the try, so an exception from its constructor is not caught here. Exceptions from the
        /// business call are logged, and the method returns the default
        /// SubscriptionDetailsResponse.
        /// </summary>
        public SubscriptionDetailsResponse AddUpdateSubscriptionDetails(SubscriptionDetailsRequest subscriptionDetailRequest)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("Add Update Subscription Details Request: " + new JavaScriptSerializer().Serialize(subscriptionDetailRequest));
            SubscriptionDetailsResponse subscriptionResponse = new SubscriptionDetailsResponse();
            BLDetail BLLocation = new BLDetail();
            try
            {
                // The business result is returned unchanged and serialized into the response log
                // line on success.
                subscriptionResponse = BLLocation.AddUpdateSubscriptionDetails(subscriptionDetailRequest);
                WriteLog("Add Update Subscription Details Response: " + new JavaScriptSerializer().Serialize(subscriptionResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Add Update Subscription Details : " + Convert.ToString(ex.InnerException));
                WriteLog("Add Update Subscription Details Exception Message : " + Convert.ToString(ex.Message));
            }
            return subscriptionResponse;
        }
        /// <summary>
        /// Registers a phone number and alternate email for the user through
        /// BLDetail.AddPhoneEmail. Only when that call reports success does it call
        /// BLDetail.GenerateOTP with the same contact details. The returned object keeps the
        /// AddPhoneEmail status but takes Message and StatusCode from the GenerateOTP response. No
        /// ValidateToken call is made.
        /// </summary>
        public AddPhoneNumberResponse AddPhoneEmail(string PhoneNumber, string alternateEmailId, string LoggedInUserName, int ParentUserId)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = LoggedInUserName;
            AddPhoneNumberResponse addPhoneNumberResponse = new AddPhoneNumberResponse();
            // Prefilled with the contact details and IsAlternatEmail set to true; it is passed on
            // only in the success branch below.
            UserLoginRequest UserLoginRequest = new UserLoginRequest();
            GenerateOTPResponse GenerateOTPResponse = new GenerateOTPResponse();
            UserLoginRequest.Email = alternateEmailId;
            UserLoginRequest.PhoneNumber = PhoneNumber;
            UserLoginRequest.IsAlternatEmail = true;

            try
            {
                BLDetail BLLocation = new BLDetail();
                // The parent user id goes only to AddPhoneEmail; GenerateOTP receives the contact
                // details and user name through UserLoginRequest instead.
                addPhoneNumberResponse = BLLocation.AddPhoneEmail(PhoneNumber, alternateEmailId, LoggedInUserName, ParentUserId);
                // Both sides are lowered before comparing, so the match ignores case. A null
                // Status throws NullReferenceException here. The catch logs it, and the method
                // returns the AddPhoneEmail result without calling GenerateOTP, because the
                // assignment above already completed.
                if (addPhoneNumberResponse.Status.ToLower().Equals(MessageLog.Success.ToString().ToLower()))
                {
                    UserLoginRequest.Email = alternateEmailId;
                    UserLoginRequest.PhoneNumber = PhoneNumber;
                    // LoggedInUserName is set on the request only on this path, just before
                    // GenerateOTP runs.
                    UserLoginRequest.LoggedInUserName = LoggedInUserName;
                    GenerateOTPResponse = BLLocation.GenerateOTP(UserLoginRequest);
                    addPhoneNumberResponse.Status = addPhoneNumberResponse.Status;
                    // Example: AddPhoneEmail returns a success status, and GenerateOTP returns
                    // Message M and StatusCode C. The client then receives the success status,
                    // Message M and StatusCode C.
                    addPhoneNumberResponse.Message =  GenerateOTPResponse.Message;
                    addPhoneNumberResponse.StatusCode = GenerateOTPResponse.StatusCode;
                }
                // Logs the GenerateOTP response, not the object being returned. When the success
                // branch is skipped, this is the empty GenerateOTPResponse constructed above.
                WriteLog("Add Phone Email Response: " + new JavaScriptSerializer().Serialize(GenerateOTPResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Add Phone Email  : " + Convert.ToString(ex.InnerException));
                WriteLog("Add Phone Email Exception Message : " + Convert.ToString(ex.Message));
            }
            return addPhoneNumberResponse;
        }
        /// <summary>
        /// Passes the OTP and user name to BLDetail.VerifyPhoneEmailAdded and returns its response
        /// unchanged. No ValidateToken call is made. On exception the method returns the default
        /// AddPhoneNumberResponse, with nothing set here.
        /// </summary>
        public AddPhoneNumberResponse VerifyPhoneEmailAdded(string OTP, string LoggedInUserName)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = LoggedInUserName;
            AddPhoneNumberResponse addPhoneNumberResponse = new AddPhoneNumberResponse();
            UserLoginRequest UserLoginRequest = new UserLoginRequest();
            UserLoginRequest.IsAlternatEmail = true;

            try
            {
                BLDetail BLLocation = new BLDetail();
                // Only the OTP and user name reach the business layer; the request object prepared
                // above is not part of this call.
                addPhoneNumberResponse = BLLocation.VerifyPhoneEmailAdded(OTP, LoggedInUserName);
                WriteLog("Verify Phone Email Added Response: " + new JavaScriptSerializer().Serialize(addPhoneNumberResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Verify Phone Email Added Details : " + Convert.ToString(ex.InnerException));
                WriteLog("Verify Phone Email Added Details Exception Message : " + Convert.ToString(ex.Message));
            }
            return addPhoneNumberResponse;
        }
        /// <summary>
        /// Fetches active price types for a user name and parent user id. Only the user name is
        /// logged: neither ParentUserId nor the result is written. There is no token check, and an
        /// exception leaves the default PriceTypeResponse as the result.
        /// </summary>
        public PriceTypeResponse GetActivePriceType(string LoggedInUserName, int ParentUserId)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("Get Active Price Type: " + LoggedInUserName);
            PriceTypeResponse priceTypes = new PriceTypeResponse();
            try
            {
                BLDetail BLLocation = new BLDetail();
                // Success path: the business layer's PriceTypeResponse is returned as is, with no
                // logging of its contents.
                priceTypes = BLLocation.GetActivePriceType(LoggedInUserName, ParentUserId);
            }
            catch (Exception ex)
            {
                WriteLog("Get Active Price Type : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Active Price Type Exception Message : " + Convert.ToString(ex.Message));

            }
            return priceTypes;
        }
       /// <summary>
       /// Token-gated add-or-update of a category, with the same failure shape as the invoice
       /// methods. It writes no response log line, so a successful call leaves only the start and
       /// request lines in the log.
       /// </summary>
       public CategoryResponse AddUpdateCategory(CategoryRequest categoryRequest)
       {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("AddUpdateCategory Request: " + new JavaScriptSerializer().Serialize(categoryRequest));
            CategoryResponse categoryResponse = new CategoryResponse();
            try
            {

                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // The business layer's CategoryResponse replaces the empty one only when the
                    // token check passes.
                    categoryResponse = BLLocation.AddUpdateCategory(categoryRequest);
                }
                else
                {
                    categoryResponse.Message = Resource.TokenExpireMessage;
                    categoryResponse.Status = Resource.StatusFailed;
                    categoryResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateCategory: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateCategory Exception Message : " + Convert.ToString(ex.Message));
                // Exception path: the exception text, Resource.StatusFailed and "04" on the empty
                // CategoryResponse, because the business call's assignment never completed.
                categoryResponse.Message = ex.Message;
                categoryResponse.Status = Resource.StatusFailed;
                categoryResponse.StatusCode = "04";
                return categoryResponse;

            }
            return categoryResponse;
        }
        /// <summary>
        /// Same pattern as AddUpdateCategory, but for labels: the LabelResponse comes from
        /// BLDetail.AddUpdateLabels, and failures convert to StatusFailed with "04".
        /// </summary>
        public LabelResponse AddUpdateLabels(LabelRequest labelRequest)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("AddUpdateLabel Request: " + new JavaScriptSerializer().Serialize(labelRequest));
            LabelResponse categoryResponse = new LabelResponse();
            try
            {

                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // Both outcomes of the token check return a LabelResponse: the business
                    // result, or the empty object filled with the Resource token-expired values.
                    categoryResponse = BLLocation.AddUpdateLabels(labelRequest);
                }
                else
                {
                    categoryResponse.Message = Resource.TokenExpireMessage;
                    categoryResponse.Status = Resource.StatusFailed;
                    categoryResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateLabel: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateLabel Exception Message : " + Convert.ToString(ex.Message));
                categoryResponse.Message = ex.Message;
                categoryResponse.Status = Resource.StatusFailed;
                categoryResponse.StatusCode = "04";
                return categoryResponse;

            }
            return categoryResponse;
        }

        /// <summary>
        /// Token-gated category list. Failures become a StatusFailed response carrying the
        /// exception message and "04"; no response log line is written.
        /// </summary>
        public CategoryResponse GetCategoryList(CategoryRequest categoryRequest)
       {
           string currentMethod = MethodBase.GetCurrentMethod().Name;
           WriteLog("start function " + currentMethod);
           WriteLog("GetCategoryList Request: " + new JavaScriptSerializer().Serialize(categoryRequest));
           CategoryResponse categoryResponse = new CategoryResponse();
           try
           {

               BLDetail BLLocation = new BLDetail();
               if (TokenHandler.ValidateToken())
               {
                   // On success the list is whatever BLDetail.GetCategoryList put in the
                   // CategoryResponse.
                   categoryResponse = BLLocation.GetCategoryList(categoryRequest);
               }
               else
               {
                   categoryResponse.Message = Resource.TokenExpireMessage;
                   categoryResponse.Status = Resource.StatusFailed;
                   categoryResponse.StatusCode = Resource.TokenExpireStatusCode;
               }
           }
           catch (Exception ex)
           {
               WriteLog("GetCategoryList: " + Convert.ToString(ex.InnerException));
               WriteLog("GetCategoryList Exception Message : " + Convert.ToString(ex.Message));
               categoryResponse.Message = ex.Message;
               categoryResponse.Status = Resource.StatusFailed;
               categoryResponse.StatusCode = "04";
               return categoryResponse;

           }
           return categoryResponse;
       }
       /// <summary>
       /// Token-gated fetch of a single category. Unlike GetCategoryList, its catch only logs, so
       /// an exception returns the new CategoryResponse with no Message, Status or StatusCode set
       /// here.
       /// </summary>
       public CategoryResponse GetCategory(CategoryRequest categoryRequest)
       {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("GetCategory Request: " + new JavaScriptSerializer().Serialize(categoryRequest));
            CategoryResponse categoryResponse = new CategoryResponse();
            try
            {
                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    categoryResponse = BLLocation.GetCategory(categoryRequest);
                }
                else
                {
                    categoryResponse.Message = Resource.TokenExpireMessage;
                    categoryResponse.Status = Resource.StatusFailed;
                    categoryResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetCategory: " + Convert.ToString(ex.InnerException));
                WriteLog("GetCategory Exception Message : " + Convert.ToString(ex.Message));
            }
            // Returned on every path, including after an exception, since the catch neither fills
            // nor returns a failure.
            return categoryResponse;
        }
        /// <summary>
        /// Token-gated label list with a catch that only logs: on exception the caller gets an
        /// empty LabelResponse. Its error log lines use the "GetCategory" prefix, so apart from the
        /// start line they look like GetCategory's entries.
        /// </summary>
        public LabelResponse GetLabelList(LabelRequest labelRequest)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("GetLabel Request: " + new JavaScriptSerializer().Serialize(labelRequest));
            LabelResponse categoryResponse = new LabelResponse();
            try
            {
                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // The business layer alone builds the label list; this method adds nothing to
                    // a successful result.
                    categoryResponse = BLLocation.GetLabelList(labelRequest);
                }
                else
                {
                    categoryResponse.Message = Resource.TokenExpireMessage;
                    categoryResponse.Status = Resource.StatusFailed;
                    categoryResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetCategory: " + Convert.ToString(ex.InnerException));
                WriteLog("GetCategory Exception Message : " + Convert.ToString(ex.Message));
            }
            return categoryResponse;
        }

        /// <summary>
        /// Token-gated category delete. Exceptions are only logged, and the fresh CategoryResponse
        /// becomes the result with no failure status set.
        /// </summary>
        public CategoryResponse DeleteCategory(CategoryRequest categoryRequest)
       {
           string currentMethod = MethodBase.GetCurrentMethod().Name;
           WriteLog("start function " + currentMethod);
           WriteLog("DeleteCategory Request: " + new JavaScriptSerializer().Serialize(categoryRequest));
           CategoryResponse categoryResponse = new CategoryResponse();
           try
           {
               BLDetail BLLocation = new BLDetail();
               if (TokenHandler.ValidateToken())
               {
                   // Whether the delete succeeded is reported only through the CategoryResponse
                   // that BLDetail.DeleteCategory returns.
                   categoryResponse = BLLocation.DeleteCategory(categoryRequest);
               }
               else
               {
                   categoryResponse.Message = Resource.TokenExpireMessage;
                   categoryResponse.Status = Resource.StatusFailed;
                   categoryResponse.StatusCode = Resource.TokenExpireStatusCode;
               }
           }
           catch (Exception ex)
           {
               WriteLog("DeleteCategory: " + Convert.ToString(ex.InnerException));
               WriteLog("DeleteCategory Exception Message : " + Convert.ToString(ex.Message));
           }
           return categoryResponse;
       }
        /// <summary>
        /// Token-gated label delete. Its error log lines use the "DeleteCategory" prefix, and an
        /// exception returns the empty LabelResponse with no status set.
        /// </summary>
        public LabelResponse DeleteLabel(LabelRequest labelRequest)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("DeleteLabel Request: " + new JavaScriptSerializer().Serialize(labelRequest));
            LabelResponse categoryResponse = new LabelResponse();
            try
            {
                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // Whether the delete succeeded is reported only through the LabelResponse that
                    // BLDetail.DeleteLabel returns.
                    categoryResponse = BLLocation.DeleteLabel(labelRequest);
                }
                else
                {
                    categoryResponse.Message = Resource.TokenExpireMessage;
                    categoryResponse.Status = Resource.StatusFailed;
                    categoryResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("DeleteCategory: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteCategory Exception Message : " + Convert.ToString(ex.Message));
            }
            return categoryResponse;
        }
        /// <summary>
        /// Token-gated add-or-update of a modifier group. Failures return the exception message
        /// with Resource.StatusFailed and "04", and no response log line is written.
        /// </summary>
        public ModifierGroupResponse AddUpdateModifierGroup(ModifierGroupRequest modifierGroupRequest)
       {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("AddUpdateModifierGroup Request: " + new JavaScriptSerializer().Serialize(modifierGroupRequest));
            ModifierGroupResponse modifierGroupResponse = new ModifierGroupResponse();
            try
            {
                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // The business layer's ModifierGroupResponse is returned unchanged when the
                    // token is valid.
                    modifierGroupResponse = BLLocation.AddUpdateModifierGroup(modifierGroupRequest);
                }
                else
                {
                    modifierGroupResponse.Message = Resource.TokenExpireMessage;
                    modifierGroupResponse.Status = Resource.StatusFailed;
                    modifierGroupResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateModifierGroup: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateModifierGroup Exception Message : " + Convert.ToString(ex.Message));
                modifierGroupResponse.Message = ex.Message;
                modifierGroupResponse.Status = Resource.StatusFailed;
                modifierGroupResponse.StatusCode = "04";
                return modifierGroupResponse;
            }
            return modifierGroupResponse;
        }
       /// <summary>
       /// Lists modifier groups. Here BLDetail is created only inside the valid-token branch, so an
       /// expired token never constructs it. The returned shapes otherwise match the other
       /// token-gated methods.
       /// </summary>
       public ModifierGroupResponse GetModifierGroupList(ModifierGroupRequest modifierGroupRequest)
       {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("GetModifierGroupList  Request:" + new JavaScriptSerializer().Serialize(modifierGroupRequest));
            ModifierGroupResponse modifierGroupResponse = new ModifierGroupResponse();
            try
            {
                // The token check runs before any BLDetail exists; an exception from ValidateToken
                // itself is still caught and converted to "04".
                if (TokenHandler.ValidateToken())
                {
                    BLDetail BLLocation = new BLDetail();
                    modifierGroupResponse = BLLocation.GetModifierGroupList(modifierGroupRequest);
                }
                else
                {
                    modifierGroupResponse.Message = Resource.TokenExpireMessage;
                    modifierGroupResponse.Status = Resource.StatusFailed;
                    modifierGroupResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetModifierGroupList: " + Convert.ToString(ex.InnerException));
                WriteLog("GetModifierGroupList Exception Message : " + Convert.ToString(ex.Message));
                modifierGroupResponse.Message = ex.Message;
                modifierGroupResponse.Status = Resource.StatusFailed;
                modifierGroupResponse.StatusCode = "04";
                return modifierGroupResponse;
            }
            return modifierGroupResponse;
        }
        /// <summary>
        /// Token-gated fetch of a single modifier group. Its catch only logs, so a failure returns
        /// an empty ModifierGroupResponse with no Message, Status or StatusCode.
        /// </summary>
        public ModifierGroupResponse GetModifierGroup(ModifierGroupRequest modifierGroupRequest)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("GetModifierGroup  Request:" + new JavaScriptSerializer().Serialize(modifierGroupRequest));
            ModifierGroupResponse modifierGroupResponse = new ModifierGroupResponse();
            try
            {
                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    modifierGroupResponse = BLLocation.GetModifierGroup(modifierGroupRequest);
                }
                else
                {
                    modifierGroupResponse.Message = Resource.TokenExpireMessage;
                    modifierGroupResponse.Status = Resource.StatusFailed;
                    modifierGroupResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetModifierGroup: " + Convert.ToString(ex.InnerException));
                WriteLog("GetModifierGroup Exception Message : " + Convert.ToString(ex.Message));

            }
            return modifierGroupResponse;
        }
        /// <summary>
        /// Token-gated modifier group delete. Unlike GetModifierGroup, its exceptions become a
        /// StatusFailed response with the exception message and "04".
        /// </summary>
        public ModifierGroupResponse DeleteModifierGroup(ModifierGroupRequest modifierGroupRequest)
       {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("DeleteModifierGroup  Request:" + new JavaScriptSerializer().Serialize(modifierGroupRequest));
            ModifierGroupResponse modifierGroupResponse = new ModifierGroupResponse();
            try
            {
                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // Whether the delete succeeded is reported only through the returned
                    // ModifierGroupResponse; this method does not inspect it.
                    modifierGroupResponse = BLLocation.DeleteModifierGroup(modifierGroupRequest);
                }
                else
                {
                    modifierGroupResponse.Message = Resource.TokenExpireMessage;
                    modifierGroupResponse.Status = Resource.StatusFailed;
                    modifierGroupResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("DeleteModifierGroup: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteModifierGroup Exception Message : " + Convert.ToString(ex.Message));
                modifierGroupResponse.Message = ex.Message;
                modifierGroupResponse.Status = Resource.StatusFailed;
                modifierGroupResponse.StatusCode = "04";
                return modifierGroupResponse;
            }
            return modifierGroupResponse;
        }
        /// <summary>
        /// Token-gated modifier list. None of the modifier methods log the response, only the start
        /// and request lines.
        /// </summary>
        public ModifierResponse GetModifierList(ModifierRequest modifierRequest)
       {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("GetModifierList  Request:" + new JavaScriptSerializer().Serialize(modifierRequest));
            ModifierResponse modifierResponse = new ModifierResponse();
            try
            {
                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // A valid token returns BLDetail.GetModifierList's response unchanged.
                    modifierResponse = BLLocation.GetModifierList(modifierRequest);
                }
                else
                {
                    modifierResponse.Message = Resource.TokenExpireMessage;
                    modifierResponse.Status = Resource.StatusFailed;
                    modifierResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetModifierList: " + Convert.ToString(ex.InnerException));
                WriteLog("GetModifierList Exception Message : " + Convert.ToString(ex.Message));
                modifierResponse.Message = ex.Message;
                modifierResponse.Status = Resource.StatusFailed;
                modifierResponse.StatusCode = "04";
                return modifierResponse;
            }
            return modifierResponse;
        }
        /// <summary>
        /// Token-gated fetch of a single modifier, with the converting catch: on exception the
        /// client gets the exception message, StatusFailed and "04".
        /// </summary>
        public ModifierResponse GetModifier(ModifierRequest modifierRequest)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + currentMethod);
            WriteLog("GetModifier Request:" + new JavaScriptSerializer().Serialize(modifierRequest));

            ModifierResponse modifierResponse = new ModifierResponse();
            try
            {
                BLDetail BLLocation = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    modifierResponse = BLLocation.GetModifier(modifierRequest);
                }
                else
                {
                    modifierResponse.Message = Resource.TokenExpireMessage;
                    modifierResponse.Status = Resource.StatusFailed;
                    modifierResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetModifier: " + Convert.ToString(ex.InnerException));
                WriteLog("GetModifier Exception Message : " + Convert.ToString(ex.Message));
                // Example: if GetModifier throws with message "E", the returned ModifierResponse
                // is the empty one with Message "E", Status Resource.StatusFailed and StatusCode
                // "04".
                modifierResponse.Message = ex.Message;
                modifierResponse.Status = Resource.StatusFailed;
                modifierResponse.StatusCode = "04";
                return modifierResponse;
            }
            return modifierResponse;
        }
    }
}
