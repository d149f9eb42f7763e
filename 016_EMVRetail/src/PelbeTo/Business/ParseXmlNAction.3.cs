/*
 * Converts a flat, separator-delimited request string into the typed request object or key/value
 * dictionary that matches a numeric function code. FillData splits the string into tokens once. A
 * switch on the function code then reads each field from a fixed token position, drops the first
 * four characters of each token and trims what is left. Several branches also query the EMVRetail
 * database to turn a user name or a merchant/terminal ID pair into a user ID. The transaction
 * branch also derives message type, US-issuer flags and issuer IDs from fields read earlier, and
 * any exception raised while parsing is logged and gives a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using EMVRetail.Business;
using log4net;
using PelbeTo.Entities;
using PelbeTo.Utility;

namespace PelbeTo.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Returns LogoutRequest, LoginRequest, TransactionRequest, GlobalBinRequest or
        /// SystemTraceListRequest for those function codes, and a Dictionary&lt;string, string&gt;
        /// for GetResponse and ReportQuery, so the caller must cast the result according to the
        /// code it passed in. Returns null when Request has no separator or when any step inside
        /// the try block throws.
        /// </summary>
        private static object FillData(string Request, int functionCode)
        {
            // The start trace records the raw request and the function code, each followed by a
            // line break, before any parsing, so every call leaves a trace entry even when parsing
            // later fails.
            StringBuilder objMethodStart = new StringBuilder();
            objMethodStart.Append("Request : ");
            objMethodStart.Append(Request);
            objMethodStart.Append(Environment.NewLine);
            objMethodStart.Append("functionCode : ");
            objMethodStart.Append(functionCode);
            objMethodStart.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FillData", objMethodStart.ToString());
           // Receives, as text, the US-issuer flag of an earlier stored transaction, read in the
           // SendTransaction branch when the message type calls for it.
           string c = string.Empty;
            // Stays null unless a switch branch runs to its end and assigns its result, so the
            // no-separator path and the catch path both return null.
            object request = null;
            try
            {
                // A request without the separator skips all parsing; the end trace is still
                // written and null is returned, so callers cannot tell this case from a failed
                // parse by the result alone.
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    // The split pattern is read from the resource file, so changing the
                    // Regex_RequestResponseTag entry changes the tokens that every branch below
                    // sees.
                    string regex = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                    // All branches treat each element of param as one tagged field: four leading
                    // characters followed by the value, so a token "abcd 42" gives "42" after
                    // Trim, Substring(4) and Trim again.
                    string[] param = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, regex);
                    
                    // Each case reads fields by fixed position in param and checks param.Length
                    // first, so a short request leaves trailing fields at empty or zero values
                    // instead of failing with an index error.
                    switch (functionCode)
                    {
                        case (int)EncodedFunction.LogOut:
                            LogoutRequest objLogOutRequest = new LogoutRequest();
                            int iParamCount = param.Length;
                            // Position 0 carries the function code; a token of four characters or
                            // fewer gives 0, while a non-numeric value makes Convert.ToInt32 throw
                            // and ends in the catch below.
                            if (iParamCount > 0 && !string.IsNullOrEmpty(param[0]))
                            {
                                string fCode = System.Convert.ToString(param[0]).Trim();
                                // For example a trimmed token "abcd7" has length 5, so
                                // Substring(4) gives "7" and FunctionCode becomes 7; "abcd" alone
                                // has length 4 and gives 0.
                                objLogOutRequest.FunctionCode = (fCode.Length > 4 ? System.Convert.ToInt32(fCode.Substring(4).Trim()) : 0);
                            }
                            else
                                objLogOutRequest.FunctionCode = 0;
                            // Position 1 is the log ID, parsed the same way as the function code,
                            // with 0 when it is missing, empty or only four characters long.
                            if (iParamCount > 1 && !string.IsNullOrEmpty(param[1]))
                            {
                                string logId = System.Convert.ToString(param[1]).Trim();
                                objLogOutRequest.LogId = (logId.Length > 4 ? System.Convert.ToInt32(logId.Substring(4).Trim()) : 0);
                            }
                            else
                                objLogOutRequest.LogId = 0;
                            // The object is assigned only after all its fields are set, so a
                            // conversion failure in this branch never returns a partly filled
                            // LogoutRequest.
                            request = objLogOutRequest;
                            break;
                        case (int)EncodedFunction.Authentication:
                            LoginRequest objLoginRequest = new LoginRequest();
                            // Despite its name, iStartIndex holds the token count and is used only
                            // for the bounds checks below.
                            int iStartIndex = param.Length;
                            if (iStartIndex > 0 && !string.IsNullOrEmpty(param[0]))
                            {
                                string fCodeStr = System.Convert.ToString(param[0]).Trim();
                                objLoginRequest.FunctionCode = (fCodeStr.Length > 4 ? System.Convert.ToInt32(fCodeStr.Substring(4).Trim()) : 0);
                            }
                            else
                                objLoginRequest.FunctionCode = 0;
                            // User name and password stay as text; a token with nothing after its
                            // four leading characters gives an empty string rather than null.
                            if (iStartIndex > 1 && !string.IsNullOrEmpty(param[1]))
                            {
                                string userName = System.Convert.ToString(param[1]).Trim();
                                objLoginRequest.UserName = (userName.Length > 4 ? userName.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objLoginRequest.UserName = string.Empty;
                            if (iStartIndex > 2 && !string.IsNullOrEmpty(param[2]))
                            {
                                string passWord = System.Convert.ToString(param[2]).Trim();
                                objLoginRequest.PassWord = (passWord.Length > 4 ? passWord.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objLoginRequest.PassWord = string.Empty;
                            // The LoginRequest is returned with the credentials as parsed; no
                            // lookup or check against stored users happens in this branch.
                            request = objLoginRequest;
                            break;
                        case (int)EncodedFunction.SendTransaction:
                            // Keeps the system trace as raw text so that the later check for "000"
                            // can tell it apart from "0" or "00", which all convert to the integer
                            // 0.
                            string systemtrace = string.Empty;
                            TransactionRequest objTransactionRequest = new TransactionRequest();

                            //Function Code
                            if (param.Length > 0 && !string.IsNullOrEmpty(param[0]))
                            {
                                // Every field in this branch follows one rule: a present token
                                // longer than four characters gives the stripped value, otherwise
                                // the field gets an empty string or zero.
                                string fCodeStr = System.Convert.ToString(param[0]).Trim();
                                objTransactionRequest.FunctionCode = (fCodeStr.Length > 4 ? System.Convert.ToInt32(fCodeStr.Substring(4).Trim()) : 0);
                            }
                            else
                                objTransactionRequest.FunctionCode = 0;

                            //UserID
                            if (param.Length > 1 && !string.IsNullOrEmpty(param[1]))
                            {
                                string userName = System.Convert.ToString(param[1]).Trim();
                                // Position 1 can hold either a numeric user ID or a user name; the
                                // stripped text is inspected below to decide which.
                                string userIdParameter = (userName.Length > 4 ? userName.Substring(4).Trim() : string.Empty);
                                // An empty value skips both branches, so UserID is not assigned
                                // here; it can still be set by the MID/TID lookup after all
                                // positional fields are read.
                                if (!string.IsNullOrEmpty(userIdParameter))
                                {
                                    // An all-digit value is taken as the numeric user ID directly,
                                    // so "1234" gives 1234; a digit string beyond the Int32 range
                                    // makes Convert.ToInt32 throw, which the catch below logs.
                                    if (userIdParameter.All(char.IsDigit))
                                        objTransactionRequest.UserID = System.Convert.ToInt32(userIdParameter);
                                    else
                                    {
                                        // Any other value is treated as a user name and matched
                                        // case-insensitively against active users only; the
                                        // context is disposed at the end of the block.
                                        using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                                        {
                                            EMVRetail.Entities.User userobj = context.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive == true).FirstOrDefault();
                                            // When no active user has that name, UserID becomes 0.
                                            objTransactionRequest.UserID = (object.Equals(userobj, null) ? 0 : userobj.UserId);
                                        }
                                    }
                                }
                            }
                            else
                                objTransactionRequest.UserID = 0;

                            //Transaction Amount
                            if (param.Length > 2 && !string.IsNullOrEmpty(param[2]))
                            {
                                string amount = System.Convert.ToString(param[2]).Trim();
                                objTransactionRequest.TransactionAmount = (amount.Length > 4 ? System.Convert.ToDouble(amount.Substring(4).Trim()) : System.Convert.ToDouble(0));
                            }
                            else
                                objTransactionRequest.TransactionAmount = System.Convert.ToDouble(0);

                            //Cardnumber
                            if (param.Length > 3 && !string.IsNullOrEmpty(param[3]))
                            {
                                string cardNumber = System.Convert.ToString(param[3]).Trim();
                                // The card number is kept as sent text after its leading four
                                // characters are dropped; no format or length check happens here.
                                objTransactionRequest.CardNumber = (cardNumber.Length > 4 ? cardNumber.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.CardNumber = string.Empty;

                            //ExpiryDate
                            if (param.Length > 4 && !string.IsNullOrEmpty(param[4]))
                            {
                                string expiryDate = System.Convert.ToString(param[4]).Trim();
                                // The expiry date is kept as text and is not parsed into a date,
                                // so any format the device sends passes through unchanged.
                                objTransactionRequest.ExpiryDate = (expiryDate.Length > 4 ? expiryDate.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.ExpiryDate = string.Empty;

                            //CardType
                            if (param.Length > 5 && !string.IsNullOrEmpty(param[5]))
                            {
                                string cardType = System.Convert.ToString(param[5]).Trim();
                                // CardType is read before the message type is worked out because
                                // GetMessageType further down receives it.
                                objTransactionRequest.CardType = (cardType.Length > 4 ? cardType.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.CardType = string.Empty;

                            //CVV
                            if (param.Length > 6 && !string.IsNullOrEmpty(param[6]))
                            {
                                string cardCVV = System.Convert.ToString(param[6]).Trim();
                                // The CVV is stored as text like the card number, with an empty
                                // string when the token is missing or has no value.
                                objTransactionRequest.CardCVV = (cardCVV.Length > 4 ? cardCVV.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.CardCVV = string.Empty;

                            //Track2
                            if (param.Length > 7 && !string.IsNullOrEmpty(param[7]))
                            {
                                string track2 = System.Convert.ToString(param[7]).Trim();
                                // Track 2 data is kept exactly as sent after stripping, with no
                                // parsing of its inner fields.
                                objTransactionRequest.Track2Data = (track2.Length > 4 ? track2.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.Track2Data = string.Empty;

                            //SystemTrace
                            if (param.Length > 8 && !string.IsNullOrEmpty(param[8]))
                            {
                                string systemSequenceNumber = System.Convert.ToString(param[8]).Trim();
                                // systemtrace keeps the digits as text with leading zeros, while
                                // UserSystemTrace holds the same value as an integer, so
                                // "abcd000123" gives the text "000123" and the number 123.
                                systemtrace = System.Convert.ToString(systemSequenceNumber.Substring(4).Trim());
                                // UserSystemTrace is also the key used later to find a stored
                                // transaction when the message type needs the earlier US-issuer
                                // flag.
                                objTransactionRequest.UserSystemTrace = (systemSequenceNumber.Length > 4 ? System.Convert.ToInt32(systemSequenceNumber.Substring(4).Trim()) : 0);

                            }
                            else
                                objTransactionRequest.UserSystemTrace = 0;

                          

                            //Zipcode
                            if (param.Length > 10 && !string.IsNullOrEmpty(param[10]))
                            {
                                // Position 9 is skipped here and read after cash back at position
                                // 13, because the message type depends on the cash back amount.
                                string zipCode = System.Convert.ToString(param[10]).Trim();
                                objTransactionRequest.ZipCode = (zipCode.Length > 4 ? zipCode.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.ZipCode = string.Empty;

                            //StreetAdress
                            if (param.Length > 11 && !string.IsNullOrEmpty(param[11]))
                            {
                                string streetAddress = System.Convert.ToString(param[11]).Trim();
                                // The street address is stored as text next to the zip code; both
                                // are passed on unchecked.
                                objTransactionRequest.StreetAddress = (streetAddress.Length > 4 ? streetAddress.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.StreetAddress = string.Empty;

                            //PIN
                            if (param.Length > 12 && !string.IsNullOrEmpty(param[12]))
                            {
                                string pin = System.Convert.ToString(param[12]).Trim();
                                // EncryptedPIN holds the PIN block text as sent; nothing here
                                // decrypts or checks it.
                                objTransactionRequest.EncryptedPIN = (pin.Length > 4 ? pin.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.EncryptedPIN = string.Empty;

                            //Cash Back
                            if (param.Length > 13 && !string.IsNullOrEmpty(param[13]))
                            {
                                string cashBackAmount = System.Convert.ToString(param[13]).Trim();
                                // CashbackAmount must be set before the message type block below,
                                // which reads it to choose the initiator value.
                                objTransactionRequest.CashbackAmount = (cashBackAmount.Length > 4 ? System.Convert.ToDouble(cashBackAmount.Substring(4).Trim()) : System.Convert.ToDouble(0));
                            }
                            else
                                objTransactionRequest.CashbackAmount = 0.00;

                            // Position 9 holds the initiator and is only read here, once
                            // CashbackAmount is known; without position 9 the message type is
                            // MessageType.None whatever the cash back.
                            if (param.Length > 9 && !string.IsNullOrEmpty(param[9]))
                            {
                                string transcationType = System.Convert.ToString(param[9]).Trim();
                                string initiator = transcationType.Length > 4 ? transcationType.Substring(4).Trim() : string.Empty;
                                // Any cash back above zero makes GetMessageType receive "11" with
                                // CardType in place of the initiator from position 9; zero or
                                // negative cash back passes the sent initiator.
                                if (!string.IsNullOrEmpty(Convert.ToString(objTransactionRequest.CashbackAmount)) && objTransactionRequest.CashbackAmount > 0.00)
                                    objTransactionRequest.MessageType = GetMessageType(objTransactionRequest.CardType, "11");
                                else
                                    objTransactionRequest.MessageType = GetMessageType(objTransactionRequest.CardType, initiator);

                                //A sale with system trace "000" is sent as a refund
                                if (systemtrace == "000" && objTransactionRequest.MessageType == (int)MessageType.CreditSale)
                                {
                                    // The comparison uses the raw text, so a trace sent as exactly
                                    // "000" turns a credit sale into a credit refund request,
                                    // while "0" or "00" keeps the sale.
                                    objTransactionRequest.MessageType = (int)MessageType.CreditRefundRequest;
                                }
                            }
                            else
                                objTransactionRequest.MessageType = (int)MessageType.None;

                            //SMID
                            if (param.Length > 14 && !string.IsNullOrEmpty(param[14]))
                            {
                                string sMID = System.Convert.ToString(param[14]).Trim();
                                // SMID is stored separately from the MID at position 32; only MID
                                // takes part in the lookups below.
                                objTransactionRequest.SMID = (sMID.Length > 4 ? sMID.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.SMID = string.Empty;

                            //AuthCode
                            if (param.Length > 15 && !string.IsNullOrEmpty(param[15]))
                            {
                                string authCode = System.Convert.ToString(param[15]).Trim();
                                // The auth code is kept as text; an empty string means none was
                                // sent.
                                objTransactionRequest.AuthCode = (authCode.Length > 4 ? authCode.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.AuthCode = string.Empty;

                            //InvoiceNumber
                            if (param.Length > 16 && !string.IsNullOrEmpty(param[16]))
                            {
                                string invoiceNumber = System.Convert.ToString(param[16]).Trim();
                                // The invoice number is passed through unchanged after stripping.
                                objTransactionRequest.InvoiceNumber = (invoiceNumber.Length > 4 ? invoiceNumber.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.InvoiceNumber = string.Empty;

                            //FirstName
                            if (param.Length > 17 && !string.IsNullOrEmpty(param[17]))
                            {
                                string firstName = System.Convert.ToString(param[17]).Trim();
                                // First name, last name, e-mail, description and company name at
                                // positions 17 to 21 all follow the same strip-or-empty rule and
                                // are not validated.
                                objTransactionRequest.FirstName = (firstName.Length > 4 ? firstName.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.FirstName = string.Empty;

                            //LastName
                            if (param.Length > 18 && !string.IsNullOrEmpty(param[18]))
                            {
                                string lastName = System.Convert.ToString(param[18]).Trim();
                                objTransactionRequest.LastName = (lastName.Length > 4 ? lastName.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.LastName = string.Empty;

                            //EMailId
                            if (param.Length > 19 && !string.IsNullOrEmpty(param[19]))
                            {
                                string emailId = System.Convert.ToString(param[19]).Trim();
                                // The e-mail address is stored as sent, with no format check.
                                objTransactionRequest.EMailId = (emailId.Length > 4 ? emailId.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.EMailId = string.Empty;

                            //Description
                            if (param.Length > 20 && !string.IsNullOrEmpty(param[20]))
                            {
                                string description = System.Convert.ToString(param[20]).Trim();
                                objTransactionRequest.Description = (description.Length > 4 ? description.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.Description = string.Empty;

                            //CompanyName
                            if (param.Length > 21 && !string.IsNullOrEmpty(param[21]))
                            {
                                string companyName = System.Convert.ToString(param[21]).Trim();
                                objTransactionRequest.CompanyName = (companyName.Length > 4 ? companyName.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.CompanyName = string.Empty;

                            // AllowLotoGeneration is false only when a present position 22 holds
                            // exactly "0"; any other value, a prefix-only token or a missing
                            // position all give true.
                            if (param.Length > 22 && !string.IsNullOrEmpty(param[22]))
                            {
                                string allowLotto = System.Convert.ToString(param[22]).Trim();
                                string flag = (allowLotto.Length > 4 ? allowLotto.Substring(4).Trim() : string.Empty);
                                if (flag.Equals("0"))
                                    objTransactionRequest.AllowLotoGeneration = false;
                                else
                                    objTransactionRequest.AllowLotoGeneration = true;
                            }
                            else
                                objTransactionRequest.AllowLotoGeneration = true;

                            //ServerID
                            if (param.Length > 25 && !string.IsNullOrEmpty(param[25]))
                            {
                                string serverId = System.Convert.ToString(param[25]).Trim();
                                // ServerId comes from position 25 and is kept as text.
                                objTransactionRequest.ServerId = (serverId.Length > 4 ? serverId.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.ServerId = string.Empty;

                            //StateTax
                            if (param.Length > 26 && !string.IsNullOrEmpty(param[26]))
                            {
                                string stateTax = System.Convert.ToString(param[26]).Trim();
                                objTransactionRequest.StateTax = (stateTax.Length > 4 ? System.Convert.ToDouble(stateTax.Substring(4).Trim()) : System.Convert.ToDouble(0));
                            }
                            else
                                objTransactionRequest.StateTax = System.Convert.ToDouble(0);

                            //CityTax
                            if (param.Length > 27 && !string.IsNullOrEmpty(param[27]))
                            {
                                string cityTax = System.Convert.ToString(param[27]).Trim();
                                // City tax from position 27 is stored in MunicipalTax.
                                objTransactionRequest.MunicipalTax = (cityTax.Length > 4 ? System.Convert.ToDouble(cityTax.Substring(4).Trim()) : System.Convert.ToDouble(0));
                            }
                            else
                                objTransactionRequest.MunicipalTax = System.Convert.ToDouble(0);

                            //TransAmtWithoutTax
                            if (param.Length > 28 && !string.IsNullOrEmpty(param[28]))
                            {
                                string transAmtWithoutTax = System.Convert.ToString(param[28]).Trim();
                                // TransAmtWithoutTax is read as sent and is not computed from the
                                // amount and the taxes.
                                objTransactionRequest.TransAmtWithoutTax = (transAmtWithoutTax.Length > 4 ? System.Convert.ToDouble(transAmtWithoutTax.Substring(4).Trim()) : System.Convert.ToDouble(0));
                            }
                            else
                                objTransactionRequest.TransAmtWithoutTax = System.Convert.ToDouble(0);

                            //ManualTaxType
                            if (param.Length > 29 && !string.IsNullOrEmpty(param[29]))
                            {
                                string manualTaxType = System.Convert.ToString(param[29]).Trim();
                                // ManualTaxType stays as text; no check limits its values here.
                                objTransactionRequest.ManualTaxType = (manualTaxType.Length > 4 ? manualTaxType.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.ManualTaxType = string.Empty;

                            //AllowServiceTax
                            if (param.Length > 30 && !string.IsNullOrEmpty(param[30]))
                            {
                                // Unlike AllowLotoGeneration, a present position 30 enables
                                // service tax only for exactly "1"; "0" or any other value
                                // disables it, while a missing position enables it.
                                string allowServiceTax = System.Convert.ToString(param[30]).Trim();
                                string flag = (allowServiceTax.Length > 4 ? allowServiceTax.Substring(4).Trim() : string.Empty);
                                if (flag.Equals("0"))
                                    objTransactionRequest.AllowServiceTax = false;
                                else if (flag.Equals("1"))
                                    objTransactionRequest.AllowServiceTax = true;
                                else
                                    objTransactionRequest.AllowServiceTax = false;
                            }
                            else
                                objTransactionRequest.AllowServiceTax = true;

                            //ServiceTax
                            if (param.Length > 31 && !string.IsNullOrEmpty(param[31]))
                            {
                                string serviceTax = System.Convert.ToString(param[31]).Trim();
                                // ServiceTax is parsed whatever AllowServiceTax holds; the two are
                                // stored side by side.
                                objTransactionRequest.ServiceTax = (serviceTax.Length > 4 ? System.Convert.ToDouble(serviceTax.Substring(4).Trim()) : System.Convert.ToDouble(0));
                            }
                            else
                                objTransactionRequest.ServiceTax = System.Convert.ToDouble(0);

                            //MID
                            if (param.Length > 32 && !string.IsNullOrEmpty(param[32]))
                            {
                                string mid = System.Convert.ToString(param[32]).Trim();
                                // MID and TID from positions 32 and 33 drive the user lookup and
                                // the issuer mapping that run after all positional fields are
                                // read.
                                objTransactionRequest.MID = (mid.Length > 4 ? mid.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.MID = string.Empty;

                            //TID
                            if (param.Length > 33 && !string.IsNullOrEmpty(param[33]))
                            {
                                string tid = System.Convert.ToString(param[33]).Trim();
                                // An empty TID, like an empty MID, skips the MID/TID user lookup
                                // further down.
                                objTransactionRequest.TID = (tid.Length > 4 ? tid.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.TID = string.Empty;

                            //DeviceModel
                            if (param.Length > 34 && !string.IsNullOrEmpty(param[34]))
                            {
                                string deviceModel = System.Convert.ToString(param[34]).Trim();
                                // Device model and serial number at positions 34 and 35 are stored
                                // as text.
                                objTransactionRequest.DeviceModel = (deviceModel.Length > 4 ? deviceModel.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.DeviceModel = string.Empty;

                            //DeviceSerialNo
                            if (param.Length > 35 && !string.IsNullOrEmpty(param[35]))
                            {
                                string deviceSerialNo = System.Convert.ToString(param[35]).Trim();
                                objTransactionRequest.DeviceSerialNo = (deviceSerialNo.Length > 4 ? deviceSerialNo.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.DeviceSerialNo = string.Empty;

                            //Actual Card Type
                            if (param.Length > 36 && !string.IsNullOrEmpty(param[36]))
                            {
                                string actCardType = System.Convert.ToString(param[36]).Trim();
                                // ActualCardType is kept apart from CardType; only CardType is
                                // passed to GetMessageType above.
                                objTransactionRequest.ActualCardType = !string.IsNullOrEmpty(actCardType) ? System.Convert.ToString(actCardType.Substring(4).Trim()) : string.Empty;
                            }
                            else
                                objTransactionRequest.ActualCardType = string.Empty;

                            //Chip Info
                            if (param.Length > 37 && !string.IsNullOrEmpty(param[37]))
                            {
                                string chipInfo = System.Convert.ToString(param[37]).Trim();
                                // ChipInfo is stored as the stripped text, with no parsing of its
                                // contents.
                                objTransactionRequest.ChipInfo = !string.IsNullOrEmpty(chipInfo) ? System.Convert.ToString(chipInfo.Substring(4).Trim()) : string.Empty;
                            }
                            else
                                objTransactionRequest.ChipInfo = string.Empty;

                            //Chip Type
                            if (param.Length > 38 && !string.IsNullOrEmpty(param[38]))
                            {
                                // ChipType is parsed after the message type is fixed because its
                                // fallback below depends on that message type.
                                string chipType = System.Convert.ToString(param[38]).Trim();
                                objTransactionRequest.ChipType = (chipType.Length > 4 ? chipType.Substring(4).Trim() : string.Empty);
                                // ChipType becomes "mag_swipe" only when position 38 is present
                                // but has no value after stripping and the message type is a
                                // credit refund or reversal; a missing position 38 leaves it
                                // empty.
                                if (string.IsNullOrEmpty(objTransactionRequest.ChipType))
                                {
                                    if (objTransactionRequest.MessageType == (int)MessageType.CreditRefundRequest || objTransactionRequest.MessageType == (int)MessageType.CreditReversalRequest)
                                    {
                                        objTransactionRequest.ChipType="mag_swipe";
                                    }
                                }
                            }
                            else
                                objTransactionRequest.ChipType = string.Empty;

                            //AID
                            if (param.Length > 39 && !string.IsNullOrEmpty(param[39]))
                            {
                                string AID = System.Convert.ToString(param[39]).Trim();
                                // AID, APPLabel, IAD, TVR and TSI at positions 39 to 43 are stored
                                // as text and not parsed further.
                                objTransactionRequest.AID = (AID.Length > 4 ? AID.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.AID = string.Empty;

                            //APPLabel
                            if (param.Length > 40 && !string.IsNullOrEmpty(param[40]))
                            {
                                string APPLabel = System.Convert.ToString(param[40]).Trim();
                                objTransactionRequest.APPLabel = (APPLabel.Length > 4 ? APPLabel.Substring(4).Trim() : string.Empty);
                                // Any casing of "debit", such as "DEBIT", is rewritten as "Debit";
                                // other labels are kept as sent.
                                if (objTransactionRequest.APPLabel.ToLower() == "debit")
                                {
                                    objTransactionRequest.APPLabel = "Debit";
                                }
                                
                            }
                            else
                                objTransactionRequest.APPLabel = string.Empty;

                            //IAD
                            if (param.Length > 41 && !string.IsNullOrEmpty(param[41]))
                            {
                                string IAD = System.Convert.ToString(param[41]).Trim();
                                // IAD is kept as the sent text after stripping.
                                objTransactionRequest.IAD = (IAD.Length > 4 ? IAD.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.IAD = string.Empty;

                            //TVR
                            if (param.Length > 42 && !string.IsNullOrEmpty(param[42]))
                            {
                                string TVR = System.Convert.ToString(param[42]).Trim();
                                // TVR is stored as text, like the other chip fields around it.
                                objTransactionRequest.TVR = (TVR.Length > 4 ? TVR.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.TVR = string.Empty;

                            //TSI
                            if (param.Length > 43 && !string.IsNullOrEmpty(param[43]))
                            {
                                string TSI = System.Convert.ToString(param[43]).Trim();
                                // TSI is stored as text; an empty string means none was sent.
                                objTransactionRequest.TSI = (TSI.Length > 4 ? TSI.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.TSI = string.Empty;

                            //PinFlag
                            if (param.Length > 44 && !string.IsNullOrEmpty(param[44]))
                            {
                                string PinFlag = System.Convert.ToString(param[44]).Trim();
                                // PinFlag is an integer; a non-numeric value throws and ends in
                                // the catch below.
                                objTransactionRequest.PinFlag = (PinFlag.Length > 4 ? System.Convert.ToInt32(PinFlag.Substring(4).Trim()) : 0);
                            }
                            else
                                objTransactionRequest.PinFlag = 0;

                                //TransactionCardType
                            if (param.Length > 45 && !string.IsNullOrEmpty(param[45]))
                            {
                                string TransactionCardType = System.Convert.ToString(param[45]).Trim();
                                // TransactionCardType is a further card-type field from position
                                // 45, kept apart from CardType and ActualCardType.
                                objTransactionRequest.TransactionCardType = (TransactionCardType.Length > 4 ? TransactionCardType.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.TransactionCardType = string.Empty;

                            //RequestType
                            if (param.Length > 46 && !string.IsNullOrEmpty(param[46]))
                            {
                                // The local reuses the TransactionCardType name but holds the
                                // request type from position 46.
                                string TransactionCardType = System.Convert.ToString(param[46]).Trim();
                                objTransactionRequest.RequestType = (TransactionCardType.Length > 4 ? TransactionCardType.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.RequestType = string.Empty;

                            //DebitType
                            if (param.Length > 47 && !string.IsNullOrEmpty(param[47]))
                            {
                                string debitType = System.Convert.ToString(param[47]).Trim();
                                // DebitType is stored as text for the transaction.
                                objTransactionRequest.DebitType = (debitType.Length > 4 ? debitType.Substring(4).Trim() : string.Empty);
                            }
                            else
                                objTransactionRequest.DebitType = string.Empty;
                            // Requests with more than 58 tokens use a longer layout with reduced
                            // state tax, food amount and the IxdaRa flag at positions 58, 59 and
                            // 61. Shorter requests read those at 48, 49 and 51, together with
                            // level flag, purchase identifier and employee ID.
                            if (param.Length > 58)
                            {
                                //ReducedStateTax
                                if (param.Length > 58 && !string.IsNullOrEmpty(param[58]))
                                {
                                    string reducedStateTax = System.Convert.ToString(param[58]).Trim();
                                    objTransactionRequest.ReducedStateTax = (reducedStateTax.Length > 4 ? System.Convert.ToDecimal(reducedStateTax.Substring(4).Trim()) : 0);
                                }
                                else
                                {
                                    // Zero is used when position 58 is empty.
                                    objTransactionRequest.ReducedStateTax = 0;
                                }

                                //FoodTransactionAmount
                                if (param.Length > 59 && !string.IsNullOrEmpty(param[59]))
                                {
                                    string foodTransactionAmount = System.Convert.ToString(param[59]).Trim();
                                    // Food amount in the longer layout comes from position 59.
                                    objTransactionRequest.FoodTransactionAmount = (foodTransactionAmount.Length > 4 ? System.Convert.ToDecimal(foodTransactionAmount.Substring(4).Trim()) : 0);
                                }
                                else
                                {
                                    objTransactionRequest.FoodTransactionAmount = 0;
                                }
                                // In the longer layout the IxdaRa flag is at position 61; level
                                // flag, purchase identifier, employee ID and tax amount are not
                                // set in this branch.
                                if (param.Length > 61 && !string.IsNullOrEmpty(param[61]))
                                {
                                    string ixdaRa = System.Convert.ToString(param[61]).Trim();
                                    // IsIxdaRaRequest is true only when the stripped value parses
                                    // to exactly 1; "0", "2" or a prefix-only token give false,
                                    // and non-numeric text throws.
                                    objTransactionRequest.IsIxdaRaRequest = (ixdaRa.Length > 4 ? (System.Convert.ToInt32(ixdaRa.Substring(4).Trim()) == 1 ? 1 : 0) : 0) == 1;
                                }
                                else
                                    objTransactionRequest.IsIxdaRaRequest = false;
                            }
                            else
                            {
                                // The shorter layout starts at position 48; the extra null test is
                                // covered by IsNullOrEmpty as well.
                                if (param.Length > 48 && param[48] != null && !string.IsNullOrEmpty(param[48]))
                                {
                                    string reducedStateTax = System.Convert.ToString(param[48]).Trim();
                                    // Same decimal parsing as the longer layout, with 0 when the
                                    // token has no value.
                                    objTransactionRequest.ReducedStateTax = (reducedStateTax.Length > 4 ? System.Convert.ToDecimal(reducedStateTax.Substring(4).Trim()) : 0);
                                }
                                else
                                    objTransactionRequest.ReducedStateTax = 0;

                                //FoodTransactionAmount
                                if (param.Length > 49 && param[49] != null && !string.IsNullOrEmpty(param[49]))
                                {
                                    string foodTransactionAmount = System.Convert.ToString(param[49]).Trim();
                                    // The food amount in the shorter layout comes from position
                                    // 49.
                                    objTransactionRequest.FoodTransactionAmount = (foodTransactionAmount.Length > 4 ? System.Convert.ToDecimal(foodTransactionAmount.Substring(4).Trim()) : System.Convert.ToDecimal(0));
                                }
                                else
                                    objTransactionRequest.FoodTransactionAmount = 0;

                                //LevelFlag
                                if (param.Length > 50 && param[50] != null && !string.IsNullOrEmpty(param[50]))
                                {
                                    string levelFlag = System.Convert.ToString(param[50]).Trim();
                                    // LevelFlag is only read in the shorter layout.
                                    objTransactionRequest.LevelFlag = (levelFlag.Length > 4 ? levelFlag.Substring(4).Trim() : string.Empty);
                                }
                                else
                                    objTransactionRequest.LevelFlag = string.Empty;

                                //IxdaRa
                                if (param.Length > 51 && param[51] != null && !string.IsNullOrEmpty(param[51]))
                                {
                                    string ixdaRa = System.Convert.ToString(param[51]).Trim();
                                    // Same exact-1 rule for the IxdaRa flag as in the longer
                                    // layout, read from position 51.
                                    objTransactionRequest.IsIxdaRaRequest = (ixdaRa.Length > 4 ? (System.Convert.ToInt32(ixdaRa.Substring(4).Trim()) == 1 ? 1 : 0) : 0) == 1;
                                }
                                else
                                    objTransactionRequest.IsIxdaRaRequest = false;

                                //PurchaseIndentifier
                                if (param.Length > 52 && param[52] != null && !string.IsNullOrEmpty(param[52]))
                                {
                                    string purchaseIndentifier = System.Convert.ToString(param[52]).Trim();
                                    // The purchase identifier read here is replaced by a random
                                    // value below before the branch ends.
                                    objTransactionRequest.PurchaseIndentifier = (purchaseIndentifier.Length > 4 ? purchaseIndentifier.Substring(4).Trim() : string.Empty);
                                }
                                else
                                    objTransactionRequest.PurchaseIndentifier = string.Empty;

                                //Employee
                                if (param.Length > 53 && param[53] != null && !string.IsNullOrEmpty(param[53]))
                                {
                                    string employeeID = System.Convert.ToString(param[53]).Trim();
                                    // EmployeeId is kept as text from position 53.
                                    objTransactionRequest.EmployeeId = (employeeID.Length > 4 ? employeeID.Substring(4).Trim() : string.Empty);
                                }
                                else
                                    objTransactionRequest.EmployeeId = string.Empty;

                                // In the shorter layout TaxAmount is set to 1.00 whatever tax
                                // fields were parsed above.
                                objTransactionRequest.TaxAmount = 1.00;
                                Random rand = new Random();
                                // A new Random picks a number from 0 to 99999 and formats it to
                                // five digits, so 42 becomes "00042".
                                objTransactionRequest.PurchaseIndentifier = rand.Next(0, 100000).ToString("00000");
                            }

                            //Surcharge
                            if (param.Length > 54 && param[54] != null && !string.IsNullOrEmpty(param[54]))
                            {
                                string surcharge = System.Convert.ToString(param[54]).Trim();
                                string surchargeprefix = (surcharge.Length > 4 ? surcharge.Substring(4).Trim() : string.Empty);
                                // The surcharge prefix from position 54 is stored as text and
                                // applies to both layouts, since it is read after the layout
                                // branch.
                                objTransactionRequest.SurchargePrefix = surchargeprefix;
                            }
                            else
                                objTransactionRequest.SurchargePrefix = string.Empty;
                            if (param.Length > 55 && param[55] != null && !string.IsNullOrEmpty(param[55]))
                            {
                                string surcharge = System.Convert.ToString(param[55]).Trim();
                                objTransactionRequest.Surcharge = (surcharge.Length > 4 ? System.Convert.ToDouble(surcharge.Substring(4).Trim()) : System.Convert.ToDouble(0));
                            }
                            else
                            {
                                objTransactionRequest.Surcharge = System.Convert.ToDouble(0);

                            }

                            objTransactionRequest.Surcharge = Convert.ToDouble(System.Web.Configuration.WebConfigurationManager.AppSettings["SurchargeRate"]);
                            
                            //IsUSissureCard
                            if (param.Length > 56 && param[56] != null && !string.IsNullOrEmpty(param[56]))
                            {
                                string isUSissureCard = System.Convert.ToString(param[56]).Trim();
                                string value = (isUSissureCard.Length > 4 ? isUSissureCard.Substring(4).Trim() : string.Empty);
                                // "0" or "false" and "1" or "true" are accepted, the words in any
                                // case; anything else, including an empty value, gives false.
                                if (value.Equals("0") || value.ToLower().Equals("false"))
                                    objTransactionRequest.IsUSissureCard = false;
                                else if (value.Equals("1") || value.ToLower().Equals("true"))
                                    objTransactionRequest.IsUSissureCard = true;
                                else                                    
                                    objTransactionRequest.IsUSissureCard = false;
                            }
                            else
                                objTransactionRequest.IsUSissureCard = false;


                            // The MID/TID lookup runs after all positional fields, so a matching
                            // terminal replaces the user ID resolved from position 1; it needs
                            // both MID and TID to be non-empty.
                            if (!String.IsNullOrEmpty(objTransactionRequest.MID) && !String.IsNullOrEmpty(objTransactionRequest.TID))
                            {
                                using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                                {
                                    // Credit merchant and terminal columns are tried first, and
                                    // the debit columns only when no user matches; with no match
                                    // in either, UserID keeps its value from position 1.
                                    EMVRetail.Entities.User userobj = context.User.Where(x => x.CreditMerchantID == objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                    if (!object.Equals(userobj, null))
                                    {
                                        objTransactionRequest.UserID = userobj.UserId;
                                    }
                                    else
                                    {
                                        userobj = context.User.Where(x => x.DebitMerchantID == objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                        if (!object.Equals(userobj, null))
                                        {
                                            objTransactionRequest.UserID = userobj.UserId;
                                        }
                                    }

                                    // For message types 3 and 2 the US-issuer flag is taken from
                                    // the stored transaction with the same system trace, which
                                    // replaces the flag from position 56.
                                    if (objTransactionRequest.MessageType == 3 || objTransactionRequest.MessageType == 2)
                                    {
                                        // FirstOrDefault takes the first stored transaction with
                                        // this trace; its flag is turned into text so it can be
                                        // compared as "1" or "true" below.
                                        c = context.TransactionInfo.Where(x => x.SystemTrace == objTransactionRequest.UserSystemTrace).Select(x => x.IsUSissureCard).FirstOrDefault().ToString();
                                        if (!object.Equals("_getusflag", null))
                                        {
                                            // The stored flag counts as set for "1" or for "true"
                                            // in any case; any other text clears IsUSissureCard.
                                            if (c.Equals("1") || c.ToLower().Equals("true"))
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


                            //Gets Merchant Country code
                            using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                            {
                                // The merchant record is found by the final UserID, so this lookup
                                // must run after the MID/TID lookup that can change it.
                                EMVRetail.Entities.MerchantBasicInformation obj = context.MerchantBasicInformation.Where(x => x.UserID == objTransactionRequest.UserID).FirstOrDefault();
                                // Merchantcountrycode is lower-cased before the comparison, so
                                // "PR" and "PRI" in any case both lead to the issuer mapping.
                                objTransactionRequest.Merchantcountrycode = obj.Country;
                            }

                            //If the card is US issued and the merchant country is Puerto Rico, use the actual issuer merchant and terminal IDs
                            if (objTransactionRequest.IsUSissureCard && (objTransactionRequest.Merchantcountrycode.ToLower() == "pr" || objTransactionRequest.Merchantcountrycode.ToLower() == "pri"))
                            {
                                using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                                {
                                    // The mapping's UserGeneratedMID is converted to text for
                                    // comparison with the MID string; when no mapping row matches,
                                    // USissuerMID and USissuerTID are not assigned.
                                    EMVRetail.Entities.ActualIssuerMerchantMapping obj = context.ActualIssuerMerchantMapping.Where(x => x.UserGeneratedMID.ToString() == objTransactionRequest.MID && x.ActualMerchantTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                    if (!object.Equals(obj, null))
                                    {
                                        objTransactionRequest.USissuerMID = obj.USIssuerMerchantID;
                                        objTransactionRequest.USissuerTID = obj.USIssuerTerminalID;
                                    }
                                }
                            }

                            // The finished TransactionRequest is returned only after the issuer
                            // mapping, so every database-derived field is in place when the caller
                            // gets it.
                            request = objTransactionRequest;
                            break;
                        case (int)EncodedFunction.GetResponse:
                            // The SettlementRequest only holds MID and TID while parsing; this
                            // branch returns the dictionary, not this object.
                            EMVRestaurant.Common.SettlementRequest objProcessTransactionStatus = new EMVRestaurant.Common.SettlementRequest();
                            // Keys go in as system trace, MID, TID and user ID; the user ID is
                            // added last because the MID/TID lookup can still replace it.
                            Dictionary<string, string> keyValues = new Dictionary<string, string>();
                            string userId = string.Empty;
                            string systemTrace = string.Empty;

                            //UserID
                            if (param.Length > 1 && !string.IsNullOrEmpty(param[1]))
                            {
                                string username = System.Convert.ToString(param[1]).Trim();
                                string userIdParameter = (username.Length > 4 ? username.Substring(4).Trim() : string.Empty);
                                // An empty value passes All(char.IsDigit) because All is true on
                                // an empty sequence, so userId becomes an empty string rather than
                                // the zero value.
                                if (userIdParameter.All(char.IsDigit))
                                    userId = userIdParameter;
                                else
                                {
                                    // A non-numeric value is matched case-insensitively against
                                    // active user names; no match gives the text of
                                    // ParadigmStaticValue.Zero.
                                    using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                                    {
                                        EMVRetail.Entities.User userobj = context.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive == true).FirstOrDefault();
                                        userId = (!object.Equals(userobj, null) ? System.Convert.ToString(userobj.UserId) : System.Convert.ToString(ParadigmStaticValue.Zero));
                                    }
                                }
                            }
                            else
                                userId = System.Convert.ToString(ParadigmStaticValue.Zero);

                            //SystemTrace
                            if (param.Length > 2 && !string.IsNullOrEmpty(param[2]))
                            {
                                string systemSequenceNumber = System.Convert.ToString(param[2]).Trim();
                                // The system trace stays as text here, leading zeros included,
                                // unlike the integer form used by SendTransaction.
                                systemTrace = (systemSequenceNumber.Length > 4 ? systemSequenceNumber.Substring(4).Trim() : string.Empty);
                            }
                            else
                                systemTrace = string.Empty;

                            // Each key is added once; the dictionary is new for every call, so the
                            // keys are distinct as long as the ParadigmStaticValue key constants
                            // differ.
                            keyValues.Add(ParadigmStaticValue.DictKeySystemTrace, systemTrace);

                            //MID
                            objProcessTransactionStatus.MID = string.Empty;
                            // MID and TID sit at positions 3 and 4 in this layout and default to
                            // empty strings before the check.
                            if (param.Length > 3 && !string.IsNullOrEmpty(param[3]))
                            {
                                string mid = System.Convert.ToString(param[3]).Trim();
                                objProcessTransactionStatus.MID = (mid.Length > 4 ? mid.Substring(4).Trim() : string.Empty);
                            }
                            keyValues.Add(ParadigmStaticValue.DictKeyMID, objProcessTransactionStatus.MID);

                            //TID
                            objProcessTransactionStatus.TID = string.Empty;
                            if (param.Length > 4 && !string.IsNullOrEmpty(param[4]))
                            {
                                string tid = System.Convert.ToString(param[4]).Trim();
                                objProcessTransactionStatus.TID = (tid.Length > 4 ? tid.Substring(4).Trim() : string.Empty);
                            }
                            keyValues.Add(ParadigmStaticValue.DictKeyTID, objProcessTransactionStatus.TID);

                            // Same credit-then-debit lookup as in the transaction branch; a match
                            // replaces userId with the found user's ID as text.
                            if (!String.IsNullOrEmpty(objProcessTransactionStatus.MID) && !String.IsNullOrEmpty(objProcessTransactionStatus.TID))
                            {
                                using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                                {
                                    EMVRetail.Entities.User userobj = context.User.Where(x => x.CreditMerchantID == objProcessTransactionStatus.MID && x.CreditTerminalID == objProcessTransactionStatus.TID).FirstOrDefault();
                                    if (!object.Equals(userobj, null))
                                    {
                                        userId = Convert.ToString(userobj.UserId);
                                    }
                                    else
                                    {
                                        userobj = context.User.Where(x => x.DebitMerchantID == objProcessTransactionStatus.MID && x.DebitTerminalID == objProcessTransactionStatus.TID).FirstOrDefault();
                                        if (!object.Equals(userobj, null))
                                        {
                                            userId = Convert.ToString(userobj.UserId);
                                        }
                                    }
                                }
                            }
                            
                            // The resolved user ID goes in last, after any replacement by the
                            // terminal lookup.
                            keyValues.Add(ParadigmStaticValue.DictKeyUserId, userId);
                            request = keyValues;
                            break;
                        case (int)EncodedFunction.ReportQuery:
                            // The DateTimeParameter only holds MID and TID while parsing; the
                            // branch returns lstKeyValues.
                            EMVRestaurant.Common.DateTimeParameter objProcessGenerateReport = new EMVRestaurant.Common.DateTimeParameter();
                            int iParamsCount = param.Length;
                            Dictionary<string, string> lstKeyValues = new Dictionary<string, string>();
                            // parmUserId starts as the text of ParadigmStaticValue.Zero, so a
                            // missing position 1 keeps that value.
                            string parmUserId = System.Convert.ToString(ParadigmStaticValue.Zero);

                            //UserID
                            if (iParamsCount > 1 && !string.IsNullOrEmpty(param[1]))
                            {
                                string username = System.Convert.ToString(param[1]).Trim();
                                string userIdParameter = (username.Length > 4 ? username.Substring(4).Trim() : string.Empty);
                                // As in GetResponse, an empty value counts as all digits and makes
                                // parmUserId an empty string.
                                if (userIdParameter.All(char.IsDigit))
                                    parmUserId = userIdParameter;
                                else
                                {
                                    using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                                    {
                                        EMVRetail.Entities.User userobj = context.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive == true).FirstOrDefault();
                                        parmUserId = (!object.Equals(userobj, null) ? System.Convert.ToString(userobj.UserId) : System.Convert.ToString(ParadigmStaticValue.Zero));
                                    }
                                }
                            }

                            //StartDate
                            string strtDate = DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            // StartDate and EndDate default to today's date in MM-dd-yyyy form; a
                            // supplied value is passed through as sent, without any format check.
                            if (iParamsCount > 2 && !string.IsNullOrEmpty(param[2]))
                            {
                                string strartDt = System.Convert.ToString(param[2]).Trim();
                                strtDate = (strartDt.Length > 4 ? strartDt.Substring(4).Trim() : DateTime.Now.ToString("MM-dd-yyyy").Trim());
                            }
                            lstKeyValues.Add(ParadigmStaticValue.DictKeyStartDate, strtDate);

                            //EndDate
                            string endDate = DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            // A prefix-only end date token also falls back to today's date rather
                            // than to an empty string.
                            if (iParamsCount > 3 && !string.IsNullOrEmpty(param[3]))
                            {
                                string returnEndDate = System.Convert.ToString(param[3]).Trim();
                                endDate = (returnEndDate.Length > 4 ? returnEndDate.Substring(4).Trim() : DateTime.Now.ToString("MM-dd-yyyy").Trim());
                            }
                            lstKeyValues.Add(ParadigmStaticValue.DictKeyEndDate, endDate);

                            //ReportType
                            string reportType = string.Empty;
                            // reportType defaults to an empty string and is converted to a number
                            // further down.
                            if (iParamsCount > 4 && !string.IsNullOrEmpty(param[4]))
                            {
                                string report = System.Convert.ToString(param[4]).Trim();
                                reportType = (report.Length > 4 ? report.Substring(4).Trim() : string.Empty);
                            }
                            lstKeyValues.Add(ParadigmStaticValue.DictKeyReportType, reportType);

                            //Row Count
                            string rowCount = string.Empty;
                            // Row count and packet count stay as text in the dictionary; this
                            // method does not parse them.
                            if (iParamsCount > 5 && !string.IsNullOrEmpty(param[5]))
                            {
                                string rowCnt = System.Convert.ToString(param[5]).Trim();
                                rowCount = (rowCnt.Length > 4 ? rowCnt.Substring(4).Trim() : string.Empty);
                            }
                            lstKeyValues.Add(ParadigmStaticValue.DictKeyRowCount, rowCount);

                            //Packet Count
                            string packCount = string.Empty;
                            if (iParamsCount > 6 && !string.IsNullOrEmpty(param[6]))
                            {
                                string paketCount = System.Convert.ToString(param[6]).Trim();
                                packCount = (paketCount.Length > 4 ? paketCount.Substring(4).Trim() : string.Empty);
                            }
                            lstKeyValues.Add(ParadigmStaticValue.DictKeyPacketCount, packCount);

                            //CardLastDigits
                            string lastDigits = string.Empty;
                            // The last card digits from position 7 are stored as text for the
                            // report filter.
                            if (iParamsCount > 7 && !string.IsNullOrEmpty(param[7]))
                            {
                                string cardLastDigits = System.Convert.ToString(param[7]).Trim();
                                lastDigits = (cardLastDigits.Length > 4 ? cardLastDigits.Substring(4).Trim() : string.Empty);
                            }
                            lstKeyValues.Add(ParadigmStaticValue.DictKeyCardLastDigits, lastDigits);

                            // reportType must be numeric here; a missing or non-numeric report
                            // type makes Convert.ToInt32 throw, and the catch below turns the
                            // whole request into null.
                            if (System.Convert.ToInt32(reportType) == (int)ReportType.AdvanceTotalReport || System.Convert.ToInt32(reportType) == (int)ReportType.AdvanceDetailReport)
                            {
                                DateTime strtDateTime = DateTime.Now;
                                // The advance reports add exact start and end date-times; without
                                // position 8 both stay at the current time.
                                if (iParamsCount > 8 && !string.IsNullOrEmpty(param[8]))
                                {
                                    string strStartDate = System.Convert.ToString(param[8]).Trim();
                                    string strStartTime = System.Convert.ToString(param[9]).Trim();
                                    // Date tokens are month/day/two-digit year and time tokens are
                                    // hour:minute, read after the four leading characters.
                                    string[] dateStr = strStartDate.Substring(4).Trim().Split('/');
                                    string[] timeStr = strStartTime.Substring(4).Trim().Split(':');

                                    int month = System.Convert.ToInt32(dateStr[0]);
                                    int day = System.Convert.ToInt32(dateStr[1]);
                                    // A year part of 7 becomes year 2007, so only two-digit years
                                    // give the expected century.
                                    int year = 2000 + System.Convert.ToInt32(dateStr[2]);
                                    int hour = System.Convert.ToInt32(timeStr[0]);
                                    int minute = System.Convert.ToInt32(timeStr[1]);
                                    // Seconds are always 0; the DateTime constructor throws for
                                    // impossible parts such as month 13, which ends in the catch.
                                    strtDateTime = new DateTime(year, month, day, hour, minute, 0);
                                }
                                // The value is stored with DateTime.ToString(), so its text
                                // follows the server's current culture.
                                lstKeyValues.Add(ParadigmStaticValue.DictKeyStartDateTime, strtDateTime.ToString());

                                DateTime returnEndDateTime = DateTime.Now;
                                if (iParamsCount > 8 && !string.IsNullOrEmpty(param[8]))
                                {
                                    // End date and time are read from positions 10 and 11 under
                                    // the same position-8 condition.
                                    string retEndDate = System.Convert.ToString(param[10]).Trim();
                                    string retEndTime = System.Convert.ToString(param[11]).Trim();
                                    string[] dateStr = retEndDate.Substring(4).Trim().Split('/');
                                    string[] timeStr = retEndTime.Substring(4).Trim().Split(':');

                                    int month = System.Convert.ToInt32(dateStr[0]);
                                    int day = System.Convert.ToInt32(dateStr[1]);
                                    int year = 2000 + System.Convert.ToInt32(dateStr[2]);
                                    int hour = System.Convert.ToInt32(timeStr[0]);
                                    int minute = System.Convert.ToInt32(timeStr[1]);
                                    returnEndDateTime = new DateTime(year, month, day, hour, minute, 0);
                                }
                                // Stored with the same culture-dependent ToString() as the start
                                // date-time.
                                lstKeyValues.Add(ParadigmStaticValue.DictKeyEndDateTime, returnEndDateTime.ToString());
                            }

                            objProcessGenerateReport.MID = string.Empty;
                            // MID and TID sit at positions 14 and 15 in this layout, after the
                            // date and time fields.
                            if (param.Length > 14 && !string.IsNullOrEmpty(param[14]))
                            {
                                string mid = System.Convert.ToString(param[14]).Trim();
                                objProcessGenerateReport.MID = (mid.Length > 4 ? mid.Substring(4).Trim() : string.Empty);
                            }
                            lstKeyValues.Add(ParadigmStaticValue.DictKeyMID, objProcessGenerateReport.MID);

                            objProcessGenerateReport.TID = string.Empty;
                            if (param.Length > 15 && !string.IsNullOrEmpty(param[15]))
                            {
                                string tid = System.Convert.ToString(param[15]).Trim();
                                objProcessGenerateReport.TID = (tid.Length > 4 ? tid.Substring(4).Trim() : string.Empty);
                            }
                            lstKeyValues.Add(ParadigmStaticValue.DictKeyTID, objProcessGenerateReport.TID);

                            // A credit or debit match on MID and TID replaces parmUserId, credit
                            // columns first.
                            if (!String.IsNullOrEmpty(objProcessGenerateReport.MID) && !String.IsNullOrEmpty(objProcessGenerateReport.TID))
                            {
                                using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                                {
                                    EMVRetail.Entities.User userobj = context.User.Where(x => x.CreditMerchantID == objProcessGenerateReport.MID && x.CreditTerminalID == objProcessGenerateReport.TID).FirstOrDefault();
                                    if (!object.Equals(userobj, null))
                                    {
                                        parmUserId = Convert.ToString(userobj.UserId);
                                    }
                                    else
                                    {
                                        userobj = context.User.Where(x => x.DebitMerchantID == objProcessGenerateReport.MID && x.DebitTerminalID == objProcessGenerateReport.TID).FirstOrDefault();
                                        if (!object.Equals(userobj, null))
                                        {
                                            parmUserId = Convert.ToString(userobj.UserId);
                                        }
                                    }
                                }
                            }
                            

                            // Added last so that the MID/TID lookup above can still replace
                            // parmUserId.
                            lstKeyValues.Add(ParadigmStaticValue.DictKeyUserId, parmUserId);

                            request = lstKeyValues;
                            break;
                        case (int)EncodedFunction.GlobalBin:
                            GlobalBinRequest objGlobaBinRequest = new GlobalBinRequest();

                            int params_globalbin_Count = param.Length;
                            if (params_globalbin_Count > 0 && !string.IsNullOrEmpty(param[0]))
                            {
                                string fCode = System.Convert.ToString(param[0]).Trim();
                                // Position 0 is the function code, with 0 for a missing or
                                // prefix-only token.
                                objGlobaBinRequest.FunctionCode = (fCode.Length > 4 ? System.Convert.ToInt32(fCode.Substring(4).Trim()) : 0);
                            }
                            else
                                objGlobaBinRequest.FunctionCode = 0;

                            if (params_globalbin_Count > 1 && !string.IsNullOrEmpty(param[1]))
                            {
                                string userid = System.Convert.ToString(param[1]).Trim();
                                // userid is kept as sent text and is not resolved by user name,
                                // unlike the transaction and report branches.
                                objGlobaBinRequest.userid = (userid.Length > 4 ? userid.Substring(4).Trim().ToString() : string.Empty);
                            }
                            else
                                objGlobaBinRequest.userid = string.Empty;

                            if (params_globalbin_Count > 2 && !string.IsNullOrEmpty(param[2]))
                            {
                                string CardNumber = System.Convert.ToString(param[2]).Trim();
                                // The card number is stored as text after stripping.
                                objGlobaBinRequest.CardNumber = (CardNumber.Length > 4 ? CardNumber.Substring(4).Trim().ToString() : string.Empty);
                            }
                            else
                                objGlobaBinRequest.CardNumber = string.Empty;

                            if (params_globalbin_Count > 3 && !string.IsNullOrEmpty(param[3]))
                            {
                                string MerchantId = System.Convert.ToString(param[3]).Trim();
                                // Merchant and terminal IDs at positions 3 and 4 feed the user
                                // lookup below.
                                objGlobaBinRequest.MerchantId = (MerchantId.Length > 4 ? MerchantId.Substring(4).Trim().ToString() : string.Empty);
                            }
                            else
                                objGlobaBinRequest.MerchantId = string.Empty;

                            if (params_globalbin_Count > 4 && !string.IsNullOrEmpty(param[4]))
                            {
                                string TerminalId = System.Convert.ToString(param[4]).Trim();
                                objGlobaBinRequest.TerminalId = (TerminalId.Length > 4 ? TerminalId.Substring(4).Trim().ToString() : string.Empty);
                            }
                            else
                                objGlobaBinRequest.TerminalId = string.Empty;

                            // A credit or debit match on merchant and terminal ID replaces userid
                            // with the found user's numeric ID as text; without a match the sent
                            // value stays.
                            if (!String.IsNullOrEmpty(objGlobaBinRequest.MerchantId) && !String.IsNullOrEmpty(objGlobaBinRequest.TerminalId))
                            {
                                using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                                {
                                    EMVRetail.Entities.User userobj = context.User.Where(x => x.CreditMerchantID == objGlobaBinRequest.MerchantId && x.CreditTerminalID == objGlobaBinRequest.TerminalId).FirstOrDefault();
                                    if (!object.Equals(userobj, null))
                                    {
                                        objGlobaBinRequest.userid = Convert.ToString(userobj.UserId);
                                    }
                                    else
                                    {
                                        userobj = context.User.Where(x => x.DebitMerchantID == objGlobaBinRequest.MerchantId && x.DebitTerminalID == objGlobaBinRequest.TerminalId).FirstOrDefault();
                                        if (!object.Equals(userobj, null))
                                        {
                                            objGlobaBinRequest.userid = Convert.ToString(userobj.UserId);
                                        }
                                    }
                                }
                            }
                            // The GlobalBinRequest is returned once any terminal-based user ID is
                            // in place.
                            request = objGlobaBinRequest;
                            break;

                        // Uses the same five-position layout as GlobalBin: function code, user ID,
                        // card number, merchant ID and terminal ID.
                        case (int)EncodedFunction.SystemTraceList:
                            SystemTraceListRequest objGetSystemTraceListRequest = new SystemTraceListRequest();
                            
                            int params_sytemtrace_count = param.Length;
                            if (params_sytemtrace_count > 0 && !string.IsNullOrEmpty(param[0]))
                            {
                                string fCode = System.Convert.ToString(param[0]).Trim();
                                objGetSystemTraceListRequest.FunctionCode = (fCode.Length > 4 ? System.Convert.ToInt32(fCode.Substring(4).Trim()) : 0);
                            }
                            else
                                objGetSystemTraceListRequest.FunctionCode = 0;

                            if (params_sytemtrace_count > 1 && !string.IsNullOrEmpty(param[1]))
                            {
                                string userid = System.Convert.ToString(param[1]).Trim();
                                // As in GlobalBin, the user ID stays as sent text with no name
                                // lookup.
                                objGetSystemTraceListRequest.userid = (userid.Length > 4 ? userid.Substring(4).Trim().ToString() : string.Empty);
                            }
                            else
                                objGetSystemTraceListRequest.userid = string.Empty;
                            
                            if (params_sytemtrace_count > 2 && !string.IsNullOrEmpty(param[2]))
                            {
                                string CardNumber = System.Convert.ToString(param[2]).Trim();
                                objGetSystemTraceListRequest.CardNumber = (CardNumber.Length > 4 ? CardNumber.Substring(4).Trim().ToString() : string.Empty);
                            }
                            else
                                objGetSystemTraceListRequest.CardNumber = string.Empty;

                            if (params_sytemtrace_count > 3 && !string.IsNullOrEmpty(param[3]))
                            {
                                string MerchantId = System.Convert.ToString(param[3]).Trim();
                                objGetSystemTraceListRequest.MerchantId = (MerchantId.Length > 4 ? MerchantId.Substring(4).Trim().ToString() : string.Empty);
                            }
                            else
                                objGetSystemTraceListRequest.MerchantId = string.Empty;

                            if (params_sytemtrace_count > 4 && !string.IsNullOrEmpty(param[4]))
                            {
                                string TerminalId = System.Convert.ToString(param[4]).Trim();
                                objGetSystemTraceListRequest.TerminalId = (TerminalId.Length > 4 ? TerminalId.Substring(4).Trim().ToString() : string.Empty);
                            }
                            else
                                objGetSystemTraceListRequest.TerminalId = string.Empty;

                            // Same credit-then-debit lookup; a match replaces userid with the
                            // found user's ID as text.
                            if (!String.IsNullOrEmpty(objGetSystemTraceListRequest.MerchantId) && !String.IsNullOrEmpty(objGetSystemTraceListRequest.TerminalId))
                            {
                                using (var context = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                                {
                                    EMVRetail.Entities.User userobj = context.User.Where(x => x.CreditMerchantID == objGetSystemTraceListRequest.MerchantId && x.CreditTerminalID == objGetSystemTraceListRequest.TerminalId).FirstOrDefault();
                                    if (!object.Equals(userobj, null))
                                    {
                                        objGetSystemTraceListRequest.userid = Convert.ToString(userobj.UserId);
                                    }
                                    else
                                    {
                                        userobj = context.User.Where(x => x.DebitMerchantID == objGetSystemTraceListRequest.MerchantId && x.DebitTerminalID == objGetSystemTraceListRequest.TerminalId).FirstOrDefault();
                                        if (!object.Equals(userobj, null))
                                        {
                                            objGetSystemTraceListRequest.userid = Convert.ToString(userobj.UserId);
                                        }
                                    }
                                }
                            }
                            // The SystemTraceListRequest is returned with the possibly replaced
                            // user ID.
                            request = objGetSystemTraceListRequest;
                            break;


                        default:
                            // Any other function code throws; the catch logs it and the method
                            // returns null, so callers see null rather than the exception.
                            throw new ArgumentException(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                    }
                }
                // Skipped when an exception is thrown, so a failed call leaves a start trace and
                // an error log entry but no end trace.
                GenericHandler.CreateFunctionEndTrace("FillData");
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; since each branch assigns request only
                // as its last step, a failure inside a branch returns null.
                ErrorLogging.LogError(ex);
            }
            // The result is either the object built by a completed branch or null, never a partly
            // filled request from a branch that threw.
            return request;
        }

      }
}
