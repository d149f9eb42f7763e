/*
 * Turns an XML reply carrying an ISO 8583 message into the tagged, separator-joined string
 * returned to the calling application, and records the outcome. HandleResponse drives the flow.
 * FillISO8583Response normalises the Payload element with FormatPayLoad, locates the bitmap with
 * GetBitmap, and lets SetResponseValues fill ISO8583Response properties by reflection against
 * Iso8583BitmapDefinition. The parsed reply is merged with the original request entity into a
 * TransactionResponseModel, passed through GenerateLotoUpdateTransaction, stored by
 * UpdateTransactionResponse and flattened by FormatResponse. Every method except MaskCardNumber
 * catches and logs its own exceptions, so callers get empty strings, zeros or null instead of
 * throws.
 */
using EMVRetail.Business;
using EMVRetail.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;


namespace ParadigmGateway.Business
{
    /// <summary>
    /// Holds no fields; each call creates its own helper objects and data contexts, so nothing
    /// carries over between calls.
    /// </summary>
    public class ResponseHandler
    {
        #region HandleResponse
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
            // The trace records objTransactionEntities through its ToString and the full response
            // text before any parsing is attempted.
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
            // Stays empty until FormatResponse runs, so any early exit or exception before that
            // point returns an empty string to the caller.
            string payload = string.Empty;
            ISO8583Response objFirstDataResponse = new ISO8583Response();
            // Created up front but replaced only when an account number is known; the BIN lookup
            // below never runs for an empty account.
            WCFGlobalBinAPI.Model.GlobalBinResp objGlobalBinObj = new WCFGlobalBinAPI.Model.GlobalBinResp();
            WCFGlobalBinAPI.BL.GlobalBinBL objGlobalBinBL = new WCFGlobalBinAPI.BL.GlobalBinBL();

            try
            {
                // The XML is parsed here only to test for a payload; FillISO8583Response parses
                // the same text again. A missing Payload element makes FirstOrDefault return null,
                // the Value access throws, and the catch returns the empty payload.
                XElement xmlDoc = XElement.Parse(responseText);
                string Data = xmlDoc.Descendants("Payload").FirstOrDefault().Value;

                if (string.IsNullOrEmpty(Data))
                {
                    // An empty Payload element means there is no message to read, so nothing is
                    // formatted, stored or mailed.
                    return string.Empty;
                }
                else
                {
                    string Bit63 = string.Empty;
                    // Parse response and assign to object
                    objFirstDataResponse = FillISO8583Response(responseText);
                    // FillISO8583Response returns null when parsing fails, and this property
                    // access then throws into the catch. For this auth value the request's own
                    // auth id is used, or the authCode argument when the request has none, and the
                    // card type is forced to Debit, which later decides the AdditionalAmount
                    // source, PaymentMode and the Debit issuer fallback.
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

                    // Field 63 is split on the marker "4E4C" and only the piece after the first
                    // marker is read. Its first six hex characters are converted to ASCII and
                    // parsed as a decimal byte count, and that many bytes (twice as many hex
                    // characters) after them become the label. If the six characters convert to
                    // "012", the next 24 hex characters become a 12-character label. With no
                    // marker the label is empty.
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
                            // A piece shorter than its declared count makes Substring throw, which
                            // abandons the whole response through the outer catch.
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
                    // Copies the request's issuer MID and TID onto the parsed reply; ResponseType,
                    // set just above, is later stored by UpdateTransactionResponse.
                    objFirstDataResponse.USissuerMID = objTransactionEntities.USissuerMID;
                    objFirstDataResponse.USissuerTID = objTransactionEntities.USissuerTID;

                    // Only the response code, auth code and system trace come from the reply; the
                    // other values are echoed from the request entity. Convert.ToInt32 throws on
                    // non-numeric system trace text, and PaymentMode reports Debit for DebitType
                    // PD or SD whatever CardType says.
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
                    if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        objResponse.AdditionalAmount = string.IsNullOrEmpty(objTransactionEntities.AdditionalAmount) ? 0 : Convert.ToDouble(objTransactionEntities.AdditionalAmount);


                    // trackNumber feeds issuer and last-digit detection, accountNumber the BIN
                    // lookup and the masked number in the mail, expiry the response; all stay
                    // empty when the request has neither PAN nor Track2.
                    string trackNumber = string.Empty;
                    string accountNumber = string.Empty;
                    string expiry = string.Empty;

                    #region Swipe/Manual Card
                    // A keyed PAN takes priority over Track2, so track data is ignored when both
                    // are present, and the PAN serves as both track and account number.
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
                            // Fills accountNumber and expiry from the Track2 text through the out
                            // parameters, while trackNumber keeps the full track text.
                            GenericHandler.GetPanAndExpiryDate(trackNumber, out accountNumber, out expiry); // Swipe Track2
                        }
                    }
                    #endregion Manual/Swipe Card

                    #region Response Data Set
                    // Both helpers receive trackNumber, which is the PAN for keyed cards and the
                    // raw Track2 text for swiped ones.
                    objResponse.CardIssuer = GenericHandler.GetCardIssuer(trackNumber);
                    objResponse.CardDigits = GenericHandler.GetCardLastDigits(trackNumber);
                    objResponse.AccountNumber = accountNumber;
                    objResponse.ExpiryDate = expiry;

                    #endregion Response Data Set


                    #region Payeezy BIN Checker
                    // Each BIN detail is copied only when its nullable value is present, so
                    // missing BIN data leaves those response fields at their defaults.
                    if (!string.IsNullOrEmpty(accountNumber))
                    {
                        objGlobalBinObj = objGlobalBinBL.GetGlobalBinDetail(accountNumber);
                        if (objGlobalBinObj.DetailCardIndicator != null)
                        {
                            objResponse.DetailCardIndicator = Convert.ToInt64(objGlobalBinObj.DetailCardIndicator.Value);
                        }
                        if (objGlobalBinObj.DetailCardProduct != null)
                        {
                            objResponse.DetailCardProduct = objGlobalBinObj.DetailCardProduct.Value;
                        }
                    }
                    #endregion Payeezy BIN Checker

                    #region "Other Details"
                    // The merchant list travels on the response and is read again below for the
                    // merchant address.
                    objResponse.UserModel = objTransactionEntities.UserModel;

                    //Check Loto Flat is enable or not
                    objResponse.AllowLotoGeneration = true;
                    // AllowLotoGeneration starts true and becomes false if either request flag is
                    // false; a null AllowLotoGeneration counts as allowed.
                    if (!object.Equals(objTransactionEntities.AllowLotoGeneration, null) && objTransactionEntities.AllowLotoGeneration == false)
                        objResponse.AllowLotoGeneration = false;
                    if (objTransactionEntities.IsAllowLotoGeneration == false)
                    {
                        objResponse.AllowLotoGeneration = false;
                    }


                    objResponse.DeviceSerialNo = objTransactionEntities.DeviceSerialNo;
                    objResponse.DeviceModel = objTransactionEntities.DeviceModel;
                    // Same rule as PaymentMode: DebitType PD or SD reports Debit, otherwise the
                    // request's ActualCardType passes through.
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
                    objResponse.ReducedStateTax = objTransactionEntities.ReducedStateTaxAmount;
                    objResponse.FoodTransactionAmount = objTransactionEntities.FoodTransactionAmount;
                    objResponse.SurchargeAmount = objTransactionEntities.SurchargeAmount;

                    // As if response is not available(Network Down) then response is coming like
                    // ResponseCode="55" CardIssuer=None CardType=Debit
                    if (objResponse.CardIssuer == "None" && Convert.ToString(objTransactionEntities.CardType).ToUpper() == "DEBIT")
                    {
                        // Only the exact issuer string None is replaced; any other issuer code
                        // stays as it is, even for debit cards.
                        objResponse.CardIssuer = "Debit";
                    }

                    // Both FormatResponse and UpdateTransactionResponse read EMVData, so ICCData
                    // must be copied into it before either runs.
                    if (!string.IsNullOrEmpty(objFirstDataResponse.ICCData))
                    {
                        objFirstDataResponse.EMVData = objFirstDataResponse.ICCData;
                    }
                    #endregion

                    #region Get/Set Country Code For Current Transaction
                    // Only keyed PANs get a country code, from a stored-procedure lookup on their
                    // first six characters; swiped cards get an empty code. A PAN under six
                    // characters makes Substring throw into the outer catch, and a BIN with no row
                    // leaves CountryCode unset.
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
                    // TransactionID is read from the object this call returns, and
                    // UpdateTransactionResponse and FormatResponse both use it, so this call must
                    // come first.
                    GenerateLotoUpdateTransaction generateLoto = new GenerateLotoUpdateTransaction();
                    objResponse = generateLoto.UpdateTransactionNAssignLotto(objResponse);
                    // The row id it returns is discarded; a failed insert is only logged inside
                    // the method and does not stop formatting.
                    UpdateTransactionResponse(objResponse.TransactionID, objFirstDataResponse);

                    // A null UserModel makes FirstOrDefault throw and the empty payload is
                    // returned; an empty list just leaves UserAddress unset.
                    var merchantDetail = objTransactionEntities.UserModel.FirstOrDefault();
                    if (merchantDetail != null)
                    {
                        // Formatted as the address followed by the merchant zip code in
                        // parentheses.
                        objResponse.UserAddress = merchantDetail.Address + " (" + merchantDetail.MerchantZipCode + ")";
                    }

                    objResponse.IsIxdaRaReq = objTransactionEntities.IsIxdaRaRequest;
                    // FormatResponse is the last step that shapes the return value; once payload
                    // is set, a failure in the mail step still returns it through the catch.
                    payload = FormatResponse(objResponse, objFirstDataResponse);
                    #endregion

                    // Written before the mail step, so the trace shows completion even if mailing
                    // fails afterwards.
                    GenericHandler.CreateFunctionEndTrace("HandleResponse");

                    // Mail goes out only for approved CreditSale or DebitSale transactions, and
                    // approval is detected by the exact message text, so a different resource text
                    // for approvals means no mail.
                    if ((objResponse.TransactionType == "CreditSale" || objResponse.TransactionType == "DebitSale")
                        && objResponse.ApprovedOrDeclinedMessage == "Transaction Approved.")
                    {
                        ElvaDor.Utility.EmailRequest objEmailReq = new ElvaDor.Utility.EmailRequest();

                        using (EMVRetailParadigmDataContext objEntities = new EMVRetailParadigmDataContext())
                        {
                            // Loads every merchant transaction joined to its merchant and business
                            // details into memory with ToList; filtering by user happens
                            // afterwards in memory.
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


                            // Takes the first row for this user; with several rows per user, which
                            // HighestTicket is compared depends on the order the query returned.
                            var result = data.Where(x => x.UserID == objResponse.UserID).Select(x => new
                            {
                                HighTickt = x.HighTickt,
                                Email = x.Email,
                                MerchantName = x.MerchantName,
                                Country = x.Country
                            }).FirstOrDefault();

                            // Fires only when the merchant has a HighestTicket and Total is
                            // strictly greater: with HighestTicket 500, a Total of 500.01 sends
                            // mail and 500 does not.
                            if (result != null && result.HighTickt != null && objResponse.Total > result.HighTickt)
                            {
                                objEmailReq.Total = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total);
                                objEmailReq.ToEmailId = result.Email;
                                objEmailReq.MerchantDBAName = result.MerchantName;
                                // Only the last four characters of the account number stay
                                // readable in the mail.
                                objEmailReq.CardNumber = MaskCardNumber(objResponse.AccountNumber);
                                objEmailReq.Country = result.Country;
                                // Known short issuer codes become display names; any other code is
                                // passed through unchanged.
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
                // Returns whatever payload holds: empty if the failure came before FormatResponse,
                // the finished string if it came from the mail step.
                ErrorLogging.LogError(ex);
                return payload;
            }
        }


        #endregion


        #region FormatResponse
        /// <summary>
        /// This method will form the XML response with values corresponding to required fields 
        /// defined in Response Lookup table
        /// </summary>
        /// <param name="objResponse">Prepared Response Entity</param>
        /// <param name="objFirstDataResponse">Iso8583 Response Object</param>
        /// <returns>Current Response as XML</returns>
        public string FormatResponse(TransactionResponseModel objResponse, ISO8583Response objFirstDataResponse)
        {
            #region
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("objResponse : ");
            inputPerameter.Append(objResponse);
            inputPerameter.Append(Environment.NewLine);
            inputPerameter.Append("objFirstDataResponse : ");
            inputPerameter.Append(objFirstDataResponse);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatResponse", inputPerameter.ToString());

            #endregion
            // On success the fields are appended in a fixed order from ResponseTag0 to
            // ResponseTag34, each tag constant followed by its value and the splitand separator.
            StringBuilder payload = new StringBuilder();
            try
            {
                // Time-out reversal requests report the TransTimeOutMsg resource as the code field
                // and TransactionDeclined as the message, whatever the reply said; the match is
                // case-insensitive on the enum names.
                if (objResponse.TransactionType.ToLower().Equals(MessageType.CreditTORRequest.ToString().ToLower()) ||
                    objResponse.TransactionType.ToLower().Equals(MessageType.DebitTORRequest.ToString().ToLower()))
                {
                    payload.Append(ParadigmStaticValue.ResponseTag0);
                    payload.Append(GenericHandler.GetResourceValue("TransTimeOutMsg"));
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag1);
                    payload.Append(ParadigmStaticValue.TransactionDeclined);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                }
                else
                {
                    payload.Append(ParadigmStaticValue.ResponseTag0);
                    // A TransactionAmount of exactly 90 with IsIxdaRaReq set overrides the code
                    // with 10, the message with Partial Approved. and the amount field with 50.00;
                    // the same condition is tested separately at each of the three fields.
                    if (Convert.ToDecimal(objResponse.TransactionAmount) == 90 && objResponse.IsIxdaRaReq)
                        payload.Append("10");
                    else
                        payload.Append(objResponse.ResponseCode);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                    payload.Append(ParadigmStaticValue.ResponseTag1);
                    if (Convert.ToDecimal(objResponse.TransactionAmount) == 90 && objResponse.IsIxdaRaReq)
                        payload.Append("Partial Approved.");
                    else
                        payload.Append(objResponse.ApprovedOrDeclinedMessage);
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                }
                payload.Append(ParadigmStaticValue.ResponseTag2);//TransactionId    
                payload.Append(objResponse.TransactionID);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag3);//OrderNumber    
                payload.Append(objResponse.OrderNumber);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag4);//MerchantId    
                payload.Append(objResponse.MerchantID);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag5);//TerminalId    
                payload.Append(objResponse.TerminalID);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag6);//ApprovalCode    
                payload.Append(objResponse.AuthCode);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag7);//TransactionAmount   
                if (Convert.ToDecimal(objResponse.TransactionAmount) == 90 && objResponse.IsIxdaRaReq)
                    payload.Append("50.00");
                else
                {
                    // Otherwise the amount comes from the reply's own field, not the request:
                    // ConvertAmountToDouble treats the last two digits as cents, so 000000001050
                    // gives 10.5 before FormatString2DecimalPlace is applied.
                    double transactionAmount = ConvertAmountToDouble(objFirstDataResponse.AmountOfTransaction);
                    payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, transactionAmount));
                }
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag8);//SystemTrace   
                payload.Append(objResponse.SystemTrace);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag9);//PreTaxAmount                
                // PreTaxAmount is the request's TransactionAmount plus NonTaxableAmount, so 20 and
                // 5 give 25.
                double preTaxAmount = 0.0;
                preTaxAmount = objResponse.TransactionAmount;

                if (!object.Equals(objResponse.NonTaxableAmount, null))
                    preTaxAmount += objResponse.NonTaxableAmount;

                payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, preTaxAmount));
                payload.Append(ParadigmStaticValue.splitand.ToString());

                // The flag is set to true, so SaleTax and MuncipalTax carry the model's amounts.
                bool isApprovedTransaction = true;

                payload.Append(ParadigmStaticValue.ResponseTag10);//SaleTax 
                payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, isApprovedTransaction ? objResponse.SalesTax : 0.00));
                payload.Append(ParadigmStaticValue.splitand.ToString());

                payload.Append(ParadigmStaticValue.ResponseTag11);//MuncipalTax   
                payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, isApprovedTransaction ? objResponse.MuncipalTax : 0.00));
                payload.Append(ParadigmStaticValue.splitand.ToString());

                payload.Append(ParadigmStaticValue.ResponseTag12);//Total    
                payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag13);//TransactionIndicator    
                payload.Append(string.Empty);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag14);//CouponNmber    
                // The lotto number is prefixed with ControlPrint; without a lotto number this
                // field and ControlSignature below are both empty.
                payload.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlPrint + objResponse.IVULottoNumber);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag15);//AdditionalAmount   
                payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.AdditionalAmount));
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag16);//Address    
                payload.Append(objResponse.UserAddress);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag17);//Digits    
                payload.Append(objResponse.CardDigits);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag18);//ServerID    
                payload.Append(objResponse.ServerId);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag19);//CouponMsg    
                payload.Append(string.Empty);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag20);//CardTypeCode    
                // Cash payments report Cash; anything else reports the issuer code, which
                // HandleResponse may already have replaced with Debit.
                payload.Append((objResponse.PaymentMode == "Cash") ? "Cash" : objResponse.CardIssuer);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag21);//ServiceTax
                payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ServiceTaxAmount));
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag22);//ControlSignature    
                payload.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlSignature);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag23);//ReducedStateTaxIndicator   
                payload.Append("");
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag24);//FoodTransactionAmount    
                payload.Append("");
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag25);//EMVTagsData    
                // The EMV length is the byte count (hex characters divided by two) left-padded
                // with zeros to four digits and written in front of the data: 70 hex characters
                // give 0035, 300 give 0150. With no EMV data the prefix stays empty.
                int length = 0;
                string strLength = string.Empty;
                if (!string.IsNullOrEmpty(objFirstDataResponse.EMVData))
                {
                    length = objFirstDataResponse.EMVData.Length / 2;
                    if (length < 10)
                        strLength = ("000" + length.ToString());
                    else if (length < 100)
                        strLength = ("00" + length.ToString());
                    else if (length < 1000)
                        strLength = ("0" + length.ToString());
                    else
                        strLength = Convert.ToString(length);
                }

                // Reversals, refunds, chip fallback and magnetic-stripe transactions send an empty
                // EMV field even when the reply carried EMV data.
                if (objResponse.TransactionType == ParadigmStaticValue.CreditReversalRequest ||
                    objResponse.TransactionType == ParadigmStaticValue.CreditRefundRequest ||
                    objResponse.TransactionType == ParadigmStaticValue.DebitReversalRequest ||
                    objResponse.TransactionType == ParadigmStaticValue.DebitrefundRequest ||
                    objResponse.TransactionType == ParadigmStaticValue.CashReversalRequest ||
                    objResponse.TransactionType == ParadigmStaticValue.CashRefundRequest ||
                    objResponse.ChipType == ChipTypes.chip_fallback.ToString() ||
                    objResponse.ChipType == ChipTypes.mag_swipe.ToString()) //msr
                {
                    payload.Append("");
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                }
                else
                {
                    payload.Append(Convert.ToString(strLength + objFirstDataResponse.EMVData));
                    payload.Append(ParadigmStaticValue.splitand.ToString());
                }

                // Same field-63 extraction as in HandleResponse, so the Tables field carries the
                // same text as NetworkLabel.
                payload.Append(ParadigmStaticValue.ResponseTag26);//Tables    
                string bit63 = string.Empty;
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
                        bit63 = GenericHandler.ConvertHexToAscii(tablesResponse);
                    }
                    else
                    {
                        bit63 = "";
                    }
                }
                payload.Append(bit63);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag27);//PaymentAccountReferenceNumber    
                payload.Append("");
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag28);//ReducedStateTax
                // A negative ReducedStateTax, and likewise a negative FoodTransactionAmount below,
                // leaves its field empty; zero is still written as an amount.
                if (objResponse.ReducedStateTax >= 0)
                {
                    payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ReducedStateTax));
                }
                else
                {
                    payload.Append("");
                }
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag29);//FoodProgramAmount
                if (objResponse.FoodTransactionAmount >= 0)
                {
                    payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.FoodTransactionAmount));
                }
                else
                {
                    payload.Append("");
                }
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag30);//IVULoyalityID
                payload.Append(string.Empty);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag31);//IVULoyaltyID
                payload.Append(string.Empty);
                payload.Append(ParadigmStaticValue.splitand.ToString());

                payload.Append(ParadigmStaticValue.ResponseTag32);//AccountLastFourDigits
                payload.Append(string.Empty);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                payload.Append(ParadigmStaticValue.ResponseTag33);//HeaderToTrailerDigits
                payload.Append(string.Empty);
                payload.Append(ParadigmStaticValue.splitand.ToString());
                // The final field has no trailing separator, so the string ends with the surcharge
                // amount.
                payload.Append(ParadigmStaticValue.ResponseTag34);
                payload.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.SurchargeAmount));

                GenericHandler.CreateFunctionEndTrace("FormatResponse");

            }
            catch (Exception ex)
            { ErrorLogging.LogError(ex); }

            // After an exception the caller gets the fields appended so far, and no end trace is
            // written.
            return payload.ToString();
        }
        #endregion


        #region FillISO8583Response
        /// <summary>
        /// Returns null if any step throws; HandleResponse then fails on its first property access.
        /// </summary>
        private ISO8583Response FillISO8583Response(string responseText)
        {
            #region
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("responseText : ");
            inputPerameter.Append(responseText);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FillISO8583Response", inputPerameter.ToString());
            #endregion
            ISO8583Response objResponse = null;
            try
            {
                // Parse the response content and prepare array, whre array is a generic format type like ASCII 
                // and each elements like LL, Amount....is of differnet amount of length ( Varrible or fixed type.)
                XElement xmlDoc = XElement.Parse(responseText);
                // A missing Payload element throws here and the method returns null.
                string Data = xmlDoc.Descendants("Payload").FirstOrDefault().Value;
                // The bitmap and field parsing below read this joined output, never the raw
                // payload text.
                string FormatedPayloadData = FormatPayLoad(Data.ToString());
                // The first four characters are the message id and are kept out of the bitmap
                // search, so the bitmap must begin at the fifth character.
                string PayloadText = FormatedPayloadData.Substring(4);

                string hexPayLoad = GetBitmap(PayloadText);

                // Each bitmap hex digit becomes four bits, so 72... becomes 0111 0010..., giving
                // 64 or 128 characters in all.
                string data11 = hexPayLoad.Aggregate(new StringBuilder(),
                    (builder, c) => builder.Append(
                        Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, ParadigmStaticValue.Zero))).ToString();

                // The 1-based positions of set bits are the fields present: 0111 0010 gives fields
                // 2, 3, 4 and 7. Bit 1 only flags the secondary bitmap but is listed like any
                // other set bit.
                var index = from value in data11.ToArray()
                            select value;

                // Get int array of element presents
                int[] elementIndices = index.Select((val, indx) => new { val, indx })
                                 .Where(v => v.val.Equals('1'))
                                 .Select(i => i.indx + 1).ToArray();

                // Field data starts immediately after the 16 or 32 bitmap characters.
                string payLoadFieldsData = PayloadText.Substring(hexPayLoad.Length);

                // Message id and bitmap are set before SetResponseValues fills the field
                // properties from the remaining data.
                objResponse = new ISO8583Response
                {
                    ResponseMessageID = FormatedPayloadData.Substring(0, 4),
                    Bitmap = hexPayLoad
                };

                // Fill Elements data to appropriate fields
                objResponse = SetResponseValues(objResponse, elementIndices, payLoadFieldsData);

                GenericHandler.CreateFunctionEndTrace("FillISO8583Response");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
        #endregion


        #region SetResponseValues
        /// <summary>
        /// Walks the public properties of ISO8583Response. Each property whose name matches an
        /// Element property of Iso8583BitmapDefinition, with an ElementID in the present list, has
        /// its value cut from the front of the payload. Values are consumed in property order, so
        /// that order has to match the ascending field order of the message; properties without a
        /// definition or not present are left untouched.
        /// </summary>
        private ISO8583Response SetResponseValues(ISO8583Response objResponse, int[] elementIndices, string payload)
        {
            #region
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("objResponse : ");
            inputPerameter.Append(objResponse);
            inputPerameter.Append(Environment.NewLine);
            inputPerameter.Append("elementIndices : ");
            inputPerameter.Append(elementIndices);
            inputPerameter.Append(Environment.NewLine);
            inputPerameter.Append("payload : ");
            inputPerameter.Append(payload);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetResponseValues", inputPerameter.ToString());
            #endregion
            Iso8583BitmapDefinition objResponseBitmapDefinition = new Iso8583BitmapDefinition();
            try
            {
                PropertyInfo[] PropertyInfos = objResponse.GetType().GetProperties();
                foreach (PropertyInfo propertyInfo in PropertyInfos)
                {
                    PropertyInfo responseProperty = objResponseBitmapDefinition.GetType().GetProperty(propertyInfo.Name);
                    if (responseProperty != null)
                    {
                        // The Element gives the field's ElementID, LengthType, LengthMax,
                        // length-indicator size and Format.
                        Element elem = (Element)responseProperty.GetValue(objResponseBitmapDefinition);
                        if (elementIndices.Contains(elem.ElementID))
                        {
                            int valueLength = 0;
                            // Fixed fields round LengthMax up to an even number of characters, so
                            // 3 reads 4 and 6 reads 6; ASCII fields take two hex characters per
                            // character instead, so LengthMax 8 reads 16.
                            if (elem.LengthType == LengthType.Fixed)
                            {
                                if (elem.LengthMax % 2 == 0)
                                    valueLength = elem.LengthMax;
                                else
                                    valueLength = elem.LengthMax + 1;

                                if (elem.Format == FormatType.ASCII)
                                    valueLength = elem.LengthMax * 2;
                            }
                            else if (elem.LengthType == LengthType.Variable)
                            {
                                // The indicator spans LentghIndicator*2 characters, read as a
                                // decimal byte count after leading zeros are trimmed: with
                                // indicator size 2, the text 0012 means 12 bytes, so 24 characters
                                // are read after it.
                                int lentghIndicatorVal = elem.LentghIndicator * 2;
                                string strlength = payload.Substring(0, lentghIndicatorVal).TrimStart(ParadigmStaticValue.Zero);
                                if (!string.IsNullOrEmpty(strlength))
                                {
                                    valueLength = Convert.ToInt32(strlength) * 2;
                                    payload = payload.Substring(lentghIndicatorVal);
                                }
                            }

                            // ASCII-format values are converted from hex to text; other formats
                            // keep the raw characters. A value longer than the remaining payload
                            // makes Substring throw, and the catch returns the object filled up to
                            // that field.
                            string strValue = payload.Substring(0, valueLength);
                            if (elem.Format == FormatType.ASCII) strValue = GenericHandler.ConvertHexToAscii(strValue);

                            // The payload is shortened after each field, so the next field is
                            // always read from the front.
                            propertyInfo.SetValue(objResponse, strValue);
                            payload = payload.Substring(valueLength);

                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace("SetResponseValues");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
        #endregion


        #region FormatPayLoad
        /// <summary>
        /// Splits the raw text on the pipe constant. For each piece longer than two characters, the
        /// first two are kept as written and the rest goes through GenericHandler.ConvertToHex;
        /// shorter pieces stay whole. An empty input or an exception returns an empty string.
        /// </summary>
        private string FormatPayLoad(string Payload)
        {
            string methodname = MethodBase.GetCurrentMethod().Name;
            #region
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("Payload : ");
            inputPerameter.Append(Payload);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodname, inputPerameter.ToString());
            #endregion
            string message = string.Empty;
            try
            {
                // Each element of FD response has length prefix as its Length Indicator, so get pipe to get exact length.
                if (!string.IsNullOrEmpty(Payload))
                {
                    string[] data = Payload.Split(ParadigmStaticValue.pipe);
                    for (int i = 0; i < data.Length; i++)
                    {
                        string element = data[i].ToString();
                        if (element.Length > 2)
                        {
                            string elementData = element.Substring(2);
                            data[i] = element.Substring(0, 2) + GenericHandler.ConvertToHex(elementData);
                        }
                    }
                    // Joined with no separator, so the pipes vanish and later parsing sees one
                    // continuous string.
                    message = string.Join("", data);
                }
                GenericHandler.CreateFunctionEndTrace(methodname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return message;
        }
        #endregion


        #region GetBitmap
        /// <summary>
        /// Text shorter than the bitmap needs makes Substring throw, and the empty string returned
        /// leaves FillISO8583Response with no fields present.
        /// </summary>
        private string GetBitmap(string HexPayloadText)
        {
            string methodname = MethodBase.GetCurrentMethod().Name;
            #region
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("HexPayloadText : ");
            inputPerameter.Append(HexPayloadText);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodname, inputPerameter.ToString());
            #endregion
            string message = string.Empty;
            try
            {
                // Bitmap is of 8 bytes Length
                // So get Substring of 16 characters which is having Bitmap Hex Value 

                // Check secondary bitmap is present
                // If first element of Bitmap value after conversion to Binary is 0 means 
                // Secondary bitmap is not present
                string frstChr = HexPayloadText.Substring(0, 1);
                // The first digit as four bits starts with 1 for 8 to F, which selects 32
                // characters: 72... returns 16 characters and F2... returns 32.
                string firstElemBinaryValue = Convert.ToString(Convert.ToInt32(frstChr, 16), 2).PadLeft(4, ParadigmStaticValue.Zero);
                if (firstElemBinaryValue.StartsWith(Convert.ToString(ParadigmStaticValue.Zero)))
                    message = HexPayloadText.Substring(0, 16);
                else
                    message = HexPayloadText.Substring(0, 32);
                GenericHandler.CreateFunctionEndTrace(methodname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return message;
        }
        #endregion


        #region SetBit63TablesResponse
        /// <summary>
        /// Each entry starts with four decimal digits giving its byte count. Its first two bytes
        /// (four hex characters) are converted to ASCII as the table name, and the remaining hex
        /// characters are stored unconverted as the value. For example, 0005 followed by ten hex
        /// characters gives a name from the first four, a six-character value, and a move of 14
        /// characters.
        /// </summary>
        public static Dictionary<string, string> SetBit63TablesResponse(string bit63Data)
        {
            string methodname = MethodBase.GetCurrentMethod().Name;
            #region
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("bit63Data : ");
            inputPerameter.Append(bit63Data);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodname, inputPerameter.ToString());
            #endregion
            Dictionary<string, string> dicValues = new Dictionary<string, string>();
            try
            {
                string bit63 = bit63Data;
                // Each pass consumes four length digits plus the value, until no text remains.
                while (!string.IsNullOrEmpty(bit63))
                {

                    // An all-zero count leaves valueLength at 0, so the name read below throws and
                    // the catch ends the loop.
                    string getNext = bit63.Substring(0, 4).TrimStart(ParadigmStaticValue.Zero);
                    int valueLength = 0;
                    if (!string.IsNullOrEmpty(getNext))
                        valueLength = Convert.ToInt32(getNext) * 2;

                    string strValue = bit63.Substring(4, valueLength);
                    // A repeated table name makes Dictionary.Add throw, and the catch then returns
                    // the tables read before it, as it does for a truncated entry.
                    string tableValue = GenericHandler.ConvertHexToAscii(strValue.Substring(0, 4));

                    // Add Table name and Table data to Dictionary
                    dicValues.Add(tableValue, strValue.Substring(4));
                    bit63 = bit63.Substring(valueLength + 4);
                }
                GenericHandler.CreateFunctionEndTrace(methodname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return dicValues;
        }
        #endregion


        #region setTransactionStatus
        /// <summary>
        /// This method will return Response Description for current Response code
        /// </summary>
        /// <param name="responseCode">Iso8583 Response Code</param>
        /// <returns>Equivalent Paradigm Respinse Descriptions</returns>
        private string setTransactionStatus(string responseCode)
        {
            #region
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("responseCode : ");
            inputPerameter.Append(responseCode);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("setTransactionStatus", inputPerameter.ToString());
            #endregion
            string status = string.Empty;
            try
            {
                // The resource key is the FD_initial prefix followed by the response code, so code
                // 05 looks up the prefix plus 05. A code with no entry gets ResponseUndetermined,
                // and an exception returns an empty string.
                string responseLookUpKey = ParadigmStaticValue.FD_initial + responseCode;
                status = GenericHandler.GetResourceValue(responseLookUpKey);

                if (string.IsNullOrEmpty(status))
                    status = ParadigmStaticValue.ResponseUndetermined;

                GenericHandler.CreateFunctionEndTrace("setTransactionStatus");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return status;
        }
        #endregion

        #region UpdateTransactionResponse
        /// <summary>
        /// This method will update the Response to Database Table
        /// </summary>
        private int UpdateTransactionResponse(int transactionId, ISO8583Response objResponse)
        {
            #region
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("transactionId : ");
            inputPerameter.Append(transactionId);
            inputPerameter.Append(Environment.NewLine);
            inputPerameter.Append("objResponse : ");
            inputPerameter.Append(objResponse);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("UpdateTransactionResponse", inputPerameter.ToString());
            #endregion
            int respId = 0;
            try
            {

                using (EMVRetailParadigmDataContext objentities = new EMVRetailParadigmDataContext())
                {
                    // A 600-second timeout covers both the insert and the follow-up query.
                    objentities.Database.CommandTimeout = 600;
                    // Stores the parsed reply fields, not the merged model, under the given
                    // transaction id; the amount uses the implied two decimals, and AVSResponse
                    // takes the additional response data field.
                    TransactionResponse transactionResponse = new TransactionResponse()
                    {
                        TransactionID = transactionId,
                        ResponseType = objResponse.ResponseType,
                        ProcessingCode = objResponse.ProcessingCode,
                        AmountOfTransaction = ConvertAmountToDouble(objResponse.AmountOfTransaction),
                        TransmissionDateTime = objResponse.TransmissionDateTime,
                        SystemTrace = objResponse.SystemTrace,
                        NetworkIntId = objResponse.NetworkInternationId,
                        POSConditionCosde = objResponse.PosConditionCode,
                        MerchantSurcharge = objResponse.MerchantSurcharge,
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
                        DateLocalTransmission = objResponse.DateLocalTrans,

                    };

                    objentities.TransactionResponse.Add(transactionResponse);
                    objentities.SaveChanges();
                    // Reads the new row's id back by transaction id and system trace; with several
                    // matches the first returned is used, and 0 comes back when none matches or
                    // anything fails.
                    respId = (from r in objentities.TransactionResponse
                              where
                                  r.TransactionID == transactionId && r.SystemTrace == objResponse.SystemTrace
                              select r.ID).FirstOrDefault();
                    GenericHandler.CreateFunctionEndTrace("UpdateTransactionResponse");
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return respId;
        }
        #endregion


        /// <summary>
        /// Method to convert String Amount to Double Amount
        /// </summary>
        /// <param name="amount">String Amount</param>
        /// <returns>Double Amount</returns>
        private double ConvertAmountToDouble(string amount)
        {
            #region
            string methodname = MethodBase.GetCurrentMethod().Name;
            StringBuilder inputPerameter = new StringBuilder();
            inputPerameter.Append("amount : ");
            inputPerameter.Append(amount);
            inputPerameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodname, inputPerameter.ToString());
            #endregion
            double Amount = 0;
            try
            {
                // A decimal point goes before the last two characters, so 000000012345 becomes
                // 0000000123.45, that is 123.45. Null, empty or two-character input returns 0, so
                // 99 gives 0 rather than 0.99, and non-numeric text is logged and also gives 0.
                if (!string.IsNullOrEmpty(amount) && amount.Length > 2)
                    Amount = Convert.ToDouble(amount.Insert(amount.Length - 2, "."));
                else
                    return Amount;
                GenericHandler.CreateFunctionEndTrace(methodname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return Amount;
        }

        /// <summary>
        /// Method to mask a card number, leaving only the last four digits visible
        /// </summary>
        /// <param name="cardNumber">Card Number</param>
        /// <returns>Masked Card Number</returns>
        private static string MaskCardNumber(string cardNumber)
        {
            // Null and strings of four or fewer characters come back unchanged; longer ones keep
            // the last four, so 1234567890123456 becomes XXXXXXXXXXXX3456.
            if (string.IsNullOrEmpty(cardNumber) || cardNumber.Length <= 4)
                return cardNumber;
            return new string('X', cardNumber.Length - 4) + cardNumber.Substring(cardNumber.Length - 4);
        }


        #region "ResponseBinCheck"

        /// <summary>
        /// Uses the same tag constants and separator as FormatResponse, but ResponseTag2 to
        /// ResponseTag7 carry card number, card product, card indicator, debit network indicator,
        /// PIN-less indicator and bank name. ResponseType 1 reports code 1 with the lookup values;
        /// any other value reports code 2 and empty fields, echoing only the card number. No end
        /// trace is written.
        /// </summary>
        public string FormatGlobalBinResponse(GlobalBinResponse objGlobalBinResponse, GlobalBinRequest objGlobalBinRequest, int ResponseType)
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
                    // As in FormatResponse, the final field has no trailing separator.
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
                // A null request, or a null response when ResponseType is 1, stops the build, and
                // the fields appended so far are returned.
                ErrorLogging.LogError(ex);
            }
            return payload.ToString();
        }
        #endregion

    }
}
