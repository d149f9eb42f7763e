/*
 * Converts a host reply, an XML document whose Payload element carries an ISO 8583 message, into a
 * TransactionResponseModel, stores it and renders it as a tagged, separator-delimited string for
 * the caller. HandleResponse and HandleResponseAuthCapture both parse the payload through
 * FillISO8583Response, which hex-encodes it with FormatPayLoad, sizes the bitmap with GetBitmap
 * and slices element values with SetResponseValues. They then enrich the model from the request
 * entities, BIN lookups and the database, pass it to GenerateLotoUpdateTransaction, save the ISO
 * fields with UpdateTransactionResponse and build the output with FormatResponse. Every method
 * logs and swallows its own exceptions, returning an empty or default value instead.
 */
namespace PelbeTo.Business
{
    using ECommerce.Entities;
    using PelbeTo.Entities;
    using PelbeTo.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using EMVRetail.Business;
    using WCFGlobalBinAPI.BL;
    using WCFGlobalBinAPI.Model;
    using ChipTypes = ParadigmGateway.Utility.ChipTypes;
    using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;
    using ISO8583Response = ParadigmGateway.Entities.ISO8583Response;
    using Iso8583BitmapDefinition = ParadigmGateway.Entities.Iso8583BitmapDefinition;
    using Element = ParadigmGateway.Entities.Element;
    using FormatType = ParadigmGateway.Utility.FormatType;
    using LengthType = ParadigmGateway.Utility.LengthType;

    
    /// <summary>
    /// All response handling logic resides here
    /// </summary>
    public class ResponseHandler
    {
        /// <summary>
        /// Handles a host reply for the sale-type flow and returns the string built by
        /// FormatResponse. Returns an empty string when the Payload text is empty, or when any step
        /// before formatting throws. Because formattedResponse is assigned before the e-mail step,
        /// a failure while sending the high-ticket e-mail still returns the formatted response. The
        /// request entity objTransactionEntities is modified in place: its CardType can be forced
        /// to Debit.
        /// </summary>
        public string HandleResponse(int userId, Iso8583TransactionEntities objTransactionEntities, string responseText)
        {
            // Every method here starts with the same tracing preamble: the method name and a dump
            // of the arguments go to CreateFunctionStartTrace. The matching end trace is written
            // only when the try block runs to its end, so early returns and caught exceptions
            // leave a start trace without an end trace.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("userId : ");
            sbFunctionArgValues.Append(userId);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            sbFunctionArgValues.Append("objTransactionEntities : ");
            sbFunctionArgValues.Append(objTransactionEntities);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            sbFunctionArgValues.Append("responseText : ");
            sbFunctionArgValues.Append(responseText);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            // Stays empty unless FormatResponse completes, so every early exit and every exception
            // before formatting yields an empty string to the caller.
            String formattedResponse = string.Empty;


            // 1. Create ISO8583Response object to hold the response values
            ISO8583Response objFirstDataResponse = new ISO8583Response();
            // Both objects are only used for the global BIN detail lookup further down, which runs
            // only when a PAN could be derived from the request.
            GlobalBinResp response = new GlobalBinResp();
            GlobalBinBL objGlobalBinBL = new GlobalBinBL();

            try
            {

                // Descendants searches the whole tree, so the first element named Payload at any
                // depth is used. If there is no Payload element, FirstOrDefault yields null and
                // reading Value throws; the catch below logs this and the method returns an empty
                // string.
                var xElement = XElement.Parse(responseText);
                var payLoad = xElement.Descendants("Payload").FirstOrDefault().Value;

                if (string.IsNullOrEmpty(payLoad))
                {
                    return formattedResponse;
                }

                string Network = string.Empty;

                // Parses the same XML a second time to obtain the ISO 8583 fields.
                // FillISO8583Response returns null when its own parsing fails, and the member
                // access that follows then throws into the catch of this method.
                objFirstDataResponse = FillISO8583Response(responseText);

                // When the host auth code is the literal 868686, the request's own auth code is
                // kept and the card type is forced to Debit. This must happen before the model is
                // built, because PaymentMode and the AdditionalAmount branch below both read
                // CardType.
                if (objFirstDataResponse.AuthIdentificationResponse == "868686")
                {
                    objFirstDataResponse.AuthIdentificationResponse = objTransactionEntities.AuthIdentificationResponse;
                    objTransactionEntities.CardType = ParadigmGateway.Utility.CardType.Debit;

                }
                // Extracts the network label from bit 63. The data is split on the hex marker 4E4C
                // and only the text after the first marker is read. Its first six hex characters
                // encode three ASCII digits giving the label length in bytes; that many bytes,
                // twice as many hex characters, follow and are decoded to text. For example, a
                // length of 005 reads the next ten hex characters and yields a five-character
                // label.
                if (!string.IsNullOrEmpty(objFirstDataResponse.FDPrivateUsageData63))
                {
                    string resbit63 = string.Empty;

                    string Data = objFirstDataResponse.FDPrivateUsageData63;
                    string[] Res = Regex.Split(Data, "4E4C");

                    if (Res.Length > 1)
                    {
                        string tempResult = Res[1];
                        string tempHex = Res[1].Substring(0, 6);
                        int Length = Convert.ToInt32(GenericHandler.ConvertHexToAscii(tempHex));

                        resbit63 = tempResult.Substring(6, (Length * 2));
                        Network = GenericHandler.ConvertHexToAscii(resbit63);
                    }
                    else
                    {
                        Network = "";
                    }
                }

                // These values are copied onto the parsed ISO response because
                // UpdateTransactionResponse later persists ResponseType from this object rather
                // than from the model.
                objFirstDataResponse.ResponseType = objTransactionEntities.RequestMessageType;
                objFirstDataResponse.USissuerMID = objTransactionEntities.USissuerMID;
                objFirstDataResponse.USissuerTID = objTransactionEntities.USissuerTID;

                // 2. Set values in Response Entity
                TransactionResponseModel objResponse = new TransactionResponseModel
                {
                    //Response values from Host
                    ResponseCode = objFirstDataResponse.ResponseCode,
                    UserID = userId,
                    ApprovedOrDeclinedMessage = setTransactionStatus(objFirstDataResponse.ResponseCode),
                    AuthCode = objFirstDataResponse.AuthIdentificationResponse,
                    Date = objTransactionEntities.DateLocalTrans,
                    Time = objTransactionEntities.TimeLocalTransmission,
                    Host = ParadigmStaticValue.Host,

                    //Response values From Emv Retail                    
                    MerchantID = objTransactionEntities.MerchantId,
                    TerminalID = objTransactionEntities.TerminalId,
                    USissuerMID = objTransactionEntities.USissuerMID,
                    USissuerTID = objTransactionEntities.USissuerTID,
                    Total = Convert.ToDouble(objTransactionEntities.AmountOfTransaction),
                    SalesTax = objTransactionEntities.SalesTax,
                    MuncipalTax = objTransactionEntities.MunicipalTax,
                    SystemTrace = Convert.ToInt32(objFirstDataResponse.SystemTrace),
                    OrderNumber = objTransactionEntities.OrderNumber,

                    //Response values 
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
                    StateTaxPercent = objTransactionEntities.StateTaxPercent,
                    MuncipalTaxPercent = objTransactionEntities.MunicipalTaxPercent,
                    NonTaxableAmount = objTransactionEntities.NonTaxableAmount,
                    ServiceTaxAmount = objTransactionEntities.ServiceTaxAmount,
                    ServiceTaxPercent = objTransactionEntities.ServiceTaxPercent,
                    AVSResponse = objFirstDataResponse.AdditionalResponseData,
                    NetworkLabel = Network

                };

                #region Third Party Params
                // Card type comparison is done on the lower-cased enum names, because the request
                // uses the ParadigmGateway CardType enum while the constant comes from the
                // PelbeTo.Utility CardType enum. Credit cards take the cashback amount;
                // Convert.ToString returns an empty string only when CashbackAmount is null, which
                // then maps to 0.
                if (objTransactionEntities.CardType.ToString().ToLower().Equals(PelbeTo.Utility.CardType.Credit.ToString().ToLower()))
                    objResponse.AdditionalAmount = string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.CashbackAmount)) ? 0 : objTransactionEntities.CashbackAmount;

                // Debit cards take the additional amount from a string field instead; an empty
                // string maps to 0 and a non-numeric string throws into the catch. For card types
                // other than Credit or Debit, AdditionalAmount keeps its default.
                if (objTransactionEntities.CardType.ToString().ToLower().Equals(PelbeTo.Utility.CardType.Debit.ToString().ToLower()))
                    objResponse.AdditionalAmount = string.IsNullOrEmpty(objTransactionEntities.AdditionalAmount) ? 0 : Convert.ToDouble(objTransactionEntities.AdditionalAmount);

                #endregion


                #region get Card Issuer, Card Last Digits and Account Number
                // A keyed PAN is preferred over track 2 data. With a PAN, the PAN itself feeds
                // issuer detection and the expiry comes from CardExpirationDate; with only track
                // 2, the full track string feeds issuer detection and GetPanAndExpiryDate splits
                // out PAN and expiry. With neither present, all three values stay empty.
                string track2DataWithoutExpiryDate = string.Empty;
                string panWithoutExpiryDate = string.Empty;
                string expiryDate = string.Empty;
                if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                {
                    track2DataWithoutExpiryDate = Convert.ToString(objTransactionEntities.PrimaryAccountNumber.ToString()).Trim();
                    panWithoutExpiryDate = track2DataWithoutExpiryDate;
                    if (!string.IsNullOrEmpty(objTransactionEntities.CardExpirationDate))
                    {
                        expiryDate = Convert.ToString(objTransactionEntities.CardExpirationDate).Trim();
                    }
                }
                else if (!string.IsNullOrEmpty(objTransactionEntities.Track2Data))
                {
                    track2DataWithoutExpiryDate = Convert.ToString(objTransactionEntities.Track2Data.ToString()).Trim();
                    GenericHandler.GetPanAndExpiryDate(track2DataWithoutExpiryDate, out panWithoutExpiryDate, out expiryDate);
                }

                // Issuer and last digits are derived from track2DataWithoutExpiryDate, which holds
                // either the plain PAN or the whole track 2 string depending on the branch taken
                // above.
                objResponse.CardIssuer = GenericHandler.GetCardIssuer(track2DataWithoutExpiryDate);
                objResponse.CardDigits = GenericHandler.GetCardLastDigits(track2DataWithoutExpiryDate);
                objResponse.AccountNumber = panWithoutExpiryDate;
                objResponse.ExpiryDate = expiryDate;


                #endregion

                // The global BIN detail is only looked up when a PAN is known, and its nullable
                // card indicator and card product are copied only when they have a value, so the
                // model keeps its defaults otherwise.
                if (!string.IsNullOrEmpty(panWithoutExpiryDate))
                {
                        response = objGlobalBinBL.GetGlobalBinDetail(panWithoutExpiryDate);

                        if (response.DetailCardIndicator != null)
                        {
                            objResponse.DetailCardIndicator = response.DetailCardIndicator.Value;
                        }

                        if (response.DetailCardProduct != null)
                        {
                            objResponse.DetailCardProduct = response.DetailCardProduct.Value;
                        }
                }

                #region Loto Update
                // Lotto generation is enabled by default and turned off when either of the two
                // request flags is false.
                objResponse.AllowLotoGeneration = true;
                if (!Equals(objTransactionEntities.AllowLotoGeneration, null) && !objTransactionEntities.AllowLotoGeneration)
                    objResponse.AllowLotoGeneration = false;
                if (objTransactionEntities.IsAllowLotoGeneration == false)
                    objResponse.AllowLotoGeneration = false;


                // Device and EMV chip fields are copied unchanged from the request so they reach
                // the lotto update and the stored transaction.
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
                objResponse.DebitType = Convert.ToString(objTransactionEntities.DebitType);

                // Is3DSecure becomes true when either CAVV or UCAF holds non-blank text; when both
                // are blank it is left at its default.
                if (!string.IsNullOrWhiteSpace(objTransactionEntities.CAVV))
                {
                    if (objTransactionEntities.CAVV.Length > 0)
                        objResponse.Is3DSecure = true;
                    else
                        objResponse.Is3DSecure = false;
                }
                if (!string.IsNullOrWhiteSpace(objTransactionEntities.UCAF))
                {
                    if (objTransactionEntities.UCAF.Length > 0)
                        objResponse.Is3DSecure = true;
                    else
                        objResponse.Is3DSecure = false;
                }
                // These 3-D Secure values are copied first and may be overwritten further down:
                // CAVV by UCAF and XID by TransactionID3DS.
                objResponse.ECI = objTransactionEntities.ECI;
                objResponse.CAVV = objTransactionEntities.CAVV;
                objResponse.UCAF = objTransactionEntities.UCAF;
                objResponse.XID = objTransactionEntities.XID;
                objResponse.UCAFIndicator = objTransactionEntities.UCAFIndicator;
                // IsPANOnly arrives as a string and is parsed only when present; a non-numeric
                // value throws and ends the whole method through the catch.
                if (!string.IsNullOrEmpty(objTransactionEntities.IsPANOnly))
                    objResponse.ISPANOnly = Convert.ToInt32(objTransactionEntities.IsPANOnly);

                objResponse.EmployeeId = objTransactionEntities.EmployeeId;
                objResponse.SurchargeAmount = objTransactionEntities.SurchargeAmount;

                // Bit 63 is split into tables keyed by their id. The SD table holds entries made
                // of a two-character code, a three-digit decimal length and that many characters
                // of value. U2 replaces the account number and sets UpdatedPAN, U3 replaces the
                // expiry and sets UpdatedExpDate, U4 sets AccountStatus, and any other code is
                // skipped by its length. For example, U4001A sets AccountStatus to A and consumes
                // six characters.
                Dictionary<string, string> test = SetBit63TablesResponse(objFirstDataResponse.FDPrivateUsageData63);
                if (test.ContainsKey("SD"))
                {
                    // The SD table value is still hex text, so it is decoded with this class's own
                    // ConvertHexToASCII before the code, length and value entries are read.
                    string sd = ConvertHexToASCII(test["SD"]);
                    while (sd.Length > 0)
                    {
                        string code = sd.Substring(0, 2);
                        sd = sd.Remove(0, 2);
                        if (code == "U2")
                        {
                            int length = Convert.ToInt32(sd.Substring(0, 3));
                            sd = sd.Remove(0, 3);
                            objResponse.AccountNumber = sd.Substring(0, length);
                            objResponse.UpdatedPAN = sd.Substring(0, length);
                            sd = sd.Remove(0, length);
                        }
                        else if (code == "U3")
                        {
                            int length = Convert.ToInt32(sd.Substring(0, 3));
                            sd = sd.Remove(0, 3);
                            objResponse.ExpiryDate = sd.Substring(0, length);
                            objResponse.UpdatedExpDate = sd.Substring(0, length);
                            sd = sd.Remove(0, length);
                        }
                        else if (code == "U4")
                        {
                            int length = Convert.ToInt32(sd.Substring(0, 3));
                            sd = sd.Remove(0, 3);
                            objResponse.AccountStatus = sd.Substring(0, length);
                            sd = sd.Remove(0, length);
                        }
                        else
                        {
                            int length = Convert.ToInt32(sd.Substring(0, 3));
                            sd = sd.Remove(0, 3);
                            sd = sd.Remove(0, length);
                        }
                    }
                }
                #endregion

                // UCAF takes precedence over CAVV and TransactionID3DS over XID in the stored
                // model. These overrides come after Is3DSecure has already been decided.
                if (!string.IsNullOrEmpty(objTransactionEntities.UCAF))
                    objResponse.CAVV = objTransactionEntities.UCAF;
                if (!string.IsNullOrEmpty(objTransactionEntities.TransactionID3DS))
                    objResponse.XID = objTransactionEntities.TransactionID3DS;

                objResponse.ZipCode = objTransactionEntities.ZipCode;
                // The request's purchase identifier is carried to the model under the
                // Level2ReferanceNumber name.
                objResponse.Level2ReferanceNumber = objTransactionEntities.PurchaseIdentifier;

                // A debit card whose issuer could not be identified, reported as None, is shown
                // with the issuer text Debit instead.
                if (objResponse.CardIssuer == "None" && Convert.ToString(objTransactionEntities.CardType).ToUpper() == "DEBIT")
                {
                    objResponse.CardIssuer = "Debit";
                }

                // Chip data returned in ICCData is copied to EMVData, because FormatResponse and
                // UpdateTransactionResponse both read EMVData.
                if (!string.IsNullOrEmpty(objFirstDataResponse.ICCData))
                {
                    objFirstDataResponse.EMVData = objFirstDataResponse.ICCData;
                }

                // The country code comes from the BIN range procedure called with the first six
                // PAN digits, so a PAN shorter than six characters throws. It is only looked up
                // for a keyed PAN; with track 2 data only, CountryCode is set to empty, and when
                // no BIN range matches it is left unchanged.
                using (var db = new ECommerceEntities())
                {
                    if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                    {
                        var globalBin = db.usp_CheckGlobalBinRange(objTransactionEntities.PrimaryAccountNumber.Substring(0, 6)).FirstOrDefault();
                        if (globalBin != null)
                        {
                            objResponse.CountryCode = globalBin.countrycode;
                        }
                    }
                    else
                    {
                        objResponse.CountryCode = string.Empty;
                    }
                }

                //update transaction ot preLoad
                GenerateLotoUpdateTransaction objLottoUpdateTransaction = new GenerateLotoUpdateTransaction();
                // The lotto update returns the model that is used from here on. It runs before
                // UpdateTransactionResponse and FormatResponse because those read TransactionID
                // and IVULottoNumber from the model it returns.
                objResponse = objLottoUpdateTransaction.UpdateTransactionNAssignLotto(objResponse);

                // Writes the parsed ISO 8583 fields as a TransactionResponse row linked to the
                // model's TransactionID.
                int transactionResponseID = UpdateTransactionResponse(objResponse.TransactionID, objFirstDataResponse);

                // Formatting uses both objects: most fields come from the model, while the amount,
                // EMV data and bit 63 network label are read from the parsed ISO response.
                formattedResponse = FormatResponse(objResponse, objFirstDataResponse);

                #region Send Email
                // A notification e-mail is only considered for CreditSale and DebitSale whose
                // status text is exactly Transaction Approved., the text that setTransactionStatus
                // looked up from resources for the response code.
                if ((objResponse.TransactionType == "CreditSale" || objResponse.TransactionType == "DebitSale") && objResponse.ApprovedOrDeclinedMessage == "Transaction Approved.")
                {
                    var emailRequest = new ElvaDor.Utility.EmailRequest();
                    using (var db = new ECommerceEntities())
                    {
                        // Joins merchant transaction settings to basic merchant information on the
                        // merchant id, then to business details for the DBA name. ToList loads the
                        // whole join, and the match on the current user is made in memory
                        // afterwards.
                        var data = (from merchantTrans in db.MerchantTransaction
                                    join merchantBasicInfor in db.MerchantBasicInformation
                                    on merchantTrans.MerchantId equals merchantBasicInfor.ID
                                    select new
                                    {
                                        HighTicket = merchantTrans.HighestTicket,
                                        UserId = merchantBasicInfor.UserID,
                                        EmailId = merchantBasicInfor.EmailAddress,
                                        MerchantID = merchantBasicInfor.ID,
                                        CountryCode = merchantBasicInfor.Country
                                    }).Join(db.BusinessDetail, merchantTrans => merchantTrans.MerchantID, busiDetail => busiDetail.MerchantId,
                                    (merchantTrans, busiDetail) => new
                                    {
                                        MerchantName = busiDetail.DBAName,
                                        UserID = merchantTrans.UserId,
                                        HighTickt = merchantTrans.HighTicket,
                                        Email = merchantTrans.EmailId,
                                        Country = merchantTrans.CountryCode
                                    }).ToList();
                        var merchant = data.Where(x => x.UserID == objResponse.UserID).Select(x => new { x.HighTickt, x.Email, x.MerchantName, x.Country }).FirstOrDefault();
                        if (merchant != null)
                        {
                            // The e-mail goes out only when the merchant has a highest ticket set
                            // and the total is strictly above it. For example, with a highest
                            // ticket of 500, a total of 750.25 sends the e-mail while a total of
                            // exactly 500 does not.
                            if (merchant.HighTickt != null && objResponse.Total > (double)merchant.HighTickt)
                            {
                                emailRequest.Total = String.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total);
                                emailRequest.ToEmailId = merchant.Email;
                                emailRequest.MerchantDBAName = merchant.MerchantName;
                                emailRequest.CardNumber = objResponse.AccountNumber;
                                emailRequest.Country = merchant.Country;
                                // Two- and three-letter issuer codes are mapped to display names
                                // for the e-mail; any other code is passed through as it is.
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
                #endregion


                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the caller receives whatever
                // formattedResponse held at that moment.
                ErrorLogging.LogError(ex);
            }
            return formattedResponse;
        }

        /// <summary>
        /// Builds the reply as a fixed sequence of ResponseTag0 to ResponseTag31, each followed by
        /// its value and the splitand separator; only the last field has no trailing separator.
        /// Unused positions are still written with empty values, so every later tag keeps its
        /// place. If an exception is thrown, the partially built string is returned.
        /// </summary>
        public string FormatResponse(TransactionResponseModel objResponse, ISO8583Response objFirstDataResponse)
        {

            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("objResponse : ");
            sbFunctionArgValues.Append(objResponse);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            sbFunctionArgValues.Append("objFirstDataResponse : ");
            sbFunctionArgValues.Append(objFirstDataResponse);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            StringBuilder sbFormattedResponse = new StringBuilder();
            try
            {
                // Timeout reversal requests do not report the host response code; they show a
                // resource message under TransTimeOutMsg and a declined status. The comparison is
                // made on lower-cased enum names.
                if (objResponse.TransactionType.ToLower().Equals(MessageType.CreditTORRequest.ToString().ToLower()) ||
                    objResponse.TransactionType.ToLower().Equals(MessageType.DebitTORRequest.ToString().ToLower()))
                {
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag0);
                    sbFormattedResponse.Append(GenericHandler.GetResourceValue("TransTimeOutMsg"));
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag1);
                    sbFormattedResponse.Append(ParadigmStaticValue.TransactionDeclined);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                }
                else
                {
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag0);
                    sbFormattedResponse.Append(objResponse.ResponseCode);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag1);
                    sbFormattedResponse.Append(objResponse.ApprovedOrDeclinedMessage);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                }

                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag2);
                sbFormattedResponse.Append(objResponse.TransactionID);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag3);
                sbFormattedResponse.Append(objResponse.OrderNumber);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag4);
                sbFormattedResponse.Append(objResponse.MerchantID);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag5);
                sbFormattedResponse.Append(objResponse.TerminalID);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag6);
                sbFormattedResponse.Append(objResponse.AuthCode);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag7);
                // The host amount carries two implied decimals, so ConvertAmountToDouble turns
                // 000000001234 into 12.34 before it is formatted with two decimal places.
                double amount = ConvertAmountToDouble(objFirstDataResponse.AmountOfTransaction);
                sbFormattedResponse.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, amount));
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag8);
                sbFormattedResponse.Append(objResponse.SystemTrace);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag9);
                // The subtotal is the requested transaction amount plus the non-taxable amount;
                // for example, 10.00 and 2.50 give 12.50.
                double subTotal = 0;
                subTotal = objResponse.TransactionAmount;
                if (!Equals(objResponse.NonTaxableAmount, null))
                    subTotal = subTotal + objResponse.NonTaxableAmount;
                sbFormattedResponse.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, subTotal));
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                // isSaleClosable is always true here, so both tax fields always print the model's
                // sales and municipal tax.
                bool isSaleClosable = true;
                //Sales Tax
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag10);
                sbFormattedResponse.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, isSaleClosable ? objResponse.SalesTax : 0));
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                //Municipal Tax
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag11);
                sbFormattedResponse.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, isSaleClosable ? objResponse.MuncipalTax : 0));
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                //Amount
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag12);
                sbFormattedResponse.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                //Fuel Fee
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag13);
                sbFormattedResponse.Append(string.Empty);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                //Control Print
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag14);
                // The control print field is filled only when a lotto number was assigned, as the
                // ControlPrint prefix followed by that number; otherwise it is empty.
                sbFormattedResponse.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlPrint + objResponse.IVULottoNumber);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());


                //CashBack Amount
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag15);
                sbFormattedResponse.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.AdditionalAmount));
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                //Address
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag16);
                sbFormattedResponse.Append(objResponse.UserAddress);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                //Not In Used                
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag17);
                sbFormattedResponse.Append(string.Empty);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                //Not In Used               
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag18);
                sbFormattedResponse.Append(string.Empty);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                //Not In Used
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag19);
                sbFormattedResponse.Append(string.Empty);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                //Card Issuer
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag20);
                // Cash payments print Cash in the issuer field instead of the card issuer code.
                sbFormattedResponse.Append(objResponse.PaymentMode == "Cash" ? "Cash" : objResponse.CardIssuer);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                #region Bog Changes
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag21);
                sbFormattedResponse.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ServiceTaxAmount));
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                //Control Signatuture
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag22);
                // The control signature is printed under the same condition as the control print:
                // only when a lotto number exists.
                sbFormattedResponse.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlSignature);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag23);
                sbFormattedResponse.Append("");
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag24);
                sbFormattedResponse.Append("");
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                // EMVDATA
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag25);

                // The EMV field is prefixed with its length in bytes, which is half the hex
                // character count, zero-padded to four digits. For example, 190 hex characters
                // give 95 bytes and the prefix 0095. Lengths of 1000 bytes or more are written
                // without padding, and empty EMV data leaves the prefix empty.
                int l = 0;
                string strlen = string.Empty;
                if (!string.IsNullOrEmpty(objFirstDataResponse.EMVData))
                {
                    l = objFirstDataResponse.EMVData.Length / 2;
                    if (l < 10)
                        strlen = "000" + l.ToString();
                    else if (l < 100)
                        strlen = "00" + l.ToString();
                    else if (l < 1000)
                        strlen = "0" + l.ToString();
                    else
                        strlen = Convert.ToString(l);
                }

                // Reversals, refunds, chip fallback and magnetic swipe transactions always get an
                // empty EMV field, whatever EMVData holds.
                if (objResponse.TransactionType == ParadigmStaticValue.CreditReversalRequest || objResponse.TransactionType == ParadigmStaticValue.CreditRefundRequest ||
                    objResponse.TransactionType == ParadigmStaticValue.DebitReversalRequest || objResponse.TransactionType == ParadigmStaticValue.DebitrefundRequest ||
                    objResponse.TransactionType == ParadigmStaticValue.CashReversalRequest || objResponse.TransactionType == ParadigmStaticValue.CashRefundRequest ||
                    objResponse.ChipType == ChipTypes.chip_fallback.ToString() ||
                    objResponse.ChipType == "mag_swipe")
                {
                    sbFormattedResponse.Append(""); sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                }
                else
                {
                    sbFormattedResponse.Append(Convert.ToString(strlen + objFirstDataResponse.EMVData));
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                }
                //NETWORK DATA
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag26);
                // The network label is extracted from bit 63 again, using the same marker and
                // length rules as the handlers, rather than read from the model's NetworkLabel.
                string Network = string.Empty;
                if (!string.IsNullOrEmpty(objFirstDataResponse.FDPrivateUsageData63))
                {
                    string res = string.Empty;

                    string Data = objFirstDataResponse.FDPrivateUsageData63;
                    string[] Res = Regex.Split(Data, "4E4C");
                    if (Res.Length > 1)
                    {
                        string tempResult = Res[1];
                        string tempHex = Res[1].Substring(0, 6);
                        int Length = Convert.ToInt32(GenericHandler.ConvertHexToAscii(tempHex));

                        res = tempResult.Substring(6, (Length * 2));
                        Network = GenericHandler.ConvertHexToAscii(res);
                    }
                    else
                    {
                        Network = "";
                    }
                }
                sbFormattedResponse.Append(Network);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                //Additional AVS Response
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag27);
                // The AVS field always carries its label, even when the AVS response itself is
                // empty.
                sbFormattedResponse.Append("AVS Response : " + objResponse.AVSResponse);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                //ADD AMT
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag28);
                sbFormattedResponse.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.SurchargeAmount));
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                //UPDT PAN
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag29);
                sbFormattedResponse.Append(objResponse.UpdatedPAN);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                //UPDT EXPDT
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag30);
                sbFormattedResponse.Append(objResponse.UpdatedExpDate);
                sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());

                //ACC STATUS
                sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag31);
                // The account status is the last field and is not followed by a separator.
                sbFormattedResponse.Append(objResponse.AccountStatus);


                #endregion
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return sbFormattedResponse.ToString();
        }
        /// <summary>
        /// Turns the Payload text into an ISO8583Response. The payload is hex-encoded, the first
        /// four characters become the message id, the bitmap after them is sized by GetBitmap and
        /// expanded to bits, and each set bit's one-based position names an element present in the
        /// data. SetResponseValues then slices those elements from the rest. Returns null if any
        /// step throws.
        /// </summary>
        private ISO8583Response FillISO8583Response(string responseText)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("responseText : ");
            sbFunctionArgValues.Append(responseText);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            ISO8583Response response = null;

            try
            {

                var xElement = XElement.Parse(responseText);
                var payLoad = xElement.Descendants("Payload").FirstOrDefault().Value;



                string formattedPayLoad = FormatPayLoad(payLoad.ToString());

                //IMP : Evaluate PayLoadBitmapHeader Value              
                string oPayLoadBitmap = formattedPayLoad.Substring(4);
                string con = GetBitmap(oPayLoadBitmap);

                //5:Evaluate Bitmap to it's corresponding binary value  
                var convertedValue = (con.Aggregate(new StringBuilder(), (builder, c) => builder.Append(Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, ParadigmStaticValue.Zero)))).ToString();

                //6:Evaluate number of elements for which values are available                          
                char[] bits = convertedValue.ToCharArray();
                // Collects the one-based positions of the 1 bits; for 01110010 these are 2, 3, 4
                // and 7, meaning those elements are present.
                int[] count = bits.Select((val, indx) => new { val, indx }).Where(v => v.val.Equals('1')).Select(i => i.indx + 1).ToArray();

                //7:Move(subtract) the bitmap data from the payload
                string oPayLoad = oPayLoadBitmap.Substring(con.Length);

                response = new ISO8583Response
                {
                    ResponseMessageID = formattedPayLoad.Substring(0, 4),
                    Bitmap = con
                };

                //Call function to segregate the data 
                response = SetResponseValues(response, count, oPayLoad);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }

            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return response;
        }
       
        /// <summary>
        /// Fills the response by reflection. For each property that also exists by name on
        /// Iso8583BitmapDefinition, the matching Element descriptor gives the element id, length
        /// type and format. If the id is in elementIndices, its data is cut from the front of the
        /// payload. Data is consumed in the order the properties are visited, so that order must
        /// match the order the elements appear in the payload. Returns the object as filled so far
        /// when an exception occurs.
        /// </summary>
        private ISO8583Response SetResponseValues(ISO8583Response objResponse, int[] elementIndices, string payload)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("objResponse : ");
            sbFunctionArgValues.Append(objResponse);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            sbFunctionArgValues.Append("elementIndices : ");
            sbFunctionArgValues.Append(elementIndices);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            sbFunctionArgValues.Append("payload : ");
            sbFunctionArgValues.Append(payload);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            Iso8583BitmapDefinition objIso8583Element = new Iso8583BitmapDefinition();
            try
            {

                PropertyInfo[] myProperties = objResponse.GetType().GetProperties();
                foreach (PropertyInfo prop in myProperties)
                {
                    PropertyInfo CheckElement = objIso8583Element.GetType().GetProperty(prop.Name);
                    if (CheckElement != null)
                    {
                        Element objEle = (Element)CheckElement.GetValue(objIso8583Element);

                        if (elementIndices.Contains(objEle.ElementID))
                        {
                            int len = 0;

                            //Get element length for both Fixed length elements and variable length elements
                            if (objEle.LengthType == LengthType.Fixed)
                            {
                                // Fixed-length elements of odd maximum length take one extra hex
                                // character, so a length of 3 consumes 4 characters. ASCII fixed
                                // elements instead consume twice their maximum length, because
                                // each character is two hex digits.
                                if (objEle.LengthMax % 2 == 0)
                                    len = objEle.LengthMax;
                                else
                                    len = objEle.LengthMax + 1;
                                if (objEle.Format == FormatType.ASCII)
                                    len = objEle.LengthMax * 2; //DE-39(Response Code) is ASCII type and doubles the length
                            }
                            //Get the length from the elements in variable length elements.
                            else if (objEle.LengthType == LengthType.Variable)
                            {
                                // Variable-length elements start with a length prefix of
                                // LentghIndicator bytes, twice as many hex characters. The prefix
                                // digits are read as a decimal byte count and doubled; for
                                // example, an indicator of 1 and a prefix of 12 consume the
                                // 2-character prefix and then 24 hex characters of data.
                                int ContainLength = objEle.LentghIndicator * 2;
                                string EleLen = payload.Substring(0, ContainLength).TrimStart(ParadigmStaticValue.Zero);
                                if (!string.IsNullOrEmpty(EleLen))
                                {
                                    len = Convert.ToInt32(EleLen) * 2;
                                    payload = payload.Substring(ContainLength);
                                }
                            }

                            //get element data from payload
                            string strPayLoadElementData = payload.Substring(0, len);

                            //if ASCII, convert and set to dataType of model entity
                            if (objEle.Format == FormatType.ASCII)
                                strPayLoadElementData = GenericHandler.ConvertHexToAscii(strPayLoadElementData);

                            //set result to model entity
                            prop.SetValue(objResponse, strPayLoadElementData);

                            //Move(subtract) the element data from the payload
                            payload = payload.Substring(len);
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
        /// <summary>
        /// Rebuilds the payload as one hex string. It is split on the pipe separator, and every
        /// piece longer than two characters keeps its first two characters as they are and has the
        /// rest hex-encoded by GenericHandler.ConvertToHex. Pieces of two characters or fewer are
        /// kept unchanged, and the pieces are joined without a separator. An empty or null payload
        /// returns an empty string.
        /// </summary>
        private string FormatPayLoad(string Payload)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("Payload : ");
            sbFunctionArgValues.Append(Payload);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            string formattedPayLoad = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(Payload))
                {
                    string[] pl = Payload.Split(ParadigmStaticValue.pipe);
                    for (int i = 0; i < pl.Length; i++)
                    {
                        string data = pl[i].ToString();

                        if (data.Length > 2)
                        {
                            string d = data.Substring(2);
                            pl[i] = data.Substring(0, 2) + GenericHandler.ConvertToHex(d);
                        }
                    }
                    formattedPayLoad = string.Join("", pl);
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return formattedPayLoad;
        }
        /// <summary>
        /// Decides the bitmap length from the high bit of the first hex digit. When that bit is 0,
        /// only a primary bitmap of 16 hex characters, 64 bits, is present; when it is 1, a
        /// secondary bitmap follows and 32 hex characters, 128 bits, are taken. For example, 7
        /// gives 0111 and 16 characters, while F gives 1111 and 32. An input that is too short
        /// throws and an empty string is returned.
        /// </summary>
        private string GetBitmap(string HexPayloadText)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("HexPayloadText : ");
            sbFunctionArgValues.Append(HexPayloadText);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            string tempBitmap = string.Empty;

            try
            {
                string headerBits = HexPayloadText.Substring(0, 1);
                string bitCounter = Convert.ToString(Convert.ToInt32(headerBits, 16), 2).PadLeft(4, ParadigmStaticValue.Zero);

                if (bitCounter.StartsWith(Convert.ToString(ParadigmStaticValue.Zero)))
                    tempBitmap = HexPayloadText.Substring(0, 16);
                else
                    tempBitmap = HexPayloadText.Substring(0, 32);


                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return tempBitmap;
        }
        /// <summary>
        /// Parses the Bit63 tables into a dictionary keyed by table id.
        /// </summary>
        /// <param name="bit63Data"></param>
        /// <returns></returns>
        public static Dictionary<string, string> SetBit63TablesResponse(string bit63Data)
        {
            // Each table starts with a four-digit decimal length in bytes, followed by that many
            // bytes as hex: the first two bytes are the ASCII table id and the rest is the table
            // data. For example, a length of 0005 takes ten hex characters, four for the id and
            // six for the data. Null or empty input returns an empty dictionary.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("bit63Data : ");
            sbFunctionArgValues.Append(bit63Data);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            Dictionary<string, string> bit63ElementList = new Dictionary<string, string>();
            try
            {

                string payload = bit63Data;
                while (!string.IsNullOrEmpty(payload))
                {
                    string contain = payload.Substring(0, 4).TrimStart(ParadigmStaticValue.Zero);
                    int lenContain = 0;
                    if (!string.IsNullOrEmpty(contain))
                        lenContain = Convert.ToInt32(contain) * 2;
                    string eleBit63 = payload.Substring(4, lenContain);
                    string id = GenericHandler.ConvertHexToAscii(eleBit63.Substring(0, 4));


                    // A repeated table id makes Add throw; the catch then returns only the tables
                    // parsed before it. A truncated table throws in the same way.
                    bit63ElementList.Add(id, eleBit63.Substring(4));

                    payload = payload.Substring((lenContain + 4));
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return bit63ElementList;
        }

        /// <summary>
        /// Looks up the status text under a resource key made of the FD_initial prefix followed by
        /// the response code, such as that prefix plus 00. A missing resource gives
        /// ResponseUndetermined, and an exception gives an empty string, which then also fails the
        /// exact Transaction Approved. check in HandleResponse.
        /// </summary>
        private string setTransactionStatus(string responseCode)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("responseCode : ");
            sbFunctionArgValues.Append(responseCode);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            string result = string.Empty;

            try
            {
                string code = ParadigmStaticValue.FD_initial + responseCode;
                result = GenericHandler.GetResourceValue(code);
                if (string.IsNullOrEmpty(result))
                    result = ParadigmStaticValue.ResponseUndetermined;
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return result;
        }

        /// <summary>
        /// Inserts one TransactionResponse row built from the parsed ISO fields, saves it and then
        /// queries for its id by transaction id and system trace. Returns 0 when the save or the
        /// query throws or when no row matches. The amount is stored with its two implied decimals
        /// applied.
        /// </summary>
        private int UpdateTransactionResponse(int transactionId, ISO8583Response objResponse)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("transactionId : ");
            sbFunctionArgValues.Append(transactionId);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            sbFunctionArgValues.Append("objResponse : ");
            sbFunctionArgValues.Append(objResponse);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            int id = 0;

            try
            {


                using (var db = new ECommerceEntities())
                {

                    //Update values in Response Table
                    TransactionResponse transInsert = new TransactionResponse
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
                    db.TransactionResponse.Add(transInsert);
                    db.SaveChanges();

                    id = db.TransactionResponse.Where(r => r.TransactionID == transactionId && r.SystemTrace == objResponse.SystemTrace).Select(t => t.ID).FirstOrDefault();

                    GenericHandler.CreateFunctionEndTrace(methodName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return id;
        }

        //Util functions 
        /// <summary>
        /// string amount to double
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        private double ConvertAmountToDouble(string amount)
        {
            // Inserts a decimal point before the last two digits: 12345 becomes 123.45. Strings of
            // two characters or fewer, and null or empty input, return 0 without the end trace; a
            // non-numeric string throws and also returns 0.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("amount : ");
            sbFunctionArgValues.Append(amount);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            double convertAmount = 0;

            try
            {
                if (!string.IsNullOrEmpty(amount) && amount.Length > 2)
                    convertAmount = Convert.ToDouble(amount.Insert(amount.Length - 2, "."));
                else
                    return convertAmount;

                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return convertAmount;
        }

        /// <summary>
        /// Builds the reply to a BIN lookup. A ResponseType of 1 writes status 1, Bin Range Found
        /// and the card product, indicator, debit network, PINless flag and bank name; any other
        /// value writes status 2, Bin Range Not Found and empty fields. Both layouts echo the card
        /// number under ResponseTag2 and end after ResponseTag7 without a trailing separator.
        /// </summary>
        public string FormatGlobalBinResponse(GlobalBinResponse objGlobalBinResponse, GlobalBinRequest objGlobalBinRequest, int ResponseType)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("objResponse : ");
            sbFunctionArgValues.Append(objGlobalBinResponse);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            sbFunctionArgValues.Append("ResponseType: ");
            sbFunctionArgValues.Append(ResponseType);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());


            StringBuilder sbFormattedResponse = new StringBuilder();
            try
            {
                if (ResponseType == 1)
                {
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag0);
                    sbFormattedResponse.Append("1");
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag1);
                    sbFormattedResponse.Append("Bin Range Found");
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag2);
                    sbFormattedResponse.Append(objGlobalBinRequest.CardNumber);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag3);
                    sbFormattedResponse.Append(objGlobalBinResponse.detailCardproduct);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag4);
                    sbFormattedResponse.Append(objGlobalBinResponse.detailCardIndicator);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag5);
                    sbFormattedResponse.Append(objGlobalBinResponse.DebitNetworkIndicator);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag6);
                    sbFormattedResponse.Append(objGlobalBinResponse.PINlessIndicator);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag7);
                    sbFormattedResponse.Append(objGlobalBinResponse.BankName);
                }
                else
                {
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag0);
                    sbFormattedResponse.Append("2");
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag1);
                    sbFormattedResponse.Append("Bin Range Not Found");
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag2);
                    sbFormattedResponse.Append(objGlobalBinRequest.CardNumber);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag3);
                    sbFormattedResponse.Append(string.Empty);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag4);
                    sbFormattedResponse.Append(string.Empty);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag5);
                    sbFormattedResponse.Append(string.Empty);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag6);
                    sbFormattedResponse.Append(string.Empty);
                    sbFormattedResponse.Append(ParadigmStaticValue.splitand.ToString());
                    sbFormattedResponse.Append(ParadigmStaticValue.ResponseTag7);
                    sbFormattedResponse.Append(string.Empty);

                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return sbFormattedResponse.ToString();
        }
        /// <summary>
        /// handle all responses
        /// </summary>
        public string HandleResponseAuthCapture(int userId, Iso8583TransactionEntities objTransactionEntities, string responseText, long AuthTxnId = 0,bool isAuthVoid=false,bool isCapture=false,bool isRefund=false)
        {
            // Handles replies for the auth, capture, void and refund flow. It follows the same
            // order as HandleResponse but adds an auth code fallback, issuer handling by
            // ActualCardType, the user's address and retrieval reference number, and passes
            // AuthTxnId and the three flags to UpdateTransactionNAssignLottoRest. It does not
            // parse the SD table, look up the country code or send the high-ticket e-mail.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArgValues = new StringBuilder();
            sbFunctionArgValues.Append("userId : ");
            sbFunctionArgValues.Append(userId);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            sbFunctionArgValues.Append("objTransactionEntities : ");
            sbFunctionArgValues.Append(objTransactionEntities);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            sbFunctionArgValues.Append("responseText : ");
            sbFunctionArgValues.Append(responseText);
            sbFunctionArgValues.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbFunctionArgValues.ToString());

            // Stays empty unless FormatResponse completes, which is what the caller receives on an
            // empty payload or an exception.
            String formattedResponse = string.Empty;


            // 1. Create ISO8583Response object to hold the response values
            ISO8583Response objFirstDataResponse = new ISO8583Response();
            GlobalBinResp response = new GlobalBinResp();
            GlobalBinBL objGlobalBinBL = new GlobalBinBL();
            try
            {
                // A missing Payload element throws here and is caught below, so the method returns
                // an empty string.
                var xElement = XElement.Parse(responseText);
                var payLoad = xElement.Descendants("Payload").FirstOrDefault().Value;
                if (string.IsNullOrEmpty(payLoad))
                {
                    return formattedResponse;
                }
                string Network = string.Empty;

                objFirstDataResponse = FillISO8583Response(responseText);

                // The same 868686 rule as in HandleResponse: the request's auth code is kept and
                // CardType is forced to Debit before the model is built.
                if (objFirstDataResponse.AuthIdentificationResponse == "868686")
                {
                    objFirstDataResponse.AuthIdentificationResponse = objTransactionEntities.AuthIdentificationResponse;
                    objTransactionEntities.CardType = ParadigmGateway.Utility.CardType.Debit;
                }

                // Network label extraction from bit 63 identical to HandleResponse: the text after
                // the first 4E4C marker, with a three-digit length in its first six hex
                // characters.
                if (!string.IsNullOrEmpty(objFirstDataResponse.FDPrivateUsageData63))
                {
                    string resbit63 = string.Empty;

                    string Data = objFirstDataResponse.FDPrivateUsageData63;
                    string[] Res = Regex.Split(Data, "4E4C");

                    if (Res.Length > 1)
                    {
                        string tempResult = Res[1];
                        string tempHex = Res[1].Substring(0, 6);
                        int Length = Convert.ToInt32(GenericHandler.ConvertHexToAscii(tempHex));

                        resbit63 = tempResult.Substring(6, (Length * 2));
                        Network = GenericHandler.ConvertHexToAscii(resbit63);
                    }
                    else
                    {
                        Network = "";
                    }
                }
                // Only ResponseType is copied onto the parsed ISO response in this flow; the
                // issuer MID and TID are not.
                objFirstDataResponse.ResponseType = objTransactionEntities.RequestMessageType;

                // 2. Set values in Response Entity
                TransactionResponseModel objResponse = new TransactionResponseModel
                {
                    //Response values from Host
                    ResponseCode = objFirstDataResponse.ResponseCode,
                    UserID = userId,
                    ApprovedOrDeclinedMessage = setTransactionStatus(objFirstDataResponse.ResponseCode),
                    AuthCode = objFirstDataResponse.AuthIdentificationResponse,
                    Date = objTransactionEntities.DateLocalTrans,
                    Time = objTransactionEntities.TimeLocalTransmission,
                    Host = ParadigmStaticValue.Host,

                    //Response values From Emv Retail                    
                    MerchantID = objTransactionEntities.MerchantId,
                    TerminalID = objTransactionEntities.TerminalId,
                    Total = Convert.ToDouble(objTransactionEntities.AmountOfTransaction),
                    SalesTax = objTransactionEntities.SalesTax,
                    MuncipalTax = objTransactionEntities.MunicipalTax,
                    SystemTrace = Convert.ToInt32(objFirstDataResponse.SystemTrace),
                    OrderNumber = objTransactionEntities.OrderNumber,

                    //Response values 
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
                    ReducedStateTax=objTransactionEntities.ReducedStateTax,
                    FoodTransactionAmount = objTransactionEntities.FoodTransactionAmount,
                    NetworkLabel = Network
                };

                // When the host returns no auth code, one is made from the system trace, prefixed
                // RV for credit reversals and RR for credit refunds; for example, a credit refund
                // with trace 123 gets RR123. It is copied back to the ISO response so the stored
                // row carries the same code.
                if (string.IsNullOrEmpty(objResponse.AuthCode))
                {
                    objResponse.AuthCode = (objResponse.TransactionType.Equals(MessageType.CreditReversalRequest.ToString()) ? "RV" : objResponse.TransactionType.Equals(MessageType.CreditRefundRequest.ToString()) ? "RR" : string.Empty) + Convert.ToString(objResponse.SystemTrace);
                    objFirstDataResponse.AuthIdentificationResponse = objResponse.AuthCode;
                }

                #region Third Party Params
                // Same card type rule as in HandleResponse: credit takes the cashback amount and
                // debit parses the additional amount string, both defaulting to 0.
                if (objTransactionEntities.CardType.ToString().ToLower().Equals(PelbeTo.Utility.CardType.Credit.ToString().ToLower()))
                    objResponse.AdditionalAmount = string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.CashbackAmount)) ? 0 : objTransactionEntities.CashbackAmount;

                if (objTransactionEntities.CardType.ToString().ToLower().Equals(PelbeTo.Utility.CardType.Debit.ToString().ToLower()))
                    objResponse.AdditionalAmount = string.IsNullOrEmpty(objTransactionEntities.AdditionalAmount) ? 0 : Convert.ToDouble(objTransactionEntities.AdditionalAmount);

                #endregion

                #region get Card Issuer, Card Last Digits and Account Number
                string track2DataWithoutExpiryDate = string.Empty;
                string panWithoutExpiryDate = string.Empty;
                string expiryDate = string.Empty;
                // A keyed PAN is preferred over track 2, as in HandleResponse, but here the expiry
                // is read without first checking that CardExpirationDate has a value.
                if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                {
                    track2DataWithoutExpiryDate = Convert.ToString(objTransactionEntities.PrimaryAccountNumber.ToString()).Trim();
                    panWithoutExpiryDate = track2DataWithoutExpiryDate;
                    expiryDate = Convert.ToString(objTransactionEntities.CardExpirationDate).Trim();
                }
                else if (!string.IsNullOrEmpty(objTransactionEntities.Track2Data))
                {
                    track2DataWithoutExpiryDate = Convert.ToString(objTransactionEntities.Track2Data.ToString()).Trim();
                    GenericHandler.GetPanAndExpiryDate(track2DataWithoutExpiryDate, out panWithoutExpiryDate, out expiryDate);
                }
                // An ActualCardType of debit, in any case, forces both issuer fields to DEBIT. Any
                // other non-empty type uses the detected issuer for both. When ActualCardType is
                // empty, ActualCardIssuer is left unset and CardIssuer falls back to the detected
                // issuer.
                var cardIssuer = GenericHandler.GetCardIssuer(track2DataWithoutExpiryDate);
                if (!string.IsNullOrEmpty(objTransactionEntities.ActualCardType))
                {
                    if (objTransactionEntities.ActualCardType.ToLower()=="debit")
                    {
                        objResponse.CardIssuer = "DEBIT";
                        objResponse.ActualCardIssuer = "DEBIT";
                    }
                    else
                    {
                        objResponse.CardIssuer = cardIssuer;
                        objResponse.ActualCardIssuer = GenericHandler.GetCardIssuer(track2DataWithoutExpiryDate);
                    }
                }
                if(string.IsNullOrEmpty(objResponse.CardIssuer) && !string.IsNullOrEmpty(cardIssuer))
                {
                    objResponse.CardIssuer = cardIssuer;
                }
                objResponse.CardDigits = GenericHandler.GetCardLastDigits(track2DataWithoutExpiryDate);
                objResponse.AccountNumber = panWithoutExpiryDate;
                objResponse.ExpiryDate = expiryDate;
                #endregion

                // The global BIN detail is fetched only for a known PAN, and only indicator and
                // product values that are present are copied.
                if (!string.IsNullOrEmpty(panWithoutExpiryDate))
                {
                    response = objGlobalBinBL.GetGlobalBinDetail(panWithoutExpiryDate);

                    if (response.DetailCardIndicator != null)
                    {
                        objResponse.DetailCardIndicator = response.DetailCardIndicator.Value;
                    }

                    if (response.DetailCardProduct != null)
                    {
                        objResponse.DetailCardProduct = response.DetailCardProduct.Value;
                    }
                }

                using (var db = new ECommerceEntities())
                {
                    // For the current user, the address is formatted as Address (Zip). The
                    // retrieval reference number is the user's stored value, or that value plus
                    // one when the system trace equals MaxsystemTrace.
                    var user = db.User.Where(x => x.UserId == userId).FirstOrDefault();
                    if (user != null)
                    {
                        string addr = Convert.ToString(user.Address) + " (" + Convert.ToString(user.MerchantZipCode) + ")";
                        objResponse.UserAddress = addr;
                        objResponse.RetrievalRefNo = Convert.ToString(Convert.ToInt32(objFirstDataResponse.SystemTrace).Equals(ParadigmStaticValue.MaxsystemTrace) ? user.RetrievalRefNo + 1 : user.RetrievalRefNo);
                    }
                }

                #region Loto Update
                objResponse.AllowLotoGeneration = true;
                // Because && binds tighter than ||, lotto generation is disabled when
                // IsAllowLotoGeneration is false, or when AllowLotoGeneration is non-null and
                // false.
                if (!Convert.ToBoolean(objTransactionEntities.IsAllowLotoGeneration) || !Equals(objTransactionEntities.AllowLotoGeneration, null) && !objTransactionEntities.AllowLotoGeneration)
                    objResponse.AllowLotoGeneration = false;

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
                objResponse.CAVV = objTransactionEntities.CAVV;
                objResponse.ECI = objTransactionEntities.ECI;
                objResponse.XID = objTransactionEntities.XID;

                // UCAF overrides CAVV and TransactionID3DS overrides XID, as in HandleResponse;
                // here the overrides come before Is3DSecure is decided, which reads the request
                // values and not the model.
                if (!string.IsNullOrEmpty(objTransactionEntities.UCAF))
                    objResponse.CAVV = objTransactionEntities.UCAF;
                if (!string.IsNullOrEmpty(objTransactionEntities.TransactionID3DS))
                    objResponse.XID = objTransactionEntities.TransactionID3DS;

                objResponse.ZipCode = objTransactionEntities.ZipCode;

                if (!string.IsNullOrWhiteSpace(objTransactionEntities.CAVV))
                {
                    if (objTransactionEntities.CAVV.Length > 0)
                        objResponse.Is3DSecure = true;
                    else
                        objResponse.Is3DSecure = false;
                }
                if (!string.IsNullOrWhiteSpace(objTransactionEntities.UCAF))
                {
                    if (objTransactionEntities.UCAF.Length > 0)
                        objResponse.Is3DSecure = true;
                    else
                        objResponse.Is3DSecure = false;
                }
                // ICCData is copied to EMVData so that the stored row and the formatted EMV field
                // pick it up.
                if (!string.IsNullOrEmpty(objFirstDataResponse.ICCData))
                {
                    objFirstDataResponse.EMVData = objFirstDataResponse.ICCData;
                }

                objResponse.EmployeeId = objTransactionEntities.EmployeeId;


                //update transaction ot preLoad
                GenerateLotoUpdateTransaction objLottoUpdateTransaction = new GenerateLotoUpdateTransaction();
                // The Rest variant of the lotto update receives the original auth transaction id
                // and the void, capture and refund flags, and its returned model replaces
                // objResponse before it is stored and formatted.
                objResponse = objLottoUpdateTransaction.UpdateTransactionNAssignLottoRest(objResponse, AuthTxnId,isAuthVoid,isCapture,isRefund);

                //save response read from Service, to TransactionResponse table,            
                int transactionResponseID = UpdateTransactionResponse(objResponse.TransactionID, objFirstDataResponse);

                // Formatting uses the same layout as the sale flow, so fields this flow never
                // sets, such as the updated PAN and account status, come out empty.
                formattedResponse = FormatResponse(objResponse, objFirstDataResponse);

                #endregion

                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return formattedResponse;
        }

        /// <summary>
        /// Decodes hex text two digits at a time into characters; for example, 4142 becomes AB.
        /// Used for the SD table of bit 63. Any parse error, including an odd-length input whose
        /// last pair is incomplete, writes the message to the console and returns an empty string
        /// instead of the partial text.
        /// </summary>
        public static string ConvertHexToASCII(string hexString)
        {
            try
            {
                string ascii = string.Empty;

                // The index steps by two because each character is encoded by one pair of hex
                // digits.
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    String hs = string.Empty;
                    hs = hexString.Substring(i, 2);
                    UInt64 decval = System.Convert.ToUInt64(hs, 16);
                    long myInt = Convert.ToInt64(hs, 16);
                    char character = Convert.ToChar(myInt);
                    ascii += character;
                }
                return ascii;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return string.Empty;
        }
    }

}
