/*
 * Turns a tag-delimited point-of-sale request into an ElvibexRequest, sends it through the data
 * layer's authorization call, and records the exchange as a LogDetails row. ParseNSendRequest
 * drives the flow: GetFunctionCode checks the request's shape, FillData maps tag positions to
 * request properties and resolves the merchant user from the database, and the finally block masks
 * sensitive values before the log row is saved. SplitTagOnSeperator and GetResourceValue are
 * shared helpers; the split pattern comes from an XML resource file that is re-read on every
 * lookup. The two private fields carry the raw outbound and inbound messages from the
 * authorization call into the log entry.
 */
using ElvibexCertification.DAL;
using ElvibexRestaurant.Model;
using ElvibexCertification.Utility;
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using ElvibexRestaurant.DAL;
using Com.Prirevia.Ips.Gcag.Properties;
using Resource1 = ElvibexCertification.Resource1;

namespace ElvibexRestaurant.Business
{
    /// <summary>
    /// Holds no database context between calls: each method opens and disposes its own context, so
    /// the instance state is limited to the two message fields below.
    /// </summary>
    public class BLTransactionELVIBEX
    {
        #region Private Members        

        /// <summary>
        /// Filled by reference inside the data layer's authorization call and copied into the log
        /// row, so it holds the message of the most recent call made on this instance.
        /// </summary>
        private string ElvibexRequest;
        /// <summary>
        /// Filled the same way as ElvibexRequest and logged next to it, so the log can show both
        /// the client-facing response and the raw reply behind it.
        /// </summary>
        private string ElvibexResponse;
        #endregion

        #region Public methods  
        /// <summary>
        /// Returns the client-facing response string from the data layer. Parsing errors and
        /// authorization errors are rethrown unchanged. The finally block still writes a log row,
        /// using whatever response was obtained, which is empty when the failure came before the
        /// authorization call.
        /// </summary>
        public string ParseNSendRequest(string Requestdata)
        {
            string response = string.Empty;
            ElvibexResponseField objResp = new ElvibexResponseField();
            ElvibexRequest objElvibexRequest = new ElvibexRequest();
            DLTransactionELVIBEX objDALAMEX = new DLTransactionELVIBEX();
            try
            {
                // Runs before FillData because it throws when no function code can be found, which
                // stops malformed input before any database lookups happen.
                int functionCode = GetFunctionCode(Requestdata);
                // The parsed function code is passed along here, but FillData reads the code again
                // from the first tag itself.
                objElvibexRequest = FillData(Requestdata, functionCode);
                // Passing the two fields by reference lets the data layer hand back the raw
                // messages it exchanged, alongside the formatted response it returns.
                response = objDALAMEX.ElvibexAuthorization(objElvibexRequest, ref ElvibexRequest, ref ElvibexResponse);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure, so every attempt leaves a LogDetails row, even
                // when the row holds only the request and an empty response.
                LogDetails logs = new LogDetails();
                using (ElvibexRestaurantEntities context = new ElvibexRestaurantEntities())
                {
                    // Pulls the text between "R01=" and "&R02" as the log message. For example,
                    // "R00=0&R01=Approved&R02=x" is cut at index 18 to "R00=0&R01=Approved", and
                    // then Substring(10) leaves "Approved". The "> 0" checks mean a tag at
                    // position zero is treated as absent.
                    if (response.IndexOf("&R02") > 0 && response.IndexOf("R01") > 0)
                    {
                        logs.Message = response.Substring(0, response.IndexOf("&R02")).Substring(response.IndexOf("R01") + 4);
                    }
                    // Takes the user id text between "S01=" and "&S02" in the same way, so the log
                    // keeps the raw S01 value as sent, whether it is a number or a user name.
                    if (Requestdata.IndexOf("&S02") > 0 && Requestdata.IndexOf("S01") > 0)
                    {
                        logs.UserId = Requestdata.Substring(0, Requestdata.IndexOf("&S02")).Substring(Requestdata.IndexOf("S01") + 4);
                    }

                    string storedRequest = Requestdata;
                    // The number of '&'-separated parts in the response decides which masking
                    // applies to the stored copy of the request. A short reply and a full reply
                    // are treated differently.
                    string[] strTags = response.Split(new char[] { Convert.ToChar("&") });
                    // A three-part response takes the RemovePassword branch, which drops
                    // everything from the last '=' on. A response with more than twelve parts
                    // takes the card-masking branch. Any other count stores the request as
                    // received.
                    if (strTags.Length == 3)
                    {
                        storedRequest = RemovePassword(Requestdata);
                    }
                    else if (strTags.Length > 12)
                    {
                        // Blanks the card fields in the copy that goes to the log. Requestdata
                        // itself was already sent unchanged.
                        storedRequest = RemoveCardInformation(Requestdata);
                    }
                    logs.Request = storedRequest;
                    logs.Response = response;
                    logs.ElvibexRequest = ElvibexRequest;
                    logs.ElvibexResponse = ElvibexResponse;
                    logs.UserId = Convert.ToString(logs.UserId);
                    logs.API_Name = "Elvibex";
                    logs.DateTime = DateTime.Now;
                    context.LogDetails.Add(logs);
                    context.SaveChanges();
                }
            }

            return response;
        }
        /// <summary>
        /// Answers whether a stored transaction with this trace number, merchant and terminal was
        /// flagged IsElvibex. The three values must all match, and the flag must be true.
        /// </summary>
        public bool IsElvibexTransaction(int stan, string merchantId, string terminalId)
        {
            bool isElvibex = false;
            using (ElvibexRestaurantEntities context = new ElvibexRestaurantEntities())
            {
                // Projects only MerchantID and takes the first match. A row is counted as found
                // when that MerchantID is non-null, and since the filter already compares it to
                // merchantId, a non-null argument is needed for a match.
                if (context.TransactionInfo.Where(x => x.SystemTrace == stan && x.MerchantID == merchantId && x.TerminalID == terminalId && x.IsElvibex == true).Select(x => x.MerchantID).FirstOrDefault() != null)
                {
                    isElvibex = true;
                }
            }
            return isElvibex;
        }

        /// <summary>
        /// Keeps everything before the last '=', which removes the final tag's value. For example,
        /// "S00=1&amp;S01=u&amp;S02=pw" becomes "S00=1&amp;S01=u&amp;S02". A request with no '='
        /// makes LastIndexOf return -1, and Substring then throws.
        /// </summary>
        public string RemovePassword(string Request)
        {
            return Request.Substring(0, Request.LastIndexOf('='));
        }
        /// <summary>
        /// Blanks the values of tags S03, S04, S06, S07, S12 and S37 but keeps their "&amp;Sxx="
        /// markers, so the logged request keeps its tag layout. In FillData these positions hold
        /// the account number, the expiry date, the CVV, the track 2 data, the PIN data and the
        /// chip data.
        /// </summary>
        public string RemoveCardInformation(string Request)
        {
            int start = 0;
            int stop = 0;

            string newRequest = string.Empty;
            newRequest = Request;

            // Each block finds the start marker and the next tag's marker, then joins the text up
            // to and including "&S03=" with the text from "&S04=" on. For example,
            // "&S03=1234&S04=" becomes "&S03=&S04=".
            start = newRequest.IndexOf("&S03=");
            stop = newRequest.IndexOf("&S04=");
            if (start != -1 || stop != -1)
            {
                // The cut-out value is kept in a local only, which shows the Substring arithmetic:
                // it starts five characters after the marker and runs up to the next marker.
                string sensetive = Convert.ToString(newRequest.Substring(start + 5, stop - start - 5));
                newRequest = newRequest.Substring(0, start + 5) + newRequest.Substring(stop);
            }

            // The positions are searched again on the shortened string, because the previous cut
            // moved every later index. Reusing the old start and stop values would cut the wrong
            // text.
            start = newRequest.IndexOf("&S04=");
            stop = newRequest.IndexOf("&S05=");
            if (start != -1 || stop != -1)
            {
                string sensetive = Convert.ToString(newRequest.Substring(start + 5, stop - start - 5));
                newRequest = newRequest.Substring(0, start + 5) + newRequest.Substring(stop);
            }

            // S05 is left as is. Masking picks up again at S06 and runs to the S07 marker.
            start = newRequest.IndexOf("&S06=");
            stop = newRequest.IndexOf("&S07=");
            if (start != -1 || stop != -1)
            {
                string sensetive = Convert.ToString(newRequest.Substring(start + 5, stop - start - 5));
                newRequest = newRequest.Substring(0, start + 5) + newRequest.Substring(stop);
            }

            // Blanks S07 up to S08, which is the track 2 position in FillData.
            start = newRequest.IndexOf("&S07=");
            stop = newRequest.IndexOf("&S08=");
            if (start != -1 || stop != -1)
            {
                string sensetive = Convert.ToString(newRequest.Substring(start + 5, stop - start - 5));
                newRequest = newRequest.Substring(0, start + 5) + newRequest.Substring(stop);
            }

            // Blanks S12 up to S13, which is the PIN data position in FillData.
            start = newRequest.IndexOf("&S12=");
            stop = newRequest.IndexOf("&S13=");
            if (start != -1 || stop != -1)
            {
                string sensetive = Convert.ToString(newRequest.Substring(start + 5, stop - start - 5));
                newRequest = newRequest.Substring(0, start + 5) + newRequest.Substring(stop);
            }

            // Blanks S37 up to S38, which is the chip data string that FillData scans for the
            // cardholder name.
            start = newRequest.IndexOf("&S37=");
            stop = newRequest.IndexOf("&S38=");
            if (start != -1 || stop != -1)
            {
                string sensetive = Convert.ToString(newRequest.Substring(start + 5, stop - start - 5));
                newRequest = newRequest.Substring(0, start + 5) + newRequest.Substring(stop);
            }
            return newRequest;
        }

        /// <summary>
        /// Maps the tags by position, not by name: strTags[i] is read as tag i, and its value is
        /// whatever follows the first four characters, such as "S01=". A tag that is missing or
        /// empty gets an empty string, 0, false or true, depending on the block. Numeric
        /// conversions that fail are logged and rethrown by the catch at the end.
        /// </summary>
        public static ElvibexRequest FillData(string Request, int functionCode)
        {
            ElvibexRequest objTransactionRequest = new ElvibexRequest();
            VerificationInformation criteria = new VerificationInformation();
            AdditionalData_National objAdditionalData_National = new AdditionalData_National();

            // The split pattern decides which '&' pieces start a new tag. Splitting with it keeps
            // an '&' inside a value from shifting every later position.
            string regExp = GetResourceValue("Regex_RequestResponseTag");
            string[] strTags = SplitTagOnSeperator(Request, Convert.ToChar("&"), regExp);
            try
            {

                #region S00 function code
                // When S00 holds Resource1.FunctionCode102, it is rewritten to
                // Resource1.FunctionCode100. Every other code is passed on as given.
                if (strTags.Length > 0 && !string.IsNullOrEmpty(strTags[0]))
                {
                    string subvalues = Convert.ToString(strTags[0]).Trim();
                    objTransactionRequest.FunctionCode = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                    if (objTransactionRequest.FunctionCode == Resource1.FunctionCode102)
                    {
                        objTransactionRequest.FunctionCode = Resource1.FunctionCode100;
                    }
                }
                else { objTransactionRequest.FunctionCode = Resource1.Zero; }
                #endregion

                #region S01 userId
                // S01 can be a numeric user id or a user name. A user name is matched
                // case-insensitively against active users only, and no match gives 0.
                if (strTags.Length > 1 && !string.IsNullOrEmpty(strTags[1]))
                {
                    string subvalues = Convert.ToString(strTags[1]).Trim();
                    string userIdParameter = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);

                    if (!string.IsNullOrEmpty(userIdParameter))
                    {
                        // All(char.IsDigit) lets a digit-only value through to Convert.ToInt32.
                        // Such a value can still overflow int and throw, which the outer catch
                        // logs and rethrows.
                        if (userIdParameter.All(char.IsDigit))
                        {
                            objTransactionRequest.Userid = Convert.ToInt32(userIdParameter);
                        }
                        else
                        {
                            using (var context = new ElvibexRestaurantEntities())
                            {
                                User user = context.User
                                .Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive == true)
                                .FirstOrDefault();

                                objTransactionRequest.Userid = object.Equals(user, null) ? 0 : user.UserId;
                            }

                        }
                    }
                }
                else { objTransactionRequest.Userid = 0; }
                #endregion

                #region CardAcceptorIdCode

                // Reads the merchant and terminal from tags 32 and 33 before the other tags are
                // parsed. Any user found for them replaces the id taken from S01, and the later
                // CardAcceptorIdCode lookup then uses that replaced id.
                string MID = string.Empty;
                string TID = string.Empty;

                if (strTags.Length > 32 && !string.IsNullOrEmpty(strTags[32]))
                {
                    string mid = Convert.ToString(strTags[32]).Trim();
                    MID = (mid.Length > 4) ? mid.Substring(4).Trim() : string.Empty;
                }
                if (strTags.Length > 33 && !string.IsNullOrEmpty(strTags[33]))
                {
                    string tid = Convert.ToString(strTags[33]).Trim();
                    TID = (tid.Length > 4) ? tid.Substring(4).Trim() : string.Empty;
                }
                // Credit merchant and terminal IDs are tried before debit ones. When neither
                // matches, Userid keeps the value taken from S01.
                if (!string.IsNullOrEmpty(MID) && !string.IsNullOrEmpty(TID))
                {
                    using (var context = new ElvibexRestaurantEntities())
                    {
                        var user = context.User.Where(x => x.CreditMerchantID == MID && x.CreditTerminalID == TID).FirstOrDefault();
                        if (!object.Equals(user, null))
                        {
                            objTransactionRequest.Userid = user.UserId;
                        }
                        else
                        {
                            user = context.User.Where(x => x.DebitMerchantID == MID && x.DebitTerminalID == TID).FirstOrDefault();

                            if (!object.Equals(user, null))
                            {
                                objTransactionRequest.Userid = user.UserId;
                            }
                        }
                    }

                }

                #endregion

                #region S02 transaction amount
                // S02 is copied into three properties as the same raw string, with no numeric
                // check, so a malformed amount is passed on as given.
                if (strTags.Length > 2 && !string.IsNullOrEmpty(strTags[2]))
                {
                    string subvalues = Convert.ToString(strTags[2]).Trim();
                    objTransactionRequest.TransactionAmount = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                    objTransactionRequest.RequestTransactionAmount = Convert.ToString(objTransactionRequest.TransactionAmount);
                    objTransactionRequest.AmountOfTransaction = Convert.ToString(objTransactionRequest.TransactionAmount);
                }
                else { objTransactionRequest.TransactionAmount = string.Empty; }
                #endregion

                #region S03 account number
                // The primary account number is taken verbatim. RemoveCardInformation masks this
                // position in the logged copy.
                if (strTags.Length > 3 && !string.IsNullOrEmpty(strTags[3]))
                {
                    string subvalues = Convert.ToString(strTags[3]).Trim();
                    objTransactionRequest.PrimaryAccountNumber = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.PrimaryAccountNumber = string.Empty; }
                #endregion

                #region S04 card expiration date
                if (strTags.Length > 4 && !string.IsNullOrEmpty(strTags[4]))
                {
                    string subvalues = Convert.ToString(strTags[4]).Trim();
                    objTransactionRequest.CardExpirationDate = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.CardExpirationDate = string.Empty; }
                #endregion

                #region S05 card type
                // This S05 value is always replaced by the tag 38 block, which sets CardType again
                // whether or not tag 38 is present.
                if (strTags.Length > 5 && !string.IsNullOrEmpty(strTags[5]))
                {
                    string subvalues = Convert.ToString(strTags[5]).Trim();
                    objTransactionRequest.CardType = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.CardType = string.Empty; }
                #endregion

                #region S06 Card CVV
                if (strTags.Length > 6 && !string.IsNullOrEmpty(strTags[6]))
                {
                    string subvalues = Convert.ToString(strTags[6]).Trim();
                    objTransactionRequest.CardCVV = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.CardCVV = string.Empty; }
                #endregion

                #region S07 track2 data
                if (strTags.Length > 7 && !string.IsNullOrEmpty(strTags[7]))
                {
                    string subvalues = Convert.ToString(strTags[7]).Trim();
                    objTransactionRequest.Track2Data = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.Track2Data = string.Empty; }
                #endregion

                #region S08 System Trace Audit Number
                // The local stan reads Substring(4) before the length check, so a value of four
                // characters or fewer throws there, before the guarded assignment runs.
                if (strTags.Length > 8 && !string.IsNullOrEmpty(strTags[8]))
                {
                    string subvalues = Convert.ToString(strTags[8]).Trim();
                    string stan = Convert.ToString(subvalues.Substring(4).Trim());
                    objTransactionRequest.SystemTraceAuditNumber = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.SystemTraceAuditNumber = string.Empty; }

                #endregion

                #region S09 MessageTypeIdentifier
                // Resource1.One maps to the 1100 message type and Resource1.Two to the 1420 one.
                // Any other non-empty value, including an unknown one, maps to the refund message
                // type.
                if (strTags.Length > 9 && !string.IsNullOrEmpty(strTags[9]))
                {
                    string subvalues = Convert.ToString(strTags[9]).Trim();
                    string messageTypeIdentifier = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                    if (messageTypeIdentifier == Resource1.One)
                    {
                        objTransactionRequest.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1100;
                    }
                    else if (messageTypeIdentifier == Resource1.Two)
                    {
                        objTransactionRequest.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1420;
                    }
                    else
                    {
                        objTransactionRequest.MessageTypeIdentifier = Resource1.MessageTypeRefund;
                    }
                }
                else { objTransactionRequest.MessageTypeIdentifier = string.Empty; }
                #endregion

                #region S012 Pin data
                // PIN data is taken verbatim. RemoveCardInformation blanks this position (S12) in
                // the logged copy.
                if (strTags.Length > 12 && !string.IsNullOrEmpty(strTags[12]))
                {
                    string subvalues = Convert.ToString(strTags[12]).Trim();
                    objTransactionRequest.PinData = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);

                }
                else { objTransactionRequest.PinData = string.Empty; }
                #endregion

                #region S013 CashBackAmount
                if (strTags.Length > 13 && !string.IsNullOrEmpty(strTags[13]))
                {
                    string subvalues = Convert.ToString(strTags[13]).Trim();
                    objTransactionRequest.CashbackAmount = ((subvalues.Length > 4) ? Convert.ToDouble(subvalues.Substring(4).Trim()) : Convert.ToDouble(0));
                }
                else { objTransactionRequest.CashbackAmount = Convert.ToDouble(0); }
                #endregion

                #region S014 SMID
                if (strTags.Length > 14 && !string.IsNullOrEmpty(strTags[14]))
                {
                    string subvalues = Convert.ToString(strTags[14]).Trim();
                    objTransactionRequest.SMID = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.SMID = string.Empty; }
                #endregion

                #region S015 ApprovalCode
                if (strTags.Length > 15 && !string.IsNullOrEmpty(strTags[15]))
                {
                    string subvalues = Convert.ToString(strTags[15]).Trim();
                    objTransactionRequest.ApprovalCode = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.ApprovalCode = string.Empty; }
                #endregion

                #region S016 InvoiceNumber
                if (strTags.Length > 16 && !string.IsNullOrEmpty(strTags[16]))
                {
                    string subvalues = Convert.ToString(strTags[16]).Trim();
                    objTransactionRequest.InvoiceNumber = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.InvoiceNumber = string.Empty; }

                #endregion

                #region S017 CmFirstName
                // The cardholder names from S17 and S18 can be overwritten later by the name found
                // in the chip data in tag 37.
                if (strTags.Length > 17 && !string.IsNullOrEmpty(strTags[17]))
                {
                    string subvalues = Convert.ToString(strTags[17]).Trim();
                    criteria.CmFirstName = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { criteria.CmFirstName = string.Empty; }
                #endregion

                #region S018 CmLastName
                if (strTags.Length > 18 && !string.IsNullOrEmpty(strTags[18]))
                {
                    string subvalues = Convert.ToString(strTags[18]).Trim();
                    criteria.CmLastName = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { criteria.CmLastName = string.Empty; }
                #endregion

                #region S019 CustomerEmail
                if (strTags.Length > 19 && !string.IsNullOrEmpty(strTags[19]))
                {
                    string subvalues = Convert.ToString(strTags[19]).Trim();
                    objAdditionalData_National.CustomerEmail = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objAdditionalData_National.CustomerEmail = string.Empty; }
                #endregion

                #region S022 rest_func
                if (strTags.Length > 22 && !string.IsNullOrEmpty(strTags[22]))
                {
                    string subvalues = Convert.ToString(strTags[22]).Trim();
                    string tempAllowLotoGeneration = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                    if (tempAllowLotoGeneration.Equals("0"))
                    {
                        objTransactionRequest.AllowLotoGeneration = false;
                    }
                    else
                    {
                        objTransactionRequest.AllowLotoGeneration = true;
                    }
                    objTransactionRequest.AllowLotoGeneration = true;
                }
                else { objTransactionRequest.AllowLotoGeneration = true; }
                #endregion

                #region S023 RestSaleCompletion
                // S23 must be an integer when present. Convert.ToInt32 throws on any other text.
                if (strTags.Length > 23 && !string.IsNullOrEmpty(strTags[23]))
                {
                    string subvalues = Convert.ToString(strTags[23]).Trim();
                    objTransactionRequest.RestSaleCompletion = ((subvalues.Length > 4) ? Convert.ToInt32(subvalues.Substring(4).Trim()) : 0);
                }
                else { objTransactionRequest.RestSaleCompletion = 0; }
                #endregion

                #region S024 TipAmount
                if (strTags.Length > 24 && !string.IsNullOrEmpty(strTags[24]))
                {
                    string subvalues = Convert.ToString(strTags[24]).Trim();
                    objTransactionRequest.TipAmount = ((subvalues.Length > 4) ? Convert.ToDouble(subvalues.Substring(4).Trim()) : Convert.ToDouble(0));
                }
                else { objTransactionRequest.TipAmount = Convert.ToDouble(0); }
                #endregion

                #region S025 ServerId
                if (strTags.Length > 25 && !string.IsNullOrEmpty(strTags[25]))
                {
                    string subvalues = Convert.ToString(strTags[25]).Trim();
                    objTransactionRequest.ServerId = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.ServerId = string.Empty; }
                #endregion

                #region S026 StateTax
                if (strTags.Length > 26 && !string.IsNullOrEmpty(strTags[26]))
                {
                    string subvalues = Convert.ToString(strTags[26]).Trim();
                    objTransactionRequest.StateTax = ((subvalues.Length > 4) ? Convert.ToDouble(subvalues.Substring(4).Trim()) : Convert.ToDouble(0));
                }
                else { objTransactionRequest.StateTax = Convert.ToDouble(0); }
                #endregion

                #region S027 MunicipalTax
                if (strTags.Length > 27 && !string.IsNullOrEmpty(strTags[27]))
                {
                    string subvalues = Convert.ToString(strTags[27]).Trim();
                    objTransactionRequest.MunicipalTax = ((subvalues.Length > 4) ? Convert.ToDouble(subvalues.Substring(4).Trim()) : Convert.ToDouble(0));
                }
                else { objTransactionRequest.MunicipalTax = Convert.ToDouble(0); }
                #endregion

                #region S028 TransAmtWithoutTax
                if (strTags.Length > 28 && !string.IsNullOrEmpty(strTags[28]))
                {
                    string subvalues = Convert.ToString(strTags[28]).Trim();
                    objTransactionRequest.TransAmtWithoutTax = ((subvalues.Length > 4) ? Convert.ToDouble(subvalues.Substring(4).Trim()) : Convert.ToDouble(0));
                }
                else { objTransactionRequest.TransAmtWithoutTax = Convert.ToDouble(0); }
                #endregion

                #region S029 is_service_tax_on
                // An explicit "0" or any unrecognised value turns service tax off. Only "1" turns
                // it on, and when the tag is absent it defaults to on.
                if (strTags.Length > 29 && !string.IsNullOrEmpty(strTags[29]))
                {
                    string subvalues = Convert.ToString(strTags[29]).Trim();
                    string tempAllowServiceTax = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                    if (tempAllowServiceTax.Equals("0"))
                    {
                        objTransactionRequest.AllowServiceTax = false;
                    }
                    else if (tempAllowServiceTax.Equals("1"))
                    {
                        objTransactionRequest.AllowServiceTax = true;
                    }
                    else { objTransactionRequest.AllowServiceTax = false; }
                }
                else { objTransactionRequest.AllowServiceTax = true; }
                #endregion

                #region S030 ServiceTax
                if (strTags.Length > 30 && !string.IsNullOrEmpty(strTags[30]))
                {
                    string subvalues = Convert.ToString(strTags[30]).Trim();
                    objTransactionRequest.ServiceTax = ((subvalues.Length > 4) ? Convert.ToDouble(subvalues.Substring(4).Trim()) : Convert.ToDouble(0));
                }
                else { objTransactionRequest.ServiceTax = Convert.ToDouble(0); }
                #endregion

                #region S031 ManualTaxType
                if (strTags.Length > 31 && !string.IsNullOrEmpty(strTags[31]))
                {
                    string subvalues = Convert.ToString(strTags[31]).Trim();
                    objTransactionRequest.ManualTaxType = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.ManualTaxType = string.Empty; }
                #endregion

                #region 32 CardAcceptorIdCode
                // SENumber takes the raw tag 32 value. CardAcceptorIdCode comes from the
                // TelnoTorInfo row of the user resolved so far, so this block must run after the
                // Userid lookups above.
                if (strTags.Length > 32 && !string.IsNullOrEmpty(strTags[32]))
                {
                    string subvalues = Convert.ToString(strTags[32]).Trim();
                    objTransactionRequest.SENumber = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                    using (var context = new ElvibexRestaurantEntities())
                    {
                        var telnotorValue = context.TelnoTorInfo.Where(x => x.UserID == objTransactionRequest.Userid)
                            .Select(x => new
                            {
                                SENumber = x.Merchant_SE_Number,
                                IndustrySENumber = x.Merchant_Industry_SE_Number,
                                SellerId = x.ELVIBEX_Seller_ID
                            }).FirstOrDefault();

                        // The merchant SE number is preferred. When it is empty, the industry SE
                        // number is used, and when no row exists the result is an empty string.
                        if (telnotorValue != null && !string.IsNullOrEmpty(telnotorValue.SENumber))
                        { objTransactionRequest.CardAcceptorIdCode = telnotorValue.SENumber; }
                        else
                        {
                            objTransactionRequest.CardAcceptorIdCode = telnotorValue != null ? telnotorValue.IndustrySENumber : string.Empty;
                        }
                    }
                }
                else { objTransactionRequest.CardAcceptorIdCode = string.Empty; }
                #endregion

                #region 33 CardAcceptorTerminalId
                if (strTags.Length > 33 && !string.IsNullOrEmpty(strTags[33]))
                {
                    string subvalues = Convert.ToString(strTags[33]).Trim();
                    objTransactionRequest.CardAcceptorTerminalId = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.CardAcceptorTerminalId = string.Empty; }
                #endregion

                #region 34 DeviceModel
                if (strTags.Length > 34 && !string.IsNullOrEmpty(strTags[34]))
                {
                    string subvalues = Convert.ToString(strTags[34]).Trim();
                    objTransactionRequest.DeviceModel = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.DeviceModel = string.Empty; }
                #endregion

                #region 35 DeviceSerialNo
                if (strTags.Length > 35 && !string.IsNullOrEmpty(strTags[35]))
                {
                    string subvalues = Convert.ToString(strTags[35]).Trim();
                    objTransactionRequest.DeviceSerialNo = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.DeviceSerialNo = string.Empty; }
                #endregion

                #region 36 ActualCardType
                // This check tests that the value is non-empty, not that it is longer than four
                // characters.
                if (strTags.Length > 36 && !string.IsNullOrEmpty(strTags[36]))
                {
                    string subvalues = Convert.ToString(strTags[36]).Trim();
                    objTransactionRequest.ActualCardType = !string.IsNullOrEmpty(subvalues) ? Convert.ToString(subvalues.Substring(4).Trim()) : string.Empty;
                }
                else { objTransactionRequest.ActualCardType = string.Empty; }
                #endregion

                #region 37 IccRelatedDataStr
                if (strTags.Length > 37 && !string.IsNullOrEmpty(strTags[37]))
                {
                    string subvalues = Convert.ToString(strTags[37]).Trim();
                    objTransactionRequest.IccRelatedDataStr = !string.IsNullOrEmpty(subvalues) ? Convert.ToString(subvalues.Substring(4).Trim()) : string.Empty;
                }
                else { objTransactionRequest.IccRelatedDataStr = string.Empty; }
                // Looks for the cardholder-name tag "5f20" in the chip data hex string.
                // Regex.Split with IgnoreCase matches either letter case, and the text after the
                // first occurrence holds the length and the name bytes.
                if (!string.IsNullOrEmpty(objTransactionRequest.IccRelatedDataStr))
                {
                    string[] EMVTagArray = Regex.Split(objTransactionRequest.IccRelatedDataStr, "5f20", RegexOptions.IgnoreCase);
                    if (EMVTagArray.Length > 1)
                    {
                        // The first two hex digits give the name length in bytes. For example,
                        // "0A" is 10, so the next 20 hex characters are converted to ASCII text.
                        int nameLength = Convert.ToInt32(EMVTagArray[1].Substring(0, 2), 16);
                        string name = GenericHandler.ConvertHexToAscii(EMVTagArray[1].Substring(2, nameLength * 2));
                        // A name written as "LAST/FIRST" is split so that the part after the slash
                        // becomes the first name. When there is no slash, the whole name goes into
                        // the first name and the S18 last name is kept.
                        if (name.Contains("/"))
                        {
                            string[] seprateName = Regex.Split(name, "/", RegexOptions.IgnoreCase);
                            criteria.CmFirstName = seprateName[1].Trim();
                            criteria.CmLastName = seprateName[0].Trim();
                        }
                        else
                        {
                            criteria.CmFirstName = name;
                        }

                    }
                    else
                    {
                        // When chip data is present but has no name tag, both names are cleared,
                        // which also drops any names sent in S17 and S18.
                        criteria.CmFirstName = "";
                        criteria.CmLastName = "";
                    }
                }
                #endregion

                #region 38 CardType
                // A "mag_swipe" entry without track 2 data is relabelled "keyed", and so is an
                // empty value. When the tag is absent, CardType ends up empty.
                if (strTags.Length > 38 && !string.IsNullOrEmpty(strTags[38]))
                {
                    string subvalues = Convert.ToString(strTags[38]).Trim();
                    objTransactionRequest.CardType = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                    if (objTransactionRequest.CardType.ToLower() == "mag_swipe" && string.IsNullOrEmpty(objTransactionRequest.Track2Data))
                    {
                        objTransactionRequest.CardType = "keyed";
                    }
                    if (string.IsNullOrEmpty(objTransactionRequest.CardType))
                    {
                        objTransactionRequest.CardType = "keyed";
                    }
                }
                else { objTransactionRequest.CardType = string.Empty; }
                #endregion

                #region 39 AID
                if (strTags.Length > 39 && !string.IsNullOrEmpty(strTags[39]))
                {
                    string subvalues = Convert.ToString(strTags[39]).Trim();
                    objTransactionRequest.AID = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.AID = string.Empty; }
                #endregion

                #region 40 APPLabel
                if (strTags.Length > 40 && !string.IsNullOrEmpty(strTags[40]))
                {
                    string subvalues = Convert.ToString(strTags[40]).Trim();
                    objTransactionRequest.APPLabel = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.APPLabel = string.Empty; }
                #endregion

                #region 41 IAD
                if (strTags.Length > 41 && !string.IsNullOrEmpty(strTags[41]))
                {
                    string subvalues = Convert.ToString(strTags[41]).Trim();
                    objTransactionRequest.IAD = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.IAD = string.Empty; }
                #endregion

                #region 42 TVR
                if (strTags.Length > 42 && !string.IsNullOrEmpty(strTags[42]))
                {
                    string subvalues = Convert.ToString(strTags[42]).Trim();
                    objTransactionRequest.TVR = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else
                {
                    objTransactionRequest.TVR = string.Empty;
                }
                #endregion

                #region 43 TSI
                if (strTags.Length > 43 && !string.IsNullOrEmpty(strTags[43]))
                {
                    string subvalues = Convert.ToString(strTags[43]).Trim();
                    objTransactionRequest.TSI = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.TSI = string.Empty; }
                #endregion

                #region 44 PinFlag
                if (strTags.Length > 44 && !string.IsNullOrEmpty(strTags[44]))
                {
                    string subvalues = Convert.ToString(strTags[44]).Trim();
                    objTransactionRequest.PinFlag = ((subvalues.Length > 4) ? Convert.ToInt32(subvalues.Substring(4).Trim()) : 0);
                }
                else { objTransactionRequest.PinFlag = 0; }
                #endregion

                #region 45 DeviceType
                if (strTags.Length > 45 && !string.IsNullOrEmpty(strTags[45]))
                {
                    string subvalues = Convert.ToString(strTags[45]).Trim();
                    objTransactionRequest.DeviceType = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.DeviceType = string.Empty; }
                #endregion

                #region 46 RequestType
                if (strTags.Length > 46 && !string.IsNullOrEmpty(strTags[46]))
                {
                    string subvalues = Convert.ToString(strTags[46]).Trim();
                    objTransactionRequest.RequestType = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.RequestType = string.Empty; }
                #endregion

                #region 47 ProcessingCode
                // Only the presence of tag 47 matters here; its value is never read. The
                // processing code follows from the message type set from S09, so S09 has to be
                // handled first.
                if (strTags.Length > 47 && !string.IsNullOrEmpty(strTags[47]))
                {
                    if (objTransactionRequest.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1100)
                    {
                        objTransactionRequest.ProcessingCode = Resource1.ProcessingCode004000;

                    }
                    else
                    {
                        /*When SALE is sent as 1420 request from AP*/
                        objTransactionRequest.ProcessingCode = Resource1.ProcessingCode024000;
                    }
                }
                else { objTransactionRequest.ProcessingCode = string.Empty; }
                #endregion

                #region 48 Track1Data
                if (strTags.Length > 48 && !string.IsNullOrEmpty(strTags[48]))
                {
                    string subvalues = Convert.ToString(strTags[48]).Trim();
                    objTransactionRequest.Track1Data = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.Track1Data = string.Empty; }
                #endregion

                #region 49 SecurityRelatedControlInformation
                if (strTags.Length > 49 && !string.IsNullOrEmpty(strTags[49]))
                {
                    string subvalues = Convert.ToString(strTags[49]).Trim();
                    objTransactionRequest.SecurityRelatedControlInformation = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.SecurityRelatedControlInformation = string.Empty; }
                #endregion

                #region 50 SessionPINKey
                if (strTags.Length > 50 && !string.IsNullOrEmpty(strTags[50]))
                {
                    string subvalues = Convert.ToString(strTags[50]).Trim();
                    objTransactionRequest.SessionPINKey = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.SessionPINKey = string.Empty; }
                #endregion

                #region 51 PINKeyCheckValue
                if (strTags.Length > 51 && !string.IsNullOrEmpty(strTags[51]))
                {
                    string subvalues = Convert.ToString(strTags[51]).Trim();
                    objTransactionRequest.PINKeyCheckValue = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.PINKeyCheckValue = string.Empty; }
                #endregion

                #region 52 MACKeyCheckValue
                if (strTags.Length > 52 && !string.IsNullOrEmpty(strTags[52]))
                {
                    string subvalues = Convert.ToString(strTags[52]).Trim();
                    objTransactionRequest.MACKeyCheckValue = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.MACKeyCheckValue = string.Empty; }
                #endregion

                #region 53 DATAKeyCheckValue
                if (strTags.Length > 53 && !string.IsNullOrEmpty(strTags[53]))
                {
                    string subvalues = Convert.ToString(strTags[53]).Trim();
                    objTransactionRequest.DATAKeyCheckValue = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.DATAKeyCheckValue = string.Empty; }
                #endregion

                #region VerificationInformation
                // Attached only after S17, S18 and the chip data name step have all run, so the
                // object carries the final name values.
                objTransactionRequest.VerificationInformation = criteria;
                #endregion

                #region AdditionalDataNational
                objTransactionRequest.AdditionalDataNational = objAdditionalData_National;
                #endregion

                #region 54 Industrytypes
                if (strTags.Length > 54 && !string.IsNullOrEmpty(strTags[54]))
                {
                    string subvalues = Convert.ToString(strTags[54]).Trim();
                    objTransactionRequest.Industrytypes = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty);
                }
                else { objTransactionRequest.Industrytypes = string.Empty; }
                #endregion

                #region 58 ReducedStateTax
                // Both fields use Convert.ToDecimal rather than double. They are culture-sensitive
                // in the same way and throw on non-numeric text.
                if (strTags.Length > 58 && !string.IsNullOrEmpty(strTags[58]))
                {
                    string subvalues = Convert.ToString(strTags[58]).Trim();
                    objTransactionRequest.ReducedStateTax = ((subvalues.Length > 4) ? Convert.ToDecimal(subvalues.Substring(4).Trim()) : 0);
                }
                else { objTransactionRequest.ReducedStateTax = 0; }
                #endregion

                #region 59 FoodTransactionAmount
                if (strTags.Length > 59 && !string.IsNullOrEmpty(strTags[59]))
                {
                    string subvalues = Convert.ToString(strTags[59]).Trim();
                    objTransactionRequest.FoodTransactionAmount = ((subvalues.Length > 4) ? Convert.ToDecimal(subvalues.Substring(4).Trim()) : 0);
                }
                else { objTransactionRequest.FoodTransactionAmount = 0; }
                #endregion

                #region 60 IsTipEnabled
                // The value must be an integer. Only 1 gives true, any other number gives false,
                // and non-numeric text throws.
                if (strTags.Length > 60 && !string.IsNullOrEmpty(strTags[60]))
                {
                    string subvalues = Convert.ToString(strTags[60]).Trim();
                    objTransactionRequest.IsTipEnabled = (subvalues.Length > 4) ? Convert.ToInt32(subvalues.Substring(4).Trim()) == 1 ? true : false : false;
                }
                else { objTransactionRequest.IsTipEnabled = false; }
                #endregion

                #region 61 IsIxdaRaRequest
                if (strTags.Length > 61 && !string.IsNullOrEmpty(strTags[61]))
                {
                    string subvalues = Convert.ToString(strTags[61]).Trim();
                    objTransactionRequest.IsIxdaRaRequest = (subvalues.Length > 4) ? Convert.ToInt32(subvalues.Substring(4).Trim()) == 1 ? true : false : false;
                }
                else { objTransactionRequest.IsIxdaRaRequest = false; }
                #endregion

                #region 62 NationalUseData2                
                // Tags 63 to 66 and the employee id in tag 71 are read only when tag 62 is
                // present. Without tag 62, NationalUseData2 and EmployeeID are never assigned
                // here.
                if (strTags.Length > 62 && !string.IsNullOrEmpty(strTags[62]))
                {
                    ElvibexCertification.Model.RequestNationalUseData requestNationalUseData = new ElvibexCertification.Model.RequestNationalUseData();
                    if (strTags.Length > 62 && !string.IsNullOrEmpty(strTags[62]))
                    { string subvalues = Convert.ToString(strTags[62]).Trim(); requestNationalUseData.ElectronicCommerceIndicator = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty); }
                    else { requestNationalUseData.ElectronicCommerceIndicator = string.Empty; }

                    if (strTags.Length > 63 && !string.IsNullOrEmpty(strTags[63]))
                    { string subvalues = Convert.ToString(strTags[63]).Trim(); requestNationalUseData.ElvibexVerificationValueId = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty); }
                    else { requestNationalUseData.ElvibexVerificationValueId = string.Empty; }

                    if (strTags.Length > 64 && !string.IsNullOrEmpty(strTags[64]))
                    { string subvalues = Convert.ToString(strTags[64]).Trim(); requestNationalUseData.ElvibexVerificationValue = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty); }
                    else { requestNationalUseData.ElvibexVerificationValue = string.Empty; }

                    if (strTags.Length > 65 && !string.IsNullOrEmpty(strTags[65]))
                    { string subvalues = Convert.ToString(strTags[65]).Trim(); requestNationalUseData.SafekeyTransactionId = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty); }
                    else { requestNationalUseData.SafekeyTransactionId = string.Empty; }

                    if (strTags.Length > 66 && !string.IsNullOrEmpty(strTags[66]))
                    { string subvalues = Convert.ToString(strTags[66]).Trim(); requestNationalUseData.SafekeyTransactionIdValue = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty); }
                    else { requestNationalUseData.SafekeyTransactionIdValue = string.Empty; }
                    objTransactionRequest.NationalUseData2 = requestNationalUseData;

                    if (strTags.Length > 71 && !string.IsNullOrEmpty(strTags[71]))
                    { string subvalues = Convert.ToString(strTags[71]).Trim(); objTransactionRequest.EmployeeID = ((subvalues.Length > 4) ? subvalues.Substring(4).Trim() : string.Empty); }
                    else { objTransactionRequest.EmployeeID = string.Empty; }

                    #endregion

                }

                // A second user lookup with the same merchant and terminal values from tags 32 and
                // 33, again credit first and then debit, so the last matching user decides the
                // final Userid.
                if (!string.IsNullOrEmpty(objTransactionRequest.SENumber) && !string.IsNullOrEmpty(objTransactionRequest.CardAcceptorTerminalId))
                {
                    using (var context = new ElvibexRestaurantEntities())
                    {
                        var user = context.User.Where(x => x.CreditMerchantID == objTransactionRequest.SENumber && x.CreditTerminalID == objTransactionRequest.CardAcceptorTerminalId).FirstOrDefault();
                        if (!object.Equals(user, null))
                        {
                            objTransactionRequest.Userid = user.UserId;
                        }
                        else
                        {
                            user = context.User.Where(x => x.DebitMerchantID == objTransactionRequest.SENumber && x.DebitTerminalID == objTransactionRequest.CardAcceptorTerminalId).FirstOrDefault();

                            if (!object.Equals(user, null))
                            {
                                objTransactionRequest.Userid = user.UserId;
                            }
                        }
                    }
                }

                // The returned request has every property assigned above, except those in the tag
                // 62 group when tag 62 is missing.
                return objTransactionRequest;
            }
            catch (Exception ex)
            {
                // The inner exception is logged as well, and then the original exception is
                // rethrown so ParseNSendRequest's caller receives it.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Returns the function code from either an XML request or a tag request. It throws a bare
        /// Exception when neither format gives a code, so callers treat any exception as a rejected
        /// request.
        /// </summary>
        private static int GetFunctionCode(string Request)
        {
            int functionCode = 0;
            Boolean isError = true;
            // The XML path is tried first, on the whole request text. Anything that does not parse
            // as XML falls through to the tag format.
            if (IsXmlExist(Request))
            {
                try
                {
                    // Takes the first FunctionCode element's text. When the element is missing,
                    // ElementAtOrDefault returns null, Convert.ToInt32(null) gives 0, and the
                    // check at the end then throws.
                    functionCode = Convert.ToInt32((from p in XElement.Parse(Request).Descendants("FunctionCode") select p.Value).ElementAtOrDefault(0));
                }
                catch (FormatException ex)
                {
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw;
                }
            }

            else if (Request.Contains("&"))
            {
                try
                {
                    string regExp = GetResourceValue("Regex_RequestResponseTag");
                    string[] strTags = SplitTagOnSeperator(Request, Convert.ToChar("&"), regExp);
                    if (!object.Equals(strTags, null))
                    {
                        if (strTags.Length > 1)
                        {
                            isError = false;
                            // The code is the text after '=' in the first tag. For example,
                            // "S00=100&S01=x" gives 100. A first tag with no '=' makes the index
                            // [1] throw, and that exception is logged and rethrown.
                            functionCode = Convert.ToInt32(strTags[0].Split(new char[] { '=' })[1]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw;
                }

            }

            // isError is cleared only on the tag path once at least two tags were found. So a tag
            // request whose code is 0 is still accepted, while XML with a 0 or missing code
            // throws.
            if (isError && functionCode.Equals(0))
            {
                throw new Exception();
            }
            return functionCode;
        }

        /// <summary>
        /// Treats input as XML only when LoadXml succeeds. Only XmlException is caught, so any
        /// other exception from LoadXml reaches the caller.
        /// </summary>
        private static bool IsXmlExist(string strXml)
        {
            var isXmlValid = true;
            XmlDocument objXmlDoc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the request are not
            // fetched while it is parsed.
            objXmlDoc.XmlResolver = null;
            try
            {
                objXmlDoc.LoadXml(strXml);
            }
            catch (XmlException)
            {
                isXmlValid = false;
            }
            return isXmlValid;
        }



        /// <summary>
        /// Splits on the separator, then rejoins any piece that does not match the pattern onto the
        /// current entry. For example, with a pattern that matches "S01=a" but not "b", the input
        /// "S00=1&amp;S01=a&amp;b" gives ["S00=1", "S01=a&amp;b"]. Input without the separator
        /// gives an empty array.
        /// </summary>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            List<string> lstArray;
            string vampiricString;
            string[] retValue;
            try
            {
                lstArray = new List<string>();
                if (input.Contains(seperator))
                {
                    string[] tempArray = input.Split(seperator);
                    vampiricString = string.Empty;
                    foreach (var words in tempArray)
                    {
                        // A piece matching the pattern closes the entry being built and starts a
                        // new one. This is how a tag boundary is recognised.
                        if (Regex.IsMatch(words, regExpFormat))
                        {
                            if (!string.IsNullOrEmpty(vampiricString))
                                lstArray.Add(vampiricString);
                            vampiricString = words;
                        }
                        else
                        {
                            // A non-matching piece is appended with the separator restored. A
                            // leading non-matching piece becomes the first entry on its own.
                            vampiricString += (string.IsNullOrEmpty(vampiricString) ? words : seperator + words);
                        }
                    }
                    // Adds the entry still being built after the loop. Without this step the last
                    // tag would be lost.
                    lstArray.Add(vampiricString);
                    vampiricString = string.Empty;
                }
                retValue = lstArray.ToArray<string>();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return retValue;
        }

        #endregion        

        /// <summary>
        /// Builds the path from the ResourcePath app setting. When the setting is missing, null
        /// plus the literal leaves just "\RetailResource.xml".
        /// </summary>
        private static string ResourceFilePath
        {
            get { return Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]) + "\\RetailResource.xml"; }
        }

        /// <summary>
        /// ErrorFormatResponse
        /// </summary>
        /// <param name="_ResponseCode">_ResponseCode</param>
        /// <param name="_ErrorMsg">_ErrorMsg</param>
        /// <returns>string </returns>
        public string ErrorFormatResponse(string _ResponseCode, string _ErrorMsg)
        {
            // Uses the current method's name as the trace label for the start and end trace calls.
            string strClass = (System.Reflection.MethodBase.GetCurrentMethod().Name);
            StringBuilder splunkLog = new StringBuilder();
            splunkLog.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strClass, splunkLog.ToString());

            // Writes the response code and the error message after the first two tags. The
            // remaining tags, up to ResponseTag16, get empty values, and a separator goes between
            // each pair, so the string has the same tag layout as a full response.
            StringBuilder strResp = new StringBuilder();
            try
            {
                strResp.Append(ParadigmStaticValue.ResponseTag0);
                strResp.Append(_ResponseCode);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag1);
                strResp.Append(_ErrorMsg);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag2);
                strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag3);
                strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag4);
                strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag5);
                strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag6);
                strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag7); strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);

                strResp.Append(ParadigmStaticValue.ResponseTag8); strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag9); strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag10); strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag11); strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag12); strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag13); strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag14); strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag15); strResp.Append(string.Empty);
                strResp.Append(ParadigmStaticValue.splitand);
                strResp.Append(ParadigmStaticValue.ResponseTag16);
                strResp.Append(string.Empty);
                // The end trace is written only when the string was built without an exception. On
                // failure the catch logs the error and rethrows.
                GenericHandler.CreateFunctionEndTrace(strClass);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return strResp.ToString();
        }

        /// <summary>
        /// Returns the value attribute of the first item element whose key matches, ignoring case,
        /// or null when none does. The file is loaded and parsed on every call, so edits to it take
        /// effect on the next lookup.
        /// </summary>
        public static string GetResourceValue(string key)
        {
            try
            {
                string keyText = key.Trim();
                XmlDocument xmlDoc = new XmlDocument();
                // Loading through XmlDocument and then re-parsing InnerXml into an XDocument means
                // the file is parsed twice. A missing or malformed file throws, and the catch logs
                // and rethrows it.
                xmlDoc.Load(ResourceFilePath);

                // Each item must carry a key attribute. One without it casts to a null string,
                // ToUpper then throws, and the catch logs and rethrows that exception.
                return (from c in XDocument.Parse(xmlDoc.InnerXml).Descendants("item")
                        where ((string)c.Attribute("key")).ToUpper().Equals(keyText.ToUpper())
                        select c.Attribute("value").Value).FirstOrDefault();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }
    }
}
