using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using CurrencyCode = PelbeTo.Entities.CurrencyCode;
using System.Reflection;
using System.Globalization;
using EMVRetail.Business;
namespace ParadigmGateway.Business
{
    /// <summary>
    /// Responsible to send the request to FDERC.
    /// </summary>
    public partial class SendTransaction
    {

        #region Methods


        /// <summary>
        /// This method builds the message that we need to send to FDERC.
        /// </summary>
        /// <param name="objMessageType">Type of message to send to FDERC</param>
        /// <param name="objTransactionEntities">Transaction level information</param>
        /// <returns>Message that needs to send to FDERC.</returns>
        private string BuildMessage(MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId, int i, string downladedFileCreationDate)
        {
            string StrFunctionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder StrParameterValue = new StringBuilder();
            StrParameterValue.Append("objMessageType : ");
            StrParameterValue.Append(objMessageType);
            StrParameterValue.Append(Environment.NewLine);
            StrParameterValue.Append("objTransactionEntities : ");
            StrParameterValue.Append(objTransactionEntities);
            StrParameterValue.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(StrFunctionName, StrParameterValue.ToString());

            string MessageId = string.Empty;
            string Data = string.Empty;

            try
            {
                MessageId = SetMessageID(objMessageType);
                Data = GetMessage(objMessageType, objTransactionEntities, MerchantTypeId, userId, i, downladedFileCreationDate);
                GenericHandler.CreateFunctionEndTrace(StrFunctionName);
            }
            catch (Exception ex)
            {
                // The accumulated trace is written and cleared before the error is logged, so the
                // next message starts with an empty trace. The rethrow keeps only the message text
                // and loses the original exception type and stack.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw new Exception(ex.Message);
            }

            // The message is the message ID followed directly by the request body, with no
            // separator between them.
            return MessageId + Data;
        }


        /// <summary>
        /// This method builds the CAP key request message.
        /// </summary>
        /// <param name="objMessageType">Message Type</param>
        /// <param name="objTransactionEntities">Transactional Information</param>
        /// <returns>Build message to send to FDERC</returns>
        private string GetMessage(MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId, int i, string downladedFileCreationDate)
        {
            string StrFunctionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder StrParameterValue = new StringBuilder();
            StrParameterValue.Append("objMessageType : ");
            StrParameterValue.Append(objMessageType);
            StrParameterValue.Append(Environment.NewLine);
            StrParameterValue.Append("objTransactionEntities : ");
            StrParameterValue.Append(objTransactionEntities);
            StrParameterValue.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(StrFunctionName, StrParameterValue.ToString());
            StringBuilder message = new StringBuilder();

            try
            {
                // The request body is built entirely by CapsKeyFirstData from the index i, the
                // transaction entities and the download file date.
                CapsKeyFirstData objFinal = new CapsKeyFirstData();
                message = objFinal.CreateCapsKeyRequest(i, objTransactionEntities, downladedFileCreationDate);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw new Exception(ex.Message);
            }

            return message.ToString();
        }

        /// <summary>
        /// This method Sets the two bitmap for the message.
        /// </summary>
        /// <param name="objElements">List of Elements requested</param>
        /// <returns>Returns the Bitmap Hexa Decimal String.</returns>
        public string SetBitmap(Dictionary<Element, string> objElements)
        {
            string StrFunctionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder StrParameterValue = new StringBuilder();
            StrParameterValue.Append("objElements : ");
            StrParameterValue.Append(objElements);
            StrParameterValue.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(StrFunctionName, StrParameterValue.ToString());

            string result = string.Empty;

            try
            {
                byte[] bitMapValue;

                // The bitmap size is chosen from the last key only, so the dictionary must already
                // be sorted by ElementID, as FillData returns it. An empty dictionary makes Last()
                // throw, and that surfaces as a plain Exception.
                if (objElements.Last().Key.ElementID > 63)
                {
                    bitMapValue = new byte[128];
                    // Bit 1 marks that a secondary bitmap follows. It is set whenever any element
                    // above 63 is present, so the result is 32 hex characters instead of 16.
                    bitMapValue[0] = 1;
                }
                else
                {
                    bitMapValue = new byte[64];
                }

                foreach (Element objElement in objElements.Keys)
                {
                    if (!string.IsNullOrEmpty(objElements[objElement]))
                    {
                        // ElementID is 1-based and bit N sits at index N-1. An element whose value
                        // is null or empty leaves its bit at 0 even though it is a key.
                        bitMapValue[objElement.ElementID - 1] = 1;
                    }
                }

                // Each byte is 0 or 1, so joining them gives a binary string that is 64 or 128
                // characters long.
                string bitMapBinaryValue = bitMapValue.Select(p => p.ToString()).Aggregate((x, y) => x + y);
                // Every 4 bits become one hex digit. For example, elements 2 and 4 give "0101",
                // which becomes "5", and elements 1 and 3 give "1010", which becomes "A".
                for (int i = 0; i < bitMapBinaryValue.Length; i = i + 4)
                {
                    result += Convert.ToString(Convert.ToInt32(bitMapBinaryValue.Substring(i, 4), 2), 16).ToUpper();
                }
                GenericHandler.CreateFunctionEndTrace(StrFunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw new Exception(ex.Message);
            }

            return result;
        }


        /// <summary>
        /// This method applies the proper formatting on the element before adding on collection
        /// to digitize.
        /// </summary>
        /// <param name="entityProperty">Entities property defined by Element Class.</param>
        /// <param name="entityValue">Transactional Information.</param>
        /// <returns>Proper formatting having length indicator only for FDERC message.</returns>
        private object ApplyISOFormatting(Element entityProperty, object entityValue)
        {
            string StrFunctionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder StrParameterValue = new StringBuilder();
            StrParameterValue.Append("entityProperty : ");
            StrParameterValue.Append(entityProperty);
            StrParameterValue.Append(Environment.NewLine);
            StrParameterValue.Append("entityValue : ");
            // For track data, PAN and ICC data only the length goes to the trace, not the value.
            if (entityProperty.ElementID == (int)BitmapNumber.TrackData
                || entityProperty.ElementID == (int)BitmapNumber.PrimaryAccountNumber
                || entityProperty.ElementID == (int)BitmapNumber.ISOICCData)
            {
                StrParameterValue.Append("[length ");
                StrParameterValue.Append(Convert.ToString(entityValue).Length);
                StrParameterValue.Append("]");
            }
            else
            {
                StrParameterValue.Append(entityValue);
            }
            StrParameterValue.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(StrFunctionName, StrParameterValue.ToString());

            object objTag = entityValue;

            // These fields have dedicated formatters. Each returns early, so the end trace at the
            // bottom is reached only by fields that fall through.
            if (entityProperty.ElementID == (int)BitmapNumber.TransactionAmount)
            {
                return FormatAmount(CurrencyCode.US, Convert.ToDouble(entityValue));
            }
            else if (entityProperty.ElementID == (int)BitmapNumber.TrackData)
            {
                return FormatTrackData(entityProperty, Convert.ToString(entityValue));
            }
            else if (entityProperty.ElementID == (int)BitmapNumber.PrimaryAccountNumber)
            {
                return FormatPAN(entityProperty, Convert.ToString(entityValue));
            }

            else if (entityProperty.ElementID == (int)BitmapNumber.AmountsAdditional)
            {
                // The length prefix is computed from the raw value, which is then appended
                // unchanged.
                return SetAdditionalTableLength(Convert.ToString(entityValue)) + entityValue;
            }
            else if (entityProperty.ElementID == (int)BitmapNumber.eMVData)
            {
                // The eMV data element goes through the amount formatter, so its value must parse
                // as a double.
                return FormatAmountWithLengthIndicator(entityProperty, Convert.ToString(entityValue));
            }
            else if (entityProperty.ElementID == (int)BitmapNumber.ISOICCData)
            {
                return FormatICCData(entityProperty, Convert.ToString(entityValue));
            }
            else if (entityProperty.ElementID == (int)BitmapNumber.MerchantLocation)
            {
                return FormatMerchantZipCode(entityProperty, Convert.ToString(entityValue));
            }

            else
            {
                // Fields that are neither Numeric nor Alphanumeric are returned exactly as
                // received.
                if (entityProperty.Type == DataType.Numeric)
                {
                    return FormatNumeric(entityProperty, Convert.ToString(entityValue));
                }
                else if (entityProperty.Type == DataType.Alphanumeric)
                {
                    return FormatAlphaNumeric(entityProperty, Convert.ToString(entityValue));
                }
            }

            GenericHandler.CreateFunctionEndTrace(StrFunctionName);

            return objTag;
        }

        /// <summary>
        /// This method formats the track data to include length indicator.
        /// </summary>
        /// <param name="entityProperty">Entities property defined by Element Class.</param>
        /// <param name="data">Track data</param>
        /// <returns>Track data having length indicator only for FDERC message.</returns>
        private object FormatTrackData(Element entityProperty, string data)
        {
            string StrFunctionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder StrParameterValue = new StringBuilder();
            StrParameterValue.Append("entityProperty : ");
            StrParameterValue.Append(entityProperty);
            StrParameterValue.Append(Environment.NewLine);
            StrParameterValue.Append("data length : ");
            StrParameterValue.Append(data.Length);
            StrParameterValue.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(StrFunctionName, StrParameterValue.ToString());

            string result = data;
            
            // The length indicator uses the count of characters before padding. For example, 37
            // track characters are padded to 38 but prefixed with "37".
            int strDataLength = data.Length;

            //Apply Padding if data is odd
            if (strDataLength % 2 > 0)
            {
                result = result.PadRight(strDataLength + 1, ParadigmStaticValue.Zero);
            }

            result = FormatLengthIndicator(entityProperty, strDataLength.ToString()) + result;

           

            GenericHandler.CreateFunctionEndTrace(StrFunctionName);

            // The replacement runs after the length indicator is prefixed, so it applies to the
            // whole string. It turns every ParadigmStaticValue.split_equals into 'D'.
            return result = result.Replace(ParadigmStaticValue.split_equals, 'D');
        }

        /// <summary>
        /// This method formats the PAN to include length indicator.
        /// </summary>
        /// <param name="entityProperty">Entities property defined by Element Class.</param>
        /// <param name="data">PAN</param>
        /// <returns>PAN having length indicator only for FDERC message.</returns>
        private string FormatPAN(Element entityProperty, string data)
        {
            string StrFunctionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder StrParameterValue = new StringBuilder();
            StrParameterValue.Append("entityProperty : ");
            StrParameterValue.Append(entityProperty);
            StrParameterValue.Append(Environment.NewLine);
            StrParameterValue.Append("data length : ");
            StrParameterValue.Append(data.Length);
            StrParameterValue.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(StrFunctionName, StrParameterValue.ToString());

            string result = data;

            //Apply Padding if data is odd
            if (data.Length % 2 > 0)
            {
                // An odd PAN gets one Zero on the right, while the indicator keeps the real digit
                // count. For example, a 15-digit PAN becomes "15" followed by the PAN and one
                // Zero.
                result = result + Convert.ToString(ParadigmStaticValue.Zero);
            }

            result = FormatLengthIndicator(entityProperty, data.Length.ToString()) + result;
           
            GenericHandler.CreateFunctionEndTrace(StrFunctionName);

            return result;
        }

        /// <summary>
        /// This method formats the ICC data to include length indicator.
        /// </summary>
        /// <param name="entityProperty">Entities property defined by Element Class.</param>
        /// <param name="data">ICC data</param>
        /// <returns>ICC data having length indicator only for FDERC message.</returns>
        private string FormatICCData(Element entityProperty, string data)
        {
            string StrFunctionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder StrParameterValue = new StringBuilder();
            StrParameterValue.Append("entityProperty : ");
            StrParameterValue.Append(entityProperty);
            StrParameterValue.Append(Environment.NewLine);
            StrParameterValue.Append("data length : ");
            StrParameterValue.Append(data.Length);
            StrParameterValue.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(StrFunctionName, StrParameterValue.ToString());

            // ICC data is upper-cased hex. An odd length is padded on the left, unlike PAN and
            // track data, which are padded on the right.
            string result = data.ToUpper();

            //Apply Padding if data is odd
            if (data.Length % 2 > 0)
            {
                result = Convert.ToString(ParadigmStaticValue.Zero) + result;
            }

            // This indicator counts bytes, not characters. For example, 5 hex characters are
            // padded to 6 and give a length of "3".
            result = FormatLengthIndicator(entityProperty, (result.Length / 2).ToString()) + result;

            GenericHandler.CreateFunctionEndTrace(StrFunctionName);

            return result;
        }

        /// <summary>
        /// This method formats the Sub AID and UMID.
        /// </summary>
        /// <param name="data">AID without Length indicator</param>
        /// <returns>ICC data</returns>
        private string FormatSMID(string data)
        {
            // The length is taken before hex conversion and increased by 2. For example, 8
            // characters give the prefix "0010" followed by "3333".
            string result = data.ToUpper();
            int SmidDataLength = data.Length;
            result = ConvertToHex_Test(result);
            SmidDataLength += 2;
            result = "00" + SmidDataLength.ToString() + "3333" + result;
            return result;
        }



        /// <summary>
        /// This method format the numeric data.
        /// </summary>
        /// <param name="entityProperty">Entities property defined by Element Class.</param>
        /// <param name="data">Data need to format.</param>
        /// <returns>Formatted Numeric Data.</returns>
        private string FormatNumeric(Element entityProperty, string data)
        {
            string StrFunctionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder StrParameterValue = new StringBuilder();
            StrParameterValue.Append("entityProperty : ");
            StrParameterValue.Append(entityProperty);
            StrParameterValue.Append(Environment.NewLine);
            StrParameterValue.Append("data : ");
            StrParameterValue.Append(data);
            StrParameterValue.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(StrFunctionName, StrParameterValue.ToString());

            // The original length is kept for the length indicator before any padding changes the
            // data.
            int strDataLength = data.Length;

            //apply Padding
            if (strDataLength % 2 > 0)
            {
                // Variable-length numerics are padded with Zero on the right and fixed-length ones
                // on the left. Either way the data then has an even number of digits.
                if (entityProperty.LengthType == LengthType.Variable)
                {
                    data = data + Convert.ToString(ParadigmStaticValue.Zero);
                }

                if (entityProperty.LengthType == LengthType.Fixed)
                {
                    data = Convert.ToString(ParadigmStaticValue.Zero) + data;
                }
            }

            // The data is then left-padded up to LengthMax. A value already longer than LengthMax
            // is not truncated.
            data = data.PadLeft(entityProperty.LengthMax, ParadigmStaticValue.Zero);

            GenericHandler.CreateFunctionEndTrace(StrFunctionName);

            // A length indicator is prefixed only when LentghIndicator is exactly 1, and it holds
            // the unpadded digit count.
            return entityProperty.LentghIndicator != 1 ? data : FormatLengthIndicator(entityProperty, strDataLength.ToString()) + data;
        }

        /// <summary>
        /// This method format the alphanumeric data.
        /// </summary>
        /// <param name="entityProperty">Entities property defined by Element Class.</param>
        /// <param name="data">Data need to format.</param>
        /// <returns>Formatted Alpha Numeric Data.</returns>
        private string FormatAlphaNumeric(Element entityProperty, string data)
        {
            string StrFunctionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder StrParameterValue = new StringBuilder();
            StrParameterValue.Append("entityProperty : ");
            StrParameterValue.Append(entityProperty);
            StrParameterValue.Append(Environment.NewLine);
            StrParameterValue.Append("data : ");
            StrParameterValue.Append(data);
            StrParameterValue.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(StrFunctionName, StrParameterValue.ToString());

            // The indicator is taken from the length before padding, so it reflects the real text
            // length and not LengthMax.
            string LLL = FormatLengthIndicator(entityProperty, data.Length.ToString());
            data = data.PadRight(entityProperty.LengthMax, ' ');
            // The replacement runs after padding, so spaces inside the value are also replaced
            // with ParadigmStaticValue.PI20, not only the padding.
            data = data.Replace(" ", ParadigmStaticValue.PI20);

            GenericHandler.CreateFunctionEndTrace(StrFunctionName);

            return entityProperty.LentghIndicator != 1 ? data : LLL + data;
        }

        /// <summary>
        /// This method will format the length indicator for the field
        /// </summary>
        /// <param name="entityProperty">Entities property defined by Element Class.</param>
        /// <param name="data">Data need to format.</param>
        /// <returns>Formatted Length Indicator to insert before tag.</returns>
        private string FormatLengthIndicator(Element entityProperty, string data)
        {
            int strDataLength = data.Length;

            // The length digits are made even by left-padding with Zero. For example, "7" becomes
            // "07" and "123" becomes "0123".
            if (strDataLength % 2 > 0)
            {
                data = data.PadLeft(strDataLength + 1, ParadigmStaticValue.Zero);
            }
          

            //Need to convert the length indicator to byte
            if (entityProperty.Format == FormatType.ASCII)
            {
                // Only elements in ASCII format get their length digits converted with
                // ApplyDatawireFormat. Other formats keep the plain digits.
                data = ApplyDatawireFormat(data);
            }
            
         
            return data;
        }

        /// <summary>
        /// This method will format the Additional amount with length indicator.
        /// </summary>
        /// <param name="entityProperty">Entities property defined by Element Class.</param>
        /// <param name="data">Data need to format.</param>
        /// <returns>Formatted Additional amount with length indicator</returns>
        private string FormatAmountWithLengthIndicator(Element entityProperty, string data)
        {
            // The amount is formatted to 12 characters first, then prefixed with its length as
            // computed by SetAdditionalTableLength.
            string strAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(data));
            return SetAdditionalTableLength(strAmount) + strAmount;
        }
        #endregion
    }
}
