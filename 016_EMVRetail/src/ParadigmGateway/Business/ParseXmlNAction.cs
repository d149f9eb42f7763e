/*
 * Routes each raw gateway request string to a handler chosen by the numeric function code that
 * GetFunctionCode reads from it. Handlers cover login, logout, registration, password reset,
 * merchant information, card transactions, duplicate responses, reports, BIN ranges and system
 * trace lists. For code 102, the parsed TransactionRequest passes through several steps in order:
 * a user/terminal check, message-type remapping by system trace, per-branch trace or limit
 * validation, entity building, and sending through SendTransaction. If a non-cash send fails, it
 * waits, builds a separate reversal entity and resends it up to three times. The two ref
 * StringBuilders are handed to every SendRequest call, so the caller gets back the raw response
 * and payload of the last send.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using EMVRetail.Entities;
using EMVRetail.Business;
using System.Web.Caching;
using log4net;
using System.Security.Policy;
using System.Text;
namespace ParadigmGateway.Business
{
    /// <summary>
    /// This Calss returns any data or event it recieve'. 
    ///         - Decide whether to apply to ISO based technology or ECommerce based services
    ///         - Sends Back the response to gateway. 
    /// </summary>
    public partial class ParseXmlNAction
    {
        /// <summary>
        ///         - Accepts Requests from Gateway, 
        ///         - Decide whether to apply to ISO based technology or ECommerce based services
        ///         - Sends Back the response to gateway. 
        /// </summary>
        /// <param name="Requestdata">Gateway Request Data </param>
        /// <returns>Return response from any resing ISO based technology or ECommerce based services</returns>
        public object ParseNSendRequest(string Requestdata, ref StringBuilder FirstaDateResponse, ref StringBuilder FirstaDatePayLoad)
        {
            StringBuilder objNewStringBuilder = new StringBuilder();
            // Only the length of the request goes into the start trace, not its content. A null
            // request is logged as length 0 rather than throwing here.
            objNewStringBuilder.Append("Requestdata length : "); objNewStringBuilder.Append(Requestdata == null ? 0 : Requestdata.Length); objNewStringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ParseNSendRequest", objNewStringBuilder.ToString());
            // The function code is filled before any branching. It selects the switch case and is
            // also passed to FillData so the parser knows which object to build.
            int Functioncode;
            // Stays null unless a case assigns it. Cases that skip work on a null parsed request,
            // such as logout or login, return null to the caller.
            object ReturnData = null;
            Stopwatch sw = new Stopwatch();
            try
            {
                // A result of zero or less is treated the same as an unknown code: the else at the
                // bottom throws InvalidFunctionCode, which lands in the catch block.
                Functioncode = GetFunctionCode(Requestdata);
                if (Functioncode > 0)
                {
                    switch (Functioncode)
                    {
                        // Logout: FillData returns an object for this code that is cast to
                        // LogoutRequest. A wrong runtime type raises InvalidCastException, which
                        // is handled by the catch block.
                        case 201:
                            LogoutRequest logoutRequest = (LogoutRequest)FillData(Requestdata, Functioncode);
                            if (logoutRequest != null)
                                ReturnData = LoginNRegistration.SaveUserLogoutInfo(logoutRequest);
                            break;
                        case 101: //For Login
                            // Login uses the same FillData route as logout. The static
                            // UserAuthenication call runs only when parsing produced an object.
                            LoginRequest loginRequest = (LoginRequest)FillData(Requestdata, Functioncode);
                            if (loginRequest != null)
                                ReturnData = LoginNRegistration.UserAuthenication(loginRequest);
                            break;
                        case 103:
                            // Registration does not use FillData. The request text is deserialized
                            // straight into a RegistrationRequest, and the seed instance passed in
                            // is replaced by the result. No null check comes before
                            // UserRegistration here.
                            RegistrationRequest regReq = new RegistrationRequest();
                            regReq = GenericHandler.DeSerializeToType<RegistrationRequest>(regReq, Requestdata);
                            LoginNRegistration registrationResponse = new LoginNRegistration();
                            ReturnData = registrationResponse.UserRegistration(regReq);
                            break;
                        case 107:
                            // Password reset deserializes the request into ResetPassword and calls
                            // the instance method only when the result is not null.
                            ResetPassword resetPassword = new ResetPassword();
                            LoginNRegistration resetPasswordResponse = new LoginNRegistration();
                            resetPassword = GenericHandler.DeSerializeToType<ResetPassword>(resetPassword, Requestdata);
                            if (resetPassword != null)
                                ReturnData = resetPasswordResponse.ResetPassword(resetPassword);
                            break;
                        case 108:
                            // Code 108 deserializes into the SearchMerchant type from the
                            // PelbeTo.Business namespace and passes it to
                            // UpdateMerchantInformation on that namespace's LoginNRegistration.
                            PelbeTo.Business.SearchMerchant searchMerchant = new PelbeTo.Business.SearchMerchant();
                            PelbeTo.Business.LoginNRegistration merchantResponse = new PelbeTo.Business.LoginNRegistration();
                            searchMerchant = GenericHandler.DeSerializeToType<PelbeTo.Business.SearchMerchant>(searchMerchant, Requestdata);
                            if (searchMerchant != null)
                                ReturnData = merchantResponse.UpdateMerchantInformation(searchMerchant);
                            break;
                        case 110:
                            // Code 110 deserializes a MerchantInfromation object and hands it to
                            // UpdateMerchantInformation on a LoginNRegistration instance. The call
                            // is skipped when deserialization yields null.
                            PelbeTo.Business.MerchantInfromation fetchInfo = new PelbeTo.Business.MerchantInfromation();
                            LoginNRegistration fetchMerchantResponse = new LoginNRegistration();
                            fetchInfo = GenericHandler.DeSerializeToType<PelbeTo.Business.MerchantInfromation>(fetchInfo, Requestdata);
                            if (fetchInfo != null)
                                ReturnData = fetchMerchantResponse.UpdateMerchantInformation(fetchInfo);
                            break;
                        case 102://Transactions
                            // Transactions: FillData builds the TransactionRequest that every
                            // later step in this case reads. Its MessageType is changed in place
                            // by the trace lookup before the branch is chosen.
                            TransactionRequest objTransactionRequest = (TransactionRequest)FillData(Requestdata, Functioncode);

                            // Filled through the ref parameter of SetEntities or
                            // SetEntitiesForContactless, then passed to SendRequest alongside the
                            // entity.
                            string strPrimaryAccountNumber = string.Empty;
                            if (objTransactionRequest != null)
                            {
                                // The user/terminal check runs only when both MID and TID are
                                // present. A request missing either one skips straight to the
                                // trace logic.
                                if (!string.IsNullOrEmpty(objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.TID))
                                {
                                    using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                                    {
                                        // Looks for an active user with this UserID whose credit
                                        // MID/TID pair or debit MID/TID pair equals the request's
                                        // pair. A match on either pair passes.
                                        EMVRetail.Entities.User objUserDetails = db.User.Where(p => p.UserId == objTransactionRequest.UserID && p.IsActive == true
                                        && ((p.CreditMerchantID == objTransactionRequest.MID && p.CreditTerminalID == objTransactionRequest.TID) || (p.DebitMerchantID == objTransactionRequest.MID && p.DebitTerminalID == objTransactionRequest.TID))).FirstOrDefault();
                                        if (object.Equals(objUserDetails, null))
                                        {
                                            Reports objreport = new Reports();
                                            // Here the error text "Invalid User" is a literal. The
                                            // duplicate-response case instead reads its text from
                                            // resources.
                                            ReturnData = objreport.FormatErrorMesaageData("Invalid User");
                                            return ReturnData;
                                        }
                                    }
                                }

                                #region "Refund By System Trace"
                                // Runs for every message type when a positive trace is given. It
                                // uses the first stored record with this user and trace to decide
                                // whether a credit-style request must be re-typed.
                                if (objTransactionRequest.UserSystemTrace > 0)
                                {
                                    using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                                    {
                                        // Every stored transaction for this user with the same
                                        // SystemTrace is loaded. Only the first one drives the
                                        // remapping below.
                                        List<TransactionInfo> objTransInfo = db.TransactionInfo.Where(x => x.UserId == objTransactionRequest.UserID && x.SystemTrace == objTransactionRequest.UserSystemTrace).ToList();
                                        if (objTransInfo.Count > 0)
                                        {
                                            TransactionInfo objTAInfo = objTransInfo.FirstOrDefault();
                                            // Example: the stored record's type is "Cash" and the
                                            // request arrives as CreditRefundRequest. It becomes
                                            // CashRefundRequest, so the cash branch further down
                                            // handles it instead of the card path.
                                            if (objTAInfo.TransactionType == "Cash"
                                                && objTransactionRequest.MessageType == (int)MessageType.CreditRefundRequest)
                                            {
                                                objTransactionRequest.MessageType = (int)MessageType.CashRefundRequest;
                                            }
                                            // A refund of a "DebitSale" record is re-typed to
                                            // DebitrefundRequest. That still falls into the final
                                            // else branch, where its trace is validated as a debit
                                            // refund.
                                            if (objTAInfo.TransactionType == "DebitSale"
                                                && objTransactionRequest.MessageType == (int)MessageType.CreditRefundRequest)
                                            {
                                                objTransactionRequest.MessageType = (int)MessageType.DebitrefundRequest;
                                            }
                                            // A reversal of a "Cash" record becomes
                                            // CashReversalRequest. Because this remap happens
                                            // before the branch test below, the cash branch
                                            // handles it.
                                            if (objTAInfo.TransactionType == "Cash"
                                                && objTransactionRequest.MessageType == (int)MessageType.CreditReversalRequest)
                                            {
                                                objTransactionRequest.MessageType = (int)MessageType.CashReversalRequest;
                                            }

                                            // Reversals of approved debit sales or debit
                                            // cash-backs are refused with code "05" before
                                            // anything is sent. Debit records are not remapped for
                                            // reversals, so the type is still
                                            // CreditReversalRequest at this point.
                                            if ((objTAInfo.TransactionType == "DebitSale" ||
                                                objTAInfo.TransactionType == "DebitCashBack")
                                                && objTAInfo.ApprovedOrDeclinedMessage == "Transaction Approved." &&
                                                objTransactionRequest.MessageType == (int)MessageType.CreditReversalRequest)
                                            {

                                                ReturnData = ErrorFormatResponse("05", GenericHandler.GetResourceValue("RefundByTraceNotAllowedOnDebit"));
                                                return ReturnData;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                // The first of three branches. Cash sale, cash refund and cash
                                // reversal are stored through saveCashTransaction and are never
                                // sent to the host.
                                if (objTransactionRequest.MessageType == (int)MessageType.CashSale || objTransactionRequest.MessageType == (int)MessageType.CashRefundRequest || objTransactionRequest.MessageType == (int)MessageType.CashReversalRequest)
                                {
                                    #region "Check TA having Reversal or Refund done or not"
                                    // With a positive trace, the stored records for that trace
                                    // must exist and must not include a cash refund or cash
                                    // reversal. A trace of zero or less skips this check.
                                    if (objTransactionRequest.MessageType == (int)MessageType.CashSale || objTransactionRequest.MessageType == (int)MessageType.CashRefundRequest || objTransactionRequest.MessageType == (int)MessageType.CashReversalRequest)
                                    {
                                        if (objTransactionRequest.UserSystemTrace > 0)
                                        {
                                            using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                                            {
                                                List<TransactionInfo> objTransInfo = db.TransactionInfo.Where(x => x.UserId == objTransactionRequest.UserID && x.SystemTrace == objTransactionRequest.UserSystemTrace).ToList();
                                                // TransactionType is compared with enum member names
                                                // from Enum.GetName, so stored rows are expected to
                                                // hold names such as the text of CashRefundRequest.
                                                if (objTransInfo.Count == 0 || (objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.CashRefundRequest))).Count() > 0
                                                    || objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.CashReversalRequest))).Count() > 0))
                                                {
                                                    // The error chosen follows the same order as the
                                                    // test above: no records means InvalidTraceno, then
                                                    // an existing refund means AlreadyRefunded, then an
                                                    // existing reversal means AlreadyVoided. All use
                                                    // code "11".
                                                    if (objTransInfo.Count == 0)
                                                    {
                                                        ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("InvalidTraceno"));
                                                    }
                                                    else if (objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.CashRefundRequest))).Count() > 0)
                                                    {
                                                        ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("AlreadyRefunded"));
                                                    }
                                                    else if (objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.CashReversalRequest))).Count() > 0)
                                                    {
                                                        ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("AlreadyVoided"));
                                                    }
                                                    return ReturnData;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                    // Runs only when no early return fired above. The cash result
                                    // becomes this case's result.
                                    ReturnData = saveCashTransaction(objTransactionRequest);
                                }
                                else if (objTransactionRequest.MessageType == (int)MessageType.AddTips)
                                {
                                    // AddTips with a positive trace must refer to an approved or
                                    // partially approved record. A record of type
                                    // DebitrefundRequest on that trace blocks it.
                                    if (objTransactionRequest.UserSystemTrace > 0)
                                    {
                                        using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                                        {
                                            // Only approved ("Transaction Approved.") or partially
                                            // approved ("Partial Approved.") rows are loaded. A
                                            // declined record on the same trace therefore counts
                                            // as no record, and the result is InvalidTraceno.
                                            List<TransactionInfo> objTransInfo = db.TransactionInfo.Where(x => x.UserId == objTransactionRequest.UserID
                                              && x.SystemTrace == objTransactionRequest.UserSystemTrace
                                              && (x.ApprovedOrDeclinedMessage.Equals("Transaction Approved.") || x.ApprovedOrDeclinedMessage.Equals("Partial Approved."))).ToList();
                                            if (objTransInfo.Count == 0 || (objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.DebitrefundRequest))).Count() > 0))
                                            {
                                                if (objTransInfo.Count == 0)
                                                {
                                                    ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("InvalidTraceno"));
                                                }
                                                else if (objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.DebitrefundRequest))).Count() > 0)
                                                {
                                                    ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("AlreadyRefunded"));
                                                }
                                                else
                                                {
                                                    ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("InvalidTraceno"));
                                                }
                                                return ReturnData;
                                            }

                                            // The int MessageType is cast back to the enum.
                                            // SendRequest uses it to choose how the entity is
                                            // sent.
                                            MessageType IsoMessageType = (MessageType)objTransactionRequest.MessageType;
                                            dynamic objTransactionEntity = null;

                                            // The card-type test lowers the text first, so
                                            // "Contactless" and "CONTACTLESS" both pick the
                                            // contactless entity builder. Null or empty text uses
                                            // SetEntities.
                                            if (!string.IsNullOrEmpty(objTransactionRequest.TransactionCardType) && objTransactionRequest.TransactionCardType.ToLower() == "contactless")
                                            {
                                                objTransactionEntity = SetEntitiesForContactless(objTransactionRequest, objTransactionRequest.UserID, IsoMessageType, ref strPrimaryAccountNumber);
                                            }
                                            else
                                                objTransactionEntity = SetEntities(objTransactionRequest, objTransactionRequest.UserID, IsoMessageType, ref strPrimaryAccountNumber);
                                            SendTransaction objSendTransaction = new SendTransaction();
                                            // The ref StringBuilders pass through to SendRequest
                                            // so the caller can read what the host returned and
                                            // what was sent.
                                            ReturnData = objSendTransaction.SendRequest(objTransactionRequest.UserID, IsoMessageType, objTransactionEntity, ref FirstaDateResponse, ref FirstaDatePayLoad, strPrimaryAccountNumber);
                                        }
                                    }
                                    else if (objTransactionRequest.UserSystemTrace == 0)
                                    {
                                        using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                                        {
                                            // Limit settings for the user. When no row exists, all
                                            // four limit checks are skipped and the request is
                                            // sent unchecked.
                                            UserPermissionSetting objReferral = db.UserPermissionSetting.Where(x => x.UserId == objTransactionRequest.UserID).FirstOrDefault();
                                            // Loads every approved DebitrefundRequest record for
                                            // the user. The daily and monthly figures below are
                                            // computed in memory from this list.
                                            List<TransactionInfo> lstTransactionInfo = db.TransactionInfo.Where(x => x.UserId == objTransactionRequest.UserID && x.ApprovedOrDeclinedMessage.Equals("Transaction Approved.") && x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.DebitrefundRequest))).ToList();
                                            // Example: two approved records today totalling 50 and
                                            // a request amount of 30 give Sum = 80 and Rowcount =
                                            // 3.
                                            var TodayAmount = lstTransactionInfo.Where(x => Convert.ToDateTime(x.TransactionDateTime).Date == DateTime.Today.Date).Sum(x => x.Total);
                                            double Sum = objTransactionRequest.TransactionAmount + Convert.ToDouble(TodayAmount);
                                            int Rowcount = lstTransactionInfo.Where(x => Convert.ToDateTime(x.TransactionDateTime).Date == DateTime.Today.Date).Count() + 1;
                                            // Counts records whose month number equals this
                                            // month's, plus one for the current request. Only
                                            // Month is compared, not the year.
                                            int PeriodDays = lstTransactionInfo.Where(x => Convert.ToDateTime(x.TransactionDateTime).Month == DateTime.Today.Month).Count() + 1;
                                            if (objReferral != null)
                                            {
                                                // Checks run in the order per-transaction amount,
                                                // daily amount, daily count, monthly count. The
                                                // first limit exceeded returns code "11" with the
                                                // limit value appended to the resource text.
                                                if (objTransactionRequest.TransactionAmount > Convert.ToDouble(objReferral.MaxPinDebitRefundAmountPerTransaction))
                                                {
                                                    ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("MaxPDRAmountPerTransaction") + objReferral.MaxPinDebitRefundAmountPerTransaction + ".");
                                                    return ReturnData;
                                                }
                                                // Sum already includes the current request, so a
                                                // limit of 80 with 50 done today rejects a request
                                                // of 31 but allows one of 30.
                                                if (Sum > Convert.ToDouble(objReferral.MaxPinDebitRefundAmountPerDay))
                                                {
                                                    ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("MaxPDRAmountPerDay") + objReferral.MaxPinDebitRefundAmountPerDay + ".");
                                                    return ReturnData;
                                                }
                                                if (Rowcount > objReferral.MaxPinDebitRefundSingleDayCount)
                                                {
                                                    ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("MaxPDRSingleDayCount") + objReferral.MaxPinDebitRefundSingleDayCount + ".");
                                                    return ReturnData;
                                                }
                                                if (PeriodDays > objReferral.MaxPinDebitRefundPeriodCount)
                                                {
                                                    ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("MaxPDRPeriodCount") + objReferral.MaxPinDebitRefundPeriodCount + ".");
                                                    return ReturnData;
                                                }
                                            }

                                            // Past the limits, the request is built and sent
                                            // exactly as in the positive-trace AddTips path.
                                            MessageType IsoMessageType = (MessageType)objTransactionRequest.MessageType;
                                            dynamic objTransactionEntity = null;

                                            if (!string.IsNullOrEmpty(objTransactionRequest.TransactionCardType) && objTransactionRequest.TransactionCardType.ToLower() == "contactless")
                                            {
                                                objTransactionEntity = SetEntitiesForContactless(objTransactionRequest, objTransactionRequest.UserID, IsoMessageType, ref strPrimaryAccountNumber);
                                            }
                                            else
                                                objTransactionEntity = SetEntities(objTransactionRequest, objTransactionRequest.UserID, IsoMessageType, ref strPrimaryAccountNumber);
                                            SendTransaction objSendTransaction = new SendTransaction();
                                            ReturnData = objSendTransaction.SendRequest(objTransactionRequest.UserID, IsoMessageType, objTransactionEntity, ref FirstaDateResponse, ref FirstaDatePayLoad, strPrimaryAccountNumber);
                                        }
                                    }
                                }

                                else
                                {
                                    #region "Debit Refund/Void By System Track"
                                    // Final branch: every message type not handled above,
                                    // including credit and debit sales, refunds and reversals.
                                    // Only this branch has the failure-and-reversal retry logic.
                                    MessageType IsoMessageType;
                                    dynamic objTransactionEntity = null;
                                    SendTransaction objSendTransaction;
                                    // The trace check below applies only to credit reversal,
                                    // credit refund and debit refund requests that carry a
                                    // positive trace.
                                    if (objTransactionRequest.MessageType == (int)MessageType.CreditReversalRequest || objTransactionRequest.MessageType == (int)MessageType.CreditRefundRequest
                                        || objTransactionRequest.MessageType == (int)MessageType.DebitrefundRequest)
                                    {
                                        if (objTransactionRequest.UserSystemTrace > 0)
                                        {
                                            using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                                            {
                                                // This query accepts three approval texts, adding
                                                // "Approved" to the two used for tips. A trace whose
                                                // only records were declined is reported as
                                                // InvalidTraceno.
                                                List<TransactionInfo> objTransInfo = db.TransactionInfo.Where(x => x.UserId == objTransactionRequest.UserID && x.SystemTrace == objTransactionRequest.UserSystemTrace && (x.ApprovedOrDeclinedMessage.Equals("Transaction Approved.") || x.ApprovedOrDeclinedMessage.Equals("Approved") || x.ApprovedOrDeclinedMessage.Equals("Partial Approved."))).ToList();
                                                // A stored credit refund, credit reversal or debit
                                                // reversal on the same trace blocks the request.
                                                // Both reversal kinds produce the AlreadyVoided
                                                // message.
                                                if (objTransInfo.Count == 0 || objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.CreditRefundRequest))).Count() > 0
                                                    || objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.CreditReversalRequest))).Count() > 0
                                                    || objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.DebitReversalRequest))).Count() > 0
                                                   )
                                                {
                                                    if (objTransInfo.Count == 0)
                                                    {
                                                        ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("InvalidTraceno"));
                                                    }
                                                    else if (objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.CreditRefundRequest))).Count() > 0)
                                                    {
                                                        ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("AlreadyRefunded"));
                                                    }
                                                    else if (objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.CreditReversalRequest))).Count() > 0)
                                                    {
                                                        ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("AlreadyVoided"));
                                                    }
                                                    else if (objTransInfo.Where(x => x.TransactionType.Equals(Enum.GetName(typeof(MessageType), MessageType.DebitReversalRequest))).Count() > 0)
                                                    {
                                                        ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("AlreadyVoided"));
                                                    }
                                                    else
                                                    {
                                                        ReturnData = ErrorFormatResponse("11", GenericHandler.GetResourceValue("InvalidTraceno"));
                                                    }
                                                    return ReturnData;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                    // Assigned after the trace check because the retry code below
                                    // may replace it with a reversal type.
                                    IsoMessageType = (MessageType)objTransactionRequest.MessageType;

                                    // The entity comes from the same two builders as elsewhere.
                                    // The statement on the else line that creates
                                    // objSendTransaction sits outside the else, so it runs for
                                    // both card types.
                                    if (!string.IsNullOrEmpty(objTransactionRequest.TransactionCardType) && objTransactionRequest.TransactionCardType.ToLower() == "contactless")
                                    {
                                        objTransactionEntity = SetEntitiesForContactless(objTransactionRequest, objTransactionRequest.UserID, IsoMessageType, ref strPrimaryAccountNumber);
                                    }
                                    else
                                        objTransactionEntity = SetEntities(objTransactionRequest, objTransactionRequest.UserID, IsoMessageType, ref strPrimaryAccountNumber); objSendTransaction = new SendTransaction();
                                    ReturnData = objSendTransaction.SendRequest(objTransactionRequest.UserID, IsoMessageType, objTransactionEntity, ref FirstaDateResponse, ref FirstaDatePayLoad, strPrimaryAccountNumber);
                                    // Whether the send failed is judged from the string form of
                                    // the result. Only a failed result starts the reversal
                                    // sequence.
                                    if (ParadigmStaticValue.IsFailed(Convert.ToString(ReturnData)))
                                    {
                                        // Waits 40 seconds on the calling thread before building
                                        // the reversal. The request is held for that whole time.
                                        System.Threading.Thread.Sleep(40000);
                                        // A new entity is built instead of changing the original.
                                        // Values are copied from the original through the dynamic
                                        // variable x.
                                        Iso8583TransactionEntities objTransactionEntity1 = new Iso8583TransactionEntities();
                                        using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                                        {
                                            // SingleOrDefault expects at most one active MCC row
                                            // for the user. More than one row throws, and no row
                                            // leaves objMCC null so the next line throws; either
                                            // way control ends in the catch block.
                                            MCCInfo objMCC = db.MCCInfo.Where(E => E.UserId == objTransactionRequest.UserID && E.IsActive == true).SingleOrDefault();
                                            objTransactionEntity1.MerchantTypeId = objMCC.MerchantTypeId;
                                            // Both values are read while the data context is still
                                            // open, and GetUserDetails receives that same context.
                                            objTransactionEntity1.UserModel = GetUserDetails(objTransactionRequest.UserID, db);
                                        }
                                        // x is dynamic, so every property read below is resolved
                                        // at run time. Whatever object SetEntities or
                                        // SetEntitiesForContactless returned must expose these
                                        // members.
                                        var x = objTransactionEntity;
                                        // Credit types are turned into CreditTORRequest and debit
                                        // types into DebitTORRequest. Any other type matches no
                                        // case, so IsoMessageType and objTransactionEntity stay as
                                        // they were and the original request is resent below.
                                        switch (IsoMessageType)
                                        {
                                            case MessageType.CreditSale:
                                            case MessageType.CreditReversalRequest:
                                            case MessageType.CreditRefundRequest:
                                            case MessageType.CreditCashback:
                                            case MessageType.ReferralSale:
                                            case MessageType.CreditTORRequest:
                                                IsoMessageType = MessageType.CreditTORRequest;
                                                objTransactionEntity1.RequestMessageType = Enum.GetName(typeof(MessageType), MessageType.CreditTORRequest);
                                                objTransactionEntity1.PrimaryAccountNumber = x.PrimaryAccountNumber;
                                                objTransactionEntity1.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                                objTransactionEntity1.AmountOfTransaction = x.AmountOfTransaction;
                                                objTransactionEntity1.TransmissionDateTime = x.TransmissionDateTime;
                                                objTransactionEntity1.SystemTrace = x.SystemTrace;
                                                // The local transmission time is taken fresh at
                                                // reversal time, while the date and transmission
                                                // date-time are copied from the original entity.
                                                objTransactionEntity1.TimeLocalTransmission = System.DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                                                objTransactionEntity1.DateLocalTrans = x.DateLocalTrans;
                                                objTransactionEntity1.CardExpirationDate = x.CardExpirationDate;
                                                objTransactionEntity1.MerchantCategoryCode = x.MerchantCategoryCode;
                                                objTransactionEntity1.PosEntryModePinCapability = x.PosEntryModePinCapability;
                                                objTransactionEntity1.NetworkInternationId = x.NetworkInternationId;
                                                objTransactionEntity1.PosConditionCode = x.PosConditionCode;
                                                objTransactionEntity1.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                                objTransactionEntity1.RetrievalRefNumber = x.RetrievalRefNumber;
                                                objTransactionEntity1.TerminalId = x.TerminalId;
                                                objTransactionEntity1.MerchantId = x.MerchantId;
                                                objTransactionEntity1.FDPrivateUsageData48 = x.FDPrivateUsageData48;
                                                objTransactionEntity1.MerchantZipCode = x.MerchantZipCode;
                                                objTransactionEntity1.AdditionalPosData = x.AdditionalPosData;
                                                // When track data exists, the card number and expiry
                                                // are taken from it and the track itself is cleared.
                                                // For "A=BCDEFG" the card number becomes "A" and the
                                                // expiry "BCDE". Track data with no separator throws
                                                // on the [1] index.
                                                if (!string.IsNullOrEmpty(x.Track2Data))
                                                {
                                                    objTransactionEntity1.PrimaryAccountNumber = x.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                                                    objTransactionEntity1.CardExpirationDate = x.Track2Data.Split(ParadigmStaticValue.split_equals)[1].Substring(0, 4);
                                                    objTransactionEntity1.Track2Data = string.Empty;
                                                }
                                                objTransactionEntity1.RequestTransactionAmount = x.RequestTransactionAmount;
                                                objTransactionEntity1.CardType = x.CardType;
                                                objTransactionEntity1.CVVCode = x.CVVCode;
                                                objTransactionEntity1.UserSystemTrace = x.UserSystemTrace;
                                                objTransactionEntity1.CustomerNumber = x.CustomerNumber;
                                                objTransactionEntity1.EcomURL = x.EcomURL;
                                                objTransactionEntity1.LaneNumber = x.LaneNumber;
                                                objTransactionEntity1.SellerID = x.SellerID;
                                                objTransactionEntity1.ICCData = x.ICCData;
                                                // Splits the ICC data on the EMV tag "5f34". After
                                                // the tag, two hex characters are skipped as the
                                                // length and the next two are kept. For
                                                // "...5f340101..." the sequence number is "01"; with
                                                // no tag it is left empty.
                                                if (!String.IsNullOrEmpty(objTransactionEntity1.ICCData))
                                                {
                                                    string[] ab1 = System.Text.RegularExpressions.Regex.Split(objTransactionEntity1.ICCData, "5f34");

                                                    if (ab1.Length > 1)
                                                        objTransactionEntity1.CardSequenceNumber = ab1[1].Substring(2, 2);
                                                    else
                                                        objTransactionEntity1.CardSequenceNumber = "";
                                                }
                                                // The PIN block and SMID are copied only when
                                                // present. When absent, the fresh entity keeps its
                                                // own defaults.
                                                if (!string.IsNullOrEmpty(x.EncryptedPinData))
                                                {
                                                    objTransactionEntity1.EncryptedPinData = x.EncryptedPinData;
                                                }
                                                if (!string.IsNullOrEmpty(x.SMID))
                                                {
                                                    objTransactionEntity1.SMID = x.SMID;
                                                }
                                                objTransactionEntity = objTransactionEntity1;
                                                break;
                                            case MessageType.DebitSale:
                                            case MessageType.DebitReversalRequest:
                                            case MessageType.DebitrefundRequest:
                                            case MessageType.DebitCashBack:
                                            case MessageType.DebitTORRequest:
                                                // The debit reversal sets the processing code,
                                                // expiry, bit 48 data, PIN block and SMID to fixed
                                                // values from ParadigmStaticValue and
                                                // GetBit48dataForReversalreason, not copies from the
                                                // original.
                                                IsoMessageType = MessageType.DebitTORRequest;
                                                objTransactionEntity1.RequestMessageType = Enum.GetName(typeof(MessageType), MessageType.DebitTORRequest);
                                                objTransactionEntity1.PrimaryAccountNumber = x.PrimaryAccountNumber;
                                                objTransactionEntity1.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                                                objTransactionEntity1.AmountOfTransaction = x.AmountOfTransaction;
                                                objTransactionEntity1.TransmissionDateTime = x.TransmissionDateTime;
                                                objTransactionEntity1.SystemTrace = x.SystemTrace;
                                                objTransactionEntity1.TimeLocalTransmission = System.DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                                                objTransactionEntity1.DateLocalTrans = x.DateLocalTrans;
                                                // A default expiry is set first, may be replaced
                                                // from track data, and is restored at the check
                                                // after the track block if it ended up empty.
                                                objTransactionEntity1.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                                                objTransactionEntity1.MerchantCategoryCode = x.MerchantCategoryCode;
                                                objTransactionEntity1.PosEntryModePinCapability = x.PosEntryModePinCapability;
                                                objTransactionEntity1.NetworkInternationId = x.NetworkInternationId;
                                                objTransactionEntity1.PosConditionCode = x.PosConditionCode;
                                                objTransactionEntity1.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                                objTransactionEntity1.RetrievalRefNumber = x.RetrievalRefNumber;
                                                objTransactionEntity1.TerminalId = x.TerminalId;
                                                objTransactionEntity1.MerchantId = x.MerchantId;
                                                // Bit 48 comes from
                                                // GetBit48dataForReversalreason(true) instead of the
                                                // original's FDPrivateUsageData48, which the credit
                                                // branch copies.
                                                objTransactionEntity1.FDPrivateUsageData48 = GetBit48dataForReversalreason(true);
                                                if (!string.IsNullOrEmpty(x.Track2Data))
                                                {
                                                    objTransactionEntity1.PrimaryAccountNumber = x.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                                                    objTransactionEntity1.CardExpirationDate = x.Track2Data.Split(ParadigmStaticValue.split_equals)[1].Substring(0, 4);
                                                    objTransactionEntity1.Track2Data = string.Empty;
                                                }
                                                if (String.IsNullOrEmpty(objTransactionEntity1.CardExpirationDate)) objTransactionEntity1.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                                                objTransactionEntity1.RequestTransactionAmount = x.RequestTransactionAmount;
                                                objTransactionEntity1.CardType = x.CardType;

                                                objTransactionEntity1.UserSystemTrace = x.UserSystemTrace;
                                                objTransactionEntity1.CustomerNumber = x.CustomerNumber;
                                                objTransactionEntity1.EcomURL = x.EcomURL;
                                                objTransactionEntity1.LaneNumber = x.LaneNumber;
                                                objTransactionEntity1.SellerID = x.SellerID;
                                                objTransactionEntity1.ICCData = x.ICCData;
                                                objTransactionEntity1.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal;
                                                objTransactionEntity1.SMID = ParadigmStaticValue.DefaultSMIDForreversal;

                                                objTransactionEntity = objTransactionEntity1;
                                                break;
                                        }
                                        // The reversal is sent up to three times. Each attempt
                                        // after the first waits another 40 seconds and runs only
                                        // if the previous one failed, so a full run sleeps 120
                                        // seconds on top of the send times. The last attempt's
                                        // result is kept whether or not it succeeded.
                                        ReturnData = objSendTransaction.SendRequest(objTransactionRequest.UserID, IsoMessageType, objTransactionEntity, ref FirstaDateResponse, ref FirstaDatePayLoad, strPrimaryAccountNumber);
                                        if (ParadigmStaticValue.IsFailed(Convert.ToString(ReturnData)))
                                        {
                                            System.Threading.Thread.Sleep(40000);
                                            ReturnData = objSendTransaction.SendRequest(objTransactionRequest.UserID, IsoMessageType, objTransactionEntity, ref FirstaDateResponse, ref FirstaDatePayLoad, strPrimaryAccountNumber);
                                            if (ParadigmStaticValue.IsFailed(Convert.ToString(ReturnData)))
                                            {
                                                System.Threading.Thread.Sleep(40000);
                                                ReturnData = objSendTransaction.SendRequest(objTransactionRequest.UserID, IsoMessageType, objTransactionEntity, ref FirstaDateResponse, ref FirstaDatePayLoad, strPrimaryAccountNumber);
                                            }
                                        }
                                    }
                                    // An empty or null result from this branch, from either the
                                    // first send or a reversal, becomes an ArgumentException with
                                    // ResponseNotFound and is handled by the catch block.
                                    if (string.IsNullOrEmpty(Convert.ToString(ReturnData)))
                                    {
                                        throw new ArgumentException(GenericHandler.GetResourceValue("ResponseNotFound"));
                                    }

                                }
                            }
                            else
                                throw new ArgumentException(GenericHandler.GetResourceValue("ErrorInSettingTransaction"));
                            break;




                        case 105:
                            // For a duplicate-response request, FillData returns a string
                            // dictionary. Reading a key it lacks throws KeyNotFoundException.
                            Dictionary<string, string> dictDupTransInfo = (Dictionary<string, string>)FillData(Requestdata, Functioncode);
                            if (dictDupTransInfo != null)
                            {
                                string MID = Convert.ToString(dictDupTransInfo[ParadigmStaticValue.DictKeyMID]);
                                string TID = Convert.ToString(dictDupTransInfo[ParadigmStaticValue.DictKeyTID]);
                                if (!string.IsNullOrEmpty(MID) && !string.IsNullOrEmpty(TID))
                                {
                                    using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                                    {
                                        // A null user id string converts to 0. A non-numeric one
                                        // throws FormatException.
                                        int _userID = Convert.ToInt32(dictDupTransInfo[ParadigmStaticValue.DictKeyUserId]);
                                        EMVRetail.Entities.User objUserDetails = db.User.Where(p => p.UserId == _userID && p.IsActive == true
                                        && ((p.CreditMerchantID == MID && p.CreditTerminalID == TID) || (p.DebitMerchantID == MID && p.DebitTerminalID == TID))).FirstOrDefault();
                                        // The same active-user MID/TID test as for transactions.
                                        // Here the error text comes from the InvalidUser resource.
                                        if (object.Equals(objUserDetails, null))
                                        {
                                            Reports objreport = new Reports();
                                            ReturnData = objreport.FormatErrorMesaageData(GenericHandler.GetResourceValue("InvalidUser"));
                                            return ReturnData;
                                        }
                                    }
                                }
                                ParadigmGateway.Business.SendTransaction objSendTransaction = new SendTransaction();
                                // The dictionary is passed whole to GetTranResponseDuplicate,
                                // which produces the stored response for the duplicate.
                                ReturnData = objSendTransaction.GetTranResponseDuplicate(dictDupTransInfo);
                            }
                            break;

                        case 112://Report
                            // For reports, the MID, TID and user id are read before the null test
                            // further down, so a null dictionary fails at the first read.
                            Dictionary<string, string> dictReportInfo = (Dictionary<string, string>)FillData(Requestdata, Functioncode);
                            string strReportMID = Convert.ToString(dictReportInfo[ParadigmStaticValue.DictKeyMID]);
                            string strReportTID = Convert.ToString(dictReportInfo[ParadigmStaticValue.DictKeyTID]);
                            if (!string.IsNullOrEmpty(strReportMID) && !string.IsNullOrEmpty(strReportTID))
                            {
                                using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                                {
                                    int reportUserID = Convert.ToInt32(dictReportInfo[ParadigmStaticValue.DictKeyUserId]);
                                    EMVRetail.Entities.User objUserDetails = db.User.Where(p => p.UserId == reportUserID && p.IsActive == true
                                    && ((p.CreditMerchantID == strReportMID && p.CreditTerminalID == strReportTID) || (p.DebitMerchantID == strReportMID && p.DebitTerminalID == strReportTID))).FirstOrDefault();
                                    if (object.Equals(objUserDetails, null))
                                    {
                                        Reports objreport = new Reports();
                                        ReturnData = objreport.FormatErrorMesaageData("Invalid User");
                                        return ReturnData;
                                    }
                                }
                            }
                            // Without a report-type key the switch is skipped and ReturnData stays
                            // null.
                            if (dictReportInfo != null && dictReportInfo.ContainsKey(ParadigmStaticValue.DictKeyReportType))
                            {
                                // An empty report type becomes 0 and is then matched against the
                                // cases like any other number.
                                int ReportType = string.IsNullOrEmpty(dictReportInfo[ParadigmStaticValue.DictKeyReportType]) ? 0 : Convert.ToInt32(dictReportInfo[ParadigmStaticValue.DictKeyReportType]);
                                // Only the two advanced report types check the date range. A start
                                // later than the end returns the InvalidDate message. A null date
                                // string converts to DateTime.MinValue rather than throwing.
                                if (Convert.ToInt32(ReportType) == ((int)ReportCodeTypes.AdvancedTotalDetailByDateTime) || Convert.ToInt32(ReportType) == ((int)ReportCodeTypes.AdvancedDetailByDateTime))
                                {
                                    DateTime dtFromDateTime = Convert.ToDateTime(dictReportInfo[ParadigmStaticValue.DictKeyStartDateTime]);
                                    DateTime dtEndDateTime = Convert.ToDateTime(dictReportInfo[ParadigmStaticValue.DictKeyEndDateTime]);
                                    if (dtFromDateTime > dtEndDateTime)
                                    {
                                        Reports objReports = new Reports();
                                        ReturnData = objReports.FormatErrorMesaageData(ParadigmStaticValue.InvalidDate);
                                        return ReturnData;
                                    }
                                }
                                // Each report type is served by a method on a new Reports object.
                                // The total report alone uses the Reports class from
                                // PelbeTo.Business. Unlisted types return UnknownReportType.
                                switch (ReportType)
                                {
                                    case (int)ReportCodeTypes.DetailReport:
                                        Reports objDetailReport = new Reports();
                                        ReturnData = objDetailReport.GetDetailReportData(dictReportInfo);
                                        break;
                                    case (int)ReportCodeTypes.TotalReport:
                                        PelbeTo.Business.Reports objTotalReport = new PelbeTo.Business.Reports();
                                        ReturnData = objTotalReport.GetTotalReportData(dictReportInfo);
                                        break;
                                    case (int)ReportCodeTypes.SettlementReport:
                                        Reports objSettlementReport = new Reports();
                                        ReturnData = objSettlementReport.GetSettlementReportData(dictReportInfo);
                                        break;
                                    case (int)ReportCodeTypes.DetailWithCardNo:
                                        Reports objDetailWithCardNoReport = new Reports();
                                        ReturnData = objDetailWithCardNoReport.GetTransactionFromCardNumber(dictReportInfo);
                                        break;
                                    case (int)ReportCodeTypes.VoidReport:
                                        Reports objVoidDetailReport = new Reports();
                                        ReturnData = objVoidDetailReport.GetVoidFromDigitsReportData(dictReportInfo);
                                        break;
                                    case (int)ReportCodeTypes.RefundReport:
                                        Reports objRefundDetailReport = new Reports();
                                        ReturnData = objRefundDetailReport.GetRefundFromDigitsReportData(dictReportInfo);
                                        break;
                                    case (int)ReportCodeTypes.AdvancedTotalDetailByDateTime:
                                        Reports objAdvancedTotalReport = new Reports();
                                        ReturnData = objAdvancedTotalReport.GetTotalReportDataAdvanceReporting(dictReportInfo);
                                        break;
                                    case (int)ReportCodeTypes.AdvancedDetailByDateTime:
                                        Reports objAdvancedDetailReport = new Reports();
                                        ReturnData = objAdvancedDetailReport.AdvanceDetailReportData(dictReportInfo);
                                        break;
                                    default:
                                        Reports objreport = new Reports();
                                        ReturnData = objreport.FormatErrorMesaageData(ParadigmStaticValue.UnknownReportType);
                                        break;


                                }
                            }
                            break;

                        case 113://GlobalBin
                            // BIN range and trace list requests have no null test, so
                            // GetBinRangeDetail and GetSystemTraceList receive whatever FillData
                            // produced.
                            GlobalBinRequest glb = (GlobalBinRequest)FillData(Requestdata, Functioncode);
                            ReturnData = GetBinRangeDetail(glb);
                            break;
                        case 114:
                            SystemTraceListRequest stl = (SystemTraceListRequest)FillData(Requestdata, Functioncode);
                            ReturnData = GetSystemTraceList(stl);
                            break;
                        default:
                            throw new ArgumentException(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                    }
                }
                else
                    throw new ArgumentException(GenericHandler.GetResourceValue("InvalidFunctionCode"));

                // Reached only when the switch finishes without an early return or exception.
                // Cases that return early write no end trace.
                GenericHandler.CreateFunctionEndTrace("ParseNSendRequest");
            }
            catch (Exception ex)
            {
                // Every exception from the try block is logged here first, including the
                // ArgumentExceptions thrown for bad codes and empty responses.
                ErrorLogging.LogError(ex);
                ReturnData = ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
                if (sw.IsRunning)
                {
                    sw.Stop();
                    timer.Dispose();
                }
                throw ex.InnerException;
            }
            finally { }
            return ReturnData;
        }
    }
}
