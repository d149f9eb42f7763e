/*
 * Turns an XML-wrapped ISO 8583 host reply into a tag-and-separator result string for the caller,
 * and records the reply in several databases. Each HandleResponse overload reads the Payload
 * element and decodes it through FillISO8583Response, which runs FormatPayLoad, then GetBitmap,
 * then SetResponseValues. It merges the decoded fields with the request entity into a
 * TransactionResponseModel, adds BIN, issuer and merchant data, and passes the model to
 * UpdateTransactionNAssignLotto. The TransactionID on the model that step returns keys the
 * UpdateTransactionResponse insert, and FormatResponse then serializes the model. Other members
 * store CAP key downloads and format BIN lookup replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Utility;
using ParadigmGateway.Entities;
using CAPKeyDownload.Entities;
using CAPKeyDownload.Business;
using System.Xml.Linq;
using EMVTalrivik.Entities;
using System.Data;
using System.Media;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using WCFGlobalBinAPI.BL;
using WCFGlobalBinAPI.Model;
using EMVRestParadigmDataContext = EMVRestaurant.Entities.EMVRestParadigmDataContext;
using EMVRetailParadigmDataContext = EMVRetail.Entities.EMVRetailParadigmDataContext;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Holds no fields; the methods that use a database open and dispose their own contexts, so an
    /// instance can be made per call. The shared state touched here is the static
    /// GenericHandler.TraceLog. The rethrowing catch blocks write it out through
    /// ErrorLogging.LogTrace and then clear it.
    /// </summary>
    public class ResponseHandler
    {
        /// <summary>
        /// Decodes the host reply, builds the response model from it and from the request entity,
        /// persists it, and returns the FormatResponse string. It returns an empty string when the
        /// Payload element is empty, and also when anything throws: bad XML, a missing Payload
        /// element, bad numeric text or a database failure, because the catch only logs. Unlike the
        /// other overloads, it reads the merchant address and retrieval reference from the ticket
        /// database and copies non-taxable fields for the listed TalriVik request types.
        /// </summary>
        public string HandleResponse(int userId, Entities.Iso8583TransactionEntities objTransactionEntities, string responseText)
        {
            // Input values are gathered into text only for the start-of-function trace; they do
            // not affect the result.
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
            GenericHandler.CreateFunctionStartTrace("HandleResponse", strForUsage.ToString());
            // Stays empty unless every step through FormatResponse succeeds, and that empty value
            // is what callers receive on failure.
            string strResult = string.Empty;
            // Placeholder instance only; it is replaced by FillISO8583Response's result, which is
            // null when decoding fails.
            Entities.ISO8583Response objFirstDataResponse = new Entities.ISO8583Response();
            Entities.TransactionResponseModel objResponse;
            // The BIN client is created up front but is used only when a PAN is known.
            WCFGlobalBinAPI.Model.GlobalBinResp objGlobalBinResp = new WCFGlobalBinAPI.Model.GlobalBinResp();
            WCFGlobalBinAPI.BL.GlobalBinBL objGlobalBinBL = new WCFGlobalBinAPI.BL.GlobalBinBL();
            try
            {
                // XElement.Parse throws on malformed XML, and FirstOrDefault() returns null when
                // no Payload element exists, so .Value then throws. Both cases end in the catch
                // and yield an empty string.
                var elements = XElement.Parse(responseText);
                var Payload = elements.Descendants("Payload").FirstOrDefault().Value;
                // An empty Payload returns before any decoding or database write, so nothing is
                // stored for this reply.
                if (string.IsNullOrEmpty(Payload))
                {
                    return strResult;
                }
                // FillISO8583Response parses the same XML again and decodes the payload. It
                // returns null on failure, and the next property read then throws into the outer
                // catch.
                objFirstDataResponse = FillISO8583Response(responseText);
                string strNetworkLabel = string.Empty;
                // Extracts a label from the bit 63 data. The hex text is split on the marker 4E4C.
                // The segment after the marker's first occurrence starts with six hex characters
                // that decode to a decimal character count, followed by the label itself as hex.
                // With a decoded count of 12, the 24 hex characters after those six are converted
                // to text. With no marker the label stays empty. A segment too short for the count
                // makes Substring throw, which aborts the whole response.
                if (!String.IsNullOrEmpty(objFirstDataResponse.FDPrivateUsageData63))
                {

                    string strHexString = string.Empty;
                    string fullHexString = objFirstDataResponse.FDPrivateUsageData63;

                    string[] parts = Regex.Split(fullHexString, "4E4C");  // Split by '4E4C'
                    if (parts.Length > 1)
                    {
                        string part2 = parts[1];  // The part after the split

                        // Extract the first 6 characters from the part after the split
                        string bitLengthHex = parts[1].Substring(0, 6); // First 6 characters
                        int bitLength = Convert.ToInt32(ParadigmGateway.Utility.GenericHandler.ConvertHexToAscii(bitLengthHex));

                        // Now process the value based on the bitLength
                        strHexString = part2.Substring(6, bitLength * 2);
                        // Convert the extracted hex string to ASCII
                        strNetworkLabel = ParadigmGateway.Utility.GenericHandler.ConvertHexToAscii(strHexString);
                    }
                    else
                    {
                        strNetworkLabel = "";
                    }
                }


                // The request's message type is stored as the response type because
                // UpdateTransactionResponse writes this field to the TransactionResponse row.
                objFirstDataResponse.ResponseType = objTransactionEntities.RequestMessageType;

                // The issuer MID/TID pair is copied onto the decoded response only when both are
                // non-empty; otherwise both are cleared, so the stored row never carries half a
                // pair. The model built below still copies the request's raw values.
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
                // Most fields come straight from the request entity; the response code, auth code
                // and system trace come from the host. SystemTrace is host text such as "000123",
                // parsed to 123, and non-numeric text throws FormatException, which aborts the
                // response. setTransactionStatus turns the code into the message that
                // FormatResponse prints in tag 1.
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
                // The open date and open system trace feed tags 36 and 37 in FormatResponse for
                // CloseTicket and Refund requests.
                objResponse.OpenDate = objTransactionEntities.OpenDate;
                objResponse.OpenSystemTrace = objTransactionEntities.OpenSystemTrace;
                // When the host returned no auth code, one is built from the system trace. Trace
                // 123 gives "RV123" for a CreditReversalRequest, "RR123" for a CreditRefundRequest
                // and "123" otherwise. The code is written back to the decoded response so the
                // stored TransactionResponse row and the model agree, and FormatResponse's
                // entry-mode lookup matches on this value.
                if (string.IsNullOrEmpty(objResponse.AuthCode))
                {
                    objResponse.AuthCode = ((objResponse.TransactionType.Equals(MessageType.CreditReversalRequest.ToString()) ? "RV" : objResponse.TransactionType.Equals(MessageType.CreditRefundRequest.ToString()) ? "RR" : "") + Convert.ToString(objResponse.SystemTrace));
                    objFirstDataResponse.AuthIdentificationResponse = objResponse.AuthCode;
                }

                // Only the six listed request types copy the five non-taxable amounts and
                // descriptions. For other types these keep their defaults, which FormatResponse
                // still prints in tags 25 to 34.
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
                // Carried onto the model because FormatResponse picks its tag 35 to 37 values by
                // this request type.
                objResponse.TalriVikRequesttype = objTransactionEntities.TalriVikRequesttype;
                // AdditionalAmount depends on the card type, compared case-insensitively. Credit
                // uses the cashback amount, or 0 when it prints as empty; debit parses the
                // AdditionalAmount text, or uses 0 when it is empty.
                if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Credit.ToString().ToLower()))
                    objResponse.AdditionalAmount = (string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.CashbackAmount))) ? 0 : objTransactionEntities.CashbackAmount;


                if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Debit.ToString().ToLower()))
                    objResponse.AdditionalAmount = (string.IsNullOrEmpty(objTransactionEntities.AdditionalAmount)) ? 0 : Convert.ToDouble(objTransactionEntities.AdditionalAmount);
                // For card type "none" the text is converted directly: null gives 0, but an empty
                // or non-numeric string throws and aborts the response.
                if (objTransactionEntities.CardType.ToString().ToLower().Equals("none"))
                    objResponse.AdditionalAmount = Convert.ToDouble(objTransactionEntities.AdditionalAmount);

                // cardNumber is what issuer detection and last-digit extraction see: the trimmed
                // PAN when one was keyed, otherwise the whole trimmed Track 2 text. accountnumber
                // and expirydate get the bare PAN and expiry; in the swipe case
                // GetPanAndExpiryDate splits them out of Track 2. With neither source present, all
                // three stay empty.
                string cardNumber = string.Empty;
                string accountnumber = string.Empty;
                string expirydate = string.Empty;

                if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                {

                    cardNumber = Convert.ToString(objTransactionEntities.PrimaryAccountNumber).Trim();
                    accountnumber = cardNumber;
                    expirydate = Convert.ToString(objTransactionEntities.CardExpirationDate).Trim();
                }
                else if (!String.IsNullOrEmpty(objTransactionEntities.Track2Data))
                {
                    cardNumber = Convert.ToString(objTransactionEntities.Track2Data).Trim();

                    ParadigmGateway.Utility.GenericHandler.GetPanAndExpiryDate(cardNumber, out accountnumber, out expirydate);
                }
                // The issuer derived from the card number is used unless the request's actual card
                // type is "debit" in any letter case, which forces "DEBIT".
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

                // ActualCardIssuer keeps the number-derived issuer even when CardIssuer was forced
                // to DEBIT above.
                objResponse.ActualCardIssuer = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(cardNumber);

                // Last digits are computed from cardNumber, so in the swipe case GetCardLastDigits
                // receives the Track 2 text rather than the bare PAN.
                objResponse.CardDigits = ParadigmGateway.Utility.GenericHandler.GetCardLastDigits(cardNumber);
                //Update Pan and Expirydate
                objResponse.AccountNumber = accountnumber;
                objResponse.ExpiryDate = expirydate;
                // The BIN lookup runs only when a PAN is known. Each nullable detail is copied
                // only when the lookup returned a value; otherwise the model keeps its default.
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
                // The merchant user row supplies the address, printed as "address (zip)", and the
                // retrieval reference number. When the host system trace equals MaxsystemTrace,
                // the stored number plus one is used, so a stored 41 becomes "42"; otherwise the
                // stored number is used as is. With no matching user, both fields stay unset.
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


                // Device and EMV read details are copied for the lotto-and-update step; ChipType
                // is also read by FormatResponse to decide whether tag 38 carries EMV data.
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


                // The request's ICC data reaches the model only in encrypted form.
                if (!string.IsNullOrEmpty(objTransactionEntities.ICCData))
                {
                    objResponse.ICCData = EncryptManager.Encrypt(objTransactionEntities.ICCData);
                }
                // EMVData, which FormatResponse reports in tag 38, prefers the host's ICC data and
                // falls back to the request's EMV data only when the host sent none.
                if (!string.IsNullOrEmpty(objFirstDataResponse.ICCData))
                {
                    objFirstDataResponse.EMVData = objFirstDataResponse.ICCData;
                }
                if (string.IsNullOrEmpty(objFirstDataResponse.ICCData) && !string.IsNullOrEmpty(objTransactionEntities.EMVData))
                {
                    objFirstDataResponse.EMVData = objTransactionEntities.EMVData;
                }

                // Lotto generation defaults to on and is switched off only by an explicit false on
                // the request.
                objResponse.AllowLotoGeneration = true;
                if (!object.Equals(objTransactionEntities.AllowLotoGeneration, null) && !objTransactionEntities.AllowLotoGeneration)
                    objResponse.AllowLotoGeneration = false;


                // TransactionID is never set in this method, so the ID used next comes from the
                // model this call returns; the call must come before UpdateTransactionResponse.
                // The IVULottoNumber that FormatResponse prints in tag 14 is likewise read from
                // the returned model.
                var objLottoGeneration = new GenerateLotoUpdateTransaction();
                objResponse = objLottoGeneration.UpdateTransactionNAssignLotto(objResponse);

                // Stores the decoded host fields under that TransactionID. A failure here
                // rethrows, so no string is returned for this reply.
                var transactionTResponse = UpdateTransactionResponse(objResponse.TransactionID, objFirstDataResponse);

                // FormatResponse catches its own errors, so from here the result is at worst a
                // partially built string.
                strResult = FormatResponse(objResponse, objFirstDataResponse);

                GenericHandler.CreateFunctionEndTrace("HandleResponse");

            }
            catch (Exception eX)
            {
                // Every failure is only logged; the caller receives an empty string.
                ErrorLogging.LogError(eX);
            }
            return strResult;
        }

        /// <summary>
        /// Serializes the model into the string returned to the caller: forty-one fields, tags 0
        /// through 40. Each field is written as ResponseTagN, a value and the splitand separator,
        /// with no separator after the last. Amounts use FormatString2DecimalPlace. Two
        /// ticket-database queries fill the entry-mode and server fields. An exception is logged
        /// and whatever was appended so far is returned, so a failure gives a truncated string
        /// rather than an empty one.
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
                // Time-out reversals (credit or debit TOR request types, compared
                // case-insensitively) replace the host code and message with the TransTimeOutMsg
                // resource text and the TransactionDeclined constant. All other types report the
                // host code and the message from setTransactionStatus.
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
                // From tag 2 onward both branches share one layout; TransactionID is the one on
                // the model returned by the lotto-and-update step.
                strResult.Append(ParadigmStaticValue.ResponseTag2);
                strResult.Append(objResponse.TransactionID);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag3);
                strResult.Append(objResponse.OrderNumber);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Merchant and terminal IDs in tags 4 and 5 are echoed from the request.
                strResult.Append(ParadigmStaticValue.ResponseTag4);
                strResult.Append(objResponse.MerchantID);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag5);
                strResult.Append(objResponse.TerminalID);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 6 is the auth code, which may be the synthesized RV/RR/trace value.
                strResult.Append(ParadigmStaticValue.ResponseTag6);
                strResult.Append(objResponse.AuthCode);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag7);
                // Tag 7 is the amount the host echoed, an implied-decimal string. "000000001250"
                // becomes 12.5 through ConvertAmountToDouble and is then formatted to two places.
                // Tag 9 below is the request amount from the model.
                double amount = ConvertAmountToDouble(objFirstDataResponse.AmountOfTransaction);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, amount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 8 is the system trace after parsing to an integer, so leading zeros from the
                // host are dropped: "000123" prints as 123.
                strResult.Append(ParadigmStaticValue.ResponseTag8);
                strResult.Append(objResponse.SystemTrace);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag9);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.TransactionAmount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                bool addCharges = true;

                // Sales and municipal taxes in tags 10 and 11 come from the request.
                strResult.Append(ParadigmStaticValue.ResponseTag10);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, addCharges ? objResponse.SalesTax : 0));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag11);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, addCharges ? objResponse.MuncipalTax : 0));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 12 prints Total, which was taken from the request's AmountOfTransaction, not
                // from the host.
                strResult.Append(ParadigmStaticValue.ResponseTag12);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 13 is always written empty, as is tag 18 further down; both still take their
                // slots in the sequence.
                strResult.Append(ParadigmStaticValue.ResponseTag13);
                strResult.Append(string.Empty);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag14);
                // Tag 14 carries the lotto number prefixed with ControlPrint, or nothing when no
                // number was assigned.
                strResult.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlPrint + objResponse.IVULottoNumber);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 15 is the cashback or additional amount chosen by card type in the
                // HandleResponse overloads.
                strResult.Append(ParadigmStaticValue.ResponseTag15);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.AdditionalAmount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 16 is the merchant address, empty when the calling overload did not set it.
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

                // Entry mode comes from the newest TransactionInfo row, by TransactionDateTime,
                // with the same user and auth code. With no match, tag 19 is empty.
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



                // Tag 20 names the payment as "Cash" for cash payments and otherwise gives the
                // card issuer.
                strResult.Append(ParadigmStaticValue.ResponseTag20);
                strResult.Append(((objResponse.PaymentMode == "Cash" ? "Cash" : objResponse.CardIssuer)));
                strResult.Append(ParadigmStaticValue.splitand.ToString());




                // Declared dynamic so the two different entity types below can go through the same
                // ServerId and TipAmount checks. The newest CreditSale, CreditCashback or
                // DebitSale row for this user and system trace is looked up first. Its
                // ServerTransactionDetail row is used if present, and the UnadjustedServerDetail
                // row is read only when it is not.
                dynamic serverDetails = null;
                dynamic unadjustedserverDetails = null;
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
                // The server id resolves in order: ServerTransactionDetail, then
                // UnadjustedServerDetail, then "NA" when neither row exists or its ServerId is
                // null.
                transactionserverid = object.Equals(serverDetails, null) ? "NA" : object.Equals(serverDetails.ServerId, null) ? "NA" : Convert.ToString(serverDetails.ServerId);
                if (transactionserverid == "NA")
                {
                    transactionserverid = object.Equals(unadjustedserverDetails, null) ? "NA" : object.Equals(unadjustedserverDetails.ServerId, null) ? "NA" : Convert.ToString(unadjustedserverDetails.ServerId);
                }


                strResult.Append(ParadigmStaticValue.ResponseTag21);
                strResult.Append(transactionserverid);
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 22's tip comes only from ServerTransactionDetail, so a server id found
                // through UnadjustedServerDetail still leaves the tip as "NA".
                strResult.Append(ParadigmStaticValue.ResponseTag22);
                strResult.Append(object.Equals(serverDetails, null) ? "NA" : object.Equals(serverDetails.TipAmount, null) ? "NA" : string.Format(ParadigmStaticValue.FormatString2DecimalPlace, serverDetails.TipAmount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                strResult.Append(ParadigmStaticValue.ResponseTag23);
                // Tag 23 is the service tax amount copied from the request.
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ServiceTaxAmount));
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 24 is always the ControlSignature constant.
                strResult.Append(ParadigmStaticValue.ResponseTag24);
                strResult.Append(ParadigmStaticValue.ControlSignature);
                strResult.Append(ParadigmStaticValue.splitand.ToString());


                // Tags 25 to 34 alternate description and amount for non-taxable items 1 to 5; a
                // null description becomes empty.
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

                // Tag 34 gets no separator here; each branch below begins with one.
                strResult.Append(ParadigmStaticValue.ResponseTag34);
                strResult.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.NonTaxable5));
                // CloseTicket and Refund requests add the masked card digits, the open date and
                // the open system trace in tags 35 to 37. All other requests write these three
                // tags empty.
                if (objResponse.TalriVikRequesttype == Convert.ToInt32(TalriVikEncodedFunction.CloseTicket) || objResponse.TalriVikRequesttype == Convert.ToInt32(TalriVikEncodedFunction.Refund))
                {
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                    strResult.Append(ParadigmStaticValue.ResponseTag35);
                    // Twelve asterisks are placed before CardDigits, whatever its length.
                    strResult.Append(String.Format("************" + objResponse.CardDigits));
                    strResult.Append(ParadigmStaticValue.splitand.ToString());
                    strResult.Append(ParadigmStaticValue.ResponseTag36);
                    // The open date is expected as month, day and year separated by '/' or '-'. A
                    // single-digit month or day gains a leading zero, so parts 3 and 7 become 03
                    // and 07, and the year part is kept as written. A null date or fewer than
                    // three parts throws, which truncates the result here.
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
                // Separator after tag 37, written for both branches.
                strResult.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 38 carries the EMV data prefixed by its byte count as four digits. 76 hex
                // characters are 38 bytes, giving "0038" followed by the data; counts of 1000 or
                // more are written unpadded.
                strResult.Append(ParadigmStaticValue.ResponseTag38);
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

                // Reversal and refund types, and chip_fallback or mag_swipe reads, send no EMV
                // data. Empty EMVData also gives an empty tag, because both the size and the data
                // are empty.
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
                // Tag 39 prints ReducedStateTax when either it or ReducedStateTaxAmount is
                // non-negative, and is empty otherwise. Tag 40 below prints FoodTransactionAmount
                // when ReducedStateTax or the food amount is non-negative.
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
                // Logged only; the partially built string is still returned.
                ErrorLogging.LogError(eX);
            }
            return strResult.ToString();
        }

        /// <summary>
        /// Fills the ISO8583 Response properties.
        /// </summary>
        /// <param name="responseText"></param>
        /// <returns></returns>
        public ISO8583Response FillISO8583Response(string responseText)
        {
            // Returns the decoded reply, or null when any step throws, after logging the error.
            // The hex payload starts with four hex characters of message type, stored as
            // ResponseMessageID. The rest begins with the bitmap, and the text after the bitmap
            // goes to SetResponseValues together with the list of present element numbers.
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("responseText : ");
            strBldrParmeter.Append(responseText);
            strBldrParmeter.Append(Environment.NewLine);
           
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            ISO8583Response objResponse = null;

            try
            {
                XElement Root = XElement.Parse(responseText);

                // A missing Payload element throws here, and the method returns null.
                string Payload = Root.Descendants("Payload").FirstOrDefault().Value;

                // FormatPayLoad rebuilds one continuous hex string from the payload, which is
                // split on ParadigmStaticValue.pipe; after its first four characters come the
                // bitmap and then the element data.
                string HEXPayloadText = FormatPayLoad(Payload.ToString());

                string R_TPDU_HEADER_RESPONSE_CODE_ECHODATA = HEXPayloadText.Substring(4);

                string ResponseBitmap = GetBitmap(R_TPDU_HEADER_RESPONSE_CODE_ECHODATA);
                // Each bitmap hex digit expands to four binary digits, so a bitmap starting "72"
                // gives "01110010".
                string BinaryResponseBitmap = (ResponseBitmap.Aggregate(new StringBuilder(), (builder, c) =>
                                        builder.Append(Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, ParadigmStaticValue.Zero)))).ToString();


                // Positions of '1' bits, counted from 1, are the element numbers present:
                // "01110010" gives 2, 3, 4 and 7. A 32-digit bitmap gives numbers up to 128.
                var ResponsebitMapIndices = BinaryResponseBitmap.ToArray().Select((val, indx) => new { val, indx }).Where(v => v.val.Equals('1')).Select(i => i.indx + 1).ToArray();

                // The bitmap's own length, 16 or 32 characters, is cut off so the element data
                // starts at the front.
                string strRemainingpayText = R_TPDU_HEADER_RESPONSE_CODE_ECHODATA.Substring(ResponseBitmap.Length);

                // ResponseMessageID takes the first four hex characters, which come before the
                // bitmap.
                objResponse = new ISO8583Response()
                {
                    ResponseMessageID = HEXPayloadText.Substring(0, 4),
                    Bitmap = ResponseBitmap
                };

                objResponse = SetResponseValues(objResponse, ResponsebitMapIndices, strRemainingpayText);
                GenericHandler.CreateFunctionEndTrace(strFunctionKey);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return objResponse;
        }

        /// <summary>
        /// Fills the response's properties from the payload by reflection. For each property with a
        /// same-named Element on Iso8583BitmapDefinition whose ElementID is in elementIndices, it
        /// measures the element's hex length, copies that many characters and cuts them from the
        /// front of payload. Properties are handled in the order GetProperties returns them, so
        /// that order must match ascending element numbers; a mismatch shifts every later field.
        /// </summary>
        private ISO8583Response SetResponseValues(ISO8583Response objResponse, Int32[] elementIndices, string payload)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("objResponse : ");
            inValues.Append(objResponse);
            inValues.Append(Environment.NewLine);
            inValues.Append("elementIndices : ");
            inValues.Append(elementIndices);
            inValues.Append(Environment.NewLine);
            inValues.Append("payload : ");
            inValues.Append(payload);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            // Element definitions are read from this instance. Properties with no matching
            // definition are skipped and consume nothing.
            Iso8583BitmapDefinition bit63Definition = new Iso8583BitmapDefinition();

            try
            {
                foreach (System.Reflection.PropertyInfo targetPI in objResponse.GetType().GetProperties())
                {
                    System.Reflection.PropertyInfo sourcePI = bit63Definition.GetType().GetProperty(targetPI.Name);
                    if (sourcePI != null)
                    {
                        // A null definition value throws when its ElementID is read.
                        Element objElement = (Element)sourcePI.GetValue(bit63Definition);
                        if (elementIndices.Contains(objElement.ElementID))
                        {
                            Int32 lengthMax = 0;

                            // Fixed elements: an odd LengthMax is rounded up to even, so 3 digits
                            // take 4 hex characters. ASCII elements instead take two hex
                            // characters per character, so 6 characters take 12, which overrides
                            // the rounding.
                            if (objElement.LengthType == LengthType.Fixed)
                            {
                                if (objElement.LengthMax % 2 == 0)
                                {
                                    lengthMax = objElement.LengthMax;
                                }
                                else
                                {
                                    lengthMax = objElement.LengthMax + 1;
                                }

                                if (objElement.Format == FormatType.ASCII)
                                {
                                    lengthMax = objElement.LengthMax * 2;
                                }
                            }
                            else if (objElement.LengthType == LengthType.Variable)
                            {
                                // Variable elements: a prefix of LentghIndicator bytes, with its
                                // hex digits read as a decimal number after trimming leading
                                // zeros, gives the data length in bytes. A 2-byte prefix "0037"
                                // means 37 bytes, or 74 hex characters, and the prefix is removed.
                                // An all-zero prefix leaves the length at 0 and the prefix in
                                // place, so nothing is consumed.
                                int indTakeLength = objElement.LentghIndicator * 2;
                                string strLength = payload.Substring(0, indTakeLength).TrimStart(ParadigmStaticValue.Zero);
                                if (!string.IsNullOrEmpty(strLength))
                                {                                  
                                    //Length of the ELement data as per the respective format
                                    lengthMax = Convert.ToInt32(strLength) * 2;
                                    //Removing the length indicator of this element
                                    //so that actual data of this element will be on start of the payload string.
                                    payload = payload.Substring(indTakeLength);
                                }
                            }

                            // When fewer hex characters remain than the computed length, Substring
                            // throws; the error is logged and rethrown to FillISO8583Response.
                            string valueHex = payload.Substring(0, lengthMax);
                            // ASCII elements are stored as decoded text; all other elements keep
                            // their hex digits.
                            if (objElement.Format == FormatType.ASCII)
                            {
                                
                                valueHex = GenericHandler.ConvertHexToAscii(valueHex);
                            }
                            // The value is set as a string, so every mapped response property must
                            // be string-typed or SetValue throws.
                            targetPI.SetValue(objResponse, valueHex);
                            payload = payload.Substring(lengthMax);
                        }
                    }
                }

                #region Creating trace log

                GenericHandler.CreateFunctionEndTrace(functionName);

                #endregion
            }
            catch (Exception ex)
            {
                // The accumulated trace is flushed to the log and cleared before the error is
                // logged and rethrown, here and in the other rethrowing members.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return objResponse;
        }

        /// <summary>
        /// Rebuilds one hex string from the payload. The payload is split on
        /// ParadigmStaticValue.pipe. Each piece longer than two characters keeps its first two
        /// characters and passes the rest through GenericHandler.ConvertToHex, and the pieces are
        /// joined with no separator. A piece "A1hello" becomes "A1" plus ConvertToHex("hello"),
        /// while pieces of two characters or fewer pass unchanged. A null or empty payload, or any
        /// error, gives an empty string.
        /// </summary>
        public string FormatPayLoad(string Payload)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("Payload : ");
            strBldrParmeter.Append(Payload);
            strBldrParmeter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            string strHEXPayloadText = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(Payload))
                {
                    string[] arrayHEX_ASCII_Split = Payload.Split(ParadigmStaticValue.pipe);
                    for (int i = 0; i < arrayHEX_ASCII_Split.Length; i++)
                    {
                        string spitedText = arrayHEX_ASCII_Split[i].ToString();
                        if (spitedText.Length > 2)
                        {
                            string ascii = spitedText.Substring(2);
                            arrayHEX_ASCII_Split[i] = spitedText.Substring(0, 2) + GenericHandler.ConvertToHex(ascii);
                        }
                    }
                    strHEXPayloadText = string.Join("", arrayHEX_ASCII_Split);
                }
                GenericHandler.CreateFunctionEndTrace(strFunctionKey);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return strHEXPayloadText;
        }

        /// <summary>
        /// Chooses the bitmap length from the first hex digit. If its highest bit is clear, the
        /// bitmap is 16 hex characters (64 bits); otherwise it is 32 (128 bits). A leading "7" is
        /// 0111, so 16; a leading "8" is 1000, so 32. A non-hex first character, or text shorter
        /// than the chosen length, throws and is rethrown.
        /// </summary>
        private string GetBitmap(string HexPayloadText)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("HexPayloadText : ");
            inValues.Append(HexPayloadText);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            string returnBitmap = string.Empty;

            try
            {
                //Check if the bit map is 16 digits or 32 digits.
                if (Convert.ToString(Convert.ToInt32(HexPayloadText.Substring(0, 1), 16), 2).PadLeft(4, ParadigmStaticValue.Zero).StartsWith(Convert.ToString(ParadigmStaticValue.Zero)))
                {
                    returnBitmap = HexPayloadText.Substring(0, 16);
                }
                else
                {
                    returnBitmap = HexPayloadText.Substring(0, 32);
                }

                #region Creating trace log

                GenericHandler.CreateFunctionEndTrace(functionName);

                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return returnBitmap;
        }

        /// <summary>
        /// Splits bit 63 hex data into a dictionary from table id to data. Each record starts with
        /// a four-character length, read as decimal after trimming leading zeros, that counts the
        /// bytes of the record body. The body's first four hex characters decode to the table id,
        /// and the rest is kept as hex data. Length "0005" means 10 hex characters, 4 for the id
        /// and 6 of data, and the next record starts 14 characters later. A repeated table id makes
        /// Dictionary.Add throw, and a zero length or a truncated record throws on Substring; both
        /// are rethrown.
        /// </summary>
        public static Dictionary<string, string> SetBit63TablesResponse(string bit63Data)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("bit63Data : ");
            inValues.Append(bit63Data);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            Dictionary<string, string> returnDictionary = new Dictionary<string, string>();

            try
            {
                string strBit63Data = bit63Data;
                // The loop ends once every record has been cut off; each pass removes 4 plus twice
                // the record length in characters.
                while (!string.IsNullOrEmpty(strBit63Data))
                {
                    //Extracting the tag length
                    string strTagLength = strBit63Data.Substring(0, 4).TrimStart(ParadigmStaticValue.Zero);

                    int indTakeData = 0;
                    if (!string.IsNullOrEmpty(strTagLength))
                    {
                        //Tag Length
                        indTakeData = Convert.ToInt32(strTagLength) * 2;
                    }

                    //Extracting table id name
                    string replaceData = strBit63Data.Substring(4, indTakeData);

                    //Extracting the table id
                    string tableId = GenericHandler.ConvertHexToAscii(replaceData.Substring(0, 4));

                    returnDictionary.Add(tableId, replaceData.Substring(4));

                    //Replacing the record with extracted data
                    strBit63Data = strBit63Data.Substring(indTakeData + 4);
                }

                #region Creating trace log

                GenericHandler.CreateFunctionEndTrace(functionName);

                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return returnDictionary;
        }

        /// <summary>
        /// Looks up the response message as the resource named FD_initial followed by the host
        /// code; an empty lookup result gives ResponseUndetermined. The result is printed in tag 1.
        /// In the other two overloads it is compared with the exact text "Transaction Approved."
        /// before a high-ticket email is considered.
        /// </summary>
        private string setTransactionStatus(string responseCode)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("responseCode : ");
            inValues.Append(responseCode);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            string returnString = string.Empty;

            try
            {
                returnString = GenericHandler.GetResourceValue(ParadigmStaticValue.FD_initial + responseCode);
                if (string.IsNullOrEmpty(returnString))
                {
                    returnString = ParadigmStaticValue.ResponseUndetermined;
                }

                #region Creating trace log

                GenericHandler.CreateFunctionEndTrace(functionName);

                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return returnString;
        }

        /// <summary>
        /// Inserts one TransactionResponse row with the decoded host fields under the given
        /// transaction ID, converting the amount from its implied-decimal text. It returns the row
        /// ID read back by TransactionID and SystemTrace, or 0 if no row matches. Exceptions are
        /// logged and rethrown.
        /// </summary>
        public int UpdateTransactionResponse(int transactionId, ISO8583Response objResponse)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("transactionId : ");
            inValues.Append(transactionId);
            inValues.Append(Environment.NewLine);
            inValues.Append("objResponse : ");
            inValues.Append(objResponse);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            int transactionResponseId = 0;
            try
            {
                using (var dbContext = new CAPKeyParadigmDataContext())
                {
                    // The row fields mirror the decoded host elements: AVSResponse takes
                    // AdditionalResponseData, and Bit63 keeps the raw hex of the private data.
                    CAPKeyDownload.Entities.TransactionResponse transactionResponse = new CAPKeyDownload.Entities.TransactionResponse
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
                        TimeLocalTransmission = objResponse.TimeLocalTransmission,
                        DateLocalTransmission = objResponse.DateLocalTrans,

                    };
                    // SaveChanges commits this single row; the ID is then queried rather than read
                    // from the added entity.
                    dbContext.TransactionResponse.Add(transactionResponse);
                    dbContext.SaveChanges();

                    //Get Id generated after saving above data to database.
                    transactionResponseId = dbContext.TransactionResponse.Where(r => r.TransactionID == transactionId && r.SystemTrace == objResponse.SystemTrace).Select(t => t.ID).FirstOrDefault();

                    #region Creating trace log

                    GenericHandler.CreateFunctionEndTrace(functionName);

                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return transactionResponseId;
        }

        /// <summary>
        /// Treats the last two characters as decimals: "12345" becomes "123.45" and so 123.45.
        /// Null, empty, or strings of two characters or fewer give 0, so "99" gives 0. Non-numeric
        /// text throws and is rethrown.
        /// </summary>
        private double ConvertAmountToDouble(string amount)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("amount : ");
            inValues.Append(amount);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            double doubleAmount = 0;
            try
            {
                if (!string.IsNullOrEmpty(amount) && amount.Length > 2)
                {
                    doubleAmount = Convert.ToDouble(amount.Insert(amount.Length - 2, "."));
                }
                else
                {
                    return doubleAmount;
                }

                #region Creating trace log

                GenericHandler.CreateFunctionEndTrace(functionName);

                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return doubleAmount;
        }


        public int UpdateCapkey(CapkeyResponse objCapkeyResponse)
        {

            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            var CapkeyResponse = 0;
            try
            {
                using (var dbContext = new CAPKeyParadigmDataContext())
                {

                    var insertCapkey = new CapKey
                    {
                        FileCreationDate = objCapkeyResponse.FileCreationDate,
                        RawData = objCapkeyResponse.RawData,
                        FileType = objCapkeyResponse.FileType,
                        FileSize = objCapkeyResponse.FileSize,
                        FunCode = objCapkeyResponse.FunCode
                    };
                    // The header row is only added here; the single SaveChanges below writes it
                    // together with the line rows.
                    dbContext.CapKey.Add(insertCapkey);
 
                    // RawData is split on carriage returns only; stored line content is not
                    // trimmed, even though the blank check uses Trim. CapkeyRequestID is taken
                    // from the argument and is not generated here.
                    string[] lines = objCapkeyResponse.RawData.ToString().Split('\r');
                     for(int z = 1; z < lines.Count(); z++)
                    {
                        if (!string.IsNullOrEmpty(lines[z].Trim()))
                        {
                         var insertCapkeyList = new CapkeyDownload
                            {
                                FileCreationDate = objCapkeyResponse.FileCreationDate,
                                CapkeyRequestID = objCapkeyResponse.CapkeyRequestID,
                                FileType = objCapkeyResponse.FileType,
                                CapkeyData = lines[z],
                                CreatedDate = Convert.ToDateTime(DateTime.Now),
                                CapkeySeqNumber = z,
                                BlockStatusCode = (z == lines.Count()-2) ? "L" : "C"
                              };
                        
                            dbContext.CapkeyDownload.Add(insertCapkeyList);
                        }
                    }

                   
                    dbContext.SaveChanges();

                    #region Creating trace log

                     GenericHandler.CreateFunctionEndTrace(functionName);

                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return CapkeyResponse;
        }

     
        /// <summary>
        /// Inserts a CapkeyRequestInfo row for the merchant, terminal and device, and returns its
        /// CapkeyRequestID. The ID is read from the entity after SaveChanges, once the
        /// store-generated key has been filled in. UpdateCapkey and UpdateCapkeyData instead take
        /// their CapkeyRequestID from their argument.
        /// </summary>
        public long UpdateCapkeyRequest(CapkeyResponse objCapkeyRequest )
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            long CapkeyRequestId = 0;
            try
            {
                using (var dbContext = new CAPKeyParadigmDataContext())
                {


                    //insert request

                    var insertCapkeyReq = new CapkeyRequestInfo
                    {
                        MerchantID = objCapkeyRequest.MerchantID,
                        TerminalID = objCapkeyRequest.TerminalID,
                        DeviceSerialNo = objCapkeyRequest.DeviceSerialNo,
                        CreatedDate = Convert.ToDateTime(DateTime.Now)

                    };
                    dbContext.CapkeyRequestInfo.Add(insertCapkeyReq);


                    dbContext.SaveChanges();
                    CapkeyRequestId = insertCapkeyReq.CapkeyRequestID;

                    #region Creating trace log

                    GenericHandler.CreateFunctionEndTrace(functionName);

                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return CapkeyRequestId;
        }
        /// <summary>
        /// Stores a single CapkeyDownload row whose block status code is the argument's FunCode;
        /// the return value stays 0.
        /// </summary>
        public long UpdateCapkeyData(CapkeyResponse objCapkeyResponse)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            long CapkeyRequestId = 0;
            try
            {
                using (var dbContext = new CAPKeyParadigmDataContext())
                {

                    var insertCapkeyList = new CapkeyDownload
                    {
                        FileCreationDate = objCapkeyResponse.FileCreationDate,
                        CapkeyRequestID = objCapkeyResponse.CapkeyRequestID,
                        FileType = objCapkeyResponse.FileType,
                        CapkeyData = objCapkeyResponse.CapkeyData,
                        CreatedDate = Convert.ToDateTime(DateTime.Now),
                        CapkeySeqNumber = objCapkeyResponse.CapkeySeqNumber,
                         BlockStatusCode = objCapkeyResponse.FunCode
                    };
                    dbContext.CapkeyDownload.Add(insertCapkeyList);

                    //insert data

                    dbContext.SaveChanges();

                    #region Creating trace log

                    GenericHandler.CreateFunctionEndTrace(functionName);

                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return CapkeyRequestId;
        }

        /// <summary>
        /// Returns the request ID and file creation date of the CapkeyDownload row with the highest
        /// CapkeyRequestID. When the table is empty it returns null, because FirstOrDefault
        /// replaces the instance created above.
        /// </summary>
        public CapkeyResponse GetFileCreationDate()
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            CapkeyResponse CPfileCreationDate = new CapkeyResponse();
            
            try
            {
                using (var dbContext = new CAPKeyParadigmDataContext())
                {

                    CPfileCreationDate = dbContext.CapkeyDownload.Select(cap=> new CapkeyResponse {CapkeyRequestID=cap.CapkeyRequestID,FileCreationDate=cap.FileCreationDate}).OrderByDescending(x => x.CapkeyRequestID).FirstOrDefault();
                           }

                #region Creating trace log

                GenericHandler.CreateFunctionEndTrace(functionName);

                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return CPfileCreationDate;
        }

        /// <summary>
        /// Variant that takes the merchant address and retrieval reference from the request's
        /// UserModel instead of the database. It passes the auth transaction ID and the void,
        /// capture and refund flags to the lotto-and-update step, stores non-taxable amounts for a
        /// sale completion, and may email the merchant about a high ticket. An empty Payload, or
        /// any failure before FormatResponse, returns an empty string. A later failure, such as in
        /// the email step, still returns the formatted string because strResult is already set.
        /// </summary>
        public string HandleResponse(int userId, Iso8583TransactionEntities objTransactionEntities, string responseText, long AuthTxnId = 0, bool isAuthVoid = false, bool isCapture = false, bool isRefund = false)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("userId : ");
            strBldrParmeter.Append(userId);
            strBldrParmeter.Append(Environment.NewLine);
            strBldrParmeter.Append("objTransactionEntities : ");            
            strBldrParmeter.Append(objTransactionEntities);
            strBldrParmeter.Append(Environment.NewLine);
            strBldrParmeter.Append("responseText : ");           
            strBldrParmeter.Append(responseText);
            strBldrParmeter.Append(Environment.NewLine);           
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            string strResult = string.Empty;
            ISO8583Response objFirstDataResponse = new ISO8583Response();
            GlobalBinResp globalBinResp = new GlobalBinResp();
            GlobalBinBL globalBinBL = new GlobalBinBL();
            try
            {
                XElement Root = XElement.Parse(responseText);
                string Payload = Root.Descendants("Payload").FirstOrDefault().Value;
                if (string.IsNullOrEmpty(Payload)) strResult = string.Empty;
                else
                {
                    objFirstDataResponse = FillISO8583Response(responseText);
                    string strMerchantLabel = string.Empty;
                    // Same bit 63 label extraction as the first overload: the six hex characters
                    // after the marker decode to a character count, and twice that many hex
                    // characters are converted to the label.
                    if (!string.IsNullOrEmpty(objFirstDataResponse.FDPrivateUsageData63))
                    {
                        string data63 = objFirstDataResponse.FDPrivateUsageData63;
                        string[] requiredData = Regex.Split(data63, "4E4C");
                        if (requiredData.Length > 1)
                        {
                            string toAscii = requiredData[1];
                            string lengthData = requiredData[1].Substring(0, 6);
                            int asciiLength = Convert.ToInt32(GenericHandler.ConvertHexToAscii(lengthData));
                            strMerchantLabel = GenericHandler.ConvertHexToAscii(toAscii.Substring(6, asciiLength * 2));
                        }
                        else
                        {
                            strMerchantLabel = "";
                        }
                    }

                    objFirstDataResponse.ResponseType = objTransactionEntities.RequestMessageType;
                    // Issuer MID/TID are copied onto the decoded response only when both are
                    // non-null. Unlike the first overload, empty strings pass, and nothing is
                    // cleared otherwise.
                    if (!object.Equals(objTransactionEntities.USissuerMID, null) && !object.Equals(objTransactionEntities.USissuerTID, null))
                    {
                        objFirstDataResponse.USissuerMID = objTransactionEntities.USissuerMID;
                        objFirstDataResponse.USissuerTID = objTransactionEntities.USissuerTID;
                    }
                    // Same mapping as the first overload plus EmployeeId. ReducedStateTaxAmount,
                    // the non-taxable descriptions and the TalriVik request type are not copied
                    // here, so FormatResponse sees their defaults.
                    TransactionResponseModel objResponse = new TransactionResponseModel()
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
                        USissuerMID = objTransactionEntities.USissuerMID,
                        USissuerTID = objTransactionEntities.USissuerTID,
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
                        ReducedStateTax = objTransactionEntities.ReducedStateTax,
                        FoodTransactionAmount = objTransactionEntities.FoodTransactionAmount,
                        EmployeeId = objTransactionEntities.EmployeeId,
                        NetworkLabel = strMerchantLabel
                    };

                    // Same fallback auth code as the first overload: "RV" or "RR" plus the trace
                    // for credit reversals and refunds, and the bare trace otherwise.
                    if (string.IsNullOrEmpty(objResponse.AuthCode))
                    {
                        objResponse.AuthCode = ((objResponse.TransactionType.Equals(MessageType.CreditReversalRequest.ToString()) ? "RV" :
              (objResponse.TransactionType.Equals(MessageType.CreditRefundRequest.ToString()) ? "RR" : "")) + (Convert.ToString(objResponse.SystemTrace)));
                        objFirstDataResponse.AuthIdentificationResponse = objResponse.AuthCode;
                    }
                    // Credit uses the cashback amount and debit the parsed additional amount; any
                    // other card type leaves AdditionalAmount at its default.
                    if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        objResponse.AdditionalAmount = string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.CashbackAmount)) ? 0 : objTransactionEntities.CashbackAmount;

                    if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        objResponse.AdditionalAmount = string.IsNullOrEmpty(objTransactionEntities.AdditionalAmount) ? 0 : Convert.ToDouble(objTransactionEntities.AdditionalAmount);
                                       
                    // Get BIN from track2data and Denote Card Type 
                    string cardNo = string.Empty;
                    string expDate = string.Empty;
                    // In the swipe case GetPanAndExpiryDate overwrites cardNo with the PAN from
                    // Track 2, so issuer, last digits and the BIN lookup all work on the bare PAN
                    // here.
                    if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                    {
                        cardNo = Convert.ToString(objTransactionEntities.PrimaryAccountNumber).Trim();
                        expDate = Convert.ToString(objTransactionEntities.CardExpirationDate).Trim();
                    }
                    else if (!string.IsNullOrEmpty(objTransactionEntities.Track2Data))
                    {
                        cardNo = Convert.ToString(objTransactionEntities.Track2Data).Trim();
                        GenericHandler.GetPanAndExpiryDate(Convert.ToString(objTransactionEntities.Track2Data).Trim(), out cardNo, out expDate);
                    }
                    string cardIssuer = GenericHandler.GetCardIssuer(cardNo);
                    
                    // A "debit" actual card type forces "DEBIT" for both issuer fields, and any
                    // other non-empty type uses the number-derived issuer. With no actual card
                    // type, only CardIssuer is set, by the fallback below, and ActualCardIssuer
                    // stays unset.
                    if (!string.IsNullOrEmpty(objTransactionEntities.ActualCardType))
                    {
                        if (objTransactionEntities.ActualCardType.ToLower() == "debit")
                        {
                            objResponse.CardIssuer = "DEBIT";
                            objResponse.ActualCardIssuer = "DEBIT";
                        }
                        else
                        {
                            objResponse.CardIssuer = cardIssuer;
                            objResponse.ActualCardIssuer = GenericHandler.GetCardIssuer(cardNo);
                        }
                    }
                    if (string.IsNullOrEmpty(objResponse.CardIssuer) && !string.IsNullOrEmpty(cardIssuer))
                    {
                        objResponse.CardIssuer = cardIssuer;
                    }
                    
                    objResponse.CardDigits = GenericHandler.GetCardLastDigits(cardNo);
                    objResponse.AccountNumber = cardNo;
                    objResponse.ExpiryDate = expDate;

                    if (!string.IsNullOrEmpty(cardNo))
                    {
                        globalBinResp = globalBinBL.GetGlobalBinDetail(cardNo);
                        if (globalBinResp.DetailCardIndicator != null)
                        {
                            objResponse.DetailCardIndicator = globalBinResp.DetailCardIndicator.Value;
                        }
                        if (globalBinResp.DetailCardProduct != null)
                        {
                            objResponse.DetailCardProduct = globalBinResp.DetailCardProduct.Value;
                        }
                    }

                    // The first UserModel entry supplies the address and retrieval reference. A
                    // null or empty UserModel throws here, and the method returns an empty string.
                    // The retrieval reference follows the same MaxsystemTrace plus-one rule as the
                    // first overload.
                    objResponse.UserModel = objTransactionEntities.UserModel;
                    EMVRetail.Business.UserModel userModel = objResponse.UserModel.FirstOrDefault();
                    string strUserAddress = Convert.ToString(userModel.Address) + " (" + Convert.ToString(userModel.MerchantZipCode) + ")";
                    objResponse.UserAddress = strUserAddress;

                    objResponse.RetrievalRefNo = Convert.ToString((Convert.ToInt32(objFirstDataResponse.SystemTrace).Equals(ParadigmStaticValue.MaxsystemTrace)) ? (userModel.RetrievalRefNo + 1) : userModel.RetrievalRefNo);

                    objResponse.AllowLotoGeneration = true;
                    if ((objTransactionEntities.IsAllowLotoGeneration == true) || (!object.Equals(objTransactionEntities.AllowLotoGeneration, null) && !objTransactionEntities.AllowLotoGeneration)) objResponse.AllowLotoGeneration = false;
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
                    // ICC data is stored encrypted. EMVData then prefers the host's ICC data and
                    // falls back to the request's EMV data.
                    if (!string.IsNullOrEmpty(objTransactionEntities.ICCData))
                    {
                        objResponse.ICCData = EncryptManager.Encrypt(objTransactionEntities.ICCData);
                    }
                    // ReducedStateTax and the food amount are copied again after construction;
                    // SurchargeAmount is set only here.
                    objResponse.ReducedStateTax = objTransactionEntities.ReducedStateTax;
                    objResponse.FoodTransactionAmount = objTransactionEntities.FoodTransactionAmount;
                    objResponse.SurchargeAmount = objTransactionEntities.SurchargeAmount;
                    if (!string.IsNullOrEmpty(objFirstDataResponse.ICCData))
                    {
                        objFirstDataResponse.EMVData = objFirstDataResponse.ICCData;
                    }
                    if (string.IsNullOrEmpty(objFirstDataResponse.ICCData) && !string.IsNullOrEmpty(objTransactionEntities.EMVData))
                    {
                        objFirstDataResponse.EMVData = objTransactionEntities.EMVData;
                    }

                    PelbeTo.Business.GenerateLotoUpdateTransaction generateLotoUpdateTransaction = new PelbeTo.Business.GenerateLotoUpdateTransaction();

                    // This step receives the auth transaction ID and the void, capture and refund
                    // flags, and its result is cast back to TransactionResponseModel. Its
                    // TransactionID keys the UpdateTransactionResponse insert that follows.
                    objResponse = (TransactionResponseModel)generateLotoUpdateTransaction.UpdateTransactionNAssignLotto(objResponse, AuthTxnId, isAuthVoid, isCapture, isRefund);

                    UpdateTransactionResponse(objResponse.TransactionID, objFirstDataResponse);
                    // When RestSaleCompletion equals 3, the five non-taxable amounts are inserted
                    // as a TicketDetail row under the new TransactionID and then copied onto the
                    // model for the amount tags. The inner catch only logs, so a failed insert
                    // leaves the model's amounts unset and the response still goes out.
                    if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(3))
                    {
                        try
                        {
                            using (EMVRestParadigmDataContext objConnection = new EMVRestParadigmDataContext())
                            {
                                EMVRestaurant.Entities.TicketDetail objTicketDetail = new EMVRestaurant.Entities.TicketDetail();
                                objTicketDetail.TransactionId = objResponse.TransactionID;
                                objTicketDetail.NonTaxable1 = objTransactionEntities.NonTaxable1;
                                objTicketDetail.NonTaxable2 = objTransactionEntities.NonTaxable2;
                                objTicketDetail.NonTaxable3 = objTransactionEntities.NonTaxable3;
                                objTicketDetail.NonTaxable4 = objTransactionEntities.NonTaxable4;
                                objTicketDetail.NonTaxable5 = objTransactionEntities.NonTaxable5;

                                objConnection.TicketDetail.Add(objTicketDetail);//Insert Non Taxable                
                                objConnection.SaveChanges();

                                objResponse.NonTaxable1 = objTransactionEntities.NonTaxable1;
                                objResponse.NonTaxable2 = objTransactionEntities.NonTaxable2;
                                objResponse.NonTaxable3 = objTransactionEntities.NonTaxable3;
                                objResponse.NonTaxable4 = objTransactionEntities.NonTaxable4;
                                objResponse.NonTaxable5 = objTransactionEntities.NonTaxable5;
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogging.LogError(ex);
                        }
                    }
                    objResponse.IsIxdaRaReq = objTransactionEntities.IsIxdaRaRequest;
                    // Create response text according to EMV Desktop 
                    strResult = FormatResponse(objResponse, objFirstDataResponse);

                    // The high-ticket email is considered only for approved CreditSale or
                    // DebitSale replies, detected by the exact message text "Transaction
                    // Approved." from setTransactionStatus.
                    if ((objResponse.TransactionType == "CreditSale" || objResponse.TransactionType == "DebitSale") && objResponse.ApprovedOrDeclinedMessage == "Transaction Approved.")
                    {
                        ElvaDor.Utility.EmailRequest emailRequest = new ElvaDor.Utility.EmailRequest();
                        using (EMVRestParadigmDataContext objEMVRest = new EMVRestParadigmDataContext())
                        {
                            // Merchant transactions are joined to basic information by merchant ID
                            // and loaded into memory, then matched to BusinessDetail rows by
                            // merchant ID to get the DBA name. The first row for this user
                            // supplies the threshold, email address, name and country.
                            var joindata = objEMVRest.MerchantTransaction.Join(objEMVRest.MerchantBasicInformation
                            , merchantTrans => merchantTrans.MerchantId
                            , merchantBasicInfor => merchantBasicInfor.ID
                            , (merchantTrans, merchantBasicInfor) => new { HighTicket = merchantTrans.HighestTicket, UserId = merchantBasicInfor.UserID, EmailId = merchantBasicInfor.EmailAddress, MerchantID = merchantBasicInfor.ID, CountryCode = merchantBasicInfor.Country }).ToList();
                            var joindataTwo = objEMVRest.BusinessDetail.Join(joindata, merchantTrans => merchantTrans.MerchantId
                                , busiDetail => busiDetail.MerchantID
                                , (merchantTrans, busiDetail) => new { MerchantName = merchantTrans.DBAName, UserID = busiDetail.UserId, HighTickt = busiDetail.HighTicket, Email = busiDetail.EmailId, Country = busiDetail.CountryCode }).ToList();
                            var EmailIdData = joindataTwo.Where(x => x.UserID == objResponse.UserID).Select(x => new { HighTickt = x.HighTickt, Email = x.Email, MerchantName = x.MerchantName, Country = x.Country }).FirstOrDefault();
                            if (EmailIdData != null)
                            {
                                // The email is sent only when a HighestTicket is set and the total
                                // exceeds it. The card number goes out masked, and the issuer code
                                // is replaced by a display name for four known codes; other codes
                                // pass through unchanged.
                                if (EmailIdData.HighTickt != null && objResponse.Total > (double)EmailIdData.HighTickt)
                                {
                                    emailRequest.Total = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total);
                                    emailRequest.ToEmailId = EmailIdData.Email;
                                    emailRequest.MerchantDBAName = EmailIdData.MerchantName;
                                    emailRequest.CardNumber = MaskCardNumber(objResponse.AccountNumber);
                                    emailRequest.Country = EmailIdData.Country;
                                    if (objResponse.CardIssuer == "VI")
                                        emailRequest.cardIssuer = "Visa";
                                    else if (objResponse.CardIssuer == "MC")
                                        emailRequest.cardIssuer = "MasterCard";
                                    else if (objResponse.CardIssuer == "DCI")
                                        emailRequest.cardIssuer = "Discover";
                                    else if (objResponse.CardIssuer == "AX")
                                        emailRequest.cardIssuer = "Elvibex";
                                    else
                                        emailRequest.cardIssuer = objResponse.CardIssuer;
                                    emailRequest.AuthCode = objResponse.AuthCode;
                                    ElvaDor.Utility.Email.SendEmail(emailRequest);
                                }
                            }
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(strFunctionKey);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return strResult;
        }
        /// <summary>
        /// Keeps the last four characters and replaces all others with 'X', so a 16-character
        /// number becomes twelve X's followed by its last four. Null, empty, or
        /// four-or-fewer-character values are returned unchanged.
        /// </summary>
        private static string MaskCardNumber(string cardNumber)
        {
            if (string.IsNullOrEmpty(cardNumber) || cardNumber.Length <= 4)
                return cardNumber;
            return new string('X', cardNumber.Length - 4) + cardNumber.Substring(cardNumber.Length - 4);
        }
        // Global BIN WCF API
        public string FormatGlobalBinResponse(EMVRestaurant.Business.GlobalBinResponse objGlobalBinResponse, EMVRestaurant.Business.GlobalBinRequest objGlobalBinRequest, int ResponseType)
        {
            // Formats a BIN lookup reply in the same tag-and-separator layout. When ResponseType
            // is 1, tag 0 is "1" with "Bin Range Found"; otherwise it is "2" with "Bin Range Not
            // Found". Tag 2 echoes the request's card number in both cases. Tags 3 to 7 carry
            // product, indicator, debit network, PINless indicator and bank name, or are empty
            // when not found. Errors are logged and the partial text is returned.
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("objResponse : ");
            strBldrParmeter.Append(objGlobalBinResponse);
            strBldrParmeter.Append(Environment.NewLine);
            strBldrParmeter.Append("ResponseType: ");
            strBldrParmeter.Append(ResponseType);
            strBldrParmeter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            StringBuilder strBldrResponseMessage = new StringBuilder();

            try
            {

                if (ResponseType == 1) //BIN Found
                {
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag0);
                    strBldrResponseMessage.Append("1");
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag1);
                    strBldrResponseMessage.Append("Bin Range Found");
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag2);
                    strBldrResponseMessage.Append(objGlobalBinRequest.CardNumber);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag3);
                    strBldrResponseMessage.Append(objGlobalBinResponse.detailCardproduct);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag4);
                    strBldrResponseMessage.Append(objGlobalBinResponse.detailCardIndicator);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag5);
                    strBldrResponseMessage.Append(objGlobalBinResponse.DebitNetworkIndicator);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag6);
                    strBldrResponseMessage.Append(objGlobalBinResponse.PINlessIndicator);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag7);
                    strBldrResponseMessage.Append(objGlobalBinResponse.BankName);
                }
                else //BIN NOt Found
                {
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag0);
                    strBldrResponseMessage.Append("2");
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag1);
                    strBldrResponseMessage.Append("Bin Range Not Found");
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag2);
                    strBldrResponseMessage.Append(objGlobalBinRequest.CardNumber);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag3);
                    strBldrResponseMessage.Append(string.Empty); 
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag4);
                    strBldrResponseMessage.Append(string.Empty);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag5);
                    strBldrResponseMessage.Append(string.Empty);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag6);
                    strBldrResponseMessage.Append(string.Empty);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag7);
                    strBldrResponseMessage.Append(string.Empty);
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return strBldrResponseMessage.ToString();
        }
        /// <summary>
        /// Same layout and ResponseType rule as the restaurant overload, for the retail request and
        /// response types; any ResponseType other than 1 is reported as not found.
        /// </summary>
        public string FormatGlobalBinResponse(EMVRetail.Business.GlobalBinResponse objGlobalBinResponse, EMVRetail.Business.GlobalBinRequest objGlobalBinRequest, int ResponseType)
        {
            #region
            string methodname = MethodBase.GetCurrentMethod().Name;
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("objResponse : ");
            inputPerameter.Append(objGlobalBinResponse);
            inputPerameter.Append(Environment.NewLine);
            inputPerameter.Append("ResponseType: ");
            inputPerameter.Append(ResponseType);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodname, inputPerameter.ToString());
            #endregion
            StringBuilder payload = new StringBuilder();
            try
            {
                if (ResponseType == 1)
                {
                    payload.Append(ParadigmStaticValue.ResponseTag0);
                    payload.Append("1");
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag1);
                    payload.Append("Bin Range Found");
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag2);
                    payload.Append(objGlobalBinRequest.CardNumber);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag3);
                    payload.Append(objGlobalBinResponse.detailCardproduct);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag4);
                    payload.Append(objGlobalBinResponse.detailCardIndicator);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag5);
                    payload.Append(objGlobalBinResponse.DebitNetworkIndicator);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag6);
                    payload.Append(objGlobalBinResponse.PINlessIndicator);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag7);
                    payload.Append(objGlobalBinResponse.BankName);
                }
                else
                {
                    payload.Append(ParadigmStaticValue.ResponseTag0);
                    payload.Append("2");
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag1);
                    payload.Append("Bin Range Not Found");
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag2);
                    payload.Append(objGlobalBinRequest.CardNumber);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag3);//detailCardproduct    
                    payload.Append(string.Empty);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag4);//detailCardIndicator    
                    payload.Append(string.Empty);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag5);//DebitNetworkIndicator    
                    payload.Append(string.Empty);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag6);//PINlessIndicator    
                    payload.Append(string.Empty);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag7);//BankName    
                    payload.Append(string.Empty);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return payload.ToString();
        }
        /// <summary>
        /// Third copy of the BIN reply layout, for the TalriVik request and response types; as in
        /// the other two, tag 7 ends the string without a trailing separator.
        /// </summary>
        public string FormatGlobalBinResponse(EMVTalrivik.TransactionEntities.Request_Response.GlobalBinResponse objGlobalBinResponse, EMVTalrivik.Business.GlobalBinRequest objGlobalBinRequest, int ResponseType)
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
        /// <summary>
        /// This method will process response received from Payeezy Server.
        /// </summary>
        /// <param name="userId">Merchant User Id</param>
        /// <param name="objTransactionEntities">Response Object as Iso8583TransactionEntities</param>
        /// <param name="responseText">XML Formatted Response</param>
        /// <returns>Payload with current Transaction details</returns>
        public string HandleResponse(int userId, Iso8583TransactionEntities objTransactionEntities, string responseText, string authCode)
        {
            #region
            // Variant for requests that carry a UserModel and a debit type. The authCode argument
            // may replace a specific host auth code, and PaymentMode and ActualCardType become
            // "Debit" for debit types PD and SD. A country code is looked up from the PAN's first
            // six digits, and no fallback auth code is built. It returns the formatted payload, or
            // an empty string when the Payload is empty or a failure happens before formatting; a
            // later failure, such as in the email step, still returns the payload.
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("userId : ");
            inputPerameter.Append(userId);
            inputPerameter.Append(Environment.NewLine);
            inputPerameter.Append("objTransactionEntities : ");
            inputPerameter.Append(objTransactionEntities);
            inputPerameter.Append(Environment.NewLine);
            inputPerameter.Append("responseText : ");
            inputPerameter.Append(responseText);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("HandleResponse", inputPerameter.ToString());
            #endregion
            string payload = string.Empty;
            ISO8583Response objFirstDataResponse = new ISO8583Response();
            WCFGlobalBinAPI.Model.GlobalBinResp objGlobalBinObj = new WCFGlobalBinAPI.Model.GlobalBinResp();
            WCFGlobalBinAPI.BL.GlobalBinBL objGlobalBinBL = new WCFGlobalBinAPI.BL.GlobalBinBL();

            try
            {
                XElement xmlDoc = XElement.Parse(responseText);
                string Data = xmlDoc.Descendants("Payload").FirstOrDefault().Value;

                if (string.IsNullOrEmpty(Data))
                {
                    return string.Empty;
                }
                else
                {
                    string Bit63 = string.Empty;
                    // Parse response and assign to object
                    objFirstDataResponse = FillISO8583Response(responseText);
                    // When the host auth identification is exactly 868686, it is replaced by the
                    // request's auth code, or by the authCode argument when the request has none,
                    // and the request's card type is set to Debit. That change to the request
                    // object drives the debit AdditionalAmount branch and the "None" issuer
                    // fallback below.
                    if (objFirstDataResponse.AuthIdentificationResponse == "868686")
                    {
                        if (string.IsNullOrEmpty(objTransactionEntities.AuthIdentificationResponse))
                        {
                            objFirstDataResponse.AuthIdentificationResponse = authCode;
                        }
                        else
                        {
                            objFirstDataResponse.AuthIdentificationResponse = objTransactionEntities.AuthIdentificationResponse;
                        }
                        objTransactionEntities.CardType = CardType.Debit;
                    }

                    // Same bit 63 extraction as the other overloads; the decoded text becomes
                    // NetworkLabel.
                    if (!string.IsNullOrEmpty(objFirstDataResponse.FDPrivateUsageData63))
                    {
                        string tablesResponse = string.Empty;
                        string privateData = objFirstDataResponse.FDPrivateUsageData63;
                        string[] strArrlength = Regex.Split(privateData, "4E4C");
                        if (strArrlength.Length > 1)
                        {
                            string getdata = strArrlength[1];
                            string xxx = strArrlength[1].Substring(0, 6);
                            int strlength = Convert.ToInt32(GenericHandler.ConvertHexToAscii(xxx));
                            tablesResponse = getdata.Substring(6, (strlength * 2));
                            Bit63 = GenericHandler.ConvertHexToAscii(tablesResponse);
                        }
                        else
                        {
                            Bit63 = "";
                        }
                    }

                    // prepare response to be send back to application 
                    objFirstDataResponse.ResponseType = objTransactionEntities.RequestMessageType;
                    // Issuer MID/TID are copied here without any check, nulls included.
                    objFirstDataResponse.USissuerMID = objTransactionEntities.USissuerMID;
                    objFirstDataResponse.USissuerTID = objTransactionEntities.USissuerTID;

                    // Differs from the other overloads in PaymentMode, which is "Debit" for debit
                    // types PD and SD, and in adding the tax percentages, NonTaxableAmount and
                    // ServerId. AuthCode is whatever the host or the replacement above supplied;
                    // there is no RV/RR fallback when it is empty.
                    TransactionResponseModel objResponse = new TransactionResponseModel()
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
                        PaymentMode = (objTransactionEntities.DebitType == "PD" || objTransactionEntities.DebitType == "SD") ? "Debit" : Convert.ToString(objTransactionEntities.CardType),
                        PosEntryPinCapabilityMode = Convert.ToString(objTransactionEntities.PosEntryModePinCapability),
                        TransactionAmount = Convert.ToDouble(objTransactionEntities.RequestTransactionAmount),
                        InvoiceNumber = Convert.ToString(objTransactionEntities.InvoiceNumber),
                        FirstName = Convert.ToString(objTransactionEntities.FirstName),
                        LastName = Convert.ToString(objTransactionEntities.LastName),
                        EMailId = Convert.ToString(objTransactionEntities.EMailId),
                        Description = Convert.ToString(objTransactionEntities.Description),
                        CompanyName = Convert.ToString(objTransactionEntities.CompanyName),
                        StateTaxPercent = objTransactionEntities.StateTaxPercent,
                        MuncipalTaxPercent = objTransactionEntities.MunicipalTaxPercent,
                        NonTaxableAmount = objTransactionEntities.NonTaxableAmount,
                        ServiceTaxAmount = objTransactionEntities.ServiceTaxAmount,
                        ServiceTaxPercent = objTransactionEntities.ServiceTaxPercent,
                        FoodTransactionAmount = objTransactionEntities.FoodTransactionAmount,
                        EmployeeId = objTransactionEntities.EmployeeId,
                        ServerId = objTransactionEntities.ServerId,
                        NetworkLabel = Bit63
                    };

                    //Assign Additional Amount from Cashback/Withdraw Amount In Request
                    if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        objResponse.AdditionalAmount = string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.CashbackAmount)) ? 0 : objTransactionEntities.CashbackAmount;
                    // Credit uses cashback and debit the parsed additional amount, both 0 when
                    // empty. The debit check sees the card type that may have been switched to
                    // Debit above.
                    if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        objResponse.AdditionalAmount = string.IsNullOrEmpty(objTransactionEntities.AdditionalAmount) ? 0 : Convert.ToDouble(objTransactionEntities.AdditionalAmount);


                    string trackNumber = string.Empty;
                    string accountNumber = string.Empty;
                    string expiry = string.Empty;

                    #region Swipe/Manual Card
                    // A keyed PAN is used as both track and account number, with its expiry only
                    // when one is present; otherwise Track 2 is split into PAN and expiry. With
                    // neither source, all three stay empty.
                    if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                    {
                        trackNumber = Convert.ToString(objTransactionEntities.PrimaryAccountNumber).Trim();
                        accountNumber = trackNumber; // Manual PAN

                        if (!string.IsNullOrEmpty(objTransactionEntities.CardExpirationDate))
                        {
                            expiry = Convert.ToString(objTransactionEntities.CardExpirationDate).Trim();
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(objTransactionEntities.Track2Data))
                        {
                            trackNumber = Convert.ToString(objTransactionEntities.Track2Data).Trim();
                            GenericHandler.GetPanAndExpiryDate(trackNumber, out accountNumber, out expiry); // Swipe Track2
                        }
                    }
                    #endregion Manual/Swipe Card

                    #region Response Data Set
                    // Issuer and last digits are derived from trackNumber, which in the swipe case
                    // is the whole Track 2 text rather than the PAN.
                    objResponse.CardIssuer = GenericHandler.GetCardIssuer(trackNumber);
                    objResponse.CardDigits = GenericHandler.GetCardLastDigits(trackNumber);
                    objResponse.AccountNumber = accountNumber;
                    objResponse.ExpiryDate = expiry;

                    #endregion Response Data Set


                    #region Payeezy BIN Checker
                    if (!string.IsNullOrEmpty(accountNumber))
                    {
                        objGlobalBinObj = objGlobalBinBL.GetGlobalBinDetail(accountNumber);
                        if (objGlobalBinObj.DetailCardIndicator != null)
                        {
                            // The card indicator is converted to a whole number and stored as its
                            // decimal text.
                            objResponse.DetailCardIndicator = Convert.ToString(Convert.ToInt64(objGlobalBinObj.DetailCardIndicator.Value));
                        }
                        if (objGlobalBinObj.DetailCardProduct != null)
                        {
                            objResponse.DetailCardProduct = objGlobalBinObj.DetailCardProduct.Value;
                        }
                    }
                    #endregion Payeezy BIN Checker

                    #region "Other Details"
                    objResponse.UserModel = objTransactionEntities.UserModel;

                    //Check Loto Flat is enable or not
                    objResponse.AllowLotoGeneration = true;
                    // Lotto generation is turned off when either AllowLotoGeneration or
                    // IsAllowLotoGeneration is false.
                    if (!object.Equals(objTransactionEntities.AllowLotoGeneration, null) && objTransactionEntities.AllowLotoGeneration == false)
                        objResponse.AllowLotoGeneration = false;
                    if (objTransactionEntities.IsAllowLotoGeneration == false)
                    {
                        objResponse.AllowLotoGeneration = false;
                    }


                    // ActualCardType is "Debit" for debit types PD and SD, and otherwise the
                    // request's value.
                    objResponse.DeviceSerialNo = objTransactionEntities.DeviceSerialNo;
                    objResponse.DeviceModel = objTransactionEntities.DeviceModel;
                    objResponse.ActualCardType = (objTransactionEntities.DebitType == "PD" || objTransactionEntities.DebitType == "SD") ? "Debit" : objTransactionEntities.ActualCardType;
                    objResponse.ChipType = objTransactionEntities.ChipType;
                    objResponse.AID = objTransactionEntities.AID;
                    objResponse.APPLabel = objTransactionEntities.APPLabel;
                    objResponse.IAD = objTransactionEntities.IAD;
                    objResponse.TVR = objTransactionEntities.TVR;
                    objResponse.TSI = objTransactionEntities.TSI;
                    objResponse.PinFlag = objTransactionEntities.PinFlag;
                    objResponse.RequestType = objTransactionEntities.RequestType;
                    objResponse.DebitType = Convert.ToString(objTransactionEntities.DebitType);
                    // In this overload ReducedStateTax is filled from the request's
                    // ReducedStateTaxAmount. ReducedStateTaxAmount itself is not set, and
                    // FormatResponse prints ReducedStateTax in tag 39.
                    objResponse.ReducedStateTax = objTransactionEntities.ReducedStateTaxAmount;
                    objResponse.FoodTransactionAmount = objTransactionEntities.FoodTransactionAmount;
                    objResponse.SurchargeAmount = objTransactionEntities.SurchargeAmount;

                    // As if response is not available(Network Down) then response is coming like
                    // ResponseCode="55" CardIssuer=None CardType=Debit
                    if (objResponse.CardIssuer == "None" && Convert.ToString(objTransactionEntities.CardType).ToUpper() == "DEBIT")
                    {
                        objResponse.CardIssuer = "Debit";
                    }

                    // Only the host's ICC data becomes EMVData here. There is no fallback to the
                    // request's EMV data, so tag 38 is empty when the host sent none.
                    if (!string.IsNullOrEmpty(objFirstDataResponse.ICCData))
                    {
                        objFirstDataResponse.EMVData = objFirstDataResponse.ICCData;
                    }
                    #endregion

                    #region Get/Set Country Code For Current Transaction
                    // The country code comes from usp_CheckGlobalBinRange on the first six PAN
                    // digits, and only for keyed PANs; swipes get an empty code. A PAN shorter
                    // than six characters throws, which returns an empty string. An unknown BIN
                    // leaves the code unset.
                    using (EMVRetailParadigmDataContext objEntities = new EMVRetailParadigmDataContext())
                    {
                        if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                        {
                            var BinRangeDetail = objEntities.usp_CheckGlobalBinRange(objTransactionEntities.PrimaryAccountNumber.Substring(0, 6)).ToList().FirstOrDefault();
                            if (BinRangeDetail != null)
                            {
                                objResponse.CountryCode = BinRangeDetail.countrycode;
                            }
                        }
                        else
                        {
                            objResponse.CountryCode = string.Empty;
                        }
                    }
                    #endregion

                    #region Update Transaction
                    // The returned model's TransactionID keys the response insert. The merchant
                    // address is set only after this step, in time for FormatResponse.
                    GenerateLotoUpdateTransaction generateLoto = new GenerateLotoUpdateTransaction();
                    objResponse = generateLoto.UpdateTransactionNAssignLotto(objResponse);
                    UpdateTransactionResponse(objResponse.TransactionID, objFirstDataResponse);

                    // The address is "address (zip)" from the first UserModel entry. A null
                    // UserModel throws, which returns an empty payload; an empty list just leaves
                    // the address unset.
                    var merchantDetail = objTransactionEntities.UserModel.FirstOrDefault();
                    if (merchantDetail != null)
                    {
                        objResponse.UserAddress = merchantDetail.Address + " (" + merchantDetail.MerchantZipCode + ")";
                    }

                    objResponse.IsIxdaRaReq = objTransactionEntities.IsIxdaRaRequest;
                    payload = FormatResponse(objResponse, objFirstDataResponse);
                    #endregion

                    // The end trace is written before the email step, so the email work is outside
                    // this function's trace.
                    GenericHandler.CreateFunctionEndTrace("HandleResponse");

                    // Same high-ticket email rule as the other overload, built with query syntax
                    // against the retail database: an approved CreditSale or DebitSale, a
                    // HighestTicket set for this user's merchant, and a total above it.
                    if ((objResponse.TransactionType == "CreditSale" || objResponse.TransactionType == "DebitSale")
                        && objResponse.ApprovedOrDeclinedMessage == "Transaction Approved.")
                    {
                        ElvaDor.Utility.EmailRequest objEmailReq = new ElvaDor.Utility.EmailRequest();

                        using (EMVRetailParadigmDataContext objEntities = new EMVRetailParadigmDataContext())
                        {
                            var data = (from merchantTrans in objEntities.MerchantTransaction
                                        join merchantBasicInfor in objEntities.MerchantBasicInformation
                                        on merchantTrans.MerchantId equals merchantBasicInfor.ID
                                        select new
                                        {
                                            merchantTrans.HighestTicket,
                                            merchantBasicInfor.UserID,
                                            merchantBasicInfor.EmailAddress,
                                            merchantBasicInfor.ID,
                                            merchantBasicInfor.Country
                                        }).Join(objEntities.BusinessDetail, merchantTrans => merchantTrans.ID, busiDetail => busiDetail.MerchantId,
                                        (merchantTrans, busiDetail) => new
                                        {
                                            MerchantName = busiDetail.DBAName,
                                            UserID = merchantTrans.UserID,
                                            HighTickt = merchantTrans.HighestTicket,
                                            Email = merchantTrans.EmailAddress,
                                            Country = merchantTrans.Country
                                        }).ToList();


                            var result = data.Where(x => x.UserID == objResponse.UserID).Select(x => new
                            {
                                HighTickt = x.HighTickt,
                                Email = x.Email,
                                MerchantName = x.MerchantName,
                                Country = x.Country
                            }).FirstOrDefault();

                            // HighTickt is nullable, so the null check comes first. A total above
                            // it triggers the email with a masked card number and the issuer code
                            // mapped to a display name for four known codes.
                            if (result != null && result.HighTickt != null && objResponse.Total > result.HighTickt)
                            {
                                objEmailReq.Total = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total);
                                objEmailReq.ToEmailId = result.Email;
                                objEmailReq.MerchantDBAName = result.MerchantName;
                                objEmailReq.CardNumber = MaskCardNumber(objResponse.AccountNumber);
                                objEmailReq.Country = result.Country;
                                if (objResponse.CardIssuer == "VI") objEmailReq.cardIssuer = "Visa";
                                else if (objResponse.CardIssuer == "MC") objEmailReq.cardIssuer = "MasterCard";
                                else if (objResponse.CardIssuer == "DCI") objEmailReq.cardIssuer = "Discover";
                                else if (objResponse.CardIssuer == "AX") objEmailReq.cardIssuer = "Elvibex";
                                else objEmailReq.cardIssuer = objResponse.CardIssuer;
                                objEmailReq.AuthCode = objResponse.AuthCode;
                                ElvaDor.Utility.Email.SendEmail(objEmailReq);
                            }
                        }
                    }
                    return payload;
                }

            }
            catch (Exception ex)
            {
                // payload holds the formatted string if the failure came after FormatResponse;
                // otherwise it is still empty.
                ErrorLogging.LogError(ex);
                return payload;
            }
        }
    }
}
