/*
 * Builds an ISO 8583-style request string for a transaction entity. BuildMessage puts the message
 * ID from SetMessageID in front of the payload from GetMessage. GetMessage takes the elements from
 * FillData, which matches entity properties to Iso8583BitmapDefinition by name through reflection
 * and sends each non-empty value through ApplyISOFormatting and its per-element formatters. The
 * contactless or standard additional-data step then adjusts the elements, SetBitmap turns their
 * IDs into a hex bitmap, and the element values are appended after it. The message-building
 * methods catch and log their own exceptions, returning an empty or partial result instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System.Security;
using System.Net.Security;
using System.Xml.Linq;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {
        #region encode
        /// <summary>
        /// Encodes the string as ASCII bytes and returns their Base64 text. Encoding.ASCII turns
        /// characters outside ASCII into '?', so such characters do not survive a round trip. The
        /// raw input is written to the start trace.
        /// </summary>
        private string EncodeTo64(string toEncode)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder parameters = new StringBuilder();
            parameters.Append("toEncode : ");
            parameters.Append(toEncode);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, parameters.ToString());
            // Convert the value to ASCII and get the bytes for the value
            byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(toEncode);
            // Return the value in Base64
            string result = Convert.ToBase64String(byteArray);
            GenericHandler.CreateFunctionEndTrace(functionName);
            return result;
        }
        #endregion

        #region ISO formatting
        /// <summary>
        /// To construct the final request message according to the format.
        /// </summary>
        /// <param name="objMessageType">Request message type</param>
        /// <param name="objTransactionEntities">Payload parameters</param>
        /// <returns>Final request message</returns>
        private string BuildMessage(MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("objMessageType : ");
            parameters.Append(objMessageType);
            parameters.Append(Environment.NewLine);
            parameters.Append("objTransactionEntities : ");
            parameters.Append(objTransactionEntities);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("BuildMessage", parameters.ToString());
            // Both parts start empty and each callee catches its own errors, so an unknown message
            // type gives a payload with nothing in front of it rather than an exception.
            string messageID = string.Empty, strMessage = string.Empty;
            try
            {
                //set the message ID
                messageID = SetMessageID(objMessageType);

                //Get the message
                strMessage = GetMessage(objMessageType, objTransactionEntities, MerchantTypeId, userId);

                // The end trace is only written when both steps finish without an exception.
                GenericHandler.CreateFunctionEndTrace("BuildMessage");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // The message ID comes first and the bitmap-plus-elements payload follows, with no
            // separator between them.
            return messageID + strMessage;
        }
        /// <summary>
        /// To set the message ID according to the message type.
        /// </summary>
        /// <param name="objMessageType">Request message type</param>
        /// <returns>Request message ID</returns>
        private string SetMessageID(MessageType objMessageType)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("objMessageType : ");
            parameters.Append(objMessageType);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetMessageID", parameters.ToString());
            string messageID = string.Empty;
            try
            {
                //set the message ID
                switch (objMessageType)
                {
                    // All credit request types, including the installment and recurring variants
                    // and referral sales, share one message ID.
                    case MessageType.CreditSale:
                    case MessageType.CreditRefundRequest:
                    case MessageType.CreditCashback:
                    case MessageType.ReferralSale:
                    case MessageType.CreditBillInstallment:
                    case MessageType.CreditBillRecurring:
                    case MessageType.CreditInitialInstallment:
                    case MessageType.CreditInitialRecurring:

                        messageID = ParadigmStaticValue.MessageType_ZeroOneZero2;
                        break;

                    case MessageType.CreditResponse:

                        messageID = ParadigmStaticValue.MessageType_Zero1OneZero;
                        break;

                    // Credit and debit reversal and TOR requests map to the same request constant,
                    // and their responses share one response constant (see the debit cases below).
                    case MessageType.CreditReversalRequest:
                    case MessageType.CreditTORRequest:

                        messageID = ParadigmStaticValue.MessageType_Zero4ZeroZero;
                        break;

                    case MessageType.CreditReversalResponse:

                        messageID = ParadigmStaticValue.MessageType_Zero4OneZero;
                        break;

                    // Debit sale, refund and cashback requests share one message ID.
                    case MessageType.DebitSale:
                    case MessageType.DebitrefundRequest:
                    case MessageType.DebitCashBack:

                        messageID = ParadigmStaticValue.MessageType_Zero2ZeroZero;
                        break;

                    case MessageType.DebitSaleResponse:

                        messageID = ParadigmStaticValue.MessageType_Zero2OneZero;
                        break;

                    case MessageType.DebitReversalRequest:
                    case MessageType.DebitTORRequest:

                        messageID = ParadigmStaticValue.MessageType_Zero4ZeroZero;
                        break;

                    case MessageType.DebitReversalResponse:

                        messageID = ParadigmStaticValue.MessageType_Zero4OneZero;
                        break;

                    // An unlisted type throws, but the catch below logs it and the method returns
                    // an empty string, so callers see no exception.
                    default:
                        throw new ArgumentException(GenericHandler.GetResourceValue("MessageIDIsNotDefined"));
                }

                GenericHandler.CreateFunctionEndTrace("SetMessageID");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return messageID;
        }
        /// <summary>
        /// To construct the payload according to the message type.
        /// </summary>
        /// <param name="objMessageType">Request message type</param>
        /// <param name="objTransactionEntities">Payload parameters</param>
        /// <returns>Final payload</returns>
        private string GetMessage(MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("objMessageType : ");
            parameters.Append(objMessageType);
            parameters.Append(Environment.NewLine);
            parameters.Append("objTransactionEntities : ");
            parameters.Append(objTransactionEntities);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetMessage", parameters.ToString());

            StringBuilder strMsg = new StringBuilder();

            try
            {
                // FillData returns the formatted elements ordered by ElementID, or an empty
                // dictionary if it failed.
                Dictionary<Element, string> elements = FillData(objTransactionEntities);

                // Only the exact, case-sensitive card type "Contactless" takes the contactless
                // path; any other, null or empty card type goes through SetAdditionalData. Both
                // take the whole element dictionary and return the one that drives the bitmap and
                // the payload.
                if (!string.IsNullOrEmpty(objTransactionEntities.TransactionCardType) && objTransactionEntities.TransactionCardType == "Contactless")
                {
                    elements = SetAdditionalDataForContactless(objMessageType, elements, objTransactionEntities, MerchantTypeId, userId);
                }
                else
                {
                    elements = SetAdditionalData(objMessageType, elements, objTransactionEntities, MerchantTypeId, userId);
                }

                // The bitmap is computed from the keys that have non-empty values, then passed
                // through ApplyDatawireFormat, as BCD and HD element values are in FillData.
                string BitMap = SetBitmap(elements);

                BitMap = ApplyDatawireFormat(BitMap);
                strMsg.Append(BitMap);

                // Values are joined in the dictionary's enumeration order, which must be ascending
                // ElementID to line up with the bitmap bits. An empty dictionary makes Aggregate
                // throw, and the catch then returns only what was appended so far.
                string strElements = elements.Select(a => a.Value).Aggregate((x, y) => x + y);

                strMsg.Append(strElements);

                GenericHandler.CreateFunctionEndTrace("GetMessage");
            }
            catch (Exception ex)
            {
                // On failure the partial builder content is still returned, so a message may hold
                // a bitmap without its elements.
                ErrorLogging.LogError(ex);
            }
            return strMsg.ToString();
        }
        /// <summary>
        /// To generate the bitmap.
        /// </summary>
        /// <param name="objElements">Payload with a key to identify the element</param>
        /// <returns>Final payload</returns>
        public string SetBitmap(Dictionary<Element, string> objElements)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("objElements : ");
            parameters.Append(objElements);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetBitmap", parameters.ToString());
            // Stays empty if anything below throws, so callers get an empty string rather than an
            // exception.
            string BitMap = string.Empty;
            try
            {
                byte[] elementBitmap;

                // Only the last key is checked, so the dictionary must already be sorted by
                // ElementID. Any ID of 64 or more switches to 128 positions and sets position 0,
                // which marks a second bitmap.
                if (objElements.Last().Key.ElementID > 63)
                {
                    elementBitmap = new byte[128];
                    elementBitmap[0] = 1;
                }
                else
                    elementBitmap = new byte[64];

                // Each element with a non-empty value sets position ElementID - 1. An ID of 0 or
                // one beyond the array size throws IndexOutOfRangeException, which is logged, and
                // the bitmap comes back empty.
                foreach (Element element in objElements.Keys)
                {
                    if (!string.IsNullOrEmpty(objElements[element]))
                    {
                        elementBitmap[element.ElementID - 1] = 1;
                    }
                }

                // Every byte is 0 or 1, so this yields a string of '0' and '1' characters, one per
                // element position.
                string strBitmap = elementBitmap.Select(p => p.ToString()).Aggregate((x, y) => x + y);

                // Each group of four characters is read as binary and written as one uppercase hex
                // digit, giving 16 digits for 64 positions or 32 for 128. For example, elements 2,
                // 3 and 4 make the first group 0111, so the bitmap starts with 7.
                for (int x = 0; x < strBitmap.Length; x = x + 4)
                    BitMap = BitMap + Convert.ToString(Convert.ToInt32(strBitmap.Substring(x, 4), 2), 16).ToUpper();

                GenericHandler.CreateFunctionEndTrace("SetBitmap");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return BitMap;
        }
        /// <summary>
        /// To set the transaction data and apply the ISO formatting to each data element.
        /// </summary>
        /// <param name="objTransactionEntities">Payload parameters</param>
        /// <returns>Payload with a key to identify the element</returns>
        public Dictionary<Element, string> FillData(Iso8583TransactionEntities objTransactionEntities)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("objTransactionEntities : ");
            parameters.Append(objTransactionEntities);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FillData", parameters.ToString());
            // Stays an empty dictionary unless every property is processed. Any exception, such as
            // Add meeting a key already present or a formatter failing, discards all elements.
            Dictionary<Element, string> stuff = new Dictionary<Element, string>();
            try
            {
                Dictionary<Element, string> dicElements = new Dictionary<Element, string>();
                Iso8583BitmapDefinition elementBitMapDefinition = new Iso8583BitmapDefinition();
                PropertyInfo[] transactionEntityProperties = objTransactionEntities.GetType().GetProperties();
                foreach (PropertyInfo entityProperty in transactionEntityProperties)
                {
                    // Only entity properties whose name matches a property of
                    // Iso8583BitmapDefinition become elements. The value of that property is the
                    // Element carrying the ID, data type, format and length rules.
                    PropertyInfo onlyProperty = elementBitMapDefinition.GetType().GetProperty(entityProperty.Name);
                    if (onlyProperty != null)
                    {
                        Element elementToCheck = (Element)onlyProperty.GetValue(elementBitMapDefinition, null);
                        object entityValue = entityProperty.GetValue(objTransactionEntities, null);
                        // Convert.ToString turns null into an empty string, so null and empty
                        // values are left out and their bitmap bits stay unset.
                        if (!string.IsNullOrEmpty(Convert.ToString(entityValue)))
                        {
                            entityValue = ApplyISOFormatting(elementToCheck, entityValue);
                            // BCD and HD elements get ApplyDatawireFormat on top of their ISO
                            // formatting; other formats keep the ISO-formatted text.
                            if (elementToCheck.Format == FormatType.BCD || elementToCheck.Format == FormatType.HD)
                            {
                                entityValue = ApplyDatawireFormat(Convert.ToString(entityValue));
                            }
                            dicElements.Add(elementToCheck, Convert.ToString(entityValue));
                            // A non-empty USissuerTID replaces element 41's value with the raw
                            // override, which gets no ISO formatting. This only happens when the
                            // entity's own element-41 property is non-empty, because empty ones
                            // were skipped above. Remove followed by Add keeps the same key.
                            if (!string.IsNullOrEmpty(objTransactionEntities.USissuerTID))
                            {
                                if (elementToCheck.ElementID == 41)
                                {
                                    dicElements.Remove(elementToCheck);
                                    dicElements.Add(elementToCheck, Convert.ToString(objTransactionEntities.USissuerTID));
                                }
                            }
                            // Element 42 is overridden the same way by a non-empty USissuerMID.
                            if (!string.IsNullOrEmpty(objTransactionEntities.USissuerMID))
                            {
                                if (elementToCheck.ElementID == 42)
                                {
                                    dicElements.Remove(elementToCheck);
                                    dicElements.Add(elementToCheck, Convert.ToString(objTransactionEntities.USissuerMID));
                                }
                            }
                        }
                    }
                }

                // The ascending ElementID order set here is what SetBitmap's last-key check and
                // GetMessage's concatenation depend on.
                stuff = dicElements.OrderBy(x => x.Key.ElementID).ToDictionary(x => x.Key, x => x.Value);

                GenericHandler.CreateFunctionEndTrace("FillData");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return stuff;
        }

        /// <summary>
        /// To apply ISO formatting and add length indicator wherever applicable.
        /// </summary>
        /// <param name="entityProperty">Data element</param>
        /// <param name="entityValue">Data element's value</param>
        /// <returns>Formatted value</returns>
        private object ApplyISOFormatting(Element entityProperty, object entityValue)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("entityProperty : ");
            parameters.Append(entityProperty);
            parameters.Append(Environment.NewLine);
            parameters.Append("entityValue : ");
            parameters.Append(entityValue);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ApplyISOFormatting", parameters.ToString());
            object returnData = entityValue;
            if (entityProperty.ElementID == 4)
            {
                return FormatAmount(CurrencyCode.US, Convert.ToDouble(entityValue));
            }
            if (entityProperty.ElementID == 35)
            {
                return FormatTrackData(entityProperty, Convert.ToString(entityValue));
            }
            else if (entityProperty.ElementID == 2)
            {
                return FormatPAN(entityProperty, Convert.ToString(entityValue));
            }
            else if (entityProperty.ElementID == 44)
            {
                // Element 44 keeps its raw value, prefixed by whatever SetAdditionalTableLength
                // returns for it.
                return SetAdditionalTableLength(Convert.ToString(entityValue)) + entityValue;
            }
            else if (entityProperty.ElementID == 54)
            {
                return FormatAmountWithLengthIndicator(Convert.ToString(entityValue));
            }
            else if (entityProperty.ElementID == 55)
            {
                return FormatICCData(entityProperty, Convert.ToString(entityValue));
            }
            else if (entityProperty.ElementID == 59)
            { 
                return FormatMerchantZipCode(entityProperty, Convert.ToString(entityValue));
            }
            else if (entityProperty.Type == DataType.Numeric)
            {
                return FormatNumeric(entityProperty, Convert.ToString(entityValue));
            }
            else if (entityProperty.Type == DataType.Alphanumeric)
            {
                return FormatAlphaNumeric(entityProperty, Convert.ToString(entityValue));
            }
            else
            {
                GenericHandler.CreateFunctionEndTrace("ApplyISOFormatting");
                return returnData;
            }
        }
        /// <summary>
        /// To format track data.
        /// </summary>
        /// <param name="entityProperty">Data element</param>
        /// <param name="data">Data element value</param>
        /// <returns>Formatted value</returns>
        private object FormatTrackData(Element entityProperty, string data)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("entityProperty : ");
            parameters.Append(entityProperty);
            parameters.Append(Environment.NewLine);
            parameters.Append("data : ");
            parameters.Append(data);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatTrackData", parameters.ToString());
            string temp = data;
            int actualLength = data.Length;
            // Odd-length track data gets one ParadigmStaticValue.Zero on the right to reach an
            // even length, but the length indicator uses the unpadded length. A 37-character track
            // gives indicator 37 followed by 38 characters of data.
            if (actualLength % 2 > 0)
            {
                temp = temp.PadRight(actualLength + 1, ParadigmStaticValue.Zero);
            }
            temp = FormatLengthIndicator(entityProperty, actualLength.ToString()) + temp;
            GenericHandler.CreateFunctionEndTrace("FormatTrackData");
            // The split_equals separator is replaced by 'D' after the indicator is prepended, so
            // the replacement runs over the whole string.
            return temp = temp.Replace(ParadigmStaticValue.split_equals, 'D');
        }
        /// <summary>
        /// To format the pan.
        /// </summary>
        /// <param name="entityProperty">Data element</param>
        /// <param name="data">Data element value</param>
        /// <returns>Formatted value</returns>
        private string FormatPAN(Element entityProperty, string data)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("entityProperty : ");
            parameters.Append(entityProperty);
            parameters.Append(Environment.NewLine);
            parameters.Append("data : ");
            parameters.Append(data);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatPAN", parameters.ToString());
            string temp = data;
            int actualLength = data.Length;
            // An odd-length PAN is padded on the right with ParadigmStaticValue.Zero, while the
            // indicator keeps the original count: a 15-digit PAN becomes 16 characters under
            // indicator 15.
            if (actualLength % 2 > 0)
            {
                temp = temp + Convert.ToString(ParadigmStaticValue.Zero);
            }
            temp = FormatLengthIndicator(entityProperty, data.Length.ToString()) + temp;
            GenericHandler.CreateFunctionEndTrace("FormatPAN");
            return temp;
        }
        /// <summary>
        /// To format ICC data.
        /// </summary>
        /// <param name="entityProperty">Data element</param>
        /// <param name="data">Data element value</param>
        /// <returns>Formatted value</returns>
        private string FormatICCData(Element entityProperty, string data)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("entityProperty : ");
            parameters.Append(entityProperty);
            parameters.Append(Environment.NewLine);
            parameters.Append("data : ");
            parameters.Append(data);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatICCData", parameters.ToString());
            // The hex input is upper-cased, and an odd character count gets a leading
            // ParadigmStaticValue.Zero so the string splits into whole bytes.
            string temp = data.ToUpper();
            int actualLength = data.Length;
            if (actualLength % 2 > 0)
                temp = Convert.ToString(ParadigmStaticValue.Zero) + temp;
            // The length indicator counts bytes, half the padded character count. For example, 40
            // hex characters give 20, and 300 give 150, which FormatLengthIndicator pads to four
            // characters.
            temp = FormatLengthIndicator(entityProperty, (temp.Length / 2).ToString()) + temp;
            // The DoubleZero prefix depends on the input's character count, not the byte count.
            // Under 100 characters it goes in front of the indicator, so 40 characters give
            // DoubleZero, then 20, then the data.
            if (actualLength < 100)
            {
                temp = Convert.ToString(ParadigmStaticValue.DoubleZero) + temp;
            }
            GenericHandler.CreateFunctionEndTrace("FormatICCData");
            return temp;
        }
        /// <summary>
        /// To format SMID.
        /// </summary>
        /// <param name="data">Data element value</param>
        /// <returns>Formatted value</returns>
        private string FormatSMID(string data)
        {
            // Upper-cases the value, converts it with ConvertToHex_Test, and prefixes "00", the
            // original length plus 2, and "3333". A 4-character value gives "006" then "3333"
            // before the converted text, and a 10-character one gives "0012". No trace is written.
            string temp = data.ToUpper();
            int actualLength = data.Length;
            temp = ConvertToHex_Test(temp);
            actualLength = actualLength + 2;
            temp = "00" + actualLength.ToString() + "3333" + temp;
            return temp;
        }
        
        /// <summary>
        /// Prefixes the value with ParadigmStaticValue.pipe and, for odd lengths only, a length
        /// with one "0" in front. For example, "12345" becomes the pipe, then 05, then 12345, and
        /// an odd length of 11 becomes 011. An even-length value gets the pipe with no length at
        /// all.
        /// </summary>
        private string FormatMerchantZipCode(Element entityProperty, string data)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("entityProperty : ");
            parameters.Append(entityProperty);
            parameters.Append(Environment.NewLine);
            parameters.Append("data : ");
            parameters.Append(data);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatMerchantZipCode", parameters.ToString());
            string temp = data;
            string Length = string.Empty;
            int actualLength = data.Length;

            if (actualLength % 2 > 0)
                Length = "0" + actualLength.ToString();

            temp = Length + temp;
            temp = ParadigmStaticValue.pipe.ToString() + temp;

            GenericHandler.CreateFunctionEndTrace("FormatMerchantZipCode");
            return temp;
        }

        /// <summary>
        /// To format the amount.
        /// </summary>
        /// <param name="currencyCode">Transaction currency</param>
        /// <param name="value">Transaction amount</param>
        /// <returns>Formatted amount</returns>
        public static string FormatAmount(string currencyCode, double value)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("currencyCode : ");
            parameters.Append(currencyCode);
            parameters.Append(Environment.NewLine);
            parameters.Append("value : ");
            parameters.Append(value);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatAmount", parameters.ToString());
            // The amount's default string form is split on the current culture's decimal
            // separator. One part means a whole number, two parts mean it is rounded to two
            // decimals with Math.Round's default midpoint-to-even rule, and anything else throws.
            char[] splitter = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
            string[] strings = value.ToString().Split(splitter);
            string Formatted = string.Empty;
            switch (strings.Length)
            {
                case 1:
                    break;
                case 2:
                    value = Math.Round(value, 2);
                    break;
                default:
                    throw new InvalidOperationException("Something bad happened!");
            }
            // The end trace is written before the amount is formatted, so it also marks calls
            // whose result is only padding.
            GenericHandler.CreateFunctionEndTrace("FormatAmount");
            // Only the US currency code produces digits. For example, 12.5 becomes "12.50", then
            // "1250", then is left-padded to twelve characters with ParadigmStaticValue.Zero. Any
            // other code leaves Formatted empty, so the result is twelve Zero characters.
            if (currencyCode == CurrencyCode.US)
                Formatted = string.Format("{0:0.00}", value).Replace(".", "");
            return Formatted.PadLeft(12, ParadigmStaticValue.Zero);
        }
        /// <summary>
        /// To format Numeric data element.
        /// </summary>
        /// <param name="entityProperty">Data element</param>
        /// <param name="data">Data element value</param>
        /// <returns>Formatted value</returns>
        private string FormatNumeric(Element entityProperty, string data)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("entityProperty : ");
            parameters.Append(entityProperty);
            parameters.Append(Environment.NewLine);
            parameters.Append("data : ");
            parameters.Append(data);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatNumeric", parameters.ToString());
            int actualLength = data.Length;
            // Odd lengths are made even: variable-length elements get a trailing Zero, and
            // fixed-length ones a leading Zero.
            if (actualLength % 2 > 0)
            {
                if (entityProperty.LengthType == LengthType.Variable)
                    data = data + Convert.ToString(ParadigmStaticValue.Zero);
                if (entityProperty.LengthType == LengthType.Fixed)
                    data = Convert.ToString(ParadigmStaticValue.Zero) + data;
            }
            // The value is then left-padded with Zero to LengthMax for both length types, and
            // longer values are not cut. A fixed element with LengthMax 6 and value "123" first
            // gains one leading Zero, then is padded on the left to six characters.
            data = data.PadLeft(entityProperty.LengthMax, ParadigmStaticValue.Zero);
            GenericHandler.CreateFunctionEndTrace("FormatNumeric");
            // When LentghIndicator is 1, the indicator uses the original length from before any
            // padding.
            return entityProperty.LentghIndicator == 1 ? FormatLengthIndicator(entityProperty, actualLength.ToString()) + data : data;
        }
        /// <summary>
        /// To format AlphaNumeric data element.
        /// </summary>
        /// <param name="entityProperty">Data element</param>
        /// <param name="data">Data element value</param>
        /// <returns>Formatted value</returns>
        private string FormatAlphaNumeric(Element entityProperty, string data)
        {
            StringBuilder parameters = new StringBuilder();
            parameters.Append("entityProperty : ");
            parameters.Append(entityProperty);
            parameters.Append(Environment.NewLine);
            parameters.Append("data : ");
            parameters.Append(data);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatAlphaNumeric", parameters.ToString());
            // The length indicator is taken from the unpadded value, before any padding or space
            // replacement.
            string lengthIndicator = FormatLengthIndicator(entityProperty, data.Length.ToString());
            // Padding to LengthMax adds spaces without cutting longer values. Every space,
            // including any inside the value, is then replaced by ParadigmStaticValue.PI20, so
            // "AB" with LengthMax 4 ends as AB followed by two PI20 strings.
            data = data.PadRight(entityProperty.LengthMax, ' ');
            data = data.Replace(" ", ParadigmStaticValue.PI20);

            GenericHandler.CreateFunctionEndTrace("FormatAlphaNumeric");
            return entityProperty.LentghIndicator == 1 ? lengthIndicator + data : data;
        }

        /// <summary>
        /// To format length indicator.
        /// </summary>
        /// <param name="entityProperty">Data element</param>
        /// <param name="data">Data element value</param>
        /// <returns>Formatted value</returns>
        private string FormatLengthIndicator(Element entityProperty, string data)
        {
            // Takes a length as decimal text and left-pads it with Zero to an even digit count:
            // "9" gains one leading Zero, "37" stays as it is, and "150" becomes four characters.
            // ASCII-format elements then pass through ApplyDatawireFormat; other formats return
            // the padded digits.
            int actualLength = data.Length;
            if (actualLength % 2 > 0)
                data = data.PadLeft(actualLength + 1, ParadigmStaticValue.Zero);

            if (entityProperty.Format == FormatType.ASCII)
                data = ApplyDatawireFormat(data);
            return data;
        }
        /// <summary>
        /// To format the amount with length indicator
        /// </summary>
        /// <param name="data">Data element value</param>
        /// <returns>Formatted value</returns>
        private string FormatAmountWithLengthIndicator(string data)
        {
            string result = string.Empty;
            // The value becomes a twelve-character US amount through FormatAmount, then is
            // prefixed with SetAdditionalTableLength's result for that text, as element 44 is
            // prefixed in ApplyISOFormatting. No trace is written.
            string data1 = FormatAmount(CurrencyCode.US, Convert.ToDouble(data));
            string additionalLength = SetAdditionalTableLength(data1);
            result = additionalLength + data1;
            return result;
        }
        #endregion 
    }
}
