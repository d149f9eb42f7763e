/*
 * Turns a tagged request string into an ElvibexRequest, sends it through DLTransactionELVIBEX for
 * authorization, and writes the request, the response and the raw exchange to the LogDetails
 * table. ParseNSendRequest drives the flow. GetFunctionCode checks that the input carries a usable
 * function code. FillData maps each tag by its position in the array from SplitTagOnSeperator and
 * resolves user and merchant data against the database. The finally block then masks the request
 * and logs it. The tag pattern used for splitting comes from an XML resource file read through
 * GetResourceValue, and ErrorFormatResponse builds an error reply in the same tagged style.
 */
using ElvibexCertification.DAL;
using ElvibexCertification.Model;
using ElvibexCertification.Utility;
using Com.Prirevia.Ips.Gcag.Exceptions;
using Com.Prirevia.Ips.Gcag.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Reflection;

namespace ElvibexCertification.Business
{
    /// <summary>
    /// Holds per-call state only in the two fields below, which ParseNSendRequest fills and logs;
    /// the other members work on their arguments and the database.
    /// </summary>
    public class BLTransactionELVIBEX
    {
        /// <summary>
        /// Receives, by ref from the DAL call, the request text that was actually sent, so the
        /// finally block in ParseNSendRequest can log it after the call returns or fails.
        /// </summary>
        private string ElvibexRequest = null;
        /// <summary>
        /// Receives the reply text from the far side in the same way, for the same log row.
        /// </summary>
        private string ElvibexResponse = null;
        /// <summary>
        /// Returns the DAL's response string unchanged. Every call, whether it succeeds or not,
        /// writes one LogDetails row in the finally block. Exceptions from parsing or from the DAL
        /// reach the caller after that row is saved.
        /// </summary>
        public string ParseNSendRequest(string Requestdata)
        {
            // Starts as an empty string rather than null, so the IndexOf and Split calls in the
            // finally block still work when an earlier step throws.
            string Response = string.Empty;
            ElvibexResponseField objmaster = new ElvibexResponseField();
            ElvibexRequest objTransactionRequest = new ElvibexRequest();
            DLTransactionELVIBEX objtransaction = new DLTransactionELVIBEX();
            try
            {
                // Throws when no function code can be read, which stops the call before FillData
                // makes any database lookups.
                int iFunctionCode = GetFunctionCode(Requestdata);
                // Splits the tags and resolves the user, merchant and tax fields, which can take
                // several database round trips.
                objTransactionRequest = FillData(Requestdata, iFunctionCode);
                // Both ref arguments are this instance's fields; the DAL fills them with the
                // wire-level request and response, and they are used only for logging.
                Response = objtransaction.ElvibexAuthorization(objTransactionRequest, ref ElvibexRequest, ref ElvibexResponse);
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, and the finally block runs as the
                // exception leaves, so failed calls are logged too.
                throw;
            }
            finally
            {
                LogDetails objLog = new LogDetails();
                // Opens a new entity context for each log write; it is disposed when the using
                // block ends.
                using (ElvibexCertificationEntities objElvibexCertEn = new ElvibexCertificationEntities())
                {
                    // Takes the text between "R01" plus four characters and "&R02" as the log
                    // message. For "R00=00&R01=APPROVED&R02=X", "&R02" is at index 19 and "R01" at
                    // 7, so Substring(0,19) gives "R00=00&R01=APPROVED" and Substring(11) yields
                    // "APPROVED". Both markers must lie past index 0, and R01 must come before
                    // &R02.
                    if (Response.IndexOf("&R02") > 0 && Response.IndexOf("R01") > 0)
                    {
                        objLog.Message = Response.Substring(0, Response.IndexOf("&R02")).Substring(Response.IndexOf("R01") + 4);
                    }

                    // Uses the same slicing to take the S01 value from the incoming request as
                    // UserId; when either marker is missing, UserId stays unset.
                    if (Requestdata.IndexOf("&S02") > 0 && Requestdata.IndexOf("S01") > 0)
                    {
                        objLog.UserId = Requestdata.Substring(0, Requestdata.IndexOf("&S02")).Substring(Requestdata.IndexOf("S01") + 4);
                    }

                    string RequestString = Requestdata;
                    // The number of '&' parts in the response selects the masking. Exactly 3 parts
                    // strips the request after its last '='. More than 12 parts blanks the card
                    // tags. Any count in between logs the request as received.
                    string[] arrSplitResponse = Response.Split('&');
                    if (arrSplitResponse.Length == 3)
                    {
                        RequestString = RemovePassword(Requestdata);
                    }
                    else
                    {
                        if (arrSplitResponse.Length > 12)
                        {
                            RequestString = RemoveCardInformation(Requestdata);
                        }
                    }

                    // Only the masked copy is stored when a masking branch ran; the wire-level
                    // ElvibexRequest and ElvibexResponse fields are logged as the DAL left them.
                    objLog.Request = RequestString;
                    objLog.Response = Response;
                    objLog.ElvibexRequest = ElvibexRequest;
                    objLog.ElvibexResponse = ElvibexResponse;
                    objLog.UserId = Convert.ToString(objLog.UserId);
                    objLog.API_Name = "Elvibex";
                    // Uses local server time, not UTC.
                    objLog.DateTime = DateTime.Now;
                    // SaveChanges commits this single row; because it sits in the finally block,
                    // it also runs when the try block threw.
                    objElvibexCertEn.LogDetails.Add(objLog);
                    objElvibexCertEn.SaveChanges();
                }
            }
            return Response;
        }

        /// <summary>
        /// Method to Check if Transaction is an Elvibex Transaction
        /// </summary>
        public bool IsElvibexTransaction(int stan, string merchantId, string terminalId)
        {
            bool IsKeyed = false;
            string MerchantId = null;
            using (ElvibexCertificationEntities entity = new ElvibexCertificationEntities())
            {
                // Looks for a TransactionInfo row that matches the STAN, merchant and terminal and
                // has the IsElvibex flag set. Only MerchantID is projected, so the result is null
                // when no such row exists.
                MerchantId = entity.TransactionInfo.Where(x => x.SystemTrace == stan
                                    && x.MerchantID == merchantId
                                    && x.TerminalID == terminalId
                                    && x.IsElvibex == true)
                                .Select(x => x.MerchantID).FirstOrDefault();

                if (MerchantId != null)
                {
                    IsKeyed = true;
                }
            }
            return IsKeyed;
        }

        /// <summary>
        /// Drops everything from the last '=' onward, so the final tag loses both its '=' and its
        /// value: "S00=1&amp;S01=u&amp;S02=abc" becomes "S00=1&amp;S01=u&amp;S02". The input needs
        /// at least one '='; with none, LastIndexOf returns -1 and Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string RemovePassword(string Request)
        {
            string strMaskedCardRequest = string.Empty;
            strMaskedCardRequest = Request.Substring(0, Request.LastIndexOf('='));
            return strMaskedCardRequest;
        }

        /// <summary>
        /// Blanks the values of tags S03, S04, S06, S07, S12 and S37 but keeps every tag name. It
        /// does this by cutting out the text between "&amp;Snn=" and the next numbered tag, so
        /// "&amp;S03=1234&amp;S04=0101&amp;S05=x" becomes "&amp;S03=&amp;S04=&amp;S05=x". A tag is
        /// left unchanged when it or its expected successor is absent.
        /// </summary>
        public string RemoveCardInformation(string Request)
        {
            string strMaskedCardRequest = string.Empty;
            string strS03 = string.Empty;
            string strS04 = string.Empty;
            string strS06 = string.Empty;
            string strS07 = string.Empty;
            string strS12 = string.Empty;
            string strS37 = string.Empty;

            strMaskedCardRequest = Request;
            int strPrevIndex = 0;
            int StrNextIndex = 0;
            string strSub = string.Empty;
            // The indexes are searched again before each cut because every cut shortens the string
            // and moves all later tags.
            strPrevIndex = strMaskedCardRequest.IndexOf("&S03=");
            StrNextIndex = strMaskedCardRequest.IndexOf("&S04=");
            if (strPrevIndex != -1 && StrNextIndex != -1)
            {
                strS03 = Convert.ToString(strMaskedCardRequest.Substring(strPrevIndex + 5, StrNextIndex - strPrevIndex - 5));
                // Joins the head, up to and including "&S03=", with the tail that starts at
                // "&S04=", which removes only the value.
                strMaskedCardRequest = strMaskedCardRequest.Substring(0, strPrevIndex + 5) + strMaskedCardRequest.Substring(StrNextIndex);
            }
            strPrevIndex = strMaskedCardRequest.IndexOf("&S04=");
            StrNextIndex = strMaskedCardRequest.IndexOf("&S05=");
            if (strPrevIndex != -1 && StrNextIndex != -1)
            {
                strS04 = Convert.ToString(strMaskedCardRequest.Substring(strPrevIndex + 5, StrNextIndex - strPrevIndex - 5));
                strMaskedCardRequest = strMaskedCardRequest.Substring(0, strPrevIndex + 5) + strMaskedCardRequest.Substring(StrNextIndex);
            }
            // S05 is not touched; the next pair starts at S06.
            strPrevIndex = strMaskedCardRequest.IndexOf("&S06=");
            StrNextIndex = strMaskedCardRequest.IndexOf("&S07=");
            if (strPrevIndex != -1 && StrNextIndex != -1)
            {
                strS06 = Convert.ToString(strMaskedCardRequest.Substring(strPrevIndex + 5, StrNextIndex - strPrevIndex - 5));
                strMaskedCardRequest = strMaskedCardRequest.Substring(0, strPrevIndex + 5) + strMaskedCardRequest.Substring(StrNextIndex);
            }
            strPrevIndex = strMaskedCardRequest.IndexOf("&S07=");
            StrNextIndex = strMaskedCardRequest.IndexOf("&S08=");
            if (strPrevIndex != -1 && StrNextIndex != -1)
            {
                strS07 = Convert.ToString(strMaskedCardRequest.Substring(strPrevIndex + 5, StrNextIndex - strPrevIndex - 5));
                strMaskedCardRequest = strMaskedCardRequest.Substring(0, strPrevIndex + 5) + strMaskedCardRequest.Substring(StrNextIndex);
            }
            // S12 is bounded by S13 here, and S37 by S38 below, so each masked value must be
            // followed directly by its numbered successor.
            strPrevIndex = strMaskedCardRequest.IndexOf("&S12=");
            StrNextIndex = strMaskedCardRequest.IndexOf("&S13=");
            if (strPrevIndex != -1 && StrNextIndex != -1)
            {
                strS12 = Convert.ToString(strMaskedCardRequest.Substring(strPrevIndex + 5, StrNextIndex - strPrevIndex - 5));
                strMaskedCardRequest = strMaskedCardRequest.Substring(0, strPrevIndex + 5) + strMaskedCardRequest.Substring(StrNextIndex);
            }
            strPrevIndex = strMaskedCardRequest.IndexOf("&S37=");
            StrNextIndex = strMaskedCardRequest.IndexOf("&S38=");
            if (strPrevIndex != -1 && StrNextIndex != -1)
            {
                strS37 = Convert.ToString(strMaskedCardRequest.Substring(strPrevIndex + 5, StrNextIndex - strPrevIndex - 5));
                strMaskedCardRequest = strMaskedCardRequest.Substring(0, strPrevIndex + 5) + strMaskedCardRequest.Substring(StrNextIndex);
            }
            return strMaskedCardRequest;
        }

        #region Fill Transaction Data

        /// <summary>
        /// Maps the request's tags onto an ElvibexRequest by array position: index 0 is the
        /// function code, 1 the user, 2 the amount, and so on up to 71. A tag missing from the
        /// middle therefore shifts every later field. Each value is taken after its four-character
        /// tag prefix, such as "S02=", and trimmed. Absent or empty entries fall back to an empty
        /// string, zero, or the flag defaults noted below. Positions 10, 11, 20, 21, 55 to 57 and
        /// 60 are not read.
        /// </summary>
        public static ElvibexRequest FillData(string Request, int functionCode)
        {
            string track2Data = string.Empty;
            ElvibexRequest objTransactionRequest = new ElvibexRequest();
            VerificationInformation verificationinformation = new VerificationInformation();
            AdditionalData_National additionaldata = new AdditionalData_National();
            string mti = string.Empty;
            #region Regular Expression

            // Reads the tag pattern from the resource file on every call; SplitTagOnSeperator uses
            // it to rejoin values that themselves contain '&'.
            string strRegExp = GetResourceValue("Regex_RequestResponseTag");

            string[] strRequestTagAssign = SplitTagOnSeperator(Request, '&', strRegExp);

            #endregion

            try
            {
                #region Assign data

                #region FunctionCode
                if (strRequestTagAssign.Length > 0 && !string.IsNullOrEmpty(strRequestTagAssign[0]))
                {
                    // Substring(4) drops the tag prefix; an entry of four characters or fewer
                    // yields an empty function code.
                    string functionCode_tmp = Convert.ToString(strRequestTagAssign[0]).Trim();
                    objTransactionRequest.FunctionCode = functionCode_tmp.Length > 4 ? functionCode_tmp.Substring(4).Trim() : string.Empty;
                    // Replaces the FunctionCode102 value with FunctionCode100 before the request
                    // goes on.
                    if (objTransactionRequest.FunctionCode == Resource1.FunctionCode102)
                    {
                        objTransactionRequest.FunctionCode = Resource1.FunctionCode100;
                    }
                }
                else objTransactionRequest.FunctionCode = Resource1.Zero;

                #endregion

                #region Userid

                if (strRequestTagAssign.Length > 1 && !string.IsNullOrEmpty(strRequestTagAssign[1]))
                {
                    string authUser_tmp = Convert.ToString(strRequestTagAssign[1]).Trim();
                    string userIdParameter = authUser_tmp.Length > 4 ? authUser_tmp.Substring(4).Trim() : string.Empty;
                    // An all-digit value is used directly as the numeric user id. Any other value
                    // is looked up as an active user name, compared case-insensitively, and an
                    // unknown name gives 0. A digit string beyond the Int32 range makes
                    // Convert.ToInt32 throw OverflowException.
                    if (!string.IsNullOrEmpty(userIdParameter))
                        if (userIdParameter.All(char.IsDigit))
                            objTransactionRequest.Userid = Convert.ToInt32(userIdParameter);
                        else
                        {
                            using (ElvibexCertificationEntities objEntities = new ElvibexCertificationEntities())
                            {
                                // Uses only the first active match when several rows share the
                                // name.
                                User objUser = objEntities.User.Where(uid =>
                                    uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                objTransactionRequest.Userid = Equals(objUser, null) ? 0 : objUser.UserId;
                            }
                        }
                }
                else objTransactionRequest.Userid = 0;
                #endregion


                #region Map Userid
                string MID = string.Empty;
                string TID = string.Empty;

                // Reads tags 32 and 33 at this point so that their merchant and terminal pair can
                // override the user id just resolved from tag 1.
                if (strRequestTagAssign.Length > 32 && !string.IsNullOrEmpty(strRequestTagAssign[32]))
                {
                    string MID_tmp = Convert.ToString(strRequestTagAssign[32]).Trim();
                    MID = MID_tmp.Length > 4 ? MID_tmp.Substring(4).Trim() : string.Empty;
                }
                if (strRequestTagAssign.Length > 33 && !string.IsNullOrEmpty(strRequestTagAssign[33]))
                {
                    string TID_tmp = Convert.ToString(strRequestTagAssign[33]).Trim();
                    TID = TID_tmp.Length > 4 ? TID_tmp.Substring(4).Trim() : string.Empty;
                }

                if (!string.IsNullOrEmpty(MID) && !string.IsNullOrEmpty(TID))
                {
                    using (ElvibexCertificationEntities objEntities = new ElvibexCertificationEntities())
                    {
                        // Tries the credit merchant and terminal columns first, and the debit
                        // columns only when no user matches them. With no match in either, Userid
                        // keeps the tag 1 result.
                        User objUser = objEntities.User.Where(x => x.CreditMerchantID == MID && x.CreditTerminalID == TID).FirstOrDefault();
                        if (!Equals(objUser, null))
                        {
                            objTransactionRequest.Userid = objUser.UserId;
                        }
                        else
                        {
                            objUser = objEntities.User.Where(x => x.DebitMerchantID == MID && x.DebitTerminalID == TID).FirstOrDefault();
                            if (!Equals(objUser, null))
                            {
                                objTransactionRequest.Userid = objUser.UserId;
                            }
                        }
                    }

                }


                #endregion

                #region Transaction Amount

                // Keeps the amount as a string and copies it unchanged into
                // RequestTransactionAmount and AmountOfTransaction.
                if (strRequestTagAssign.Length > 2 && !string.IsNullOrEmpty(strRequestTagAssign[2]))
                {
                    string strTransactionAmount = Convert.ToString(strRequestTagAssign[2]).Trim();
                    objTransactionRequest.TransactionAmount = strTransactionAmount.Length > 4 ? strTransactionAmount.Substring(4).Trim() : string.Empty;
                    objTransactionRequest.RequestTransactionAmount = Convert.ToString(objTransactionRequest.TransactionAmount);
                    objTransactionRequest.AmountOfTransaction = Convert.ToString(objTransactionRequest.TransactionAmount);
                }
                else objTransactionRequest.TransactionAmount = string.Empty;
                #endregion

                #region Card No

                // Stores the card number as the trimmed text after the prefix; this tag and the
                // expiry and CVV tags below are left empty when absent.
                if (strRequestTagAssign.Length > 3 && !string.IsNullOrEmpty(strRequestTagAssign[3]))
                {
                    string cardNo_tmp = Convert.ToString(strRequestTagAssign[3]).Trim();
                    objTransactionRequest.PrimaryAccountNumber = cardNo_tmp.Length > 4 ? cardNo_tmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.PrimaryAccountNumber = string.Empty;
                #endregion

                #region Card Expiry Date

                if (strRequestTagAssign.Length > 4 && !string.IsNullOrEmpty(strRequestTagAssign[4]))
                {
                    string cardExpiryDate_tmp = Convert.ToString(strRequestTagAssign[4]).Trim();
                    objTransactionRequest.CardExpirationDate = cardExpiryDate_tmp.Length > 4 ? cardExpiryDate_tmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.CardExpirationDate = string.Empty;
                #endregion

                #region Card Type

                // The card type from tag 5 is provisional. The tag 38 block below overwrites it,
                // and clears it when tag 38 is absent.
                if (strRequestTagAssign.Length > 5 && !string.IsNullOrEmpty(strRequestTagAssign[5]))
                {
                    string cardAssignValue = Convert.ToString(strRequestTagAssign[5]).Trim();
                    objTransactionRequest.CardType = cardAssignValue.Length > 4 ? cardAssignValue.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.CardType = string.Empty;
                #endregion

                #region CVV

                if (strRequestTagAssign.Length > 6 && !string.IsNullOrEmpty(strRequestTagAssign[6]))
                {
                    string cvv_tmp = Convert.ToString(strRequestTagAssign[6]).Trim();
                    objTransactionRequest.CardCVV = cvv_tmp.Length > 4 ? cvv_tmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.CardCVV = string.Empty;
                #endregion

                #region Track2Data

                // The track 2 text read here later decides whether a mag_swipe card type from tag
                // 38 is kept.
                if (strRequestTagAssign.Length > 7 && !string.IsNullOrEmpty(strRequestTagAssign[7]))
                {
                    string track2Data_temp = Convert.ToString(strRequestTagAssign[7]).Trim();
                    objTransactionRequest.Track2Data = track2Data_temp.Length > 4 ? track2Data_temp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.Track2Data = string.Empty;
                #endregion

                #region Stan


                // Keeps the system trace audit number as the raw text after the prefix.
                if (strRequestTagAssign.Length > 8 && !string.IsNullOrEmpty(strRequestTagAssign[8]))
                {
                    string Stan_tmp = Convert.ToString(strRequestTagAssign[8]).Trim();
                    string strSTAN = Convert.ToString(Stan_tmp.Substring(4).Trim());
                    objTransactionRequest.SystemTraceAuditNumber = Stan_tmp.Length > 4 ? Stan_tmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.SystemTraceAuditNumber = string.Empty;
                #endregion

                #region Message Type Code
                if (strRequestTagAssign.Length > 9 && !string.IsNullOrEmpty(strRequestTagAssign[9]))
                {
                    string messageTypeIdentifiervalue = Convert.ToString(strRequestTagAssign[9]).Trim();
                    string tempMTI = messageTypeIdentifiervalue.Length > 4 ? (messageTypeIdentifiervalue.Substring(4).Trim()) : string.Empty;
                    mti = tempMTI;
                    // Tag 9 holds a short code. Resource1.One selects MessageTypeIdentifier1100
                    // and Resource1.Two selects MessageTypeIdentifier1420. Any other value,
                    // including an empty one, falls to MessageTypeRefund.
                    if (tempMTI == Resource1.One)
                    {
                        objTransactionRequest.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1100;
                    }
                    else if (tempMTI == Resource1.Two)
                    {
                        objTransactionRequest.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1420;
                    }
                    else
                    {
                        objTransactionRequest.MessageTypeIdentifier = Resource1.MessageTypeRefund;
                    }
                }
                else objTransactionRequest.MessageTypeIdentifier = string.Empty;
                #endregion

                #region Request PIN Data

                // Copies the PIN data as received after the prefix.
                if (strRequestTagAssign.Length > 12 && !string.IsNullOrEmpty(strRequestTagAssign[12]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[12]).Trim();
                    objTransactionRequest.PinData = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.PinData = string.Empty;

                #endregion

                #region Cash Back Amount

                if (strRequestTagAssign.Length > 13 && !string.IsNullOrEmpty(strRequestTagAssign[13]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[13]).Trim();
                    objTransactionRequest.CashbackAmount = sTmp.Length > 4 ? Convert.ToDouble(sTmp.Substring(4).Trim()) : Convert.ToDouble(0);
                }
                else objTransactionRequest.CashbackAmount = Convert.ToDouble(0);

                #endregion

                #region SMID

                // Tags 14 to 16 follow the common text pattern: the trimmed value after the
                // prefix, or empty when the tag is absent.
                if (strRequestTagAssign.Length > 14 && !string.IsNullOrEmpty(strRequestTagAssign[14]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[14]).Trim();
                    objTransactionRequest.SMID = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.SMID = string.Empty;
                #endregion

                #region Approval Code

                if (strRequestTagAssign.Length > 15 && !string.IsNullOrEmpty(strRequestTagAssign[15]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[15]).Trim();
                    objTransactionRequest.ApprovalCode = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.ApprovalCode = string.Empty;

                #endregion

                #region Invoice Number

                if (strRequestTagAssign.Length > 16 && !string.IsNullOrEmpty(strRequestTagAssign[16]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[16]).Trim();
                    objTransactionRequest.InvoiceNumber = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.InvoiceNumber = string.Empty;


                #endregion

                #region CardmemFirstName

                // Names from tags 17 and 18 can be replaced later by the cardholder name found in
                // the chip data from tag 37.
                if (strRequestTagAssign.Length > 17 && !string.IsNullOrEmpty(strRequestTagAssign[17]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[17]).Trim();
                    verificationinformation.CmFirstName = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else
                {
                    verificationinformation.CmFirstName = string.Empty;
                }
                #endregion

                #region CardmemLastName

                if (strRequestTagAssign.Length > 18 && !string.IsNullOrEmpty(strRequestTagAssign[18]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[18]).Trim();
                    verificationinformation.CmLastName = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else
                {
                    verificationinformation.CmLastName = string.Empty;
                }
                #endregion

                #region CardmemEmailAdd

                // Puts the email into the AdditionalData_National holder, which is attached to the
                // request near the end.
                if (strRequestTagAssign.Length > 19 && !string.IsNullOrEmpty(strRequestTagAssign[19]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[19]).Trim();
                    additionaldata.CustomerEmail = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else
                {
                    additionaldata.CustomerEmail = string.Empty;
                }
                #endregion

                #region AllowLotoGeneration

                // Only the exact value "0" turns this off; any other value, and an absent tag,
                // leave it on.
                if (strRequestTagAssign.Length > 22 && !string.IsNullOrEmpty(strRequestTagAssign[22]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[22]).Trim();
                    string sVal = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                    if (sVal.Equals("0"))
                        objTransactionRequest.AllowLotoGeneration = false;
                    else
                        objTransactionRequest.AllowLotoGeneration = true;
                }

                else
                    objTransactionRequest.AllowLotoGeneration = true;

                #endregion

                #region Rest Sale Completion
                if (strRequestTagAssign.Length > 23 && !string.IsNullOrEmpty(strRequestTagAssign[23]))
                {
                    string strRetailSale = Convert.ToString(strRequestTagAssign[23]).Trim();
                    // Parses as Int32, so a value that is empty after trimming, or non-numeric,
                    // throws FormatException.
                    objTransactionRequest.RestSaleCompletion = strRetailSale.Length > 4 ? Convert.ToInt32(strRetailSale.Substring(4).Trim()) : 0;
                }
                else objTransactionRequest.RestSaleCompletion = 0;
                #endregion
                #region Tip Amount
                // Tip amount and the tax amounts after it parse as double. An absent tag or a
                // prefix-only tag gives 0, while text that is not a number throws.
                if (strRequestTagAssign.Length > 24 && !string.IsNullOrEmpty(strRequestTagAssign[24]))
                {
                    string strRetailSale = Convert.ToString(strRequestTagAssign[24]).Trim();
                    objTransactionRequest.TipAmount = strRetailSale.Length > 4 ? Convert.ToDouble(strRetailSale.Substring(4).Trim()) : Convert.ToDouble(0);
                }
                else objTransactionRequest.TipAmount = Convert.ToDouble(0);
                #endregion
                #region ServerId
                // Keeps the server id as text.
                if (strRequestTagAssign.Length > 25 && !string.IsNullOrEmpty(strRequestTagAssign[25]))
                {
                    string strRetailSale = Convert.ToString(strRequestTagAssign[25]).Trim();
                    objTransactionRequest.ServerId = strRetailSale.Length > 4 ? strRetailSale.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.ServerId = string.Empty;
                #endregion

                #region StateTax

                if (strRequestTagAssign.Length > 26 && !string.IsNullOrEmpty(strRequestTagAssign[26]))
                {
                    string strStateTax = Convert.ToString(strRequestTagAssign[26]).Trim();
                    objTransactionRequest.StateTax = strStateTax.Length > 4 ? Convert.ToDouble(strStateTax.Substring(4).Trim()) : Convert.ToDouble(0);
                }
                else objTransactionRequest.StateTax = Convert.ToDouble(0);
                #endregion

                #region MunicipalTax

                if (strRequestTagAssign.Length > 27 && !string.IsNullOrEmpty(strRequestTagAssign[27]))
                {
                    string strMunicipalTax = Convert.ToString(strRequestTagAssign[27]).Trim();
                    objTransactionRequest.MunicipalTax = strMunicipalTax.Length > 4 ? Convert.ToDouble(strMunicipalTax.Substring(4).Trim()) : Convert.ToDouble(0);
                }
                else objTransactionRequest.MunicipalTax = Convert.ToDouble(0);
                #endregion

                #region Original transAmtWitoutTax

                if (strRequestTagAssign.Length > 28 && !string.IsNullOrEmpty(strRequestTagAssign[28]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[28]).Trim();
                    objTransactionRequest.TransAmtWithoutTax = sTmp.Length > 4 ? Convert.ToDouble(sTmp.Substring(4).Trim()) : Convert.ToDouble(0);
                }
                else objTransactionRequest.TransAmtWithoutTax = Convert.ToDouble(0);
                #endregion

                #region Tax Type

                // Keeps the tax type as text; this method applies no mapping to it.
                if (strRequestTagAssign.Length > 29 && !string.IsNullOrEmpty(strRequestTagAssign[29]))
                {
                    string strManualTax = Convert.ToString(strRequestTagAssign[29]).Trim();
                    objTransactionRequest.ManualTaxType = strManualTax.Length > 4 ? strManualTax.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.ManualTaxType = string.Empty;
                #endregion

                #region Allow Service Tax
                // Unlike AllowLotoGeneration, a present tag enables this only for "1"; "0" and any
                // other text disable it, while an absent tag enables it.
                if (strRequestTagAssign.Length > 30 && !string.IsNullOrEmpty(strRequestTagAssign[30]))
                {
                    string strTmp = Convert.ToString(strRequestTagAssign[30]).Trim();
                    string strAllowServiceTaxVal = strTmp.Length > 4 ? strTmp.Substring(4).Trim() : string.Empty;
                    if (strAllowServiceTaxVal.Equals("0"))
                        objTransactionRequest.AllowServiceTax = false;
                    else if (strAllowServiceTaxVal.Equals("1"))
                        objTransactionRequest.AllowServiceTax = true;
                    else
                        objTransactionRequest.AllowServiceTax = false;
                }

                else
                    objTransactionRequest.AllowServiceTax = true;
                #endregion

                #region Service Tax
                // Parses the service tax as a double, under the same rules as the other tax
                // amounts.
                if (strRequestTagAssign.Length > 31 && !string.IsNullOrEmpty(strRequestTagAssign[31]))
                {
                    string strTmp = Convert.ToString(strRequestTagAssign[31]).Trim();
                    objTransactionRequest.ServiceTax = strTmp.Length > 4 ? Convert.ToDouble(strTmp.Substring(4).Trim()) : Convert.ToDouble(0);
                }
                else objTransactionRequest.ServiceTax = Convert.ToDouble(0);
                #endregion

                #region MID

                // SENumber keeps the raw tag 32 value. CardAcceptorIdCode instead comes from the
                // TelnoTorInfo row of the user resolved above, so this block must run after the
                // user id mapping.
                if (strRequestTagAssign.Length > 32 && !string.IsNullOrEmpty(strRequestTagAssign[32]))
                {
                    string cardAcceptorIdCode_tmp = Convert.ToString(strRequestTagAssign[32]).Trim();
                    objTransactionRequest.SENumber = cardAcceptorIdCode_tmp.Length > 4 ? cardAcceptorIdCode_tmp.Substring(4).Trim() : string.Empty;

                    using (ElvibexCertificationEntities objEntities = new ElvibexCertificationEntities())
                    {
                        var seInfo = objEntities.TelnoTorInfo.Where(x => x.UserID == objTransactionRequest.Userid)
                          .Select(x => new
                          {
                              SENumber = x.Merchant_SE_Number,
                              IndustrySENumber = x.Merchant_Industry_SE_Number,
                              SellerId = x.ELVIBEX_Seller_ID,
                          }).FirstOrDefault();

                        // Prefers the merchant SE number; when it is empty the industry SE number
                        // is used, and with no row at all the code is empty. For a row with
                        // SENumber "" and IndustrySENumber "X", the result is "X".
                        if (seInfo != null && !string.IsNullOrEmpty(seInfo.SENumber))
                        {
                            objTransactionRequest.CardAcceptorIdCode = seInfo.SENumber;
                        }
                        else
                        {
                            objTransactionRequest.CardAcceptorIdCode = seInfo != null ? seInfo.IndustrySENumber : string.Empty;
                        }
                    }

                }
                else objTransactionRequest.CardAcceptorIdCode = string.Empty;
                #endregion

                #region Terminal Id

                // The terminal id from tag 33 is used again, together with SENumber, in the final
                // user mapping.
                if (strRequestTagAssign.Length > 33 && !string.IsNullOrEmpty(strRequestTagAssign[33]))
                {
                    string cardAcceptorTerminalId_tmp = Convert.ToString(strRequestTagAssign[33]).Trim();
                    objTransactionRequest.CardAcceptorTerminalId = cardAcceptorTerminalId_tmp.Length > 4 ? cardAcceptorTerminalId_tmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.CardAcceptorTerminalId = string.Empty;
                #endregion

                #region Device Model

                // Copies the device model and, below, the serial number as text.
                if (strRequestTagAssign.Length > 34 && !string.IsNullOrEmpty(strRequestTagAssign[34]))
                {
                    string deviceModel_tmp = Convert.ToString(strRequestTagAssign[34]).Trim();
                    objTransactionRequest.DeviceModel = deviceModel_tmp.Length > 4 ? deviceModel_tmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.DeviceModel = string.Empty;

                #endregion

                #region Device Serial No

                if (strRequestTagAssign.Length > 35 && !string.IsNullOrEmpty(strRequestTagAssign[35]))
                {
                    string deviceSerialNo_tmp = Convert.ToString(strRequestTagAssign[35]).Trim();
                    objTransactionRequest.DeviceSerialNo = deviceSerialNo_tmp.Length > 4 ? deviceSerialNo_tmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.DeviceSerialNo = string.Empty;

                #endregion

                #region Actual Card Type

                if (strRequestTagAssign.Length > 36 && !string.IsNullOrEmpty(strRequestTagAssign[36]))
                {
                    string request = Convert.ToString(strRequestTagAssign[36]).Trim();
                    objTransactionRequest.ActualCardType = !string.IsNullOrEmpty(request) ? Convert.ToString(request.Substring(4).Trim()) : string.Empty;

                }
                else objTransactionRequest.ActualCardType = string.Empty;

                #endregion

                #region Osorxtemp

                // Tag 37 holds the chip data as a hex string, which the next block scans for the
                // cardholder name.
                if (strRequestTagAssign.Length > 37 && !string.IsNullOrEmpty(strRequestTagAssign[37]))
                {
                    string request = Convert.ToString(strRequestTagAssign[37]).Trim();
                    objTransactionRequest.IccRelatedDataStr = !string.IsNullOrEmpty(request) ? Convert.ToString(request.Substring(4).Trim()) : string.Empty;
                }
                else objTransactionRequest.IccRelatedDataStr = string.Empty;

                #endregion Osorxtemp

                #region Name
                if (!string.IsNullOrEmpty(objTransactionRequest.IccRelatedDataStr))
                {
                    // Splits the value on the chip tag 5F20 in any letter case. The part after the
                    // first occurrence starts with a one-byte hex length: "0A" means 10 bytes, so
                    // 20 hex characters are taken and converted to ASCII.
                    string[] name = Regex.Split(objTransactionRequest.IccRelatedDataStr, "5f20", RegexOptions.IgnoreCase);
                    if (name.Length > 1)
                    {
                        string lenName = name[1].Substring(0, 2);
                        int nameLength = Convert.ToInt32(lenName, 16);
                        string strName = name[1].Substring(2, nameLength * 2);
                        string assignName = GenericHandler.ConvertHexToAscii(strName);
                        // A value with a slash is read as the last name before it and the first
                        // name after it, so "DOE/JOHN" sets CmLastName to DOE and CmFirstName to
                        // JOHN. Without a slash, the whole text becomes the first name and the
                        // last name from tag 18 stays.
                        if (assignName.Contains("/"))
                        {
                            string[] assign1 = Regex.Split(assignName, "/", RegexOptions.IgnoreCase);
                            verificationinformation.CmFirstName = assign1[1].Trim();
                            verificationinformation.CmLastName = assign1[0].Trim();
                        }
                        else
                        {
                            verificationinformation.CmFirstName = assignName;
                        }
                    }
                    else
                    {
                        // Chip data present without the 5F20 tag clears both names, even names
                        // given in tags 17 and 18.
                        verificationinformation.CmFirstName = "";
                        verificationinformation.CmLastName = "";
                    }
                }
                #endregion

                #region Card Type

                if (strRequestTagAssign.Length > 38 && !string.IsNullOrEmpty(strRequestTagAssign[38]))
                {
                    string request = Convert.ToString(strRequestTagAssign[38]).Trim();
                    objTransactionRequest.CardType = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    // A mag_swipe type, compared case-insensitively, with no track 2 data becomes
                    // keyed; a tag that holds nothing after the prefix also becomes keyed.
                    if (objTransactionRequest.CardType.ToLower() == "mag_swipe" && string.IsNullOrEmpty(objTransactionRequest.Track2Data))
                    {
                        objTransactionRequest.CardType = "keyed";
                    }
                    if (string.IsNullOrEmpty(objTransactionRequest.CardType))
                    {
                        objTransactionRequest.CardType = "keyed";
                    }
                }
                else objTransactionRequest.CardType = string.Empty;

                #endregion

                #region Request AID

                // Tags 39 to 43 fill AID, APPLabel, IAD, TVR and TSI as plain text with empty
                // fallbacks.
                if (strRequestTagAssign.Length > 39 && !string.IsNullOrEmpty(strRequestTagAssign[39]))
                {

                    string request = Convert.ToString(strRequestTagAssign[39]).Trim();
                    objTransactionRequest.AID = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.AID = string.Empty;

                #endregion

                #region Request APPLabel

                if (strRequestTagAssign.Length > 40 && !string.IsNullOrEmpty(strRequestTagAssign[40]))
                {

                    string request = Convert.ToString(strRequestTagAssign[40]).Trim();
                    objTransactionRequest.APPLabel = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.APPLabel = string.Empty;

                #endregion

                #region Request IAD

                if (strRequestTagAssign.Length > 41 && !string.IsNullOrEmpty(strRequestTagAssign[41]))
                {
                    string request = Convert.ToString(strRequestTagAssign[41]).Trim();
                    objTransactionRequest.IAD = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.IAD = string.Empty;

                #endregion

                #region Request TVR

                if (strRequestTagAssign.Length > 42 && !string.IsNullOrEmpty(strRequestTagAssign[42]))
                {
                    string request = Convert.ToString(strRequestTagAssign[42]).Trim();
                    objTransactionRequest.TVR = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.TVR = string.Empty;

                #endregion

                #region Request TSI

                if (strRequestTagAssign.Length > 43 && !string.IsNullOrEmpty(strRequestTagAssign[43]))
                {
                    string request = Convert.ToString(strRequestTagAssign[43]).Trim();
                    objTransactionRequest.TSI = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.TSI = string.Empty;

                #endregion

                #region PinFlag

                // Parses PinFlag as Int32; a prefix-only tag gives 0, and non-numeric text throws
                // FormatException.
                if (strRequestTagAssign.Length > 44 && !string.IsNullOrEmpty(strRequestTagAssign[44]))
                {
                    string strPinFlag = Convert.ToString(strRequestTagAssign[44]).Trim();
                    objTransactionRequest.PinFlag = strPinFlag.Length > 4 ? Convert.ToInt32(strPinFlag.Substring(4).Trim()) : 0;
                }
                else objTransactionRequest.PinFlag = 0;
                #endregion

                #region DeviceType

                // Copies the device type and, below, the request type as text.
                if (strRequestTagAssign.Length > 45 && !string.IsNullOrEmpty(strRequestTagAssign[45]))
                {
                    string strRequest = Convert.ToString(strRequestTagAssign[45]).Trim();
                    objTransactionRequest.DeviceType = strRequest.Length > 4 ? strRequest.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.DeviceType = string.Empty;
                #endregion


                #region RequestType

                if (strRequestTagAssign.Length > 46 && !string.IsNullOrEmpty(strRequestTagAssign[46]))
                {
                    string strRequest = Convert.ToString(strRequestTagAssign[46]).Trim();
                    objTransactionRequest.RequestType = strRequest.Length > 4 ? strRequest.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.RequestType = string.Empty;
                #endregion

                #region Processing Code

                if (strRequestTagAssign.Length > 47 && !string.IsNullOrEmpty(strRequestTagAssign[47]))
                {
                    // Only the presence of tag 47 matters here. The processing code comes from the
                    // message type set from tag 9: ProcessingCode004000 for
                    // MessageTypeIdentifier1100, and ProcessingCode024000 for every other type,
                    // refunds included.
                    if (objTransactionRequest.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1100)
                    {
                        string strRequest = Convert.ToString(strRequestTagAssign[47]).Trim();
                        objTransactionRequest.ProcessingCode = Resource1.ProcessingCode004000;
                    }
                    else
                    {
                        string strRequest = Convert.ToString(strRequestTagAssign[47]).Trim();
                        objTransactionRequest.ProcessingCode = Resource1.ProcessingCode024000;
                    }
                }
                else objTransactionRequest.ProcessingCode = string.Empty;

                #endregion

                #region Track1Data

                // Copies the track 1 text as received after the prefix.
                if (strRequestTagAssign.Length > 48 && !string.IsNullOrEmpty(strRequestTagAssign[48]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[48]).Trim();
                    objTransactionRequest.Track1Data = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.Track1Data = string.Empty;









                #endregion

                #region SecurityRelatedControlInformation

                // Tags 49 to 53 hold security and key check values, which this method copies as
                // text without interpreting them.
                if (strRequestTagAssign.Length > 49 && !string.IsNullOrEmpty(strRequestTagAssign[49]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[49]).Trim();
                    objTransactionRequest.SecurityRelatedControlInformation = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.SecurityRelatedControlInformation = string.Empty;

                #endregion

                #region SessionPINKey

                if (strRequestTagAssign.Length > 50 && !string.IsNullOrEmpty(strRequestTagAssign[50]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[50]).Trim();
                    objTransactionRequest.SessionPINKey = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.SessionPINKey = string.Empty;

                #endregion

                #region PINKeyCheckValue

                if (strRequestTagAssign.Length > 51 && !string.IsNullOrEmpty(strRequestTagAssign[51]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[51]).Trim();
                    objTransactionRequest.PINKeyCheckValue = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.PINKeyCheckValue = string.Empty;

                #endregion

                #region MACKeyCheckValue

                if (strRequestTagAssign.Length > 52 && !string.IsNullOrEmpty(strRequestTagAssign[52]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[52]).Trim();
                    objTransactionRequest.MACKeyCheckValue = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.MACKeyCheckValue = string.Empty;

                #endregion

                #region DATAKeyCheckValue

                if (strRequestTagAssign.Length > 53 && !string.IsNullOrEmpty(strRequestTagAssign[53]))
                {
                    string sTmp = Convert.ToString(strRequestTagAssign[53]).Trim();
                    objTransactionRequest.DATAKeyCheckValue = sTmp.Length > 4 ? sTmp.Substring(4).Trim() : string.Empty;
                }
                else objTransactionRequest.DATAKeyCheckValue = string.Empty;

                #endregion

                // Attaches the name and email holders filled from tags 17 to 19 and from the chip
                // data.
                objTransactionRequest.VerificationInformation = verificationinformation;
                objTransactionRequest.AdditionalDataNational = additionaldata;
                // Copies the industry types from tag 54 as text.
                if (strRequestTagAssign.Length > 54 && !string.IsNullOrEmpty(strRequestTagAssign[54]))
                {
                    string request = Convert.ToString(strRequestTagAssign[54]).Trim();
                    objTransactionRequest.Industrytypes = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;

                }
                else objTransactionRequest.Industrytypes = string.Empty;


                #region osfortax

                if (strRequestTagAssign.Length > 58 && !string.IsNullOrEmpty(strRequestTagAssign[58]))
                {
                    string strRetailSale = Convert.ToString(strRequestTagAssign[58]).Trim();
                    // Uses decimal rather than double for these two amounts; Convert.ToDecimal
                    // also follows the current culture.
                    objTransactionRequest.ReducedStateTax = strRetailSale.Length > 4 ? Convert.ToDecimal(strRetailSale.Substring(4).Trim()) : Decimal.Zero;
                }
                else
                {
                    objTransactionRequest.ReducedStateTax = Decimal.Zero;
                }

                if (strRequestTagAssign.Length > 59 && !string.IsNullOrEmpty(strRequestTagAssign[59]))
                {
                    string strRetailSale = Convert.ToString(strRequestTagAssign[59]).Trim();
                    objTransactionRequest.FoodTransactionAmount = strRetailSale.Length > 4 ? Convert.ToDecimal(strRetailSale.Substring(4).Trim()) : Decimal.Zero;
                }
                else
                {
                    objTransactionRequest.FoodTransactionAmount = Decimal.Zero;
                }


                #endregion
                #region osveri

                if (strRequestTagAssign.Length > 61 && !string.IsNullOrEmpty(strRequestTagAssign[61]))
                {
                    string strRetailSale = Convert.ToString(strRequestTagAssign[61]).Trim();
                    // True only when the value parses to exactly 1; 0, 2 or any other integer
                    // gives false, and non-numeric text throws.
                    objTransactionRequest.IsIxdaRaRequest = (strRetailSale.Length > 4 ? ((Convert.ToInt32(strRetailSale.Substring(4).Trim()) == 1) ? 1 : 0) : 0) != 0;
                }
                else
                    objTransactionRequest.IsIxdaRaRequest = false;

                #endregion
                // Tags 62 to 71 are read only when tag 62 is present and non-empty. Otherwise
                // NationalUseData2, WalletIndicator, IsRecurring, AuthMethod, IsPANOnly and
                // EmployeeID are not assigned and keep the values ElvibexRequest starts with.
                if (strRequestTagAssign.Length > 62 && !string.IsNullOrEmpty(strRequestTagAssign[62]))
                {
                    var requestNationalUseData2 = new ElvibexCertification.Model.RequestNationalUseData();
                    if (strRequestTagAssign.Length > 62 && !string.IsNullOrEmpty(strRequestTagAssign[62]))
                    {
                        string request = Convert.ToString(strRequestTagAssign[62]).Trim();
                        requestNationalUseData2.ElectronicCommerceIndicator = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        requestNationalUseData2.ElectronicCommerceIndicator = string.Empty;
                    }

                    // Each of tags 63 to 66 goes into the national use data object with the same
                    // empty-string fallback.
                    if (strRequestTagAssign.Length > 63 && !string.IsNullOrEmpty(strRequestTagAssign[63]))
                    {
                        string request = Convert.ToString(strRequestTagAssign[63]).Trim();
                        requestNationalUseData2.ElvibexVerificationValueId = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        requestNationalUseData2.ElvibexVerificationValueId = string.Empty;
                    }

                    if (strRequestTagAssign.Length > 64 && !string.IsNullOrEmpty(strRequestTagAssign[64]))
                    {
                        string request = Convert.ToString(strRequestTagAssign[64]).Trim();
                        requestNationalUseData2.ElvibexVerificationValue = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        requestNationalUseData2.ElvibexVerificationValue = string.Empty;
                    }

                    if (strRequestTagAssign.Length > 65 && !string.IsNullOrEmpty(strRequestTagAssign[65]))
                    {
                        string request = Convert.ToString(strRequestTagAssign[65]).Trim();
                        requestNationalUseData2.SafekeyTransactionId = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        requestNationalUseData2.SafekeyTransactionId = string.Empty;
                    }

                    if (strRequestTagAssign.Length > 66 && !string.IsNullOrEmpty(strRequestTagAssign[66]))
                    {
                        string request = Convert.ToString(strRequestTagAssign[66]).Trim();
                        requestNationalUseData2.SafekeyTransactionIdValue = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        requestNationalUseData2.SafekeyTransactionIdValue = string.Empty;
                    }


                    // Attaches the national use data object before tags 67 to 71, which are set
                    // directly on the request.
                    objTransactionRequest.NationalUseData2 = requestNationalUseData2;


                    // Keeps WalletIndicator, IsRecurring, AuthMethod and IsPANOnly as strings;
                    // none of them is converted to bool here.
                    if (strRequestTagAssign.Length > 67 && !string.IsNullOrEmpty(strRequestTagAssign[67]))
                    {
                        string request = Convert.ToString(strRequestTagAssign[67]).Trim();
                        objTransactionRequest.WalletIndicator = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        objTransactionRequest.WalletIndicator = string.Empty;
                    }
                    if (strRequestTagAssign.Length > 68 && !string.IsNullOrEmpty(strRequestTagAssign[68]))
                    {
                        string request = Convert.ToString(strRequestTagAssign[68]).Trim();
                        objTransactionRequest.IsRecurring = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        objTransactionRequest.IsRecurring = string.Empty;
                    }
                    if (strRequestTagAssign.Length > 69 && !string.IsNullOrEmpty(strRequestTagAssign[69]))
                    {
                        string request = Convert.ToString(strRequestTagAssign[69]).Trim();
                        objTransactionRequest.AuthMethod = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        objTransactionRequest.AuthMethod = string.Empty;
                    }

                    if (strRequestTagAssign.Length > 70 && !string.IsNullOrEmpty(strRequestTagAssign[70]))
                    {
                        string request = Convert.ToString(strRequestTagAssign[70]).Trim();
                        objTransactionRequest.IsPANOnly = request.Length > 4 ? request.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        objTransactionRequest.IsPANOnly = string.Empty;
                    }

                    #region EmployeeID

                    // Copies the employee id from tag 71 as text.
                    if (strRequestTagAssign.Length > 71 && !string.IsNullOrEmpty(strRequestTagAssign[71]))
                    {
                        string strRequest = Convert.ToString(strRequestTagAssign[71]).Trim();
                        objTransactionRequest.EmployeeID = strRequest.Length > 4 ? strRequest.Substring(4).Trim() : string.Empty;
                    }
                    else
                    {
                        objTransactionRequest.EmployeeID = string.Empty;
                    }
                    #endregion

                }

                #region Map Userid
                // Runs the credit-then-debit merchant lookup again, using SENumber and
                // CardAcceptorTerminalId from tags 32 and 33. Any match here gives the final
                // Userid.
                if (!string.IsNullOrEmpty(objTransactionRequest.SENumber) && !string.IsNullOrEmpty(objTransactionRequest.CardAcceptorTerminalId))
                {
                    using (ElvibexCertificationEntities objEntities = new ElvibexCertificationEntities())
                    {
                        User objUser = objEntities.User.Where(x => x.CreditMerchantID == objTransactionRequest.SENumber && x.CreditTerminalID == objTransactionRequest.CardAcceptorTerminalId).FirstOrDefault();
                        if (!Equals(objUser, null))
                        {
                            objTransactionRequest.Userid = objUser.UserId;
                        }
                        else
                        {
                            objUser = objEntities.User.Where(x => x.DebitMerchantID == objTransactionRequest.SENumber && x.DebitTerminalID == objTransactionRequest.CardAcceptorTerminalId).FirstOrDefault();
                            if (!Equals(objUser, null))
                            {
                                objTransactionRequest.Userid = objUser.UserId;
                            }
                        }
                    }

                }


                #endregion

                #endregion
                return objTransactionRequest;
            }
            catch (Exception ex)
            {
                // Logs both the exception and its inner exception, then rethrows with the stack
                // intact, so ParseNSendRequest still writes its log row.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        #endregion

        #region Functioncode
        /// <summary>
        /// Reads the function code either from XML, using the first FunctionCode element, or from
        /// the tagged form, using the text after the first '=' of the first tag. It throws a plain
        /// Exception when the result is 0 and the tagged path was not taken. That covers XML
        /// without a FunctionCode, input without '&amp;', and tagged input that splits into a
        /// single entry.
        /// </summary>
        private static int GetFunctionCode(string Request)
        {
            string CurrentMethod = MethodBase.GetCurrentMethod().Name;
            StringBuilder MethodName = new StringBuilder();
            MethodName.Append("Request : ");
            MethodName.Append(Request);
            MethodName.Append(Environment.NewLine);
            int iFunctionCode = 0;
            bool blnSimpleFunctionCode = true;
            // Tries XML first; a string that does not parse as XML goes to the tagged branch.
            if (IsXmlExist(Request))
            {
                try
                {
                    XElement xmlRequest = XElement.Parse(Request);
                    // A non-numeric FunctionCode text throws FormatException, which is logged and
                    // rethrown below.
                    iFunctionCode = Convert.ToInt32(xmlRequest.Descendants("FunctionCode").Select(p => p.Value).ElementAtOrDefault(0));
                }
                catch (FormatException ex)
                {
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw;
                }
            }
            else
            {
                if (Request.Contains('&'))
                {
                    try
                    {
                        string strRegExp = GetResourceValue("Regex_RequestResponseTag");
                        string[] strRequestTagAssign = SplitTagOnSeperator(Request, '&', strRegExp);
                        // Needs at least two entries. For "S00=100&S01=5", entry 0 is "S00=100"
                        // and Split('=')[1] gives 100.
                        if ((!Equals(strRequestTagAssign, null)) && (strRequestTagAssign.Length > 1))
                        {
                            // Marks the tagged path, so a parsed value of 0 is returned instead of
                            // rejected.
                            blnSimpleFunctionCode = false;
                            iFunctionCode = Convert.ToInt32(strRequestTagAssign[0].Split('=')[1]);
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogging.LogError(ex);
                        ErrorLogging.LogError(ex.InnerException);
                        throw;
                    }
                }
            }
            // The thrown Exception carries no message; ParseNSendRequest lets it propagate after
            // writing its log row.
            if (blnSimpleFunctionCode && iFunctionCode.Equals(0))
                throw new Exception();
            return iFunctionCode;
        }

        #endregion
        #region IsExist Xml

        private static bool IsXmlExist(string strXml)
        {
            // Checks that the string is well-formed XML by trying a full parse. Only XmlException
            // turns into false; any other exception from LoadXml still propagates.
            bool blnResult = true;
            try
            {
                XmlDocument _document = new XmlDocument();
                _document.LoadXml(strXml);
            }
            catch (XmlException)
            {
                blnResult = false;
            }
            return blnResult;
        }
        #endregion



        #region General Methods

        #region Split Tag On Seperator

        /// <summary>
        /// Split Tag
        /// </summary>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            string CurrentMethod = MethodBase.GetCurrentMethod().Name;
            StringBuilder MethodName = new StringBuilder();
            MethodName.Append("Requested input string : ");
            MethodName.Append(input);
            MethodName.Append(Environment.NewLine);
            MethodName.Append("String Seperator : ");
            MethodName.Append(seperator);
            MethodName.Append(Environment.NewLine);


            try
            {
                string[] strReturn;
                List<string> lstValues = new List<string>();
                // Splits on the separator, then joins any piece that does not match regExpFormat
                // back onto the preceding value, with the separator restored. If "B" does not
                // match the pattern while the other pieces do, "S00=1&S01=A&B&S02=2" yields
                // "S00=1", "S01=A&B" and "S02=2".
                if (input.Contains(seperator))
                {
                    string[] requestTagAssignArray = input.Split(new char[] { seperator });
                    string strTmpValue = string.Empty;
                    foreach (string assignValue in requestTagAssignArray)
                    {
                        // If Request Format is OK
                        if (Regex.IsMatch(assignValue, regExpFormat))
                        {
                            // A matching piece closes the value gathered so far; an empty gathered
                            // value is not added to the list.
                            if (!string.IsNullOrEmpty(strTmpValue)) lstValues.Add(strTmpValue);
                            strTmpValue = assignValue;
                        }
                        // If Request Field Contains Seperated Value exp(N07&MERNAME&GRPNAME)
                        else strTmpValue += string.IsNullOrEmpty(strTmpValue) ? assignValue : (seperator.ToString() + assignValue);
                    }
                    // Last Value
                    lstValues.Add(strTmpValue);
                    strTmpValue = string.Empty;
                }
                // When the input lacks the separator, the list is still empty here, so callers see
                // Length 0 and use their absent-tag defaults.
                strReturn = lstValues.ToArray();
                
                return strReturn;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        #endregion

        #region Get Resource File

        /// <summary>
        /// Getting Resource File Path
        /// </summary>
        private static string ResourceFilePath
        {
            // Combines the ResourcePath app setting with the fixed file name RetailResource.xml;
            // the path is recomputed on every access.
            get
            {
                string resourcePath = Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]);
                resourcePath = Path.Combine(resourcePath, "RetailResource.xml");
                return resourcePath;
            }
        }

        /// <summary>
        /// Process Error Format Response
        /// </summary>
        public string ErrorFormatResponse(string _ResponseCode, string _ErrorMsg)
        {
            // Builds a tagged reply from ResponseTag0 to ResponseTag16, joined by splitand. The
            // response code follows tag 0 and the message follows tag 1; every other tag gets an
            // empty value. The end trace is written only when the build completes without an
            // exception.
            string CurrentMethod = MethodBase.GetCurrentMethod().Name;
            StringBuilder MethodName = new StringBuilder();
            MethodName.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(CurrentMethod, MethodName.ToString());

            StringBuilder _Response = new StringBuilder();
            try
            {
                _Response.Append(ParadigmStaticValue.ResponseTag0);
                _Response.Append(_ResponseCode);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag1);
                _Response.Append(_ErrorMsg);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                // Tags 2 to 16 are emitted with empty values, so the reply always has all 17 tags
                // and 16 separators.
                _Response.Append(ParadigmStaticValue.ResponseTag2);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag3);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag4);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag5);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag6);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag7);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag8);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag9);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag10);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag11);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag12);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag13);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag14);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag15);
                _Response.Append(string.Empty);
                _Response.Append(ParadigmStaticValue.splitand.ToString());
                _Response.Append(ParadigmStaticValue.ResponseTag16);
                _Response.Append(string.Empty);
                GenericHandler.CreateFunctionEndTrace(CurrentMethod);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return _Response.ToString();
        }

        #endregion

        #region Get Resource File Content
        /// <summary>
        /// Get Resource File Content
        /// </summary>
        public static string GetResourceValue(string key)
        {
            // Loads the resource XML from disk on every call and returns the value attribute of
            // the first item element whose key attribute equals the trimmed key, ignoring case. An
            // unknown key returns null. Each ParseNSendRequest reads the file twice: once in
            // GetFunctionCode and once in FillData.
            string CurrentMethod = MethodBase.GetCurrentMethod().Name;
            StringBuilder MethodName = new StringBuilder();
            MethodName.Append("key :");
            MethodName.Append(key);
            MethodName.Append(Environment.NewLine);


            try
            {
                string keyText = key.Trim();
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(ResourceFilePath);
                // Loads the file with XmlDocument, then parses it again from InnerXml as an
                // XDocument for the LINQ query.
                var doc = XDocument.Parse(xmlDoc.InnerXml);
                string value = doc.Descendants("item")
                    .Where(c => ((string)c.Attribute("key")).ToUpper().Equals(keyText.ToUpper()))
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
        #endregion Get Resource File Content
        #endregion
    }
}
