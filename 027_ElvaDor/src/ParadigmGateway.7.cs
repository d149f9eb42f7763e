/*
 * Routes payment and ACH account operations to two back ends and turns their replies into response
 * objects. Payment picks a path from the request's payment method, environment and country. Card
 * requests become an '&'-delimited S00..S75 field message sent through
 * ECommerceHandleRequest.ProcessRequest. ACH requests are mapped onto an AuthorizeTransactionReq
 * for BLDetails.AuthorizeTransaction. The other thirteen public methods each create a BLDetails,
 * pass their request to the same-named BLDetails method and log the serialized request and
 * response around the call. Every public method catches all exceptions, logs them through WriteLog
 * and returns the response object it holds at that moment, so callers get default or partly filled
 * results rather than exceptions.
 */
using ACHProfitStar.ModelAch;
using ParadigmGateway.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        // Ecommerce and Ach
        public ACHProfitStar.ModelAch.TransactionResponseACHCard Payment(ACHProfitStar.ModelAch.TransactionReqACHCard objTransactionRequest)
        {
            // The method name is read by reflection only for the "start function" log line, a
            // pattern every public method here repeats.
            string functionName = MethodBase.GetCurrentMethod().Name;
            // Only the three routing values are logged, never the card or bank details. The
            // null-conditional operators keep this line from throwing on a null request, but the
            // first PaymentMethod access inside the try then throws and is caught below.
            WriteLog("Transaction Request for ACH or Card: " + objTransactionRequest?.PaymentMethod + " " + objTransactionRequest?.Environment + " " + objTransactionRequest?.Country);
            WriteLog("start function " + functionName);
            // Created before the try so the catch path can still return it. A request that matches
            // no branch, or fails before a branch assigns its fields, gets this object back as the
            // constructor left it.
            TransactionResponseACHCard homeOwnerResult = new TransactionResponseACHCard();
            try
            {
                // Method and environment are lowered before comparing, so "Card" and "CARD" both
                // match. A null PaymentMethod or Environment throws NullReferenceException, which
                // the catch logs. This block and the ACH block below are separate tests, and a
                // method matching neither returns the untouched response.
                if (objTransactionRequest.PaymentMethod.ToLower() == "card")
                {
                    // The test environment has no country check: any Country value sends the card
                    // message with the usUserId setting and the test S32/S33 values.
                    if (objTransactionRequest.Environment.ToLower() == "test")
                    {

                        // The message is a run of KEY=VALUE pairs joined by '&', built in fixed
                        // order from S00 to S75. Fields without data are still sent, with an empty
                        // value after the '='.
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        // A missing usUserId key reads as null, and string concatenation turns
                        // that into an empty value, so the message would carry "S01=&".
                        sb.Append("S00=102&S01=" + System.Configuration.ConfigurationManager.AppSettings["usUserId"] + "&");
                        // When no amount is given, S02 is left out entirely rather than sent
                        // empty, which removes one entry from the split count below.
                        if (!string.IsNullOrEmpty(objTransactionRequest.CardTransaction.TransactionAmount))
                            sb.Append("S02=" + MessageField(objTransactionRequest.CardTransaction.TransactionAmount) + "&");
                        sb.Append("S03=" + MessageField(objTransactionRequest.CardTransaction.CardNumber) + "&");
                        // Year and month are joined in that order with no separator, so year "27"
                        // and month "09" give "S04=2709". Neither part is padded or checked here.
                        sb.Append("S04=" + MessageField(objTransactionRequest.CardTransaction.ExpirationYear) + MessageField(objTransactionRequest.CardTransaction.ExpirationMonth) + "&");
                        sb.Append("S05=credit&");
                        sb.Append("S06=" + MessageField(objTransactionRequest.CardTransaction.CVV) + "&");
                        // Fixed values for the remaining fields. Across the three card branches
                        // this string differs only in S32 and S33, so a change to any other shared
                        // field must be made in all three copies.
                        sb.Append("S07=&S08=&S09=1&S10=63146&S11=100 MAIN&S12=&S13=0&S14=&S15=&S16=&S17=John&S18=Doe&S19=john.doe@mail.example&S20=1&S21=&S22=0&S23=0&S24=&S25=&S26=&S27=0&S28=&S29=P&S30=&S31=&S32=YOUR_TEST_MERCHANT_ID&S33=YOUR_TEST_TERMINAL_ID&S34=&S35=&S36=credit&S37=&S38=Keyed&S39=&S40=&S41=&S42=&S43=&S44=&S45=&S46=&S47=&S48=&S49=&");
                        // S75 closes the message with no trailing '&' and takes its value from the
                        // DeviceType app setting.
                        sb.Append("S50=&S51=&S52=&S53=&S54=&S55=&S56=&S57=&S58=&S59=&S60=&S61=&S62=&S63=&S64=&S65=&S66=&S67=&S68=&S69=&S70=&S71=&S72=&S73=&S74=&S75=" + System.Configuration.ConfigurationManager.AppSettings["DeviceType"]);

                        string strMessage = sb.ToString();
                        string stResult = string.Empty;
                        ECommerceHandleRequest objECommerceHandleRequest = new ECommerceHandleRequest();

                        // With every field from S00 to S75 present, the split yields 76 entries,
                        // or 75 when S02 was left out. MessageField keeps '&' out of caller
                        // values, so the count cannot grow, and the "greater than 12" branch is
                        // the one reached.
                        string[] StringArray = strMessage.Split('&');
                        if (StringArray.Length == 3)
                        {
                            RemovePassword(strMessage);
                        }
                        else if (StringArray.Length > 12)
                        {
                            RemoveCardInformation(strMessage);
                        }

                        // ProcessRequest returns the whole reply as one string, which is split on
                        // '&' like the request. The next lines expect at least two fields, each at
                        // least four characters long. A shorter reply throws
                        // IndexOutOfRangeException or ArgumentOutOfRangeException, the catch below
                        // logs it, and the response keeps whatever was set before the failing
                        // line.
                        stResult = objECommerceHandleRequest.ProcessRequest(strMessage);
                        string[] ResponseArray = stResult.Split('&');
                        // Substring(4) drops the first four characters of the first reply field.
                        // Success means the text left over is exactly "00".
                        homeOwnerResult.StatusCode = ResponseArray[0].Substring(4);
                        // In the test branch a failed reply keeps the processor's own code in
                        // StatusCode. The production card branches replace it with "03" instead.
                        if (homeOwnerResult.StatusCode == "00")
                        {
                            homeOwnerResult.Status = "Success";
                        }
                        else
                        {
                            homeOwnerResult.Status = "Failed";
                        }
                        // The second reply field, minus its first four characters, becomes Message
                        // for both success and failure.
                        homeOwnerResult.Message = ResponseArray[1].Substring(4);


                    }
                    // Production card requests are handled only for Country "PR" or "US", compared
                    // case-sensitively. Any other value, including "pr", leaves the response
                    // unfilled.
                    if (objTransactionRequest.Environment.ToLower() == "production")
                    {
                        if (objTransactionRequest.Country == "PR")
                        {

                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            // Same layout as the test message, except that S01 comes from the
                            // prUserId setting and S32/S33 carry the PR values.
                            sb.Append("S00=102&S01=" + System.Configuration.ConfigurationManager.AppSettings["prUserId"] + "&");
                            if (!string.IsNullOrEmpty(objTransactionRequest.CardTransaction.TransactionAmount))
                                sb.Append("S02=" + MessageField(objTransactionRequest.CardTransaction.TransactionAmount) + "&");
                            sb.Append("S03=" + MessageField(objTransactionRequest.CardTransaction.CardNumber) + "&");
                            sb.Append("S04=" + MessageField(objTransactionRequest.CardTransaction.ExpirationYear) + MessageField(objTransactionRequest.CardTransaction.ExpirationMonth) + "&");
                            sb.Append("S05=credit&");
                            sb.Append("S06=" + MessageField(objTransactionRequest.CardTransaction.CVV) + "&");
                            sb.Append("S07=&S08=&S09=1&S10=63146&S11=100 MAIN&S12=&S13=0&S14=&S15=&S16=&S17=John&S18=Doe&S19=john.doe@mail.example&S20=1&S21=&S22=0&S23=0&S24=&S25=&S26=&S27=0&S28=&S29=P&S30=&S31=&S32=YOUR_PR_MERCHANT_ID&S33=YOUR_PR_TERMINAL_ID&S34=&S35=&S36=credit&S37=&S38=Keyed&S39=&S40=&S41=&S42=&S43=&S44=&S45=&S46=&S47=&S48=&S49=&");
                            sb.Append("S50=&S51=&S52=&S53=&S54=&S55=&S56=&S57=&S58=&S59=&S60=&S61=&S62=&S63=&S64=&S65=&S66=&S67=&S68=&S69=&S70=&S71=&S72=&S73=&S74=&S75=" + System.Configuration.ConfigurationManager.AppSettings["DeviceType"]);
                            string strMessage = sb.ToString();
                            string stResult = string.Empty;
                            ECommerceHandleRequest objECommerceHandleRequest = new ECommerceHandleRequest();

                            // As in the test branch, the split gives 75 or 76 entries, so the
                            // card-information call below is the one reached.
                            string[] StringArray = strMessage.Split('&');
                            if (StringArray.Length == 3)
                            {
                                RemovePassword(strMessage);
                            }
                            else if (StringArray.Length > 12)
                            {
                                RemoveCardInformation(strMessage);
                            }

                            // Parsing matches the test branch. A reply that is too short throws
                            // the same exceptions, which the catch below handles.
                            stResult = objECommerceHandleRequest.ProcessRequest(strMessage);
                            string[] ResponseArray = stResult.Split('&');
                            homeOwnerResult.StatusCode = ResponseArray[0].Substring(4);
                            if (homeOwnerResult.StatusCode == "00")
                            {
                                homeOwnerResult.Status = "Success";
                            }
                            else
                            {
                                // Every non-"00" code is collapsed to "03", so callers of
                                // production card payments see a single failure code. The
                                // processor's reply text still reaches Message below.
                                homeOwnerResult.StatusCode = "03";
                                homeOwnerResult.Status = "Failed";
                            }
                            homeOwnerResult.Message = ResponseArray[1].Substring(4);

                        }
                        // A separate if after the PR block. PR and US cannot both match because
                        // the comparison is exact.
                        if (objTransactionRequest.Country == "US")
                        {
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            // Unlike the other card branches, S01 here is the literal 9435 instead
                            // of an app setting. The US ACH branch uses the same value as UserId.
                            sb.Append("S00=102&S01=9435&");
                            if (!string.IsNullOrEmpty(objTransactionRequest.CardTransaction.TransactionAmount))
                                sb.Append("S02=" + MessageField(objTransactionRequest.CardTransaction.TransactionAmount) + "&");
                            sb.Append("S03=" + MessageField(objTransactionRequest.CardTransaction.CardNumber) + "&");
                            sb.Append("S04=" + MessageField(objTransactionRequest.CardTransaction.ExpirationYear) + MessageField(objTransactionRequest.CardTransaction.ExpirationMonth) + "&");
                            sb.Append("S05=credit&");
                            sb.Append("S06=" + MessageField(objTransactionRequest.CardTransaction.CVV) + "&");
                            // Only S32 and S33 differ from the PR fixed fields.
                            sb.Append("S07=&S08=&S09=1&S10=63146&S11=100 MAIN&S12=&S13=0&S14=&S15=&S16=&S17=John&S18=Doe&S19=john.doe@mail.example&S20=1&S21=&S22=0&S23=0&S24=&S25=&S26=&S27=0&S28=&S29=P&S30=&S31=&S32=YOUR_US_MERCHANT_ID&S33=YOUR_US_TERMINAL_ID&S34=&S35=&S36=credit&S37=&S38=Keyed&S39=&S40=&S41=&S42=&S43=&S44=&S45=&S46=&S47=&S48=&S49=&");
                            sb.Append("S50=&S51=&S52=&S53=&S54=&S55=&S56=&S57=&S58=&S59=&S60=&S61=&S62=&S63=&S64=&S65=&S66=&S67=&S68=&S69=&S70=&S71=&S72=&S73=&S74=&S75=" + System.Configuration.ConfigurationManager.AppSettings["DeviceType"]);
                             string strMessage = sb.ToString(); 
                        string stResult = string.Empty;
                        ECommerceHandleRequest objECommerceHandleRequest = new ECommerceHandleRequest();

                        // Same split and scrub step as the other card branches. The count is again
                        // 75 or 76, so the card-information call runs.
                        string[] StringArray = strMessage.Split('&');
                        if (StringArray.Length == 3)
                        {
                            RemovePassword(strMessage);
                        }
                        else if (StringArray.Length > 12)
                        {
                            RemoveCardInformation(strMessage);
                        }

                            // Parsed like the PR branch, including collapsing every failure code
                            // to "03".
                            stResult = objECommerceHandleRequest.ProcessRequest(strMessage);
                            string[] ResponseArray = stResult.Split('&');
                            homeOwnerResult.StatusCode = ResponseArray[0].Substring(4);
                            if (homeOwnerResult.StatusCode == "00")
                            {
                                homeOwnerResult.Status = "Success";
                            }
                            else
                            {
                                homeOwnerResult.StatusCode = "03";
                                homeOwnerResult.Status = "Failed";
                            }
                            homeOwnerResult.Message = ResponseArray[1].Substring(4);
                        }

                    }

                }

                // ACH is handled only in production. An ACH request with Environment "test"
                // matches no branch, and the response comes back unfilled.
                if (objTransactionRequest.PaymentMethod.ToLower() == "ach")
                {
                    if (objTransactionRequest.Environment.ToLower() == "production")
                    {
                        if (objTransactionRequest.Country == "PR")
                        {

                            // This placeholder object is replaced by the AuthorizeTransaction
                            // result before it is read.
                            ACHProfitStar.ModelAch.AuthorizeTransactionResponse acchResult = new AuthorizeTransactionResponse();
                            ACHProfitStar.ModelAch.AuthorizeTransactionReq objACHReq = new AuthorizeTransactionReq();
                            ACHProfitStar.BAL.BLDetails objACHMethods = new ACHProfitStar.BAL.BLDetails();

                            // Convert.ToInt32 turns a missing prUserId setting (null) into 0.
                            // Non-numeric text throws FormatException, which the catch logs, and
                            // the response is returned unfilled.
                            objACHReq.AuthorizeTransactionData.UserId = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["prUserId"]);
                            // Origin, operation and settlement type are the same fixed values for
                            // every ACH sale sent from this method.
                            objACHReq.AuthorizeTransactionData.TransactionData.PaymentOrigin = "Internet";
                            objACHReq.AuthorizeTransactionData.TransactionData.OperationType = "SDSale";
                            objACHReq.AuthorizeTransactionData.TransactionData.SettlementType = "ACH";
                            // The caller's account type is passed through unchanged, and the same
                            // value drives the business check below.
                            objACHReq.AuthorizeTransactionData.TransactionData.AccountType = objTransactionRequest.ACHTransaction.AccountType;

                            // Only the exact text "Business Checking" marks a business payment and
                            // copies CompanyName into BusinessName. Any other spelling or case is
                            // sent as a personal payment with no business name.
                            if (objTransactionRequest.ACHTransaction.AccountType == "Business Checking")
                            {
                                objACHReq.AuthorizeTransactionData.TransactionData.IsBusinessPayment = true;
                                objACHReq.AuthorizeTransactionData.TransactionData.BusinessName = objTransactionRequest.ACHTransaction.CompanyName;
                            }
                            else
                            {
                                objACHReq.AuthorizeTransactionData.TransactionData.IsBusinessPayment = false;
                            }

                            // Convert.ToDecimal gives 0 for a null amount and throws
                            // FormatException for non-numeric text. It parses with the thread's
                            // current culture, so the accepted separators depend on server
                            // settings.
                            objACHReq.AuthorizeTransactionData.TransactionData.TotalAmount = Convert.ToDecimal(objTransactionRequest.ACHTransaction.TransactionAmount);
                            // Routing and account numbers pass through EncryptionMgr.Encrypt
                            // before they are stored in the request. This method never writes them
                            // to the log in either form.
                            objACHReq.AuthorizeTransactionData.TransactionData.RoutingNumber = EncryptionMgr.Encrypt(objTransactionRequest.ACHTransaction.RoutingNumber);
                            objACHReq.AuthorizeTransactionData.TransactionData.AccountNumber = EncryptionMgr.Encrypt(objTransactionRequest.ACHTransaction.AccountNumber);
                            objACHReq.AuthorizeTransactionData.TransactionData.FirstName = objTransactionRequest.ACHTransaction.FirstName;
                            objACHReq.AuthorizeTransactionData.TransactionData.LastName = objTransactionRequest.ACHTransaction.LastName;
                            // Phone and email are sent as empty strings rather than taken from the
                            // request.
                            objACHReq.AuthorizeTransactionData.TransactionData.BillingPhone = "";
                            objACHReq.AuthorizeTransactionData.TransactionData.EmailAddress = "";
                            objACHReq.AuthorizeTransactionData.TransactionData.IndustryType = "Retail";
                            // An exception from BLDetails.AuthorizeTransaction is caught below,
                            // and the response is returned without status.
                            acchResult = objACHMethods.AuthorizeTransaction(objACHReq);
                            // Success maps to "00" and failure to "03". In both cases the back
                            // end's ResponseCode becomes Message, so that text is the only failure
                            // detail a caller receives.
                            if (acchResult.Success)
                            {
                                homeOwnerResult.StatusCode = "00";
                                homeOwnerResult.Status = "Success";
                                homeOwnerResult.Message = acchResult.ResponseCode;

                            }
                            else
                            {
                                homeOwnerResult.StatusCode = "03";
                                homeOwnerResult.Status = "Failed";
                                homeOwnerResult.Message = acchResult.ResponseCode;
                            }

                        }
                        // The US block repeats the PR mapping step for step, differing only in the
                        // fixed UserId below. A change to the ACH mapping must be made in both
                        // blocks.
                        if (objTransactionRequest.Country == "US")
                        {

                            ACHProfitStar.ModelAch.AuthorizeTransactionResponse acchResult = new AuthorizeTransactionResponse();
                            ACHProfitStar.ModelAch.AuthorizeTransactionReq objACHReq = new AuthorizeTransactionReq();
                            ACHProfitStar.BAL.BLDetails objACHMethods = new ACHProfitStar.BAL.BLDetails();

                            // A fixed user id rather than an app setting, the same value the US
                            // card branch sends as S01.
                            objACHReq.AuthorizeTransactionData.UserId = 9435;
                            objACHReq.AuthorizeTransactionData.TransactionData.PaymentOrigin = "Internet";
                            objACHReq.AuthorizeTransactionData.TransactionData.OperationType = "SDSale";
                            objACHReq.AuthorizeTransactionData.TransactionData.SettlementType = "ACH";
                            objACHReq.AuthorizeTransactionData.TransactionData.AccountType = objTransactionRequest.ACHTransaction.AccountType;

                            if (objTransactionRequest.ACHTransaction.AccountType == "Business Checking")
                            {
                                objACHReq.AuthorizeTransactionData.TransactionData.IsBusinessPayment = true;
                                objACHReq.AuthorizeTransactionData.TransactionData.BusinessName = objTransactionRequest.ACHTransaction.CompanyName;
                            }
                            else
                            {
                                objACHReq.AuthorizeTransactionData.TransactionData.IsBusinessPayment = false;
                            }

                            objACHReq.AuthorizeTransactionData.TransactionData.TotalAmount = Convert.ToDecimal(objTransactionRequest.ACHTransaction.TransactionAmount);
                            objACHReq.AuthorizeTransactionData.TransactionData.RoutingNumber = EncryptionMgr.Encrypt(objTransactionRequest.ACHTransaction.RoutingNumber);
                            objACHReq.AuthorizeTransactionData.TransactionData.AccountNumber = EncryptionMgr.Encrypt(objTransactionRequest.ACHTransaction.AccountNumber);
                            objACHReq.AuthorizeTransactionData.TransactionData.FirstName = objTransactionRequest.ACHTransaction.FirstName;
                            objACHReq.AuthorizeTransactionData.TransactionData.LastName = objTransactionRequest.ACHTransaction.LastName;
                            objACHReq.AuthorizeTransactionData.TransactionData.BillingPhone = "";
                            objACHReq.AuthorizeTransactionData.TransactionData.EmailAddress = "";
                            objACHReq.AuthorizeTransactionData.TransactionData.IndustryType = "Retail";
                            acchResult = objACHMethods.AuthorizeTransaction(objACHReq);
                            if (acchResult.Success)
                            {
                                homeOwnerResult.StatusCode = "00";
                                homeOwnerResult.Status = "Success";
                                homeOwnerResult.Message = acchResult.ResponseCode;

                            }
                            else
                            {
                                homeOwnerResult.StatusCode = "03";
                                homeOwnerResult.Status = "Failed";
                                homeOwnerResult.Message = acchResult.ResponseCode;
                            }

                        }
                    }
                }
            }

            catch (Exception exe)
            {
                // Convert.ToString gives an empty string when there is no inner exception, so this
                // line may log only its prefix. The exception is not rethrown.
                WriteLog("Transaction : " + Convert.ToString(exe.InnerException));
                WriteLog("Transaction Exception Message : " + Convert.ToString(exe.Message));
            }

            // Holds fields set by at most one branch. It is left as constructed when nothing
            // matched or when the failure came before any assignment.
            return homeOwnerResult;
        }

        /// <summary>
        /// Credit to Bank Account
        /// </summary>
        /// <param name="objCreditToBankAccountReqst"></param>
        /// <returns></returns>
        public ACHProfitStar.ModelAch.CreditToBankAccountResponse CreditToBankAccount(ACHProfitStar.ModelAch.CreditToBankAccountReqst objCreditToBankAccountReqst)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            // Unlike Payment, the full request is serialized with JavaScriptSerializer into the
            // log, every field included.
            WriteLog("Credit To Bank Account Request: " + new JavaScriptSerializer().Serialize(objCreditToBankAccountReqst));
            WriteLog("start function " + functionName);
            // Callers receive this default object if BLDetails throws. Once the call returns, its
            // result replaces it, even if logging the response on the next line then fails.
            CreditToBankAccountResponse CreditToBankAccountResponse = new CreditToBankAccountResponse();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // The request reaches BLDetails.CreditToBankAccount unchanged, and whatever it
                // returns, null included, is returned here.
                CreditToBankAccountResponse = objBLDetails.CreditToBankAccount(objCreditToBankAccountReqst);
                WriteLog("Credit To Bank Account Response: " + new JavaScriptSerializer().Serialize(CreditToBankAccountResponse));
            }
            catch (Exception exe)
            {
                // The exception is logged and not rethrown, so these two log lines are the only
                // record that the call failed.
                WriteLog("Credit To Bank Account : " + Convert.ToString(exe.InnerException));
                WriteLog("Credit To Bank Account Exception Message : " + Convert.ToString(exe.Message));

            }
            return CreditToBankAccountResponse;
        }
        /// <summary>
        /// Authorize Transaction With Customer
        /// </summary>
        /// <param name="objAuthorizeTransactionWithCustomerRequest"></param>
        /// <returns></returns>
        public ACHProfitStar.ModelAch.AuthorizeTransactionWithCustomerResponse AuthorizeTransactionWithCustomer(ACHProfitStar.ModelAch.AuthorizeTransactionWithCustomerRequest objAuthorizeTransactionWithCustomerRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Authorize Transaction With CustomerRequest: " + new JavaScriptSerializer().Serialize(objAuthorizeTransactionWithCustomerRequest));
            WriteLog("start function " + functionName);
            // Returned as constructed when BLDetails.AuthorizeTransactionWithCustomer throws
            // before assigning.
            ACHProfitStar.ModelAch.AuthorizeTransactionWithCustomerResponse AuthorizeTransactionWithCustomerResponse = new AuthorizeTransactionWithCustomerResponse();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // No mapping happens here: the request goes straight to BLDetails, and its
                // response object comes straight back.
                AuthorizeTransactionWithCustomerResponse = objBLDetails.AuthorizeTransactionWithCustomer(objAuthorizeTransactionWithCustomerRequest);
                WriteLog("Authorize Transaction With Customer Response: " + new JavaScriptSerializer().Serialize(AuthorizeTransactionWithCustomerResponse));
            }
            catch (Exception exe)
            {
                WriteLog("Authorize Transaction : " + Convert.ToString(exe.InnerException));
                WriteLog("Authorize Transaction Exception Message : " + Convert.ToString(exe.Message));

            }
            // Either the BLDetails result or the default created above, depending on whether the
            // call completed.
            return AuthorizeTransactionWithCustomerResponse;

        }

        /// <summary>
        /// Capture Transaction
        /// </summary>
        /// <param name="objCaptureTransactionRequest"></param>
        /// <returns></returns>
        public ACHProfitStar.ModelAch.CaptureTransactionResponse CaptureTransaction(ACHProfitStar.ModelAch.CaptureTransactionRequest objCaptureTransactionRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Capture Transaction Request: " + new JavaScriptSerializer().Serialize(objCaptureTransactionRequest));
            WriteLog("start function " + functionName);
            // The default returned when the capture call throws.
            CaptureTransactionResponse CaptureTransactionResponse = new CaptureTransactionResponse();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // The capture request is forwarded untouched, and any validation or mapping is
                // left to BLDetails.
                CaptureTransactionResponse = objBLDetails.CaptureTransaction(objCaptureTransactionRequest);
                WriteLog("Capture Transaction Response: " + new JavaScriptSerializer().Serialize(CaptureTransactionResponse));
            }
            catch (Exception exe)
            {
                WriteLog("Capture Transaction : " + Convert.ToString(exe.InnerException));
                WriteLog("Capture Transaction Exception Message : " + Convert.ToString(exe.Message));
            }
            // A caller cannot tell a failed capture from a default response except through the log
            // lines written in the catch.
            return CaptureTransactionResponse;

        }
        /// <summary>
        /// Refund Transaction
        /// </summary>
        /// <param name="objRefundTransactionRequest"></param>
        /// <returns></returns>
        public ACHProfitStar.ModelAch.RefundTransactionResponse RefundTransaction(ACHProfitStar.ModelAch.RefundTransactionReq objRefundTransactionRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Refund Transaction Request: " + new JavaScriptSerializer().Serialize(objRefundTransactionRequest));
            WriteLog("start function " + functionName);
            // Starts as a new RefundTransactionResponse, so the method never returns null unless
            // BLDetails itself returns null.
            RefundTransactionResponse RefundTransactionResponse = new RefundTransactionResponse();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // The refund request is passed through unchanged, and the response is logged in
                // full right after.
                RefundTransactionResponse = objBLDetails.RefundTransaction(objRefundTransactionRequest);
                WriteLog("Refund Transaction Response: " + new JavaScriptSerializer().Serialize(RefundTransactionResponse));

            }
            catch (Exception exe)
            {
                WriteLog("Refund Transaction : " + Convert.ToString(exe.InnerException));
                WriteLog("Refund Transaction Exception Message : " + Convert.ToString(exe.Message));
            }
            return RefundTransactionResponse;

        }
        /// <summary>
        /// VoidTransaction
        /// </summary>
        /// <param name="objVoidTransactionRequest"></param>
        /// <returns></returns>
        public ACHProfitStar.ModelAch.VoidTransactionResponse VoidTransaction(ACHProfitStar.ModelAch.VoidTransactionReq objVoidTransactionRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Void Transaction Req: " + new JavaScriptSerializer().Serialize(objVoidTransactionRequest));
            WriteLog("start function " + functionName);
            // The void response defaults to a new object and is only replaced by a completed
            // BLDetails call.
            VoidTransactionResponse VoidTransactionResponse = new VoidTransactionResponse();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // Forwards the void request as is, and a throw from here leaves the default object
                // in place.
                VoidTransactionResponse = objBLDetails.VoidTransaction(objVoidTransactionRequest);
                WriteLog("Void Transaction Response: " + new JavaScriptSerializer().Serialize(VoidTransactionResponse));
            }
            catch (Exception exe)
            {
                WriteLog("Void Transaction : " + Convert.ToString(exe.InnerException));
                WriteLog("Void Transaction Exception Message : " + Convert.ToString(exe.Message));
            }
            return VoidTransactionResponse;

        }
        /// <summary>
        /// Authorize Recurring Transaction
        /// </summary>
        /// <param name="objAuthorizeRecurringTransactionRequest"></param>
        /// <returns></returns>
        public ACHProfitStar.ModelAch.AuthorizeRecurringTransactionResponse AuthorizeRecurringTransaction(ACHProfitStar.ModelAch.AuthorizeRecurringTransactionReq objAuthorizeRecurringTransactionRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("AuthorizeRecurringTransaction Req: " + new JavaScriptSerializer().Serialize(objAuthorizeRecurringTransactionRequest));
            WriteLog("start function " + functionName);
            // The default response returned if the recurring authorization throws.
            AuthorizeRecurringTransactionResponse AuthorizeRecurringTransactionResponse = new AuthorizeRecurringTransactionResponse();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // Recurring authorization is a straight pass-through to BLDetails, with the
                // request and response logged around it.
                AuthorizeRecurringTransactionResponse = objBLDetails.AuthorizeRecurringTransaction(objAuthorizeRecurringTransactionRequest);
                WriteLog("Authorize Recurring Transaction Response: " + new JavaScriptSerializer().Serialize(AuthorizeRecurringTransactionResponse));

            }
            catch (Exception exe)
            {
                WriteLog("Authorize Recurring Transaction : " + Convert.ToString(exe.InnerException));
                WriteLog("Authorize Recurring Transaction Exception Message : " + Convert.ToString(exe.Message));
            }
            return AuthorizeRecurringTransactionResponse;

        }
        /// <summary>
        /// Get Transaction Report
        /// </summary>
        /// <param name="objGetTransactionReportReqst"></param>
        /// <returns></returns>
        public List<ACHProfitStar.ModelAch.GetTransactionReportRespnse> GetTransactionReport(ACHProfitStar.ModelAch.GetTransactionReportReqst objGetTransactionReportReqst)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Transaction Report  Request: " + new JavaScriptSerializer().Serialize(objGetTransactionReportReqst));
            WriteLog("start function " + functionName);
            // Starts as an empty list, so a failed report call returns an empty list rather than
            // null.
            List<GetTransactionReportRespnse> GetTransactionReportRespnse = new List<GetTransactionReportRespnse>();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // A completed call replaces the empty list with the one BLDetails builds, and
                // every row is serialized into the next log line.
                GetTransactionReportRespnse = objBLDetails.GetTransactionReport(objGetTransactionReportReqst);
                WriteLog("Get Transaction Report Response: " + new JavaScriptSerializer().Serialize(GetTransactionReportRespnse));
            }
            catch (Exception exe)
            {
                WriteLog("Get Transaction Report : " + Convert.ToString(exe.InnerException));
                WriteLog("Get Transaction Report Exception Message : " + Convert.ToString(exe.Message));
            }
            return GetTransactionReportRespnse;

        }
        /// <summary>
        /// Get Historical Event Report
        /// </summary>
        /// <param name="objGetHistoricalEventReportReq"></param>
        /// <returns></returns>
        public List<ACHProfitStar.ModelAch.GetHistoricalEventReportResponse> GetHistoricalEventReport(ACHProfitStar.ModelAch.GetHistoricalEventReportReq objGetHistoricalEventReportReq)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Historical Event Report  Request: " + new JavaScriptSerializer().Serialize(objGetHistoricalEventReportReq));
            WriteLog("start function " + functionName);
            // An empty list is what callers get when the historical event report call throws.
            List<GetHistoricalEventReportResponse> GetHistoricalEventReportResponse = new List<GetHistoricalEventReportResponse>();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // Forwarded unchanged, and the whole result list is written to the log after the
                // call.
                GetHistoricalEventReportResponse = objBLDetails.GetHistoricalEventReport(objGetHistoricalEventReportReq);
                WriteLog("Get Historical Event Report Response: " + new JavaScriptSerializer().Serialize(GetHistoricalEventReportResponse));
            }
            catch (Exception exe)
            {
                WriteLog("Get Historical Event Report : " + Convert.ToString(exe.InnerException));
                WriteLog("Get Historical Event Report Exception Message : " + Convert.ToString(exe.Message));
            }
            return GetHistoricalEventReportResponse;

        }
        /// <summary>
        /// Get Historical Events
        /// </summary>
        /// <param name="objGetHistoricalEventsReq"></param>
        /// <returns></returns>
        public List<ACHProfitStar.ModelAch.GetHistoricalEventsResponse> GetHistoricalEvents(ACHProfitStar.ModelAch.GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Historical Events Request: " + new JavaScriptSerializer().Serialize(objGetHistoricalEventsReq));
            WriteLog("start function " + functionName);
            // Empty unless BLDetails.GetHistoricalEvents completes. A caller receiving an empty
            // list should check the log to tell failure from no data.
            List<GetHistoricalEventsResponse> GetHistoricalEventsResponse = new List<GetHistoricalEventsResponse>();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // The request is forwarded as is, with no filtering or mapping in this layer.
                GetHistoricalEventsResponse = objBLDetails.GetHistoricalEvents(objGetHistoricalEventsReq);
                WriteLog("Get Historical Events Response: " + new JavaScriptSerializer().Serialize(GetHistoricalEventsResponse));
            }
            catch (Exception exe)
            {
                WriteLog("Get Historical Events : " + Convert.ToString(exe.InnerException));
                WriteLog("Get Historical Events Exception Message : " + Convert.ToString(exe.Message));
            }
            return GetHistoricalEventsResponse;

        }
        /// <summary>
        /// Get Historical Event With Transaction Detail Report
        /// </summary>
        /// <param name="objGetHEventWithTransDetailReportReq"></param>
        /// <returns></returns>
        public List<ACHProfitStar.ModelAch.GetHistoricalEventWithTransactionDetailReportResponse> GetHistoricalEventWithTransactionDetailReport(ACHProfitStar.ModelAch.GetHistoricalEventWithTransactionDetailReportReq objGetHEventWithTransDetailReportReq)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Historical Event With Transaction Detail Report Request: " + new JavaScriptSerializer().Serialize(objGetHEventWithTransDetailReportReq));
            WriteLog("start function " + functionName);
            // Defaults to an empty list for the failure path.
            List<GetHistoricalEventWithTransactionDetailReportResponse> GetHistoricalEventWithTransactionDetailReportResponse = new List<GetHistoricalEventWithTransactionDetailReportResponse>();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // The detail report request goes straight to BLDetails, and its list is returned
                // as received.
                GetHistoricalEventWithTransactionDetailReportResponse = objBLDetails.GetHistoricalEventWithTransactionDetailReport(objGetHEventWithTransDetailReportReq);
                WriteLog("Get Historical Event With Transaction Detail Report Response: " + new JavaScriptSerializer().Serialize(GetHistoricalEventWithTransactionDetailReportResponse));

            }
            catch (Exception exe)
            {
                WriteLog("Get Historical Event With Transaction Detail Report : " + Convert.ToString(exe.InnerException));
                WriteLog("Get Historical Event With Transaction Detail Report Exception Message : " + Convert.ToString(exe.Message));
            }
            return GetHistoricalEventWithTransactionDetailReportResponse;

        }
        /// <summary>
        /// Credits and Debits Transaction Detail Report
        /// </summary>
        /// <param name="objCreditsandDebitsTransactionDetailReportReq"></param>
        /// <returns></returns>
        public List<ACHProfitStar.ModelAch.CreditsandDebitsTransactionDetailReportResponse> CreditsandDebitsTransactionDetailReport(ACHProfitStar.ModelAch.CreditsandDebitsTransactionDetailReportReq objCreditsandDebitsTransactionDetailReportReq)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Credits and Debits Transaction Detail Report Request: " + new JavaScriptSerializer().Serialize(objCreditsandDebitsTransactionDetailReportReq));
            WriteLog("start function " + functionName);
            // Empty list on failure, the same convention as the other report wrappers.
            List<CreditsandDebitsTransactionDetailReportResponse> CreditsandDebitsTransactionDetailReportResponse = new List<CreditsandDebitsTransactionDetailReportResponse>();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // Forwards the request and logs the full returned list, which grows with the
                // report's row count.
                CreditsandDebitsTransactionDetailReportResponse = objBLDetails.CreditsandDebitsTransactionDetailReport(objCreditsandDebitsTransactionDetailReportReq);
                WriteLog("Credits and Debits Transaction Detail Report Response: " + new JavaScriptSerializer().Serialize(CreditsandDebitsTransactionDetailReportResponse));

            }
            catch (Exception exe)
            {
                WriteLog("CreditsandDebits Transaction Detail Report : " + Convert.ToString(exe.InnerException));
                WriteLog("CreditsandDebits Transaction Detail Report Exception Message : " + Convert.ToString(exe.Message));
            }
            return CreditsandDebitsTransactionDetailReportResponse;

        }
        /// <summary>
        /// Credit and Debit Reports
        /// </summary>
        /// <param name="objCreditandDebitReportsReq"></param>
        /// <returns></returns>
        public List<ACHProfitStar.ModelAch.CreditandDebitReportsResponse> CreditandDebitReports(ACHProfitStar.ModelAch.CreditandDebitReportsReq objCreditandDebitReportsReq)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Credit and Debit Reports: " + new JavaScriptSerializer().Serialize(objCreditandDebitReportsReq));
            WriteLog("start function " + functionName);
            // Empty unless the BLDetails call completes.
            List<CreditandDebitReportsResponse> objCreditandDebitReportsResponse = new List<CreditandDebitReportsResponse>();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                objCreditandDebitReportsResponse = objBLDetails.CreditandDebitReports(objCreditandDebitReportsReq);
                // This line and the catch lines use "Get Transaction Report" labels, so entries
                // from this method share their text with GetTransactionReport. They are told apart
                // by the preceding "start function CreditandDebitReports" line.
                WriteLog("Get Transaction Report Response: " + new JavaScriptSerializer().Serialize(objCreditandDebitReportsResponse));
            }
            catch (Exception exe)
            {
                WriteLog("Get Transaction Report : " + Convert.ToString(exe.InnerException));
                WriteLog("Get Transaction Report Exception Message : " + Convert.ToString(exe.Message));
            }
            return objCreditandDebitReportsResponse;
        }
        /// <summary>
        /// Get Collection Settings
        /// </summary>
        /// <param name="objGetCollectionSettingsReq"></param>
        /// <returns></returns>
        public List<ACHProfitStar.ModelAch.GetCollectionSettingsResponse> GetCollectionSettings(ACHProfitStar.ModelAch.GetCollectionSettingsReq objGetCollectionSettingsReq)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Collection Settings: " + new JavaScriptSerializer().Serialize(objGetCollectionSettingsReq));
            WriteLog("start function " + functionName);
            // Callers get this empty list when the collection settings call throws.
            List<GetCollectionSettingsResponse> GetCollectionSettingsResponse = new List<GetCollectionSettingsResponse>();
            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();
                // Settings are fetched through BLDetails unchanged, and the list is logged in
                // full.
                GetCollectionSettingsResponse = objBLDetails.GetCollectionSettings(objGetCollectionSettingsReq);
                WriteLog("Get Collection Settings Response: " + new JavaScriptSerializer().Serialize(GetCollectionSettingsResponse));
            }
            catch (Exception exe)
            {
                WriteLog("Get Collection Settings : " + Convert.ToString(exe.InnerException));
                WriteLog("Get Collection Settings Exception Message : " + Convert.ToString(exe.Message));
            }
            // Either the settings list from BLDetails or the empty default.
            return GetCollectionSettingsResponse;
        }

        /// <summary>
        /// Turns a value into text for splicing into the card message and rejects '&amp;' and '=',
        /// the pair and key/value separators. Without this check a value such as "12&amp;S02=0"
        /// would add or override fields. Convert.ToString maps a null object to an empty string, so
        /// a missing value is sent as an empty field. The ArgumentException is caught by Payment's
        /// catch, which returns an unfilled response.
        /// </summary>
        private static string MessageField(object value)
        {
            string text = Convert.ToString(value);
            if (text != null && text.IndexOfAny(new[] { '&', '=' }) >= 0)
                throw new ArgumentException("Message field contains a reserved character.");
            return text;
        }
      
    }
}
