/*
 * Builds outbound ISO 8583 transaction messages. BuildMessage puts a message-type identifier
 * chosen from the MessageType enum in front of a body made by GetMessage. That body is a bitmap
 * followed by element values: FillData copies each transaction property whose name matches an
 * Iso8583BitmapDefinition property into an Element-keyed dictionary, formats it and sorts it by
 * element ID. Helpers format amounts, a postal code and Base64 text. BuildMessage, SetMessageID,
 * GetMessage and FillData catch exceptions by logging them and returning whatever partial or empty
 * value they hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Utility;
using ParadigmGateway.Entities;
using System.Data.SqlClient;
using CurrencyCode = PelbeTo.Entities.CurrencyCode;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {
        /// <summary>
        /// Encodes the string's ASCII bytes as Base64. Characters outside ASCII become '?' before
        /// encoding, so such input does not round-trip. The trace records a fixed mask instead of
        /// the argument's value. A null argument throws from GetBytes, and nothing here catches it.
        /// </summary>
        private string EncodeTo64(string toEncode)
        {
            string fullname = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionArguments = new StringBuilder();
            sbFunctionArguments.Append("toEncode : ");
            sbFunctionArguments.Append("****" + Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(fullname, sbFunctionArguments.ToString());
            byte[] toEncodeAsBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(toEncode);
            string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);
            GenericHandler.CreateFunctionEndTrace(fullname);
            return returnValue;
        }

        /// <summary>
        /// Joins the identifier from SetMessageID to the bitmap-plus-elements body from GetMessage.
        /// Both callees log and swallow their own errors, so an unmapped message type gives a
        /// message with no identifier prefix. A failure inside GetMessage gives only what it had
        /// appended so far.
        /// </summary>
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

        /// <summary>
        /// Maps each message type to a ParadigmStaticValue identifier. Several request types share
        /// one identifier. Credit and debit reversal/TOR requests map to the same value, and so do
        /// the two reversal responses.
        /// </summary>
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

                    // Unlisted types throw, but the catch below only logs, so the caller receives
                    // an empty identifier.
                    default:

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

        /// <summary>
        /// Builds the message body in three steps. FillData produces the sorted element dictionary,
        /// and one of the two additional-data methods then adjusts it by card type. The bitmap
        /// computed from the final element set is written first, followed by every element value in
        /// the dictionary's enumeration order.
        /// </summary>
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
                // Only the exact, case-sensitive card type "Contactless" takes the contactless
                // path. Any other or missing value uses SetAdditionalData.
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
                // The bitmap is computed after the additional data is merged, so it reflects every
                // element actually sent.
                string bitmap = SetBitmap(objElements);
                bitmap = ApplyDatawireFormat(bitmap);
                sbReturn.Append(bitmap);
                // Aggregate without a seed throws on an empty sequence. The catch then logs it,
                // and the result holds only the bitmap already appended.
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


        /// <summary>
        /// Pairs each public property of the transaction entity with the same-named property on a
        /// new Iso8583BitmapDefinition; that property's value is the Element used as the dictionary
        /// key. A property is left out if it has no match or if its value converts to a null or
        /// empty string. If anything throws, the method returns an empty dictionary, not the partly
        /// filled one.
        /// </summary>
        public Dictionary<Element, string> FillData(Iso8583TransactionEntities objTransactionEntities)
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
                    System.Reflection.PropertyInfo objElementProperty = objbitmapDefinition.GetType().GetProperty(objTransactionProperty.Name);
                    if (objElementProperty != null)
                    {
                        Element entityProperty = (Element)objElementProperty.GetValue(objbitmapDefinition);
                        object entityValue = objTransactionProperty.GetValue(objTransactionEntities);
                        if (!string.IsNullOrEmpty(Convert.ToString(entityValue)))
                        {
                            // Values are ISO-formatted first. BCD and HD elements then also go
                            // through ApplyDatawireFormat, the same step GetMessage applies to the
                            // bitmap.
                            entityValue = ApplyISOFormatting(entityProperty, entityValue);

                            // if Element is BCD or HD the we need to swap the bytes
                            if (entityProperty.Format == FormatType.BCD || entityProperty.Format == FormatType.HD)
                            {
                                entityValue = ApplyDatawireFormat(Convert.ToString(entityValue));
                            }

                            // Add throws if two properties resolve to an equal Element key. The
                            // catch then discards everything collected so far.
                            elements.Add(entityProperty, Convert.ToString(entityValue));

                            //If USIssuerTID is not empty then overwrite TerminalID in message with USIssuerTID
                            if (!string.IsNullOrEmpty(objTransactionEntities.USissuerTID))
                            {
                                // Element 41 is replaced with the raw USissuerTID, without the ISO
                                // or datawire formatting the original value received. This happens
                                // only when the entity's own element 41 value was non-empty,
                                // because empty values never reach this point.
                                if (entityProperty.ElementID == 41)
                                {
                                    elements.Remove(entityProperty);
                                    elements.Add(entityProperty, Convert.ToString(objTransactionEntities.USissuerTID));
                                }
                            }

                            //If USIssuerMID is not empty then overwrite MerchantID in message with USIssuerMID
                            if (!string.IsNullOrEmpty(objTransactionEntities.USissuerMID))
                            {
                                // Element 42 follows the same rule with USissuerMID, and it is
                                // likewise stored unformatted.
                                if (entityProperty.ElementID == 42)
                                {
                                    elements.Remove(entityProperty);
                                    elements.Add(entityProperty, Convert.ToString(objTransactionEntities.USissuerMID));
                                }
                            }

                        }
                    }
                }
                // Sorting by ElementID before ToDictionary inserts the entries in ascending
                // element order, which is the order GetMessage concatenates.
                returnElements = elements.OrderBy(x => x.Key.ElementID).ToDictionary(x => x.Key, x => x.Value);
                GenericHandler.CreateFunctionEndTrace(fullname);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return returnElements;
        }






        /// <summary>
        /// Prefixes a postal code with a pipe and, only for odd lengths, a length indicator made of
        /// "0" plus the length. For example, "12345" (length 5) becomes pipe + "0512345", while
        /// "1234" becomes pipe + "1234". entityProperty is used only for the trace. Null data
        /// throws at Length, and there is no catch here.
        /// </summary>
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
            if (length % 2 > 0) lengthIndicator = "0" + length;
            returnData = lengthIndicator + returnData;
            returnData = ParadigmStaticValue.pipe.ToString() + returnData;

            GenericHandler.CreateFunctionEndTrace(fullname);
            return returnData;
        }

        /// <summary>
        /// Produces a 12-character amount field with no decimal point. The value's current-culture
        /// text is split on the culture's decimal separator. A whole number is left unchanged, a
        /// fractional one is rounded to two places (Math.Round uses banker's rounding at exact
        /// midpoints), and any other split count throws.
        /// </summary>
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
            string[] splitAmountArray = value.ToString().Split(numberDecimalSeparatorArray);
            string returnAmount = string.Empty;
            switch (splitAmountArray.Length)
            {
                case 1:
                    break;
                case 2:
                    value = Math.Round(value, 2);
                    break;
                default:
                    throw new InvalidOperationException(GenericHandler.GetResourceValue("SomethingBadHappened"));
            }
            GenericHandler.CreateFunctionEndTrace(fullname);
            // Only the US currency code fills returnAmount. For example, 12.5 formats as "12.50",
            // becomes "1250" once the point is dropped, and is left-padded to 12 characters with
            // ParadigmStaticValue.Zero. Any other currency leaves it empty, so the result is
            // twelve pad characters.
            if (currencyCode == CurrencyCode.US) returnAmount = string.Format("{0:0.00}", value).Replace(".", "");
            return returnAmount.PadLeft(12, ParadigmStaticValue.Zero);
        }




        private string FormatAmountWithLengthIndicator(string data)
        {
            string returnLengthIndicator = string.Empty;
            string form1 = FormatAmount(CurrencyCode.US, Convert.ToDouble(data));
            string aa = SetAdditionalTableLength(form1);
            returnLengthIndicator = aa + form1;
            return returnLengthIndicator;
        }

    }
}
