using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Utility;
using ParadigmGateway.Entities;
using System.Data.SqlClient;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {
        private string EncodeTo64(string toEncode)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("toEncode : ");
            sbFunctionArguments.Append("****" + Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());
            // Non-ASCII characters become '?' before encoding.
            byte[] toEncodeAsBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(toEncode);
            string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);
            GenericHandler.CreateFunctionEndTrace(fullname);
            return returnValue;
        }

        private string BuildMessage(MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("objMessageType : ");
            sbFunctionArguments.Append(objMessageType + Environment.NewLine);
            sbFunctionArguments.Append("objTransactionEntities : ");
            sbFunctionArguments.Append(objTransactionEntities + Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());
            string returnValue = string.Empty;
            string message = string.Empty;
            try
            {
                // The message ID comes before the bitmap and fields. Both steps log and swallow
                // their own exceptions, so a failure yields a shorter string, not an exception.
                returnValue = SetMessageID(objMessageType);
                message = GetMessage(objMessageType, objTransactionEntities, MerchantTypeId, userId);
                GenericHandler.CreateFunctionEndTrace(fullname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return returnValue + message;
        }

        private string SetMessageID(MessageType objMessageType)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("objMessageType : ");
            sbFunctionArguments.Append(objMessageType + Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());
            string returnMessageID = string.Empty;
            try
            {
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

                        returnMessageID = ParadigmStaticValue.MessageType_ZeroOneZero2;
                        break;

                    case MessageType.CreditResponse:

                        returnMessageID = ParadigmStaticValue.MessageType_Zero1OneZero;
                        break;

                    case MessageType.CreditReversalRequest:
                    case MessageType.CreditTORRequest:

                        // Credit and debit reversal and TOR requests share one message type, as do
                        // their responses.
                        returnMessageID = ParadigmStaticValue.MessageType_Zero4ZeroZero;
                        break;

                    case MessageType.CreditReversalResponse:

                        returnMessageID = ParadigmStaticValue.MessageType_Zero4OneZero;
                        break;

                    case MessageType.DebitSale:
                    case MessageType.DebitrefundRequest:
                    case MessageType.DebitCashBack:

                        returnMessageID = ParadigmStaticValue.MessageType_Zero2ZeroZero;
                        break;

                    case MessageType.DebitSaleResponse:

                        returnMessageID = ParadigmStaticValue.MessageType_Zero2OneZero;
                        break;

                    case MessageType.DebitReversalRequest:
                    case MessageType.DebitTORRequest:

                        returnMessageID = ParadigmStaticValue.MessageType_Zero4ZeroZero;
                        break;

                    case MessageType.DebitReversalResponse:

                        returnMessageID = ParadigmStaticValue.MessageType_Zero4OneZero;
                        break;

                    default:

                        // Caught just below, so an unmapped message type produces an empty message
                        // ID rather than an error to the caller.
                        throw new ArgumentNullException(GenericHandler.GetResourceValue("MessageIDNotDefinedForThisMessageType"));
                }

                GenericHandler.CreateFunctionEndTrace(fullname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return returnMessageID;
        }

        private string GetMessage(MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("objMessageType : ");
            sbFunctionArguments.Append(objMessageType + Environment.NewLine);
            sbFunctionArguments.Append("objTransactionEntities : ");
            sbFunctionArguments.Append(objTransactionEntities + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());

            StringBuilder sbReturn = new StringBuilder();
            try
            {
                Dictionary<Element, string> objElements = FillData(objTransactionEntities);
                // Exact, case-sensitive match; any other spelling takes the standard path.
                if (!string.IsNullOrEmpty(objTransactionEntities.TransactionCardType) && objTransactionEntities.TransactionCardType == "Contactless")
                {
                    //set additional fields for contactless transaction--Start
                    objElements = SetAdditionalDataForContactless(objMessageType, objElements, objTransactionEntities, MerchantTypeId, userId);
                    //set additional fields for contactless transaction--End
                }
                else
                {
                    objElements = SetAdditionalData(objMessageType, objElements, objTransactionEntities, MerchantTypeId, userId);
                }
                string bitmap = SetBitmap(objElements);
                // The bitmap goes through the same ApplyDatawireFormat step that FillData applies
                // to BCD and HD fields.
                bitmap = ApplyDatawireFormat(bitmap);
                sbReturn.Append(bitmap);
                // Values are joined in dictionary enumeration order, so they land in ascending
                // ElementID order only while FillData's sort and the additional-data step keep it;
                // the bitmap above assumes the same order. Empty values add nothing here and set
                // no bit. An empty dictionary makes Aggregate throw, and the catch returns only
                // what was already appended.
                string message = objElements.Select(a => a.Value).Aggregate((x, y) => x + y);
                sbReturn.Append(message);
                GenericHandler.CreateFunctionEndTrace(fullname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return sbReturn.ToString();
        }

        private string SetBitmap(Dictionary<Element, string> objElements)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("objElements : ");
            sbFunctionArguments.Append(objElements + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());

            string returnBitmap = string.Empty;
            try
            {
                byte[] primaryBitmap;
                // Assumes the last key carries the highest ElementID. Any element above 63
                // switches to a 128-bit map and sets bit 1, the secondary-bitmap indicator;
                // element 64 alone is enough to trigger it.
                if (objElements.Last().Key.ElementID > 63)
                {
                    primaryBitmap = new byte[128];
                    primaryBitmap[0] = 1;
                }
                else
                {
                    primaryBitmap = new byte[64];
                }
                foreach (Element key in objElements.Keys)
                {
                    if (!string.IsNullOrEmpty(objElements[key]))
                    {
                        // Element n sets bit n-1. An ElementID beyond the array length throws, and
                        // the catch returns an empty bitmap.
                        primaryBitmap[key.ElementID - 1] = 1;
                    }
                }
                string objBinaryPrimaryBitmap = primaryBitmap.Select(p => p.ToString()).Aggregate((x, y) => x + y);
                // Each group of four 0/1 characters becomes one uppercase hex digit, so 64 bits
                // give 16 digits and 128 give 32. Example: with only elements 2, 3 and 4, the
                // first group is 0111 and the first digit is 7; with a secondary map it is 1111,
                // giving F.
                for (int index = 0; index < objBinaryPrimaryBitmap.Length; index += 4)
                    returnBitmap += Convert.ToString(Convert.ToInt32(objBinaryPrimaryBitmap.Substring(index, 4), 2), 16).ToUpper();
                GenericHandler.CreateFunctionEndTrace(fullname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return returnBitmap;
        }

        private Dictionary<Element, string> FillData(Iso8583TransactionEntities objTransactionEntities)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("objTransactionEntities : ");
            sbFunctionArguments.Append(objTransactionEntities + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());

            Dictionary<Element, string> returnElements = new Dictionary<Element, string>();
            try
            {
                Dictionary<Element, string> elements = new Dictionary<Element, string>();
                Iso8583BitmapDefinition objbitmapDefinition = new Iso8583BitmapDefinition();
                System.Reflection.PropertyInfo[] objTransactionProperties = objTransactionEntities.GetType().GetProperties();
                foreach (System.Reflection.PropertyInfo objTransactionProperty in objTransactionProperties)
                {
                    // Fields are matched by name: only transaction properties whose name also
                    // exists on Iso8583BitmapDefinition become message elements.
                    System.Reflection.PropertyInfo objElementProperty = objbitmapDefinition.GetType().GetProperty(objTransactionProperty.Name);
                    if (objElementProperty != null)
                    {
                        Element entityProperty = (Element)objElementProperty.GetValue(objbitmapDefinition);
                        object entityValue = objTransactionProperty.GetValue(objTransactionEntities);
                        // Null and empty values are skipped, so they get no element and no bitmap
                        // bit.
                        if (!string.IsNullOrEmpty(Convert.ToString(entityValue)))
                        {
                            entityValue = ApplyISOFormatting(entityProperty, entityValue);

                            // if Element is BCD or HD the we need to swap the bytes
                            if (entityProperty.Format == FormatType.BCD || entityProperty.Format == FormatType.HD)
                            {
                                // Runs after ISO formatting, so the transform also covers the
                                // length indicator and any padding.
                                entityValue = ApplyDatawireFormat(Convert.ToString(entityValue));
                            }

                            // Add throws if two properties map to the same Element key; the catch
                            // then returns an empty dictionary, because returnElements is only
                            // assigned after the loop.
                            elements.Add(entityProperty, Convert.ToString(entityValue));

                            //If USIssuerTID is not empty then overwrite TerminalID in message with USIssuerTID
                            if (!string.IsNullOrEmpty(objTransactionEntities.USissuerTID))
                            {
                                // This override runs only when the entity's own element 41 value
                                // is non-empty, and the replacement goes in as given, without ISO
                                // formatting or the BCD/HD step.
                                if (entityProperty.ElementID == 41)
                                {
                                    elements.Remove(entityProperty);
                                    elements.Add(entityProperty, Convert.ToString(objTransactionEntities.USissuerTID));
                                }
                            }

                            //If USIssuerMID is not empty then overwrite MerchantID in message with USIssuerMID
                            if (!string.IsNullOrEmpty(objTransactionEntities.USissuerMID))
                            {
                                // Same rule as element 41: it needs a non-empty element 42 value,
                                // and the replacement skips formatting.
                                if (entityProperty.ElementID == 42)
                                {
                                    elements.Remove(entityProperty);
                                    elements.Add(entityProperty, Convert.ToString(objTransactionEntities.USissuerMID));
                                }
                            }

                        }
                    }
                }
                // Reflection gives no fixed property order, so elements are sorted by ElementID
                // here; the bitmap and the joined message both rely on this order.
                returnElements = elements.OrderBy(x => x.Key.ElementID).ToDictionary(x => x.Key, x => x.Value);
                GenericHandler.CreateFunctionEndTrace(fullname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return returnElements;
        }

        private object ApplyISOFormatting(Element entityProperty, object entityValue)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("entityProperty : ");
            sbFunctionArguments.Append(entityProperty + Environment.NewLine);
            sbFunctionArguments.Append("entityValue : ");
            // Card number (2) and track data (35) are masked in the trace.
            sbFunctionArguments.Append((entityProperty.ElementID == 2 || entityProperty.ElementID == 35 ? (object)"****" : entityValue) + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());

            object returnValue = entityValue;
            // Elements with their own formatter are matched by ID before the generic Numeric and
            // Alphanumeric rules; moving a type check above them would change their output.
            // Amounts are always formatted as US currency.
            if (entityProperty.ElementID == 4) return FormatAmount(CurrencyCode.US, Convert.ToDouble(entityValue));
            else if (entityProperty.ElementID == 35) return FormatTrackData(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.ElementID == 2) return FormatPAN(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.ElementID == 44) return SetAdditionalTableLength(Convert.ToString(entityValue)) + entityValue;
            else if (entityProperty.ElementID == 54) return FormatAmountWithLengthIndicator(Convert.ToString(entityValue));
            else if (entityProperty.ElementID == 55) return FormatICCData(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.ElementID == 59) return FormatMerchantZipCode(entityProperty, Convert.ToString(entityValue));
            else if (entityProperty.Type == DataType.Numeric) return FormatNumeric(entityProperty, Convert.ToString(entityValue));
            
            else if (entityProperty.Type == DataType.Alphanumeric) return FormatAlphaNumeric(entityProperty, Convert.ToString(entityValue));
            else
            {
                GenericHandler.CreateFunctionEndTrace(fullname);
                return returnValue;
            }
        }

        private object FormatTrackData(Element entityProperty, string data)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("entityProperty : ");
            sbFunctionArguments.Append(entityProperty + Environment.NewLine);
            sbFunctionArguments.Append("data : ");
            sbFunctionArguments.Append("****" + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());

            string returnData = data;
            int length = data.Length;
            // Odd-length track data gets one Zero appended to fill whole bytes, while the length
            // indicator still counts the original characters: 37 characters become 38, with the
            // indicator built from 37.
            if (length % 2 > 0)
            {
                returnData = returnData.PadRight((length + 1), ParadigmStaticValue.Zero);
            }
            returnData = FormatLengthIndicator(entityProperty, length.ToString()) + returnData;
            GenericHandler.CreateFunctionEndTrace(fullname);
            // The replacement runs after padding and after the length indicator is prepended, over
            // the whole returned string.
            return returnData = returnData.Replace(ParadigmStaticValue.split_equals, 'D');
        }

        private string FormatPAN(Element entityProperty, string data)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("entityProperty : ");
            sbFunctionArguments.Append(entityProperty + Environment.NewLine);
            sbFunctionArguments.Append("data : ");
            sbFunctionArguments.Append("****" + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());

            string returnData = data;
            int length = data.Length;
            // Same rule as track data: a 15-digit PAN becomes 16 characters with the indicator
            // built from 15.
            if (length % 2 > 0) returnData += Convert.ToString(ParadigmStaticValue.Zero);
            returnData = FormatLengthIndicator(entityProperty, data.Length.ToString()) + returnData;
            GenericHandler.CreateFunctionEndTrace(fullname);
            return returnData;
        }

        private string FormatICCData(Element entityProperty, string data)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("entityProperty : ");
            sbFunctionArguments.Append(entityProperty + Environment.NewLine);
            sbFunctionArguments.Append("data : ");
            sbFunctionArguments.Append(data + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());

            string returnData = data.ToUpper();
            int length = data.Length;
            // Padding goes on the left here, and the indicator counts bytes of the padded value:
            // 251 hex characters become 252, giving a count of 126.
            if (length % 2 > 0) returnData = Convert.ToString(ParadigmStaticValue.Zero) + returnData;
            returnData = FormatLengthIndicator(entityProperty, (returnData.Length / 2).ToString()) + returnData;
            GenericHandler.CreateFunctionEndTrace(fullname);
            return returnData;
        }

        private string FormatSMID(string data)
        {
            string returnData = data.ToUpper();
            int length = data.Length;

            returnData = ConvertToHex_Test(returnData);
            length = length + 2;


            returnData = "00" + length + "3333" + returnData;

            return returnData;
        }

        private string FormatMerchantZipCode(Element entityProperty, string data)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("entityProperty : ");
            sbFunctionArguments.Append(entityProperty + Environment.NewLine);
            sbFunctionArguments.Append("data : ");
            sbFunctionArguments.Append(data + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());

            string returnData = data;
            string lengthIndicator = string.Empty;
            //PostalCode
            int length = data.Length;
            // Only odd-length postal codes get a length indicator; even lengths carry none.
            // Example: "12345" gives "|0512345", "123456" gives "|123456".
            if (length % 2 > 0) lengthIndicator = "0" + length;
            returnData = lengthIndicator + returnData;
            // The pipe is prepended last, so it always leads.
            returnData = ParadigmStaticValue.pipe.ToString() + returnData;

            GenericHandler.CreateFunctionEndTrace(fullname);
            return returnData;
        }

        public static string FormatAmount(string currencyCode, double value)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("currencyCode : ");
            sbFunctionArguments.Append(currencyCode + Environment.NewLine);
            sbFunctionArguments.Append("value : ");
            sbFunctionArguments.Append(value + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());

            char[] numberDecimalSeparatorArray = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
            // Splitting on the current culture's separator matches value.ToString(), which uses
            // the same culture. One part is a whole amount, two a fraction; anything else throws.
            string[] splitAmountArray = value.ToString().Split(numberDecimalSeparatorArray);
            string returnAmount = string.Empty;
            switch (splitAmountArray.Length)
            {
                case 1:
                    break;
                case 2:
                    // Math.Round without a mode rounds midpoints to even.
                    value = Math.Round(value, 2);
                    break;
                default:
                    throw new InvalidOperationException(GenericHandler.GetResourceValue("SomethingBadHappened"));
            }
            GenericHandler.CreateFunctionEndTrace(fullname);
            // Only US currency is formatted; any other code returns twelve Zero characters.
            // Example: 12.5 becomes "12.50", then "1250", then Zero-padded on the left to 12
            // characters. PadLeft never truncates longer amounts.
            if (currencyCode == CurrencyCode.US) returnAmount = string.Format("{0:0.00}", value).Replace(".", "");
            return returnAmount.PadLeft(12, ParadigmStaticValue.Zero);
        }

        private string FormatNumeric(Element entityProperty, string data)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("entityProperty : ");
            sbFunctionArguments.Append(entityProperty + Environment.NewLine);
            sbFunctionArguments.Append("data : ");
            sbFunctionArguments.Append(data + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());
            int length = data.Length;
            // Odd lengths are made even: variable-length values get a Zero on the right,
            // fixed-length ones on the left, before padding to LengthMax.
            if (length % 2 > 0)
            {
                if (entityProperty.LengthType == LengthType.Variable) data += Convert.ToString(ParadigmStaticValue.Zero);
                if (entityProperty.LengthType == LengthType.Fixed) data = Convert.ToString(ParadigmStaticValue.Zero) + data;
            }
            data = data.PadLeft(entityProperty.LengthMax, ParadigmStaticValue.Zero);
            GenericHandler.CreateFunctionEndTrace(fullname);
            // The indicator counts digits before padding, so a variable "123" sent as four
            // characters still carries a count of 3.
            return entityProperty.LentghIndicator == 1 ? FormatLengthIndicator(entityProperty, (length.ToString())) + data : data;
        }

        private string FormatAlphaNumeric(Element entityProperty, string data)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("entityProperty : ");
            sbFunctionArguments.Append(entityProperty + Environment.NewLine);
            sbFunctionArguments.Append("data : ");
            sbFunctionArguments.Append(data + Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());
            // Taken before padding, so it counts the real characters. PadRight never truncates
            // values longer than LengthMax.
            string lengthIndicator = FormatLengthIndicator(entityProperty, data.Length.ToString());
            data = data.PadRight(entityProperty.LengthMax, ' ');
            // HEX 20 represents Space in DATAWIRE
            data = data.Replace(" ", ParadigmStaticValue.PI20);
            GenericHandler.CreateFunctionEndTrace(fullname);
            return entityProperty.LentghIndicator == 1 ? lengthIndicator + data : data;
        }

        private string FormatLengthIndicator(Element entityProperty, string data)
        {
            int length = data.Length;
            // An odd digit count gains one leading Zero, so a count of 125 becomes four
            // characters. Only ASCII-format elements then go through ApplyDatawireFormat.
            if (length % 2 > 0) data = data.PadLeft(length + 1, ParadigmStaticValue.Zero);
            if (entityProperty.Format == FormatType.ASCII) data = ApplyDatawireFormat(data);
            return data;
        }

        private string FormatAmountWithLengthIndicator(string data)
        {
            string returnLengthIndicator = string.Empty;
            string form1 = FormatAmount(CurrencyCode.US, Convert.ToDouble(data));
            // The length prefix is taken from the 12-character formatted amount, not the raw
            // input.
            string aa = SetAdditionalTableLength(form1);
            returnLengthIndicator = aa + form1;
            return returnLengthIndicator;
        }

    }
}
