/*
 * Turns a delimited request string into a typed request object chosen by function code. FillData
 * checks that the request contains ParadigmStaticValue.splitand, splits it with
 * GenericHandler.SplitTagOnSeperator, then reads the resulting array by fixed position for the
 * given code, dropping the first four characters of each trimmed element. The transaction, fetch,
 * report, merchant, BIN and trace-list branches also settle a user id from a numeric value, an
 * active user name, or a merchant/terminal pair looked up through EMVTicketParadigmDataContext.
 * Any exception is logged and swallowed, so callers receive null rather than an error and must
 * cast the result according to the function code they passed.
 */
using ParadigmGateway.Entities;
using System;
using System.Text;
using log4net;
using System.Collections.Generic;
using ParadigmGateway.Utility;
using System.Linq;
using EMVTalrivik.Business;
using EMVTalrivik.Entities;
using EMVTalrivik.TransactionEntities.Request_Response;


namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {

        /// <summary>
        /// This function returns object to respective function code request
        /// </summary>
        /// <param name="Request">xml string containing request</param>
        /// <param name="functionCode">function code / id of tag request</param>
        /// <returns>returns object to respective function code request</returns>
        public static object FillData(string Request, int functionCode)
        {
            // The start trace records only the request length and the function code, never the
            // request text, so card numbers, PIN blocks and passwords carried in the request stay
            // out of this entry. A null request is logged as length 0, and the Contains call below
            // then throws; the catch turns that into a null result.
            StringBuilder strBuilderLog = new StringBuilder();
            strBuilderLog.Append("Request length : ");
            strBuilderLog.Append(Request == null ? 0 : Request.Length);
            strBuilderLog.Append(Environment.NewLine);
            strBuilderLog.Append("functionCode : ");
            strBuilderLog.Append(functionCode);
            strBuilderLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FillData", strBuilderLog.ToString());
            // Holds the issuer flag read back from stored transactions. Only the transaction
            // branch for code 102 writes it, and only when both a merchant id and a terminal id
            // were sent and the message type is 2 or 3.
            string Ismagtouche2e = string.Empty;
            // Stays null unless a switch branch runs to its end. It is therefore the value
            // returned when the separator is missing, when the function code is not handled, or
            // when any parse or lookup step throws.
            object ParamObject = null;

            // Every step below, database lookups included, sits inside one try block. Each branch
            // assigns ParamObject only as its last step, so a failure in any single field discards
            // the whole object instead of returning a partly filled one.
            try
            {
                // A request without the separator skips the switch entirely. Nothing is thrown in
                // that case, so the end trace is still written and the method returns null.
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    // From here on each branch treats the array as fixed slots: position 0 holds
                    // the function code, position 1 usually the user, and later positions map
                    // one-to-one onto properties. Every element is trimmed and its first four
                    // characters are dropped, so an element of four characters or fewer yields the
                    // field's default value instead of data.
                    string[] requestsplit = GenericHandler.SplitTagOnSeperator(
                        Request,
                        ParadigmStaticValue.splitand,
                        GenericHandler.GetResourceValue("Regex_RequestResponseTag")
                        );
                    // The switch uses the functionCode argument, not the code carried in element
                    // 0; element 0 is only copied into the FunctionCode property of the typed
                    // objects, so the two can differ without any check here.
                    switch (functionCode)
                    {
                        case 201:  //LogOut
                            // Logout: element 0 becomes FunctionCode and element 1 becomes LogId,
                            // both as integers. Each defaults to 0 when the element is missing,
                            // empty or too short to carry a value after the prefix.
                            LogoutRequest objLogoutRequest = new LogoutRequest();
                            int cntLogoutRequest = requestsplit.Length;
                            if (cntLogoutRequest > 0 && !string.IsNullOrEmpty(requestsplit[0]))
                            {
                                string reqFunctionCode = Convert.ToString(requestsplit[0]).Trim();
                                // Worked case: a trimmed element whose text after its first four
                                // characters is ' 201' gives 201 once trimmed again. Non-numeric
                                // text makes Convert.ToInt32 throw FormatException, which ends in
                                // the outer catch and yields null for the whole request.
                                objLogoutRequest.FunctionCode = reqFunctionCode.Length > 4 ? Convert.ToInt32(reqFunctionCode.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objLogoutRequest.FunctionCode = 0;
                            }
                            // The length test runs before the index, so a request with only a
                            // function code element never reads past the array and simply leaves
                            // LogId at 0.
                            if (cntLogoutRequest > 1 && !string.IsNullOrEmpty(requestsplit[1]))
                            {
                                string reqLogId = Convert.ToString(requestsplit[1]).Trim();
                                objLogoutRequest.LogId = reqLogId.Length > 4 ? Convert.ToInt32(reqLogId.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objLogoutRequest.LogId = 0;
                            }
                            ParamObject = objLogoutRequest;
                            break;
                        case 101: //Login for mPOS App
                            // Login for the app: element 0 is the function code, element 1 the
                            // user name and element 2 the password. The two text fields are
                            // trimmed and default to empty strings; no user lookup or validation
                            // happens in this branch, only the copying of values.
                            LoginRequest objLoginRequest = new LoginRequest();
                            int cnt = requestsplit.Length;
                            if (cnt > 0 && !string.IsNullOrEmpty(requestsplit[0]))
                            {
                                string reqFunctionCode = Convert.ToString(requestsplit[0]).Trim();
                                objLoginRequest.FunctionCode = reqFunctionCode.Length > 4 ? Convert.ToInt32(reqFunctionCode.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objLoginRequest.FunctionCode = 0;
                            }
                            // The user name keeps its case here; comparison rules, if any, belong
                            // to whatever consumes the LoginRequest.
                            if (cnt > 1 && !string.IsNullOrEmpty(requestsplit[1]))
                            {
                                string reqUserName = Convert.ToString(requestsplit[1]).Trim();
                                objLoginRequest.UserName = reqUserName.Length > 4 ? reqUserName.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objLoginRequest.UserName = string.Empty;
                            }
                            if (cnt > 2 && !string.IsNullOrEmpty(requestsplit[2]))
                            {
                                string reqPassWord = Convert.ToString(requestsplit[2]).Trim();
                                // The password is copied as received apart from trimming, so
                                // leading or trailing spaces inside the value are removed before
                                // it reaches the LoginRequest.
                                objLoginRequest.PassWord = reqPassWord.Length > 4 ? reqPassWord.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objLoginRequest.PassWord = string.Empty;
                            }
                            ParamObject = objLoginRequest;
                            break;
                        case 102: //Transaction
                            {
                                // Transaction: fills a TransactionRequest from positional elements
                                // 0 to 61, plus 68 and 69 on long requests. It then may replace
                                // UserID through a merchant/terminal lookup, may refine
                                // IsUSissureCard from stored transactions, reads the merchant's
                                // country and, for US-issued cards at merchants with country pr or
                                // pri, loads alternate issuer merchant and terminal ids.
                                TransactionRequest objTransactionRequest = new TransactionRequest();
                                // Keeps the raw system trace text beside the integer
                                // UserSystemTrace, because the message-type adjustment further
                                // down compares text, and the integer form cannot tell '000' apart
                                // from '0'.
                                string rqSystemTrace = string.Empty;
                                // Every field in this branch follows one pattern: check that the
                                // position exists and is non-empty, trim, drop four characters,
                                // then convert; the else branch writes the default so that each
                                // property is set explicitly for short requests.
                                if (requestsplit.Length > 0 && !string.IsNullOrEmpty(requestsplit[0]))
                                {
                                    string reqFunctionCode = Convert.ToString(requestsplit[0]).Trim();
                                    objTransactionRequest.FunctionCode = reqFunctionCode.Length > 4 ? Convert.ToInt32(reqFunctionCode.Substring(4).Trim()) : 0;
                                }
                                else
                                {
                                    objTransactionRequest.FunctionCode = 0;
                                }
                                if (requestsplit.Length > 1 && !string.IsNullOrEmpty(requestsplit[1]))
                                {
                                    // Element 1 may hold either a numeric user id or a user name;
                                    // which one is decided by the digit test below.
                                    string rqUserId = Convert.ToString(requestsplit[1]).Trim();
                                    string userIdParameter = rqUserId.Length > 4 ? rqUserId.Substring(4).Trim() : string.Empty;
                                    // An element of four characters or fewer leaves
                                    // userIdParameter empty, and UserID is then not assigned at
                                    // all, keeping whatever value a new TransactionRequest starts
                                    // with rather than the explicit 0 used when element 1 is
                                    // missing.
                                    if (!string.IsNullOrEmpty(userIdParameter))
                                    {
                                        // All-digit text is taken as the id directly. A digit
                                        // string beyond the int range makes Convert.ToInt32 throw
                                        // OverflowException, which the outer catch logs before
                                        // returning null.
                                        if (userIdParameter.All(char.IsDigit))
                                            objTransactionRequest.UserID = Convert.ToInt32(userIdParameter);
                                        else
                                        {
                                            // Otherwise the text is treated as a user name: the
                                            // first active user whose name matches it without
                                            // regard to case supplies UserID, and no match gives
                                            // 0. A merchant/terminal pair later in the request can
                                            // still replace this value.
                                            using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                            {
                                                User objDBUser = db.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                                objTransactionRequest.UserID = Equals(objDBUser, null) ? 0 : objDBUser.UserId;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    objTransactionRequest.UserID = 0;
                                }
                                if (requestsplit.Length > 2 && !string.IsNullOrEmpty(requestsplit[2]))
                                {
                                    string rqTransactionAmount = Convert.ToString(requestsplit[2]).Trim();
                                    objTransactionRequest.TransactionAmount = rqTransactionAmount.Length > 4 ? Convert.ToDouble(rqTransactionAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.TransactionAmount = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 3 && !string.IsNullOrEmpty(requestsplit[3]))
                                {
                                    string rqCardNumber = Convert.ToString(requestsplit[3]).Trim();
                                    // Card number, expiry date, card type, CVV and track 2 data
                                    // are kept as plain trimmed text; none of them is checked for
                                    // length or format in this method.
                                    objTransactionRequest.CardNumber = rqCardNumber.Length > 4 ? rqCardNumber.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.CardNumber = string.Empty;
                                }
                                if (requestsplit.Length > 4 && !string.IsNullOrEmpty(requestsplit[4]))
                                {
                                    string rqExpiryDate = Convert.ToString(requestsplit[4]).Trim();
                                    objTransactionRequest.ExpiryDate = rqExpiryDate.Length > 4 ? rqExpiryDate.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ExpiryDate = string.Empty;
                                }
                                if (requestsplit.Length > 5 && !string.IsNullOrEmpty(requestsplit[5]))
                                {
                                    string rqCardType = Convert.ToString(requestsplit[5]).Trim();
                                    // CardType matters beyond storage: it is one of the two inputs
                                    // passed to GetMessageType when the message type is worked out
                                    // from element 9.
                                    objTransactionRequest.CardType = rqCardType.Length > 4 ? rqCardType.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.CardType = string.Empty;
                                }
                                if (requestsplit.Length > 6 && !string.IsNullOrEmpty(requestsplit[6]))
                                {
                                    string rqCardCVV = Convert.ToString(requestsplit[6]).Trim();
                                    objTransactionRequest.CardCVV = rqCardCVV.Length > 4 ? rqCardCVV.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.CardCVV = string.Empty;
                                }
                                if (requestsplit.Length > 7 && !string.IsNullOrEmpty(requestsplit[7]))
                                {
                                    string rqTrack2Data = Convert.ToString(requestsplit[7]).Trim();
                                    // Track 2 data from element 7 is stored as text, like the card
                                    // number; this method does not parse it or compare it with the
                                    // card number or expiry date.
                                    objTransactionRequest.Track2Data = rqTrack2Data.Length > 4 ? rqTrack2Data.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.Track2Data = string.Empty;
                                }
                                // Element 8 supplies both the raw trace text kept in rqSystemTrace
                                // and the integer UserSystemTrace; the integer is used later to
                                // find earlier TransactionInfo rows with the same trace.
                                if (requestsplit.Length > 8 && !string.IsNullOrEmpty(requestsplit[8]))
                                {
                                    string rqSystemTraceTemp = Convert.ToString(requestsplit[8]).Trim();
                                    rqSystemTrace = Convert.ToString(rqSystemTraceTemp.Substring(4).Trim());
                                    objTransactionRequest.UserSystemTrace = rqSystemTraceTemp.Length > 4 ? Convert.ToInt32(rqSystemTraceTemp.Substring(4).Trim()) : 0;
                                }
                                else
                                {
                                    objTransactionRequest.UserSystemTrace = 0;
                                }
                                // Cashback in element 13 is read before the capture method in
                                // element 9 on purpose: the message type chosen next depends on
                                // whether CashbackAmount is positive, so moving this block after
                                // it would change the result.
                                if (requestsplit.Length > 13 && !string.IsNullOrEmpty(requestsplit[13]))
                                {
                                    string rqCashbackAmount = Convert.ToString(requestsplit[13]).Trim();
                                    objTransactionRequest.CashbackAmount = rqCashbackAmount.Length > 4 ? Convert.ToDouble(rqCashbackAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.CashbackAmount = Convert.ToDouble(0);
                                }

                                // A message type exists only when element 9 is present; otherwise
                                // it is 0, which also keeps the mag_swipe default for ChipType and
                                // the stored-flag lookup for types 2 and 3 from applying later on.
                                if (requestsplit.Length > 9 && !string.IsNullOrEmpty(requestsplit[9]))
                                {
                                    string reqCaptureMethod = Convert.ToString(requestsplit[9]).Trim();
                                    string rqCaptureMethod = reqCaptureMethod.Length > 4 ? reqCaptureMethod.Substring(4).Trim() : string.Empty;
                                    // Convert.ToString of a double is never empty, so in effect a
                                    // positive cashback decides: it makes GetMessageType receive
                                    // the capture method '11' in place of the value sent in
                                    // element 9. Worked case: cashback 5 with element 9 carrying
                                    // anything still passes '11'.
                                    if (!string.IsNullOrEmpty(Convert.ToString(objTransactionRequest.CashbackAmount)) && objTransactionRequest.CashbackAmount > 0)
                                        objTransactionRequest.MessageType = GetMessageType(objTransactionRequest.CardType, "11");
                                    else
                                        objTransactionRequest.MessageType = GetMessageType(objTransactionRequest.CardType, rqCaptureMethod);

                                    // Worked case: element 8 text '000' together with
                                    // GetMessageType returning 1 turns the message type into 3,
                                    // whereas '0' or '0000' leaves it at 1 although all three
                                    // parse to the same integer. This adjustment is applied only
                                    // in this branch.
                                    if (rqSystemTrace == "000" && objTransactionRequest.MessageType == 1)
                                    {
                                        objTransactionRequest.MessageType = 3;
                                    }
                                }
                                else
                                {
                                    objTransactionRequest.MessageType = 0;
                                }
                                if (requestsplit.Length > 10 && !string.IsNullOrEmpty(requestsplit[10]))
                                {
                                    string rqZipCode = Convert.ToString(requestsplit[10]).Trim();
                                    // Zip code and street address are optional text; missing
                                    // elements give empty strings rather than null.
                                    objTransactionRequest.ZipCode = rqZipCode.Length > 4 ? rqZipCode.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ZipCode = string.Empty;
                                }
                                if (requestsplit.Length > 11 && !string.IsNullOrEmpty(requestsplit[11]))
                                {
                                    string rqStreetAddress = Convert.ToString(requestsplit[11]).Trim();
                                    objTransactionRequest.StreetAddress = rqStreetAddress.Length > 4 ? rqStreetAddress.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.StreetAddress = string.Empty;
                                }
                                if (requestsplit.Length > 12 && !string.IsNullOrEmpty(requestsplit[12]))
                                {
                                    // The encrypted PIN block is passed on as text; no decryption
                                    // or format check happens in this method.
                                    string rqEncryptedPIN = Convert.ToString(requestsplit[12]).Trim();
                                    objTransactionRequest.EncryptedPIN = rqEncryptedPIN.Length > 4 ? rqEncryptedPIN.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.EncryptedPIN = string.Empty;
                                }
                                if (requestsplit.Length > 14 && !string.IsNullOrEmpty(requestsplit[14]))
                                {
                                    string rqSMID = Convert.ToString(requestsplit[14]).Trim();
                                    // SMID, auth code and invoice number from elements 14 to 16
                                    // are plain text fields with the usual empty default.
                                    objTransactionRequest.SMID = rqSMID.Length > 4 ? rqSMID.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.SMID = string.Empty;
                                }
                                if (requestsplit.Length > 15 && !string.IsNullOrEmpty(requestsplit[15]))
                                {
                                    string rqAuthCode = Convert.ToString(requestsplit[15]).Trim();
                                    objTransactionRequest.AuthCode = rqAuthCode.Length > 4 ? rqAuthCode.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.AuthCode = string.Empty;
                                }
                                if (requestsplit.Length > 16 && !string.IsNullOrEmpty(requestsplit[16]))
                                {
                                    string rqInvoiceNumber = Convert.ToString(requestsplit[16]).Trim();
                                    objTransactionRequest.InvoiceNumber = rqInvoiceNumber.Length > 4 ? rqInvoiceNumber.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.InvoiceNumber = string.Empty;
                                }
                                if (requestsplit.Length > 17 && !string.IsNullOrEmpty(requestsplit[17]))
                                {
                                    string rqFirstName = Convert.ToString(requestsplit[17]).Trim();
                                    // Elements 17 to 21 carry the customer's first name, last
                                    // name, e-mail, a description and a company name, each stored
                                    // as trimmed text without further checks.
                                    objTransactionRequest.FirstName = rqFirstName.Length > 4 ? rqFirstName.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.FirstName = string.Empty;
                                }
                                if (requestsplit.Length > 18 && !string.IsNullOrEmpty(requestsplit[18]))
                                {
                                    string rqLastName = Convert.ToString(requestsplit[18]).Trim();
                                    objTransactionRequest.LastName = rqLastName.Length > 4 ? rqLastName.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.LastName = string.Empty;
                                }
                                if (requestsplit.Length > 19 && !string.IsNullOrEmpty(requestsplit[19]))
                                {
                                    string rqEMailId = Convert.ToString(requestsplit[19]).Trim();
                                    objTransactionRequest.EMailId = rqEMailId.Length > 4 ? rqEMailId.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.EMailId = string.Empty;
                                }
                                if (requestsplit.Length > 20 && !string.IsNullOrEmpty(requestsplit[20]))
                                {
                                    string rqDescription = Convert.ToString(requestsplit[20]).Trim();
                                    objTransactionRequest.Description = rqDescription.Length > 4 ? rqDescription.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.Description = string.Empty;
                                }
                                if (requestsplit.Length > 21 && !string.IsNullOrEmpty(requestsplit[21]))
                                {
                                    string rqCompanyName = Convert.ToString(requestsplit[21]).Trim();
                                    objTransactionRequest.CompanyName = rqCompanyName.Length > 4 ? rqCompanyName.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.CompanyName = string.Empty;
                                }
                                if (requestsplit.Length > 22 && !string.IsNullOrEmpty(requestsplit[22]))
                                {
                                    // Loto generation is on unless the value is exactly '0' or
                                    // lowercase 'false'. A missing element, a short element that
                                    // is empty after the prefix, or other text such as 'False' all
                                    // leave it true.
                                    string rqLotoGeneration = Convert.ToString(requestsplit[22]).Trim();
                                    string rqAllowLotoGeneration = rqLotoGeneration.Length > 4 ? rqLotoGeneration.Substring(4).Trim() : string.Empty;
                                    if (rqAllowLotoGeneration.Equals("0") || rqAllowLotoGeneration.Equals("false"))
                                        objTransactionRequest.AllowLotoGeneration = false;
                                    else
                                        objTransactionRequest.AllowLotoGeneration = true;
                                }
                                else
                                {
                                    objTransactionRequest.AllowLotoGeneration = true;
                                }
                                if (requestsplit.Length > 23 && !string.IsNullOrEmpty(requestsplit[23]))
                                {
                                    string rqRestSaleCompletion = Convert.ToString(requestsplit[23]).Trim();
                                    // RestSaleCompletion is read as an integer, so non-numeric
                                    // text here fails the whole request through the outer catch.
                                    objTransactionRequest.RestSaleCompletion = rqRestSaleCompletion.Length > 4 ? Convert.ToInt32(rqRestSaleCompletion.Substring(4).Trim()) : 0;
                                }
                                else
                                {
                                    objTransactionRequest.RestSaleCompletion = 0;
                                }
                                if (requestsplit.Length > 24 && !string.IsNullOrEmpty(requestsplit[24]))
                                {
                                    string rqTipAmount = Convert.ToString(requestsplit[24]).Trim();
                                    // Tip amount, state tax and municipal tax from elements 24, 26
                                    // and 27 are doubles parsed with the current culture; server
                                    // id from element 25 stays text.
                                    objTransactionRequest.TipAmount = rqTipAmount.Length > 4 ? Convert.ToDouble(rqTipAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.TipAmount = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 25 && !string.IsNullOrEmpty(requestsplit[25]))
                                {
                                    string rqServerId = Convert.ToString(requestsplit[25]).Trim();
                                    objTransactionRequest.ServerId = rqServerId.Length > 4 ? rqServerId.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ServerId = string.Empty;
                                }
                                if (requestsplit.Length > 26 && !string.IsNullOrEmpty(requestsplit[26]))
                                {
                                    string rqState = Convert.ToString(requestsplit[26]).Trim();
                                    objTransactionRequest.StateTax = rqState.Length > 4 ? Convert.ToDouble(rqState.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.StateTax = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 27 && !string.IsNullOrEmpty(requestsplit[27]))
                                {
                                    string rqMunicipal = Convert.ToString(requestsplit[27]).Trim();
                                    objTransactionRequest.MunicipalTax = rqMunicipal.Length > 4 ? Convert.ToDouble(rqMunicipal.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.MunicipalTax = Convert.ToDouble(0);
                                }
                                // Element 28 is not read. Service tax defaults differ by case: a
                                // missing element 29 gives true, while a present one gives true
                                // only for exactly '1', so an element too short to carry a value
                                // gives false.
                                if (requestsplit.Length > 29 && !string.IsNullOrEmpty(requestsplit[29]))
                                {
                                    string rqAllowServiceTax = Convert.ToString(requestsplit[29]).Trim();
                                    string rqAllowServiceTaxType = rqAllowServiceTax.Length > 4 ? rqAllowServiceTax.Substring(4).Trim() : string.Empty;
                                    if (rqAllowServiceTaxType.Equals("0"))
                                        objTransactionRequest.AllowServiceTax = false;
                                    else if (rqAllowServiceTaxType.Equals("1"))
                                        objTransactionRequest.AllowServiceTax = true;
                                    else
                                        objTransactionRequest.AllowServiceTax = false;
                                }
                                else
                                {
                                    objTransactionRequest.AllowServiceTax = true;
                                }
                                if (requestsplit.Length > 30 && !string.IsNullOrEmpty(requestsplit[30]))
                                {
                                    string rqServiceTax = Convert.ToString(requestsplit[30]).Trim();
                                    // The service tax amount is independent of the AllowServiceTax
                                    // flag here; both are passed on, and this method does not
                                    // combine them.
                                    objTransactionRequest.ServiceTax = rqServiceTax.Length > 4 ? Convert.ToDouble(rqServiceTax.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.ServiceTax = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 31 && !string.IsNullOrEmpty(requestsplit[31]))
                                {
                                    string rqManualTaxType = Convert.ToString(requestsplit[31]).Trim();
                                    // ManualTaxType is kept as free text; its meaning is left to
                                    // the code that consumes the request.
                                    objTransactionRequest.ManualTaxType = rqManualTaxType.Length > 4 ? rqManualTaxType.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ManualTaxType = string.Empty;
                                }
                                if (requestsplit.Length > 32 && !string.IsNullOrEmpty(requestsplit[32]))
                                {
                                    string rqNonTaxable1desc = Convert.ToString(requestsplit[32]).Trim();
                                    // Elements 32 to 41 alternate between a description and an
                                    // amount for five non-taxable items: even positions hold the
                                    // text and odd positions the double value, so inserting a
                                    // field would shift every later pair.
                                    objTransactionRequest.NonTaxable1desc = rqNonTaxable1desc.Length > 4 ? rqNonTaxable1desc.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable1desc = string.Empty;
                                }
                                if (requestsplit.Length > 33 && !string.IsNullOrEmpty(requestsplit[33]))
                                {
                                    string rqNonTaxable1 = Convert.ToString(requestsplit[33]).Trim();
                                    // Each non-taxable amount defaults to 0 independently of its
                                    // description, so a description with no amount or an amount
                                    // with no description is accepted as is.
                                    objTransactionRequest.NonTaxable1 = rqNonTaxable1.Length > 4 ? Convert.ToDouble(rqNonTaxable1.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable1 = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 34 && !string.IsNullOrEmpty(requestsplit[34]))
                                {
                                    string rqNonTaxable2desc = Convert.ToString(requestsplit[34]).Trim();
                                    objTransactionRequest.NonTaxable2desc = rqNonTaxable2desc.Length > 4 ? rqNonTaxable2desc.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable2desc = string.Empty;
                                }
                                if (requestsplit.Length > 35 && !string.IsNullOrEmpty(requestsplit[35]))
                                {
                                    string rqNonTaxable2 = Convert.ToString(requestsplit[35]).Trim();
                                    objTransactionRequest.NonTaxable2 = rqNonTaxable2.Length > 4 ? Convert.ToDouble(rqNonTaxable2.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable2 = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 36 && !string.IsNullOrEmpty(requestsplit[36]))
                                {
                                    string rqNonTaxable3desc = Convert.ToString(requestsplit[36]).Trim();
                                    objTransactionRequest.NonTaxable3desc = rqNonTaxable3desc.Length > 4 ? rqNonTaxable3desc.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable3desc = string.Empty;
                                }
                                if (requestsplit.Length > 37 && !string.IsNullOrEmpty(requestsplit[37]))
                                {
                                    string rqNonTaxable3 = Convert.ToString(requestsplit[37]).Trim();
                                    objTransactionRequest.NonTaxable3 = rqNonTaxable3.Length > 4 ? Convert.ToDouble(rqNonTaxable3.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable3 = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 38 && !string.IsNullOrEmpty(requestsplit[38]))
                                {
                                    string rqNonTaxable4desc = Convert.ToString(requestsplit[38]).Trim();
                                    objTransactionRequest.NonTaxable4desc = rqNonTaxable4desc.Length > 4 ? rqNonTaxable4desc.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable4desc = string.Empty;
                                }
                                if (requestsplit.Length > 39 && !string.IsNullOrEmpty(requestsplit[39]))
                                {
                                    string rqNonTaxable4 = Convert.ToString(requestsplit[39]).Trim();
                                    objTransactionRequest.NonTaxable4 = rqNonTaxable4.Length > 4 ? Convert.ToDouble(rqNonTaxable4.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable4 = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 40 && !string.IsNullOrEmpty(requestsplit[40]))
                                {
                                    string rqNonTaxable5desc = Convert.ToString(requestsplit[40]).Trim();
                                    objTransactionRequest.NonTaxable5desc = rqNonTaxable5desc.Length > 4 ? rqNonTaxable5desc.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable5desc = string.Empty;
                                }
                                if (requestsplit.Length > 41 && !string.IsNullOrEmpty(requestsplit[41]))
                                {
                                    string rqNonTaxable5 = Convert.ToString(requestsplit[41]).Trim();
                                    objTransactionRequest.NonTaxable5 = rqNonTaxable5.Length > 4 ? Convert.ToDouble(rqNonTaxable5.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable5 = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 42 && !string.IsNullOrEmpty(requestsplit[42]))
                                {
                                    string rqTalriVikRequesttype = Convert.ToString(requestsplit[42]).Trim();
                                    // The request type in element 42 must be an integer; missing
                                    // or short elements give 0.
                                    objTransactionRequest.TalriVikRequesttype = rqTalriVikRequesttype.Length > 4 ? Convert.ToInt32(rqTalriVikRequesttype.Substring(4).Trim()) : Convert.ToInt32(0);
                                }
                                else
                                {
                                    objTransactionRequest.TalriVikRequesttype = 0;
                                }
                                if (requestsplit.Length > 43 && !string.IsNullOrEmpty(requestsplit[43]))
                                {
                                    string rqMID = Convert.ToString(requestsplit[43]).Trim();
                                    // MID and TID from elements 43 and 44 drive the user lookup
                                    // later in this branch, which runs only when both are
                                    // non-empty.
                                    objTransactionRequest.MID = rqMID.Length > 4 ? rqMID.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.MID = string.Empty;
                                }
                                if (requestsplit.Length > 44 && !string.IsNullOrEmpty(requestsplit[44]))
                                {
                                    string rqTID = Convert.ToString(requestsplit[44]).Trim();
                                    objTransactionRequest.TID = rqTID.Length > 4 ? rqTID.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.TID = string.Empty;
                                }
                                if (requestsplit.Length > 45 && !string.IsNullOrEmpty(requestsplit[45]))
                                {
                                    string rqDeviceModel = Convert.ToString(requestsplit[45]).Trim();
                                    // Device model and serial number from elements 45 and 46 are
                                    // descriptive text passed through unchanged.
                                    objTransactionRequest.DeviceModel = rqDeviceModel.Length > 4 ? rqDeviceModel.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.DeviceModel = string.Empty;
                                }
                                if (requestsplit.Length > 46 && !string.IsNullOrEmpty(requestsplit[46]))
                                {
                                    string rqDeviceSerialNo = Convert.ToString(requestsplit[46]).Trim();
                                    objTransactionRequest.DeviceSerialNo = rqDeviceSerialNo.Length > 4 ? rqDeviceSerialNo.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.DeviceSerialNo = string.Empty;
                                }
                                if (requestsplit.Length > 47 && !string.IsNullOrEmpty(requestsplit[47]))
                                {
                                    string rqActualCardType = Convert.ToString(requestsplit[47]).Trim();
                                    objTransactionRequest.ActualCardType = !string.IsNullOrEmpty(rqActualCardType) ? Convert.ToString(rqActualCardType.Substring(4).Trim()) : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ActualCardType = string.Empty;
                                }
                                if (requestsplit.Length > 48 && !string.IsNullOrEmpty(requestsplit[48]))
                                {
                                    string rqChipInfoString = Convert.ToString(requestsplit[48]).Trim();
                                    objTransactionRequest.ChipInfo = !string.IsNullOrEmpty(rqChipInfoString) ? Convert.ToString(rqChipInfoString.Substring(4).Trim()) : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ChipInfo = string.Empty;
                                }
                                if (requestsplit.Length > 49 && !string.IsNullOrEmpty(requestsplit[49]))
                                {
                                    // ChipType falls back to 'mag_swipe' only when element 49 is
                                    // present but yields empty text and the message type already
                                    // set from element 9 is 2 or 3. When element 49 is missing the
                                    // field stays empty whatever the message type, so this relies
                                    // on MessageType being computed earlier.
                                    string rqChipType = Convert.ToString(requestsplit[49]).Trim();
                                    objTransactionRequest.ChipType = rqChipType.Length > 4 ? rqChipType.Substring(4).Trim() : string.Empty;
                                    if (string.IsNullOrEmpty(objTransactionRequest.ChipType) && (objTransactionRequest.MessageType == 2 || objTransactionRequest.MessageType == 3))
                                    {
                                        objTransactionRequest.ChipType = "mag_swipe";
                                    }
                                }
                                else
                                {
                                    objTransactionRequest.ChipType = string.Empty;
                                }
                                if (requestsplit.Length > 50 && !string.IsNullOrEmpty(requestsplit[50]))
                                {
                                    string rqAID = Convert.ToString(requestsplit[50]).Trim();
                                    // Elements 50 to 54 carry the chip application's AID,
                                    // application label, IAD, TVR and TSI as text, copied
                                    // unchanged apart from trimming.
                                    objTransactionRequest.AID = rqAID.Length > 4 ? rqAID.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.AID = string.Empty;
                                }
                                if (requestsplit.Length > 51 && !string.IsNullOrEmpty(requestsplit[51]))
                                {
                                    string rqAppLabel = Convert.ToString(requestsplit[51]).Trim();
                                    objTransactionRequest.APPLabel = rqAppLabel.Length > 4 ? rqAppLabel.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.APPLabel = string.Empty;
                                }
                                if (requestsplit.Length > 52 && !string.IsNullOrEmpty(requestsplit[52]))
                                {
                                    string rqIAD = Convert.ToString(requestsplit[52]).Trim();
                                    objTransactionRequest.IAD = rqIAD.Length > 4 ? rqIAD.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.IAD = string.Empty;
                                }
                                if (requestsplit.Length > 53 && !string.IsNullOrEmpty(requestsplit[53]))
                                {
                                    string rqTVR = Convert.ToString(requestsplit[53]).Trim();
                                    objTransactionRequest.TVR = rqTVR.Length > 4 ? rqTVR.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.TVR = string.Empty;
                                }
                                if (requestsplit.Length > 54 && !string.IsNullOrEmpty(requestsplit[54]))
                                {
                                    string rqTSI = Convert.ToString(requestsplit[54]).Trim();
                                    objTransactionRequest.TSI = rqTSI.Length > 4 ? rqTSI.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.TSI = string.Empty;
                                }
                                if (requestsplit.Length > 55 && !string.IsNullOrEmpty(requestsplit[55]))
                                {
                                    string rqPinFlag = Convert.ToString(requestsplit[55]).Trim();
                                    // PinFlag is an integer read from element 55; non-numeric text
                                    // fails the request.
                                    objTransactionRequest.PinFlag = rqPinFlag.Length > 4 ? Convert.ToInt32(rqPinFlag.Substring(4).Trim()) : 0;
                                }
                                else
                                {
                                    objTransactionRequest.PinFlag = 0;
                                }
                                if (requestsplit.Length > 56 && !string.IsNullOrEmpty(requestsplit[56]))
                                {
                                    string rqTransactionCardType = Convert.ToString(requestsplit[56]).Trim();
                                    // TransactionCardType and RequestType from elements 56 and 57
                                    // are separate from CardType and ActualCardType; each is
                                    // stored as its own text value.
                                    objTransactionRequest.TransactionCardType = rqTransactionCardType.Length > 4 ? rqTransactionCardType.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.TransactionCardType = string.Empty;
                                }
                                if (requestsplit.Length > 57 && !string.IsNullOrEmpty(requestsplit[57]))
                                {
                                    string rqRequestType = Convert.ToString(requestsplit[57]).Trim();
                                    objTransactionRequest.RequestType = rqRequestType.Length > 4 ? rqRequestType.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.RequestType = string.Empty;
                                }

                                // Requests with more than 75 elements also carry reduced state tax
                                // and food amount at 68 and 69, read as decimals. The reads of 58
                                // and 59 that follow run for every long enough request, so when 58
                                // or 59 is present and non-empty, its value replaces the one taken
                                // here.
                                if (requestsplit.Length > 75)
                                {
                                    if (requestsplit.Length > 68 && !string.IsNullOrEmpty(requestsplit[68]))
                                    {
                                        string rqReducedStateTax = Convert.ToString(requestsplit[68]).Trim();
                                        objTransactionRequest.ReducedStateTax = rqReducedStateTax.Length > 4 ? Convert.ToDecimal(rqReducedStateTax.Substring(4).Trim()) : decimal.Zero;
                                    }

                                    if (requestsplit.Length > 69 && !string.IsNullOrEmpty(requestsplit[69]))
                                    {
                                        string rqFoodTransactionAmount = Convert.ToString(requestsplit[69]).Trim();
                                        objTransactionRequest.FoodTransactionAmount = rqFoodTransactionAmount.Length > 4 ? Convert.ToDecimal(rqFoodTransactionAmount.Substring(4).Trim()) : decimal.Zero;
                                    }
                                }
                                // Worked case: with 80 elements, an empty element 58 and a value
                                // in 68, ReducedStateTax keeps the element 68 value; give 58 a
                                // value and that one wins. When neither element is present the
                                // property is never assigned, unlike most fields, which receive an
                                // explicit default.
                                if (requestsplit.Length > 58 && !string.IsNullOrEmpty(requestsplit[58]))
                                {
                                    string rqReducedStateTax = Convert.ToString(requestsplit[58]).Trim();
                                    objTransactionRequest.ReducedStateTax = rqReducedStateTax.Length > 4 ? Convert.ToDecimal(rqReducedStateTax.Substring(4).Trim()) : decimal.Zero;
                                }

                                if (requestsplit.Length > 59 && !string.IsNullOrEmpty(requestsplit[59]))
                                {
                                    string rqFoodTransactionAmount = Convert.ToString(requestsplit[59]).Trim();
                                    objTransactionRequest.FoodTransactionAmount = rqFoodTransactionAmount.Length > 4 ? Convert.ToDecimal(rqFoodTransactionAmount.Substring(4).Trim()) : decimal.Zero;
                                }
                                if (requestsplit.Length > 60 && !string.IsNullOrEmpty(requestsplit[60]))
                                {
                                    // '0' or 'false' in any casing gives false, '1' or 'true' in
                                    // any casing gives true, and any other text or a missing
                                    // element gives false. The value may be replaced further down
                                    // from stored transaction data.
                                    string rqIsUSissureCard = Convert.ToString(requestsplit[60]).Trim();
                                    string ISUSissureCard = rqIsUSissureCard.Length > 4 ? rqIsUSissureCard.Substring(4).Trim() : string.Empty;
                                    if (ISUSissureCard.Equals("0") || ISUSissureCard.ToLower().Equals("false"))
                                        objTransactionRequest.IsUSissureCard = false;
                                    else if (ISUSissureCard.Equals("1") || ISUSissureCard.ToLower().Equals("true"))
                                        objTransactionRequest.IsUSissureCard = true;
                                    else
                                        objTransactionRequest.IsUSissureCard = false;
                                }
                                else
                                {
                                    objTransactionRequest.IsUSissureCard = false;
                                }
                                if (requestsplit.Length > 61 && !string.IsNullOrEmpty(requestsplit[61]))
                                {
                                    string rqIsReAuthAllowed = Convert.ToString(requestsplit[61]).Trim();
                                    // IsReAuthAllowed follows the same text rule as the issuer
                                    // flag: only '1' or any casing of 'true' turns it on, and a
                                    // missing element leaves it off.
                                    string isReAuthAllowed = rqIsReAuthAllowed.Length > 4 ? rqIsReAuthAllowed.Substring(4).Trim() : string.Empty;
                                    if (isReAuthAllowed.Equals("0") || isReAuthAllowed.ToLower().Equals("false"))
                                        objTransactionRequest.IsReAuthAllowed = false;
                                    else if (isReAuthAllowed.Equals("1") || isReAuthAllowed.ToLower().Equals("true"))
                                        objTransactionRequest.IsReAuthAllowed = true;
                                    else
                                        objTransactionRequest.IsReAuthAllowed = false;
                                }
                                else
                                {
                                    objTransactionRequest.IsReAuthAllowed = false;
                                }

                                // When both MID and TID were sent, the merchant/terminal pair
                                // takes priority over element 1: a user whose credit merchant and
                                // terminal ids both match wins, then one whose debit ids match. If
                                // neither matches, UserID keeps the value from element 1.
                                if (!string.IsNullOrEmpty(objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.TID))
                                {
                                    using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                    {
                                        var objDBUser = db.User.Where(x => x.CreditMerchantID == objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                        if (!Equals(objDBUser, null))
                                        {
                                            objTransactionRequest.UserID = objDBUser.UserId;
                                        }
                                        else
                                        {
                                            // The debit query runs only when no credit match
                                            // exists, so a user matching on both sides is always
                                            // found through the credit ids.
                                            objDBUser = db.User.Where(x => x.DebitMerchantID == objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                            if (!Equals(objDBUser, null))
                                            {
                                                objTransactionRequest.UserID = objDBUser.UserId;
                                            }
                                        }
                                        // For message types 2 and 3 the issuer flag comes from the
                                        // first TransactionInfo row with the same integer system
                                        // trace, replacing what element 60 said. This sits inside
                                        // the MID/TID branch, so requests without both ids keep
                                        // the element 60 value.
                                        if (objTransactionRequest.MessageType == 3 || objTransactionRequest.MessageType == 2)
                                        {
                                            Ismagtouche2e = db.TransactionInfo.Where(x => x.SystemTrace == objTransactionRequest.UserSystemTrace).Select(x => x.IsUSissureCard).FirstOrDefault().ToString();
                                            if (!Equals("_getusflag", null))
                                            {
                                                // Only '1' or any casing of 'true' sets the flag;
                                                // every other text clears it, so a stored value
                                                // outside those forms makes the card count as not
                                                // US-issued.
                                                if (Ismagtouche2e.Equals("1") || Ismagtouche2e.ToLower().Equals("true"))
                                                {
                                                    objTransactionRequest.IsUSissureCard = true;
                                                }
                                                else
                                                {
                                                    objTransactionRequest.IsUSissureCard = false;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Runs after the merchant/terminal lookup so that the country
                                // belongs to the final UserID; the Country of the first
                                // MerchantBasicInformation row for that user is copied to
                                // Merchantcountrycode and tested below.
                                using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                {
                                    var objmerchant = db.MerchantBasicInformation.Where(x => x.UserID == objTransactionRequest.UserID).FirstOrDefault();
                                    objTransactionRequest.Merchantcountrycode = objmerchant.Country;
                                }

                                // TSYS changes for PR merchant. After 2 year or DY validity. 
                                if (objTransactionRequest.IsUSissureCard && (objTransactionRequest.Merchantcountrycode.ToLower() == "pr" || objTransactionRequest.Merchantcountrycode.ToLower() == "pri"))
                                {
                                    // Only US-issued cards at merchants whose country code is 'pr'
                                    // or 'pri' in any casing reach here. The mapping row is
                                    // matched by the text form of UserGeneratedMID against the
                                    // request MID and by ActualMerchantTerminalID against TID;
                                    // when found, its US issuer ids are stored, otherwise
                                    // USissuerMID and USissuerTID stay unset.
                                    using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                    {
                                        var objmapping = db.ActualIssuerMerchantMapping.Where(x => x.UserGeneratedMID.ToString() == objTransactionRequest.MID && x.ActualMerchantTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                        if (!Equals(objmapping, null))
                                        {
                                            objTransactionRequest.USissuerMID = objmapping.USIssuerMerchantID;
                                            objTransactionRequest.USissuerTID = objmapping.USIssuerTerminalID;
                                        }
                                    }
                                }

                                // Assigned only after every parse and lookup in this branch has
                                // succeeded, so an exception anywhere above still leaves the
                                // method returning null.
                                ParamObject = objTransactionRequest;
                                break;
                            }
                        case 105: //Fetch
                            // Fetch: returns a Dictionary<string, string> holding system trace
                            // from element 2, request type from element 3, MID from 4, TID from 5
                            // and a user id. Every key is added even when its element is missing,
                            // with an empty string in that case.
                            Dictionary<string, string> objFetchParameters = new Dictionary<string, string>();
                            string fetchUserId = string.Empty;
                            string fetchSystemTrace = string.Empty;
                            string fetchTalriVikRequesttype = string.Empty;
                            if (requestsplit.Length > 1 && !string.IsNullOrEmpty(requestsplit[1]))
                            {
                                string rquserid = Convert.ToString(requestsplit[1]).Trim();
                                string userIdParameter = rquserid.Length > 4 ? rquserid.Substring(4).Trim() : string.Empty;

                                // Enumerable.All returns true for empty text, so an element too
                                // short to carry a value stores an empty user id here rather than
                                // the zero text used when element 1 is missing.
                                if (userIdParameter.All(char.IsDigit))
                                    fetchUserId = userIdParameter;
                                else
                                {
                                    using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                    {
                                        // Name lookup matches active users without regard to case
                                        // and takes the first hit; no match gives the zero text
                                        // from ParadigmStaticValue.Zero.
                                        User objDBUser = db.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                        fetchUserId = !Equals(objDBUser, null) ? Convert.ToString(objDBUser.UserId) : Convert.ToString(ParadigmStaticValue.Zero);
                                    }
                                }
                            }
                            else
                            {
                                fetchUserId = Convert.ToString(ParadigmStaticValue.Zero);
                            }
                            if (requestsplit.Length > 2 && !string.IsNullOrEmpty(requestsplit[2]))
                            {
                                string rqSystemTrace = Convert.ToString(requestsplit[2]).Trim();
                                fetchSystemTrace = rqSystemTrace.Length > 4 ? rqSystemTrace.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                fetchSystemTrace = string.Empty;
                            }
                            // Each key is added once in this branch; Dictionary.Add throws if a
                            // key is already present, and such an exception would end in the outer
                            // catch.
                            objFetchParameters.Add(ParadigmStaticValue.DictKeySystemTrace, fetchSystemTrace);
                            if (requestsplit.Length > 3 && !string.IsNullOrEmpty(requestsplit[3]))
                            {
                                string rqTalriVikRequesttype = Convert.ToString(requestsplit[3]).Trim();
                                // The request type stays text here, unlike the transaction branch,
                                // which converts the same kind of value to an integer.
                                fetchTalriVikRequesttype = rqTalriVikRequesttype.Length > 4 ? rqTalriVikRequesttype.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                fetchTalriVikRequesttype = string.Empty;
                            }
                            objFetchParameters.Add(ParadigmStaticValue.DictKeyTalriVikRequesttype, fetchTalriVikRequesttype);

                            string MID2 = string.Empty;
                            if (requestsplit.Length > 4 && !string.IsNullOrEmpty(requestsplit[4]))
                            {
                                string rqMID = Convert.ToString(requestsplit[4]).Trim();
                                MID2 = rqMID.Length > 4 ? rqMID.Substring(4).Trim() : string.Empty;
                            }
                            objFetchParameters.Add(ParadigmStaticValue.DictKeyMID, MID2);

                            string TID2 = string.Empty;
                            if (requestsplit.Length > 5 && !string.IsNullOrEmpty(requestsplit[5]))
                            {
                                string rqTID = Convert.ToString(requestsplit[5]).Trim();
                                TID2 = rqTID.Length > 4 ? rqTID.Substring(4).Trim() : string.Empty;
                            }
                            objFetchParameters.Add(ParadigmStaticValue.DictKeyTID, TID2);

                            // User id resolution follows the transaction rule: a credit
                            // merchant/terminal match first, then a debit match, otherwise the
                            // value from element 1 stays.
                            if (!string.IsNullOrEmpty(MID2) && !string.IsNullOrEmpty(TID2))
                            {
                                using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                {
                                    var objDBUser = db.User.Where(x => x.CreditMerchantID == MID2 && x.CreditTerminalID == TID2).FirstOrDefault();
                                    if (!Equals(objDBUser, null))
                                    {
                                        fetchUserId = Convert.ToString(objDBUser.UserId);
                                    }
                                    else
                                    {
                                        objDBUser = db.User.Where(x => x.DebitMerchantID == MID2 && x.DebitTerminalID == TID2).FirstOrDefault();
                                        if (!Equals(objDBUser, null))
                                        {
                                            fetchUserId = Convert.ToString(objDBUser.UserId);
                                        }
                                    }
                                }
                            }
                            // The user id key is added last because the merchant/terminal lookup
                            // above may still replace its value.
                            objFetchParameters.Add(ParadigmStaticValue.DictKeyUserId, fetchUserId);

                            ParamObject = objFetchParameters;
                            break;
                        case 112: //ReportData by date
                            int reportcount = requestsplit.Length;
                            // Report by date: every parameter travels as text in the dictionary.
                            // Element 1 is the user, 2 and 3 the start and end dates, 4 the report
                            // type, 5 row count, 6 packet count, 7 card last digits, 8 server id,
                            // 9 shift id, 15 MID and 16 TID, with 10 to 13 used only for some
                            // report types.
                            Dictionary<string, string> objReportParameters = new Dictionary<string, string>();
                            // Starts from the zero text so that a missing element 1 still yields a
                            // user id key; the digit and name rules below are the same as in the
                            // fetch branch.
                            string rdUserId = Convert.ToString(ParadigmStaticValue.Zero);

                            if (reportcount > 1 && !string.IsNullOrEmpty(requestsplit[1]))
                            {
                                string rqUserId = Convert.ToString(requestsplit[1]).Trim();
                                string userIdParameter = rqUserId.Length > 4 ? rqUserId.Substring(4).Trim() : string.Empty;

                                if (userIdParameter.All(char.IsDigit))
                                    rdUserId = userIdParameter;
                                else
                                {
                                    using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                    {
                                        User objDBUser = db.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                        rdUserId = !Equals(objDBUser, null) ? Convert.ToString(objDBUser.UserId) : Convert.ToString(ParadigmStaticValue.Zero);
                                    }
                                }
                            }

                            // Both dates default to today's local date in MM-dd-yyyy form, used
                            // when the element is missing or too short. A supplied date is passed
                            // on in whatever form the request used, without validation or
                            // reformatting.
                            var rdstartDate = DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            if (reportcount > 2 && !string.IsNullOrEmpty(requestsplit[2]))
                            {
                                string rqStartDate = Convert.ToString(requestsplit[2]).Trim();
                                rdstartDate = rqStartDate.Length > 4 ? rqStartDate.Substring(4).Trim() : DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyStartDate, rdstartDate);

                            var rdendDate = DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            if (reportcount > 3 && !string.IsNullOrEmpty(requestsplit[3]))
                            {
                                string rqEndDate = Convert.ToString(requestsplit[3]).Trim();
                                rdendDate = rqEndDate.Length > 4 ? rqEndDate.Substring(4).Trim() : DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyEndDate, rdendDate);

                            string rdReportType = string.Empty;
                            // The report type defaults to an empty string when absent, and the
                            // same string is converted to an integer a few steps below.
                            if (reportcount > 4 && !string.IsNullOrEmpty(requestsplit[4]))
                            {
                                string rqReportType = Convert.ToString(requestsplit[4]).Trim();
                                rdReportType = rqReportType.Length > 4 ? rqReportType.Substring(4).Trim() : string.Empty;
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyReportType, rdReportType);

                            // Row count and packet count stay as text; whatever code reads the
                            // dictionary is responsible for converting them.
                            string rdRowCount = string.Empty;
                            if (reportcount > 5 && !string.IsNullOrEmpty(requestsplit[5]))
                            {
                                string rqRowCount = Convert.ToString(requestsplit[5]).Trim();
                                rdRowCount = rqRowCount.Length > 4 ? rqRowCount.Substring(4).Trim() : string.Empty;
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyRowCount, rdRowCount);

                            string rdPacketCount = string.Empty;
                            if (reportcount > 6 && !string.IsNullOrEmpty(requestsplit[6]))
                            {
                                string rqPacketCount = Convert.ToString(requestsplit[6]).Trim();
                                rdPacketCount = rqPacketCount.Length > 4 ? rqPacketCount.Substring(4).Trim() : string.Empty;
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyPacketCount, rdPacketCount);

                            string rdCardLastDigits = string.Empty;
                            // Card last digits, server id and shift id from elements 7 to 9 are
                            // optional filters stored as text, each with an empty string when
                            // missing.
                            if (reportcount > 7 && !string.IsNullOrEmpty(requestsplit[7]))
                            {
                                string rqCardLastDigits = Convert.ToString(requestsplit[7]).Trim();
                                rdCardLastDigits = rqCardLastDigits.Length > 4 ? rqCardLastDigits.Substring(4).Trim() : string.Empty;
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyCardLastDigits, rdCardLastDigits);

                            string rdServerID = string.Empty;
                            if (reportcount > 8 && !string.IsNullOrEmpty(requestsplit[8]))
                            {
                                string rqServerID = Convert.ToString(requestsplit[8]).Trim();
                                rdServerID = rqServerID.Length > 4 ? rqServerID.Substring(4).Trim() : string.Empty;
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyServerID, rdServerID);

                            string rdShiftID = string.Empty;
                            if (reportcount > 9 && !string.IsNullOrEmpty(requestsplit[9]))
                            {
                                string rqShiftID = Convert.ToString(requestsplit[9]).Trim();
                                rdShiftID = rqShiftID.Length > 4 ? rqShiftID.Substring(4).Trim() : string.Empty;
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyShiftID, rdShiftID);

                            // Only report types 11, 12, 13, 18 and 19 receive start and end
                            // date-time keys. rdReportType must convert to an integer here: empty
                            // or non-numeric text makes Convert.ToInt32 throw, and the outer catch
                            // then returns null for the whole request.
                            if (Convert.ToInt32(rdReportType) == 11 || Convert.ToInt32(rdReportType) == 12 || Convert.ToInt32(rdReportType) == 13 || Convert.ToInt32(rdReportType) == 18 || Convert.ToInt32(rdReportType) == 19)
                            {
                                // Both date-times default to the current local time. The date
                                // element is split on '/' as month, day and year, the time on ':'
                                // as hour and minutes, and the year part is added to 2000, so a
                                // two-digit year is read as 20YY and the seconds are always 0.
                                DateTime rdStartDateTime = DateTime.Now;
                                // The start needs more than 11 elements so that element 11 exists,
                                // and both elements 10 and 11 non-empty. Too few parts after
                                // splitting, non-numeric parts or an out-of-range month, day, hour
                                // or minute all throw and end in the outer catch.
                                if (reportcount > 11 && !string.IsNullOrEmpty(requestsplit[10]) && !string.IsNullOrEmpty(requestsplit[11]))
                                {
                                    string rqStartDate = Convert.ToString(requestsplit[10]).Trim();
                                    string rqStartTime = Convert.ToString(requestsplit[11]).Trim();

                                    string[] strDate = rqStartDate.Substring(4).Trim().Split('/');
                                    string[] strTime = rqStartTime.Substring(4).Trim().Split(':');
                                    int iMonth = Convert.ToInt32(strDate[0]);
                                    int iDay = Convert.ToInt32(strDate[1]);
                                    int iYear = 2000 + Convert.ToInt32(strDate[2]);
                                    int iHour = Convert.ToInt32(strTime[0]);
                                    int iMinutes = Convert.ToInt32(strTime[1]);

                                    rdStartDateTime = new DateTime(iYear, iMonth, iDay, iHour, iMinutes, 0);
                                }
                                // DateTime.ToString() uses the current culture's format, so the
                                // stored text depends on the server's culture settings rather than
                                // on the format the request used.
                                objReportParameters.Add(ParadigmStaticValue.DictKeyStartDateTime, rdStartDateTime.ToString());

                                DateTime rdEndDateTime = DateTime.Now;
                                // The end date-time is parsed the same way from elements 12 and 13
                                // and needs more than 13 elements; it does not check that the end
                                // comes after the start.
                                if (reportcount > 13 && !string.IsNullOrEmpty(requestsplit[12]) && !string.IsNullOrEmpty(requestsplit[13]))
                                {
                                    string rqEndDate = Convert.ToString(requestsplit[12]).Trim();
                                    string rqEndTime = Convert.ToString(requestsplit[13]).Trim();


                                    string[] strDate = rqEndDate.Substring(4).Trim().Split('/');
                                    string[] strTime = rqEndTime.Substring(4).Trim().Split(':');

                                    int iMonth = Convert.ToInt32(strDate[0]);
                                    int iDay = Convert.ToInt32(strDate[1]);
                                    int iYear = 2000 + Convert.ToInt32(strDate[2]);
                                    int iHour = Convert.ToInt32(strTime[0]);
                                    int iMinutes = Convert.ToInt32(strTime[1]);

                                    rdEndDateTime = new DateTime(iYear, iMonth, iDay, iHour, iMinutes, 0);
                                }

                                objReportParameters.Add(ParadigmStaticValue.DictKeyEndDateTime, rdEndDateTime.ToString());
                            }

                            // Element 14 is not read. MID and TID come from elements 15 and 16 and
                            // are always added as keys, empty when missing.
                            String rdMID1 = string.Empty;
                            if (reportcount > 15 && !string.IsNullOrEmpty(requestsplit[15]))
                            {
                                string rqMID = Convert.ToString(requestsplit[15]).Trim();
                                rdMID1 = rqMID.Length > 4 ? rqMID.Substring(4).Trim() : string.Empty;
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyMID, rdMID1);

                            String rdTID1 = string.Empty;
                            if (reportcount > 16 && !string.IsNullOrEmpty(requestsplit[16]))
                            {
                                string rqTID = Convert.ToString(requestsplit[16]).Trim();
                                rdTID1 = rqTID.Length > 4 ? rqTID.Substring(4).Trim() : string.Empty;
                            }
                            objReportParameters.Add(ParadigmStaticValue.DictKeyTID, rdTID1);

                            // A matching merchant/terminal pair overrides the user from element 1,
                            // credit ids first, then debit ids, exactly as in the fetch and
                            // transaction branches.
                            if (!string.IsNullOrEmpty(rdMID1) && !string.IsNullOrEmpty(rdTID1))
                            {
                                using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                {
                                    var objDBUser = db.User.Where(x => x.CreditMerchantID == rdMID1 && x.CreditTerminalID == rdTID1).FirstOrDefault();
                                    if (!Equals(objDBUser, null))
                                    {
                                        rdUserId = Convert.ToString(objDBUser.UserId);
                                    }
                                    else
                                    {
                                        objDBUser = db.User.Where(x => x.DebitMerchantID == rdMID1 && x.DebitTerminalID == rdTID1).FirstOrDefault();
                                        if (!Equals(objDBUser, null))
                                        {
                                            rdUserId = Convert.ToString(objDBUser.UserId);
                                        }
                                    }
                                }
                            }
                            // Added last, after the lookup, so that the dictionary holds the final
                            // user id.
                            objReportParameters.Add(ParadigmStaticValue.DictKeyUserId, rdUserId);

                            ParamObject = objReportParameters;

                            break;
                        case 203:
                            // Merchant parameters: element 1 is the user, 2 the packet count, 3
                            // the merchant id and 4 the terminal id, all stored as text keys, with
                            // the user id key added last after the merchant/terminal lookup.
                            Dictionary<string, string> objMerchantParameters = new Dictionary<string, string>();
                            // The zero text is the default both when element 1 is missing and when
                            // a user name matches no active user; an element too short to carry a
                            // value gives an empty id, since All is true for empty text.
                            string fetchMerchantUserId = Convert.ToString(ParadigmStaticValue.Zero);

                            if (requestsplit.Length > 1 && !string.IsNullOrEmpty(requestsplit[1]))
                            {
                                string rqUserId = Convert.ToString(requestsplit[1]).Trim();
                                string userIdParameter = rqUserId.Length > 4 ? rqUserId.Substring(4).Trim() : string.Empty;

                                if (userIdParameter.All(char.IsDigit))
                                    fetchMerchantUserId = userIdParameter;
                                else
                                {
                                    using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                    {
                                        User objDBUser = db.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                        fetchMerchantUserId = !Equals(objDBUser, null) ? Convert.ToString(objDBUser.UserId) : Convert.ToString(ParadigmStaticValue.Zero);
                                    }
                                }
                            }

                            string fetchPacketCount = string.Empty;
                            if (requestsplit.Length > 2 && !string.IsNullOrEmpty(requestsplit[2]))
                            {
                                string rqPacketCount = Convert.ToString(requestsplit[2]).Trim();
                                fetchPacketCount = rqPacketCount.Length > 4 ? rqPacketCount.Substring(4).Trim() : string.Empty;
                            }
                            // Packet count is added even when empty, so a consumer can rely on the
                            // key being present.
                            objMerchantParameters.Add(ParadigmStaticValue.DictKeyPacketCount, fetchPacketCount);

                            String fetchMerchantid = string.Empty;
                            if (requestsplit.Length > 3 && !string.IsNullOrEmpty(requestsplit[3]))
                            {
                                string rqMID = Convert.ToString(requestsplit[3]).Trim();
                                fetchMerchantid = rqMID.Length > 4 ? rqMID.Substring(4).Trim() : string.Empty;
                            }
                            objMerchantParameters.Add(ParadigmStaticValue.DictKeyMID, fetchMerchantid);

                            String fetchMerchantTid = string.Empty;
                            if (requestsplit.Length > 4 && !string.IsNullOrEmpty(requestsplit[4]))
                            {
                                string rqTID = Convert.ToString(requestsplit[4]).Trim();
                                fetchMerchantTid = rqTID.Length > 4 ? rqTID.Substring(4).Trim() : string.Empty;
                            }
                            objMerchantParameters.Add(ParadigmStaticValue.DictKeyTID, fetchMerchantTid);

                            // A credit match wins over a debit match; without both ids the lookup
                            // is skipped and the user from element 1 stands.
                            if (!string.IsNullOrEmpty(fetchMerchantid) && !string.IsNullOrEmpty(fetchMerchantTid))
                            {
                                using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                {
                                    var objDBUser = db.User.Where(x => x.CreditMerchantID == fetchMerchantid && x.CreditTerminalID == fetchMerchantTid).FirstOrDefault();
                                    if (!Equals(objDBUser, null))
                                    {
                                        fetchMerchantUserId = Convert.ToString(objDBUser.UserId);
                                    }
                                    else
                                    {
                                        objDBUser = db.User.Where(x => x.DebitMerchantID == fetchMerchantid && x.DebitTerminalID == fetchMerchantTid).FirstOrDefault();
                                        if (!Equals(objDBUser, null))
                                        {
                                            fetchMerchantUserId = Convert.ToString(objDBUser.UserId);
                                        }
                                    }
                                }
                            }
                            objMerchantParameters.Add(ParadigmStaticValue.DictKeyUserId, fetchMerchantUserId);

                            ParamObject = objMerchantParameters;
                            break;
                        case 501: //Transaction
                            {
                                // Shorter transaction layout: positions 0 to 27 and 29 to 31 match
                                // the 102 layout, but the non-taxable amounts sit at 32 to 35
                                // without descriptions, the request type at 36 and the actual card
                                // type at 43. No device, chip, issuer or tax-override fields are
                                // read, and neither the '000' trace adjustment nor the country
                                // lookup takes place.
                                TransactionRequest objTransactionRequest = new TransactionRequest();
                                if (requestsplit.Length > 0 && !string.IsNullOrEmpty(requestsplit[0]))
                                {
                                    string reqFunctionCode = Convert.ToString(requestsplit[0]).Trim();
                                    objTransactionRequest.FunctionCode = reqFunctionCode.Length > 4 ? Convert.ToInt32(reqFunctionCode.Substring(4).Trim()) : 0;
                                }
                                else
                                {
                                    objTransactionRequest.FunctionCode = 0;
                                }
                                if (requestsplit.Length > 1 && !string.IsNullOrEmpty(requestsplit[1]))
                                {
                                    string rqUserId = Convert.ToString(requestsplit[1]).Trim();
                                    string userIdParameter = rqUserId.Length > 4 ? rqUserId.Substring(4).Trim() : string.Empty;
                                    if (userIdParameter.All(char.IsDigit))
                                        objTransactionRequest.UserID = Convert.ToInt32(userIdParameter);
                                    else
                                    {
                                        using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                        {
                                            // Name lookup mirrors the 102 branch: first active
                                            // user with a case-insensitive name match, or 0 when
                                            // none exists.
                                            User objDBUser = db.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                            objTransactionRequest.UserID = Equals(objDBUser, null) ? 0 : objDBUser.UserId;
                                        }
                                    }
                                }
                                else
                                {
                                    objTransactionRequest.UserID = 0;
                                }
                                if (requestsplit.Length > 2 && !string.IsNullOrEmpty(requestsplit[2]))
                                {
                                    string rqTransactionAmount = Convert.ToString(requestsplit[2]).Trim();
                                    objTransactionRequest.TransactionAmount = rqTransactionAmount.Length > 4 ? Convert.ToDouble(rqTransactionAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.TransactionAmount = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 3 && !string.IsNullOrEmpty(requestsplit[3]))
                                {
                                    string rqCardNumber = Convert.ToString(requestsplit[3]).Trim();
                                    objTransactionRequest.CardNumber = rqCardNumber.Length > 4 ? rqCardNumber.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.CardNumber = string.Empty;
                                }
                                if (requestsplit.Length > 4 && !string.IsNullOrEmpty(requestsplit[4]))
                                {
                                    string rqExpiryDate = Convert.ToString(requestsplit[4]).Trim();
                                    objTransactionRequest.ExpiryDate = rqExpiryDate.Length > 4 ? rqExpiryDate.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ExpiryDate = string.Empty;
                                }
                                if (requestsplit.Length > 5 && !string.IsNullOrEmpty(requestsplit[5]))
                                {
                                    string rqCardType = Convert.ToString(requestsplit[5]).Trim();
                                    objTransactionRequest.CardType = rqCardType.Length > 4 ? rqCardType.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.CardType = string.Empty;
                                }
                                if (requestsplit.Length > 6 && !string.IsNullOrEmpty(requestsplit[6]))
                                {
                                    string rqCardCVV = Convert.ToString(requestsplit[6]).Trim();
                                    objTransactionRequest.CardCVV = rqCardCVV.Length > 4 ? rqCardCVV.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.CardCVV = string.Empty;
                                }
                                if (requestsplit.Length > 7 && !string.IsNullOrEmpty(requestsplit[7]))
                                {
                                    string rqTrack2Data = Convert.ToString(requestsplit[7]).Trim();
                                    objTransactionRequest.Track2Data = rqTrack2Data.Length > 4 ? rqTrack2Data.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.Track2Data = string.Empty;
                                }
                                if (requestsplit.Length > 8 && !string.IsNullOrEmpty(requestsplit[8]))
                                {
                                    string rqSystemTraceTemp = Convert.ToString(requestsplit[8]).Trim();
                                    // Only the integer trace is kept here; no raw text copy is
                                    // needed because this branch has no text comparison on the
                                    // trace.
                                    objTransactionRequest.UserSystemTrace = rqSystemTraceTemp.Length > 4 ? Convert.ToInt32(rqSystemTraceTemp.Substring(4).Trim()) : 0;
                                }
                                else
                                {
                                    objTransactionRequest.UserSystemTrace = 0;
                                }
                                if (requestsplit.Length > 10 && !string.IsNullOrEmpty(requestsplit[10]))
                                {
                                    string rqZipCode = Convert.ToString(requestsplit[10]).Trim();
                                    objTransactionRequest.ZipCode = rqZipCode.Length > 4 ? rqZipCode.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ZipCode = string.Empty;
                                }
                                if (requestsplit.Length > 11 && !string.IsNullOrEmpty(requestsplit[11]))
                                {
                                    string rqStreetAddress = Convert.ToString(requestsplit[11]).Trim();
                                    objTransactionRequest.StreetAddress = rqStreetAddress.Length > 4 ? rqStreetAddress.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.StreetAddress = string.Empty;
                                }
                                if (requestsplit.Length > 12 && !string.IsNullOrEmpty(requestsplit[12]))
                                {
                                    string rqEncryptedPIN = Convert.ToString(requestsplit[12]).Trim();
                                    objTransactionRequest.EncryptedPIN = rqEncryptedPIN.Length > 4 ? rqEncryptedPIN.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.EncryptedPIN = string.Empty;
                                }
                                // As in the 102 branch, cashback from element 13 is read before
                                // the capture method so that GetMessageType sees the final
                                // CashbackAmount.
                                if (requestsplit.Length > 13 && !string.IsNullOrEmpty(requestsplit[13]))
                                {
                                    string rqCashbackAmount = Convert.ToString(requestsplit[13]).Trim();
                                    objTransactionRequest.CashbackAmount = rqCashbackAmount.Length > 4 ? Convert.ToDouble(rqCashbackAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.CashbackAmount = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 14 && !string.IsNullOrEmpty(requestsplit[14]))
                                {
                                    string rqSMID = Convert.ToString(requestsplit[14]).Trim();
                                    objTransactionRequest.SMID = rqSMID.Length > 4 ? rqSMID.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.SMID = string.Empty;
                                }
                                if (requestsplit.Length > 9 && !string.IsNullOrEmpty(requestsplit[9]))
                                {
                                    string reqCaptureMethod = Convert.ToString(requestsplit[9]).Trim();
                                    string rqCaptureMethod = reqCaptureMethod.Length > 4 ? reqCaptureMethod.Substring(4).Trim() : string.Empty;
                                    // A positive cashback again forces the capture method '11';
                                    // otherwise element 9's value after the prefix goes to
                                    // GetMessageType together with CardType.
                                    if (!string.IsNullOrEmpty(Convert.ToString(objTransactionRequest.CashbackAmount)) && objTransactionRequest.CashbackAmount > 0)
                                        objTransactionRequest.MessageType = GetMessageType(objTransactionRequest.CardType, "11");
                                    else
                                        objTransactionRequest.MessageType = GetMessageType(objTransactionRequest.CardType, rqCaptureMethod);
                                }
                                else
                                {
                                    objTransactionRequest.MessageType = 0;
                                }
                                if (requestsplit.Length > 15 && !string.IsNullOrEmpty(requestsplit[15]))
                                {
                                    string rqAuthCode = Convert.ToString(requestsplit[15]).Trim();
                                    // Auth code, invoice number, names, e-mail, description and
                                    // company name use the same positions 15 to 21 as the 102
                                    // layout.
                                    objTransactionRequest.AuthCode = rqAuthCode.Length > 4 ? rqAuthCode.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.AuthCode = string.Empty;
                                }
                                if (requestsplit.Length > 16 && !string.IsNullOrEmpty(requestsplit[16]))
                                {
                                    string rqInvoiceNumber = Convert.ToString(requestsplit[16]).Trim();
                                    objTransactionRequest.InvoiceNumber = rqInvoiceNumber.Length > 4 ? rqInvoiceNumber.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.InvoiceNumber = string.Empty;
                                }
                                if (requestsplit.Length > 17 && !string.IsNullOrEmpty(requestsplit[17]))
                                {
                                    string rqFirstName = Convert.ToString(requestsplit[17]).Trim();
                                    objTransactionRequest.FirstName = rqFirstName.Length > 4 ? rqFirstName.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.FirstName = string.Empty;
                                }
                                if (requestsplit.Length > 18 && !string.IsNullOrEmpty(requestsplit[18]))
                                {
                                    string rqLastName = Convert.ToString(requestsplit[18]).Trim();
                                    objTransactionRequest.LastName = rqLastName.Length > 4 ? rqLastName.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.LastName = string.Empty;
                                }
                                if (requestsplit.Length > 19 && !string.IsNullOrEmpty(requestsplit[19]))
                                {
                                    string rqEMailId = Convert.ToString(requestsplit[19]).Trim();
                                    objTransactionRequest.EMailId = rqEMailId.Length > 4 ? rqEMailId.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.EMailId = string.Empty;
                                }
                                if (requestsplit.Length > 20 && !string.IsNullOrEmpty(requestsplit[20]))
                                {
                                    string rqDescription = Convert.ToString(requestsplit[20]).Trim();
                                    objTransactionRequest.Description = rqDescription.Length > 4 ? rqDescription.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.Description = string.Empty;
                                }
                                if (requestsplit.Length > 21 && !string.IsNullOrEmpty(requestsplit[21]))
                                {
                                    string rqCompanyName = Convert.ToString(requestsplit[21]).Trim();
                                    objTransactionRequest.CompanyName = rqCompanyName.Length > 4 ? rqCompanyName.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.CompanyName = string.Empty;
                                }
                                if (requestsplit.Length > 22 && !string.IsNullOrEmpty(requestsplit[22]))
                                {
                                    string rqLotoGeneration = Convert.ToString(requestsplit[22]).Trim();
                                    string rqAllowLotoGeneration = rqLotoGeneration.Length > 4 ? rqLotoGeneration.Substring(4).Trim() : string.Empty;
                                    // Here only exactly '0' turns loto generation off; 'false'
                                    // leaves it on, unlike the 102 branch, which also accepts
                                    // lowercase 'false'.
                                    if (rqAllowLotoGeneration.Equals("0"))
                                        objTransactionRequest.AllowLotoGeneration = false;
                                    else
                                        objTransactionRequest.AllowLotoGeneration = true;
                                }
                                else
                                {
                                    objTransactionRequest.AllowLotoGeneration = true;
                                }
                                if (requestsplit.Length > 23 && !string.IsNullOrEmpty(requestsplit[23]))
                                {
                                    string rqRestSaleCompletion = Convert.ToString(requestsplit[23]).Trim();
                                    // Rest sale completion, tip, server id, state and municipal
                                    // tax occupy positions 23 to 27 as in the 102 layout.
                                    objTransactionRequest.RestSaleCompletion = rqRestSaleCompletion.Length > 4 ? Convert.ToInt32(rqRestSaleCompletion.Substring(4).Trim()) : 0;
                                }
                                else
                                {
                                    objTransactionRequest.RestSaleCompletion = 0;
                                }
                                if (requestsplit.Length > 24 && !string.IsNullOrEmpty(requestsplit[24]))
                                {
                                    string rqTipAmount = Convert.ToString(requestsplit[24]).Trim();
                                    objTransactionRequest.TipAmount = rqTipAmount.Length > 4 ? Convert.ToDouble(rqTipAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.TipAmount = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 25 && !string.IsNullOrEmpty(requestsplit[25]))
                                {
                                    string rqServerId = Convert.ToString(requestsplit[25]).Trim();
                                    objTransactionRequest.ServerId = rqServerId.Length > 4 ? rqServerId.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ServerId = string.Empty;
                                }
                                if (requestsplit.Length > 26 && !string.IsNullOrEmpty(requestsplit[26]))
                                {
                                    string rqState = Convert.ToString(requestsplit[26]).Trim();
                                    objTransactionRequest.StateTax = rqState.Length > 4 ? Convert.ToDouble(rqState.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.StateTax = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 27 && !string.IsNullOrEmpty(requestsplit[27]))
                                {
                                    string rqMunicipal = Convert.ToString(requestsplit[27]).Trim();
                                    objTransactionRequest.MunicipalTax = rqMunicipal.Length > 4 ? Convert.ToDouble(rqMunicipal.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.MunicipalTax = Convert.ToDouble(0);
                                }
                                // Element 28 is skipped here too, and the service tax flag keeps
                                // the same rule: missing gives true, present gives true only for
                                // exactly '1'.
                                if (requestsplit.Length > 29 && !string.IsNullOrEmpty(requestsplit[29]))
                                {
                                    string rqAllowServiceTax = Convert.ToString(requestsplit[29]).Trim();
                                    string rqAllowServiceTaxType = rqAllowServiceTax.Length > 4 ? rqAllowServiceTax.Substring(4).Trim() : string.Empty;
                                    if (rqAllowServiceTaxType.Equals("0"))
                                        objTransactionRequest.AllowServiceTax = false;
                                    else if (rqAllowServiceTaxType.Equals("1"))
                                        objTransactionRequest.AllowServiceTax = true;
                                    else
                                        objTransactionRequest.AllowServiceTax = false;
                                }
                                else
                                {
                                    objTransactionRequest.AllowServiceTax = true;
                                }
                                if (requestsplit.Length > 30 && !string.IsNullOrEmpty(requestsplit[30]))
                                {
                                    string rqServiceTax = Convert.ToString(requestsplit[30]).Trim();
                                    objTransactionRequest.ServiceTax = rqServiceTax.Length > 4 ? Convert.ToDouble(rqServiceTax.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.ServiceTax = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 31 && !string.IsNullOrEmpty(requestsplit[31]))
                                {
                                    string rqManualTaxType = Convert.ToString(requestsplit[31]).Trim();
                                    objTransactionRequest.ManualTaxType = rqManualTaxType.Length > 4 ? rqManualTaxType.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ManualTaxType = string.Empty;
                                }
                                if (requestsplit.Length > 32 && !string.IsNullOrEmpty(requestsplit[32]))
                                {
                                    string rqNonTaxable1 = Convert.ToString(requestsplit[32]).Trim();
                                    // Non-taxable amounts occupy 32 to 35 directly as doubles;
                                    // descriptions and a fifth amount are not part of this layout.
                                    objTransactionRequest.NonTaxable1 = rqNonTaxable1.Length > 4 ? Convert.ToDouble(rqNonTaxable1.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable1 = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 33 && !string.IsNullOrEmpty(requestsplit[33]))
                                {
                                    string rqNonTaxable2 = Convert.ToString(requestsplit[33]).Trim();
                                    objTransactionRequest.NonTaxable2 = rqNonTaxable2.Length > 4 ? Convert.ToDouble(rqNonTaxable2.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable2 = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 34 && !string.IsNullOrEmpty(requestsplit[34]))
                                {
                                    string rqNonTaxable3 = Convert.ToString(requestsplit[34]).Trim();
                                    objTransactionRequest.NonTaxable3 = rqNonTaxable3.Length > 4 ? Convert.ToDouble(rqNonTaxable3.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable3 = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 35 && !string.IsNullOrEmpty(requestsplit[35]))
                                {
                                    string rqNonTaxable4 = Convert.ToString(requestsplit[35]).Trim();
                                    objTransactionRequest.NonTaxable4 = rqNonTaxable4.Length > 4 ? Convert.ToDouble(rqNonTaxable4.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else
                                {
                                    objTransactionRequest.NonTaxable4 = Convert.ToDouble(0);
                                }
                                if (requestsplit.Length > 36 && !string.IsNullOrEmpty(requestsplit[36]))
                                {
                                    string rqTalriVikRequesttype = Convert.ToString(requestsplit[36]).Trim();
                                    // The request type sits at element 36 in this layout, read as
                                    // an integer with 0 as the default.
                                    objTransactionRequest.TalriVikRequesttype = rqTalriVikRequesttype.Length > 4 ? Convert.ToInt32(rqTalriVikRequesttype.Substring(4).Trim()) : Convert.ToInt32(0);
                                }
                                else
                                {
                                    objTransactionRequest.TalriVikRequesttype = 0;
                                }
                                if (requestsplit.Length > 43 && !string.IsNullOrEmpty(requestsplit[43]))
                                {
                                    string rqActualCardType = Convert.ToString(requestsplit[43]).Trim();
                                    // Elements 37 to 42 are not read; the actual card type comes
                                    // from element 43.
                                    objTransactionRequest.ActualCardType = !string.IsNullOrEmpty(rqActualCardType) ? Convert.ToString(rqActualCardType.Substring(4).Trim()) : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.ActualCardType = string.Empty;
                                }

                                if (!string.IsNullOrEmpty(objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.TID))
                                {
                                    using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                    {
                                        var objDBUser = db.User.Where(x => x.CreditMerchantID == objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                        if (!Equals(objDBUser, null))
                                        {
                                            objTransactionRequest.UserID = objDBUser.UserId;
                                        }
                                        else
                                        {
                                            objDBUser = db.User.Where(x => x.DebitMerchantID == objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                            if (!Equals(objDBUser, null))
                                            {
                                                objTransactionRequest.UserID = objDBUser.UserId;
                                            }
                                        }
                                    }
                                }

                                // Assigned only when every step above succeeded, matching the
                                // other branches.
                                ParamObject = objTransactionRequest;
                                break;
                            }

                        case 113: //Global Bin 
                            // Global BIN: element 0 is the function code, 1 the user id kept as
                            // text, 2 the card number, 3 the merchant id and 4 the terminal id; a
                            // matching merchant/terminal pair replaces the user id with the
                            // matched user's id in text form.
                            GlobalBinRequest objGlobalBinRequest = new GlobalBinRequest();
                            int globalbincount = requestsplit.Length;

                            if (globalbincount > 0 && !string.IsNullOrEmpty(requestsplit[0]))
                            {
                                string rqFunctionCode = Convert.ToString(requestsplit[0]).Trim();
                                objGlobalBinRequest.FunctionCode = rqFunctionCode.Length > 4 ? Convert.ToInt32(rqFunctionCode.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objGlobalBinRequest.FunctionCode = 0;
                            }
                            if (globalbincount > 1 && !string.IsNullOrEmpty(requestsplit[1]))
                            {
                                string rqUID = Convert.ToString(requestsplit[1]).Trim();
                                // The user id is kept as received; no name-to-id lookup happens in
                                // this branch, unlike the transaction, fetch, report and merchant
                                // branches.
                                objGlobalBinRequest.userid = rqUID.Length > 4 ? rqUID.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objGlobalBinRequest.userid = string.Empty;
                            }
                            if (globalbincount > 2 && !string.IsNullOrEmpty(requestsplit[2]))
                            {
                                string rqCardNumber = Convert.ToString(requestsplit[2]).Trim();
                                // The card number is passed through as text; no BIN extraction or
                                // length check happens in this method.
                                objGlobalBinRequest.CardNumber = rqCardNumber.Length > 4 ? rqCardNumber.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objGlobalBinRequest.CardNumber = string.Empty;
                            }
                            if (globalbincount > 3 && !string.IsNullOrEmpty(requestsplit[3]))
                            {
                                string rqMID = Convert.ToString(requestsplit[3]).Trim();
                                objGlobalBinRequest.MerchantId = rqMID.Length > 4 ? rqMID.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objGlobalBinRequest.MerchantId = string.Empty;
                            }
                            if (globalbincount > 4 && !string.IsNullOrEmpty(requestsplit[4]))
                            {
                                string rqTID = Convert.ToString(requestsplit[4]).Trim();
                                objGlobalBinRequest.TerminalId = rqTID.Length > 4 ? rqTID.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objGlobalBinRequest.TerminalId = string.Empty;
                            }
                            // Both ids must be non-empty for the lookup; credit ids are tried
                            // first, then debit ids, and no match leaves the user id from element
                            // 1.
                            if (!string.IsNullOrEmpty(objGlobalBinRequest.MerchantId) && !string.IsNullOrEmpty(objGlobalBinRequest.TerminalId))
                            {
                                using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                {
                                    var objDBUser = db.User.Where(x => x.CreditMerchantID == objGlobalBinRequest.MerchantId && x.CreditTerminalID == objGlobalBinRequest.TerminalId).FirstOrDefault();
                                    if (!Equals(objDBUser, null))
                                    {
                                        objGlobalBinRequest.userid = Convert.ToString(objDBUser.UserId);
                                    }
                                    else
                                    {
                                        objDBUser = db.User.Where(x => x.DebitMerchantID == objGlobalBinRequest.MerchantId && x.DebitTerminalID == objGlobalBinRequest.TerminalId).FirstOrDefault();
                                        if (!Equals(objDBUser, null))
                                        {
                                            objGlobalBinRequest.userid = Convert.ToString(objDBUser.UserId);
                                        }
                                    }
                                }
                            }
                            ParamObject = objGlobalBinRequest;

                            break;

                        case 114: //Fetch List of Transactions based on SystemTrace 
                            // System trace list: same positions and merchant/terminal user
                            // resolution as the global BIN branch, filling a
                            // SystemTraceListRequest instead.
                            SystemTraceListRequest objSystemTraceList = new SystemTraceListRequest();
                            int systemtracelistcount = requestsplit.Length;

                            if (systemtracelistcount > 0 && !string.IsNullOrEmpty(requestsplit[0]))
                            {
                                string rqFunctionCode = Convert.ToString(requestsplit[0]).Trim();
                                objSystemTraceList.FunctionCode = rqFunctionCode.Length > 4 ? Convert.ToInt32(rqFunctionCode.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objSystemTraceList.FunctionCode = 0;
                            }
                            if (systemtracelistcount > 1 && !string.IsNullOrEmpty(requestsplit[1]))
                            {
                                string rqUID = Convert.ToString(requestsplit[1]).Trim();
                                objSystemTraceList.userid = rqUID.Length > 4 ? rqUID.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSystemTraceList.CardNumber = string.Empty;
                            }
                            if (systemtracelistcount > 2 && !string.IsNullOrEmpty(requestsplit[2]))
                            {
                                string rqCardNumber = Convert.ToString(requestsplit[2]).Trim();
                                // The card number is the lookup key this request carries besides
                                // user, merchant and terminal; it is stored as trimmed text.
                                objSystemTraceList.CardNumber = rqCardNumber.Length > 4 ? rqCardNumber.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSystemTraceList.CardNumber = string.Empty;
                            }
                            if (systemtracelistcount > 3 && !string.IsNullOrEmpty(requestsplit[3]))
                            {
                                string rqMID = Convert.ToString(requestsplit[3]).Trim();
                                objSystemTraceList.MerchantId = rqMID.Length > 4 ? rqMID.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSystemTraceList.MerchantId = string.Empty;
                            }
                            if (systemtracelistcount > 4 && !string.IsNullOrEmpty(requestsplit[4]))
                            {
                                string rqTID = Convert.ToString(requestsplit[4]).Trim();
                                objSystemTraceList.TerminalId = rqTID.Length > 4 ? rqTID.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSystemTraceList.TerminalId = string.Empty;
                            }
                            // The merchant/terminal lookup follows the same credit-then-debit
                            // order used throughout this method, replacing userid only on a match.
                            if (!string.IsNullOrEmpty(objSystemTraceList.MerchantId) && !string.IsNullOrEmpty(objSystemTraceList.TerminalId))
                            {
                                using (EMVTicketParadigmDataContext db = new EMVTicketParadigmDataContext())
                                {
                                    var objDBUser = db.User.Where(x => x.CreditMerchantID == objSystemTraceList.MerchantId && x.CreditTerminalID == objSystemTraceList.TerminalId).FirstOrDefault();
                                    if (!Equals(objDBUser, null))
                                    {
                                        objSystemTraceList.userid = Convert.ToString(objDBUser.UserId);
                                    }
                                    else
                                    {
                                        objDBUser = db.User.Where(x => x.DebitMerchantID == objSystemTraceList.MerchantId && x.DebitTerminalID == objSystemTraceList.TerminalId).FirstOrDefault();
                                        if (!Equals(objDBUser, null))
                                        {
                                            objSystemTraceList.userid = Convert.ToString(objDBUser.UserId);
                                        }
                                    }
                                }
                            }
                            ParamObject = objSystemTraceList;

                            break;
                        default:
                            // Any other function code throws with the InvalidFunctionCode resource
                            // text; the catch below logs it, so the caller sees null rather than
                            // the exception.
                            throw new Exception(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                    }
                }
                // The end trace is written only on the normal path; a request that throws gets an
                // error log entry instead of an end trace.
                GenericHandler.CreateFunctionEndTrace("FillData");
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; nothing is rethrown, so callers must check the
                // result for null before casting it.
                ErrorLogging.LogError(ex);
            }
            // The runtime type depends on the code: LogoutRequest for 201, LoginRequest for 101,
            // TransactionRequest for 102 and 501, Dictionary<string, string> for 105, 112 and 203,
            // GlobalBinRequest for 113 and SystemTraceListRequest for 114.
            return ParamObject;
        }
    }
}
