/*
 * Turns a delimited gateway request string into a typed request object chosen by a numeric
 * function code, and returns it as object for the caller to cast. FillData splits the request into
 * positional elements and strips a four-character prefix from each element it reads. It converts
 * the remainder to the field's type; empty or absent positions fall back to zero, false, true or
 * an empty string, depending on the field. Several cases query the database through
 * EMVRestParadigmDataContext to turn a user name, or a merchant and terminal pair, into a user id.
 * Any exception, including one for an unknown function code, is logged and makes the result null.
 */
using System; 
using System.Data;
using System.Linq;
using log4net;
using System.Collections.Generic;
using System.Text;
using ParadigmGateway.Utility;
using ParadigmGateway.Entities;
using System.Web.Configuration;
using ParadigmGateway.Business;
using EMVRestaurant.Entities;
using EMVRestaurant.Common;
using EMVRestaurant.Business;
using ParadigmStaticValue = PelbeTo.Utility.ParadigmStaticValue;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Request is the raw text and functionCode selects the layout. The shape of the result
        /// depends on the code: 201 gives a LogoutRequest, 101 a LoginRequest, and 102 and 501 a
        /// TransactionRequest. 113 gives a GlobalBinRequest, 114 a SystemTraceListRequest, and 105,
        /// 112 and 203 a Dictionary of string keys and values. A request without the
        /// ParadigmStaticValue.splitand marker yields null without any error, and so does every
        /// failure. Callers must therefore test for null before casting.
        /// </summary>
        public static object FillData(string Request, int functionCode)
        {
            StringBuilder sb = new StringBuilder();
            // Only the request's length goes into the start trace, never its text. A null or empty
            // request is reported as length 0 here, but the Contains call further down then throws
            // on null, and the catch handles that.
            sb.Append("Request length : "); sb.Append(string.IsNullOrEmpty(Request) ? 0 : Request.Length); sb.Append(System.Environment.NewLine);
            sb.Append("functionCode : "); sb.Append(functionCode); sb.Append(System.Environment.NewLine);
            // Paired with CreateFunctionEndTrace at the end of the try block. The end call is
            // reached only when nothing throws, so a failed parse leaves a start trace with no
            // matching end trace.
            GenericHandler.CreateFunctionStartTrace("FillData", sb.ToString());
            // Holds the stored US-issuer flag as text, for transactions with message type 2 or 3
            // in case 102. For every other code it stays empty.
            string SurchargeProductFlags = string.Empty;
            // Result slot for the switch. Every case assigns it as its last statement before
            // break, so an exception thrown anywhere inside a case leaves it null. It also stays
            // null when the marker is missing.
            object objparsed = null; ;
            Reports objReports = new Reports();
            try
            {
                // A request without the splitand marker skips the switch entirely. Even an unknown
                // function code then returns null quietly instead of reaching the throwing default
                // branch.
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    // The separator is read from the resource entry Regex_RequestResponseTag and
                    // is passed, together with splitand, to SplitTagOnSeperator.
                    string seperator = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                    // Every case reads arrRequest strictly by index, so an element's meaning
                    // depends only on where it sits. Each element that is read carries a
                    // four-character prefix that Substring(4) removes, as the S24= handling in the
                    // transaction case shows. An element that is four characters or fewer after
                    // trimming counts as empty for most fields.
                    string[] arrRequest = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, seperator);

                    // Each case builds its own result and stores it in objparsed just before
                    // break. A code with no case reaches default, which throws.
                    switch (functionCode)
                    {
                        case 201:                           
                            // Logout reads only positions 0 and 1, and both must be integers after
                            // the prefix. A value such as 17 after the prefix gives 17.
                            // Non-numeric text makes Convert.ToInt32 throw FormatException, and
                            // the whole call then returns null.
                            LogoutRequest objLogoutRequest = new LogoutRequest();
                            if (arrRequest.Length > 0 && !string.IsNullOrEmpty(arrRequest[0]))
                            {
                                string functionCodeParameter = Convert.ToString(arrRequest[0]).Trim();
                                // The Length > 4 test guards Substring(4). A trimmed element of
                                // exactly four characters is only its prefix, so it maps to 0
                                // instead of throwing.
                                objLogoutRequest.FunctionCode = functionCodeParameter.Length > 4 ? Convert.ToInt32(functionCodeParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objLogoutRequest.FunctionCode = 0;
                            }

                            if (arrRequest.Length > 1 && !string.IsNullOrEmpty(arrRequest[1]))
                            {
                                string logIdParameter = Convert.ToString(arrRequest[1]).Trim();
                                // Converted the same way as the function code: the text after the
                                // prefix must parse as Int32. Otherwise Convert.ToInt32 throws and
                                // the outer catch discards the request.
                                objLogoutRequest.LogId = logIdParameter.Length > 4 ? Convert.ToInt32(logIdParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objLogoutRequest.LogId = 0;
                            }

                            objparsed = objLogoutRequest;                           
                            break;
                        case 101:                            
                            // Login keeps the user name and password as strings, so unlike the
                            // numeric fields no parse can fail here. Missing or prefix-only
                            // positions become empty strings.
                            LoginRequest objLoginRequest = new LoginRequest();
                            if (arrRequest.Length > 0 && !string.IsNullOrEmpty(arrRequest[0]))
                            {
                                string functionCodeParameter = Convert.ToString(arrRequest[0]).Trim();
                                objLoginRequest.FunctionCode = functionCodeParameter.Length > 4 ? Convert.ToInt32(functionCodeParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objLoginRequest.FunctionCode = 0;
                            }

                            if (arrRequest.Length > 1 && !string.IsNullOrEmpty(arrRequest[1]))
                            {
                                string userNmaeParameter = Convert.ToString(arrRequest[1]).Trim();
                                // The value is trimmed after the prefix is removed, so any spaces
                                // around the user name are dropped before it is stored.
                                objLoginRequest.UserName = userNmaeParameter.Length > 4 ? userNmaeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objLoginRequest.UserName = string.Empty;
                            }

                            if (arrRequest.Length > 2 && !string.IsNullOrEmpty(arrRequest[2]))
                            {
                                string passwordParameter = Convert.ToString(arrRequest[2]).Trim();
                                // The password is trimmed in the same way, so leading and trailing
                                // spaces are not kept.
                                objLoginRequest.PassWord = passwordParameter.Length > 4 ? passwordParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objLoginRequest.PassWord = string.Empty;
                            }

                            objparsed = objLoginRequest;                           
                            break;
                        case 102:                            
                            // Transaction layout by position: 0 function code, 1 user, 2 amount, 3
                            // card number, 4 expiry, 5 card type, 6 CVV, 7 track 2, 8 system
                            // trace, 9 message type, 10 zip, 11 street, 12 encrypted PIN, 13
                            // cashback, 14 SMID, 15 to 21 auth code through company name. 23 to 27
                            // hold sale completion, tip, server and taxes, and 29 to 46 hold
                            // service tax through request type. The level fields sit at 48 to 53
                            // or 58 to 61, and surcharge data at 54 to 56. Positions 22, 28, 47
                            // and 57 are never read.
                            TransactionParseRestaurant objTransactionRequest = new TransactionParseRestaurant();
                            // Keeps the system trace as text, because the integer parse drops
                            // leading zeros. Text 000 parses to 0, and only the text form can be
                            // compared with 000 when the message type is settled below.
                            string UserSystemTRace1 = string.Empty;
                            // Only this inner TransactionRequest is returned at the end of the
                            // case. The TransactionParseRestaurant wrapper just holds it while the
                            // fields are filled.
                            objTransactionRequest.objTransactionRequest = new ParadigmGateway.Entities.TransactionRequest();
                            if (arrRequest.Length > 0 && !string.IsNullOrEmpty(arrRequest[0]))
                            {
                                string functionCodeParameter = Convert.ToString(arrRequest[0]).Trim();
                                objTransactionRequest.objTransactionRequest.FunctionCode = functionCodeParameter.Length > 4 ? Convert.ToInt32(functionCodeParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.FunctionCode = 0;
                            }

                            if (arrRequest.Length > 1 && !string.IsNullOrEmpty(arrRequest[1]))
                            {
                                string userIdParameter = Convert.ToString(arrRequest[1]).Trim();
                                string userId = userIdParameter.Length > 4 ? userIdParameter.Substring(4).Trim() : string.Empty;
                                // A user element that is only a prefix skips both branches and
                                // leaves UserID as the new TransactionRequest holds it. A matching
                                // MID and TID further down can still replace it.
                                if (!string.IsNullOrEmpty(userId))
                                {
                                    // All(char.IsDigit) sends numeric ids straight to
                                    // Convert.ToInt32. A digit string beyond the Int32 range
                                    // throws OverflowException, which the outer catch turns into a
                                    // null result.
                                    if (userId.All(char.IsDigit))
                                        objTransactionRequest.objTransactionRequest.UserID = Convert.ToInt32(userId);
                                    else
                                    {
                                        using (EMVRestParadigmDataContext Context = new EMVRestParadigmDataContext())
                                        {
                                            // Non-numeric input is treated as a user name. The
                                            // comparison lower-cases both sides, only active users
                                            // match, and the first hit wins. No match gives UserID
                                            // 0.
                                            User UserDetails = Context.User.Where(uid => uid.UserName.ToLower().Equals(userId.ToLower()) && uid.IsActive).FirstOrDefault();
                                            objTransactionRequest.objTransactionRequest.UserID = object.Equals(UserDetails,null) ? 0 : UserDetails.UserId;
                                        }                                                                                
                                    }
                                }
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.UserID = 0;
                            }

                            if (arrRequest.Length > 2 && !string.IsNullOrEmpty(arrRequest[2]))
                            {
                                string transactionAmountParameter = Convert.ToString(arrRequest[2]).Trim();
                                objTransactionRequest.objTransactionRequest.TransactionAmount = transactionAmountParameter.Length > 4 ? Convert.ToDouble(transactionAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.TransactionAmount = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 3 && !string.IsNullOrEmpty(arrRequest[3]))
                            {
                                string cardNumberParameter = Convert.ToString(arrRequest[3]).Trim();
                                // Card number, expiry, CVV and track 2 are copied as trimmed
                                // strings; this method checks neither their format nor their
                                // length.
                                objTransactionRequest.objTransactionRequest.CardNumber = cardNumberParameter.Length > 4 ? cardNumberParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.CardNumber = string.Empty;
                            }

                            if (arrRequest.Length > 4 && !string.IsNullOrEmpty(arrRequest[4]))
                            {
                                string expiryDateParameter = Convert.ToString(arrRequest[4]).Trim();
                                objTransactionRequest.objTransactionRequest.ExpiryDate = expiryDateParameter.Length > 4 ? expiryDateParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.ExpiryDate = string.Empty;
                            }

                            if (arrRequest.Length > 5 && !string.IsNullOrEmpty(arrRequest[5]))
                            {
                                string cardTypeParameter = Convert.ToString(arrRequest[5]).Trim();
                                // CardType feeds GetMessageType below and the VX device test,
                                // which calls ToLower on it. It therefore must never be null, and
                                // every path here assigns at least an empty string.
                                objTransactionRequest.objTransactionRequest.CardType = cardTypeParameter.Length > 4 ? cardTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.CardType = string.Empty;
                            }

                            if (arrRequest.Length > 6 && !string.IsNullOrEmpty(arrRequest[6]))
                            {
                                string cardCvvParameter = Convert.ToString(arrRequest[6]).Trim();
                                objTransactionRequest.objTransactionRequest.CardCVV = cardCvvParameter.Length > 4 ? cardCvvParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.CardCVV = string.Empty;
                            }

                            if (arrRequest.Length > 7 && !string.IsNullOrEmpty(arrRequest[7]))
                            {
                                string Track2DataParameter = Convert.ToString(arrRequest[7]).Trim();
                                objTransactionRequest.objTransactionRequest.Track2Data = Track2DataParameter.Length > 4 ? Track2DataParameter.Substring(4).Trim() : string.Empty;

                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.Track2Data = string.Empty;
                            }

                            if (arrRequest.Length > 8 && !string.IsNullOrEmpty(arrRequest[8]))
                            {
                                string SystemTraceParameter = Convert.ToString(arrRequest[8]).Trim();
                                // The raw text after the prefix is captured before the integer
                                // parse, so the 000 comparison further down sees it unchanged.
                                UserSystemTRace1 = Convert.ToString(SystemTraceParameter.Substring(4).Trim());
                                // A non-numeric trace throws FormatException, which the outer
                                // handler catches. A trace of 000 is stored as the integer 0,
                                // while UserSystemTRace1 keeps the text 000.
                                objTransactionRequest.objTransactionRequest.UserSystemTrace = SystemTraceParameter.Length > 4 ? Convert.ToInt32(SystemTraceParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.UserSystemTrace = 0;
                            }
                            // Position 9, the message type, is skipped here. It is read only after
                            // cashback at 13 and card type at 5, because its value depends on
                            // both.
                            if (arrRequest.Length > 10 && !string.IsNullOrEmpty(arrRequest[10]))
                            {
                                string ZipCodeParameter = Convert.ToString(arrRequest[10]).Trim();
                                // Zip code and street address are stored as trimmed strings with
                                // empty defaults. No lookup or check runs on them in this method.
                                objTransactionRequest.objTransactionRequest.ZipCode = ZipCodeParameter.Length > 4 ? ZipCodeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.ZipCode = string.Empty;
                            }

                            if (arrRequest.Length > 11 && !string.IsNullOrEmpty(arrRequest[11]))
                            {
                                string StreetAddressParameter = Convert.ToString(arrRequest[11]).Trim();
                                objTransactionRequest.objTransactionRequest.StreetAddress = StreetAddressParameter.Length > 4 ? StreetAddressParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.StreetAddress = string.Empty;
                            }

                            if (arrRequest.Length > 12 && !string.IsNullOrEmpty(arrRequest[12]))
                            {
                                string EncryptedPINParameter = Convert.ToString(arrRequest[12]).Trim();
                                // An empty EncryptedPIN is one of the conditions for the VX device
                                // rewrite further down. An absent position and a prefix-only one
                                // both produce that empty string.
                                objTransactionRequest.objTransactionRequest.EncryptedPIN = EncryptedPINParameter.Length > 4 ? EncryptedPINParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.EncryptedPIN = string.Empty;
                            }

                            if (arrRequest.Length > 13 && !string.IsNullOrEmpty(arrRequest[13]))
                            {
                                string CashbackAmountParameter = Convert.ToString(arrRequest[13]).Trim();
                                // Cashback has to be parsed before the message type, because a
                                // positive amount forces the message-type lookup to use code 11.
                                objTransactionRequest.objTransactionRequest.CashbackAmount = CashbackAmountParameter.Length > 4 ? Convert.ToDouble(CashbackAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.CashbackAmount = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 14 && !string.IsNullOrEmpty(arrRequest[14]))
                            {
                                string SMIDParameter = Convert.ToString(arrRequest[14]).Trim();
                                // SMID is stored as text with an empty default; nothing else in
                                // this method reads it.
                                objTransactionRequest.objTransactionRequest.SMID = SMIDParameter.Length > 4 ? SMIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.SMID = string.Empty;
                            }
                            if (arrRequest.Length > 9 && !string.IsNullOrEmpty(arrRequest[9]))
                            {
                                string MessageTypeParameter = Convert.ToString(arrRequest[9]).Trim();
                                // The requested message type stays text and goes to GetMessageType
                                // together with the card type, which maps it to the number stored
                                // on the request.
                                string strMessageType = MessageTypeParameter.Length > 4 ? MessageTypeParameter.Substring(4).Trim() : string.Empty;
                                
                                // Convert.ToString of a double is never empty, so the choice rests
                                // only on CashbackAmount > 0. With cashback 5.00, code 11 is
                                // passed in place of whatever the device sent. With 0, the
                                // device's own value is used.
                                if (!string.IsNullOrEmpty(Convert.ToString(objTransactionRequest.objTransactionRequest.CashbackAmount)) && objTransactionRequest.objTransactionRequest.CashbackAmount > 0)
                                    objTransactionRequest.objTransactionRequest.MessageType = GetMessageType(objTransactionRequest.objTransactionRequest.CardType, "11");
                                else
                                    objTransactionRequest.objTransactionRequest.MessageType = GetMessageType(objTransactionRequest.objTransactionRequest.CardType, strMessageType);

                                // A sale whose trace text is exactly 000 becomes a reversal: trace
                                // 000 with the ExecuteSale message type changes to ReverseSale.
                                // Text 0 or 0000 leaves it a sale, because the comparison is on
                                // the string, not on the parsed integer.
                                if (UserSystemTRace1 == "000" && objTransactionRequest.objTransactionRequest.MessageType == Convert.ToInt32(ParadigmStaticValue.eventenumTrxMessageType.ExecuteSale))
                                {
                                    objTransactionRequest.objTransactionRequest.MessageType = Convert.ToInt32(ParadigmStaticValue.eventenumTrxMessageType.ReverseSale);
                                }
                            }
                            else
                            {
                                // Without position 9 the message type is 0, whatever the cashback
                                // or card type. The VX rewrite can still change it to 1 below.
                                objTransactionRequest.objTransactionRequest.MessageType = 0;
                            }

                            if (arrRequest.Length > 15 && !string.IsNullOrEmpty(arrRequest[15]))
                            {
                                string AuthCodeParameter = Convert.ToString(arrRequest[15]).Trim();
                                objTransactionRequest.objTransactionRequest.AuthCode = AuthCodeParameter.Length > 4 ? AuthCodeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.AuthCode = string.Empty;
                            }

                            if (arrRequest.Length > 16 && !string.IsNullOrEmpty(arrRequest[16]))
                            {
                                string InvoiceNumberParameter = Convert.ToString(arrRequest[16]).Trim();
                                objTransactionRequest.objTransactionRequest.InvoiceNumber = InvoiceNumberParameter.Length > 4 ? InvoiceNumberParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.InvoiceNumber = string.Empty;
                            }

                            if (arrRequest.Length > 17 && !string.IsNullOrEmpty(arrRequest[17]))
                            {
                                string FirstNameParameter = Convert.ToString(arrRequest[17]).Trim();
                                objTransactionRequest.objTransactionRequest.FirstName = FirstNameParameter.Length > 4 ? FirstNameParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.FirstName = string.Empty;
                            }

                            if (arrRequest.Length > 18 && !string.IsNullOrEmpty(arrRequest[18]))
                            {
                                string LastNameParameter = Convert.ToString(arrRequest[18]).Trim();
                                objTransactionRequest.objTransactionRequest.LastName = LastNameParameter.Length > 4 ? LastNameParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.LastName = string.Empty;
                            }

                            if (arrRequest.Length > 19 && !string.IsNullOrEmpty(arrRequest[19]))
                            {
                                string EMailIdParameter = Convert.ToString(arrRequest[19]).Trim();
                                objTransactionRequest.objTransactionRequest.EMailId = EMailIdParameter.Length > 4 ? EMailIdParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.EMailId = string.Empty;
                            }

                            if (arrRequest.Length > 20 && !string.IsNullOrEmpty(arrRequest[20]))
                            {
                                string DescriptionParameter = Convert.ToString(arrRequest[20]).Trim();
                                objTransactionRequest.objTransactionRequest.Description = DescriptionParameter.Length > 4 ? DescriptionParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.Description = string.Empty;
                            }

                            if (arrRequest.Length > 21 && !string.IsNullOrEmpty(arrRequest[21]))
                            {
                                string CompanyNameParameter = Convert.ToString(arrRequest[21]).Trim();
                                objTransactionRequest.objTransactionRequest.CompanyName = CompanyNameParameter.Length > 4 ? CompanyNameParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.CompanyName = string.Empty;
                            }
                            // Set to true for every transaction request regardless of the input;
                            // no position in the layout controls it.
                            objTransactionRequest.objTransactionRequest.AllowLotoGeneration = true;

                            if (arrRequest.Length > 23 && !string.IsNullOrEmpty(arrRequest[23]))
                            {
                                string RestSaleCompletionParameter = Convert.ToString(arrRequest[23]).Trim();
                                // RestSaleCompletion is an integer from position 23. A value of 0
                                // is one of the conditions that lets the VX rewrite below apply.
                                objTransactionRequest.objTransactionRequest.RestSaleCompletion = RestSaleCompletionParameter.Length > 4 ? Convert.ToInt32(RestSaleCompletionParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.RestSaleCompletion = 0;
                            }

                            if (arrRequest.Length > 24 && !string.IsNullOrEmpty(arrRequest[24]))
                            {
                                string TipAmountParameter = Convert.ToString(arrRequest[24]).Trim() == "S24=NA" ? "S24=" : Convert.ToString(arrRequest[24]).Trim();
                                objTransactionRequest.objTransactionRequest.TipAmount = TipAmountParameter.Length > 4 ? Convert.ToDouble(TipAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.TipAmount = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 25 && !string.IsNullOrEmpty(arrRequest[25]))
                            {
                                string ServerIdParameter = Convert.ToString(arrRequest[25]).Trim();
                                objTransactionRequest.objTransactionRequest.ServerId = ServerIdParameter.Length > 4 ? ServerIdParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.ServerId = string.Empty;
                            }
                            if (arrRequest.Length > 26 && !string.IsNullOrEmpty(arrRequest[26]))
                            {
                                string StateTaxParameter = Convert.ToString(arrRequest[26]).Trim();
                                // State and municipal tax are doubles parsed like the amount, so
                                // they follow the same culture and failure rules and default to 0.
                                objTransactionRequest.objTransactionRequest.StateTax = StateTaxParameter.Length > 4 ? Convert.ToDouble(StateTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.StateTax = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 27 && !string.IsNullOrEmpty(arrRequest[27]))
                            {
                                string MunicipalTaxParameter = Convert.ToString(arrRequest[27]).Trim();
                                objTransactionRequest.objTransactionRequest.MunicipalTax = MunicipalTaxParameter.Length > 4 ? Convert.ToDouble(MunicipalTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.MunicipalTax = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 29 && !string.IsNullOrEmpty(arrRequest[29]))
                            {
                                string AllowServiceTaxParameter = Convert.ToString(arrRequest[29]).Trim();
                                string AllowServiceTax = AllowServiceTaxParameter.Length > 4 ? AllowServiceTaxParameter.Substring(4).Trim() : string.Empty;
                                // Only the exact text 1 enables service tax; 0 and anything else,
                                // such as true, disable it. A missing or empty position defaults
                                // to true, while a prefix-only element gives false. So an absent
                                // field and a field sent without a value lead to opposite results.
                                if (AllowServiceTax.Equals("0"))
                                    objTransactionRequest.objTransactionRequest.AllowServiceTax = false;
                                else if (AllowServiceTax.Equals("1"))
                                    objTransactionRequest.objTransactionRequest.AllowServiceTax = true;
                                else
                                    objTransactionRequest.objTransactionRequest.AllowServiceTax = false;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.AllowServiceTax = true;
                            }


                            if (arrRequest.Length > 30 && !string.IsNullOrEmpty(arrRequest[30]))
                            {
                                string ServiceTaxParameter = Convert.ToString(arrRequest[30]).Trim();
                                // Service tax is a double with a 0 default, read whether or not
                                // AllowServiceTax was enabled above.
                                objTransactionRequest.objTransactionRequest.ServiceTax = ServiceTaxParameter.Length > 4 ? Convert.ToDouble(ServiceTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);

                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.ServiceTax = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 31 && !string.IsNullOrEmpty(arrRequest[31]))
                            {
                                string ManualTaxTypeParameter = Convert.ToString(arrRequest[31]).Trim();
                                objTransactionRequest.objTransactionRequest.ManualTaxType = ManualTaxTypeParameter.Length > 4 ? ManualTaxTypeParameter.Substring(4).Trim() : string.Empty;

                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.ManualTaxType = string.Empty;
                            }
                            // Level II/III
                            if (arrRequest.Length > 32 && !string.IsNullOrEmpty(arrRequest[32]))
                            {
                                string MIDParameter = Convert.ToString(arrRequest[32]).Trim();
                                // MID and TID read here drive the user lookup by credit or debit
                                // merchant and terminal ids further down. They also drive the
                                // US-issuer mapping lookup.
                                objTransactionRequest.objTransactionRequest.MID = MIDParameter.Length > 4 ? MIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.MID = string.Empty;
                            }


                            if (arrRequest.Length > 33 && !string.IsNullOrEmpty(arrRequest[33]))
                            {
                                string TIDParameter = Convert.ToString(arrRequest[33]).Trim();
                                // TID must be non-empty together with MID for either database
                                // lookup to run; with one of them empty, both lookups are skipped.
                                objTransactionRequest.objTransactionRequest.TID = TIDParameter.Length > 4 ? TIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.TID = string.Empty;
                            }


                            if (arrRequest.Length > 34 && !string.IsNullOrEmpty(arrRequest[34]))
                            {
                                string DeviceModelParameter = Convert.ToString(arrRequest[34]).Trim();
                                // DeviceModel always receives a string, at least an empty one,
                                // because the VX test below calls ToLower on it.
                                objTransactionRequest.objTransactionRequest.DeviceModel = DeviceModelParameter.Length > 4 ? DeviceModelParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.DeviceModel = string.Empty;
                            }


                            if (arrRequest.Length > 35 && !string.IsNullOrEmpty(arrRequest[35]))
                            {
                                string DeviceSerialNoParameter = Convert.ToString(arrRequest[35]).Trim();
                                // The device serial number is stored as text with an empty
                                // default; this case does not use it further.
                                objTransactionRequest.objTransactionRequest.DeviceSerialNo = DeviceSerialNoParameter.Length > 4 ? DeviceSerialNoParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.DeviceSerialNo = string.Empty;
                            }


                            if (arrRequest.Length > 36 && !string.IsNullOrEmpty(arrRequest[36]))
                            {
                                string ActCardTypeParameter = Convert.ToString(arrRequest[36]).Trim();
                                // Read before the VX block, because that block can overwrite
                                // ActualCardType with Credit.
                                objTransactionRequest.objTransactionRequest.ActualCardType = !string.IsNullOrEmpty(ActCardTypeParameter) ? Convert.ToString(ActCardTypeParameter.Substring(4).Trim()) : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.ActualCardType = string.Empty;
                            }
                            // Handling scenario for Ixdara devices using global bin
                            # region VX Ixdara Device devicks.
                            if (objTransactionRequest.objTransactionRequest.DeviceModel.ToLower().StartsWith("vx")
                                && objTransactionRequest.objTransactionRequest.RestSaleCompletion == 0
                                && string.IsNullOrEmpty(objTransactionRequest.objTransactionRequest.EncryptedPIN))
                            {
                                // The rewrite needs four things: a device model starting with vx
                                // in any case, RestSaleCompletion 0, no encrypted PIN, and a card
                                // type of debit in any case. Such a request becomes a credit one
                                // with RestSaleCompletion 2, function code 202 and message type 1.
                                // The message type chosen earlier is discarded.
                                if (objTransactionRequest.objTransactionRequest.CardType.ToLower() == "debit")
                                {
                                    objTransactionRequest.objTransactionRequest.RestSaleCompletion = 2;
                                    objTransactionRequest.objTransactionRequest.CardType = "Credit";
                                    objTransactionRequest.objTransactionRequest.FunctionCode = 202;
                                    // Because MessageType is overwritten here, the ChipType
                                    // fallback further down sees 1 for rewritten requests, not the
                                    // value GetMessageType produced, so they never receive
                                    // mag_swipe.
                                    objTransactionRequest.objTransactionRequest.MessageType = 1;
                                    objTransactionRequest.objTransactionRequest.ActualCardType = "Credit";
                                }
                            }
                            #endregion
                            if (arrRequest.Length > 37 && !string.IsNullOrEmpty(arrRequest[37]))
                            {
                                string ChipInfoParameter = Convert.ToString(arrRequest[37]).Trim();
                                // Chip data is kept as text after the prefix; this method does not
                                // interpret it.
                                objTransactionRequest.objTransactionRequest.ChipInfo = !string.IsNullOrEmpty(ChipInfoParameter) ? Convert.ToString(ChipInfoParameter.Substring(4).Trim()) : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.ChipInfo = string.Empty;
                            }
                            if (arrRequest.Length > 38 && !string.IsNullOrEmpty(arrRequest[38]))
                            {
                                string ChipTypeParameter = Convert.ToString(arrRequest[38]).Trim();
                                objTransactionRequest.objTransactionRequest.ChipType = ChipTypeParameter.Length > 4 ? ChipTypeParameter.Substring(4).Trim() : string.Empty;
                                    // An empty chip type with message type 2 or 3 is filled with
                                    // mag_swipe. The fallback runs only when position 38 is
                                    // present, so a missing position leaves ChipType empty
                                    // whatever the message type.
                                    if(string.IsNullOrEmpty(objTransactionRequest.objTransactionRequest.ChipType) && (objTransactionRequest.objTransactionRequest.MessageType == 2 || objTransactionRequest.objTransactionRequest.MessageType==3))
                                    {
                                        objTransactionRequest.objTransactionRequest.ChipType = "mag_swipe";
                                    }
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.ChipType = string.Empty;
                            }
                            if (arrRequest.Length > 39 && !string.IsNullOrEmpty(arrRequest[39]))
                            {
                                string AIDParameter = Convert.ToString(arrRequest[39]).Trim();
                                // AID, application label, IAD, TVR and TSI are stored as trimmed
                                // strings, each defaulting to empty.
                                objTransactionRequest.objTransactionRequest.AID = AIDParameter.Length > 4 ? AIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.AID = string.Empty;
                            }
                            if (arrRequest.Length > 40 && !string.IsNullOrEmpty(arrRequest[40]))
                            {
                                string APPLabelParameter = Convert.ToString(arrRequest[40]).Trim();
                                objTransactionRequest.objTransactionRequest.APPLabel = APPLabelParameter.Length > 4 ? APPLabelParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.APPLabel = string.Empty;
                            }
                            if (arrRequest.Length > 41 && !string.IsNullOrEmpty(arrRequest[41]))
                            {
                                string IADParameter = Convert.ToString(arrRequest[41]).Trim();
                                objTransactionRequest.objTransactionRequest.IAD = IADParameter.Length > 4 ? IADParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.IAD = string.Empty;
                            }
                            if (arrRequest.Length > 42 && !string.IsNullOrEmpty(arrRequest[42]))
                            {
                                string TVRParameter = Convert.ToString(arrRequest[42]).Trim();
                                objTransactionRequest.objTransactionRequest.TVR = TVRParameter.Length > 4 ? TVRParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.TVR = string.Empty;
                            }
                            if (arrRequest.Length > 43 && !string.IsNullOrEmpty(arrRequest[43]))
                            {
                                string TSIParameter = Convert.ToString(arrRequest[43]).Trim();
                                objTransactionRequest.objTransactionRequest.TSI = TSIParameter.Length > 4 ? TSIParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.TSI = string.Empty;
                            }
                            if (arrRequest.Length > 44 && !string.IsNullOrEmpty(arrRequest[44]))
                            {
                                string PinFlagParameter = Convert.ToString(arrRequest[44]).Trim();
                                // Closing braces are stripped before the prefix is removed, so a
                                // value of 1 followed by a brace still parses to 1. Any other
                                // stray character makes Convert.ToInt32 throw.
                                PinFlagParameter = PinFlagParameter.Replace("}", "");
                                objTransactionRequest.objTransactionRequest.PinFlag = PinFlagParameter.Length > 4 ? Convert.ToInt32(PinFlagParameter.Substring(4).Trim()) : Convert.ToInt32(0);
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.PinFlag = Convert.ToInt32(0);
                            }
                            if (arrRequest.Length > 45 && !string.IsNullOrEmpty(arrRequest[45]))
                            {
                                string TransactionCardTypeParameter = Convert.ToString(arrRequest[45]).Trim();
                                // TransactionCardType and RequestType are stored as text with
                                // empty defaults, separate from CardType and ActualCardType.
                                objTransactionRequest.objTransactionRequest.TransactionCardType = TransactionCardTypeParameter.Length > 4 ? TransactionCardTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.TransactionCardType = string.Empty;
                            }
                            if (arrRequest.Length > 46 && !string.IsNullOrEmpty(arrRequest[46]))
                            {
                                string RequestTypeParameter = Convert.ToString(arrRequest[46]).Trim();
                                objTransactionRequest.objTransactionRequest.RequestType = RequestTypeParameter.Length > 4 ? RequestTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.RequestType = string.Empty;
                            }


                            // The total element count selects the layout of the level fields. More
                            // than 58 elements means values at 58 to 61; otherwise they come from
                            // 48 to 51, and LevelFlag, EmployeeId, TaxAmount and
                            // PurchaseIndentifier are set too. For example, a 50-element request
                            // reads ReducedStateTax at 48 and FoodTransactionAmount at 49. It
                            // leaves IsTipEnabled false, because index 50 is out of range.
                            if (arrRequest.Length > 58)
                            {
                                // Level -II, level-III parameters
                                if (arrRequest.Length > 58 && !string.IsNullOrEmpty(arrRequest[58]))
                                {
                                    string ReducedStateTaxParameter = Convert.ToString(arrRequest[58]).Trim();
                                    // Reduced state tax and food amount are decimals, unlike the
                                    // other amounts, but they follow the same culture rules and
                                    // fall back to decimal.Zero.
                                    objTransactionRequest.objTransactionRequest.ReducedStateTax = ReducedStateTaxParameter.Length > 4 ? Convert.ToDecimal(ReducedStateTaxParameter.Substring(4).Trim()) : decimal.Zero;
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.ReducedStateTax = decimal.Zero;
                                }

                                if (arrRequest.Length > 59 && !string.IsNullOrEmpty(arrRequest[59]))
                                {
                                    string FoodTransactionAmountParameter = Convert.ToString(arrRequest[59]).Trim();
                                    objTransactionRequest.objTransactionRequest.FoodTransactionAmount = FoodTransactionAmountParameter.Length > 4 ? Convert.ToDecimal(FoodTransactionAmountParameter.Substring(4).Trim()) : decimal.Zero;
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.FoodTransactionAmount = decimal.Zero;
                                }
                                if (arrRequest.Length > 60 && !string.IsNullOrEmpty(arrRequest[60]))
                                {
                                    string IsTipEnabledParameter = Convert.ToString(arrRequest[60]).Trim();
                                    // The nested conditional reduces to this: text 1 gives true,
                                    // any other integer such as 2 gives false, a prefix-only
                                    // element gives false, and non-numeric text throws
                                    // FormatException.
                                    objTransactionRequest.objTransactionRequest.IsTipEnabled = (IsTipEnabledParameter.Length > 4 ? Convert.ToInt32(IsTipEnabledParameter.Substring(4).Trim()) == 1 ? 1 : 0 : 0) != 0 ? true : false;
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.IsTipEnabled = false;
                                }
                                if (arrRequest.Length > 61 && !string.IsNullOrEmpty(arrRequest[61]))
                                {
                                    string IsIxdaRaRequestParameter = Convert.ToString(arrRequest[61]).Trim();
                                    // Same rule as IsTipEnabled: only the integer 1 sets the flag.
                                    objTransactionRequest.objTransactionRequest.IsIxdaRaRequest = (IsIxdaRaRequestParameter.Length > 4 ? Convert.ToInt32(IsIxdaRaRequestParameter.Substring(4).Trim()) == 1 ? 1 : 0 : 0) != 0 ? true : false;
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.IsIxdaRaRequest = false;
                                }

                            }
                            else
                            {
                                // Level - 2/3 params, when not available in Ixdara request, defaults will be handled.

                                if (arrRequest.Length > 48 && !string.IsNullOrEmpty(arrRequest[48]))
                                {
                                    // Same fields as the longer layout, ten positions earlier,
                                    // with the same decimal conversion and zero defaults.
                                    string ReducedStateTaxParameter = Convert.ToString(arrRequest[48]).Trim();
                                    objTransactionRequest.objTransactionRequest.ReducedStateTax = ReducedStateTaxParameter.Length > 4 ? Convert.ToDecimal(ReducedStateTaxParameter.Substring(4).Trim()) : decimal.Zero;
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.ReducedStateTax = decimal.Zero;
                                }

                                if (arrRequest.Length > 49 && !string.IsNullOrEmpty(arrRequest[49]))
                                {
                                    string FoodTransactionAmountParameter = Convert.ToString(arrRequest[49]).Trim();
                                    objTransactionRequest.objTransactionRequest.FoodTransactionAmount = FoodTransactionAmountParameter.Length > 4 ? Convert.ToDecimal(FoodTransactionAmountParameter.Substring(4).Trim()) : Convert.ToDecimal(0);
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.FoodTransactionAmount = decimal.Zero;
                                }
                                if (arrRequest.Length > 50 && !string.IsNullOrEmpty(arrRequest[50]))
                                {
                                    string IsTipEnabledParameter = Convert.ToString(arrRequest[50]).Trim();
                                    objTransactionRequest.objTransactionRequest.IsTipEnabled = (IsTipEnabledParameter.Length > 4 ? Convert.ToInt32(IsTipEnabledParameter.Substring(4).Trim()) == 1 ? 1 : 0 : 0) != 0 ? true : false;
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.IsTipEnabled = false;
                                }
                                if (arrRequest.Length > 51 && !string.IsNullOrEmpty(arrRequest[51]))
                                {
                                    string IsIxdaRaRequestParameter = Convert.ToString(arrRequest[51]).Trim();
                                    // IsIxdaRaRequest follows the IsTipEnabled rule in this layout
                                    // too: only 1 is true.
                                    objTransactionRequest.objTransactionRequest.IsIxdaRaRequest = (IsIxdaRaRequestParameter.Length > 4 ? Convert.ToInt32(IsIxdaRaRequestParameter.Substring(4).Trim()) == 1 ? 1 : 0 : 0) != 0 ? true : false;
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.IsIxdaRaRequest = false;
                                }
                                if (arrRequest.Length > 52 && !string.IsNullOrEmpty(arrRequest[52]))
                                {
                                    string LevelFlagParameter = Convert.ToString(arrRequest[52]).Trim();
                                    // LevelFlag and EmployeeId are read only in this shorter
                                    // layout. Requests with more than 58 elements do not assign
                                    // them in this method.
                                    objTransactionRequest.objTransactionRequest.LevelFlag = LevelFlagParameter.Length > 4 ? LevelFlagParameter.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.LevelFlag = string.Empty;
                                }


                                if (arrRequest.Length > 53 && !string.IsNullOrEmpty(arrRequest[53]))
                                {
                                    string EmployeeIdParameter = Convert.ToString(arrRequest[53]).Trim();
                                    objTransactionRequest.objTransactionRequest.EmployeeId = EmployeeIdParameter.Length > 4 ? EmployeeIdParameter.Substring(4).Trim() : string.Empty;
                                }
                                else
                                {
                                    objTransactionRequest.objTransactionRequest.EmployeeId = string.Empty;
                                }
                                // TaxAmount is fixed at 1 for every request in the shorter layout,
                                // independent of the tax values parsed earlier.
                                objTransactionRequest.objTransactionRequest.TaxAmount = 1;
                                Random rand = new Random();
                                // Random.Next(0, 100000) yields 0 to 99999, and the 00000 format
                                // pads it to five digits, so 42 becomes 00042. A new Random is
                                // built on each call, and the value is not checked against earlier
                                // ones.
                                objTransactionRequest.objTransactionRequest.PurchaseIndentifier = rand.Next(0, 100000).ToString("00000");

                            }
                            // The surcharge fields at 54 and 55 are read in both layouts, even
                            // though the longer layout also uses positions above them.
                            if (arrRequest.Length > 54 && !string.IsNullOrEmpty(arrRequest[54]))
                            {
                                string SurchargePrefixParameter = Convert.ToString(arrRequest[54]).Trim();
                                string prefixValue = SurchargePrefixParameter.Length > 4 ? SurchargePrefixParameter.Substring(4).Trim() : string.Empty;
                                objTransactionRequest.objTransactionRequest.SurchargePrefix = prefixValue;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.SurchargePrefix = string.Empty;
                            }
                            if (arrRequest.Length > 55 && !string.IsNullOrEmpty(arrRequest[55]))
                            {
                                string SurchargeParameter = Convert.ToString(arrRequest[55]).Trim();
                                // The device's surcharge is parsed as a double, but the next
                                // statement replaces it.
                                objTransactionRequest.objTransactionRequest.Surcharge = SurchargeParameter.Length > 4 ? Convert.ToDouble(SurchargeParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.Surcharge = Convert.ToDouble(0);
                            }
                            objTransactionRequest.objTransactionRequest.Surcharge = Convert.ToDouble(WebConfigurationManager.AppSettings["SurchargeRate"]);
                            if (arrRequest.Length > 56 && !string.IsNullOrEmpty(arrRequest[56]))
                            {
                                string USissueCardParameter = Convert.ToString(arrRequest[56]).Trim();
                                string USissueCard = USissueCardParameter.Length > 4 ? USissueCardParameter.Substring(4).Trim() : string.Empty;
                                // Accepts 1 or true and 0 or false, with the words compared
                                // case-insensitively. Anything else, and a missing element, gives
                                // false. For message types 2 and 3 the value may be replaced by
                                // the stored flag below.
                                if (USissueCard.Equals("0") || USissueCard.ToLower().Equals("false"))
                                    objTransactionRequest.objTransactionRequest.IsUSissureCard = false;
                                else if (USissueCard.Equals("1") || USissueCard.ToLower().Equals("true"))
                                    objTransactionRequest.objTransactionRequest.IsUSissureCard = true;
                                else
                                    objTransactionRequest.objTransactionRequest.IsUSissureCard = false;
                            }
                            else
                            {
                                objTransactionRequest.objTransactionRequest.IsUSissureCard = false;
                            }


                            // The merchant lookup runs only when both MID and TID are non-empty.
                            // Credit ids are tried first and debit ids second, and only a match
                            // changes UserID, so an unknown pair keeps the user from position 1.
                            if (!string.IsNullOrEmpty(objTransactionRequest.objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.objTransactionRequest.TID))
                            {
                                using (EMVRestParadigmDataContext UIdContext = new EMVRestParadigmDataContext())
                                {
                                    //Checking input MID & TIDs are valid & exsit in user table and get the UserID
                                    User objUserDetails = UIdContext.User.Where(x => x.CreditMerchantID == objTransactionRequest.objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.objTransactionRequest.TID).FirstOrDefault();
                                    if (!object.Equals(objUserDetails, null))
                                    {
                                        objTransactionRequest.objTransactionRequest.UserID = objUserDetails.UserId;
                                    }
                                    else
                                    {
                                        // The debit columns are searched only when no credit match
                                        // exists, so a pair present in both resolves to the credit
                                        // user.
                                        objUserDetails = UIdContext.User.Where(x => x.DebitMerchantID == objTransactionRequest.objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.objTransactionRequest.TID).FirstOrDefault();
                                        if (!object.Equals(objUserDetails, null))
                                        {
                                            objTransactionRequest.objTransactionRequest.UserID = objUserDetails.UserId;
                                        }
                                    }

                                    // For message types 2 and 3, the issuer flag comes from the
                                    // first stored TransactionInfo row with the same system trace.
                                    // It overrides what position 56 said, and it only runs inside
                                    // the MID and TID block.
                                    if (objTransactionRequest.objTransactionRequest.MessageType == 3 ||
                                        objTransactionRequest.objTransactionRequest.MessageType == 2)
                                    {
                                        // The selected flag is turned into text so the test below
                                        // can accept either 1 or true, whichever form ToString
                                        // produces.
                                        SurchargeProductFlags = UIdContext.TransactionInfo.Where(x => x.SystemTrace == objTransactionRequest.objTransactionRequest.UserSystemTrace)
                                                                              .Select(x => x.IsUSissureCard).FirstOrDefault().ToString();
                                        if (!object.Equals("_getusflag", null))
                                        {
                                            // Only 1 or true, in any letter case, marks the card
                                            // as US-issued; every other text clears the flag.
                                            if (SurchargeProductFlags.Equals("1") || SurchargeProductFlags.ToLower().Equals("true"))
                                            {
                                                objTransactionRequest.objTransactionRequest.IsUSissureCard = true;
                                            }
                                            else
                                            {
                                                objTransactionRequest.objTransactionRequest.IsUSissureCard = false;
                                            }
                                        }
                                    }
                                }
                            }
                            // Inside this block, the name Environment refers to the data context,
                            // hiding System.Environment. The merchant row is looked up by the user
                            // id settled above, so the country depends on the MID and TID match or
                            // on position 1.
                            using (EMVRestParadigmDataContext Environment = new EMVRestParadigmDataContext())
                            {
                                //Below merchantBasicInfo is used for getting user and merchant country code.
                                MerchantBasicInformation merchantBasicInfo = Environment.MerchantBasicInformation.Where(x => x.UserID == objTransactionRequest.objTransactionRequest.UserID).FirstOrDefault();
                                // MerchantCountryCode comes only from this database row, never
                                // from the request, and the country check below lower-cases it.
                                objTransactionRequest.objTransactionRequest.MerchantCountryCode = merchantBasicInfo.Country;
                            }

                            // The condition reads as (US-issued and country pr) or country pri,
                            // compared in lower case. A US-issued card with pr qualifies, and a
                            // non-US card with pr does not. pri qualifies whatever the flag.
                            if ((objTransactionRequest.objTransactionRequest.IsUSissureCard && objTransactionRequest.objTransactionRequest.MerchantCountryCode.ToLower() == "pr") || objTransactionRequest.objTransactionRequest.MerchantCountryCode.ToLower() == "pri")

                            {
                                //We must check US issuer upload file and get MID and TID from Actual USissuer MID TID mapping table
                                using (EMVRestParadigmDataContext IssuerContext = new EMVRestParadigmDataContext())
                                {
                                    //Fetching USIssuerMID & USISsuerTID from the Actual_Issuer_Merchant_Mapping table based upon the merchant details in upload file using the UserID.
                                    ActualIssuerMerchantMapping issuerDetails = IssuerContext.ActualIssuerMerchantMapping.Where(x => x.UserGeneratedMID.ToString() == objTransactionRequest.objTransactionRequest.MID && x.ActualMerchantTerminalID == objTransactionRequest.objTransactionRequest.TID).FirstOrDefault();
                                    // The issuer MID and TID are set only when a mapping row
                                    // matches both MID, compared as text against UserGeneratedMID,
                                    // and TID. Otherwise this method leaves them unassigned.
                                    if (!object.Equals(issuerDetails, null))
                                    {
                                        objTransactionRequest.objTransactionRequest.USissuerMID = issuerDetails.USIssuerMerchantID;
                                        objTransactionRequest.objTransactionRequest.USissuerTID = issuerDetails.USIssuerTerminalID;
                                    }                                    
                                }
                            }
                            // The caller receives the inner request, not the wrapper, for code
                            // 102.
                            objparsed = objTransactionRequest.objTransactionRequest;                           
                            break;
                        case 105://Request_7
                            // Settlement returns a dictionary of system trace, MID, TID and user
                            // id under ParadigmStaticValue keys. The SettlementRequest only holds
                            // MID and TID while they are parsed, and position 0 is not read.
                            SettlementRequest objSettlement = new SettlementRequest();
                            Dictionary<string, string> strDictionary = new Dictionary<string, string>();
                            string loggedInUser = string.Empty;
                            string systemTrace = string.Empty;
                            if (arrRequest.Length > 1 && !string.IsNullOrEmpty(arrRequest[1]))
                            {
                                string userIdParameter = Convert.ToString(arrRequest[1]).Trim();
                                userIdParameter = userIdParameter.Length > 4 ? userIdParameter.Substring(4).Trim() : string.Empty;
                                // A prefix-only user element leaves loggedInUser as the empty
                                // string, while a missing one gives ParadigmStaticValue.Zero.
                                // Callers can therefore receive either.
                                if (!string.IsNullOrEmpty(userIdParameter))
                                {
                                    // Digit strings are passed on as text without parsing, so no
                                    // overflow can occur here. Names go through the active-user
                                    // lookup below.
                                    if (userIdParameter.All(char.IsDigit))
                                        loggedInUser = userIdParameter;
                                    else
                                    {
                                        using (EMVRestParadigmDataContext Context = new EMVRestParadigmDataContext())
                                        {
                                            // The name match lower-cases both sides and requires
                                            // IsActive. An unmatched name is stored as
                                            // ParadigmStaticValue.Zero converted to text.
                                            User UserDetails = Context.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                            loggedInUser = !object.Equals(UserDetails, null) ? Convert.ToString(UserDetails.UserId) : Convert.ToString(ParadigmStaticValue.Zero);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                loggedInUser = Convert.ToString(ParadigmStaticValue.Zero);
                            }
                            if (arrRequest.Length > 2 && !string.IsNullOrEmpty(arrRequest[2]))
                            {
                                string SystemTraceParameter = Convert.ToString(arrRequest[2]).Trim();
                                // The system trace is kept as raw text and may be empty; it is not
                                // parsed as a number in this case.
                                systemTrace = SystemTraceParameter.Length > 4 ? SystemTraceParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                systemTrace = string.Empty;
                            }
                            // Dictionary.Add throws on a repeated key, so each key constant is
                            // added exactly once. The dictionary's entries follow the order of the
                            // Add calls.
                            strDictionary.Add(ParadigmStaticValue.DictKeySystemTrace, systemTrace);

                            objSettlement.MID = string.Empty;
                            if (arrRequest.Length > 3 && !string.IsNullOrEmpty(arrRequest[3]))
                            {
                                string MIDParameter = Convert.ToString(arrRequest[3]).Trim();
                                // MID starts empty and is replaced only by a value longer than the
                                // prefix, so the dictionary always receives a string.
                                objSettlement.MID = MIDParameter.Length > 4 ? MIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            strDictionary.Add(ParadigmStaticValue.DictKeyMID, objSettlement.MID);

                            objSettlement.TID = string.Empty;
                            if (arrRequest.Length > 4 && !string.IsNullOrEmpty(arrRequest[4]))
                            {
                                string TIDParameter = Convert.ToString(arrRequest[4]).Trim();
                                objSettlement.TID = TIDParameter.Length > 4 ? TIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            strDictionary.Add(ParadigmStaticValue.DictKeyTID, objSettlement.TID);

                            // A MID and TID that match a user replace the id from position 1,
                            // using the same credit-then-debit search as the transaction case.
                            if (!string.IsNullOrEmpty(objSettlement.MID) && !string.IsNullOrEmpty(objSettlement.TID))
                            {
                                using (EMVRestParadigmDataContext UIdContext = new EMVRestParadigmDataContext())
                                {
                                    //Checking input MID & TIDs are valid & exsit in user table and get the UserID
                                    User objUserDetails = UIdContext.User.Where(x => x.CreditMerchantID == objSettlement.MID && x.CreditTerminalID == objSettlement.TID).FirstOrDefault();
                                    if (!object.Equals(objUserDetails, null))
                                    {
                                        loggedInUser = Convert.ToString(objUserDetails.UserId);
                                    }
                                    else
                                    {
                                        objUserDetails = UIdContext.User.Where(x => x.DebitMerchantID == objSettlement.MID && x.DebitTerminalID == objSettlement.TID).FirstOrDefault();
                                        if (!object.Equals(objUserDetails, null))
                                        {
                                            loggedInUser = Convert.ToString(objUserDetails.UserId);
                                        }
                                    }
                                }
                            }
                            // The user id is added last, because the MID and TID lookup may still
                            // change it.
                            strDictionary.Add(ParadigmStaticValue.DictKeyUserId, loggedInUser);                            
                            objparsed = strDictionary;                           
                            break;
                        // Updated for  Report Manager
                        case 112:

                            // Report requests return a dictionary. Start and end dates default to
                            // today in month-day-year form with hyphens. Report type, row and
                            // packet counts, card digits, server and shift default to empty, and
                            // the user to ParadigmStaticValue.Zero. DateTimeParameter only carries
                            // MID and TID during parsing.
                            DateTimeParameter objDateTimeParameter = new DateTimeParameter();
                            int parameterRequestCount = arrRequest.Length;
                            Dictionary<string, string> dictParameter = new Dictionary<string, string>();
                            string reportUserId = Convert.ToString(ParadigmStaticValue.Zero);
                            if (parameterRequestCount > 1 && !string.IsNullOrEmpty(arrRequest[1]))
                            {
                                string userIdParameter = Convert.ToString(arrRequest[1]).Trim();
                                userIdParameter = userIdParameter.Length > 4 ? userIdParameter.Substring(4).Trim() : string.Empty;
                                // There is no emptiness test here, and All returns true for an
                                // empty sequence. A prefix-only element therefore gives an empty
                                // user id instead of a name lookup.
                                if (userIdParameter.All(char.IsDigit))
                                    reportUserId = userIdParameter;
                                else
                                {                                    
                                    using (EMVRestParadigmDataContext Context = new EMVRestParadigmDataContext())
                                    {
                                        User UserDetails = Context.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                        reportUserId = !object.Equals(UserDetails, null) ? Convert.ToString(UserDetails.UserId) : Convert.ToString(ParadigmStaticValue.Zero);
                                    }
                                }
                            }
                            // DateTime.Now is server local time. In a custom format the hyphens
                            // are literal, so the default date always uses hyphens regardless of
                            // culture.
                            string startDate=DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            if (parameterRequestCount > 2 && !string.IsNullOrEmpty(arrRequest[2]))
                            {
                                string startDateParameter = Convert.ToString(arrRequest[2]).Trim();
                                // A prefix-only date also falls back to today. A supplied date is
                                // passed on as text, unchecked.
                                startDate = startDateParameter.Length > 4 ? startDateParameter.Substring(4).Trim() : DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyStartDate, startDate);

                            string endDate = DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            if (parameterRequestCount > 3 && !string.IsNullOrEmpty(arrRequest[3]))
                            {
                                string endDateParameter = Convert.ToString(arrRequest[3]).Trim();
                                endDate = endDateParameter.Length > 4 ? endDateParameter.Substring(4).Trim() : DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyEndDate, endDate);

                            string reportType = string.Empty;
                            if (parameterRequestCount > 4 && !string.IsNullOrEmpty(arrRequest[4]))
                            {
                                string reportTypeParameter = Convert.ToString(arrRequest[4]).Trim();
                                // The report type stays text in the dictionary but is also parsed
                                // as an integer below, so its content matters for the whole
                                // request.
                                reportType = reportTypeParameter.Length > 4 ? reportTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyReportType, reportType);

                            string rowCount = string.Empty;
                            if (parameterRequestCount > 5 && !string.IsNullOrEmpty(arrRequest[5]))
                            {
                                string rowCountParameter = Convert.ToString(arrRequest[5]).Trim();
                                rowCount = rowCountParameter.Length > 4 ? rowCountParameter.Substring(4).Trim() : string.Empty;
                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyRowCount, rowCount);

                            string packetCount = string.Empty;
                            if (parameterRequestCount > 6 && !string.IsNullOrEmpty(arrRequest[6]))
                            {
                                string rowCountParameter = Convert.ToString(arrRequest[6]).Trim();
                                packetCount = rowCountParameter.Length > 4 ? rowCountParameter.Substring(4).Trim() : string.Empty;
                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyPacketCount, packetCount);

                            string cardLastDigits = string.Empty;
                            if (parameterRequestCount > 7 && !string.IsNullOrEmpty(arrRequest[7]))
                            {
                                string cardCountParameter = Convert.ToString(arrRequest[7]).Trim();
                                cardLastDigits = cardCountParameter.Length > 4 ? cardCountParameter.Substring(4).Trim() : string.Empty;
                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyCardLastDigits, cardLastDigits);


                            string serverId = string.Empty;
                            if (parameterRequestCount > 8 && !string.IsNullOrEmpty(arrRequest[8]))
                            {
                                string serverCountParameter = Convert.ToString(arrRequest[8]).Trim();
                                // Card digits, server id and shift id are passed through as text
                                // with empty defaults.
                                serverId = serverCountParameter.Length > 4 ? serverCountParameter.Substring(4).Trim() : string.Empty;

                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyServerID, serverId);

                            string shiftId = string.Empty;
                            if (parameterRequestCount > 9 && !string.IsNullOrEmpty(arrRequest[9]))
                            {
                                string shiftCountParameter = Convert.ToString(arrRequest[9]).Trim();
                                shiftId = shiftCountParameter.Length > 4 ? shiftCountParameter.Substring(4).Trim() : string.Empty;

                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyShiftID, shiftId);

                            // Report types 11, 12 and 13 also get exact start and end date-times.
                            // reportType is parsed here for every report request, so an empty or
                            // non-numeric type throws FormatException and the whole request parses
                            // to null.
                            if(Convert.ToInt32(reportType) == 11 || Convert.ToInt32(reportType) == 12 || Convert.ToInt32(reportType) == 13)
                                {
                                    //To provide date time in server local time without conversion.
                                    DateTime startDateTime = DateTime.Now;
                                    // The start needs both the date at 10 and the time at 11, and
                                    // more than 11 elements; otherwise it is the current local
                                    // time.
                                    if (parameterRequestCount > 11 && !string.IsNullOrEmpty(arrRequest[10]) && !string.IsNullOrEmpty(arrRequest[11]))
                                    {
                                       
                                        string startDateParameter = Convert.ToString(arrRequest[10]).Trim();
                                        string startTimeParameter = Convert.ToString(arrRequest[11]).Trim();

                                        // After the prefix, the date is split on slashes into
                                        // month, day and year, and the time on colons into hour
                                        // and minute; seconds are always 0. Missing parts throw
                                        // IndexOutOfRangeException, and out-of-range values make
                                        // the DateTime constructor throw, both ending in null.
                                        string[] strDate = startDateParameter.Substring(4).Trim().Split('/');
                                        string[] strTime = startTimeParameter.Substring(4).Trim().Split(':');

                                        int month = Convert.ToInt32(strDate[0]);
                                        int day = Convert.ToInt32(strDate[1]);
                                        // The year part is added to 2000, so a two-digit year
                                        // lands between 2000 and 2099.
                                        int year = 2000 + Convert.ToInt32(strDate[2]);
                                        int hour = Convert.ToInt32(strTime[0]);
                                        int min = Convert.ToInt32(strTime[1]);
                                        startDateTime = new DateTime(year, month, day, hour, min, 0);

                                    }
                                    // Stored with DateTime.ToString(), so this text uses the
                                    // server's current culture format, unlike the fixed hyphen
                                    // format of the plain dates.
                                    dictParameter.Add(ParadigmStaticValue.DictKeyStartDateTime, startDateTime.ToString());

                                    DateTime endDateTime = DateTime.Now;
                                    // The end date-time follows the same rules using positions 12
                                    // and 13, and requires more than 13 elements.
                                    if (parameterRequestCount > 13 && !string.IsNullOrEmpty(arrRequest[12]) && !string.IsNullOrEmpty(arrRequest[13]))
                                    {
                                       
                                    string endDateParameter = Convert.ToString(arrRequest[12]).Trim();
                                        string endTimeParameter = Convert.ToString(arrRequest[13]).Trim();

                                        string[] strDate = endDateParameter.Substring(4).Trim().Split('/');
                                        string[] strTime = endTimeParameter.Substring(4).Trim().Split(':');

                                        int month = Convert.ToInt32(strDate[0]);
                                        int day = Convert.ToInt32(strDate[1]);
                                        int year = 2000 + Convert.ToInt32(strDate[2]);
                                        int hour = Convert.ToInt32(strTime[0]);
                                        int min = Convert.ToInt32(strTime[1]);
                                        endDateTime = new DateTime(year, month, day, hour, min, 0);
                                    }
                                    dictParameter.Add(ParadigmStaticValue.DictKeyEndDateTime, endDateTime.ToString());
                                }

                            objDateTimeParameter.MID = string.Empty;
                            // MID and TID sit at 14 and 15 for every report type. A request must
                            // carry the earlier positions, even empty ones, to place them
                            // correctly.
                            if (arrRequest.Length > 14 && !string.IsNullOrEmpty(arrRequest[14]))
                            {
                                string MIDParameter = Convert.ToString(arrRequest[14]).Trim();
                                objDateTimeParameter.MID = MIDParameter.Length > 4 ? MIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyMID, objDateTimeParameter.MID);

                            objDateTimeParameter.TID = string.Empty;
                            if (arrRequest.Length > 15 && !string.IsNullOrEmpty(arrRequest[15]))
                            {
                                string TIDParameter = Convert.ToString(arrRequest[15]).Trim();
                                objDateTimeParameter.TID = TIDParameter.Length > 4 ? TIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            dictParameter.Add(ParadigmStaticValue.DictKeyTID, objDateTimeParameter.TID);

                            // A MID and TID match overrides the report user, in the same
                            // credit-then-debit order as the other cases.
                            if (!string.IsNullOrEmpty(objDateTimeParameter.MID) && !string.IsNullOrEmpty(objDateTimeParameter.TID))
                            {
                                using (EMVRestParadigmDataContext UIdContext = new EMVRestParadigmDataContext())
                                {
                                    //Checking input MID & TIDs are valid & exsit in user table and get the UserID
                                    User objUserDetails = UIdContext.User.Where(x => x.CreditMerchantID == objDateTimeParameter.MID && x.CreditTerminalID == objDateTimeParameter.TID).FirstOrDefault();
                                    if (!object.Equals(objUserDetails, null))
                                    {
                                        reportUserId = Convert.ToString(objUserDetails.UserId);
                                    }
                                    else
                                    {
                                        objUserDetails = UIdContext.User.Where(x => x.DebitMerchantID == objDateTimeParameter.MID && x.DebitTerminalID == objDateTimeParameter.TID).FirstOrDefault();
                                        if (!object.Equals(objUserDetails, null))
                                        {
                                            reportUserId = Convert.ToString(objUserDetails.UserId);
                                        }
                                    }
                                }
                            }
                            // Added last so that it reflects any MID and TID override.
                            dictParameter.Add(ParadigmStaticValue.DictKeyUserId, reportUserId);
                            objparsed = dictParameter;                           
                            break;
                        case 203://Request_1
                            // Collects packet count, MID, TID, device model and serial number into
                            // a dictionary, plus the user id; position 0 is not read.
                            Dictionary<string, string> strRequest = new Dictionary<string, string>();
                            string Id = Convert.ToString(ParadigmStaticValue.Zero);
                            if (arrRequest.Length > 1 && !string.IsNullOrEmpty(arrRequest[1]))
                            {
                                string userIdParameter = Convert.ToString(arrRequest[1]).Trim();
                                userIdParameter = userIdParameter.Length > 4 ? userIdParameter.Substring(4).Trim() : string.Empty;
                                // As in the report case, an empty value after the prefix passes
                                // the digit test and yields an empty id.
                                if (userIdParameter.All(char.IsDigit))
                                    Id = userIdParameter;
                                else
                                {
                                    using (EMVRestParadigmDataContext Context = new EMVRestParadigmDataContext())
                                    {
                                        User UserDetails = Context.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                        Id = !object.Equals(UserDetails, null) ? Convert.ToString(UserDetails.UserId) : Convert.ToString(ParadigmStaticValue.Zero);
                                    }
                                }
                            }

                            string packetCount1 = string.Empty;
                            if (arrRequest.Length > 2 && !string.IsNullOrEmpty(arrRequest[2]))
                            {
                                string packetParameter = Convert.ToString(arrRequest[2]).Trim();
                                packetCount1 = packetParameter.Length > 4 ? packetParameter.Substring(4).Trim() : string.Empty;
                            }
                            strRequest.Add(ParadigmStaticValue.DictKeyPacketCount, packetCount1);

                            string MID1 = string.Empty;
                            if (arrRequest.Length > 3 && !string.IsNullOrEmpty(arrRequest[3]))
                            {
                                string MIDParameter = Convert.ToString(arrRequest[3]).Trim();
                                MID1 = MIDParameter.Length > 4 ? MIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            strRequest.Add(ParadigmStaticValue.DictKeyMID, MID1);

                            string TID1 = string.Empty;
                            if (arrRequest.Length > 4 && !string.IsNullOrEmpty(arrRequest[4]))
                            {
                                string TIDParameter = Convert.ToString(arrRequest[4]).Trim();
                                TID1 = TIDParameter.Length > 4 ? TIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            strRequest.Add(ParadigmStaticValue.DictKeyTID, TID1);

                            string DevModelNo = string.Empty;
                            if (arrRequest.Length > 5 && !string.IsNullOrEmpty(arrRequest[5]))
                            {
                                string devModelParameter = Convert.ToString(arrRequest[5]).Trim();
                                // Device model and serial number are stored as text only; no VX
                                // handling applies in this case.
                                DevModelNo = devModelParameter.Length > 4 ? devModelParameter.Substring(4).Trim() : string.Empty;
                            }
                            strRequest.Add(ParadigmStaticValue.DictKeyDeviceModelNo, DevModelNo);

                            string DevSerNo = string.Empty;
                            if (arrRequest.Length > 6 && !string.IsNullOrEmpty(arrRequest[6]))
                            {
                                string devSerialNoParameter = Convert.ToString(arrRequest[6]).Trim();
                                DevSerNo = devSerialNoParameter.Length > 4 ? devSerialNoParameter.Substring(4).Trim() : string.Empty;
                            }
                            strRequest.Add(ParadigmStaticValue.DictKeyDeviceSerialNo, DevSerNo);
                            // A matching merchant and terminal pair overrides Id, with credit ids
                            // tried before debit ids.
                            if (!string.IsNullOrEmpty(MID1) && !string.IsNullOrEmpty(TID1))
                            {
                                using (EMVRestParadigmDataContext UIdContext = new EMVRestParadigmDataContext())
                                {
                                    //Checking input MID & TIDs are valid & exsit in user table and get the UserID
                                    User objUserDetails = UIdContext.User.Where(x => x.CreditMerchantID == MID1 && x.CreditTerminalID == TID1).FirstOrDefault();
                                    if (!object.Equals(objUserDetails, null))
                                    {
                                        Id = Convert.ToString(objUserDetails.UserId);
                                    }
                                    else
                                    {
                                        objUserDetails = UIdContext.User.Where(x => x.DebitMerchantID == MID1 && x.DebitTerminalID == TID1).FirstOrDefault();
                                        if (!object.Equals(objUserDetails, null))
                                        {
                                            Id = Convert.ToString(objUserDetails.UserId);
                                        }
                                    }
                                }
                            }
                            // The user id is added last, after any MID and TID override.
                            strRequest.Add(ParadigmStaticValue.DictKeyUserId, Id);
                            objparsed = strRequest;                            
                            break;
                        //EMV Credit PinPad
                        case 501://Request_17
                            // The PIN pad layout matches the transaction layout for positions 0 to
                            // 31, but 32 to 36 hold five NonTaxable amounts. None of these apply:
                            // the MID and TID lookup, the 000 reversal, the VX rewrite, the S24=NA
                            // mapping or the chip fields.
                            ParadigmGateway.Entities.TransactionRequest objPinParse = new ParadigmGateway.Entities.TransactionRequest();
                            if (arrRequest.Length > 0 && !string.IsNullOrEmpty(arrRequest[0]))
                            {
                                string functionCodeParameter = Convert.ToString(arrRequest[0]).Trim();
                                objPinParse.FunctionCode = functionCodeParameter.Length > 4 ? Convert.ToInt32(functionCodeParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objPinParse.FunctionCode = 0;
                            }

                            if (arrRequest.Length > 1 && !string.IsNullOrEmpty(arrRequest[1]))
                            {
                                string userIdParameter = Convert.ToString(arrRequest[1]).Trim();
                                string userId = userIdParameter.Length > 4 ? userIdParameter.Substring(4).Trim() : string.Empty;
                                // This parse has no emptiness guard. A prefix-only element gives
                                // an empty string, which passes All(char.IsDigit) and then makes
                                // Convert.ToInt32 throw FormatException, so the request parses to
                                // null.
                                if (userId.All(char.IsDigit))
                                    objPinParse.UserID = Convert.ToInt32(userId);
                                else
                                {

                                    using (EMVRestParadigmDataContext Context = new EMVRestParadigmDataContext())
                                    {
                                        // Names resolve through the active-user lookup,
                                        // case-insensitively, with 0 when no user matches.
                                        User UserDetails = Context.User.Where(uid => uid.UserName.ToLower().Equals(userId.ToLower()) && uid.IsActive).FirstOrDefault();
                                        objPinParse.UserID = object.Equals(UserDetails, null) ? 0 : UserDetails.UserId;
                                    }
                                    
                                }
                            }
                            else
                            {
                                objPinParse.UserID = 0;
                            }

                            if (arrRequest.Length > 2 && !string.IsNullOrEmpty(arrRequest[2]))
                            {
                                string transactionAmountParameter = Convert.ToString(arrRequest[2]).Trim();
                                objPinParse.TransactionAmount = transactionAmountParameter.Length > 4 ? Convert.ToDouble(transactionAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objPinParse.TransactionAmount = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 3 && !string.IsNullOrEmpty(arrRequest[3]))
                            {
                                string cardNumberParameter = Convert.ToString(arrRequest[3]).Trim();
                                objPinParse.CardNumber = cardNumberParameter.Length > 4 ? cardNumberParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.CardNumber = string.Empty;
                            }

                            if (arrRequest.Length > 4 && !string.IsNullOrEmpty(arrRequest[4]))
                            {
                                string expiryDateParameter = Convert.ToString(arrRequest[4]).Trim();
                                objPinParse.ExpiryDate = expiryDateParameter.Length > 4 ? expiryDateParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.ExpiryDate = string.Empty;
                            }

                            if (arrRequest.Length > 5 && !string.IsNullOrEmpty(arrRequest[5]))
                            {
                                string cardTypeParameter = Convert.ToString(arrRequest[5]).Trim();
                                objPinParse.CardType = cardTypeParameter.Length > 4 ? cardTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.CardType = string.Empty;
                            }

                            if (arrRequest.Length > 6 && !string.IsNullOrEmpty(arrRequest[6]))
                            {
                                string cardCvvParameter = Convert.ToString(arrRequest[6]).Trim();
                                objPinParse.CardCVV = cardCvvParameter.Length > 4 ? cardCvvParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.CardCVV = string.Empty;
                            }

                            if (arrRequest.Length > 7 && !string.IsNullOrEmpty(arrRequest[7]))
                            {
                                string Track2DataParameter = Convert.ToString(arrRequest[7]).Trim();
                                objPinParse.Track2Data = Track2DataParameter.Length > 4 ? Track2DataParameter.Substring(4).Trim() : string.Empty;

                            }
                            else
                            {
                                objPinParse.Track2Data = string.Empty;
                            }

                            if (arrRequest.Length > 8 && !string.IsNullOrEmpty(arrRequest[8]))
                            {
                                string SystemTraceParameter = Convert.ToString(arrRequest[8]).Trim();
                                // Unlike the transaction case, the system trace is only parsed as
                                // an integer, so a trace of 000 cannot change the message type.
                                objPinParse.UserSystemTrace = SystemTraceParameter.Length > 4 ? Convert.ToInt32(SystemTraceParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objPinParse.UserSystemTrace = 0;
                            }
                            if (arrRequest.Length > 10 && !string.IsNullOrEmpty(arrRequest[10]))
                            {
                                string ZipCodeParameter = Convert.ToString(arrRequest[10]).Trim();
                                objPinParse.ZipCode = ZipCodeParameter.Length > 4 ? ZipCodeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.ZipCode = string.Empty;
                            }

                            if (arrRequest.Length > 11 && !string.IsNullOrEmpty(arrRequest[11]))
                            {
                                string StreetAddressParameter = Convert.ToString(arrRequest[11]).Trim();
                                objPinParse.StreetAddress = StreetAddressParameter.Length > 4 ? StreetAddressParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.StreetAddress = string.Empty;
                            }

                            if (arrRequest.Length > 12 && !string.IsNullOrEmpty(arrRequest[12]))
                            {
                                string EncryptedPINParameter = Convert.ToString(arrRequest[12]).Trim();
                                objPinParse.EncryptedPIN = EncryptedPINParameter.Length > 4 ? EncryptedPINParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.EncryptedPIN = string.Empty;
                            }

                            if (arrRequest.Length > 13 && !string.IsNullOrEmpty(arrRequest[13]))
                            {
                                string CashbackAmountParameter = Convert.ToString(arrRequest[13]).Trim();
                                objPinParse.CashbackAmount = CashbackAmountParameter.Length > 4 ? Convert.ToDouble(CashbackAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objPinParse.CashbackAmount = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 14 && !string.IsNullOrEmpty(arrRequest[14]))
                            {
                                string SMIDParameter = Convert.ToString(arrRequest[14]).Trim();
                                objPinParse.SMID = SMIDParameter.Length > 4 ? SMIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.SMID = string.Empty;
                            }
                            if (arrRequest.Length > 9 && !string.IsNullOrEmpty(arrRequest[9]))
                            {
                                string MessageTypeParameter = Convert.ToString(arrRequest[9]).Trim();
                                string strMessageType = MessageTypeParameter.Length > 4 ? MessageTypeParameter.Substring(4).Trim() : string.Empty;
                                // Same message-type choice as for transactions: positive cashback
                                // sends code 11 to GetMessageType; otherwise the device's own
                                // value is used.
                                if (!string.IsNullOrEmpty(Convert.ToString(objPinParse.CashbackAmount)) && objPinParse.CashbackAmount > 0)
                                    objPinParse.MessageType = GetMessageType(objPinParse.CardType, "11");
                                else
                                    objPinParse.MessageType = GetMessageType(objPinParse.CardType, strMessageType);
                            }
                            else
                            {
                                objPinParse.MessageType = 0;
                            }

                            if (arrRequest.Length > 15 && !string.IsNullOrEmpty(arrRequest[15]))
                            {
                                string AuthCodeParameter = Convert.ToString(arrRequest[15]).Trim();
                                objPinParse.AuthCode = AuthCodeParameter.Length > 4 ? AuthCodeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.AuthCode = string.Empty;
                            }

                            if (arrRequest.Length > 16 && !string.IsNullOrEmpty(arrRequest[16]))
                            {
                                string InvoiceNumberParameter = Convert.ToString(arrRequest[16]).Trim();
                                objPinParse.InvoiceNumber = InvoiceNumberParameter.Length > 4 ? InvoiceNumberParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.InvoiceNumber = string.Empty;
                            }

                            if (arrRequest.Length > 17 && !string.IsNullOrEmpty(arrRequest[17]))
                            {
                                string FirstNameParameter = Convert.ToString(arrRequest[17]).Trim();
                                objPinParse.FirstName = FirstNameParameter.Length > 4 ? FirstNameParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.FirstName = string.Empty;
                            }

                            if (arrRequest.Length > 18 && !string.IsNullOrEmpty(arrRequest[18]))
                            {
                                string LastNameParameter = Convert.ToString(arrRequest[18]).Trim();
                                objPinParse.LastName = LastNameParameter.Length > 4 ? LastNameParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.LastName = string.Empty;
                            }

                            if (arrRequest.Length > 19 && !string.IsNullOrEmpty(arrRequest[19]))
                            {
                                string EMailIdParameter = Convert.ToString(arrRequest[19]).Trim();
                                objPinParse.EMailId = EMailIdParameter.Length > 4 ? EMailIdParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.EMailId = string.Empty;
                            }

                            if (arrRequest.Length > 20 && !string.IsNullOrEmpty(arrRequest[20]))
                            {
                                string DescriptionParameter = Convert.ToString(arrRequest[20]).Trim();
                                objPinParse.Description = DescriptionParameter.Length > 4 ? DescriptionParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.Description = string.Empty;
                            }

                            if (arrRequest.Length > 21 && !string.IsNullOrEmpty(arrRequest[21]))
                            {
                                string CompanyNameParameter = Convert.ToString(arrRequest[21]).Trim();
                                objPinParse.CompanyName = CompanyNameParameter.Length > 4 ? CompanyNameParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.CompanyName = string.Empty;
                            }
                            // Set to true for every PIN pad request, as in the transaction case.
                            objPinParse.AllowLotoGeneration = true;

                            if (arrRequest.Length > 23 && !string.IsNullOrEmpty(arrRequest[23]))
                            {
                                string RestSaleCompletionParameter = Convert.ToString(arrRequest[23]).Trim();
                                objPinParse.RestSaleCompletion = RestSaleCompletionParameter.Length > 4 ? Convert.ToInt32(RestSaleCompletionParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objPinParse.RestSaleCompletion = 0;
                            }

                            if (arrRequest.Length > 24 && !string.IsNullOrEmpty(arrRequest[24]))
                            {
                                string TipAmountParameter = Convert.ToString(arrRequest[24]).Trim();
                                objPinParse.TipAmount = TipAmountParameter.Length > 4 ? Convert.ToDouble(TipAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objPinParse.TipAmount = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 25 && !string.IsNullOrEmpty(arrRequest[25]))
                            {
                                string ServerIdParameter = Convert.ToString(arrRequest[25]).Trim();
                                objPinParse.ServerId = ServerIdParameter.Length > 4 ? ServerIdParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objPinParse.ServerId = string.Empty;
                            }
                            if (arrRequest.Length > 26 && !string.IsNullOrEmpty(arrRequest[26]))
                            {
                                string StateTaxParameter = Convert.ToString(arrRequest[26]).Trim();
                                objPinParse.StateTax = StateTaxParameter.Length > 4 ? Convert.ToDouble(StateTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objPinParse.StateTax = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 27 && !string.IsNullOrEmpty(arrRequest[27]))
                            {
                                string MunicipalTaxParameter = Convert.ToString(arrRequest[27]).Trim();
                                objPinParse.MunicipalTax = MunicipalTaxParameter.Length > 4 ? Convert.ToDouble(MunicipalTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objPinParse.MunicipalTax = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 29 && !string.IsNullOrEmpty(arrRequest[29]))
                            {
                                string AllowServiceTaxParameter = Convert.ToString(arrRequest[29]).Trim();
                                string AllowServiceTax = AllowServiceTaxParameter.Length > 4 ? AllowServiceTaxParameter.Substring(4).Trim() : string.Empty;
                                if (AllowServiceTax.Equals("0"))
                                    objPinParse.AllowServiceTax = false;
                                else if (AllowServiceTax.Equals("1"))
                                    objPinParse.AllowServiceTax = true;
                                else
                                    objPinParse.AllowServiceTax = false;
                            }
                            else
                            {
                                // Same default as in the transaction case: a missing field gives
                                // true, while a present value other than 1 gives false.
                                objPinParse.AllowServiceTax = true;
                            }


                            if (arrRequest.Length > 30 && !string.IsNullOrEmpty(arrRequest[30]))
                            {
                                string ServiceTaxParameter = Convert.ToString(arrRequest[30]).Trim();
                                objPinParse.ServiceTax = ServiceTaxParameter.Length > 4 ? Convert.ToDouble(ServiceTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);

                            }
                            else
                            {
                                objPinParse.ServiceTax = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 31 && !string.IsNullOrEmpty(arrRequest[31]))
                            {
                                string ManualTaxTypeParameter = Convert.ToString(arrRequest[31]).Trim();
                                objPinParse.ManualTaxType = ManualTaxTypeParameter.Length > 4 ? ManualTaxTypeParameter.Substring(4).Trim() : string.Empty;

                            }
                            else
                            {
                                objPinParse.ManualTaxType = string.Empty;
                            }

                            if (arrRequest.Length > 32 && !string.IsNullOrEmpty(arrRequest[32]))
                            {
                                string NonTaxable1Parameter = Convert.ToString(arrRequest[32]).Trim();
                                // NonTaxable1 to NonTaxable5 are doubles parsed from positions 32
                                // to 36, with the usual prefix removal and zero default.
                                objPinParse.NonTaxable1 = NonTaxable1Parameter.Length > 4 ? Convert.ToDouble(NonTaxable1Parameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objPinParse.NonTaxable1 = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 33 && !string.IsNullOrEmpty(arrRequest[33]))
                            {
                                string NonTaxable2Parameter = Convert.ToString(arrRequest[33]).Trim();
                                objPinParse.NonTaxable2 = NonTaxable2Parameter.Length > 4 ? Convert.ToDouble(NonTaxable2Parameter.Substring(4).Trim()) : Convert.ToDouble(0);

                            }
                            else
                            {
                                objPinParse.NonTaxable2 = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 34 && !string.IsNullOrEmpty(arrRequest[34]))
                            {
                                string NonTaxable3Parameter = Convert.ToString(arrRequest[34]).Trim();
                                objPinParse.NonTaxable3 = NonTaxable3Parameter.Length > 4 ? Convert.ToDouble(NonTaxable3Parameter.Substring(4).Trim()) : Convert.ToDouble(0);

                            }
                            else
                            {
                                objPinParse.NonTaxable3 = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 35 && !string.IsNullOrEmpty(arrRequest[35]))
                            {
                                string NonTaxable4Parameter = Convert.ToString(arrRequest[35]).Trim();
                                objPinParse.NonTaxable4 = NonTaxable4Parameter.Length > 4 ? Convert.ToDouble(NonTaxable4Parameter.Substring(4).Trim()) : Convert.ToDouble(0);

                            }
                            else
                            {
                                objPinParse.NonTaxable4 = Convert.ToDouble(0);
                            }

                            if (arrRequest.Length > 36 && !string.IsNullOrEmpty(arrRequest[36]))
                            {
                                string NonTaxable5Parameter = Convert.ToString(arrRequest[36]).Trim();
                                objPinParse.NonTaxable5 = NonTaxable5Parameter.Length > 4 ? Convert.ToDouble(NonTaxable5Parameter.Substring(4).Trim()) : Convert.ToDouble(0);

                            }
                            else
                            {
                                objPinParse.NonTaxable5 = Convert.ToDouble(0);
                            }
                            // The TransactionRequest is returned directly. The only database
                            // access for this code was the user name lookup at position 1.
                            objparsed = objPinParse;
                            
                            break;
                        case 113://Request_16 -- GlobalBinCheck
                            // The wrapper only holds the GlobalBinRequest that is returned. The
                            // request reads positions 0 to 4 and keeps the user id as text.
                            SaleCompProcessParseRestaurant objSalesComplete = new SaleCompProcessParseRestaurant();//GetCardBinRequest
                            objSalesComplete.objGlobalBinRequest = new GlobalBinRequest();
                            int parameterCount = arrRequest.Length;

                            if (parameterCount > 0 && !string.IsNullOrEmpty(arrRequest[0]))
                            {
                                string functionCodeParameter = Convert.ToString(arrRequest[0]).Trim();
                                objSalesComplete.objGlobalBinRequest.FunctionCode = functionCodeParameter.Length > 4 ? Convert.ToInt32(functionCodeParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objSalesComplete.objGlobalBinRequest.FunctionCode = 0;
                            }
                            if (parameterCount > 1 && !string.IsNullOrEmpty(arrRequest[1]))
                            {
                                string useridParameter = Convert.ToString(arrRequest[1]).Trim();
                                // userid stays text here, digits or name, and no name lookup is
                                // made. Only a MID and TID match replaces it, with a numeric id
                                // written as text.
                                objSalesComplete.objGlobalBinRequest.userid = useridParameter.Length > 4 ? useridParameter.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSalesComplete.objGlobalBinRequest.userid = string.Empty;
                            }
                            if (parameterCount > 2 && !string.IsNullOrEmpty(arrRequest[2]))
                            {
                                string CardNumberParameter = Convert.ToString(arrRequest[2]).Trim();
                                objSalesComplete.objGlobalBinRequest.CardNumber = CardNumberParameter.Length > 4 ? CardNumberParameter.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSalesComplete.objGlobalBinRequest.CardNumber = string.Empty;
                            }

                            if (parameterCount > 3 && !string.IsNullOrEmpty(arrRequest[3]))
                            {
                                string MIDParameter = Convert.ToString(arrRequest[3]).Trim();
                                // MerchantId and TerminalId are both needed for the lookup below;
                                // either one empty skips it.
                                objSalesComplete.objGlobalBinRequest.MerchantId = MIDParameter.Length > 4 ? MIDParameter.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSalesComplete.objGlobalBinRequest.MerchantId = string.Empty;
                            }
                            if (parameterCount > 4 && !string.IsNullOrEmpty(arrRequest[4]))
                            {
                                string TIDParameter = Convert.ToString(arrRequest[4]).Trim();
                                objSalesComplete.objGlobalBinRequest.TerminalId = TIDParameter.Length > 4 ? TIDParameter.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSalesComplete.objGlobalBinRequest.TerminalId = string.Empty;
                            }
                            //Checking input MID & TIDs are valid & exsit in user table and get the UserID
                            if (!string.IsNullOrEmpty(objSalesComplete.objGlobalBinRequest.MerchantId) && !string.IsNullOrEmpty(objSalesComplete.objGlobalBinRequest.TerminalId))
                            {
                                // Same credit-then-debit search as elsewhere. An unknown pair
                                // leaves the userid from position 1.
                                using (EMVRestParadigmDataContext UserContext = new EMVRestParadigmDataContext())
                                {
                                    User userdetails = UserContext.User.Where(x => x.CreditMerchantID == objSalesComplete.objGlobalBinRequest.MerchantId && x.CreditTerminalID == objSalesComplete.objGlobalBinRequest.TerminalId).FirstOrDefault();
                                    if (!object.Equals(userdetails, null))
                                    {
                                        objSalesComplete.objGlobalBinRequest.userid = Convert.ToString(userdetails.UserId);
                                    }
                                    else
                                    {
                                        userdetails = UserContext.User.Where(x => x.DebitMerchantID == objSalesComplete.objGlobalBinRequest.MerchantId && x.DebitTerminalID == objSalesComplete.objGlobalBinRequest.TerminalId).FirstOrDefault();
                                        if (!object.Equals(userdetails, null))
                                        {
                                            objSalesComplete.objGlobalBinRequest.userid = Convert.ToString(userdetails.UserId);
                                        }
                                    }
                                }
                            }
                            // Only the GlobalBinRequest is returned, not its wrapper.
                            objparsed = objSalesComplete.objGlobalBinRequest;                            
                            break;
                        case 114://Request_19 -- SysTraceListReq
                            // System trace list requests use the same five positions and rules as
                            // the global bin case, but fill a SystemTraceListRequest.
                            SysTraceListParseRestaurant objSysTrace = new SysTraceListParseRestaurant();
                            objSysTrace.objSystemTraceList = new SystemTraceListRequest();
                            int parameterCountST = arrRequest.Length;

                            if (parameterCountST > 0 && !string.IsNullOrEmpty(arrRequest[0]))
                            {
                                string functionCodeParameter = Convert.ToString(arrRequest[0]).Trim();
                                objSysTrace.objSystemTraceList.FunctionCode = functionCodeParameter.Length > 4 ? Convert.ToInt32(functionCodeParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objSysTrace.objSystemTraceList.FunctionCode = 0;
                            }
                            if (parameterCountST > 1 && !string.IsNullOrEmpty(arrRequest[1]))
                            {
                                string useridParameter = Convert.ToString(arrRequest[1]).Trim();
                                // As in the global bin case, the user value is kept as text
                                // without any name lookup.
                                objSysTrace.objSystemTraceList.userid = useridParameter.Length > 4 ? useridParameter.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSysTrace.objSystemTraceList.userid = string.Empty;
                            }
                            if (parameterCountST > 2 && !string.IsNullOrEmpty(arrRequest[2]))
                            {
                                string CardNumberParameter = Convert.ToString(arrRequest[2]).Trim();
                                objSysTrace.objSystemTraceList.CardNumber = CardNumberParameter.Length > 4 ? CardNumberParameter.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSysTrace.objSystemTraceList.CardNumber = string.Empty;
                            }

                            if (parameterCountST > 3 && !string.IsNullOrEmpty(arrRequest[3]))
                            {
                                string MIDParameter = Convert.ToString(arrRequest[3]).Trim();
                                objSysTrace.objSystemTraceList.MerchantId = MIDParameter.Length > 4 ? MIDParameter.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSysTrace.objSystemTraceList.MerchantId = string.Empty;
                            }
                            if (parameterCountST > 4 && !string.IsNullOrEmpty(arrRequest[4]))
                            {
                                string TIDParameter = Convert.ToString(arrRequest[4]).Trim();
                                objSysTrace.objSystemTraceList.TerminalId = TIDParameter.Length > 4 ? TIDParameter.Substring(4).Trim().ToString() : string.Empty;
                            }
                            else
                            {
                                objSysTrace.objSystemTraceList.TerminalId = string.Empty;
                            }
                            //Checking input MID & TIDs are valid & exsit in user table and get the UserID
                            if (!string.IsNullOrEmpty(objSysTrace.objSystemTraceList.MerchantId) && !string.IsNullOrEmpty(objSysTrace.objSystemTraceList.TerminalId))
                            {
                                // A matching credit or debit merchant and terminal pair replaces
                                // userid with that user's id as text.
                                using (EMVRestParadigmDataContext UserContext = new EMVRestParadigmDataContext())
                                {
                                    User userdetails = UserContext.User.Where(x => x.CreditMerchantID == objSysTrace.objSystemTraceList.MerchantId && x.CreditTerminalID == objSysTrace.objSystemTraceList.TerminalId).FirstOrDefault();
                                    if (!object.Equals(userdetails, null))
                                    {
                                        objSysTrace.objSystemTraceList.userid = Convert.ToString(userdetails.UserId);
                                    }
                                    else
                                    {
                                        userdetails = UserContext.User.Where(x => x.DebitMerchantID == objSysTrace.objSystemTraceList.MerchantId && x.DebitTerminalID == objSysTrace.objSystemTraceList.TerminalId).FirstOrDefault();
                                        if (!object.Equals(userdetails, null))
                                        {
                                            objSysTrace.objSystemTraceList.userid = Convert.ToString(userdetails.UserId);
                                        }
                                    }
                                }
                            }
                            // The caller receives the SystemTraceListRequest itself.
                            objparsed = objSysTrace.objSystemTraceList;
                            break;

                        default:
                            // An unknown code throws ArgumentNullException with the
                            // InvalidFunctionCode resource text. The catch below logs it and the
                            // method returns null, which is the same result as for a malformed
                            // request.
                            throw new ArgumentNullException(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                    }
                }
                // Reached only when nothing threw, including the path where the splitand marker
                // was missing.
                GenericHandler.CreateFunctionEndTrace("FillData");
            }
            catch (Exception ex)
            {
                // Every exception is logged and swallowed. Partial work is lost, because objparsed
                // is assigned only at the end of each case.
                ErrorLogging.LogError(ex);
            }
            // Null here means one of three things: no marker, an unknown function code, or a parse
            // or database failure.
            return objparsed;
        }
    }
}
