/*
 * Turns a gateway XML reply that carries an ISO 8583 payload into the tag/value reply string sent
 * back to the caller, and records the outcome in the database. HandleResponse drives the path.
 * FillISO8583Response rebuilds the payload as one string with FormatPayLoad, sizes the bitmap with
 * GetBitmap and reads the flagged data elements with SetResponseValues. The decoded fields are
 * merged with the request entity into a TransactionResponseModel, saved through
 * UpdateTransactionResponse and rendered by FormatResponse. Amount strings with two implied
 * decimals pass through ConvertAmountToDouble. Methods catch and log their own exceptions and
 * return an empty or partial result instead of throwing. SetBit63TablesResponse and
 * FormatGlobalBinResponse are not part of that path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using ElvaDor.Utility;
using EMVRestaurant.Business;
using EMVRestaurant.Entities;
using WCFGlobalBinAPI.BL;
using WCFGlobalBinAPI.Model;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// The class has no fields, so an instance keeps no state between calls. Each database access
    /// opens and disposes its own EMVRestParadigmDataContext inside a using block.
    /// </summary>
    public class ResponseHandler
    {
        /// <summary>
        /// Returns the formatted reply, or an empty string when the Payload element is empty or
        /// when any step before FormatResponse throws. AuthTxnId and the three flags are only
        /// passed on to UpdateTransactionNAssignLotto. Writes happen in a fixed order: the
        /// transaction save and lotto assignment, then the response row, then the optional ticket
        /// detail row, then the optional high-ticket email. A failure late in the method can
        /// therefore leave the earlier rows written.
        /// </summary>
        public string HandleResponse(int userId, Iso8583TransactionEntities objTransactionEntities, string responseText, long AuthTxnId = 0, bool isAuthVoid = false, bool isCapture = false, bool isRefund = false)
        {
            // The end trace at the bottom of the try runs only when nothing throws. A start trace
            // without a matching end trace in the log marks a call that failed.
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

            // Stays empty unless FormatResponse is reached. If the outer catch fires after
            // formatting, for example because sending the email throws, this already-built string
            // is still returned.
            string strResult = string.Empty;
            // These are placeholders. objFirstDataResponse is replaced by the parsed host reply,
            // and globalBinResp is replaced only when a card number is known.
            ISO8583Response objFirstDataResponse = new ISO8583Response();
            GlobalBinResp globalBinResp = new GlobalBinResp();
            GlobalBinBL globalBinBL = new GlobalBinBL();
            try
            {
                // Malformed XML throws here, and the outer catch turns that into an empty reply.
                XElement Root = XElement.Parse(responseText);
                // A reply with no Payload element fails on .Value and also ends in an empty reply.
                // An empty Payload returns early, before anything is written to the database.
                string Payload = Root.Descendants("Payload").FirstOrDefault().Value;
                if (string.IsNullOrEmpty(Payload)) strResult = string.Empty;
                else
                {
                    // The same XML text is parsed again inside FillISO8583Response. That method
                    // returns null when its parse fails before the response object exists. The
                    // property reads below then throw, and the outer catch returns an empty
                    // string.
                    objFirstDataResponse = FillISO8583Response(responseText);
                    string strMerchantLabel = string.Empty;
                    if (!string.IsNullOrEmpty(objFirstDataResponse.FDPrivateUsageData63))
                    {
                        string data63 = objFirstDataResponse.FDPrivateUsageData63;
                        // Splits the element 63 hex text at a fixed marker sequence. Only the part
                        // after the first marker is used. When the marker is absent the network
                        // label stays empty.
                        string[] requiredData = Regex.Split(data63, "4E4C");
                        if (requiredData.Length > 1)
                        {
                            string toAscii = requiredData[1];
                            // The first 6 hex characters after the marker hold the label length as
                            // text. They are converted to ASCII and parsed as a decimal number,
                            // and the label follows from offset 6. For example, if they convert to
                            // "012", asciiLength is 12 and the next 24 hex characters become a
                            // 12-character label.
                            string lengthData = requiredData[1].Substring(0, 6);
                            int asciiLength = Convert.ToInt32(GenericHandler.ConvertHexToAscii(lengthData));
                            strMerchantLabel = GenericHandler.ConvertHexToAscii(toAscii.Substring(6, asciiLength * 2));
                        }
                        else
                        {
                            strMerchantLabel = "";
                        }
                    }

                    // The request message type is stored on the host reply, so the response row
                    // saved later records which kind of request it answers.
                    objFirstDataResponse.ResponseType = objTransactionEntities.RequestMessageType;
                    // The issuer MID and TID are copied only when both are non-null. Having just
                    // one of them leaves both unset on the host reply object.
                    if (!object.Equals(objTransactionEntities.USissuerMID, null) && !object.Equals(objTransactionEntities.USissuerTID, null))
                    {
                        objFirstDataResponse.USissuerMID = objTransactionEntities.USissuerMID;
                        objFirstDataResponse.USissuerTID = objTransactionEntities.USissuerTID;
                    }
                    // The status text comes from setTransactionStatus, keyed by the host response
                    // code. SystemTrace is Convert.ToInt32 of the host trace string: a null trace
                    // gives 0, and a non-numeric one throws, which yields an empty reply. Total
                    // and TransactionAmount are converted from the request's amount fields.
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

                    // When the host returns no approval code, one is built from a type prefix plus
                    // the system trace. A refund with trace 1234 gets "RR1234", and a reversal
                    // gets "RV1234". Any other type gets just "1234".
                    if (string.IsNullOrEmpty(objResponse.AuthCode))
                    {
                        objResponse.AuthCode = ((objResponse.TransactionType.Equals(MessageType.CreditReversalRequest.ToString()) ? "RV" :
              (objResponse.TransactionType.Equals(MessageType.CreditRefundRequest.ToString()) ? "RR" : "")) + (Convert.ToString(objResponse.SystemTrace)));
                        // The built code is copied back so that the response row saved by
                        // UpdateTransactionResponse carries the same code as the reply.
                        objFirstDataResponse.AuthIdentificationResponse = objResponse.AuthCode;
                    }
                    // Card type is compared case-insensitively by lowering both sides. Credit
                    // takes CashbackAmount, with a null value giving 0. Any card type other than
                    // credit or debit leaves AdditionalAmount at its default.
                    if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        objResponse.AdditionalAmount = string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.CashbackAmount)) ? 0 : objTransactionEntities.CashbackAmount;

                    // Debit parses the string AdditionalAmount, where empty gives 0. A non-numeric
                    // string throws, and the outer catch returns an empty reply.
                    if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        objResponse.AdditionalAmount = string.IsNullOrEmpty(objTransactionEntities.AdditionalAmount) ? 0 : Convert.ToDouble(objTransactionEntities.AdditionalAmount);
                                       
                    // Get BIN from track2data and Denote Card Type 
                    string cardNo = string.Empty;
                    string expDate = string.Empty;
                    // The keyed account number takes precedence over track 2 data. With neither
                    // present, cardNo stays empty: the issuer lookup gets an empty string, and the
                    // BIN lookup below is skipped.
                    if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                    {
                        cardNo = Convert.ToString(objTransactionEntities.PrimaryAccountNumber).Trim();
                        expDate = Convert.ToString(objTransactionEntities.CardExpirationDate).Trim();
                    }
                    else if (!string.IsNullOrEmpty(objTransactionEntities.Track2Data))
                    {
                        cardNo = Convert.ToString(objTransactionEntities.Track2Data).Trim();
                        // The out parameters replace both cardNo and expDate with what
                        // GetPanAndExpiryDate extracts from the trimmed track data.
                        GenericHandler.GetPanAndExpiryDate(Convert.ToString(objTransactionEntities.Track2Data).Trim(), out cardNo, out expDate);
                    }
                    string cardIssuer = GenericHandler.GetCardIssuer(cardNo);
                    
                    // An ActualCardType of "debit", in any letter case, forces both issuer fields
                    // to "DEBIT". Any other non-empty value uses the issuer derived from the card
                    // number. When ActualCardType is empty, only CardIssuer is filled, by the
                    // check below.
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
                    
                    // The full account number is kept on the model. It is what MaskCardNumber
                    // masks for the high-ticket email, while CardDigits feeds tag 17 of the reply.
                    objResponse.CardDigits = GenericHandler.GetCardLastDigits(cardNo);
                    objResponse.AccountNumber = cardNo;
                    objResponse.ExpiryDate = expDate;

                    // The BIN lookup needs a card number. Only detail values the lookup actually
                    // returns are copied, so missing details keep the model's defaults.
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

                    objResponse.UserModel = objTransactionEntities.UserModel;
                    // The first user model supplies the reply address as "Address (Zip)", for
                    // example "12 Main St (00901)". A null or empty UserModel list makes this
                    // throw, and the outer catch returns an empty reply.
                    UserModel userModel = objResponse.UserModel.FirstOrDefault();
                    string strUserAddress = Convert.ToString(userModel.Address) + " (" + Convert.ToString(userModel.MerchantZipCode) + ")";
                    objResponse.UserAddress = strUserAddress;

                    // When the host trace equals ParadigmStaticValue.MaxsystemTrace, the stored
                    // retrieval reference is advanced by one. A stored value of 500 becomes "501"
                    // in that case and stays "500" otherwise.
                    objResponse.RetrievalRefNo = Convert.ToString((Convert.ToInt32(objFirstDataResponse.SystemTrace).Equals(ParadigmStaticValue.MaxsystemTrace)) ? (userModel.RetrievalRefNo + 1) : userModel.RetrievalRefNo);

                    // Lotto generation defaults to allowed. It is switched off when
                    // IsAllowLotoGeneration is true or when AllowLotoGeneration is explicitly
                    // false. A null AllowLotoGeneration leaves the default in place.
                    objResponse.AllowLotoGeneration = true;
                    if ((objTransactionEntities.IsAllowLotoGeneration) || (!object.Equals(objTransactionEntities.AllowLotoGeneration, null) && !objTransactionEntities.AllowLotoGeneration)) objResponse.AllowLotoGeneration = false;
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
                    // The request's ICC data is stored on the model only in encrypted form,
                    // through EncryptManager. Empty ICC data leaves the property unset.
                    if (!string.IsNullOrEmpty(objTransactionEntities.ICCData))
                    {
                        objResponse.ICCData = EncryptManager.Encrypt(objTransactionEntities.ICCData);
                    }
                    objResponse.ReducedStateTax = objTransactionEntities.ReducedStateTax;
                    objResponse.FoodTransactionAmount = objTransactionEntities.FoodTransactionAmount;
                    objResponse.SurchargeAmount = objTransactionEntities.SurchargeAmount;
                    // EMV data returned by the host wins. The request's EMV data is used only when
                    // the host sent none. FormatResponse prints whichever ends up in EMVData.
                    if (!string.IsNullOrEmpty(objFirstDataResponse.ICCData))
                    {
                        objFirstDataResponse.EMVData = objFirstDataResponse.ICCData;
                    }
                    if (string.IsNullOrEmpty(objFirstDataResponse.ICCData) && !string.IsNullOrEmpty(objTransactionEntities.EMVData))
                    {
                        objFirstDataResponse.EMVData = objTransactionEntities.EMVData;
                    }

                    GenerateLotoUpdateTransaction generateLotoUpdateTransaction = new GenerateLotoUpdateTransaction();

                    // The model returned here replaces objResponse. The TransactionID used by
                    // UpdateTransactionResponse, the ticket detail row and tag 2 of the reply is
                    // read from it, so this call must come before all three.
                    objResponse = generateLotoUpdateTransaction.UpdateTransactionNAssignLotto(objResponse, AuthTxnId, isAuthVoid, isCapture, isRefund);

                    // The returned row id is not used. A failure inside is logged there and does
                    // not stop the reply from being built.
                    UpdateTransactionResponse(objResponse.TransactionID, objFirstDataResponse);
                    // A RestSaleCompletion of 3 inserts a ticket detail row with the five
                    // non-taxable amounts. The inner try means a database failure is only logged.
                    // The NonTaxable fields are copied onto the model only after SaveChanges
                    // succeeds.
                    if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(3))
                    {
                        try
                        {
                            using (EMVRestParadigmDataContext objConnection = new EMVRestParadigmDataContext())
                            {
                                TicketDetail objTicketDetail = new TicketDetail();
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
                    // Copied before formatting because FormatResponse uses this flag, together
                    // with an amount of exactly 90, to override tags 0, 1 and 7.
                    objResponse.IsIxdaRaReq = objTransactionEntities.IsIxdaRaRequest;
                    // Create response text according to EMV Desktop 
                    strResult = FormatResponse(objResponse, objFirstDataResponse);

                    // Only CreditSale and DebitSale replies can trigger the email, and only when
                    // their status text is exactly "Transaction Approved.". This ties the email to
                    // the resource text that setTransactionStatus returns for approved codes.
                    if ((objResponse.TransactionType == "CreditSale" || objResponse.TransactionType == "DebitSale") && objResponse.ApprovedOrDeclinedMessage == "Transaction Approved.")
                    {
                        EmailRequest emailRequest = new EmailRequest();
                        using (EMVRestParadigmDataContext objEMVRest = new EMVRestParadigmDataContext())
                        {
                            // Both joins are materialised with ToList, so every matching merchant
                            // row is loaded into memory before being filtered by the current
                            // UserID. Only the first match is used.
                            var joindata = objEMVRest.MerchantTransaction.Join(objEMVRest.MerchantBasicInformation
                            , merchantTrans => merchantTrans.MerchantId
                            , merchantBasicInfor => merchantBasicInfor.ID
                            , (merchantTrans, merchantBasicInfor) => new { HighTicket = merchantTrans.HighestTicket, UserId = merchantBasicInfor.UserID, EmailId = merchantBasicInfor.EmailAddress, MerchantID = merchantBasicInfor.ID, CountryCode = merchantBasicInfor.Country }).ToList();
                            var joindataTwo = objEMVRest.BusinessDetail.Join(joindata, merchantTrans => merchantTrans.MerchantId
                                , busiDetail => busiDetail.MerchantId
                                , (merchantTrans, busiDetail) => new { MerchantName = busiDetail.DBAName, UserID = busiDetail.UserID, HighTickt = busiDetail.HighTicket, Email = busiDetail.EmailId, Country = busiDetail.CountryCode }).ToList();
                            var EmailIdData = joindataTwo.Where(x => x.UserID == objResponse.UserID).Select(x => new { HighTickt = x.HighTickt, Email = x.Email, MerchantName = x.MerchantName, Country = x.Country }).FirstOrDefault();
                            if (EmailIdData != null)
                            {
                                // The email goes out only when Total is strictly above a non-null
                                // high-ticket limit. With a limit of 500, a total of 500.01 sends
                                // the email and a total of 500.00 does not.
                                if (EmailIdData.HighTickt != null && objResponse.Total > (double)EmailIdData.HighTickt)
                                {
                                    emailRequest.Total = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total);
                                    emailRequest.ToEmailId = EmailIdData.Email;
                                    emailRequest.MerchantDBAName = EmailIdData.MerchantName;
                                    emailRequest.CardNumber = MaskCardNumber(objResponse.AccountNumber);
                                    emailRequest.Country = EmailIdData.Country;
                                    // Four issuer codes are mapped to display names for the email.
                                    // Any other code, including "DEBIT", is passed through
                                    // unchanged.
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
                                    // If sending throws, the outer catch logs it and the
                                    // already-formatted reply is still returned, but the end trace
                                    // is skipped.
                                    Email.SendEmail(emailRequest);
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
        /// Builds the reply as a sequence of ParadigmStaticValue.ResponseTagN markers, each
        /// followed by a value and the splitand separator. The tags run 0 through 29 and then 34,
        /// and the last one has no trailing separator. Server and tip details are read from the
        /// database. If anything throws, the text built up to that point is returned.
        /// TransactionType must be non-null because it is lowered first.
        /// </summary>
        public string FormatResponse(TransactionResponseModel objResponse, ISO8583Response objFirstDataResponse)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("objResponse : ");
            strBldrParmeter.Append(objResponse);
            strBldrParmeter.Append(Environment.NewLine);
            strBldrParmeter.Append("objFirstDataResponse : ");
            strBldrParmeter.Append(objFirstDataResponse);
            strBldrParmeter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            StringBuilder strBldrResponseMessage = new StringBuilder();

            try
            {
                // The two TOR request types ignore the host response code. Tag 0 carries the
                // TransTimeOutMsg resource text and tag 1 the TransactionDeclined text.
                if (objResponse.TransactionType.ToLower().Equals(MessageType.CreditTORRequest.ToString().ToLower())
                    || objResponse.TransactionType.ToLower().Equals(MessageType.DebitTORRequest.ToString().ToLower()))
                {
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag0);
                    strBldrResponseMessage.Append(GenericHandler.GetResourceValue("TransTimeOutMsg"));
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag1);
                    strBldrResponseMessage.Append(ParadigmStaticValue.TransactionDeclined);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                }
                else
                {
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag0);
                    // When the transaction amount is exactly 90 and IsIxdaRaReq is set, tag 0
                    // becomes "10", tag 1 "Partial Approved." and tag 7 "50.00". The same
                    // condition is repeated in all three places, and the three must change
                    // together to stay consistent.
                    if (Convert.ToDecimal(objResponse.TransactionAmount) == 90 && objResponse.IsIxdaRaReq) strBldrResponseMessage.Append("10");                    
                    else strBldrResponseMessage.Append(objResponse.ResponseCode);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                    strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag1);
                    if (Convert.ToDecimal(objResponse.TransactionAmount) == 90 && objResponse.IsIxdaRaReq) strBldrResponseMessage.Append("Partial Approved.");
                    else strBldrResponseMessage.Append(objResponse.ApprovedOrDeclinedMessage);
                    strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                }

                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag2);
                strBldrResponseMessage.Append(objResponse.TransactionID);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag3);
                strBldrResponseMessage.Append(objResponse.OrderNumber);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag4);
                strBldrResponseMessage.Append(objResponse.MerchantID);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag5);
                strBldrResponseMessage.Append(objResponse.TerminalID);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag6);
                strBldrResponseMessage.Append(objResponse.AuthCode);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag7);
                if (Convert.ToDecimal(objResponse.TransactionAmount) == 90 && objResponse.IsIxdaRaReq)  strBldrResponseMessage.Append("50.00");
                else
                {
                    // Tag 7 is the amount the host echoed back, which has two implied decimals:
                    // "000000001250" becomes 12.50. Tag 9, by contrast, carries the amount from
                    // the request.
                    double amount = ConvertAmountToDouble(objFirstDataResponse.AmountOfTransaction);
                    strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, amount));
                }
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag8);
                strBldrResponseMessage.Append(objResponse.SystemTrace);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag9);
                strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.TransactionAmount));
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                bool isSalesTaxApply = true;

                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag10);                                           
                strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, (isSalesTaxApply ? objResponse.SalesTax : 0)));
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag11);
                strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, (isSalesTaxApply ? objResponse.MuncipalTax : 0)));
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag12);
                strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                // Tags 13, 18, 19, 25 and 26 are always sent empty. Each still occupies its slot
                // with a separator, so removing one changes the sequence of fields in the output.
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag13);
                strBldrResponseMessage.Append(string.Empty);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag14);
                // When a lotto number exists, it is prefixed with ParadigmStaticValue.ControlPrint
                // here, and tag 24 gets ControlSignature under the same condition. Without a
                // number, both tags are empty.
                strBldrResponseMessage.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlPrint + objResponse.IVULottoNumber);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag15);
                strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.AdditionalAmount));
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag16);
                strBldrResponseMessage.Append(objResponse.UserAddress);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag17);
                strBldrResponseMessage.Append(objResponse.CardDigits);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag18);
                strBldrResponseMessage.Append(string.Empty);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag19);
                strBldrResponseMessage.Append(string.Empty);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag20);
                // Cash payments report "Cash" in tag 20. Every other payment mode reports the card
                // issuer code set in HandleResponse.
                strBldrResponseMessage.Append((objResponse.PaymentMode == "Cash") ? "Cash" : objResponse.CardIssuer);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                UnadjustedServerDetail objUnadjustedServerDetail = null;
                ServerTransactionDetail objServerTransactionDetail = null;
                bool isRefund = false;
                using (EMVRestParadigmDataContext objConnection = new EMVRestParadigmDataContext())
                {
                    // These two lists split transaction types into sales and refunds or reversals.
                    // Both queries below match on the same user and system trace, so a refund
                    // finds its original sale through the shared trace.
                    List<string> trantype = new List<string>() { MessageType.CreditSale.ToString(), MessageType.CreditCashback.ToString(), MessageType.DebitSale.ToString(), MessageType.ReferralSale.ToString(), MessageType.Cash.ToString() };
                    List<string> trantypeforReversalRefund = new List<string>() { MessageType.CreditRefundRequest.ToString(), MessageType.CreditReversalRequest.ToString(), MessageType.DebitrefundRequest.ToString(), MessageType.DebitReversalRequest.ToString(), MessageType.CashRefundRequest.ToString(), MessageType.CashReversalRequest.ToString() };
                    // Takes the newest sale-type transaction with this user and trace. Its server
                    // detail is looked up first, and the unadjusted server detail only when no
                    // server detail row exists.
                    TransactionInfo transactionInfoforrefund = objConnection.TransactionInfo.Where(p => p.UserId == objResponse.UserID && (p.SystemTrace == objResponse.SystemTrace) && trantype.Contains(p.TransactionType)).OrderByDescending(p=>p.TransactionDateTime).FirstOrDefault();
                    if (transactionInfoforrefund != null)
                    {
                        objServerTransactionDetail = objConnection.ServerTransactionDetail.Where(x => x.TransactionId == transactionInfoforrefund.TransactionID).FirstOrDefault();
                        if (objServerTransactionDetail == null)
                        {
                            objUnadjustedServerDetail = objConnection.UnadjustedServerDetail.Where(p => p.TransactionId == transactionInfoforrefund.TransactionID).FirstOrDefault();
                        }
                    }
                    // Counts refund or reversal rows with the same user and trace. A count above
                    // zero switches tag 22 to the computed tip value below.
                    var transrefundcount = objConnection.TransactionInfo.Where(p => p.UserId == objResponse.UserID && (p.SystemTrace == objResponse.SystemTrace) && trantypeforReversalRefund.Contains(p.TransactionType)).OrderByDescending(p => p.TransactionDateTime).Select(x=>x.TransactionType).ToList().Count();
                    isRefund = transrefundcount > 0 ? true : false;
                }

                // If amount plus sales, reduced state, municipal and service taxes, formatted,
                // equals the formatted Total, the tip is the stored server tip or "NA". Otherwise
                // the formatted zero is used. For example, 10 + 0.70 + 0 + 0.10 + 0 matching a
                // Total of 10.80 takes the stored tip. Comparing formatted strings avoids rounding
                // noise in the doubles.
                string strTipAmount = (string.Format(ParadigmStaticValue.FormatString2DecimalPlace, (objResponse.TransactionAmount + objResponse.SalesTax + Convert.ToDouble(objResponse.ReducedStateTax) + objResponse.MuncipalTax + objResponse.ServiceTaxAmount)) == string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total)) ? ((objServerTransactionDetail != null && objServerTransactionDetail.TipAmount != null) ? string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objServerTransactionDetail.TipAmount) : "NA") : string.Format(ParadigmStaticValue.FormatString2DecimalPlace, 0);
                string strServerId = string.Empty;

                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag21);
                // The server id falls back from the server detail to the unadjusted detail, and
                // then to "NA". A stored id of "9999" is also reported as "NA".
                strServerId = (objServerTransactionDetail != null && objServerTransactionDetail.ServerId != null) ? Convert.ToString(objServerTransactionDetail.ServerId) : "NA";
                if (strServerId == "NA")
                {
                    strServerId = (objUnadjustedServerDetail != null && objUnadjustedServerDetail.ServerId != null) ? Convert.ToString(objUnadjustedServerDetail.ServerId) : "NA";
                }
                if (strServerId == "9999")
                {
                    strServerId = "NA";
                }
                strBldrResponseMessage.Append(strServerId);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag22);
                // Refund and reversal replies use the computed tip. Other replies report the
                // stored server tip, or "NA" when none is recorded.
                if (isRefund)
                    strBldrResponseMessage.Append(strTipAmount);
                else
                    strBldrResponseMessage.Append((objServerTransactionDetail != null && objServerTransactionDetail.TipAmount != null) ? string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objServerTransactionDetail.TipAmount) : "NA");
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag23);
                strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ServiceTaxAmount));
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag24);
                strBldrResponseMessage.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlSignature);
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag25);
                strBldrResponseMessage.Append("");
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag26);
                strBldrResponseMessage.Append("");
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag27);
                int emvDataLength = 0;
                string hexEmvdataLength = string.Empty;
                // The EMV length prefix counts bytes, meaning hex characters divided by 2, written
                // in decimal and zero-padded to four digits. For example, 160 hex characters give
                // "0080". Lengths of 1000 or more are written unpadded, and empty EMV data gives
                // no prefix at all.
                if (!string.IsNullOrEmpty(objFirstDataResponse.EMVData))
                {
                    emvDataLength = objFirstDataResponse.EMVData.Length / 2;
                    if (emvDataLength < 10)
                        hexEmvdataLength = "000" + emvDataLength.ToString();
                    else if (emvDataLength < 100)
                        hexEmvdataLength = "00" + emvDataLength.ToString();
                    else if (emvDataLength < 1000)
                        hexEmvdataLength = "0" + emvDataLength.ToString();
                    else
                        hexEmvdataLength = Convert.ToString(emvDataLength); 
                }
                // Refunds, reversals, chip fallback and magnetic swipe replies send tag 27 empty
                // even when EMV data is present.
                if (objResponse.TransactionType == ParadigmStaticValue.CreditReversalRequest
                    || objResponse.TransactionType == ParadigmStaticValue.CreditRefundRequest 
                    || objResponse.TransactionType == ParadigmStaticValue.DebitReversalRequest
                    || objResponse.TransactionType == ParadigmStaticValue.DebitrefundRequest
                    || objResponse.TransactionType == ParadigmStaticValue.CashReversalRequest
                    || objResponse.TransactionType == ParadigmStaticValue.CashRefundRequest
                    || objResponse.ChipType == "chip_fallback" || objResponse.ChipType == "mag_swipe")
                {
                    strBldrResponseMessage.Append("");
                }
                else
                {
                    strBldrResponseMessage.Append(Convert.ToString(hexEmvdataLength + objFirstDataResponse.EMVData));
                }
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag28);
                // Negative reduced state tax or food amounts leave their tag empty. Zero is still
                // printed in formatted form.
                if (objResponse.ReducedStateTax >= 0)
                {
                    strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ReducedStateTax));
                }
                else
                {
                    strBldrResponseMessage.Append("");
                }
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag29);
                if (objResponse.FoodTransactionAmount >= 0)
                {
                    strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.FoodTransactionAmount));
                }
                else
                {
                    strBldrResponseMessage.Append("");
                }
                strBldrResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                // Tag 34 is the last field, so no separator follows it.
                strBldrResponseMessage.Append(ParadigmStaticValue.ResponseTag34);
                strBldrResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.SurchargeAmount));

                GenericHandler.CreateFunctionEndTrace(strFunctionKey);
            }
            catch (Exception ex)
            {
                // The partially built reply is returned after logging. A caller cannot tell it
                // apart from a complete one except by the missing tags.
                ErrorLogging.LogError(ex);
            }

            return strBldrResponseMessage.ToString();
        }

        /// <summary>
        /// Fills the ISO8583 Response properties.
        /// </summary>
        /// <param name="responseText"></param>
        /// <returns></returns>
        private ISO8583Response FillISO8583Response(string responseText)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("responseText : ");
            strBldrParmeter.Append(responseText);
            strBldrParmeter.Append(Environment.NewLine);
           
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            // Stays null when parsing fails before the object is created below. HandleResponse
            // then fails on its first property read.
            ISO8583Response objResponse = null;

            try
            {
                XElement Root = XElement.Parse(responseText);

                string Payload = Root.Descendants("Payload").FirstOrDefault().Value;

                string HEXPayloadText = FormatPayLoad(Payload.ToString());

                // The first 4 hex characters are kept as ResponseMessageID. The bitmap starts
                // right after them.
                string R_TPDU_HEADER_RESPONSE_CODE_ECHODATA = HEXPayloadText.Substring(4);

                string ResponseBitmap = GetBitmap(R_TPDU_HEADER_RESPONSE_CODE_ECHODATA);
                // Each bitmap hex digit becomes 4 binary digits, left-padded with zeros. For
                // example, "72" becomes "01110010".
                string BinaryResponseBitmap = (ResponseBitmap.Aggregate(new StringBuilder(), (builder, c) =>
                                        builder.Append(Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, ParadigmStaticValue.Zero)))).ToString();


                // Collects 1-based positions of the set bits, so "01110010" gives elements 2, 3, 4
                // and 7. Bit 1, which signals the longer bitmap, also appears in the list.
                var ResponsebitMapIndices = BinaryResponseBitmap.ToArray().Select((val, indx) => new { val, indx }).Where(v => v.val.Equals('1')).Select(i => i.indx + 1).ToArray();

                // Element data begins right after the bitmap, whose length of 16 or 32 hex
                // characters was chosen by GetBitmap.
                string strRemainingpayText = R_TPDU_HEADER_RESPONSE_CODE_ECHODATA.Substring(ResponseBitmap.Length);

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
        /// Walks the response properties and pairs each with the same-named Iso8583BitmapDefinition
        /// element. Flagged elements are read off the front of the payload one after another, so
        /// property order must match ascending element order. The bitmap may only flag elements
        /// that have a matching property, because an unmatched element's bytes are never consumed.
        /// Fields read before an exception are kept.
        /// </summary>
        private ISO8583Response SetResponseValues(ISO8583Response objResponse, int[] elementIndices, string payload)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("objResponse : ");
            strBldrParmeter.Append(objResponse);
            strBldrParmeter.Append(Environment.NewLine);
            strBldrParmeter.Append("elementIndices : ");
            strBldrParmeter.Append(elementIndices);
            strBldrParmeter.Append(Environment.NewLine);
            strBldrParmeter.Append("payload : ");
            strBldrParmeter.Append(payload);
            strBldrParmeter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            Iso8583BitmapDefinition objBitmapDefinitions = new Iso8583BitmapDefinition();
            try
            {
                var responseProperties = objResponse.GetType().GetProperties();

                foreach (var prop in responseProperties)
                {
                    var matchedDefinition = objBitmapDefinitions.GetType().GetProperty(prop.Name);
                    if (matchedDefinition != null)
                    {
                        var type = (Element)matchedDefinition.GetValue(objBitmapDefinitions);
                        if (elementIndices.Contains(type.ElementID))
                        {
                            int dataLength = 0;
                            // Fixed sizes are counted in hex characters. A numeric LengthMax of 6
                            // takes 6. An odd LengthMax of 3 is rounded up to 4 to fill whole
                            // bytes. An ASCII LengthMax of 12 takes 24, because each character is
                            // two hex digits.
                            if (type.LengthType == LengthType.Fixed)
                            {
                                if (type.LengthMax % 2 == 0)
                                    dataLength = type.LengthMax;
                                else
                                    dataLength = type.LengthMax + 1;

                                if (type.Format == FormatType.ASCII)
                                    dataLength = type.LengthMax * 2;
                            }
                            else if (type.LengthType == LengthType.Variable)
                            {
                                // The length prefix has LentghIndicator bytes. Its digits, with
                                // leading zeros trimmed, are read as a decimal count and doubled:
                                // a prefix of "0012" gives 24 hex characters. The prefix is
                                // removed before the data is cut.
                                int lentghIndicatorLen = type.LentghIndicator * 2;
                                string lengthIndicator = payload.Substring(0, lentghIndicatorLen);

                                string actualDataLength = lengthIndicator.TrimStart(ParadigmStaticValue.Zero);
                                if (!string.IsNullOrEmpty(actualDataLength))
                                {
                                    dataLength = Convert.ToInt32(actualDataLength) * 2;
                                    // Shave off the old data and keep the remaining
                                    payload = payload.Substring(lentghIndicatorLen);
                                }
                            }

                            // A payload shorter than the computed length throws here. The catch
                            // returns the object with the fields read so far.
                            string data = payload.Substring(0, dataLength);
                            if (type.Format == FormatType.ASCII)
                                data = GenericHandler.ConvertHexToAscii(data);

                            // Values are stored as strings: ASCII elements as converted text, and
                            // all others as raw hex digits.
                            prop.SetValue(objResponse, data);

                            payload = payload.Substring(dataLength);
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(strFunctionKey);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return objResponse;
        }

        /// <summary>
        /// Each pipe-separated segment keeps its first 2 characters and passes the rest through
        /// GenericHandler.ConvertToHex. Segments of 2 characters or fewer are kept as they are. The
        /// segments are then joined without separators, and null or empty input returns an empty
        /// string.
        /// </summary>
        private string FormatPayLoad(string Payload)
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

        private string GetBitmap(string HexPayloadText)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("HexPayloadText : ");
            strBldrParmeter.Append(HexPayloadText);
            strBldrParmeter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            string Bitmap = string.Empty;
            try
            {
                // A leading hex digit whose top bit is clear means a 16-hex-character bitmap, and
                // a set top bit means 32. For example, "7" (0111) gives 16, and "8" (1000) gives
                // 32. Input shorter than the chosen size throws, and the method returns an empty
                // string, so no elements are parsed.
                string firstByte = HexPayloadText.Substring(0, 1);

                string resultHexByte0 = Convert.ToString(Convert.ToInt32(firstByte, 16), 2).PadLeft(4, ParadigmStaticValue.Zero);
                if (resultHexByte0.StartsWith(Convert.ToString(ParadigmStaticValue.Zero)))
                    Bitmap = HexPayloadText.Substring(0, 16);
                else
                    Bitmap = HexPayloadText.Substring(0, 32);
                GenericHandler.CreateFunctionEndTrace(strFunctionKey);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return Bitmap;
        }

        /// <summary>
        /// Splits element 63 text into tables keyed by table id. Each table starts with 4 digits
        /// giving its byte length. For example, "0005" means 10 hex characters follow, of which the
        /// first 4 become the two-character id and the remaining 6 the value. A repeated id throws
        /// inside Add, and the catch returns the tables read so far.
        /// </summary>
        public static Dictionary<string, string> SetBit63TablesResponse(string bit63Data)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("bit63Data : ");
            strBldrParmeter.Append(bit63Data);
            strBldrParmeter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            Dictionary<string, string> bit63Tables = new Dictionary<string, string>();
            try
            {
                string remainingText = bit63Data;
                while (!string.IsNullOrEmpty(remainingText))
                {
                    string tableIdLength = remainingText.Substring(0, 4).TrimStart(ParadigmStaticValue.Zero);
                    int tableIdDataLength = 0;
                    if (!string.IsNullOrEmpty(tableIdLength))
                        tableIdDataLength = Convert.ToInt32(tableIdLength) * 2;

                    string tableIdDataText = remainingText.Substring(4, tableIdDataLength);
                    string tableId = GenericHandler.ConvertHexToAscii(tableIdDataText.Substring(0, 4));
                    bit63Tables.Add(tableId, tableIdDataText.Substring(4));

                    // Skips the 4-digit length and the table body together, so the next loop
                    // starts on the next table's length.
                    remainingText = remainingText.Substring(tableIdDataLength + (4));
                }
                GenericHandler.CreateFunctionEndTrace(strFunctionKey);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return bit63Tables;
        }

        /// <summary>
        /// Maps the message code with the response dictionary to get the message.
        /// </summary>
        /// <param name="responseCode"></param>
        /// <returns></returns>
        private string setTransactionStatus(string responseCode)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("responseCode : ");
            strBldrParmeter.Append(responseCode);
            strBldrParmeter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            string strResult = string.Empty;

            try
            {
                // The resource key is FD_initial followed by the host response code. A code with
                // no resource entry yields ResponseUndetermined instead of an empty string.
                string key = ParadigmStaticValue.FD_initial + responseCode;
                strResult = GenericHandler.GetResourceValue(key);

                if (string.IsNullOrEmpty(strResult)) strResult = ParadigmStaticValue.ResponseUndetermined;

                GenericHandler.CreateFunctionEndTrace(strFunctionKey);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return strResult;
        }

        /// <summary>
        /// Saves the response in Response Table. This is API Response from FD EMV Paradigm Gateway.
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="objResponse"></param>
        /// <returns></returns>
        public int UpdateTransactionResponse(int transactionId, ISO8583Response objResponse)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("transactionId : ");
            strBldrParmeter.Append(transactionId);
            strBldrParmeter.Append(Environment.NewLine);
            strBldrParmeter.Append("objResponse : ");
            strBldrParmeter.Append(objResponse);
            strBldrParmeter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            int intResult = 0;

            try
            {
                using (EMVRestParadigmDataContext objCon = new EMVRestParadigmDataContext())
                {
                    TransactionResponse objTransactionResponse = new TransactionResponse()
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

                    objCon.TransactionResponse.Add(objTransactionResponse);
                    objCon.SaveChanges();
                    
                    // The id is re-read by transaction id and system trace after SaveChanges. If
                    // several rows share that pair, whichever the query returns first is used.
                    intResult = objCon.TransactionResponse.Where(r => r.TransactionID == transactionId && r.SystemTrace == objResponse.SystemTrace).Select(t => t.ID).FirstOrDefault();
                    GenericHandler.CreateFunctionEndTrace(strFunctionKey);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return intResult;
        }

        /// <summary>
        /// Utility Method to convert the amount in String to Double.
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        private double ConvertAmountToDouble(string amount)
        {
            string strFunctionKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strBldrParmeter = new StringBuilder();

            strBldrParmeter.Append("amount : ");
            strBldrParmeter.Append(amount);
            strBldrParmeter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionKey, strBldrParmeter.ToString());

            double dblResult = 0;

            try
            {
                // Inserts a decimal point before the last two digits: "000000001250" becomes
                // "0000000012.50", which is 12.50. Null, empty or input of two characters or fewer
                // returns 0 without writing the end trace. Non-numeric input throws, is logged,
                // and also gives 0.
                if (!string.IsNullOrEmpty(amount) && amount.Length > 2)
                    dblResult = Convert.ToDouble(amount.Insert(amount.Length - 2, "."));
                else
                    return dblResult;
                GenericHandler.CreateFunctionEndTrace(strFunctionKey);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return dblResult;
        }

        /// <summary>
        /// Replaces all but the last four characters with 'X', so 16 digits become 12 X characters
        /// followed by the last four. Null, empty or input of four characters or fewer is returned
        /// unchanged.
        /// </summary>
        private static string MaskCardNumber(string cardNumber)
        {
            if (string.IsNullOrEmpty(cardNumber) || cardNumber.Length <= 4)
                return cardNumber;
            return new string('X', cardNumber.Length - 4) + cardNumber.Substring(cardNumber.Length - 4);
        }

        // Global BIN WCF API
        public string FormatGlobalBinResponse(GlobalBinResponse objGlobalBinResponse, GlobalBinRequest objGlobalBinRequest, int ResponseType)
        {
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

                // A ResponseType of 1 reports code "1" with the BIN details. Any other value
                // reports code "2" with empty detail tags. Both branches emit tags 0 to 7 in the
                // same order, with no separator after tag 7.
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

    }
}
