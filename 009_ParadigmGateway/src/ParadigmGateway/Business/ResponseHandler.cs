using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Utility;
using ParadigmGateway.Entities;
using CAPKeyDownload.Entities;
using CAPKeyDownload.Business;
using System.Xml.Linq;

namespace ParadigmGateway.Business
{
    public class ResponseHandler
    {
        public string HandleResponse(int userId, Iso8583TransactionEntities objTransactionEntities, string responseText)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("userId : ");
            inValues.Append(userId);
            inValues.Append(Environment.NewLine);
            inValues.Append("objTransactionEntities : ");
            inValues.Append(objTransactionEntities);
            inValues.Append(Environment.NewLine);
            inValues.Append("responseText : ");
            inValues.Append(responseText);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            string response = string.Empty;
            ISO8583Response isoResponse = new ISO8583Response();
            try
            {
                // An empty Payload means no processor message to decode. Nothing is saved and the
                // terminal gets an empty string. A missing Payload element makes FirstOrDefault
                // return null and throws here.
                if (string.IsNullOrEmpty(XElement.Parse(responseText).Descendants("Payload").FirstOrDefault().Value))
                {
                    return string.Empty;
                }
                // The response type is taken from the stored request, not from the reply, so that
                // later formatting can branch on the request message type.
                isoResponse = FillISO8583Response(responseText);
                isoResponse.ResponseType = objTransactionEntities.RequestMessageType;
                TransactionResponseModel transactionResponse = new TransactionResponseModel
                {
                    ResponseCode = isoResponse.ResponseCode,
                    UserID = userId,
                    ApprovedOrDeclinedMessage = setTransactionStatus(isoResponse.ResponseCode),
                    AuthCode = isoResponse.AuthIdentificationResponse,
                    Date = objTransactionEntities.DateLocalTrans,
                    Time = objTransactionEntities.TimeLocalTransmission,
                    Host = ParadigmStaticValue.Host,
                    MerchantID = objTransactionEntities.MerchantId,
                    TerminalID = objTransactionEntities.TerminalId,
                    Total = Convert.ToDouble(objTransactionEntities.AmountOfTransaction),
                    SalesTax = objTransactionEntities.SalesTax,
                    MuncipalTax = objTransactionEntities.MunicipalTax,
                    SystemTrace = Convert.ToInt32(isoResponse.SystemTrace),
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
                  
                    StateTaxPercent = objTransactionEntities.StateTaxPercent,
                    MuncipalTaxPercent = objTransactionEntities.MunicipalTaxPercent,
                    NonTaxableAmount = objTransactionEntities.NonTaxableAmount,
                    ServiceTaxAmount = objTransactionEntities.ServiceTaxAmount,
                    ServiceTaxPercent = objTransactionEntities.ServiceTaxPercent,
                };

                // Card types are compared without regard to case. A credit card takes its extra
                // amount from CashbackAmount, and a debit card takes it from the AdditionalAmount
                // string. Any other type leaves AdditionalAmount at its default.
                if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Credit.ToString().ToLower()))
                {
                    transactionResponse.AdditionalAmount = string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.CashbackAmount)) ? 0 : objTransactionEntities.CashbackAmount;
                }
                if (objTransactionEntities.CardType.ToString().ToLower().Equals(CardType.Debit.ToString().ToLower()))
                {
                    transactionResponse.AdditionalAmount = string.IsNullOrEmpty(objTransactionEntities.AdditionalAmount) ? 0 : Convert.ToDouble(objTransactionEntities.AdditionalAmount);
                }
                string accountNumber = string.Empty;
                // The primary account number takes priority. Track 2 data is used only when no
                // account number is stored. When both are empty, an empty string goes to the
                // issuer and last-digits lookups.
                if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                {
                    accountNumber = Convert.ToString(objTransactionEntities.PrimaryAccountNumber).Trim();
                }
                else if (!string.IsNullOrEmpty(objTransactionEntities.Track2Data))
                {
                    accountNumber = Convert.ToString(objTransactionEntities.Track2Data).Trim();
                }
                transactionResponse.CardIssuer = GenericHandler.GetCardIssuer(accountNumber);
                transactionResponse.CardDigits = GenericHandler.GetCardLastDigits(accountNumber);
                transactionResponse.AllowLotoGeneration = true;
                // Lotto generation stays enabled when the flag is null and is switched off only by
                // an explicit false.
                if (!object.Equals(objTransactionEntities.AllowLotoGeneration, null) && !(Convert.ToBoolean(objTransactionEntities.AllowLotoGeneration)))
                {
                    transactionResponse.AllowLotoGeneration = false;
                }
                transactionResponse.DeviceSerialNo = objTransactionEntities.DeviceSerialNo;
                transactionResponse.DeviceModel = objTransactionEntities.DeviceModel;

                GenerateLotoUpdateTransaction generateLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                // The transaction must be saved first, since its generated TransactionID keys the
                // response row saved next.
                transactionResponse = generateLotoUpdateTransaction.UpdateTransactionNAssignLotto(transactionResponse);
                UpdateTransactionResponse(transactionResponse.TransactionID, isoResponse);
                // A missing user leaves UserAddress unset. The address printed on the receipt has
                // the form "Address (Zip)".
                using (var dbContext = new CAPKeyParadigmDataContext())
                {
                    var getUser = dbContext.User.FirstOrDefault(x => x.UserId == userId);
                    if (getUser != null)
                    {
                        var UserAddress = Convert.ToString(getUser.Address) + " (" + Convert.ToString(getUser.MerchantZipCode) + ")";
                        transactionResponse.UserAddress = UserAddress;
                    }
                }
                    response = FormatResponse(transactionResponse, isoResponse);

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

            return response;
        }

        public string FormatResponse(TransactionResponseModel objResponse, ISO8583Response objFirstDataResponse)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("objResponse : ");
            inValues.Append(objResponse);
            inValues.Append(Environment.NewLine);
            inValues.Append("objFirstDataResponse : ");
            inValues.Append(objFirstDataResponse);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            StringBuilder returnVal = new StringBuilder();
            try
            {
                // Time-out reversal requests always print the time-out message with a declined
                // status, whatever the reply code says.
                if (objResponse.TransactionType.ToLower().Equals(MessageType.CreditTORRequest.ToString().ToLower()) ||
                    objResponse.TransactionType.ToLower().Equals(MessageType.DebitTORRequest.ToString().ToLower()))
                {
                    returnVal.Append(ParadigmStaticValue.ResponseTag0);
                    returnVal.Append(GenericHandler.GetResourceValue("TransTimeOutMsg"));
                    returnVal.Append(ParadigmStaticValue.splitand.ToString());
                    returnVal.Append(ParadigmStaticValue.ResponseTag1);
                    returnVal.Append(ParadigmStaticValue.TransactionDeclined);
                    returnVal.Append(ParadigmStaticValue.splitand.ToString());
                }
                else
                {
                    returnVal.Append(ParadigmStaticValue.ResponseTag0);
                    returnVal.Append(objResponse.ResponseCode);
                    returnVal.Append(ParadigmStaticValue.splitand.ToString());
                    returnVal.Append(ParadigmStaticValue.ResponseTag1);
                    returnVal.Append(objResponse.ApprovedOrDeclinedMessage);
                    returnVal.Append(ParadigmStaticValue.splitand.ToString());
                }

                returnVal.Append(ParadigmStaticValue.ResponseTag2);
                returnVal.Append(objResponse.TransactionID);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag3);
                returnVal.Append(objResponse.OrderNumber);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag4);
                returnVal.Append(objResponse.MerchantID);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag5);
                returnVal.Append(objResponse.TerminalID);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag6);
                returnVal.Append(objResponse.AuthCode);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag7);
                // Tag 7 is the amount echoed by the processor, while tag 12 is the Total from the
                // stored request, so the two can differ.
                double amountOfTransaction = ConvertAmountToDouble(objFirstDataResponse.AmountOfTransaction);
                returnVal.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, amountOfTransaction));
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag8);
                returnVal.Append(objResponse.SystemTrace);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag9);
                double transactionAmount = 0;
                transactionAmount = objResponse.TransactionAmount;
                // The printed transaction amount includes the non-taxable amount.
                if (!object.Equals(objResponse.NonTaxableAmount, null))
                {
                    transactionAmount += objResponse.NonTaxableAmount;
                }
                returnVal.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, transactionAmount));
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                // Because this is always true, both tax tags always print the stored taxes.
                bool isTxApproved = true;

                returnVal.Append(ParadigmStaticValue.ResponseTag10);
                returnVal.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, isTxApproved ? objResponse.SalesTax : 0));
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag11);
                returnVal.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, isTxApproved ? objResponse.MuncipalTax : 0));
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag12);
                returnVal.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag13);
                returnVal.Append(string.Empty);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag14);
                // The lotto number and the signature control are printed only when a lotto number
                // was assigned.
                returnVal.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlPrint + objResponse.IVULottoNumber);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag15);
                returnVal.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.AdditionalAmount));
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag16);
                returnVal.Append(objResponse.UserAddress);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag17);
                returnVal.Append(string.Empty);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag18);
                returnVal.Append(string.Empty);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag19);
                returnVal.Append(string.Empty);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag20);
                // Tag 20 prints "Cash" only for an exact, case-sensitive match of the payment
                // mode. Every other payment mode shows the card issuer.
                returnVal.Append(objResponse.PaymentMode == "Cash" ? "Cash" : objResponse.CardIssuer);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag21);
                returnVal.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ServiceTaxAmount));
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag22);
                returnVal.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlSignature);
                returnVal.Append(ParadigmStaticValue.splitand.ToString());

                returnVal.Append(ParadigmStaticValue.ResponseTag23);
                // The private-use data 63 is hex text, so half its length is its byte count. That
                // count is sent as a four-digit, zero-padded prefix: 34 hex characters give
                // "0017". Counts above 9999 are not truncated and would widen the prefix.
                int lengthNum = (objFirstDataResponse.FDPrivateUsageData63.Length) / 2;
                string strLength;
                if (lengthNum < 10)
                {
                    strLength = "000" + lengthNum.ToString();
                }
                else if (lengthNum < 100)
                {
                    strLength = "00" + lengthNum.ToString();
                }
                else if (lengthNum < 1000)
                {
                    strLength = "0" + lengthNum.ToString();
                }
                else
                {
                    strLength = Convert.ToString(lengthNum);
                }
                // Tag 23 is last and has no trailing separator.
                returnVal.Append(Convert.ToString(strLength + objFirstDataResponse.FDPrivateUsageData63));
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
            return returnVal.ToString();
        }

        public ISO8583Response FillISO8583Response(string responseText)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("responseText : ");
            inValues.Append(responseText);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            ISO8583Response isoResponse;

            try
            {
                string responseStr = XElement.Parse(responseText).Descendants("Payload").FirstOrDefault().Value;
                // Expands the pipe-separated payload into hex text before it is parsed. The first
                // four characters are the message type ID, so the bitmap begins at index 4.
                string payLoad = FormatPayLoad(responseStr.ToString());

                //Remove message type id from payload

                string payLoadText = payLoad.Substring(4);

                //Extracting the bitmap
                string bitMap = GetBitmap(payLoadText);

                // Expands each hex digit of the bitmap to four bits and keeps the 1-based
                // positions of the set bits, which are the ISO 8583 element numbers present. For
                // example, bitmap "7000..." gives bits 0111 0000..., so the indices are 2, 3 and
                // 4. The bit order must stay most significant first, or every element number
                // shifts.
                int[] validIndex = bitMap.ToCharArray().Aggregate(new StringBuilder(), (builder, c) => builder.Append(Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, ParadigmStaticValue.Zero))).ToString().ToArray()
                .Select((val, indx) => new { val = val, indx = indx }).Where(v => v.val.Equals('1')).Select(i => i.indx + 1).ToArray();

                // Only the data elements remain after the message type and the bitmap are removed.
                string strPayload = payLoadText.Substring(bitMap.Length);
                isoResponse = new ISO8583Response
                {
                    ResponseMessageID = payLoad.Substring(0, 4),
                    Bitmap = bitMap
                };
                isoResponse = SetResponseValues(isoResponse, validIndex, strPayload);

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

            return isoResponse;
        }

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

            Iso8583BitmapDefinition bit63Definition = new Iso8583BitmapDefinition();

            try
            {
                // Walks the response's properties in their reflection order and takes each present
                // element from the front of the payload. This only decodes correctly if that order
                // matches ascending element number in the message, because each step consumes the
                // payload before the next element is read.
                foreach (System.Reflection.PropertyInfo targetPI in objResponse.GetType().GetProperties())
                {
                    // Only properties that share a name with a definition property are decoded.
                    // Any other response property, such as ResponseMessageID or Bitmap, is skipped
                    // here.
                    System.Reflection.PropertyInfo sourcePI = bit63Definition.GetType().GetProperty(targetPI.Name);
                    if (sourcePI != null)
                    {
                        Element objElement = (Element)sourcePI.GetValue(bit63Definition);
                        if (elementIndices.Contains(objElement.ElementID))
                        {
                            Int32 lengthMax = 0;

                            if (objElement.LengthType == LengthType.Fixed)
                            {
                                // Odd fixed lengths are rounded up to an even count of hex digits,
                                // so a packed 3-digit field takes 4 characters. Only Fixed and
                                // Variable lengths set lengthMax; any other length type leaves it
                                // at 0, and nothing is consumed.
                                if (objElement.LengthMax % 2 == 0)
                                {
                                    lengthMax = objElement.LengthMax;
                                }
                                else
                                {
                                    lengthMax = objElement.LengthMax + 1;
                                }

                                // ASCII fields take two hex characters per byte, and this
                                // overrides the rounding above. A fixed ASCII length of 6 reads 12
                                // hex characters.
                                if (objElement.Format == FormatType.ASCII)
                                {
                                    lengthMax = objElement.LengthMax * 2;
                                }
                            }
                            else if (objElement.LengthType == LengthType.Variable)
                            {
                                // The length prefix has LentghIndicator bytes, read as that many
                                // times two characters, and is read as decimal digits. A one-byte
                                // prefix "12" gives 12 * 2 = 24 hex characters of data.
                                int indTakeLength = objElement.LentghIndicator * 2;
                                string strLength = payload.Substring(0, indTakeLength).TrimStart(ParadigmStaticValue.Zero);
                                // An all-zero prefix trims to empty. The prefix is then left in
                                // the payload and lengthMax stays 0, so the next element starts
                                // reading at the prefix.
                                if (!string.IsNullOrEmpty(strLength))
                                {                                  
                                    //Length of the ELement data as per the respective format
                                    lengthMax = Convert.ToInt32(strLength) * 2;
                                    //Removing the length indicator of this element
                                    //so that actual data of this element will be on start of the payload string.
                                    payload = payload.Substring(indTakeLength);
                                }
                            }

                            string valueHex = payload.Substring(0, lengthMax);
                            if (objElement.Format == FormatType.ASCII)
                            {
                                
                                valueHex = GenericHandler.ConvertHexToAscii(valueHex);
                            }
                            targetPI.SetValue(objResponse, valueHex);
                            // Drops the consumed element so the next present element starts at
                            // position 0 of the payload.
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
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return objResponse;
        }

        public string FormatPayLoad(string Payload)
        {
            #region Creating trace log

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder inValues = new StringBuilder();
            inValues.Append("Payload : ");
            inValues.Append(Payload);
            inValues.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, inValues.ToString());

            #endregion

            string fdHexPayLoad = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(Payload))
                {
                    // Each pipe-separated piece keeps its first two characters unchanged and
                    // converts the rest to hex. For example, "AB" followed by "xy" keeps "AB" as
                    // is and appends "xy" in hex. Pieces of two characters or fewer are kept
                    // unchanged, and the pieces are joined with no separator. Null or empty input
                    // returns an empty string.
                    string[] payLoadList = Payload.Split(ParadigmStaticValue.pipe);
                    for (int k = 0; k < payLoadList.Length; k++)
                    {
                        string item = payLoadList[k].ToString();

                        if (item.Length > 2)
                        {
                            string subItem = item.Substring(2);
                            payLoadList[k] = item.Substring(0, 2) + GenericHandler.ConvertToHex(subItem);
                        }
                    }
                    fdHexPayLoad = string.Join("", payLoadList);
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
                throw;
            }

            return fdHexPayLoad;
        }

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
                // Each bit 63 table is laid out as: a four-digit decimal byte count, then a
                // two-byte ASCII table ID, then its data, all in hex. A count of 5 takes 10
                // characters, 4 for the ID and 6 for the data. A repeated table ID throws on Add.
                while (!string.IsNullOrEmpty(strBit63Data))
                {
                    //Extracting the tag length
                    string strTagLength = strBit63Data.Substring(0, 4).TrimStart(ParadigmStaticValue.Zero);

                    int indTakeData = 0;
                    // A zero count takes no data, and the following Substring(0, 4) on the empty
                    // data then throws.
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
                // The reply text is looked up by a resource key formed from a prefix and the
                // response code. A missing key falls back to the undetermined status.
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

        private int UpdateTransactionResponse(int transactionId, ISO8583Response objResponse)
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
                    TransactionResponse transactionResponse = new TransactionResponse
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
                // Amounts arrive as implied-decimal digit strings, so "000001250" becomes 12.50.
                // Strings of two characters or fewer, or null, give 0 and return early, skipping
                // the end trace.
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
                    dbContext.CapKey.Add(insertCapkey);
 
                    // RawData is split on carriage returns. Line 0 is skipped, so each stored
                    // block number equals its line index, starting at 1.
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

                   
                    // The key file and its blocks are saved in one SaveChanges call. The method
                    // always returns 0.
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
                    // After SaveChanges, Entity Framework fills in the generated key, so the new
                    // request ID can be read from the entity.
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

                    // Returns the request ID and file creation date of the block with the highest
                    // request ID. When several blocks share that ID, any one of them may be
                    // returned. With no blocks, the result is null, not the empty object created
                    // above.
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

    }
}
