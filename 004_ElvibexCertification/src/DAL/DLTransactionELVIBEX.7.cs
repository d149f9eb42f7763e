/*
 * Holds helpers and data operations for card transactions: DES hex encryption and decryption, hex,
 * Base64 and binary conversions, a lookup of recent approved sales, and refunds by trace number.
 * TraceList and RefundByTrace read TransactionInfo rows through a fresh
 * ElvibexCertificationEntities context per call and build '&'-separated tag=value response
 * strings. TraceList matches cards by the short form that GetCardNumber derives from track 2 data
 * or an account number. RefundByTrace checks earlier refunds and the refundable amount before it
 * builds a response object, and it persists that object through GenerateNAssignLotto before
 * formatting it. The static helpers share no state, so they can be called in any order.
 */
using ElvibexCertification.Business;
using ElvibexCertification.Model;
using ElvibexCertification.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using StringEncoding = System.Text.Encoding;
using System.Net.Sockets;
using System.IO;
using WCFGlobalBinAPI.Model;
using WCFGlobalBinAPI.BL;
using System.Text;
using System.Xml.Linq;
using BerTlv;


namespace ElvibexCertification.DAL
{
    /// <summary>
    /// Transaction Api method CreditActions
    /// </summary>
    public partial class DLTransactionELVIBEX
    {
        #region Converting Decrypted Value To String
        /// <summary>
        /// Turns a hex ciphertext into a hex plaintext with single DES in ECB mode, using the first
        /// 8 ASCII characters of password as the key, so a password shorter than 8 characters makes
        /// Substring throw.
        /// </summary>
        public static string DecryptDES(string data, string password)
        {
            // The byte buffer is then resized to the hex string's length rounded down to a
            // multiple of 8, so a 16-character input becomes a 16-byte buffer whose trailing bytes
            // are zero.
            byte[] btdata = data.HexStringToByteArray();
            // Masking with 0xfffffff8 clears the low three bits, e.g. 18 becomes 16 and 16 stays
            // 16.
            Int32 lengthtdata = (Int32)(data.Length & 0xfffffff8);
            Array.Resize(ref btdata, lengthtdata);
            byte[] key = null;
            key = System.Text.Encoding.ASCII.GetBytes(password.Substring(0, 8));
            DES des = DES.Create();
            des.Mode = CipherMode.ECB;
            // Zero padding with no padding bytes removed means the output length always equals the
            // length of the transformed input.
            des.Padding = PaddingMode.Zeros;

            // ECB uses no chaining, so no IV is supplied.
            ICryptoTransform decryptor = des.CreateDecryptor(key, null);
            byte[] decrypted;
            // The count is the hex string's length, not the resized buffer's length, so it only
            // fits the buffer when the hex input length is already a multiple of 8.
            decrypted = decryptor.TransformFinalBlock(btdata, 0, data.Length);
            string decryptedText = decrypted.ByteArrayToHexString();
            // Only the first 16 characters of the converted output are returned, i.e. the first
            // 8-byte block: with a 16-character input the 16-byte result yields 32 characters, of
            // which 16 are kept.
            string decryptvalue = decryptedText.Substring(0, 16);
            return decryptvalue;
        }
        /// <summary>
        /// Same buffer sizing, key derivation, ECB mode and zero padding as DecryptDES, but it runs
        /// the encrypting transform, so the two methods form a pair on 16-character hex values.
        /// </summary>
        public static string EncryptDES(string data, string password)
        {
            byte[] btdata = data.HexStringToByteArray();
            Int32 lengthtdata = (Int32)(data.Length & 0xfffffff8);
            Array.Resize(ref btdata, lengthtdata);
            byte[] key = null;
            key = System.Text.Encoding.ASCII.GetBytes(password.Substring(0, 8));
            DES des = DES.Create();
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.Zeros;
            ICryptoTransform decryptor = des.CreateEncryptor(key, null);
            byte[] encrypted;
            // The same rule as in DecryptDES applies here: the hex input length must be a multiple
            // of 8 or the count exceeds the buffer.
            encrypted = decryptor.TransformFinalBlock(btdata, 0, data.Length);
            string encryptedText = encrypted.ByteArrayToHexString();
            // Again only the first 8-byte block of the output is kept.
            string encryptvalue = encryptedText.Substring(0, 16);
            return encryptvalue;
        }


        /// <summary>
        /// Reads the input two characters at a time as hex bytes and decodes them as ASCII, e.g.
        /// "4142" gives "AB".
        /// </summary>
        public static string HextoString(string InputText)
        {
            // Only even start positions are used; with an odd-length input the last Substring(x,
            // 2) runs past the end and throws.
            byte[] bb = Enumerable.Range(0, InputText.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(InputText.Substring(x, 2), 16))
                             .ToArray();
            // Bytes above 0x7F do not map to their own characters in ASCII decoding.
            return System.Text.Encoding.ASCII.GetString(bb);
        }

        #endregion


        #region Searching Transaction

        /// <summary>
        /// Search transaction based on card and accountnumber
        /// </summary>
        public string TraceList(ElvibexRequest objRequestISOMessage)
        {
            // Stays empty when the request has neither an account number nor track 2 data, and the
            // caller then gets an empty string back.
            string transactionResponse = string.Empty;
            if (!string.IsNullOrEmpty(objRequestISOMessage.PrimaryAccountNumber) || !string.IsNullOrEmpty(objRequestISOMessage.Track2Data))
            {
                using (ElvibexCertificationEntities _Entities = new ElvibexCertificationEntities())
                {
                    // GetCardNumber reduces the card to a short form, so the query below matches
                    // only rows whose CardNumber holds that same reduced value; Track2Data must be
                    // non-null here because GetCardNumber calls Contains on it.
                    string cardNumber = GetCardNumber(objRequestISOMessage.Track2Data, objRequestISOMessage.PrimaryAccountNumber);
                    // Only approved CreditSale rows for this user, merchant and terminal count.
                    // Ordering by TransactionID descending and taking 5 yields the five newest by
                    // ID.
                    var result = _Entities.TransactionInfo.Where(
                        x =>
                        x.UserId == objRequestISOMessage.Userid &&
                        x.MerchantID == objRequestISOMessage.SENumber &&
                        x.TerminalID == objRequestISOMessage.CardAcceptorTerminalId &&
                        x.CardNumber == cardNumber &&
                        x.TransactionType.Equals("CreditSale") &&
                        x.ApprovedOrDeclinedMessage.Equals("Approved"))
                        .OrderByDescending(x => x.TransactionID).Take(5).ToList();
                    var res = new StringBuilder();
                    // No match is reported with code 11 and returned at once, so the
                    // trailing-character trim at the end is skipped.
                    if (result.Count() == 0)
                    {
                        transactionResponse = ErrorFormatResponse("11", "Invalid Card Number.");
                        return transactionResponse;
                    }

                    // The header carries the fixed response code and message, then the row count,
                    // then the tag that introduces the row list.
                    res.Append(ParadigmStaticValue.ResponseTag0);
                    res.Append(ParadigmStaticValue.ResponseCode);
                    res.Append(ParadigmStaticValue.splitand.ToString());
                    res.Append(ParadigmStaticValue.ResponseTag1);
                    res.Append(ParadigmStaticValue.ApprovedOrDeclinedMessage);
                    res.Append(ParadigmStaticValue.splitand.ToString());
                    res.Append(ParadigmStaticValue.ResponseTag2);
                    res.Append(result.Count());
                    res.Append(ParadigmStaticValue.splitand.ToString());
                    res.Append(ParadigmStaticValue.ResponseTag3);

                    foreach (var item in result)
                    {
                        // Each row is "trace|total|date" plus a comma, e.g. "1234|25.5|03-14-2024:
                        // 09:05:00,".
                        res.Append(item.SystemTrace.ToString() + "|" + item.Total.ToString() + "|" + string.Format("{0:MM-dd-yyyy: HH:mm:ss}", item.TransactionDateTime) + ",");
                    }
                    transactionResponse = res.ToString();
                }
            }
            // Drops the last character, which is the comma after the final row, so rows stay
            // comma-separated without a trailing comma.
            return transactionResponse.Length > 0 ? transactionResponse.Remove(transactionResponse.Length - 1) : transactionResponse;
        }

        #endregion

        #region "Card Format"


        /// <summary>
        /// Returns the last four characters of the card taken from track 2 data, or from the
        /// account number when the track data has no separator, and an empty string when the value
        /// is too short.
        /// </summary>
        public string GetCardNumber(string track2data, string accountNumber)
        {
            try
            {
                string cardNumber = string.Empty;
                // With track data the card is the part before the first separator, e.g.
                // "4111111111111111=25..." gives "4111111111111111" and then "1111".
                if (track2data.Contains(ParadigmStaticValue.split_equals))
                {

                    var cardEntryInfo = track2data.Split(ParadigmStaticValue.split_equals);
                    string card = cardEntryInfo.Length > 0 ? Convert.ToString(cardEntryInfo[0]).Trim() : string.Empty;
                    // A card portion of 13 characters or fewer gives an empty string rather than a
                    // partial number.
                    cardNumber = card.Length > 13 ? card.Substring(card.Length - 4) : string.Empty;

                }
                else
                {
                    if (!string.IsNullOrEmpty(accountNumber))
                        cardNumber = accountNumber.Length > 10 ? accountNumber.Substring(accountNumber.Length - 4) : string.Empty;
                }
                return cardNumber;
            }
            catch (Exception ex)
            {
                // Both the exception and its inner exception are logged before rethrowing, so
                // callers still see the failure.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw ex;
            }

        }
        #endregion


        #region Refund/Reversal

        /// <summary>
        /// Refund / Reversal By TraceNumber
        /// </summary>
        private string RefundByTrace(ElvibexRequest objRequestISOMessage)
        {
            // Stays empty for any message type other than a refund, so non-refund requests return
            // an empty string.
            string transactionResponse = string.Empty;
            // Convert.ToInt32 returns 0 for a null trace number and throws FormatException for an
            // empty or non-numeric one, before any checks below run.
            int SystemTrace = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
            List<GetUserDetails_Result> getUserDetails = null;
            object LockDB = new object();
            ElvibexResponseField objTransactionResponse = new ElvibexResponseField();
            GlobalBinResp globalBinResp = new GlobalBinResp();
            GlobalBinBL globalbinBL = new GlobalBinBL();

            if (objRequestISOMessage.MessageTypeIdentifier.Equals(Resource1.MessageTypeRefund))
            {
                using (ElvibexCertificationEntities _Entities = new ElvibexCertificationEntities())
                {
                    // Finds the approved original for this user and trace number, whose AuthCode
                    // links it to any later refund or reversal rows.
                    var transactionRefund = _Entities.TransactionInfo.Where(x =>
                        x.UserId == objRequestISOMessage.Userid && x.SystemTrace == SystemTrace && x.ApprovedOrDeclinedMessage == "Approved")
                        .Select(x => new
                        {
                            x.AuthCode,
                        }).FirstOrDefault();

                    // Counts this user's refund and reversal rows that share the original's
                    // AuthCode, and any such row stops the request with code 05.
                    var RefundCount = _Entities.TransactionInfo.Where(x => x.UserId == objRequestISOMessage.Userid && (x.TransactionType == ParadigmStaticValue.CreditRefundRequest || x.TransactionType == "CreditReversalRequest")
                        && x.AuthCode == transactionRefund.AuthCode
                        ).Count();
                    if (RefundCount > 0)
                    {
                        transactionResponse = "R00=05&R01=Already Refunded/Voided.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                        return transactionResponse;
                    }



                    //Get User type
                    lock (LockDB)
                    {
                        // The user details are read here, but only the first entry is taken below.
                        getUserDetails = _Entities.GetUserDetails(objRequestISOMessage.Userid).ToList();
                    }

                    var users = getUserDetails.FirstOrDefault();
                    if (string.IsNullOrEmpty(objRequestISOMessage.SystemTraceAuditNumber))
                    {
                        transactionResponse = "";
                        return transactionResponse;
                    }

                    // This is the same approved original as above, now loaded in full for its
                    // amounts, taxes and card data.
                    var result = _Entities.TransactionInfo.Where(x =>
                        x.SystemTrace == SystemTrace && x.UserId == objRequestISOMessage.Userid
                        && x.ApprovedOrDeclinedMessage == "Approved"
                        ).FirstOrDefault();
                    // Adds up the CreditRefundRequest totals that share the original's AuthCode,
                    // across all users. Refund is null when no such row exists.
                    var Refund = _Entities.TransactionInfo.Where(emp => emp.AuthCode == result.AuthCode && emp.TransactionType == ParadigmStaticValue.CreditRefundRequest).GroupBy(emp => emp.AuthCode)
                        .Select(empg => new
                        {
                            AuthCode = empg.Key,
                            Amount = empg.Sum(x => x.Total)
                        }
                    ).FirstOrDefault();

                    // CheckAmount is the amount to refund. With no earlier refunds it is the
                    // original Total when no amount is requested, otherwise the requested amount.
                    // With earlier refunds and no requested amount it is Total minus the refunded
                    // sum.
                    double CheckAmount = 0;
                    if (Refund == null)
                    {
                        if (string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                        {
                            CheckAmount = Convert.ToDouble(result.Total);

                        }
                        else
                        {
                            if (Refund == null)
                            {
                                CheckAmount = Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                            }
                            else
                            {
                                CheckAmount = Convert.ToDouble(Refund.Amount) + Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                            }
                        }

                    }
                    else
                    {
                        if (string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                        {
                            CheckAmount = (Convert.ToDouble(result.Total) - Convert.ToDouble(Refund.Amount));

                        }
                        else
                        {
                            CheckAmount = (Convert.ToDouble(Refund.Amount) + Convert.ToDouble(Refund.Amount));

                        }
                    }


                    // Approves only a positive amount no larger than the original Total, e.g.
                    // Total 50 and request 20 gives CheckAmount 20 and an approval.
                    if (result.Total >= CheckAmount && CheckAmount > 0)
                    {
                        objTransactionResponse.ActionCode = "000-" + ParadigmStaticValue.ElvibexApprovedOrDeclinedMessage;
                        objTransactionResponse.AuthCode = result.AuthCode;
                        objTransactionResponse.StateTax = Convert.ToDouble(result.SalesTax);
                        objTransactionResponse.MunicipalTax = Convert.ToDouble(result.MuncipalTax);
                        // The net amount removes the original's municipal, sales and service taxes
                        // from the refund total, e.g. 20 - 1 - 1.5 - 0 = 17.5.
                        objTransactionResponse.TransactionAmount = Convert.ToString(Convert.ToDouble(CheckAmount) - Convert.ToDouble(result.MuncipalTax) - Convert.ToDouble(result.SalesTax) - Convert.ToDouble(result.ServiceTax));
                        objTransactionResponse.Total = Convert.ToDouble(CheckAmount);
                        objTransactionResponse.StateTaxPercent = Convert.ToDecimal(result.StateTaxPercent);
                        objTransactionResponse.MuncipalTaxPercent = Convert.ToDecimal(result.MunicipalTaxPercent);
                        objTransactionResponse.NonTaxableAmount = Convert.ToDouble(result.NonTaxableTransAmount);
                        objTransactionResponse.ServiceTax = Convert.ToDouble(result.ServiceTax);
                        objTransactionResponse.ServiceTaxAmount = Convert.ToDouble(result.ServiceTax);
                        objTransactionResponse.ServiceTaxPercent = result.ServiceTaxPercent;
                        objTransactionResponse.ReducedStateTax = Convert.ToDecimal(result.ReducedStateTax);
                        objTransactionResponse.FoodTransactionAmount = result.FoodTransactionAmount;
                      
                        objTransactionResponse.ApprovedOrDeclinedMessage = ParadigmStaticValue.ElvibexApprovedOrDeclinedMessage;
                        objTransactionResponse.ResponseCode = "00";
                        // Date and time are taken from UTC, while TransmissionDateTime below uses
                        // local time.
                        objTransactionResponse.Date = DateTime.UtcNow.ToString("yyMMddHHmmss");
                        objTransactionResponse.Host = ParadigmStaticValue.Host;
                        objTransactionResponse.MerchantID = result.MerchantID;
                        objTransactionResponse.TerminalId = result.TerminalID;
                        objTransactionResponse.Time = DateTime.UtcNow.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);

                        objTransactionResponse.UserID = objRequestISOMessage.Userid;


                        objTransactionResponse.OrderNumber = result.OrderNumber;
                        objTransactionResponse.SystemTrace = Convert.ToString(SystemTrace);
                        objTransactionResponse.TransactionType = ParadigmStaticValue.CreditRefundRequest;
                        objTransactionResponse.PaymentMode = "None";
                        objTransactionResponse.PosEntryPinCapabilityMode = result.PosEntryPinCapabilityMode;
                        objTransactionResponse.AdditionalAmount = result.AdditionalAmount;
                        objTransactionResponse.TransmissionDateTime = DateTime.Now.ToString();
                        objTransactionResponse.CardIssuer = result.CardIssuer;
                        objTransactionResponse.CardDigits = result.CardNumber;
                        objTransactionResponse.InvoiceNumber = result.InvoiceNumber;
                        objTransactionResponse.FirstName = result.FirstName;
                        objTransactionResponse.LastName = result.LastName;
                        objTransactionResponse.EMailId = result.EMailId;
                        objTransactionResponse.Description = objTransactionResponse.Description;
                        objTransactionResponse.CompanyName = objTransactionResponse.CompanyName;
                        objTransactionResponse.RetrievalRefNo = result.RetrievalReferenceNumber;
                        objTransactionResponse.AccountNumber = result.AccountNumber;
                        // The stored account number is decrypted for a BIN lookup, and the card
                        // indicator and product are copied only when that lookup returns them.
                        if (!string.IsNullOrEmpty(EncryptManager.Decrypt(result.AccountNumber)))
                        {
                            globalBinResp = globalbinBL.GetGlobalBinDetail(EncryptManager.Decrypt(result.AccountNumber));
                            if (globalBinResp.DetailCardIndicator != null)
                            {
                                objTransactionResponse.DetailCardIndicator = globalBinResp.DetailCardIndicator.Value;
                            }
                            if (globalBinResp.DetailCardProduct != null)
                            {
                                objTransactionResponse.DetailCardProduct = globalBinResp.DetailCardProduct.Value;
                            }
                        }

                        objTransactionResponse.ExpiryDate = result.CardExpiryDate;
                        objTransactionResponse.DeviceModel = objRequestISOMessage.DeviceModel;
                        objTransactionResponse.DeviceSerialNo = objRequestISOMessage.DeviceSerialNo;
                        objTransactionResponse.ActualCardType = result.ActualCardType;
                        objTransactionResponse.ActualCardIssuer = result.ActualCardIssuer;
                        objTransactionResponse.CardEntryMode = result.CardEntryMode;
                        objTransactionResponse.AID = result.AID;
                        objTransactionResponse.APPLabel = result.APPLabel;
                        objTransactionResponse.IAD = result.IAD;
                        objTransactionResponse.TVR = result.TVR;
                        objTransactionResponse.TSI = result.TSI;
                        objTransactionResponse.PinFlag = objRequestISOMessage.PinFlag;
                        objTransactionResponse.ApplicationType = result.ApplicationType;
                        objTransactionResponse.Amextransactionid = result.ElvibexTranscionId;
                        objTransactionResponse.ApprovalCode = result.ApprovalCode;
                        objTransactionResponse.PosData = result.Posdata;
                        objTransactionResponse.EMVData = result.EmvData;
                        objTransactionResponse.ProcessingCode = result.ProcessingCode;
                        objTransactionResponse.MessageTypeID = result.MessageTypeID;
                        objTransactionResponse.DebitType = objTransactionResponse.DebitType;
                        // Lotto generation is switched off before the response is handed to
                        // GenerateNAssignLotto.
                        objTransactionResponse.AllowLotoGeneration = false;
                        // This later assignment replaces the ActionCode set at the start of the
                        // block.
                        objTransactionResponse.ActionCode = "000-Approved";
                        objTransactionResponse.AdditionalResponseData = result.AdditionalResponseData;
                        if (!string.IsNullOrEmpty(objRequestISOMessage.EmployeeID)) objTransactionResponse.EmployeeId = Convert.ToInt32(objRequestISOMessage.EmployeeID);
                        if (!string.IsNullOrEmpty(objRequestISOMessage.ServerId)) objTransactionResponse.ServerId = objRequestISOMessage.ServerId;

                        GenerateNAssignLotto generateNAssignLotto = new GenerateNAssignLotto();
                        // The returned object replaces the response, and its TransactionID then
                        // selects the record that UpdateTransactionResponse updates, so these two
                        // calls must run in this order.
                        objTransactionResponse = generateNAssignLotto.UpdateTransactionNAssignLotto(objTransactionResponse);

                        var returnResult = generateNAssignLotto.UpdateTransactionResponse(objTransactionResponse.TransactionID, objTransactionResponse);
                        // The formatted string is built from the response as it stands after both
                        // GenerateNAssignLotto calls.
                        transactionResponse = FormatResponse(objTransactionResponse);
                    }
                    else if (result.TransactionAmount < CheckAmount)
                    {
                        
                        // This branch compares against the original TransactionAmount, not Total.
                        // When the request gave no amount, the original TransactionAmount is
                        // filled in and then compared.
                        if (objRequestISOMessage.TransactionAmount == "" || objRequestISOMessage.TransactionAmount == null)
                        {
                            objRequestISOMessage.TransactionAmount = Convert.ToString(result.TransactionAmount);
                        }
                        // A request amount equal to the original TransactionAmount is answered as
                        // already refunded.
                        if (result.TransactionAmount == Convert.ToDouble(objRequestISOMessage.TransactionAmount))
                        {
                            transactionResponse = "R00=11&R01=Already Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                        }
                        else
                        {
                            if (result.TransactionAmount < CheckAmount)
                            {
                                CheckAmount = (Convert.ToDouble(result.TransactionAmount) - Convert.ToDouble(CheckAmount));
                                // Otherwise the message states the original TransactionAmount as
                                // the refund limit, e.g. original 45 with request 60 gives "only
                                // $45".
                                transactionResponse = "R00=11&R01= Your can Refund only $" + result.TransactionAmount + ".&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                            }
                        }
                    }
                    else
                    {
                        // Reached when CheckAmount is zero or negative, or when it exceeds Total
                        // but not TransactionAmount; for example, a fully refunded Total leaves
                        // CheckAmount at 0.
                        transactionResponse = "R00=11&R01=Already Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";

                    }
                }

            }


            return transactionResponse;
        }



        #endregion

        #region BASE64 TO HEX

        /// <summary>
        /// Decodes Base64 and renders the bytes as uppercase hex, e.g. "Cv8=" gives "0AFF"; invalid
        /// Base64 throws FormatException, which is rethrown.
        /// </summary>
        public string Base64ToHex(string Base64string)
        {
            string hexValue = string.Empty;
            try
            {
                byte[] bytes = System.Convert.FromBase64String(Base64string);
                // BitConverter.ToString separates each byte pair with dashes ("0A-FF"), which the
                // next line strips.
                string resultHex = BitConverter.ToString(bytes);
                resultHex = resultHex.Replace("-", "");
                hexValue = resultHex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return hexValue;
        }

        /// <summary>
        /// Accepts hex with or without dashes, e.g. "0A-FF" becomes bytes 0x0A, 0xFF and then
        /// "Cv8=".
        /// </summary>
        public string HexToBase64(string inputHex)
        {
            string Base64string = string.Empty;
            try
            {
                inputHex = inputHex.Replace("-", "");

                // Integer division drops a trailing odd digit, so "0AF" converts only "0A".
                byte[] resultantArray = new byte[inputHex.Length / 2];
                for (int j = 0; j < resultantArray.Length; j++)
                {
                    // Convert.ToByte with base 16 throws FormatException on any non-hex pair, and
                    // that exception is rethrown.
                    resultantArray[j] = Convert.ToByte(inputHex.Substring(j * 2, 2), 16);
                }
                Base64string = Convert.ToBase64String(resultantArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Base64string;
        }

        /// <summary>
        /// Expands each hex digit into four binary digits, e.g. "A3" gives "10100011" and "1" gives
        /// "0001".
        /// </summary>
        public static string HexToBinary(String HexNumber)
        {
            string binarystr = string.Empty;
            try
            {
                string binary = string.Join(string.Empty,
                               HexNumber.Select(
                                  c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')));
                binarystr = binary;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return binarystr;
        }
        #endregion
    }
}
