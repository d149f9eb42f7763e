/*
 * Turns gift-card transaction outcomes into delimited reply text, picks the card-usage message for
 * a merchant, and pulls a card number and PIN out of Base64 payloads. The reply builders fill a
 * StringBuilder with tag/value pairs joined by ParadigmStaticValue.splitand. They choose the
 * fields from SuccessResponseClass.Type and return the builder as an object rather than a string.
 * getTransactionMessage picks a GiftCardResource text from the merchant type, the card type and an
 * optional request type. GetCardNumber tries a merchant-name QR layout, a caret layout, an equals
 * layout and then a raw or explicit-PIN fallback, asking DLTransaction for merchant names and
 * IsExistCardNumber to confirm matches.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GiftCardTransaction.Model;
using GiftCardTransaction.DAL;
using log4net;
using System.Reflection;
using System.Text;
using ParadigmGateway.Utility;
using System.Data;

namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Builds the success reply. Each field is a ResponseTagN marker, its value and a splitand
        /// separator, in a fixed order per Type, so changing the order or dropping a separator
        /// shifts every later field for whoever reads the reply. Types below 5 share a status
        /// header, type 5 writes its own, and types 6 and up get none; the TransactionId is always
        /// appended at the very end.
        /// </summary>
        public static object CreateSuccessResponseGiftCard(SuccessResponseClass successResponse)
        {
            object objSuccess = null;
            StringBuilder success = new StringBuilder();
            string cButton = string.Empty;

            // The shared header is written for every Type below 5, including zero and negative
            // values that fall to the default case.
            if (successResponse.Type < 5)
            {
                success.Append(ParadigmStaticValue.ResponseTag0);
                // A non-zero RemainingPaidAmount gives status 10, otherwise 00; for example, 0
                // remaining produces ResponseTag0, then 00, then splitand.
                if (successResponse.RemainingPaidAmount != 0)
                    success.Append(Convert.ToString("10"));
                else
                    success.Append(Convert.ToString("00"));
                success.Append(ParadigmStaticValue.splitand.ToString());
            }
            switch (successResponse.Type)
            {
                // Type 1 reports a load: the fixed ReportQueryAdded text, then the assigned and
                // transaction amounts. Tag4 gets a balance label and an empty Tag5 only for tap
                // merchants; for any other merchant Tag4 stays a bare marker, and the
                // TransactionId appended after the switch follows it directly.
                case 1:
                    success.Append(ParadigmStaticValue.ResponseTag1);
                    success.Append(ParadigmStaticValue.ReportQueryAdded);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    // The {0:0.00} pattern always gives two decimals with the current culture's
                    // separator, e.g. 12.5 becomes 12.50 and 3 becomes 3.00.
                    success.Append(String.Format("{0:0.00}", successResponse.AssignedAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag3);
                    success.Append(String.Format("{0:0.00}", successResponse.TransactionAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag4);
                    // MerchantType is compared case-insensitively, so Tap and TAP both match; a
                    // null MerchantType skips the label instead of throwing.
                    if (!object.Equals(successResponse, null) && !object.Equals(successResponse.MerchantType, null) && successResponse.MerchantType.ToLower().Equals("tap"))
                    {
                        success.Append(cButton);
                        // For a balance enquiry the raw Transactiontype text becomes the label,
                        // with Available Balance as the fallback when it is null; no credit or
                        // refund mapping is applied.
                        if (successResponse.IsBalanceEnquiry)
                        {
                            success.Append(successResponse.Transactiontype == null ? "Available Balance : " : successResponse.Transactiontype.ToString());
                        }
                        else
                        {
                            // Otherwise the type is mapped case-insensitively: credit and refund
                            // get their in-store labels, null gets Available Balance, and any
                            // other value, empty included, gets the promotional label.
                            success.Append(successResponse.Transactiontype == null ? "Available Balance : " :
                                              successResponse.Transactiontype.ToLower().Equals("credit") ? "In Store Credit Card Balance : " :
                                              successResponse.Transactiontype.ToLower().Equals("refund") ? "In Store Refund Card Balance : " :
                                              "Promotional Card Balance : ");
                        }
                        success.Append(ParadigmStaticValue.splitand.ToString());

                        // Tag5 is written without a value, so the TransactionId appended after the
                        // switch becomes its content.
                        success.Append(ParadigmStaticValue.ResponseTag5);
                    }
                    break;

                // Type 2 is the full completion receipt, Tag1 to Tag17 in order: status text,
                // assigned and transaction amounts, the three tax fields, total, tip, server,
                // lottery number, trace, transaction id, reduced tax and food amount, approved
                // amount, signature control and amount to pay.
                case 2:
                    success.Append(ParadigmStaticValue.ResponseTag1);
                    // A non-zero RemainingPaidAmount selects the partial-completion text, in step
                    // with the 10 status already written in the header.
                    if (successResponse.RemainingPaidAmount != 0)
                        success.Append(ParadigmStaticValue.ReportQueryPartialCompleted);
                    else
                        success.Append(ParadigmStaticValue.ReportQueryCompleted);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    success.Append(String.Format("{0:0.00}", successResponse.AssignedAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag3);
                    success.Append(String.Format("{0:0.00}", successResponse.TransactionAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag4);
                    success.Append(String.Format("{0:0.00}", successResponse.ServiceTax));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag5);
                    success.Append(String.Format("{0:0.00}", successResponse.MunicipalTax));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag6);
                    success.Append(String.Format("{0:0.00}", successResponse.StateTax));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag7);
                    success.Append(String.Format("{0:0.00}", successResponse.TotalAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag8);
                    success.Append(String.Format("{0:0.00}", successResponse.TipAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag9);
                    // ServerId and Systemtrace are appended in their default text form, not with
                    // the 0.00 pattern.
                    success.Append(successResponse.ServerId);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag10);
                    // When IVULottoNumber is null or empty, Tag10 is left blank; otherwise the
                    // number is prefixed with ControlPrint. Tag16 uses the same test, so the print
                    // control and the signature control always appear together or not at all.
                    success.Append(string.IsNullOrEmpty(successResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlPrint + successResponse.IVULottoNumber);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag11);
                    success.Append(successResponse.Systemtrace);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag12);
                    success.Append(String.Format("{0:0.00}", successResponse.ReducedStateTax));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag13);
                    success.Append(String.Format("{0:0.00}", successResponse.FoodTransactionAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag14);
                    success.Append(successResponse.TransactionId);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag15);
                    // ToString("0.00") gives the same two-decimal text as the String.Format calls
                    // above, e.g. 7 becomes 7.00.
                    success.Append(successResponse.ApprovedAmount.ToString("0.00"));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag16);
                    success.Append(string.IsNullOrEmpty(successResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlSignature);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag17);
                    // AmountToPaid is appended without the 0.00 pattern and with no separator
                    // after it, so the TransactionId added after the switch joins it directly; an
                    // amount whose text is 5 and an id ABC yield 5ABC.
                    success.Append(successResponse.AmountToPaid);
                    break;

                case 3:
                    success.Append(ParadigmStaticValue.ResponseTag1);
                    success.Append(ParadigmStaticValue.ResetCardMessage);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    success.Append(successResponse.TransactionId);
                    break;

                // Type 4 keeps the Tag1 to Tag16 layout of type 2 but fills most amount and id
                // fields with the literal 00. Only the status text, lottery number, approved
                // amount and signature control carry real values, and there is no Tag17.
                case 4:
                    success.Append(ParadigmStaticValue.ResponseTag1);
                    if (successResponse.RemainingPaidAmount != 0)
                        success.Append(ParadigmStaticValue.ReportQueryPartialCompleted);
                    else
                        success.Append(ParadigmStaticValue.ReportQueryCompleted);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag3);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag4);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag5);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag6);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag7);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag8);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag9);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag10);
                    success.Append(string.IsNullOrEmpty(successResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlPrint + successResponse.IVULottoNumber);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag11);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag12);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag13);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag14);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag15);
                    success.Append(successResponse.ApprovedAmount.ToString("0.00"));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag16);
                    // Tag16 has no trailing separator, so the final TransactionId follows the
                    // signature control or, with no lottery number, follows the marker directly.
                    success.Append(string.IsNullOrEmpty(successResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlSignature);
                    break;

                // Type 5 is an offer redemption and writes its own ResponseTag0 with
                // OfferRedeemedSuccessCode, because the shared header above is only written for
                // Type below 5.
                case 5:
                    success.Append(ParadigmStaticValue.ResponseTag0);
                    success.Append(Convert.ToString(ParadigmStaticValue.OfferRedeemedSuccessCode));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag1);
                    success.Append(ParadigmStaticValue.OfferRedeemed);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    // Tag2 carries RemainingPaidAmount to two decimals, e.g. 4.5 becomes 4.50.
                    success.Append(successResponse.RemainingPaidAmount.ToString("0.00"));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    // Tag3 is left open, so the TransactionId appended after the switch becomes
                    // its value.
                    success.Append(ParadigmStaticValue.ResponseTag3);
                    break;

                // Every Type not matched above lands here, including 0, negatives and 6 or more.
                // Only values below 5 got the header, so 6 and up start directly with Tag1.
                default: //AmountCharged
                    success.Append(ParadigmStaticValue.ResponseTag1);
                    success.Append(ParadigmStaticValue.ReportQueryAvailableBalance);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    success.Append(String.Format("{0:0.00}", successResponse.AssignedAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag3);
                    // The TransactionId is written into Tag3 here and again at the very end after
                    // Tag10.
                    success.Append(successResponse.TransactionId);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag4);
                    // Transactiontype and the discount fields in Tag4 to Tag8 are appended in
                    // their default text form with no decimal pattern; a null Transactiontype
                    // leaves Tag4 empty.
                    success.Append(successResponse.Transactiontype);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag5);
                    success.Append(successResponse.DiscountAmount);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag6);
                    success.Append(successResponse.DiscountType);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag7);
                    success.Append(successResponse.MaxDiscount);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag8);
                    success.Append(successResponse.MinimumOrder);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag9);
                    success.Append(successResponse.StrgMsg);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag10);
                    // This is the last case field and has no separator after it, so the trailing
                    // TransactionId follows it directly.
                    success.Append(successResponse.IsSocialorGiftCardOffer);

                    break;
            }
            // Appended for every Type after the case-specific fields, with no separator in front,
            // so it joins whatever value or open tag the case ended on.
            success.Append(successResponse.TransactionId);

            // The StringBuilder itself is returned, boxed as object; the text exists only once
            // ToString is called on it.
            objSuccess = success;

            return objSuccess;
        }

        /// <summary>
        /// Create Success Response xml for given Paradigm GiftCard Series.
        /// </summary>
        public static object CreateSuccessResponseGiftCard1(SuccessResponseClass successResponse)
        {
            // Builds the discount or offer reply. The header status is 00 whichever way the
            // AmountToPaid test goes. No TransactionId is appended after the switch, so every case
            // except the default ends on a separator.
            object objSuccess = null;
            StringBuilder success = new StringBuilder();

            success.Append(ParadigmStaticValue.ResponseTag0);
            if (successResponse.AmountToPaid != 0)
                success.Append(Convert.ToString("00"));
            else
                success.Append(Convert.ToString("00"));
            success.Append(ParadigmStaticValue.splitand.ToString());
            switch (successResponse.Type)
            {
                // Types 1 and 3 write the same DiscountAmount, AmountToPaid and MaxDiscount fields
                // and differ only in the Tag1 text: completed versus offer available.
                case 1:
                    success.Append(ParadigmStaticValue.ResponseTag1);
                    success.Append(ParadigmStaticValue.ReportQueryCompleted);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    success.Append(String.Format("{0:0.00}", successResponse.DiscountAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag3);
                    success.Append(String.Format("{0:0.00}", successResponse.AmountToPaid));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag4);
                    success.Append(String.Format("{0:0.00}", successResponse.MaxDiscount));
                    success.Append(ParadigmStaticValue.splitand.ToString());
                    break;

                // Type 2 passes StrgMsg through as the Tag1 text and fills the three amount fields
                // with the literal 00.
                case 2:
                    success.Append(ParadigmStaticValue.ResponseTag1);
                    success.Append(successResponse.StrgMsg);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag3);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag4);
                    success.Append("00");
                    success.Append(ParadigmStaticValue.splitand.ToString());
                    break;

                case 3:
                    success.Append(ParadigmStaticValue.ResponseTag1);
                    success.Append(ParadigmStaticValue.ReportQueryOfferAvailable);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    success.Append(String.Format("{0:0.00}", successResponse.DiscountAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag3);
                    success.Append(String.Format("{0:0.00}", successResponse.AmountToPaid));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag4);
                    success.Append(String.Format("{0:0.00}", successResponse.MaxDiscount));
                    success.Append(ParadigmStaticValue.splitand.ToString());
                    break;

                // Any other Type, 0 included, reports the available balance with the assigned
                // amount and the transaction id; the id is the last field and has no separator
                // after it.
                default: //AmountCharged
                    success.Append(ParadigmStaticValue.ResponseTag1);
                    success.Append(ParadigmStaticValue.ReportQueryAvailableBalance);
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag2);
                    success.Append(String.Format("{0:0.00}", successResponse.AssignedAmount));
                    success.Append(ParadigmStaticValue.splitand.ToString());

                    success.Append(ParadigmStaticValue.ResponseTag3);
                    success.Append(successResponse.TransactionId);
                    break;
            }
            objSuccess = success;

            return objSuccess;
        }

        /// <summary>
        /// Create Error Response xml for given Paradigm GiftCard Series.
        /// </summary>
        public static object CreateErrorResponseGiftCard(string responseMessage)
        {
            object objSuccess = null;
            StringBuilder success = new StringBuilder();

            // Error replies carry status 03 in the header, followed by the caller's message as
            // Tag1 with no separator after it; the builder is returned as object, like the success
            // builders.
            success.Append(ParadigmStaticValue.ResponseTag0);
            success.Append(Convert.ToString("03"));
            success.Append(ParadigmStaticValue.splitand.ToString());

            success.Append(ParadigmStaticValue.ResponseTag1);
            success.Append(responseMessage);

            objSuccess = success;
            return objSuccess;
        }

        /// <summary>
        /// Create Error Response xml for given Paradigm GiftCard Series.
        /// </summary>
        public static object CreateErrorResponseGiftCardMinOrderAmount(string responseMessage, double MinOrderAmount)
        {
            object objSuccess = null;
            StringBuilder success = new StringBuilder();

            // The minimum-amount field is added only when the message equals this text exactly.
            // The comparison is ordinal and case-sensitive, so any other wording, casing or
            // trailing space falls to the plain layout below.
            if (responseMessage == "Transaction Amount is low.")
            {
                success.Append(ParadigmStaticValue.ResponseTag0);
                success.Append(Convert.ToString("03"));
                success.Append(ParadigmStaticValue.splitand.ToString());

                success.Append(ParadigmStaticValue.ResponseTag1);
                success.Append(responseMessage);
                success.Append(ParadigmStaticValue.splitand.ToString());

                success.Append(ParadigmStaticValue.ResponseTag2);
                // MinOrderAmount is a double appended in its default text form, not 0.00; for
                // example 25 appears as 25 and 25.5 as 25.5.
                success.Append(MinOrderAmount);
                objSuccess = success;
            }
            else
            {
                // Same output as CreateErrorResponseGiftCard: status 03 and the message, with
                // MinOrderAmount left out.
                success.Append(ParadigmStaticValue.ResponseTag0);
                success.Append(Convert.ToString("03"));
                success.Append(ParadigmStaticValue.splitand.ToString());

                success.Append(ParadigmStaticValue.ResponseTag1);
                success.Append(responseMessage);
                objSuccess = success;
            }
            return objSuccess;
        }
        /// <summary>
        /// Picks the usage message shown for a card. Belviria and restaurant merchants use the Use*
        /// resources, and every other merchant uses the Tap* / UseInStore* resources. Returns an
        /// empty string when transactionType is none of credit, refund or promotion.
        /// </summary>
        public static string getTransactionMessage(string transactionType, string merchantType, string requestType = "")
        {
            // Stays empty unless a branch below assigns it, which includes the case of a non-empty
            // requestType other than credit, refund or promotional.
            string ResponseMessage = string.Empty;
            // merchantType and transactionType are lower-cased before comparing and are
            // dereferenced without a null check, so a null for either throws
            // NullReferenceException. requestType, by contrast, is compared case-sensitively, so
            // Credit does not match credit.
            if(merchantType.ToLower().Equals("belviria") || merchantType.ToLower().Equals("restaurant"))
            {
                // Transaction types are matched as credit, refund and promotion, while request
                // types use promotional; a transactionType of promotional matches no branch and
                // returns empty.
                if(transactionType.ToLower().Equals("credit"))
                {
                    if (!string.IsNullOrEmpty(requestType))
                    {
                        //To Pass Extra Custom Message as Card type is coming as optional 
                        if(requestType == "credit")
                        {
                            // All three accepted request types produce the same formatted text.
                            // {0} receives transactionType in its original casing and {1} the
                            // requestType; for example, Credit with refund fills
                            // UseRequestTypeMessage with Credit and refund.
                            ResponseMessage = string.Format(GiftCardResource.UseRequestTypeMessage, transactionType, requestType);
                        }
                        else if(requestType == "refund")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseRequestTypeMessage, transactionType, requestType);
                        }
                        else if(requestType == "promotional")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseRequestTypeMessage, transactionType, requestType);
                        }
                    }
                    else
                    {
                        // With no requestType, the fixed in-store credit message is used.
                        ResponseMessage = GiftCardResource.UseInStoreCreditMessage;
                    }

                }
                else if (transactionType.ToLower().Equals("refund"))
                {
                    if (!string.IsNullOrEmpty(requestType))
                    {
                        //To Pass Extra Custom Message as Card type is coming as optional 
                        if (requestType == "credit")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "refund")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "promotional")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseRequestTypeMessage, transactionType, requestType);
                        }
                    }
                    else
                    {
                        // With no requestType, the fixed in-store refund message is used.
                        ResponseMessage = GiftCardResource.UseInStoreRefundMessage;
                    }
                }
                else if(transactionType.ToLower().Equals("promotion"))
                {
                    if (!string.IsNullOrEmpty(requestType))
                    {
                        //To Pass Extra Custom Message as Card type is coming as optional 
                        if (requestType == "credit")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "refund")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "promotional")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseRequestTypeMessage, transactionType, requestType);
                        }
                    }
                    else
                    {
                        // With no requestType, the promotional card message is used.
                        ResponseMessage = GiftCardResource.UsePromotionalGiftCardMessage;
                    }
                }
            }
            else
            {
                // This branch covers every merchant that is neither belviria nor restaurant,
                // including tap.
                if (transactionType.ToLower().Equals("credit"))
                {
                    // Same decision tree as above, but request-type messages come from
                    // UseInStoreRequestTypeMessage, with the same {0} and {1} arguments.
                    if (!string.IsNullOrEmpty(requestType))
                    {
                        if (requestType == "credit")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseInStoreRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "refund")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseInStoreRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "promotional")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseInStoreRequestTypeMessage, transactionType, requestType);
                        }
                    }
                    else
                    {
                        // Default messages in this branch come from the Tap-prefixed resources for
                        // every merchant that reaches it.
                        ResponseMessage = GiftCardResource.TapUseInStoreCreditMessage;
                    }

                }
                else if (transactionType.ToLower().Equals("refund"))
                {
                    if (!string.IsNullOrEmpty(requestType))
                    {
                        if (requestType == "credit")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseInStoreRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "refund")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseInStoreRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "promotional")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseInStoreRequestTypeMessage, transactionType, requestType);
                        }
                    }
                    else
                    {
                        ResponseMessage = GiftCardResource.TapUseInStoreRefundMessage;
                    }
                }
                else if (transactionType.ToLower().Equals("promotion"))
                {
                    if (!string.IsNullOrEmpty(requestType))
                    {
                        if (requestType == "credit")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseInStoreRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "refund")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseInStoreRequestTypeMessage, transactionType, requestType);
                        }
                        else if (requestType == "promotional")
                        {
                            ResponseMessage = string.Format(GiftCardResource.UseInStoreRequestTypeMessage, transactionType, requestType);
                        }
                    }
                    else
                    {
                        ResponseMessage = GiftCardResource.TapUsePromotionalGiftCardMessage;
                    }
                }
            }
            return ResponseMessage;
        }

        /// <summary>
        /// Get cCardNumber from xml
        /// </summary>
        public static string GetCardNumber(string encodedData, string encodedPin, bool isBelviriaMerchant, string merchantId, 
            string merchantType, ref int pinNumber, ref bool isQRCode, bool IsPFAC)
        {
            // cCardNo comes back empty when isQRCode arrives true and the QR block is not entered,
            // because every later attempt is guarded by !isQRCode.
            string cCardNo = string.Empty;
            string[] parsedArrayCard = null;
            string cPin = string.Empty;
            string[] parsedArrayPin = null;
            string cPinNumber = string.Empty;

            // Make sure we're not using any PIN, by default
            pinNumber = default(int);

            // bIsCardFound is set by the caret attempt and bIsCardNumberFound by the equals
            // attempt; together with isQRCode they gate each later attempt, so the first success
            // wins.
            bool bIsCardFound = false;
            bool bIsCardNumberFound = false;
            // Only a fixed masked placeholder is traced as the parameter, so the encoded card data
            // itself is not passed to GenericHandler.
            string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbParameter = new StringBuilder();
            sbParameter.Append("encoded data : ");
            sbParameter.Append("[masked]");
            sbParameter.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(strMethodName, sbParameter.ToString());
            try
            {
                string MerchantName = string.Empty;
                // Convert.FromBase64String throws FormatException on malformed input, and the
                // catch below rethrows it to the caller. Each later attempt decodes the payload
                // again rather than reusing decodedStr.
                byte[] st = Convert.FromBase64String(encodedData);
                string decodedStr = Encoding.UTF8.GetString(st);
                // Tap merchants are looked up with isNotTapMerchant false, and restaurants with
                // forCheckWithSecondary 1; both flags are passed straight to
                // DLTransaction.getMerchantNameFromCard.
                bool isNotTapMerchant = merchantType.ToLower().Equals("tap") ? false : true;
                int forCheckWithSecondary = merchantType.ToLower().Equals("restaurant") ? 1 : 0;
                DLTransaction objDLTran = new DLTransaction();

                MerchantName = objDLTran.getMerchantNameFromCard(merchantId, isNotTapMerchant, merchantType, forCheckWithSecondary, IsPFAC);
                // The QR path is tried only when a merchant name is known and the decoded text is
                // longer than 16 characters. isQRCode is reset only inside this block, so
                // otherwise the caller's incoming value governs the checks below.
                if (!string.IsNullOrEmpty(MerchantName) && decodedStr.Length > 16)
                {
                    //QR Code Check-----------
                    isQRCode = false;
                    // A separately supplied PIN rules out the QR layout.
                    if (encodedPin.Length == 0)
                    {
                        // Removing spaces and the merchant name leaves the candidate number; for
                        // example, with name ACME, the text ACME 1234567890123456 gives
                        // 1234567890123456.
                        cCardNo = decodedStr.Replace(" ", string.Empty).Replace(MerchantName, string.Empty);

                        // Equal lengths mean neither spaces nor the merchant name were present.
                        // The candidate is then the last 16 characters, unless the text contains
                        // '=', in which case everything before the first '=' is used, e.g.
                        // 1234567890123456=2512 gives 1234567890123456.
                        if (decodedStr.ToString().Length == cCardNo.ToString().Length)
                        {
                            cCardNo = decodedStr.Substring(decodedStr.Length - 16);
                            if (decodedStr.Contains("="))
                            {
                                cCardNo = decodedStr.Substring(0, decodedStr.IndexOf("="));
                            }
                        }
                        // The candidate counts as a QR card only if IsExistCardNumber accepts it,
                        // and that result is what the later attempts test.
                        isQRCode = IsExistCardNumber(cCardNo);

                        if(!isQRCode)
                        {
                            // On a miss, the primary merchant linked to this one is looked up and
                            // its name is stripped instead. If that name is not in the text
                            // either, the name fetched for this merchant with flag 1 is tried, and
                            // the number is checked again; a null primary id skips this retry.
                            string primaryMerchnatId = objDLTran.getPrimaryMerchantIdAssociatedWithSecondary(merchantId, merchantType);
                            if(!object.Equals(primaryMerchnatId,null))
                            {
                                MerchantName = objDLTran.getMerchantNameFromCard(primaryMerchnatId, isBelviriaMerchant, merchantType, 0, IsPFAC);
                                cCardNo = decodedStr.Replace(" ", string.Empty).Replace(MerchantName, string.Empty);
                                if (decodedStr.ToString().Length == cCardNo.ToString().Length)
                                {
                                    MerchantName = objDLTran.getMerchantNameFromCard(merchantId, isBelviriaMerchant, merchantType, 1, IsPFAC);
                                    cCardNo = decodedStr.Replace(" ", string.Empty).Replace(MerchantName, string.Empty);
                                }
                                isQRCode = IsExistCardNumber(cCardNo);
                            }
                           
                        }
                    }
                }

                // First non-QR attempt: strip every % and every upper-case B from the decoded
                // text, then split on '^'. The replace is not limited to leading characters, so a
                // B anywhere in the data is removed.
                if (!isQRCode)
                {
                    //1. Decode & Match Card Number----------
                    st = Convert.FromBase64String(encodedData);
                    parsedArrayCard = Encoding.UTF8.GetString(st).Replace("%", "").Replace("B", "").Split('^');

                    // Accepted only with exactly three parts and no separate PIN. A third part
                    // longer than 8 characters is rejected and left to the next attempts, with
                    // cCardNo still holding the first part.
                    if (parsedArrayCard.Length == 3 && encodedPin.Length == 0)
                    {
                        cCardNo = parsedArrayCard[0];
                        //3. Check  Pin Number + Card Number-------------
                        if (parsedArrayCard[2].ToString().Length > 8)
                        {
                            bIsCardFound = false;
                        }
                        else
                        {
                            // Substring(3, 5) needs at least 8 characters, and longer parts were
                            // rejected above, so only a third part of exactly 8 characters is
                            // read; e.g. 99912345 gives PIN 12345. Shorter parts throw
                            // ArgumentOutOfRangeException, and non-digits make Convert.ToInt32
                            // throw FormatException. The card counts as found without an
                            // IsExistCardNumber check.
                            pinNumber = Convert.ToInt32(Convert.ToString(parsedArrayCard[2]).Substring(3, 5));
                            bIsCardFound = true;
                        }
                    }
                }

                if (!bIsCardFound && !isQRCode)
                {
                    //2. Decode & Match Card number & Pin Number----------
                    st = Convert.FromBase64String(encodedData);
                    // Second attempt: split the decoded text on '=' and require exactly two parts,
                    // again only when no separate PIN was given.
                    parsedArrayCard = Encoding.UTF8.GetString(st).ToString().Split('=');

                    if (parsedArrayCard.Length == 2 && encodedPin.Length == 0)
                    {
                        cCardNo = parsedArrayCard[0];
                        // When the trimmed tail is longer than 8 characters, the PIN is the 4
                        // characters from index 7, e.g. tail 0000000123400 gives 1234; otherwise
                        // it is the 5 characters from index 3. Substring works on the untrimmed
                        // tail, so leading spaces shift these positions.
                        if (parsedArrayCard[1].ToString().Trim().Length > 8)
                        {
                            string str1 = parsedArrayCard[1].Substring(7, 4);
                            pinNumber = Convert.ToInt32(Convert.ToString(str1));
                        }
                        else
                        {
                            pinNumber = Convert.ToInt32(Convert.ToString(parsedArrayCard[1]).Substring(3, 5));
                        }

                        // Unlike the first attempt, this one counts as found only if
                        // IsExistCardNumber accepts the card part, although pinNumber has already
                        // been set either way.
                        bIsCardNumberFound = IsExistCardNumber(cCardNo);
                    }
                }

                // Fallback when nothing matched. With an explicit PIN, the whole decoded data is
                // the card number and the decoded PIN is parsed as an integer, e.g. a PIN decoding
                // to 0042 gives 42.
                if (!bIsCardFound && !bIsCardNumberFound && !isQRCode)
                {
                    if (encodedPin.Length > 0)
                    {
                        st = Convert.FromBase64String(encodedData);
                        cCardNo = Encoding.UTF8.GetString(st);
                        st = Convert.FromBase64String(encodedPin);
                        pinNumber = Convert.ToInt32(Encoding.UTF8.GetString(st));
                    }
                    else
                    {
                        //3. Read Track Data----------
                        st = Convert.FromBase64String(encodedData);
                        // Without a PIN, the caret layout is read again, this time taking the PIN
                        // from an '=' split of the third part.
                        parsedArrayCard = Encoding.UTF8.GetString(st).Replace("%", "").Replace("B", "").Split('^');

                        if (parsedArrayCard.Length > 1)
                        {
                            cCardNo = parsedArrayCard[0];
                            // Any split with more than one part gets here, but parsedArrayCard[2]
                            // needs at least three parts and parsedArrayPin[1] needs an '=' in
                            // that part; otherwise IndexOutOfRangeException is thrown. The PIN
                            // positions follow the same length rule as the equals attempt.
                            cPin = Convert.ToString(parsedArrayCard[2]);
                            parsedArrayPin = cPin.Split('=');
                            cPinNumber = parsedArrayPin[1];
                            if (cPinNumber.ToString().Trim().Length > 8)
                            {
                                string str1 = parsedArrayPin[1].Substring(7, 4);
                                pinNumber = Convert.ToInt32(Convert.ToString(str1));
                            }
                            else
                            {
                                pinNumber = Convert.ToInt32(Convert.ToString(parsedArrayPin[1]).Substring(3, 5));
                            }
                        }
                        else
                        {
                            // With no '^' at all, the whole decoded text is the card number and
                            // the PIN stays 0.
                            pinNumber = default(int);                            
                            st = Convert.FromBase64String(encodedData);
                            cCardNo = Encoding.UTF8.GetString(st);
                        }
                        isQRCode = false;
                    }

                }
            }
            catch
            {
                // The bare throw keeps the original stack trace, so decode, parse and data-access
                // errors all reach the caller.
                throw;
            }

            // The PIN is reported only through pinNumber, which was reset to 0 at entry and is
            // still 0 when no attempt parsed one, as on the QR path.
            return cCardNo;
        }
    }//End Class
}
