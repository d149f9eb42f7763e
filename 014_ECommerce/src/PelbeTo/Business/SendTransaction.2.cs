/*
 * Turns a transaction entity into an ISO 8583-style request string made of a message-type
 * identifier, then a bitmap, then the joined element data. BuildMessage gets the identifier from
 * SetMessageID and the body from GetMessage, which runs FillData, SetAdditionalData, SetBitmap and
 * ApplyDatawireFormat in that order. FillData matches the entity's properties by name against
 * Iso8583BitmapDefinition and sends each non-empty value through ApplyISOFormatting and its
 * per-element formatters. It returns the pieces keyed by Element and sorted by element ID, an
 * order that both the bitmap and the data string depend on. BuildMessage, SetMessageID,
 * GetMessage, SetBitmap and FillData catch and log exceptions, then return an empty or partial
 * result.
 */
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;
using Iso8583BitmapDefinition = ParadigmGateway.Entities.Iso8583BitmapDefinition;
using Element = ParadigmGateway.Entities.Element;
using FormatType = ParadigmGateway.Utility.FormatType;
using DataType = ParadigmGateway.Utility.DataType;
using LengthType = ParadigmGateway.Utility.LengthType;

namespace PelbeTo.Business
{
    /// <summary>
    /// Parent class of all transaction initiators
    /// This class prepares ISO messages and calls service methods of NetBranch BIN API
    /// </summary>
    public partial class SendTransaction
    {
        #region Encode, BuildMessage, SetMessageID

        /// <summary>
        /// Encode it into BES64 string format
        /// </summary>
        /// <param name="toEncode"></param>
        /// <returns></returns>
        private String EncodeTo64(String toEncode)
        {
            // The method name, read through reflection, labels the start and end trace entries;
            // most methods below open with this same pattern.
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("toEncode : "); stringForTrace.Append(toEncode); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            // ASCII encoding turns every non-ASCII character into a question-mark byte, so only
            // ASCII input is kept intact in the Base64 result; for example "AB" gives bytes 65 and
            // 66 and encodes to "QUI=".
            byte[] toEncodeAsBytes = System.Text.Encoding.ASCII.GetBytes(toEncode);
            String returnValue = System.Convert.ToBase64String(toEncodeAsBytes);
            GenericHandler.CreateFunctionEndTrace(functionName);
            return returnValue;
        }

        /// <summary>
        /// Builds the proprietary message format
        /// Message structure is decided in GetMessage method
        /// eg. [MessageID][bitmap][data]
        /// </summary>
        /// <param name="objMessageType"></param>
        /// <param name="objTransactionEntities"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        private string BuildMessage(MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("objMessageType : "); stringForTrace.Append(objMessageType); stringForTrace.Append(Environment.NewLine);
            stringForTrace.Append("objTransactionEntities : "); stringForTrace.Append(objTransactionEntities); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());

            // Both parts start empty so that a failure still yields a string: whatever was
            // assigned before an exception is concatenated and returned.
            string messageString = string.Empty;
            string message = string.Empty;

            try
            {
                // SetMessageID and GetMessage catch their own exceptions, so an unlisted message
                // type arrives here as an empty identifier rather than an exception, and the
                // result is then only bitmap plus data.
                messageString = SetMessageID(objMessageType);
                message = GetMessage(objMessageType, objTransactionEntities, MerchantTypeId, userId);
                // The end trace is written only when both steps finish; on the catch path the
                // error is logged and only the start trace exists.
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {

                ErrorLogging.LogError(ex);
            }

            return messageString + message;
        }

        /// <summary>
        /// Reads message ids from Parameter file and sets
        /// </summary>
        /// <param name="objMessageType"></param>
        /// <returns></returns>
        private String SetMessageID(MessageType objMessageType)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("objMessageType : "); stringForTrace.Append(objMessageType); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            string returnValue = string.Empty;

            try
            {
                // Several request types share one identifier: the credit sale, refund, cashback,
                // referral, installment and recurring requests and the debit sale, refund and
                // cashback requests all map to the same constant. The credit reversal and both TOR
                // requests share another, and both reversal responses share a third.
                switch (objMessageType)
                {
                    case MessageType.CreditSale:
                    case MessageType.CreditRefundRequest:
                    case MessageType.CreditCashback:
                    case MessageType.ReferralSale:
                    case MessageType.CreditBillInstallment:
                    case MessageType.CreditBillRecurring:
                    case MessageType.CreditInitialInstallment:
                    case MessageType.CreditInitialRecurring:
                        returnValue = ParadigmStaticValue.MessageType_ZeroOneZero2;
                        break;
                    case MessageType.CreditResponse:
                        returnValue = ParadigmStaticValue.MessageType_Zero1OneZero;
                        break;
                    case MessageType.CreditReversalRequest:
                    case MessageType.CreditTORRequest:
                        returnValue = ParadigmStaticValue.MessageType_Zero4ZeroZero;
                        break;
                    case MessageType.CreditReversalResponse:
                        returnValue = ParadigmStaticValue.MessageType_Zero4OneZero;
                        break;
                    case MessageType.DebitSale:
                    case MessageType.DebitrefundRequest:
                    case MessageType.DebitCashBack:
                        returnValue = ParadigmStaticValue.MessageType_ZeroOneZero2;
                        break;
                    case MessageType.DebitSaleCompletion:
                        returnValue = ParadigmStaticValue.MessageType_ZeroTwoZero2;
                        break;
                    case MessageType.DebitSaleResponse:
                        returnValue = ParadigmStaticValue.MessageType_Zero2OneZero;
                        break;
                    case MessageType.DebitReversalRequest:
                        break;
                    case MessageType.DebitTORRequest:
                        returnValue = ParadigmStaticValue.MessageType_Zero4ZeroZero;
                        break;
                    case MessageType.DebitReversalResponse:
                        returnValue = ParadigmStaticValue.MessageType_Zero4OneZero;
                        break;
                    default:
                        // Any MessageType value not listed throws here with a message read from
                        // resources; the catch below logs it, and the method returns an empty
                        // string.
                        throw new Exception(GenericHandler.GetResourceValue("MessageIDIsNotDefined"));
                        
                }
                GenericHandler.CreateFunctionEndTrace(functionName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return returnValue;
        }
        #endregion

        #region GetMessageInternal
        /// <summary>
        /// Initiates all message element processing i.e. filling all elements, setting proper values to it
        /// </summary>
        /// <param name="objMessageType"></param>
        /// <param name="objTransactionEntities"></param>
        /// <returns></returns>
        private String GetMessage(MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("objMessageType : "); stringForTrace.Append(objMessageType); stringForTrace.Append(Environment.NewLine);
            stringForTrace.Append("objTransactionEntities : "); stringForTrace.Append(objTransactionEntities); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            StringBuilder response = new StringBuilder();
            Dictionary<Element, string> message;
            string sBitmap, strData;
            try
            {
                // FillData yields elements sorted by element ID; SetAdditionalData receives the
                // message type, merchant type and user, and the dictionary it returns is the one
                // used from here on.
                message = FillData(objTransactionEntities);
                message = SetAdditionalData(objMessageType, message, objTransactionEntities, MerchantTypeId, userId);
                // The bitmap is computed from the final dictionary, so it reflects any elements
                // SetAdditionalData added, and the hex text is passed through ApplyDatawireFormat
                // before being appended.
                sBitmap = SetBitmap(message);
                sBitmap = ApplyDatawireFormat(sBitmap);
                response.Append(sBitmap);
                // Values are joined in the dictionary's enumeration order, which has to be
                // ascending element ID to line up with the bitmap bits. An empty dictionary makes
                // Aggregate throw, and the catch then returns whatever was already appended.
                strData = message.Select(a => a.Value).Aggregate((x, y) => x + y);
                response.Append(strData);
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {

                ErrorLogging.LogError(ex);
            }
            string returnValue = response.ToString();
            return returnValue;
        }

        /// <summary>
        /// Sets Bitmap map value
        /// </summary>
        /// <param name="objElements"></param>
        /// <returns></returns>
        public string SetBitmap(Dictionary<Element, string> objElements)
        {

            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("objElements : "); stringForTrace.Append(objElements); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            string response = string.Empty;
            byte[] bitmap;
            string strBinary;
            try
            {
                // Last() is the highest element ID only because FillData sorted the dictionary. An
                // ID of 64 or more selects a 128-bit map with bit 1 set to flag the secondary
                // bitmap; otherwise 64 bits are used. An empty dictionary makes Last() throw, and
                // the method returns an empty string.
                if (objElements.Last().Key.ElementID > 63)
                {
                    bitmap = new byte[128];
                    bitmap[0] = 1;
                }
                else bitmap = new byte[64];
                // Each element with a non-empty value sets zero-based position ElementID - 1, so
                // element 2 sets the second bit, while empty values leave their bit clear. An ID
                // of zero or above the array size throws; because response is only filled after
                // this loop, the method then returns an empty string.
                foreach (Element key in objElements.Keys)
                {
                    if (!string.IsNullOrEmpty(objElements[key]))
                    {
                        bitmap[key.ElementID - 1] = 1;
                    }

                }
                // The bits become a 64- or 128-character string of 0 and 1 digits, which is read
                // four at a time as hexadecimal digits to give 16 or 32 uppercase characters.
                // Example: elements 2, 4 and 11 give nibbles 0101, 0000 and 0010, then all zeros,
                // so the result is 5020000000000000.
                strBinary = bitmap.Select(p => p.ToString()).Aggregate((x, y) => x + y);
                for (int index = 0; index < strBinary.Length; index += 4)
                    response += Convert.ToString(Convert.ToInt32(strBinary.Substring(index, 4), 2), 16).ToUpper();
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return response;
        }
        #endregion

        #region Formatting methods

        #region FillData method
        public Dictionary<Element, string> FillData(Iso8583TransactionEntities objTransactionEntities)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("objTransactionEntities : "); stringForTrace.Append(objTransactionEntities); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            // dReturn stays empty if anything below throws, so one failing element empties the
            // whole message rather than dropping only that element.
            Dictionary<Element, string> dReturn = new Dictionary<Element, string>();
            try
            {
                Dictionary<Element, string> dHolder = new Dictionary<Element, string>();
                Iso8583BitmapDefinition objMessageDefinition = new Iso8583BitmapDefinition();
                // Each entity property is paired by name with a property of a fresh
                // Iso8583BitmapDefinition, whose value is the Element holding that field's ID,
                // format, type and length settings. Entity properties with no same-named
                // definition are ignored.
                PropertyInfo[] objProperties = objTransactionEntities.GetType().GetProperties();
                //Set Values to all the elements of message
                foreach (PropertyInfo objInputProperty in objProperties)
                {
                    PropertyInfo mapProperty = objMessageDefinition.GetType().GetProperty(objInputProperty.Name);
                    if (mapProperty != null)
                    {
                        Element entityProperty = (Element)mapProperty.GetValue(objMessageDefinition);
                        object entityValue = objInputProperty.GetValue(objTransactionEntities);
                        // Null values are skipped here too, because Convert.ToString of a null
                        // object returns an empty string, so absent fields never reach the
                        // dictionary or the bitmap.
                        if (!string.IsNullOrEmpty(Convert.ToString(entityValue)))
                        {
                            entityValue = ApplyISOFormatting(entityProperty, entityValue);
                            // BCD and HD elements get a second pass through ApplyDatawireFormat
                            // after the ISO formatting; every other format is kept as
                            // ApplyISOFormatting returned it.
                            if (entityProperty.Format == FormatType.BCD || entityProperty.Format == FormatType.HD)
                            {
                                entityValue = ApplyDatawireFormat(Convert.ToString(entityValue));
                            }
                            // Add throws if two entity properties map to the same Element key,
                            // which sends control to the catch and empties the result.
                            dHolder.Add(entityProperty, Convert.ToString(entityValue));
                            // A non-empty issuer terminal or merchant ID replaces the formatted
                            // value of element 41 or 42, as raw text without ISO formatting. This
                            // happens only when the entity's own value for that element was
                            // non-empty, because otherwise the element was never added.
                            if (!String.IsNullOrEmpty(objTransactionEntities.USissuerTID))
                            {
                                if (entityProperty.ElementID == 41)
                                {
                                    dHolder.Remove(entityProperty);
                                    dHolder.Add(entityProperty, Convert.ToString(objTransactionEntities.USissuerTID));
                                }
                            }
                            if (!String.IsNullOrEmpty(objTransactionEntities.USissuerMID))
                            {
                                if (entityProperty.ElementID == 42)
                                {
                                    dHolder.Remove(entityProperty);
                                    dHolder.Add(entityProperty, Convert.ToString(objTransactionEntities.USissuerMID));
                                }
                            }
                        }
                    }

                }

                //Sort dictionary according to element id to put proper elements at proper places
                dReturn = dHolder.OrderBy(x => x.Key.ElementID).ToDictionary(x => x.Key, x => x.Value);
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {

                ErrorLogging.LogError(ex);
            }

            return dReturn;
        }
        #endregion
        #region Data Formatting methods

        /// <summary>
        /// Calls all data formatting methods according to the message elements
        /// </summary>
        /// <param name="entityProperty"></param>
        /// <param name="entityValue"></param>
        /// <returns></returns>
        private object ApplyISOFormatting(Element entityProperty, object entityValue)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("entityProperty : "); stringForTrace.Append(entityProperty); stringForTrace.Append(Environment.NewLine);
            // Values of elements 2 and 35 are written to this trace as four asterisks, so the card
            // number and track data do not appear in it.
            stringForTrace.Append("entityValue : "); stringForTrace.Append(entityProperty.ElementID == 2 || entityProperty.ElementID == 35 ? (object)"****" : entityValue); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            object returnValue = entityValue;
            // Element ID checks come before the data type, so element 4 is always formatted as a
            // US amount and element 59 as a zip code, whatever their Type. Remaining elements fall
            // back to numeric or alphanumeric formatting by Type, and any other type is returned
            // unchanged. Only that last branch writes the end trace.
            if (entityProperty.ElementID == 2)
                return FormatPAN(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.ElementID == 4)
                return FormatAmount(CurrencyCode.US, Convert.ToDouble(entityValue));
            else if (entityProperty.ElementID == 35)
                return FormatTrackData(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.ElementID == 44)
                return SetAdditionalTableLength(Convert.ToString(entityValue)) + entityValue;
            else if (entityProperty.ElementID == 54)
                return FormatAmountWithLengthIndicator(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.ElementID == 55)
                return FormatICCData(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.ElementID == 59)
                return FormatMerchantZipCode(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.Type == DataType.Numeric)
                return FormatNumeric(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.Type == DataType.Alphanumeric)
                return FormatAlphaNumeric(entityProperty, Convert.ToString(entityValue));
            else
            {
                GenericHandler.CreateFunctionEndTrace(functionName);
                return returnValue;
            }

        }

        /// <summary>
        /// Formats Track2 data as per ISO rules
        /// </summary>
        /// <param name="entityProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private object FormatTrackData(Element entityProperty, string data)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("entityProperty : "); stringForTrace.Append(entityProperty); stringForTrace.Append(Environment.NewLine);
            stringForTrace.Append("data : "); stringForTrace.Append(new string('*', data.Length)); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            string returnValue = data;
            int dataLength = data.Length;
            // An odd-length value gets one Zero character on the right to make its length even,
            // while the length indicator still carries the unpadded length; 37 characters become
            // 38 behind an indicator for 37.
            if (dataLength % 2 > 0)
            {
                returnValue = returnValue.PadRight(dataLength + 1, ParadigmStaticValue.Zero);
            }
            returnValue = FormatLengthIndicator(entityProperty, dataLength.ToString()) + returnValue;
            GenericHandler.CreateFunctionEndTrace(functionName);
            // The replacement runs over the whole result, length indicator included, turning every
            // split_equals character into 'D'.
            return returnValue = returnValue.Replace(ParadigmStaticValue.split_equals, 'D');
        }


        /// <summary>
        /// Formats PAN as per ISO rules
        /// </summary>
        /// <param name="entityProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private string FormatPAN(Element entityProperty, string data)
        {

            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("entityProperty : "); stringForTrace.Append(entityProperty); stringForTrace.Append(Environment.NewLine);
            stringForTrace.Append("data : "); stringForTrace.Append(new string('*', data.Length)); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            string returnValue = data;
            int dataLength = data.Length;
            // Same padding rule as track data: an odd length gets one trailing Zero and the
            // indicator carries the original length, so a 15-digit PAN becomes 16 characters
            // behind an indicator for 15. No separator replacement happens here.
            if (dataLength % 2 > 0)
            {
                returnValue = returnValue + Convert.ToString(ParadigmStaticValue.Zero);
            }
            returnValue = FormatLengthIndicator(entityProperty, data.Length.ToString()) + returnValue;
            GenericHandler.CreateFunctionEndTrace(functionName);
            return returnValue;
        }

        /// <summary>
        /// Formats ICC data as per ISO rules
        /// </summary>
        /// <param name="entityProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private string FormatICCData(Element entityProperty, string data)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("entityProperty : "); stringForTrace.Append(entityProperty); stringForTrace.Append(Environment.NewLine);
            stringForTrace.Append("data : "); stringForTrace.Append(data); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            // The hex text is uppercased, and an odd character count gets one leading Zero, unlike
            // the trailing pad used for PAN and track data.
            string returnValue = data.ToUpper();
            int dataLength = data.Length;
            if (dataLength % 2 > 0) returnValue = Convert.ToString(ParadigmStaticValue.Zero) + returnValue;
            // The indicator counts bytes, half the padded character count: 10 hex characters give
            // 5, which FormatLengthIndicator pads to two digits.
            returnValue = FormatLengthIndicator(entityProperty, (returnValue.Length / 2).ToString()) + returnValue;
            // The DoubleZero prefix depends on the original character count rather than the byte
            // count: 98 characters (49 bytes) get it, while 120 characters (60 bytes) do not.
            if (dataLength < 100)
            {
                returnValue = Convert.ToString(ParadigmStaticValue.DoubleZero) + returnValue;
            }
            GenericHandler.CreateFunctionEndTrace(functionName);
            return returnValue;
        }

        /// <summary>
        /// Formats SMID data as per ISO rules
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string FormatSMID(string data)
        {
            // Puts "00", the original length plus two, and the fixed text "3333" in front of the
            // uppercased value converted by ConvertToHex_Test; an 8-character value gives "0010"
            // then "3333". A length plus two of 100 or more adds a digit to that prefix.
            string returnValue = data.ToUpper();
            int dataLength = data.Length;
            returnValue = ConvertToHex_Test(returnValue);
            dataLength = dataLength + 2;
            returnValue = "00" + dataLength.ToString() + "3333" + returnValue;
            return returnValue;
        }

        /// <summary>
        /// Formats Merchant zip code as per ISO rules
        /// </summary>
        /// <param name="entityProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private string FormatMerchantZipCode(Element entityProperty, string data)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("entityProperty : "); stringForTrace.Append(entityProperty); stringForTrace.Append(Environment.NewLine);
            stringForTrace.Append("data : "); stringForTrace.Append(data); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            string returnValue = data;
            string endBit = string.Empty;
            int dataLength = data.Length;
            // Only an odd-length value gets a prefix of "0" plus its length, so "12345" becomes
            // "0512345", while an even-length value carries no length at all. The pipe character
            // then goes in front of either form.
            if (dataLength % 2 > 0) endBit = "0" + dataLength.ToString();
            returnValue = endBit + returnValue;
            returnValue = ParadigmStaticValue.pipe.ToString() + returnValue;
            GenericHandler.CreateFunctionEndTrace(functionName);

            return returnValue;
        }


        /// <summary>
        /// Formats Amount value as per ISO rules
        /// </summary>
        /// <param name="currencyCode"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string FormatAmount(String currencyCode, double value)
        {

            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("currencyCode : "); stringForTrace.Append(currencyCode); stringForTrace.Append(Environment.NewLine);
            stringForTrace.Append("value : "); stringForTrace.Append(value); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            // The value's default string is split on the current culture's decimal separator to
            // see whether it has a fractional part. Two parts trigger rounding to two decimals,
            // where Math.Round with no mode rounds midpoints to even, and any other count throws
            // an exception that this method does not catch.
            char[] charSeparators = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
            string[] amtArr = value.ToString().Split(charSeparators);
            string returnValue = string.Empty;

            switch (amtArr.Length)
            {
                case 1: // whole number
                    break;
                case 2: // Fractional
                    value = Math.Round(value, 2);
                    break;
                default:
                    throw new InvalidOperationException("Something bad happened!");
            }
            GenericHandler.CreateFunctionEndTrace(functionName);
            // Only the US code produces digits; for any other code returnValue stays empty and the
            // result is twelve pad characters. For US, 7.5 formats as "7.50", loses the point to
            // become "750", and is left-padded with Zero to twelve characters. Longer amounts are
            // not truncated.
            if (currencyCode == CurrencyCode.US) returnValue = string.Format("{0:0.00}", value).Replace(".", "");

            //amount is of 12 digits
            return returnValue.PadLeft(12, ParadigmStaticValue.Zero);
        }

        /// <summary>
        /// Formats Numeric type value as per ISO rules
        /// </summary>
        /// <param name="entityProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private string FormatNumeric(Element entityProperty, string data)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("entityProperty : "); stringForTrace.Append(entityProperty); stringForTrace.Append(Environment.NewLine);
            stringForTrace.Append("data : "); stringForTrace.Append(data); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            int dataLength = data.Length;
            // Odd-length values are made even: variable-length elements get a Zero appended on the
            // right, fixed-length ones get it on the left.
            if (dataLength % 2 > 0)
            {
                if (entityProperty.LengthType == LengthType.Variable) data = data + Convert.ToString(ParadigmStaticValue.Zero);
                if (entityProperty.LengthType == LengthType.Fixed) data = Convert.ToString(ParadigmStaticValue.Zero) + data;
            }
            // The value is then left-padded to LengthMax, variable-length ones included, and
            // longer values are not truncated. For a fixed element with LengthMax 6, "123" becomes
            // Zero plus "123" and is then padded to six characters.
            data = data.PadLeft(entityProperty.LengthMax, ParadigmStaticValue.Zero);
            GenericHandler.CreateFunctionEndTrace(functionName);
            // When LentghIndicator is 1, the indicator carries the length measured before any
            // padding, so "123" yields an indicator for 3 even though six characters follow.
            return entityProperty.LentghIndicator == 1 ? FormatLengthIndicator(entityProperty, dataLength.ToString()) + data : data;
        }


        /// <summary>
        /// Formats Alphanumeric type value as per ISO rules
        /// </summary>
        /// <param name="entityProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private string FormatAlphaNumeric(Element entityProperty, string data)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder stringForTrace = new StringBuilder();
            stringForTrace.Append("entityProperty : "); stringForTrace.Append(entityProperty); stringForTrace.Append(Environment.NewLine);
            stringForTrace.Append("data : "); stringForTrace.Append(data); stringForTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, stringForTrace.ToString());
            // The indicator is computed from the unpadded length, before the padding below changes
            // it.
            string lengthIndicator = FormatLengthIndicator(entityProperty, data.Length.ToString());
            // Values are right-padded with spaces to LengthMax, and longer ones stay as they are.
            // Then every space, including any inside the original text, is replaced by the PI20
            // string.
            data = data.PadRight(entityProperty.LengthMax, ' ');
            data = data.Replace(" ", ParadigmStaticValue.PI20);
            GenericHandler.CreateFunctionEndTrace(functionName);
            return entityProperty.LentghIndicator == 1 ? lengthIndicator + data : data;
        }

        /// <summary>
        /// Formats length indicator value as per ISO rules
        /// </summary>
        /// <param name="entityProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private string FormatLengthIndicator(Element entityProperty, string data)
        {

            // data is the decimal length as text, and an odd digit count gets one leading Zero, so
            // "5" becomes two characters and "123" becomes four. For ASCII-format elements the
            // result then goes through ApplyDatawireFormat; other formats return the digits as
            // they are.
            int dataLength = data.Length;
            if (dataLength % 2 > 0) data = data.PadLeft(dataLength + 1, ParadigmStaticValue.Zero);
            if (entityProperty.Format == FormatType.ASCII) data = ApplyDatawireFormat(data);
            return data;
        }

        /// <summary>
        /// Formats Amount value with its length indicator to be sent with ISO message as part of DE54
        /// </summary>
        /// <param name="entityProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private string FormatAmountWithLengthIndicator(Element entityProperty, string data)
        {
            string hex = string.Empty;
            string dataNew = FormatAmount(CurrencyCode.US, Convert.ToDouble(data));
            string dataLength = SetAdditionalTableLength(dataNew);
            hex = dataLength + dataNew;
            return hex;
        }
        #endregion

        #endregion
    }
}
