/*
 * Turns a host's XML-wrapped ISO 8583 reply into a tagged, separator-delimited string for the
 * calling device, and stores the reply in the database. HandleResponse drives the flow.
 * FillISO8583Response converts the pipe-delimited payload to hex through FormatPayLoad, reads the
 * bitmap with GetBitmap and lets SetResponseValues cut each present element off the front of the
 * payload. The parsed reply is merged with the original request into a TransactionResponseModel
 * and enriched from the user table and the BIN lookup. It then goes through the lotto step, is
 * stored by UpdateTransactionResponse and is rendered by FormatResponse. Each method logs
 * exceptions inside its own try block and returns its default or partial value instead of
 * rethrowing.
 */
using EMVTalrivik.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Media;
using System.Text;
using System.Xml.Linq;
using ParadigmGateway;
using ParadigmGateway.Utility;
using EMVTalrivik.TransactionEntities.Request_Response;
using System.Text.RegularExpressions;
using System.Reflection;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Holds no fields; each call works only on its arguments, database contexts it opens itself
    /// and static helpers.
    /// </summary>
    public class ResponseHandler
    {
        /// <summary>
        /// Returns the formatted device reply for one host response. It returns an empty string
        /// when the XML has an empty Payload or when any step throws. userId selects the merchant
        /// user row that supplies the address and retrieval reference. objTransactionEntities is
        /// the request that was sent and supplies most output fields. responseText is the raw XML
        /// reply.
        /// </summary>
        public string HandleResponse(int userId, Entities.Iso8583TransactionEntities objTransactionEntities, string responseText)
        {
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("userId : ");
            strForUsage.Append(Convert.ToString(userId));
            strForUsage.Append(Environment.NewLine);
            strForUsage.Append("objTransactionEntities : ");
            strForUsage.Append(Convert.ToString(objTransactionEntities));
            strForUsage.Append(Environment.NewLine);
            strForUsage.Append("responseText : ");
            strForUsage.Append(Convert.ToString(responseText));
            strForUsage.Append(Environment.NewLine);
            // Call inputs are logged with the start trace. The matching end trace near the bottom
            // of the try block is written only when the whole method runs through without an early
            // return or an exception.
            GenericHandler.CreateFunctionStartTrace("HandleResponse", strForUsage.ToString());
            string strResult = string.Empty;
            Entities.ISO8583Response objFirstDataResponse = new Entities.ISO8583Response();
            Entities.TransactionResponseModel objResponse;
            WCFGlobalBinAPI.Model.GlobalBinResp objGlobalBinResp = new WCFGlobalBinAPI.Model.GlobalBinResp();
            WCFGlobalBinAPI.BL.GlobalBinBL objGlobalBinBL = new WCFGlobalBinAPI.BL.GlobalBinBL();
            try
            {
                // The XML is parsed here only to check the payload, and FillISO8583Response parses
                // it again. If no Payload element exists, FirstOrDefault yields null, reading
                // Value throws, and the catch block leaves the result empty.
                var elements = XElement.Parse(responseText);
                var Payload = elements.Descendants("Payload").FirstOrDefault().Value;
                if (string.IsNullOrEmpty(Payload))
                {
                    // An empty payload means there is nothing to decode, so no response row is
                    // written and the caller gets an empty string.
                    return strResult;
                }
                // If parsing fails inside FillISO8583Response it returns null. The next property
                // read then throws into this method's catch block, which again gives an empty
                // result.
                objFirstDataResponse = FillISO8583Response(responseText);
                string strNetworkLabel = string.Empty;
                if (!String.IsNullOrEmpty(objFirstDataResponse.FDPrivateUsageData63))
                {

                    string strHexString = string.Empty;
                    string fullHexString = objFirstDataResponse.FDPrivateUsageData63;

                    // Bit 63 is held as a hex string, and the network label sits after the marker
                    // 4E4C. Only the text between the first marker and any second one is examined.
                    string[] parts = Regex.Split(fullHexString, "4E4C");  // Split by '4E4C'
                    if (parts.Length > 1)
                    {
                        string part2 = parts[1];  // The part after the split

                        // Extract the first 6 characters from the part after the split
                        string bitLengthHex = parts[1].Substring(0, 6); // First 6 characters
                        // The six hex characters after the marker are converted to text, which
                        // must read as a decimal number; that number is the label's length in
                        // characters. For example, if they convert to "5", the next 10 hex
                        // characters hold the label. A length running past the end of the string
                        // makes Substring throw, which ends the whole method with an empty result.
                        int bitLength = Convert.ToInt32(ParadigmGateway.Utility.GenericHandler.ConvertHexToAscii(bitLengthHex));

                        // Now process the value based on the bitLength
                        strHexString = part2.Substring(6, bitLength * 2);
                        // Convert the extracted hex string to ASCII
                        strNetworkLabel = ParadigmGateway.Utility.GenericHandler.ConvertHexToAscii(strHexString);
                    }
                    else
                    {
                        // Without a marker the label stays empty and processing continues.
                        strNetworkLabel = "";
                    }
                }


                // The stored response row records the request's message type, so the row shows
                // which kind of request this reply answers.
                objFirstDataResponse.ResponseType = objTransactionEntities.RequestMessageType;

                // USissuerMID and USissuerTID are copied to the parsed reply only as a pair; if
                // either is missing, both are cleared there. The response model below still takes
                // both straight from the request.
                if (!string.IsNullOrEmpty(objTransactionEntities.USissuerMID) && !string.IsNullOrEmpty(objTransactionEntities.USissuerTID))
                {
                    objFirstDataResponse.USissuerMID = objTransactionEntities.USissuerMID;
                    objFirstDataResponse.USissuerTID = objTransactionEntities.USissuerTID;
                }
                else
                {
                    objFirstDataResponse.USissuerMID = string.Empty;
                    objFirstDataResponse.USissuerTID = string.Empty;
                }
                // Response code, auth code and system trace come from the host reply; every other
                // field here comes from the request. ApprovedOrDeclinedMessage is looked up from
                // the response code through setTransactionStatus. Convert.ToInt32 on the host's
                // SystemTrace throws if that text is not numeric, which aborts the whole response.
                objResponse = new Entities.TransactionResponseModel
                {
                    ResponseCode = objFirstDataResponse.ResponseCode,
                    UserID = userId,
                    ApprovedOrDeclinedMessage = setTransactionStatus(objFirstDataResponse.ResponseCode),
                    AuthCode = objFirstDataResponse.AuthIdentificationResponse,
                    Date = objTransactionEntities.DateLocalTrans,
                    Time = objTransactionEntities.TimeLocalTransmission,
                    Host = ParadigmStaticValue.Host,
                    MerchantID = objTransactionEntities.MerchantId,
                    TerminalID = objTransactionEntities.TerminalId,
                    USissuerTID = objTransactionEntities.USissuerTID,
                    USissuerMID = objTransactionEntities.USissuerMID,
                    Total = Convert.ToDouble(objTransactionEntities.AmountOfTransaction),
                    SalesTax = objTransactionEntities.SalesTax,
                    MuncipalTax = objTransactionEntities.MunicipalTax,
                    SystemTrace = Convert.ToInt32(objFirstDataResponse.SystemTrace),
                    OrderNumber = objTransactionEntities.OrderNumber,
                    TransactionType = objTransactionEntities.RequestMessageType,
                    PaymentMode = Convert.ToString(objTransactionEntities.CardType),
                    PosEntryPinCapabilityMode = Convert.ToString(objTransactionEntities.PosEntryModePinCapability),
                    TransactionAmount = Convert.ToDouble(objTransactionEntities.RequestTransactionAmount),
                    InvoiceNumber = Convert.ToString(objTransactionEntities.InvoiceNumber),
                    FirstName = Convert.ToString(objTransactionEntities.FirstName),
                    LastName = Convert.ToString(objTransactionEntities.LastName),
                    EMailId = Convert.ToString(objTransactionEntities.EMailId),
                    Description = Convert.ToString(objTransactionEntities.Description),
                    CompanyName = Convert.ToString(objTransactionEntities.CompanyName),

                    SeverId = objTransactionEntities.ServerId,
                    TipAmount = objTransactionEntities.TipAmount,
                    AcquirerRefData = objTransactionEntities.AcquirerReference,
                    ServiceTaxAmount = objTransactionEntities.ServiceTaxAmount,
                    ServiceTaxPercent = objTransactionEntities.ServiceTaxPercent,
                    ActualCardType = objTransactionEntities.ActualCardType,
                    ReducedStateTax = objTransactionEntities.ReducedStateTax,
                    ReducedStateTaxAmount = objTransactionEntities.ReducedStateTaxAmount,
                    FoodTransactionAmount = objTransactionEntities.FoodTransactionAmount,
                    IsReAuthAllowed = objTransactionEntities.IsReAuthAllowed,
                    NetworkLabel = strNetworkLabel
                };
                // Open date and open system trace are kept for FormatResponse, which prints them
                // on close-ticket and refund replies.
                objResponse.OpenDate = objTransactionEntities.OpenDate;
                objResponse.OpenSystemTrace = objTransactionEntities.OpenSystemTrace;
                // When the host sends no authorization code, one is built from the system trace. A
                // credit reversal with trace 123 gets "RV123", a credit refund gets "RR123", and
                // any other type gets just "123". The code is written back to the parsed reply so
                // the stored row and the formatted output carry the same value.
                if (string.IsNullOrEmpty(objResponse.AuthCode))
                {
                    objResponse.AuthCode = ((objResponse.TransactionType.Equals(MessageType.CreditReversalRequest.ToString()) ? "RV" : objResponse.TransactionType.Equals(MessageType.CreditRefundRequest.ToString()) ? "RR" : "") + Convert.ToString(objResponse.SystemTrace));
                    objFirstDataResponse.AuthIdentificationResponse = objResponse.AuthCode;
                }

                // Non-taxable amounts and their descriptions are copied only for these six request
                // functions; for all other requests they are not set here.
                if (objTransactionEntities.TalriVikRequesttype.Equals((int)TalriVikEncodedFunction.ServeLess) || objTransactionEntities.TalriVikRequesttype.Equals((int)TalriVikEncodedFunction.Tab) || objTransactionEntities.TalriVikRequesttype.Equals((int)TalriVikEncodedFunction.Total) || objTransactionEntities.TalriVikRequesttype.Equals((int)TalriVikEncodedFunction.Close) || objTransactionEntities.TalriVikRequesttype.Equals((int)TalriVikEncodedFunction.Item) || objTransactionEntities.TalriVikRequesttype.Equals((int)TalriVikEncodedFunction.OpenTicket))
                {
                    objResponse.NonTaxable1 = objTransactionEntities.NonTaxable1;
                    objResponse.NonTaxable2 = objTransactionEntities.NonTaxable2;
                    objResponse.NonTaxable3 = objTransactionEntities.NonTaxable3;
                    objResponse.NonTaxable4 = objTransactionEntities.NonTaxable4;
                    objResponse.NonTaxable5 = objTransactionEntities.NonTaxable5;

                    objResponse.NonTaxable1desc = objTransactionEntities.NonTaxable1desc;
                    objResponse.NonTaxable2desc = objTransactionEntities.NonTaxable2desc;
                    objResponse.NonTaxable3desc = objTransactionEntities.NonTaxable3desc;
                    objResponse.NonTaxable4desc = objTransactionEntities.NonTaxable4desc;
                    objResponse.NonTaxable5desc = objTransactionEntities.NonTaxable5desc;
                }
                // The request function is carried on because FormatResponse uses it to decide
                // whether to fill the masked card, open date and open trace tags.
                objResponse.TalriVikRequesttype = objTransactionEntities.TalriVikRequesttype;
                // AdditionalAmount depends on the card type, compared case-insensitively by name.
                // Credit uses the cashback amount. Debit parses the request's AdditionalAmount
                // string, with empty meaning 0. Type "none" converts that string without the empty
                // check.
                if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Credit.ToString().ToLower()))
                    objResponse.AdditionalAmount = (string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.CashbackAmount))) ? 0 : objTransactionEntities.CashbackAmount;


                if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Debit.ToString().ToLower()))
                    objResponse.AdditionalAmount = (string.IsNullOrEmpty(objTransactionEntities.AdditionalAmount)) ? 0 : Convert.ToDouble(objTransactionEntities.AdditionalAmount);
                if (objTransactionEntities.CardType.ToString().ToLower().Equals("none"))
                    objResponse.AdditionalAmount = Convert.ToDouble(objTransactionEntities.AdditionalAmount);

                string cardNumber = string.Empty;
                string accountnumber = string.Empty;
                string expirydate = string.Empty;

                // The card number comes from the PAN when one is present. Otherwise it comes from
                // track 2 data, from which GetPanAndExpiryDate extracts the account number and
                // expiry date. With neither, all three values stay empty.
                if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                {

                    cardNumber = Convert.ToString(objTransactionEntities.PrimaryAccountNumber).Trim();
                    accountnumber = cardNumber;
                    expirydate = Convert.ToString(objTransactionEntities.CardExpirationDate).Trim();
                }
                else if (!String.IsNullOrEmpty(objTransactionEntities.Track2Data))
                {
                    // In this branch cardNumber keeps the whole trimmed track 2 string, and that
                    // string is what the issuer and last-digit helpers below receive.
                    cardNumber = Convert.ToString(objTransactionEntities.Track2Data).Trim();

                    ParadigmGateway.Utility.GenericHandler.GetPanAndExpiryDate(cardNumber, out accountnumber, out expirydate);
                }
                // A request whose ActualCardType is debit, in any letter case, shows the issuer
                // DEBIT; otherwise the issuer derived from the card number is used.
                // ActualCardIssuer always keeps the derived value.
                var dt = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(cardNumber);
                if (!string.IsNullOrEmpty(objTransactionEntities.ActualCardType))
                {
                    if (objTransactionEntities.ActualCardType.ToLower() == "debit")
                    {
                        objResponse.CardIssuer = "DEBIT";
                    }
                    else
                    {
                        objResponse.CardIssuer = dt;
                    }
                }
                else
                {
                    objResponse.CardIssuer = dt;
                }

                objResponse.ActualCardIssuer = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(cardNumber);

                objResponse.CardDigits = ParadigmGateway.Utility.GenericHandler.GetCardLastDigits(cardNumber);
                //Update Pan and Expirydate
                objResponse.AccountNumber = accountnumber;
                objResponse.ExpiryDate = expirydate;
                // The BIN lookup runs only when an account number is known. Its card indicator and
                // product are copied only when the lookup supplies them.
                if (!string.IsNullOrEmpty(accountnumber))
                {
                    objGlobalBinResp = objGlobalBinBL.GetGlobalBinDetail(accountnumber);
                    if (objGlobalBinResp.DetailCardIndicator != null)
                    {
                        objResponse.DetailCardIndicator = objGlobalBinResp.DetailCardIndicator.Value;

                    }
                    if (objGlobalBinResp.DetailCardProduct != null)
                    {
                        objResponse.DetailCardProduct = objGlobalBinResp.DetailCardProduct.Value;
                    }
                }

                #region Update Response with Retrieval Reference Number and User Address
                // The merchant's address is shown as the address followed by the zip code in
                // parentheses. The retrieval reference is the user's stored number, plus one when
                // the host's system trace equals MaxsystemTrace; for example, a stored 41 becomes
                // 42 on that trace. With no matching user, both fields are left unset.
                using (var context = new EMVTicketParadigmDataContext())
                {
                    var user = context.User.Where(x => x.UserId == userId).FirstOrDefault();
                    if (user != null)
                    {
                        string address = Convert.ToString(user.Address) + " " + "(" + Convert.ToString(user.MerchantZipCode) + ")";
                        objResponse.UserAddress = address;
                        objResponse.RetrievalRefNo = Convert.ToString(Convert.ToInt32(objFirstDataResponse.SystemTrace).Equals(ParadigmStaticValue.MaxsystemTrace) ? user.RetrievalRefNo + 1 : user.RetrievalRefNo);
                    }
                }
                #endregion


                // Device and EMV terminal details pass straight from the request to the model.
                objResponse.DeviceSerialNo = objTransactionEntities.DeviceSerialNo;
                objResponse.DeviceModel = objTransactionEntities.DeviceModel;
                objResponse.ActualCardType = objTransactionEntities.ActualCardType;
                objResponse.ChipType = objTransactionEntities.ChipType;
                objResponse.AID = objTransactionEntities.AID;
                objResponse.APPLabel = objTransactionEntities.APPLabel;
                objResponse.IAD = objTransactionEntities.IAD;
                objResponse.TVR = objTransactionEntities.TVR;
                objResponse.TSI = objTransactionEntities.TSI;
                objResponse.PinFlag = objTransactionEntities.PinFlag;
                objResponse.RequestType = objTransactionEntities.RequestType;


                // The request's ICC data is placed on the model only in encrypted form.
                if (!string.IsNullOrEmpty(objTransactionEntities.ICCData))
                {
                    objResponse.ICCData = EncryptManager.Encrypt(objTransactionEntities.ICCData);
                }
                // EMVData on the parsed reply is later stored and sent to the device. It takes the
                // host's ICC data when present and falls back to the request's EMV data.
                if (!string.IsNullOrEmpty(objFirstDataResponse.ICCData))
                {
                    objFirstDataResponse.EMVData = objFirstDataResponse.ICCData;
                }
                if (string.IsNullOrEmpty(objFirstDataResponse.ICCData) && !string.IsNullOrEmpty(objTransactionEntities.EMVData))
                {
                    objFirstDataResponse.EMVData = objTransactionEntities.EMVData;
                }

                // Lotto generation is on by default and is turned off only when the request's flag
                // is false.
                objResponse.AllowLotoGeneration = true;
                if (!object.Equals(objTransactionEntities.AllowLotoGeneration, null) && !objTransactionEntities.AllowLotoGeneration)
                    objResponse.AllowLotoGeneration = false;


                // UpdateTransactionNAssignLotto returns the model used from here on. The
                // TransactionID on that returned model is the key for the stored response row, so
                // this call has to come before UpdateTransactionResponse.
                var objLottoGeneration = new GenerateLotoUpdateTransaction();
                objResponse = objLottoGeneration.UpdateTransactionNAssignLotto(objResponse);

                // The parsed reply is stored before formatting, with its auth code and EMV data as
                // adjusted above.
                var transactionTResponse = UpdateTransactionResponse(objResponse.TransactionID, objFirstDataResponse);

                strResult = FormatResponse(objResponse, objFirstDataResponse);

                GenericHandler.CreateFunctionEndTrace("HandleResponse");

            }
            catch (Exception eX)
            {
                // Failures are logged and not rethrown. Unless formatting had already finished,
                // the caller gets an empty string.
                ErrorLogging.LogError(eX);
            }
            return strResult;
        }

        /// <summary>
        /// Builds the device reply as entries ResponseTag0 to ResponseTag40. Each entry is a tag
        /// followed by its value and, except for the last, the splitand separator. Amounts use
        /// FormatString2DecimalPlace, and two database queries supply the entry mode and the server
        /// details. On an exception the text built so far is returned, so the tag list may be cut
        /// short.
        /// </summary>
        public string FormatResponse(Entities.TransactionResponseModel objResponse, Entities.ISO8583Response objFirstDataResponse)
        {
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("objResponse : ");
            strForUsage.Append(Convert.ToString(objResponse));
            strForUsage.Append(Environment.NewLine);
            strForUsage.Append("objFirstDataResponse : ");
            strForUsage.Append(Convert.ToString(objFirstDataResponse));
            strForUsage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatResponse", strForUsage.ToString());
            StringBuilder strResult = new StringBuilder();
            try
            {
                // For CreditTORRequest and DebitTORRequest types, matched case-insensitively, tag
                // 0 carries the TransTimeOutMsg resource text and tag 1 carries
                // TransactionDeclined. These replace the host's code and status text.
                if (objResponse.TransactionType.ToLower().Equals(MessageType.CreditTORRequest.ToString().ToLower()) || objResponse.TransactionType.ToLower().Equals(MessageType.DebitTORRequest.ToString().ToLower()))
                {

                    strResult.Append(ParadigmStaticValue.ResponseTag0);
                    strResult.Append(GenericHandler.GetResourceValue("TransTimeOutMsg"));
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag1);
                    strResult.Append(ParadigmStaticValue.TransactionDeclined);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                }
                else
                {
                    strResult.Append(ParadigmStaticValue.ResponseTag0);
                    strResult.Append(objResponse.ResponseCode);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag1);
                    strResult.Append(objResponse.ApprovedOrDeclinedMessage);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                }
                strResult.Append(ParadigmStaticValue.ResponseTag2);
                strResult.Append(objResponse.TransactionID);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag3);
                strResult.Append(objResponse.OrderNumber);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag4);
                strResult.Append(objResponse.MerchantID);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag5);
                strResult.Append(objResponse.TerminalID);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag6);
                strResult.Append(objResponse.AuthCode);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag7);
                // Tag 7 is the amount the host returned, with its implied two decimals restored by
                // ConvertAmountToDouble. Tag 9 is the requested amount from the model.
                double amount = ConvertAmountToDouble(objFirstDataResponse.AmountOfTransaction);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, amount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag8);
                strResult.Append(objResponse.SystemTrace);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag9);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.TransactionAmount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                bool addCharges = true;

                strResult.Append(ParadigmStaticValue.ResponseTag10);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, addCharges ? objResponse.SalesTax : 0));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag11);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, addCharges ? objResponse.MuncipalTax : 0));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag12);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tags 13 and 18 are always sent empty but keep their positions in the sequence.
                strResult.Append(ParadigmStaticValue.ResponseTag13);
                strResult.Append(string.Empty);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag14);
                // When the lotto step produced an IVULottoNumber, it is prefixed with
                // ControlPrint; otherwise tag 14 is empty.
                strResult.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlPrint + objResponse.IVULottoNumber);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag15);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.AdditionalAmount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag16);
                strResult.Append(objResponse.UserAddress);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag17);
                string CardDigits = string.Empty;
                if (objResponse.TransactionType.Equals(MessageType.CashReversalRequest))
                {
                    CardDigits = string.IsNullOrEmpty(objResponse.CardDigits) ? string.Empty : objResponse.CardDigits;
                }
                strResult.Append(CardDigits);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag18);
                strResult.Append(string.Empty);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                string EntryMode = string.Empty;

                // Entry mode comes from the newest TransactionInfo row for this user with the same
                // auth code. With no such row, tag 19 is empty.
                using (var context = new EMVTicketParadigmDataContext())
                {
                    var transactionInfo = context.TransactionInfo.Where(p => p.UserId == objResponse.UserID && p.AuthCode == objResponse.AuthCode).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();
                    if (transactionInfo != null)
                    {
                        EntryMode = transactionInfo.CardEntryMode;
                    }
                }


                strResult.Append(ParadigmStaticValue.ResponseTag19);
                strResult.Append(EntryMode);
                strResult.Append(ParadigmStaticValue.splitand.ToString());



                strResult.Append(ParadigmStaticValue.ResponseTag20);
                // Cash payments show Cash as the issuer; all others show the CardIssuer set in
                // HandleResponse.
                strResult.Append(((objResponse.PaymentMode == "Cash" ? "Cash" : objResponse.CardIssuer)));
                strResult.Append(ParadigmStaticValue.splitand.ToString());




                dynamic serverDetails = null;
                dynamic unadjustedserverDetails = null;
                // Server details are found through the newest credit sale, credit cashback or
                // debit sale by this user with the same system trace. ServerTransactionDetail is
                // tried first, and UnadjustedServerDetail only when it has no row. The dynamic
                // variables hold whichever record was found.
                using (var context = new EMVTicketParadigmDataContext())
                {
                    var trantype = new List<string>()
                    {
                        MessageType.CreditSale.ToString(),  MessageType.CreditCashback.ToString(),  MessageType.DebitSale.ToString()
                    };
                    var transactionInfoforrefund = context.TransactionInfo.Where(p => p.UserId == objResponse.UserID && p.SystemTrace == objResponse.SystemTrace && trantype.Contains(p.TransactionType)).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();
                    if (transactionInfoforrefund != null)
                    {
                        serverDetails = context.ServerTransactionDetail.Where(x => x.TransactionId == transactionInfoforrefund.TransactionID).FirstOrDefault();
                        if (serverDetails == null)
                        {
                            unadjustedserverDetails = context.UnadjustedServerDetail.Where(p => p.TransactionId == transactionInfoforrefund.TransactionID).FirstOrDefault();
                        }
                    }
                }

                string transactionserverid = "";
                // Server ID falls back from the adjusted record to the unadjusted one, and to NA
                // when neither gives a value. The tip in tag 22 comes only from the adjusted
                // record, so it is NA whenever that record is missing.
                transactionserverid = object.Equals(serverDetails, null) ? "NA" : object.Equals(serverDetails.ServerId, null) ? "NA" : Convert.ToString(serverDetails.ServerId);
                if (transactionserverid == "NA")
                {
                    transactionserverid = object.Equals(unadjustedserverDetails, null) ? "NA" : object.Equals(unadjustedserverDetails.ServerId, null) ? "NA" : Convert.ToString(unadjustedserverDetails.ServerId);
                }


                strResult.Append(ParadigmStaticValue.ResponseTag21);
                strResult.Append(transactionserverid);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag22);
                strResult.Append(object.Equals(serverDetails, null) ? "NA" : object.Equals(serverDetails.TipAmount, null) ? "NA" : string.Format(ParadigmStaticValue.FormatString2DecimalPlace, serverDetails.TipAmount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag23);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ServiceTaxAmount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag24);
                // Tag 24 always carries ControlSignature.
                strResult.Append(ParadigmStaticValue.ControlSignature);
                strResult.Append(ParadigmStaticValue.splitand.ToString());


                // Tags 25 to 34 pair each non-taxable description with its amount, five pairs in
                // all. Null or empty descriptions become empty text.
                strResult.Append(ParadigmStaticValue.ResponseTag25);
                strResult.Append(string.IsNullOrEmpty(objResponse.NonTaxable1desc) ? string.Empty : objResponse.NonTaxable1desc);
                strResult.Append(ParadigmStaticValue.splitand.ToString());



                strResult.Append(ParadigmStaticValue.ResponseTag26);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.NonTaxable1));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag27);
                strResult.Append(string.IsNullOrEmpty(objResponse.NonTaxable2desc) ? string.Empty : objResponse.NonTaxable2desc);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag28);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.NonTaxable2));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag29);
                strResult.Append(string.IsNullOrEmpty(objResponse.NonTaxable3desc) ? string.Empty : objResponse.NonTaxable3desc);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag30);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.NonTaxable3));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag31);
                strResult.Append(string.IsNullOrEmpty(objResponse.NonTaxable4desc) ? string.Empty : objResponse.NonTaxable4desc);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag32);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.NonTaxable4));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag33);
                strResult.Append(string.IsNullOrEmpty(objResponse.NonTaxable5desc) ? string.Empty : objResponse.NonTaxable5desc);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag34);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.NonTaxable5));
                // Tag 34 ends without a separator, so both branches begin with one. Close-ticket
                // and refund replies add a masked card number (twelve asterisks and the last
                // digits), the open date and the open system trace. Other replies send these three
                // tags empty.
                if (objResponse.TalriVikRequesttype == Convert.ToInt32(TalriVikEncodedFunction.CloseTicket) || objResponse.TalriVikRequesttype == Convert.ToInt32(TalriVikEncodedFunction.Refund))
                {
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                    strResult.Append(ParadigmStaticValue.ResponseTag35);
                    strResult.Append(String.Format("************" + objResponse.CardDigits));
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                    strResult.Append(ParadigmStaticValue.ResponseTag36);
                    // OpenDate is read as month, day and year separated by slashes or dashes. A
                    // month or day below 10 gets a leading zero, so 3 and 7 become 03 and 07, and
                    // the year is kept as written. A date with fewer than three parts throws,
                    // which cuts the reply short.
                    var sysdate = objResponse.OpenDate.Replace("/", "-");
                    var date = sysdate.Split('-');
                    var mm = (Convert.ToInt32(date[0]) < 10) ? "0" + date[0] : date[0];
                    var dd = (Convert.ToInt32(date[1]) < 10) ? "0" + date[1] : date[1];
                    var year = date[2];
                    var dateString = mm + "-" + dd + "-" + year;
                    strResult.Append(String.Format(dateString));
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                    strResult.Append(ParadigmStaticValue.ResponseTag37);
                    strResult.Append(String.Format(objResponse.OpenSystemTrace));
                }
                else
                {
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                    strResult.Append(ParadigmStaticValue.ResponseTag35);
                    strResult.Append(String.Format(""));
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                    strResult.Append(ParadigmStaticValue.ResponseTag36);
                    strResult.Append(String.Format(""));
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                    strResult.Append(ParadigmStaticValue.ResponseTag37);
                    strResult.Append(String.Format(""));
                }
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag38);
                // The EMV block is prefixed by its length in bytes, which is half the hex length,
                // padded to four digits. For example, 300 hex characters give 150 bytes and the
                // prefix 0150.
                var size = 0;
                string strEmvSize = string.Empty;
                if (!string.IsNullOrEmpty(objFirstDataResponse.EMVData))
                {
                    size = objFirstDataResponse.EMVData.Length / 2;
                    if (size < 10)
                        strEmvSize = "000" + size.ToString();
                    else if (size < 100)
                        strEmvSize = "00" + size.ToString();
                    else if (size < 1000)
                        strEmvSize = "0" + size.ToString();
                    else
                        strEmvSize = Convert.ToString(size);
                }

                // Reversals, refunds, chip fallback and mag swipe reads get an empty tag 38. All
                // others get the length prefix plus the EMV data, which is empty text when no EMV
                // data exists.
                if ((objResponse.TransactionType == ParadigmStaticValue.CreditReversalRequest) || (objResponse.TransactionType == ParadigmStaticValue.CreditRefundRequest) || (objResponse.TransactionType == ParadigmStaticValue.DebitReversalRequest) || (objResponse.TransactionType == ParadigmStaticValue.DebitrefundRequest) || (objResponse.TransactionType == ParadigmStaticValue.CashReversalRequest) || (objResponse.TransactionType == ParadigmStaticValue.CashRefundRequest) || objResponse.ChipType == "chip_fallback" || objResponse.ChipType == "mag_swipe")
                {
                    strResult.Append("");
                }
                else
                {
                    strResult.Append(Convert.ToString(strEmvSize + objFirstDataResponse.EMVData));
                }

                strResult.Append(ParadigmStaticValue.splitand.ToString());
                strResult.Append(ParadigmStaticValue.ResponseTag39);
                // Tag 39 carries the reduced state tax when it or its amount is zero or more. Tag
                // 40 carries the food amount when it or the reduced state tax is zero or more.
                // Otherwise each tag is empty. Tag 40 is the last entry and has no trailing
                // separator.
                if (objResponse.ReducedStateTax >= 0 || objResponse.ReducedStateTaxAmount >= 0)
                {

                    strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ReducedStateTax));
                }
                else
                {
                    strResult.Append("");
                }
                strResult.Append(ParadigmStaticValue.splitand.ToString());
                strResult.Append(ParadigmStaticValue.ResponseTag40);
                if (objResponse.ReducedStateTax >= 0 || objResponse.FoodTransactionAmount >= 0)
                {
                    strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.FoodTransactionAmount));
                }
                else
                {
                    strResult.Append("");
                }

                GenericHandler.CreateFunctionEndTrace("FormatResponse");

            }
            catch (Exception eX)
            {
                ErrorLogging.LogError(eX);
            }
            return strResult.ToString();
        }

        /// <summary>
        /// Decodes the Payload text of the XML reply into an ISO8583Response, or returns null when
        /// any step throws. The payload is first converted into one hex string. Its first four
        /// characters are the message ID, the bitmap follows, and the rest holds the data elements.
        /// </summary>
        private Entities.ISO8583Response FillISO8583Response(string responseText)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("responseText : ");
            strForUsage.Append(Convert.ToString(responseText));
            strForUsage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strForUsage.ToString());
            Entities.ISO8583Response objResponse = null;

            XElement element;
            string strPayloadValue;
            string formattedPayload;
            string payload;
            int[] setBitIndices;
            string bitMap;

            try
            {
                element = XElement.Parse(responseText);
                strPayloadValue = element.Descendants("Payload").FirstOrDefault().Value;
                // The payload must be converted before GetBitmap and the element length rules run,
                // since both read it as hex characters.
                formattedPayload = FormatPayLoad(strPayloadValue.ToString());
                // The four characters removed here are stored as ResponseMessageID below, and the
                // bitmap starts right after them.
                payload = formattedPayload.Substring(4);

                bitMap = GetBitmap(payload);


                // Each bitmap hex digit expands to four bits, so a 16-character bitmap gives 64
                // bits and a 32-character one gives 128. The positions of the 1 bits, counted from
                // 1, are the element numbers present. For example, a bitmap starting with 7 (0111)
                // marks elements 2, 3 and 4. Bit 1 only flags the second bitmap, but it appears in
                // the list too.
                var binaryBits = bitMap.Aggregate(new StringBuilder(), (builder, c) =>
                                                                        builder.Append(Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2)
                                                                        .PadLeft(4, ParadigmStaticValue.Zero)));
                var charArray = binaryBits.ToString().ToArray();

                setBitIndices = charArray.Select((val, indx) => new { val, indx })
                                       .Where(v => v.val.Equals('1'))
                                       .Select(i => i.indx + 1)
                                       .ToArray();

                //Fill response to ISO8583
                payload = payload.Substring(bitMap.Length);
                // The message ID and the raw bitmap are kept on the response, and the parsed
                // elements are then added by SetResponseValues.
                objResponse = new Entities.ISO8583Response
                {
                    ResponseMessageID = formattedPayload.Substring(0, 4),
                    Bitmap = bitMap
                };
                objResponse = SetResponseValues(objResponse, setBitIndices, payload);
                GenericHandler.CreateFunctionEndTrace(functionName);

            }
            catch (Exception eX)
            {
                ErrorLogging.LogError(eX);
            }
            return objResponse;
        }

        /// <summary>
        /// Fills objResponse from the element data in payload. Each public ISO8583Response property
        /// whose name matches an Iso8583BitmapDefinition property is read through that Element's
        /// ID, format and length rules; properties without a match are skipped. Values are cut from
        /// the front of payload in the order the properties are visited, so that order must follow
        /// ascending element number for the fields to line up. On an exception, the fields set so
        /// far are kept.
        /// </summary>
        private Entities.ISO8583Response SetResponseValues(Entities.ISO8583Response objResponse, int[] elementIndices, string payload)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strResponse = new StringBuilder();
            strResponse.Append("objResponse : ");
            strResponse.Append(Convert.ToString(objResponse));
            strResponse.Append(Environment.NewLine);
            strResponse.Append("elementIndices : ");
            strResponse.Append(Convert.ToString(elementIndices));
            strResponse.Append(Environment.NewLine);
            strResponse.Append("payload : ");
            strResponse.Append(Convert.ToString(payload));
            strResponse.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strResponse.ToString());
            Entities.Iso8583BitmapDefinition objBitMapDefinition = new Entities.Iso8583BitmapDefinition();
            try
            {
                PropertyInfo[] xprops = objResponse.GetType().GetProperties();

                foreach (PropertyInfo prop in xprops)
                {
                    PropertyInfo propItem = objBitMapDefinition.GetType().GetProperty(prop.Name);
                    if (propItem != null)
                    {
                        var objElem = (Entities.Element)propItem.GetValue(objBitMapDefinition);
                        // Only elements flagged in the bitmap consume payload; absent ones leave
                        // their property untouched.
                        if (elementIndices.Contains(objElem.ElementID))
                        {
                            var length = 0;
                            //Get the length first
                            if (objElem.LengthType == LengthType.Fixed)
                            {
                                // A fixed field of LengthMax digits takes LengthMax hex
                                // characters, rounded up to an even count, so 3 digits take 4. An
                                // ASCII field instead takes two hex characters per character,
                                // which is twice LengthMax.
                                if (objElem.LengthMax % 2 == 0)
                                    length = objElem.LengthMax;
                                else
                                    length = objElem.LengthMax + 1;// for odd numbered length, Adding 1 to make the length even.
                                if (objElem.Format == FormatType.ASCII)
                                    length = objElem.LengthMax * 2;
                            }
                            else if (objElem.LengthType == LengthType.Variable)
                            {
                                // Variable-length fields start with a length prefix of
                                // LentghIndicator bytes, which is twice as many hex characters.
                                // The prefix is read as a decimal byte count and doubled. For
                                // example, with LentghIndicator 1 and prefix 37, the prefix is
                                // removed and the next 74 hex characters are the value.
                                var varLenMax = objElem.LentghIndicator * 2;//get the length of the variable part

                                var variablePart = payload.Substring(0, varLenMax).TrimStart(ParadigmStaticValue.Zero);

                                if (!string.IsNullOrEmpty(variablePart))
                                {
                                    length = Convert.ToInt32(variablePart) * 2;
                                    payload = payload.Substring(varLenMax);
                                }
                            }
                            // ASCII-format values are converted from hex to text; other formats
                            // keep their hex digits as they are.
                            var value = payload.Substring(0, length);
                            if (objElem.Format == FormatType.ASCII)
                                value = ParadigmGateway.Utility.GenericHandler.ConvertHexToAscii(value);
                            prop.SetValue(objResponse, value);

                            payload = payload.Substring(length);// Remove the used part of the Payload

                        }
                    }

                }

                GenericHandler.CreateFunctionEndTrace(functionName);

            }
            catch (Exception eX)
            {
                ErrorLogging.LogError(eX);
            }
            return objResponse;
        }

        /// <summary>
        /// Turns the pipe-delimited payload into one continuous string. Each segment longer than
        /// two characters keeps its first two characters and passes the rest through ConvertToHex.
        /// Shorter segments are kept as they are, and all segments are joined with no separator.
        /// Null or empty input, or an exception, gives an empty string.
        /// </summary>
        private string FormatPayLoad(string Payload)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("Payload : ");
            strForUsage.Append(Convert.ToString(Payload));
            strForUsage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strForUsage.ToString());
            string strResult = string.Empty;
            try
            {

                if (!string.IsNullOrEmpty(Payload))
                {
                    string[] strArray = Payload.Split(ParadigmStaticValue.pipe);

                    for (int cnt = 0; cnt < strArray.Length; cnt++)
                    {
                        string stritem = strArray[cnt];
                        if (stritem.Length > 2)
                        {
                            string actDataValue = stritem.Substring(2);
                            strArray[cnt] = stritem.Substring(0, 2) + ParadigmGateway.Utility.GenericHandler.ConvertToHex((actDataValue));
                        }
                    }
                    strResult = string.Join("", strArray);
                }
                GenericHandler.CreateFunctionEndTrace(functionName);

            }
            catch (Exception eX)
            {
                ErrorLogging.LogError(eX);
            }
            return strResult;
        }
        /// <summary>
        /// Returns the leading bitmap from the hex payload. It takes 16 hex characters when the top
        /// bit of the first digit is 0, and 32 when that bit is 1, which signals a second bitmap.
        /// For example, a first digit of 3 (0011) gives 16 characters and F (1111) gives 32. A
        /// payload that is too short, or that does not start with a hex digit, yields an empty
        /// string through the catch block.
        /// </summary>
        private string GetBitmap(string HexPayloadText)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("HexPayloadText : ");
            strForUsage.Append(Convert.ToString(HexPayloadText));
            strForUsage.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(functionName, strForUsage.ToString());

            string strBitmap = string.Empty;
            try
            {

                string firstHexValue = HexPayloadText.Substring(0, 1);
                string valueString = Convert.ToString(Convert.ToInt32(firstHexValue, 16), 2)
                                                                        .PadLeft(4, ParadigmStaticValue.Zero);
                if (valueString.StartsWith(Convert.ToString(ParadigmStaticValue.Zero)))
                    strBitmap = HexPayloadText.Substring(0, 16);
                else
                    strBitmap = HexPayloadText.Substring(0, 32);
                GenericHandler.CreateFunctionEndTrace(functionName);

            }
            catch (Exception eX)
            {
                ErrorLogging.LogError(eX);
            }
            return strBitmap;
        }

        /// <summary>
        /// Splits bit 63 data into a dictionary of tables. Each entry begins with four decimal
        /// digits giving its byte length, followed by twice that many hex characters. The first
        /// four of those hex characters are converted to text as the key, and the rest are kept as
        /// the hex value. For example, 0005 is followed by 10 hex characters: the first 4 form the
        /// key, the next 6 the value, and parsing resumes 14 characters further on.
        /// </summary>
        public static Dictionary<string, string> SetBit63TablesResponse(string bit63Data)
        {

            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("bit63Data : ");
            strForUsage.Append(Convert.ToString(bit63Data));
            strForUsage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetBit63TablesResponse", strForUsage.ToString());

            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            try
            {
                string Bit63 = bit63Data;

                // A repeated table ID makes Dictionary.Add throw, and a zero length makes the key
                // Substring throw. Either way, the catch block returns the tables parsed up to
                // that point.
                while (!string.IsNullOrEmpty(Bit63))
                {
                    var elementLength = Bit63.Substring(0, 4).TrimStart(ParadigmStaticValue.Zero);
                    var length = 0;
                    if (!string.IsNullOrEmpty(elementLength))
                        length = Convert.ToInt32(elementLength) * 2;
                    var lenId = Bit63.Substring(4, length);
                    var AsciiLenID = GenericHandler.ConvertHexToAscii(lenId.Substring(0, 4));
                    dictionary.Add(AsciiLenID, lenId.Substring(4));
                    Bit63 = Bit63.Substring((length + 4));
                }
                GenericHandler.CreateFunctionEndTrace("SetBit63TablesResponse");
            }
            catch (Exception eX)
            {
                ErrorLogging.LogError(eX);
            }
            return dictionary;
        }

        /// <summary>
        /// Maps a host response code to its status text from the resource file, using FD_initial
        /// followed by the code as the key; for code 05 the key is FD_initial plus 05. Codes
        /// without a resource entry give ResponseUndetermined.
        /// </summary>
        private string setTransactionStatus(string responseCode)
        {
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("responseCode : ");
            strForUsage.Append(Convert.ToString(responseCode));
            strForUsage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("setTransactionStatus", strForUsage.ToString()); string strResult = string.Empty;
            try
            {
                var strKey = ParadigmStaticValue.FD_initial + responseCode;
                strResult = GenericHandler.GetResourceValue(strKey);
                if (string.IsNullOrEmpty(strResult))
                    strResult = ParadigmStaticValue.ResponseUndetermined;
                GenericHandler.CreateFunctionEndTrace("setTransactionStatus");
            }
            catch (Exception eX)
            {
                ErrorLogging.LogError(eX);
            }
            return strResult;
        }

        /// <summary>
        /// Saves the parsed host reply as a new TransactionResponse row linked to transactionId,
        /// with the amount's implied two decimals restored. Returns that row's ID, or 0 when saving
        /// or the lookup fails.
        /// </summary>
        public int UpdateTransactionResponse(int transactionId, Entities.ISO8583Response objResponse)
        {
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("transactionId : ");
            strForUsage.Append(Convert.ToString(transactionId));
            strForUsage.Append(Environment.NewLine);
            strForUsage.Append("objResponse : ");
            strForUsage.Append(Convert.ToString(objResponse));
            strForUsage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("UpdateTransactionResponse", strForUsage.ToString());



            int primaryKey = 0;
            TransactionResponse transactionResponse;
            try
            {

                using (var context = new EMVTicketParadigmDataContext())
                {

                    transactionResponse = new TransactionResponse

                    {
                        TransactionID = transactionId,
                        ResponseType = objResponse.ResponseType,
                        ProcessingCode = objResponse.ProcessingCode,
                        AmountOfTransaction = ConvertAmountToDouble(objResponse.AmountOfTransaction),
                        TransmissionDateTime = objResponse.TransmissionDateTime,
                        SystemTrace = objResponse.SystemTrace,
                        NetworkIntId = objResponse.NetworkInternationId,
                        POSConditionCosde = objResponse.PosConditionCode,
                        AccquiringId = objResponse.AcquiringId,
                        RetrievalRefNo = objResponse.RetrievalRefNumber,
                        AuthCode = objResponse.AuthIdentificationResponse,
                        ResponseCode = objResponse.ResponseCode,
                        TerminalId = objResponse.TerminalId,
                        AltMerchantNameLocation = objResponse.AltMerchantNameOrLocation,
                        AVSResponse = objResponse.AdditionalResponseData,
                        Bit63 = objResponse.FDPrivateUsageData63,
                        EMVData = objResponse.EMVData,
                        TimeLocalTransmission = objResponse.TimeLocalTransmission,
                        DateLocalTransmission = objResponse.DateLocalTrans
                    };
                    context.TransactionResponse.Add(transactionResponse);
                    context.SaveChanges();
                    // The new ID is read back by transaction ID and system trace. If several rows
                    // share that pair, this query does not fix which one's ID is returned.
                    primaryKey = context.TransactionResponse.Where(r => r.TransactionID == transactionId && r.SystemTrace == objResponse.SystemTrace)
                        .Select(t => t.ID).FirstOrDefault();
                    GenericHandler.CreateFunctionEndTrace("UpdateTransactionResponse");
                }
            }
            catch (Exception eX)
            {
                ErrorLogging.LogError(eX);
            }
            return primaryKey;
        }

        /// <summary>
        /// Reads a host amount with two implied decimals by inserting a point before the last two
        /// digits. For example, 000000012345 becomes 0000000123.45, which gives 123.45 where the
        /// current culture uses a point as its decimal separator. Null or empty input, strings of
        /// two characters or fewer, and values that fail to parse all give 0.
        /// </summary>
        private double ConvertAmountToDouble(string amount)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("amount : ");
            strForUsage.Append(Convert.ToString(amount));
            strForUsage.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(functionName, strForUsage.ToString());

            double doubleConvertAmount = 0.0;

            try
            {
                if (!string.IsNullOrEmpty(amount) && amount.Length > 2)
                    doubleConvertAmount = Convert.ToDouble(amount.Insert(amount.Length - 2, "."));
                else
                    return doubleConvertAmount;
                GenericHandler.CreateFunctionEndTrace(functionName);

            }
            catch (Exception eX)
            {
                ErrorLogging.LogError(eX);
            }
            return doubleConvertAmount;
        }

        /// <summary>
        /// Formats a BIN lookup result with the same tag and separator scheme as FormatResponse:
        /// eight tags, ResponseTag0 to ResponseTag7, the last without a trailing separator. A
        /// ResponseType of 1 means a match and gives code 1, found text, the card number, card
        /// product, card indicator, debit network, PINless flag and bank name. Any other value
        /// gives code 2, not-found text and the card number, with the remaining tags empty.
        /// </summary>
        public string FormatGlobalBinResponse(GlobalBinResponse objGlobalBinResponse, GlobalBinRequest objGlobalBinRequest, int ResponseType)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("objResponse : ");
            strForUsage.Append(Convert.ToString(objGlobalBinResponse));
            strForUsage.Append(Environment.NewLine);
            strForUsage.Append("ResponseType: ");
            strForUsage.Append(ResponseType);
            strForUsage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strForUsage.ToString());
            StringBuilder strResult = new StringBuilder();
            try
            {
                if (ResponseType == 1)
                {
                    strResult.Append(ParadigmStaticValue.ResponseTag0);
                    strResult.Append("1");
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag1);
                    strResult.Append("Bin Range Found");
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag2);
                    strResult.Append(objGlobalBinRequest.CardNumber);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag3);
                    strResult.Append(objGlobalBinResponse.detailCardproduct);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag4);
                    strResult.Append(objGlobalBinResponse.detailCardIndicator);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag5);
                    strResult.Append(objGlobalBinResponse.DebitNetworkIndicator);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag6);
                    strResult.Append(objGlobalBinResponse.PINlessIndicator);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag7);
                    strResult.Append(objGlobalBinResponse.BankName);
                }
                else
                {
                    strResult.Append(ParadigmStaticValue.ResponseTag0);
                    strResult.Append("2");
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag1);
                    strResult.Append("Bin Range Not Found");
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag2);
                    strResult.Append(objGlobalBinRequest.CardNumber);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag3);
                    strResult.Append(string.Empty);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag4);
                    strResult.Append(string.Empty);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag5);
                    strResult.Append(string.Empty);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag6);
                    strResult.Append(string.Empty);
                    strResult.Append(ParadigmStaticValue.splitand.ToString());

                    strResult.Append(ParadigmStaticValue.ResponseTag7);
                    strResult.Append(string.Empty);

                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return strResult.ToString();
        }
    }
}
