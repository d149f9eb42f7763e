/*
 * Takes a request string, either XML or a run of '&'-separated tags such as S01=value, and works
 * out its function code. It then fills an ElvibexRequest model field by field from the tag
 * positions and passes it to DLTransactionELVIBEX for authorization. Whether or not that succeeds,
 * it writes a LogDetails row with password or card values cut from the stored request. Tag
 * splitting needs a regex read from RetailResource.xml, which is found through the ResourcePath
 * app setting, so FillData and GetFunctionCode both reload that file on every call. The
 * ElvibexRequest and ElvibexResponse fields are filled by ref during authorization and read back
 * when logging, so they are shared state on each instance.
 */
using ElvibexCertification.DAL;
using ElvibexTalriVik.Model;
using ElvibexCertification.Utility;
using Com.Prirevia.Ips.Gcag.Properties;
using Resource1 = ElvibexCertification.Resource1;
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using ElvibexTalriVik.DAL;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Text;

namespace ElvibexTalriVik.Business
{
    /// <summary>
    /// Only ParseNSendRequest, IsElvibexTransaction, RemovePassword, RemoveCardInformation and
    /// ErrorFormatResponse need an instance. Every other member is static.
    /// </summary>
    public class BLTransactionELVIBEX
    {

        #region Version1(Legacy)
        /// <summary>
        /// Filled by the data layer through ref in ParseNSendRequest and copied into the log row.
        /// It keeps its last value between calls on the same instance. Inside this class the bare
        /// name ElvibexRequest in a 'new' expression still means the model type, not this field.
        /// </summary>
        string ElvibexRequest;
        /// <summary>
        /// Receives the response text from ElvibexAuthorization by ref. ParseNSendRequest copies it
        /// into LogDetails.ElvibexResponse, so it must be filled before the finally block reads it.
        /// </summary>
        string ElvibexResponse;
        /// <summary>
        /// Used to call specified dll method
        /// </summary>
        /// <param name="Requestdata">string Requestdata [as a parameter]</param>
        /// <returns>returns a string response</returns>
        public string ParseNSendRequest(string Requestdata)
        {
            // Starting as an empty string, not null, lets the finally block call IndexOf and Split
            // on it even when an exception is thrown before the data layer returns. In that case
            // Split gives one part, so the logged request is left unredacted.
            string output = string.Empty;
            ElvibexResponseField _ObjResponse = new ElvibexResponseField();
            var _TransactionRequest = new ElvibexRequest();
            DLTransactionELVIBEX _dl = new DLTransactionELVIBEX();
            try
            {

                // Runs before FillData so a request without a usable function code throws here and
                // never reaches the data layer. The finally block still logs it with an empty
                // response.
                int _FunctionCode = GetFunctionCode(Requestdata);
                // FillData builds the whole model from the tag positions and resolves the user id
                // through database lookups before anything is sent.
                _TransactionRequest = BLTransactionELVIBEX.FillData(Requestdata, _FunctionCode);
                // Returns the response string shown to the caller and, through the two ref
                // arguments, sets the instance fields that the log row records.
                output = _dl.ElvibexAuthorization(_TransactionRequest, ref ElvibexRequest, ref ElvibexResponse);
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace, and the finally block below still
                // runs first, so failed calls are logged too. If saving the log throws, that
                // exception replaces this one, as C# finally semantics require.
                throw;
            }
            finally
            {
                // A new LogDetails row and a new context are made for each call, so the log write
                // is a separate SaveChanges of its own, apart from anything the data layer saved.
                LogDetails _log = new LogDetails();
                using (ElvibexTicketEntities _MetaData = new ElvibexTicketEntities())
                {

                    // Takes the R01 value from the response: the text after "R01" plus one
                    // separator character, up to "&R02". For "R00=1&R01=APPROVED&R02=x",
                    // IndexOf("&R02") is 18, Substring(0,18) is "R00=1&R01=APPROVED", and
                    // Substring(6+4) gives "APPROVED". Both markers must sit past index 0, or
                    // Message stays unset.
                    if (output.IndexOf("&R02") > 0 && output.IndexOf("R01") > 0)
                        _log.Message = output.Substring(0, output.IndexOf("&R02")).Substring(output.IndexOf("R01") + 4);
                    // Same slicing on the request: for "S00=100&S01=user1&S02=5" the UserId
                    // becomes "user1". It is the raw S01 text, not the numeric id that FillData
                    // resolves.
                    if (Requestdata.IndexOf("&S02") > 0 && Requestdata.IndexOf("S01") > 0)
                        _log.UserId = Requestdata.Substring(0, Requestdata.IndexOf("&S02")).Substring(Requestdata.IndexOf("S01") + 4);
                    // The unredacted request is the default, so any response that is neither three
                    // parts nor more than twelve is logged exactly as received.
                    string BaseRequest = Requestdata;

                    // The number of '&' parts in the response decides which redaction is applied.
                    // A three-part response cuts the request at its last '='. Any response with
                    // more than twelve parts blanks the card-related tag values. Counts from four
                    // to twelve change nothing.
                    string[] OutputStrings = output.Split('&');
                    if (OutputStrings.Length == 3)
                    {
                        // RemovePassword drops everything from the last '=' onward, so the last
                        // tag's value never reaches the log table.
                        BaseRequest = RemovePassword(Requestdata);
                    }
                    else
                    {
                        if (OutputStrings.Length > 12)
                            BaseRequest = RemoveCardInformation(Requestdata);
                    }
                    // Only the log copy is changed. Requestdata itself and the returned output
                    // stay as they were.
                    _log.Request = BaseRequest;
                    _log.Response = output;
                    _log.ElvibexRequest = ElvibexRequest;
                    _log.ElvibexResponse = ElvibexResponse;
                    _log.UserId = Convert.ToString(_log.UserId);
                    _log.API_Name = "Elvibex";
                    // DateTime.Now records server local time, not UTC.
                    _log.DateTime = DateTime.Now;

                    _MetaData.LogDetails.Add(_log);
                    // Saves the single LogDetails row. The using block disposes the context even
                    // if SaveChanges throws.
                    _MetaData.SaveChanges();
                }
            }
            // Returned unchanged from the data layer. The R01 extraction and the redaction above
            // only affect what is logged.
            return output;
        }
        #endregion

        /// <summary>
        /// Used to check if particular SystemTrace and MerchantId exists in TransactionInfo table
        /// </summary>
        /// <param name="stan">int stan [as a parameter]</param>
        /// <param name="merchantId">string merchantId [as a parameter]</param>
        /// <returns>returns a bool</returns>
        public bool IsElvibexTransaction(int stan, string merchantId, string terminalId)
        {
            // Starts false, so the method reports false unless a matching row is found.
            bool result = false;
            using (ElvibexTicketEntities _ElvibexTicketEntities = new ElvibexTicketEntities())
            {
                // A row must match all three keys and have IsElvibex set. Only MerchantID is
                // projected, and because the filter requires it to equal merchantId, a match gives
                // a non-null value for any non-null merchantId. No match gives null from
                // FirstOrDefault.
                if (_ElvibexTicketEntities.TransactionInfo.Where(x => x.SystemTrace == stan && x.MerchantID == merchantId && x.TerminalID == terminalId && x.IsElvibex == true).Select(x => x.MerchantID).FirstOrDefault() != null)
                    result = true;
            }
            return result;
        }

        /// <summary>
        /// Keeps only the text before the last '=' in the request, dropping that '=' and the value
        /// after it.
        /// </summary>
        public string RemovePassword(string Request)
        {
            string replacedString = string.Empty;
            // For "S00=1&S01=u&S02=secret" the result is "S00=1&S01=u&S02". A request with no '='
            // makes LastIndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
            replacedString = Request.Substring(0, Request.LastIndexOf('='));

            return replacedString;
        }
        /// <summary>
        /// Used to remove the Track2Data, Track1Data, AID, ADL and PIN data values from the request
        /// </summary>
        /// <param name="Request">string Request [as a parameter]</param>
        /// <returns>returns a string</returns>
        public string RemoveCardInformation(string Request)
        {
            // Works on a copy, and each step below searches the string left by the step before,
            // because every cut shortens it and moves later positions.
            string replacedString = string.Empty;
            replacedString = Request;
            int positionTrackData = 0;
            int positionLastDarrow = 0;

            // Each step finds a tag marker such as "&S03=" and the next marker after it. It keeps
            // the first marker (position + 5 covers its five characters) and joins it to
            // everything from the second marker on, so the value in between is emptied.
            // "&S03=ABC&S04=12" becomes "&S03=&S04=12".
            positionTrackData = replacedString.IndexOf("&S03=");
            positionLastDarrow = replacedString.IndexOf("&S04=");

            // If either marker is missing, that value is left as it is. The step also relies on
            // the second marker coming after the first in the string.
            if (positionTrackData != -1 && positionLastDarrow != -1)
            {
                replacedString = replacedString.Substring(0, positionTrackData + 5) + replacedString.Substring(positionLastDarrow);
            }

            // S04 is searched again on the string already changed by the S03 step. That is why the
            // S03/S04 pair must run before the S04/S05 pair.
            positionTrackData = replacedString.IndexOf("&S04=");
            positionLastDarrow = replacedString.IndexOf("&S05=");

            if (positionTrackData != -1 && positionLastDarrow != -1)
            {
                replacedString = replacedString.Substring(0, positionTrackData + 5) + replacedString.Substring(positionLastDarrow);
            }

            // S06 is emptied up to S07, and the next step empties S07 up to S08. S05 is never
            // touched, so its value survives in the log.
            positionTrackData = replacedString.IndexOf("&S06=");
            positionLastDarrow = replacedString.IndexOf("&S07=");

            if (positionTrackData != -1 && positionLastDarrow != -1)
            {
                replacedString = replacedString.Substring(0, positionTrackData + 5) + replacedString.Substring(positionLastDarrow);
            }

            positionTrackData = replacedString.IndexOf("&S07=");
            positionLastDarrow = replacedString.IndexOf("&S08=");

            if (positionTrackData != -1 && positionLastDarrow != -1)
            {
                replacedString = replacedString.Substring(0, positionTrackData + 5) + replacedString.Substring(positionLastDarrow);
            }

            // The S12 value is emptied up to the S13 marker. A request with no S13 tag keeps its
            // S12 value.
            positionTrackData = replacedString.IndexOf("&S12=");
            positionLastDarrow = replacedString.IndexOf("&S13=");

            if (positionTrackData != -1 && positionLastDarrow != -1)
            {
                replacedString = replacedString.Substring(0, positionTrackData + 5) + replacedString.Substring(positionLastDarrow);
            }

            // The last pair empties S37 up to S38. Tags after S38 stay in the logged text.
            positionTrackData = replacedString.IndexOf("&S37=");
            positionLastDarrow = replacedString.IndexOf("&S38=");

            if (positionTrackData != -1 && positionLastDarrow != -1)
            {
                replacedString = replacedString.Substring(0, positionTrackData + 5) + replacedString.Substring(positionLastDarrow);
            }

            // Returns the changed copy. ParseNSendRequest uses it only for LogDetails.Request.
            return replacedString;
        }

        #region FormationLogicBasedOnType
        /// <summary>
        /// Used to fill the request from front end
        /// </summary>
        /// <param name="Request">string Request [as a parameter]</param>
        /// <param name="functionCode">int functionCode [IP/JNI]</param>
        /// <returns>returns a object type of ElvibexRequest class</returns>

        #region CommonFormationMethod

        public static ElvibexRequest FillData(string Request, int functionCode)
        {
            // Three objects are filled side by side: the request model, plus verification and
            // national data objects that are attached to it near the end, after the ICC name
            // parsing has had a chance to change them.
            ElvibexTalriVik.Model.ElvibexRequest objTransactionRequest = new ElvibexTalriVik.Model.ElvibexRequest();
            VerificationInformation verificationInformation = new VerificationInformation();
            AdditionalData_National adInfo = new AdditionalData_National();

            // The tag regex comes from RetailResource.xml on each call. If the key is absent,
            // GetResourceValue returns null and Regex.IsMatch inside the split throws
            // ArgumentNullException.
            string regExpString = GetResourceValue("Regex_RequestResponseTag");
            // Each entry holds one tag, and fields are read by position in this array, not by tag
            // name. If a tag is left out, every later field shifts down one index. A request with
            // no '&' gives an empty array, so every field below takes its default.
            string[] _arrOfRequestText = SplitTagOnSeperator(Request, '&', regExpString);

            try
            {
                // Every field below uses the same pattern: trim the entry, and if it is longer
                // than four characters, drop the first four (a prefix such as "S00=") and trim
                // again. Otherwise the field is set to empty or zero. "S00= 100 " yields "100".
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 0 && !string.IsNullOrEmpty(_arrOfRequestText[0]))
                {
                    string txtFunctionCode = Convert.ToString(_arrOfRequestText[0]).Trim();
                    objTransactionRequest.FunctionCode = txtFunctionCode.Length > 4 ? txtFunctionCode.Substring(4).Trim() : string.Empty;
                    // Function code "204" is replaced with the Resource1.FunctionCode100 value
                    // before anything else reads it.
                    if (objTransactionRequest.FunctionCode == "204")
                    {
                        objTransactionRequest.FunctionCode = Resource1.FunctionCode100;
                    }
                }
                else
                {
                    // With no first entry, the code falls back to Resource1.Zero rather than an
                    // empty string.
                    objTransactionRequest.FunctionCode = Resource1.Zero;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 1 && !string.IsNullOrEmpty(_arrOfRequestText[1]))
                {
                    string txtUserid = Convert.ToString(_arrOfRequestText[1]).Trim();
                    // The user id accepts either a number or a user name.
                    string userIdParameter =txtUserid.Length > 4 ? txtUserid.Substring(4).Trim() : string.Empty;
                    if(!string.IsNullOrEmpty(userIdParameter))
                    {
                        // An all-digit value is used as the id directly. Digits beyond Int32 range
                        // make Convert.ToInt32 throw OverflowException, which is logged and
                        // rethrown by the catch below.
                        if (userIdParameter.All(char.IsDigit))
                        {
                            objTransactionRequest.Userid = Convert.ToInt32(userIdParameter);
                        }
                        else
                        {
                            using (var _ctx = new ElvibexTicketEntities())
                            {
                                // A name is matched case-insensitively against active users only.
                                // If no user is found, Userid becomes 0 rather than staying unset.
                                var user = _ctx.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                objTransactionRequest.Userid = object.Equals(user, null) ? 0 : user.UserId;
                            }
                        }
                    }
                }
                else
                {

                    objTransactionRequest.Userid = 0;
                }
                #region Formation of Credit Sale Request from front end

                string MID = string.Empty;
                string TID = string.Empty;
                // Entries 43 and 44 are read here as merchant and terminal ids. Entry 43 is read
                // again later as the SE number, and entry 44 as the card acceptor terminal id.
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 43 && !string.IsNullOrEmpty(_arrOfRequestText[43]))
                {
                    string txtUserid = Convert.ToString(_arrOfRequestText[43]).Trim();
                    MID = txtUserid.Length > 4 ? txtUserid.Substring(4).Trim() : string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 44 && !string.IsNullOrEmpty(_arrOfRequestText[44]))
                {
                    string txtUserid = Convert.ToString(_arrOfRequestText[44]).Trim();
                    TID = txtUserid.Length > 4 ? txtUserid.Substring(4).Trim() : string.Empty;
                }
                // When both ids are present, a user whose credit merchant/terminal pair matches
                // takes precedence. If there is none, the debit pair is tried. If neither matches,
                // the id from entry 1 is kept. This result can still be replaced by the lookup at
                // the end of the method.
                if (!string.IsNullOrEmpty(MID) && !string.IsNullOrEmpty(TID))
                {
                    using (var _ctx = new ElvibexTicketEntities())
                    {
                        var user = _ctx.User.Where(x => x.CreditMerchantID == MID && x.CreditTerminalID == TID).FirstOrDefault();
                        if (!object.Equals(user, null))
                        {
                            objTransactionRequest.Userid = user.UserId;
                        }
                        else
                        {
                            user = _ctx.User.Where(x => x.DebitMerchantID == MID && x.DebitTerminalID == TID).FirstOrDefault();
                            if (!object.Equals(user, null))
                            {
                                objTransactionRequest.Userid = user.UserId;
                            }
                        }
                    }
                }

                if (_arrOfRequestText != null && _arrOfRequestText.Length > 2 && !string.IsNullOrEmpty(_arrOfRequestText[2]))
                {
                    string txtTransactionAmount = Convert.ToString(_arrOfRequestText[2]).Trim();
                    // The amount stays a string and is copied unchanged into three properties, so
                    // no numeric check happens here.
                    objTransactionRequest.TransactionAmount = txtTransactionAmount.Length > 4 ? txtTransactionAmount.Substring(4).Trim() : string.Empty;
                    objTransactionRequest.RequestTransactionAmount = Convert.ToString(objTransactionRequest.TransactionAmount);
                    objTransactionRequest.AmountOfTransaction = Convert.ToString(objTransactionRequest.TransactionAmount);

                }
                else
                {
                    objTransactionRequest.TransactionAmount = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 3 && !string.IsNullOrEmpty(_arrOfRequestText[3]))
                {
                    string txtPrimaryAccountNumber = Convert.ToString(_arrOfRequestText[3]).Trim();
                    // Entries 3 to 7 hold the account number, expiry date, card type, CVV and
                    // Track 2 data. Each is stored as plain trimmed text.
                    objTransactionRequest.PrimaryAccountNumber = txtPrimaryAccountNumber.Length > 4 ? txtPrimaryAccountNumber.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.PrimaryAccountNumber = string.Empty;
                }

                if (_arrOfRequestText != null && _arrOfRequestText.Length > 4 && !string.IsNullOrEmpty(_arrOfRequestText[4]))
                {
                    string txtCardExpirationDate = Convert.ToString(_arrOfRequestText[4]).Trim();
                    objTransactionRequest.CardExpirationDate = txtCardExpirationDate.Length > 4 ? txtCardExpirationDate.Substring(4).Trim() : string.Empty;
                }
                else
                {
                    objTransactionRequest.CardExpirationDate = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 5 && !string.IsNullOrEmpty(_arrOfRequestText[5]))
                {
                    string txtCardType = Convert.ToString(_arrOfRequestText[5]).Trim();
                    objTransactionRequest.CardType = txtCardType.Length > 4 ? txtCardType.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.CardType = string.Empty;

                }

                if (_arrOfRequestText != null && _arrOfRequestText.Length > 6 && !string.IsNullOrEmpty(_arrOfRequestText[6]))
                {
                    string txtCardCVV = Convert.ToString(_arrOfRequestText[6]).Trim();
                    objTransactionRequest.CardCVV = txtCardCVV.Length > 4 ? txtCardCVV.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.CardCVV = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 7 && !string.IsNullOrEmpty(_arrOfRequestText[7]))
                {
                    string txtTrack2Data = Convert.ToString(_arrOfRequestText[7]).Trim();
                    objTransactionRequest.Track2Data = txtTrack2Data.Length > 4 ? txtTrack2Data.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.Track2Data = string.Empty;
                }


                if (_arrOfRequestText != null && _arrOfRequestText.Length > 8 && !string.IsNullOrEmpty(_arrOfRequestText[8]))
                {
                    string txtSystemTraceAuditNumber = Convert.ToString(_arrOfRequestText[8]).Trim();
                    string SystraceNo = Convert.ToString(txtSystemTraceAuditNumber.Substring(4).Trim());
                    // The system trace audit number is kept as text, and a missing entry gives an
                    // empty string, not zero.
                    objTransactionRequest.SystemTraceAuditNumber = txtSystemTraceAuditNumber.Length > 4 ? txtSystemTraceAuditNumber.Substring(4).Trim() : string.Empty;
                }
                else
                {
                    objTransactionRequest.SystemTraceAuditNumber = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 9 && !string.IsNullOrEmpty(_arrOfRequestText[9]))
                {
                    string txtMessageTypeIdentifier = Convert.ToString(_arrOfRequestText[9]).Trim();
                    string MessageTypeId = txtMessageTypeIdentifier.Length > 4 ? txtMessageTypeIdentifier.Substring(4).Trim() : string.Empty;
                    // Entry 9 picks the message type: Resource1.One maps to
                    // MessageTypeIdentifier1100, Resource1.Two to MessageTypeIdentifier1420, and
                    // any other non-empty value to MessageTypeRefund. A missing entry leaves it
                    // empty, and the ProcessingCode choice further down depends on this result.
                    if (MessageTypeId == Resource1.One)
                    {
                        objTransactionRequest.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1100;
                    }
                    else if (MessageTypeId == Resource1.Two)
                    {
                        objTransactionRequest.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1420;
                    }
                    else
                    {
                        objTransactionRequest.MessageTypeIdentifier = Resource1.MessageTypeRefund;
                    }

                }
                else
                {
                    objTransactionRequest.MessageTypeIdentifier = string.Empty;
                }

                //For PIN BLOCK Sale Request and Refund Request
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 12 && !string.IsNullOrEmpty(_arrOfRequestText[12]))
                {
                    string txtPinData = Convert.ToString(_arrOfRequestText[12]).Trim();
                    objTransactionRequest.PinData = txtPinData.Length > 4 ? txtPinData.Substring(4).Trim() : string.Empty;
                }
                else
                {
                    objTransactionRequest.PinData = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 13 && !string.IsNullOrEmpty(_arrOfRequestText[13]))
                {
                    string txtCashbackAmount = Convert.ToString(_arrOfRequestText[13]).Trim();
                    objTransactionRequest.CashbackAmount = txtCashbackAmount.Length > 4 ? Convert.ToDouble(txtCashbackAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                }
                else
                {
                    objTransactionRequest.CashbackAmount = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 14 && !string.IsNullOrEmpty(_arrOfRequestText[14]))
                {
                    string txtSMID = Convert.ToString(_arrOfRequestText[14]).Trim();
                    objTransactionRequest.SMID = txtSMID.Length > 4 ? txtSMID.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.SMID = string.Empty;
                }
                //For ApprovalCode
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 15 && !string.IsNullOrEmpty(_arrOfRequestText[15]))
                {
                    string txtApprovalCode = Convert.ToString(_arrOfRequestText[15]).Trim();
                    objTransactionRequest.ApprovalCode = txtApprovalCode.Length > 4 ? txtApprovalCode.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.ApprovalCode = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 16 && !string.IsNullOrEmpty(_arrOfRequestText[16]))
                {
                    string txtInvoiceNumberOutput = Convert.ToString(_arrOfRequestText[16]).Trim();
                    objTransactionRequest.InvoiceNumber = txtInvoiceNumberOutput.Length > 4 ? txtInvoiceNumberOutput.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.InvoiceNumber = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 17 && !string.IsNullOrEmpty(_arrOfRequestText[17]))
                {
                    string txtCmFirstName = Convert.ToString(_arrOfRequestText[17]).Trim();
                    // These names come from entries 17 and 18, but whenever ICC data is present,
                    // the ICC parsing further down overwrites them.
                    verificationInformation.CmFirstName = txtCmFirstName.Length > 4 ? txtCmFirstName.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    verificationInformation.CmFirstName = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 18 && !string.IsNullOrEmpty(_arrOfRequestText[18]))
                {
                    string txtCmLastName = Convert.ToString(_arrOfRequestText[18]).Trim();
                    verificationInformation.CmLastName = txtCmLastName.Length > 4 ? txtCmLastName.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    verificationInformation.CmLastName = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 19 && !string.IsNullOrEmpty(_arrOfRequestText[19]))
                {
                    string txtCustomerEmail = Convert.ToString(_arrOfRequestText[19]).Trim();
                    adInfo.CustomerEmail = txtCustomerEmail.Length > 4 ? txtCustomerEmail.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    adInfo.CustomerEmail = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 22 && !string.IsNullOrEmpty(_arrOfRequestText[22]))
                {
                    string txtAllowLotoGeneration = Convert.ToString(_arrOfRequestText[22]).Trim();

                    // Only the exact text "0" turns loto generation off. Any other value, and a
                    // missing entry, leave it on.
                    if ((txtAllowLotoGeneration.Length > 4 ? txtAllowLotoGeneration.Substring(4).Trim() : string.Empty).Equals("0"))
                    {
                        objTransactionRequest.AllowLotoGeneration = false;
                    }
                    else
                    {
                        objTransactionRequest.AllowLotoGeneration = true;
                    }

                }
                else
                {
                    objTransactionRequest.AllowLotoGeneration = true;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length >  23 && !string.IsNullOrEmpty(_arrOfRequestText[23]))
                {
                    string txtIsRestSaleCompletion = Convert.ToString(_arrOfRequestText[23]).Trim();
                    // An entry longer than four characters must hold an integer, or
                    // Convert.ToInt32 throws.
                    objTransactionRequest.RestSaleCompletion = txtIsRestSaleCompletion.Length > 4 ? Convert.ToInt32(txtIsRestSaleCompletion.Substring(4).Trim()) : 0;

                }
                else
                {
                    objTransactionRequest.RestSaleCompletion = 0;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 24 && !string.IsNullOrEmpty(_arrOfRequestText[24]))
                {
                    string txtTipAmount = Convert.ToString(_arrOfRequestText[24]).Trim();
                    objTransactionRequest.TipAmount = txtTipAmount.Length > 4 ? Convert.ToDouble(txtTipAmount.Substring(4).Trim()) : Convert.ToDouble(0);

                }
                else
                {
                    objTransactionRequest.TipAmount = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 25 && !string.IsNullOrEmpty(_arrOfRequestText[25]))
                {
                    string txtServerId = Convert.ToString(_arrOfRequestText[25]).Trim();
                    objTransactionRequest.ServerId = txtServerId.Length > 4 ? txtServerId.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.ServerId = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 26 && !string.IsNullOrEmpty(_arrOfRequestText[26]))
                {
                    string txtStateTax = Convert.ToString(_arrOfRequestText[26]).Trim();
                    objTransactionRequest.StateTax = txtStateTax.Length > 4 ? Convert.ToDouble(txtStateTax.Substring(4).Trim()) : Convert.ToDouble(0);

                }
                else
                {
                    objTransactionRequest.StateTax = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 27 && !string.IsNullOrEmpty(_arrOfRequestText[27]))
                {
                    string txtMunicipalTax = Convert.ToString(_arrOfRequestText[27]).Trim();
                    objTransactionRequest.MunicipalTax = txtMunicipalTax.Length > 4 ? Convert.ToDouble(txtMunicipalTax.Substring(4).Trim()) : Convert.ToDouble(0);

                }
                else
                {
                    objTransactionRequest.MunicipalTax = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 29 && !string.IsNullOrEmpty(_arrOfRequestText[29]))
                {
                    string txtAllowServiceTax = Convert.ToString(_arrOfRequestText[29]).Trim();
                    string Varriable8 = txtAllowServiceTax.Length > 4 ? txtAllowServiceTax.Substring(4).Trim() : string.Empty;
                    // Here "0" and any unknown text both give false and only "1" gives true. A
                    // missing entry gives true, so leaving the tag out is not the same as sending
                    // an empty or odd value.
                    if (Varriable8.Equals("0"))
                    {
                        objTransactionRequest.AllowServiceTax = false;
                    }
                    else if (Varriable8.Equals("1"))
                    {
                        objTransactionRequest.AllowServiceTax = true;
                    }
                    else
                    {
                        objTransactionRequest.AllowServiceTax = false;
                    }


                }
                else
                {
                    objTransactionRequest.AllowServiceTax = true;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 30 && !string.IsNullOrEmpty(_arrOfRequestText[30]))
                {
                    string txtServiceTax = Convert.ToString(_arrOfRequestText[30]).Trim();
                    objTransactionRequest.ServiceTax = txtServiceTax.Length > 4 ? Convert.ToDouble(txtServiceTax.Substring(4).Trim()) : Convert.ToDouble(0);

                }
                else
                {
                    objTransactionRequest.ServiceTax = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 31 && !string.IsNullOrEmpty(_arrOfRequestText[31]))
                {
                    string txtManualTaxType = Convert.ToString(_arrOfRequestText[31]).Trim();
                    objTransactionRequest.ManualTaxType = txtManualTaxType.Length > 4 ? txtManualTaxType.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.ManualTaxType = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 32 && !string.IsNullOrEmpty(_arrOfRequestText[32]))
                {
                    string txtNonTaxable1desc = Convert.ToString(_arrOfRequestText[32]).Trim();
                    objTransactionRequest.NonTaxable1desc = txtNonTaxable1desc.Length > 4 ? txtNonTaxable1desc.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.NonTaxable1desc = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 33 && !string.IsNullOrEmpty(_arrOfRequestText[33]))
                {
                    string txtNonTaxable1 = Convert.ToString(_arrOfRequestText[33]).Trim();
                    objTransactionRequest.NonTaxable1 = txtNonTaxable1.Length > 4 ? Convert.ToDouble(txtNonTaxable1.Substring(4).Trim()) : Convert.ToDouble(0);

                }
                else
                {
                    objTransactionRequest.NonTaxable1 = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 34 && !string.IsNullOrEmpty(_arrOfRequestText[34]))
                {
                    string txtNonTaxable2desc = Convert.ToString(_arrOfRequestText[34]).Trim();
                    objTransactionRequest.NonTaxable2desc = txtNonTaxable2desc.Length > 4 ? txtNonTaxable2desc.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.NonTaxable2desc = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 35 && !string.IsNullOrEmpty(_arrOfRequestText[35]))
                {
                    string txtNonTaxable2 = Convert.ToString(_arrOfRequestText[35]).Trim();
                    objTransactionRequest.NonTaxable2 = txtNonTaxable2.Length > 4 ? Convert.ToDouble(txtNonTaxable2.Substring(4).Trim()) : Convert.ToDouble(0);

                }
                else
                {
                    objTransactionRequest.NonTaxable2 = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 36 && !string.IsNullOrEmpty(_arrOfRequestText[36]))
                {
                    string txtNonTaxable3desc = Convert.ToString(_arrOfRequestText[36]).Trim();
                    objTransactionRequest.NonTaxable3desc = txtNonTaxable3desc.Length > 4 ? txtNonTaxable3desc.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.NonTaxable3desc = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 37 && !string.IsNullOrEmpty(_arrOfRequestText[37]))
                {
                    string txtNonTaxable3 = Convert.ToString(_arrOfRequestText[37]).Trim();
                    objTransactionRequest.NonTaxable3 = txtNonTaxable3.Length > 4 ? Convert.ToDouble(txtNonTaxable3.Substring(4).Trim()) : Convert.ToDouble(0);

                }
                else
                {
                    objTransactionRequest.NonTaxable3 = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 38 && !string.IsNullOrEmpty(_arrOfRequestText[38]))
                {
                    string txtNonTaxable4desc = Convert.ToString(_arrOfRequestText[38]).Trim();
                    objTransactionRequest.NonTaxable4desc = txtNonTaxable4desc.Length > 4 ? txtNonTaxable4desc.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.NonTaxable4desc = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 39 && !string.IsNullOrEmpty(_arrOfRequestText[39]))
                {
                    string txtNonTaxable4 = Convert.ToString(_arrOfRequestText[39]).Trim();
                    objTransactionRequest.NonTaxable4 = txtNonTaxable4.Length > 4 ? Convert.ToDouble(txtNonTaxable4.Substring(4).Trim()) : Convert.ToDouble(0);

                }
                else
                {
                    objTransactionRequest.NonTaxable4 = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 40 && !string.IsNullOrEmpty(_arrOfRequestText[40]))
                {
                    string txtNonTaxable5desc = Convert.ToString(_arrOfRequestText[40]).Trim();
                    objTransactionRequest.NonTaxable5desc = txtNonTaxable5desc.Length > 4 ? txtNonTaxable5desc.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.NonTaxable5desc = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 41 && !string.IsNullOrEmpty(_arrOfRequestText[41]))
                {
                    string txtNonTaxable5 = Convert.ToString(_arrOfRequestText[41]).Trim();
                    objTransactionRequest.NonTaxable5 = txtNonTaxable5.Length > 4 ? Convert.ToDouble(txtNonTaxable5.Substring(4).Trim()) : Convert.ToDouble(0);

                }
                else
                {
                    objTransactionRequest.NonTaxable5 = Convert.ToDouble(0);
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 42 && !string.IsNullOrEmpty(_arrOfRequestText[42]))
                {
                    string txtTalriVikRequesttype = Convert.ToString(_arrOfRequestText[42]).Trim();
                    // The request type is parsed as an integer. Four characters or fewer give 0.
                    objTransactionRequest.TalriVikRequesttype = txtTalriVikRequesttype.Length > 4 ? Convert.ToInt32(txtTalriVikRequesttype.Substring(4).Trim()) : Convert.ToInt32(0);

                }
                else
                {
                    objTransactionRequest.TalriVikRequesttype = 0;
                }
                // Entry 43 is read a second time, now as the SE number. The card acceptor id is
                // then looked up for the user id resolved so far, so this block must stay after
                // the user lookups above.
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 43 && !string.IsNullOrEmpty(_arrOfRequestText[43]))
                {
                    string txtSENumber = Convert.ToString(_arrOfRequestText[43]).Trim();
                    objTransactionRequest.SENumber = txtSENumber.Length > 4 ? txtSENumber.Substring(4).Trim() : string.Empty;

                    using (var _ctx = new ElvibexTicketEntities())
                    {
                        var seInfo = _ctx
                            .TelnoTorInfo
                            .Where(x => x.UserID == objTransactionRequest.Userid)
                            .Select(x => new
                            {
                                SENumber = x.Merchant_SE_Number,
                                IndustrySENumber = x.Merchant_Industry_SE_Number,
                                SellerId = x.ELVIBEX_Seller_ID
                            })
                            .FirstOrDefault();
                        // The merchant SE number is used if it is non-empty. Otherwise the
                        // industry SE number is used, even if that one is empty. With no
                        // TelnoTorInfo row for the user, CardAcceptorIdCode is not set.
                        if (seInfo != null && !string.IsNullOrEmpty(seInfo.SENumber))
                        {
                            objTransactionRequest.CardAcceptorIdCode = seInfo.SENumber;
                        }
                        else if (seInfo != null)
                        {
                            objTransactionRequest.CardAcceptorIdCode = seInfo.IndustrySENumber;
                        }
                    }
                }
                else
                {
                    objTransactionRequest.SENumber = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 44 && !string.IsNullOrEmpty(_arrOfRequestText[44]))
                {
                    string txtCardAcceptorTerminalId = Convert.ToString(_arrOfRequestText[44]).Trim();
                    objTransactionRequest.CardAcceptorTerminalId = txtCardAcceptorTerminalId.Length > 4 ? txtCardAcceptorTerminalId.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.CardAcceptorTerminalId = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 45 && !string.IsNullOrEmpty(_arrOfRequestText[45]))
                {
                    string txtDeviceModel = Convert.ToString(_arrOfRequestText[45]).Trim();
                    objTransactionRequest.DeviceModel = txtDeviceModel.Length > 4 ? txtDeviceModel.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.DeviceModel = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 46 && !string.IsNullOrEmpty(_arrOfRequestText[46]))
                {
                    string txtDeviceSerialNo = Convert.ToString(_arrOfRequestText[46]).Trim();
                    objTransactionRequest.DeviceSerialNo = txtDeviceSerialNo.Length > 4 ? txtDeviceSerialNo.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.DeviceSerialNo = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 47 && !string.IsNullOrEmpty(_arrOfRequestText[47]))
                {
                    string txtActualCardType = Convert.ToString(_arrOfRequestText[47]).Trim();
                    objTransactionRequest.ActualCardType = (!string.IsNullOrEmpty(txtActualCardType)) ? Convert.ToString(txtActualCardType.Substring(4).Trim()) : string.Empty;
                }
                else
                {
                    objTransactionRequest.ActualCardType = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 48 && !string.IsNullOrEmpty(_arrOfRequestText[48]))
                {
                    string txtIccRelatedDataStr = Convert.ToString(_arrOfRequestText[48]).Trim();
                    objTransactionRequest.IccRelatedDataStr = (!string.IsNullOrEmpty(txtIccRelatedDataStr)) ? Convert.ToString(txtIccRelatedDataStr.Substring(4).Trim()) : string.Empty;

                }
                else
                {
                    objTransactionRequest.IccRelatedDataStr = string.Empty;
                }
                // The card holder name is taken from the ICC hex string by splitting on the tag
                // text "5f20", ignoring case. Only the part after the first occurrence is read.
                if (!string.IsNullOrEmpty(objTransactionRequest.IccRelatedDataStr))
                {
                    string[] strIccRelatedData = Regex.Split(objTransactionRequest.IccRelatedDataStr, "5f20", RegexOptions.IgnoreCase);

                    if (strIccRelatedData.Length > 1)
                    {
                        // For a part starting with "0A" followed by 20 hex digits, the length is
                        // 0x0A = 10, so Substring(2, 20) passes 10 bytes to ConvertHexToAscii.
                        int length = Convert.ToInt32(strIccRelatedData[1].Substring(0, 2), 16); // extracting the length of the card holder name
                        string nameArray = GenericHandler.ConvertHexToAscii(strIccRelatedData[1].Substring(2, length * 2)); // extracting the card holder name and convering it into ASCII array
                        // A name in "LAST/FIRST" form is split at the slash: "DOE/JANE " gives
                        // first name "JANE" and last name "DOE". A name without a slash goes whole
                        // into the first name, and the last name keeps whatever entry 18 gave.
                        if (nameArray.Contains("/"))
                        {
                            string[] names = Regex.Split(nameArray, "/", RegexOptions.IgnoreCase);
                            verificationInformation.CmFirstName = names[1].Trim();
                            verificationInformation.CmLastName = names[0].Trim();
                        }
                        else
                        {
                            verificationInformation.CmFirstName = nameArray;
                        }
                    }
                    else
                    {
                        // If ICC data is present but has no "5f20", both names are cleared, which
                        // throws away any names from entries 17 and 18.
                        verificationInformation.CmFirstName = "";
                        verificationInformation.CmLastName = "";
                    }
                }
                // Entry 49 replaces the card type read from entry 5. If entry 49 is missing,
                // CardType is set to empty even when entry 5 gave a value.
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 49 && !string.IsNullOrEmpty(_arrOfRequestText[49]))
                {
                    string txtCardType = Convert.ToString(_arrOfRequestText[49]).Trim();
                    objTransactionRequest.CardType = txtCardType.Length > 4 ? txtCardType.Substring(4).Trim() : string.Empty;
                    // A case-insensitive "mag_swipe" with no Track 2 data is stored as "keyed". An
                    // empty value after the prefix is also turned into "keyed".
                    if (objTransactionRequest.CardType.ToLower() == "mag_swipe" && string.IsNullOrEmpty(objTransactionRequest.Track2Data))
                    {
                        objTransactionRequest.CardType = "keyed";
                    }
                    if (string.IsNullOrEmpty(objTransactionRequest.CardType))
                    {
                        objTransactionRequest.CardType = "keyed";
                    }
                }
                else
                {
                    objTransactionRequest.CardType = string.Empty;
                }

                if (_arrOfRequestText != null && _arrOfRequestText.Length > 50 && !string.IsNullOrEmpty(_arrOfRequestText[50]))
                {
                    string txtAID = Convert.ToString(_arrOfRequestText[50]).Trim();
                    // Entries 50 to 54 are stored as plain text: AID, application label, IAD, TVR
                    // and TSI.
                    objTransactionRequest.AID = txtAID.Length > 4 ? txtAID.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.AID = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 51 && !string.IsNullOrEmpty(_arrOfRequestText[51]))
                {
                    string txtApplabel = Convert.ToString(_arrOfRequestText[51]).Trim();
                    objTransactionRequest.APPLabel = txtApplabel.Length > 4 ? txtApplabel.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.APPLabel = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 52 && !string.IsNullOrEmpty(_arrOfRequestText[52]))
                {
                    string txtIad = Convert.ToString(_arrOfRequestText[52]).Trim();
                    objTransactionRequest.IAD = txtIad.Length > 4 ? txtIad.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.IAD = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 53 && !string.IsNullOrEmpty(_arrOfRequestText[53]))
                {
                    string txtTvr = Convert.ToString(_arrOfRequestText[53]).Trim();
                    objTransactionRequest.TVR = txtTvr.Length > 4 ? txtTvr.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.TVR = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 54 && !string.IsNullOrEmpty(_arrOfRequestText[54]))
                {
                    string txtTsi = Convert.ToString(_arrOfRequestText[54]).Trim();
                    objTransactionRequest.TSI = txtTsi.Length > 4 ? txtTsi.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.TSI = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 55 && !string.IsNullOrEmpty(_arrOfRequestText[55]))
                {
                    string txtPinFlag = Convert.ToString(_arrOfRequestText[55]).Trim();
                    // The PIN flag must be an integer when present. Four characters or fewer give
                    // 0.
                    objTransactionRequest.PinFlag = txtPinFlag.Length > 4 ? Convert.ToInt32(txtPinFlag.Substring(4).Trim()) : 0;

                }
                else
                {
                    objTransactionRequest.PinFlag = 0;
                }

                if (_arrOfRequestText != null && _arrOfRequestText.Length > 56 && !string.IsNullOrEmpty(_arrOfRequestText[56]))
                {
                    string txtDevicetype = Convert.ToString(_arrOfRequestText[56]).Trim();
                    objTransactionRequest.DeviceType = txtDevicetype.Length > 4 ? txtDevicetype.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.DeviceType = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 57 && !string.IsNullOrEmpty(_arrOfRequestText[57]))
                {
                    string txtRequestType = Convert.ToString(_arrOfRequestText[57]).Trim();
                    objTransactionRequest.RequestType = txtRequestType.Length > 4 ? txtRequestType.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.RequestType = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 58 && !string.IsNullOrEmpty(_arrOfRequestText[58]))
                {
                    string txtTrack1Data = Convert.ToString(_arrOfRequestText[58]).Trim();
                    objTransactionRequest.Track1Data = txtTrack1Data.Length > 4 ? txtTrack1Data.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.Track1Data = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 59 && !string.IsNullOrEmpty(_arrOfRequestText[59]))
                {
                    string txtSecurityRelatedControlInformation = Convert.ToString(_arrOfRequestText[59]).Trim();
                    objTransactionRequest.SecurityRelatedControlInformation = txtSecurityRelatedControlInformation.Length > 4 ? txtSecurityRelatedControlInformation.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.SecurityRelatedControlInformation = string.Empty;
                }
                // Entry 60 only switches the processing code on. Its text is never read. The code
                // depends on the message type already chosen from entry 9:
                // MessageTypeIdentifier1100 gets ProcessingCode004000, and anything else,
                // including empty, gets ProcessingCode024000.
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 60 && !string.IsNullOrEmpty(_arrOfRequestText[60]))
                {
                    if (objTransactionRequest.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1100)
                    {
                        objTransactionRequest.ProcessingCode = Resource1.ProcessingCode004000;
                    }
                    else
                    {
                        objTransactionRequest.ProcessingCode = Resource1.ProcessingCode024000;
                    }
                }
                else
                {
                    objTransactionRequest.ProcessingCode = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 61 && !string.IsNullOrEmpty(_arrOfRequestText[61]))
                {
                    string txtIsReAuthAllowed = Convert.ToString(_arrOfRequestText[61]).Trim();
                    string Varriable6 = txtIsReAuthAllowed.Length > 4 ? txtIsReAuthAllowed.Substring(4).Trim() : string.Empty;
                    // Only "1" allows re-authorization. "0", any other text and a missing entry
                    // all give false.
                    if (Varriable6.Equals("0"))
                    {
                        objTransactionRequest.IsReAuthAllowed = false;
                    }
                    else if (Varriable6.Equals("1"))
                    {
                        objTransactionRequest.IsReAuthAllowed = true;
                    }
                    else
                    {
                        objTransactionRequest.IsReAuthAllowed = false;
                    }

                }
                else
                {
                    objTransactionRequest.IsReAuthAllowed = false;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 74 && !string.IsNullOrEmpty(_arrOfRequestText[74]))
                {
                    string txtSessionPINKey = Convert.ToString(_arrOfRequestText[74]).Trim();
                    // Entries 74 to 77 carry the session PIN key and the three key check values,
                    // stored as text.
                    objTransactionRequest.SessionPINKey = txtSessionPINKey.Length > 4 ? txtSessionPINKey.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.SessionPINKey = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 75 && !string.IsNullOrEmpty(_arrOfRequestText[75]))
                {
                    string txtPINKeyCheckValue = Convert.ToString(_arrOfRequestText[75]).Trim();
                    objTransactionRequest.PINKeyCheckValue = txtPINKeyCheckValue.Length > 4 ? txtPINKeyCheckValue.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.PINKeyCheckValue = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 76 && !string.IsNullOrEmpty(_arrOfRequestText[76]))
                {
                    string txtMACKeyCheckValue = Convert.ToString(_arrOfRequestText[76]).Trim();
                    objTransactionRequest.MACKeyCheckValue = txtMACKeyCheckValue.Length > 4 ? txtMACKeyCheckValue.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.MACKeyCheckValue = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 77 && !string.IsNullOrEmpty(_arrOfRequestText[77]))
                {
                    string txtDATAKeyCheckValue = Convert.ToString(_arrOfRequestText[77]).Trim();
                    objTransactionRequest.DATAKeyCheckValue = txtDATAKeyCheckValue.Length > 4 ? txtDATAKeyCheckValue.Substring(4).Trim() : string.Empty;

                }
                else
                {
                    objTransactionRequest.DATAKeyCheckValue = string.Empty;
                }
                #endregion

                // Attached only now, so the objects carry the final names from the ICC parsing and
                // the customer email from entry 19.
                objTransactionRequest.VerificationInformation = verificationInformation;
                objTransactionRequest.AdditionalDataNational = adInfo;

                if (_arrOfRequestText != null && _arrOfRequestText.Length > 78 && !string.IsNullOrEmpty(_arrOfRequestText[78]))
                {
                    string txtIndustrytypes = Convert.ToString(_arrOfRequestText[78]).Trim();
                    objTransactionRequest.Industrytypes = txtIndustrytypes.Length > 4 ? txtIndustrytypes.Substring(4).Trim() : string.Empty;
                }
                else
                {
                    objTransactionRequest.Industrytypes = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 79 && !string.IsNullOrEmpty(_arrOfRequestText[79]))
                {
                    string txtSENo = Convert.ToString(_arrOfRequestText[79]).Trim();
                    // Entry 79 overwrites the SE number set from entry 43, and a missing entry
                    // clears it. The CardAcceptorIdCode lookup has already run with the entry 43
                    // value.
                    objTransactionRequest.SENumber = txtSENo.Length > 4 ? txtSENo.Substring(4).Trim() : string.Empty;
                }
                else
                {
                    objTransactionRequest.SENumber = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 80 && !string.IsNullOrEmpty(_arrOfRequestText[80]))
                {
                    string txtMCCCode = Convert.ToString(_arrOfRequestText[80]).Trim();
                    objTransactionRequest.MCCCode = txtMCCCode.Length > 4 ? txtMCCCode.Substring(4).Trim() : string.Empty;
                }
                else
                {
                    objTransactionRequest.MCCCode = string.Empty;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 81 && !string.IsNullOrEmpty(_arrOfRequestText[81]))
                {
                    string IsElvibex = Convert.ToString(_arrOfRequestText[81]).Trim();
                    string elvibexFlag = IsElvibex.Length > 4 ? IsElvibex.Substring(4).Trim() : string.Empty;
                    // "0" or "false" give false and "1" or "true" give true, ignoring case for the
                    // words. Any other text and a missing entry give false.
                    if (elvibexFlag.Equals("0") || elvibexFlag.ToLower().Equals("false"))
                    {
                        objTransactionRequest.IsElvibex = false;
                    }
                    else if (elvibexFlag.Equals("1") || elvibexFlag.ToLower().Equals("true"))
                    {
                        objTransactionRequest.IsElvibex = true;
                    }
                    else
                    {
                        objTransactionRequest.IsElvibex = false;
                    }
                }
                else
                {
                    objTransactionRequest.IsElvibex = false;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 82 && !string.IsNullOrEmpty(_arrOfRequestText[82]))
                {
                    string taxString = Convert.ToString(_arrOfRequestText[82]).Trim();
                    // When entries 82 and 83 are missing, the two decimal properties are not
                    // assigned and keep whatever the model starts with. Present values must parse
                    // as decimals.
                    objTransactionRequest.ReducedStateTax = taxString.Length > 4 ? Convert.ToDecimal(taxString.Substring(4).Trim()) : decimal.Zero;
                }
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 83 && !string.IsNullOrEmpty(_arrOfRequestText[83]))
                {
                    string foodAmountString = Convert.ToString(_arrOfRequestText[83]).Trim();
                    objTransactionRequest.FoodTransactionAmount = foodAmountString.Length > 4 ? Convert.ToDecimal(foodAmountString.Substring(4).Trim()) : decimal.Zero;
                }

                // The national use data block exists only when entry 84 is non-empty, and entry
                // 84's own text is never read. It then gathers entries 63 to 67, so those entries
                // are ignored whenever entry 84 is absent.
                if (_arrOfRequestText != null && _arrOfRequestText.Length > 84 && !string.IsNullOrEmpty(_arrOfRequestText[84]))
                {
                    ElvibexCertification.Model.RequestNationalUseData nationalUseData = new ElvibexCertification.Model.RequestNationalUseData();
                    if (_arrOfRequestText != null && _arrOfRequestText.Length > 63 && !string.IsNullOrEmpty(_arrOfRequestText[63]))
                    {
                        string electronicCommerceIndicator = Convert.ToString(_arrOfRequestText[63]).Trim();
                        nationalUseData.ElectronicCommerceIndicator = electronicCommerceIndicator.Length > 4 ? electronicCommerceIndicator.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        nationalUseData.ElectronicCommerceIndicator = string.Empty;
                    }
                    if (_arrOfRequestText != null && _arrOfRequestText.Length > 64 && !string.IsNullOrEmpty(_arrOfRequestText[64]))
                    {
                        string elvibexCavid = Convert.ToString(_arrOfRequestText[64]).Trim();
                        nationalUseData.ElvibexVerificationValueId = elvibexCavid.Length > 4 ? elvibexCavid.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        nationalUseData.ElvibexVerificationValueId = string.Empty;
                    }
                    if (_arrOfRequestText != null && _arrOfRequestText.Length > 65 && !string.IsNullOrEmpty(_arrOfRequestText[65]))
                    {
                        string elvibexCavv = Convert.ToString(_arrOfRequestText[65]).Trim();
                        nationalUseData.ElvibexVerificationValue = elvibexCavv.Length > 4 ? elvibexCavv.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        nationalUseData.ElvibexVerificationValue = string.Empty;
                    }
                    if (_arrOfRequestText != null && _arrOfRequestText.Length > 66 && !string.IsNullOrEmpty(_arrOfRequestText[66]))
                    {
                        string safeKeySessionId = Convert.ToString(_arrOfRequestText[66]).Trim();
                        nationalUseData.SafekeyTransactionId = safeKeySessionId.Length > 4 ? safeKeySessionId.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        nationalUseData.SafekeyTransactionId = string.Empty;
                    }
                    if (_arrOfRequestText != null && _arrOfRequestText.Length > 67 && !string.IsNullOrEmpty(_arrOfRequestText[67]))
                    {
                        string safeKeyIdValue = Convert.ToString(_arrOfRequestText[67]).Trim();
                        nationalUseData.SafekeyTransactionIdValue = safeKeyIdValue.Length > 4 ? safeKeyIdValue.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        nationalUseData.SafekeyTransactionIdValue = string.Empty;
                    }
                    // Assigned only in this branch, so NationalUseData2 is left unset for requests
                    // without entry 84.
                    objTransactionRequest.NationalUseData2 = nationalUseData;
                }
                // The last user lookup uses the SE number from entry 79 and the terminal id from
                // entry 44, credit pair first and then debit. A match here overrides every earlier
                // user id source.
                if (!string.IsNullOrEmpty(objTransactionRequest.SENumber) && !string.IsNullOrEmpty(objTransactionRequest.CardAcceptorTerminalId))
                {
                    using (var _ctx = new ElvibexTicketEntities())
                    {
                        var user = _ctx.User.Where(x => x.CreditMerchantID == objTransactionRequest.SENumber && x.CreditTerminalID == objTransactionRequest.CardAcceptorTerminalId).FirstOrDefault();
                        if (!object.Equals(user, null))
                        {
                            objTransactionRequest.Userid = user.UserId;
                        }
                        else
                        {
                            user = _ctx.User.Where(x => x.DebitMerchantID == objTransactionRequest.SENumber && x.DebitTerminalID == objTransactionRequest.CardAcceptorTerminalId).FirstOrDefault();
                            if (!object.Equals(user, null))
                            {
                                objTransactionRequest.Userid = user.UserId;
                            }
                        }
                    }
                }
                return objTransactionRequest;
            }
            catch (Exception ex)
            {
                // Both the exception and its inner exception are logged before rethrowing, so
                // callers such as ParseNSendRequest still see the original failure.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        #endregion
        #region For FunctionCode Request
        /// <summary>
        /// Used to identify the function code as per request. If no function code available, then throws error.
        /// </summary>
        /// <param name="Request">string Request [as a parameter]</param>
        /// <returns>returns an integer value</returns>
        private static int GetFunctionCode(string Request)
        {
            // A zero code is refused only on the XML path and when neither format is recognised.
            // _FormatBasedTag tracks which case applies.
            int _FunctionCode = 0;
            bool _FormatBasedTag = true;
            if (IsXmlExist(Request))
            {
                try
                {
                    // Reads the first FunctionCode element anywhere in the XML. When none exists,
                    // ElementAtOrDefault gives null, Convert.ToInt32(null) gives 0, and the check
                    // at the end throws. Non-numeric text throws FormatException, which is logged
                    // and rethrown.
                    _FunctionCode = Convert.ToInt32(XElement.Parse(Request).Descendants("FunctionCode").Select(p => p.Value).ElementAtOrDefault(0));
                }
                catch (System.FormatException ex)
                {
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw;
                }
            }
            else if (Request.Contains('&'))
            {
                try
                {
                    string regExpString = GetResourceValue("Regex_RequestResponseTag");
                    // Uses the same tag split as FillData, so the function code is the first
                    // entry. The '&' check above only decides which path runs; the split itself
                    // also checks for the separator.
                    string[] _arrOfRequestText = SplitTagOnSeperator(Request, '&', regExpString);
                    if (_arrOfRequestText != null && _arrOfRequestText.Length > 1)
                    {
                        _FormatBasedTag = false;
                        // Takes the text after the first '=' in the first entry: "S00=100&S01=x"
                        // gives 100. Once this path is taken, a code of 0 is accepted, and a
                        // missing '=' or non-numeric value throws, is logged and is rethrown.
                        _FunctionCode = Convert.ToInt32(_arrOfRequestText[0].Split('=')[1]);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw;
                }
            }
            // Reached with code 0 when the XML has no usable code, or when the text is neither XML
            // nor split into more than one tag. Both cases throw a plain Exception with no
            // message.
            if (_FormatBasedTag && _FunctionCode.Equals(0))
            {
                throw new Exception();
            }
            return _FunctionCode;
        }
        /// <summary>
        /// Used to check if required xml exists or not
        /// </summary>
        /// <param name="strXml">string strXml [as a parameter]</param>
        /// <returns>returns a bool value</returns>
        private static bool IsXmlExist(string strXml)
        {
            // Returns true only if the whole string loads as an XML document. Only XmlException is
            // turned into false; any other exception from LoadXml reaches the caller.
            bool booRetVal = true;
            try
            {
                XmlDocument xmldom = new XmlDocument();
                xmldom.LoadXml(strXml);
            }
            catch (XmlException)
            {
                booRetVal = false;
            }
            return booRetVal;
        }
        #endregion
        #region SplitTags
        /// <summary>
        /// Used to split tags based on values and string seperator
        /// </summary>
        /// <param name="input">string input [as a parameter]</param>
        /// <param name="seperator">char seperator [as a parameter]</param>
        /// <param name="regExpFormat">string regExpFormat [as a parameter]</param>
        /// <returns>returns a string array</returns>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            List<string> lstOfSplittedTag;
            string tempStr;
            string[] SplitValuesString = null;
            try
            {
                // An input without the separator returns an empty array, not null, so callers'
                // null checks and length checks both lead to the default values.
                lstOfSplittedTag = new List<string>();
                if (input.Contains(seperator))
                {
                    string[] stringList = input.Split(seperator);
                    tempStr = string.Empty;
                    // Pieces matching the regex start a new entry. Pieces that do not match are
                    // joined back onto the current entry with the separator, so a value may itself
                    // contain '&'. With a regex matching "S01=" and similar, "S00=1&S01=a&b&S02=3"
                    // gives "S00=1", "S01=a&b" and "S02=3".
                    foreach (string str in stringList)
                    {
                        if (Regex.IsMatch(str, regExpFormat))
                        {
                            // An empty current entry is not added, so a first piece that matches
                            // the regex does not leave a blank entry in front. A first piece that
                            // does not match becomes an entry of its own.
                            if (!string.IsNullOrEmpty(tempStr))
                                lstOfSplittedTag.Add(tempStr);
                            tempStr = str;
                        }
                        else
                            tempStr += string.IsNullOrEmpty(tempStr) ? str : seperator.ToString() + str;
                    }
                    // Adds the entry still being built when the loop ends. Without this, the last
                    // tag of every request would be lost.
                    lstOfSplittedTag.Add(tempStr);
                    tempStr = string.Empty;
                }
                SplitValuesString = lstOfSplittedTag.ToArray<string>();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return SplitValuesString;
        }
        #endregion
        private static string ResourceFilePath
        {
            get
            {
                // Reloaded on each access. If the ResourcePath setting is missing, the path
                // becomes "\RetailResource.xml", at the root of the current drive.
                return Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]) + "\\RetailResource.xml";
            }
        }
        /// <summary>
        /// Format All functions Error Message into Non-EMV RequestResponseTags
        /// </summary>
        /// <param name="_ResponseCode">string _ResponseCode [as a parameter]</param>
        /// <param name="_ErrorMsg">string _ErrorMsg [as a parameter]</param>
        /// <returns></returns>
        public string ErrorFormatResponse(string _ResponseCode, string _ErrorMsg)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strbuilderExceptionMessage = new StringBuilder();
            strbuilderExceptionMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(MethodName, strbuilderExceptionMessage.ToString());
            StringBuilder _strbuilderOutput = new StringBuilder();
            try
            {
                // The result has seventeen tags, ResponseTag0 to ResponseTag16, joined by
                // splitand. Only the first two carry values, the response code and the message.
                // The rest are appended with empty values and there is no trailing separator, so
                // the tag count matches a normal tag response.
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag0);
                _strbuilderOutput.Append(_ResponseCode);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag1);
                _strbuilderOutput.Append(_ErrorMsg);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag2);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag3);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag4);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag5);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag6);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag7);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag8);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag9);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag10);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag11);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag12);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag13);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag14);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag15);
                _strbuilderOutput.Append(string.Empty);
                _strbuilderOutput.Append(ParadigmStaticValue.splitand.ToString());
                _strbuilderOutput.Append(ParadigmStaticValue.ResponseTag16);
                _strbuilderOutput.Append(string.Empty);
                // The end trace is written only on the success path. If building the string
                // throws, only the start trace and the error log record the call.
                GenericHandler.CreateFunctionEndTrace(MethodName);
                return _strbuilderOutput.ToString();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }
        /// <summary>
        /// To read Resource File value
        /// </summary>
        /// <param name="key">string key [as a parameter]</param>
        /// <returns>returns a string</returns>
        public static string GetResourceValue(string key)
        {
            try
            {
                string keyText = key.Trim();

                XmlDocument xmlDoc = new XmlDocument();
                // The resource file is read from disk on every lookup. A missing or malformed file
                // throws, and the catch below logs and rethrows it.
                xmlDoc.Load(ResourceFilePath);

                // Keys are compared case-insensitively against each item element's key attribute.
                // The value attribute of the first match is returned, and an unknown key gives
                // null.
                var value = XDocument.Parse(xmlDoc.InnerXml).Descendants("item").Where(c => ((string)c.Attribute("key")).ToUpper().Equals(keyText.ToUpper()))
                                    .Select(c => c.Attribute("value").Value).FirstOrDefault();
                return value;
            }

            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }
    #endregion
    }
}
