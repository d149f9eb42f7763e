/*
 * Reads an invoice's payment rows through stored-procedure calls on the caller's Entity Framework
 * context, and its discount rows through a table query, then copies both into the app's model
 * objects. GetPaymentDetails returns a short summary for each payment. GetPaymentDetailByUSP fills
 * a full record for each payment, choosing which card, gift card or ACH fields to fill from the
 * tender type and, for invoices, from the payment mode, and it also builds a receipt link from
 * configuration. GetOrderDiscount maps the discount rows of one invoice. Each method logs any
 * exception and returns null, so callers must tell null (a failure) apart from an empty list (no
 * rows).
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Text;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns one summary entry per row from the payment procedure, in the order the procedure
        /// returns them, or null if the call or the mapping throws.
        /// </summary>
        public List<PaymentDetail> GetPaymentDetails(string invoiceId, MobileApp_Entities dbEntities)
        {
            try
            {
                List<PaymentDetail> pd = new List<PaymentDetail>(); 
                // ToList runs the procedure once and loads every row before mapping starts, so a
                // database error is raised here and caught below.
                List<usp_GetMobilePaymentDetails_Result> result = dbEntities.usp_GetMobilePaymentDetails(invoiceId).ToList();
                if (!object.Equals(result, null))
                {
                    foreach (usp_GetMobilePaymentDetails_Result obj in result)
                    {
                        // A null CreatedDate becomes the text of DateTime.MinValue, because
                        // Convert.ToDateTime maps null to that value. Any date is formatted with
                        // the current culture.
                        pd.Add(new PaymentDetail
                        {
                            OrderNumber = obj.OrderNumber,
                            CreatedOn = obj.CreatedOn,
                            CreatedDate = Convert.ToDateTime(obj.CreatedDate).ToString(),
                            TenderType = obj.TenderType,
                            PaidAmount = obj.PaidAmount,
                        });
                    }                    
                }
                return pd;
            }
            catch (Exception ex)
            { 
                ErrorLogging.LogError(ex);
                // Returning null rather than an empty list is how a failure reaches the caller.
                // The exception itself is only logged.
                return null;
            }
        }

        /// <summary>
        /// Builds one full payment record per procedure row. Common fields are set first, then the
        /// tender-type branch below overwrites or adds the fields that belong to that kind of
        /// payment.
        /// </summary>
        public List<PaymentDetail> GetPaymentDetailByUSP(string invoiceNum, MobileApp_Entities dbEntities)
        {

            try
            {
                // If the key is absent, AppSettings gives null, and string concatenation treats
                // null as empty, so the receipt URL would start directly with the encoded invoice
                // number.
                string mreciptURL = ConfigurationManager.AppSettings["MobileReciptURL"];

                // The invoice key is the same for every row, so it is computed once outside the
                // loop. For example, invoiceNum "12" has the UTF-8 bytes 0x31 0x32 and encodes to
                // "MTI=".
                string mreciptURLKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoiceNum)); //Encoding URL

                // This is reassigned on both branches for every row, so one row's receipt number
                // never carries over to the next.
                string mreceiptNum = string.Empty;

                List<USP_GetPaymentDetails_Result> list = dbEntities.USP_GetPaymentDetails(invoiceNum).ToList();

                List<PaymentDetail> PD = new List<Model.PaymentDetail>();

                foreach (USP_GetPaymentDetails_Result obj in list)
                {
                    if (obj.MPDReceiptNumber != null)
                    {
                        mreceiptNum = Convert.ToBase64String(Encoding.UTF8.GetBytes(obj.MPDReceiptNumber));
                    }
                    else
                    {
                        mreceiptNum = string.Empty;

                    }

                    PaymentDetail pd = new PaymentDetail();
                    // A null creator id is passed as 0, the default of the nullable int.
                    pd.CashierName = getEmployeeNameById(dbEntities, obj.MPDCreatedOn.GetValueOrDefault(), obj.MPDIsSubUser);
                    pd.ATHReferenceNo = obj.ATHReferenceNo;
                    pd.ATHTransactionId = obj.ATHTransactionId;
                    pd.IsTipAdjusted = obj.MPDIsTipAdjusted;
                    pd.OrderNumber = obj.MPDOrderNumber;
                    pd.TenderType = obj.MPDTenderType;
                    pd.PaidAmount = obj.MPDPaidAmount;
                    pd.CreatedDate = Convert.ToDateTime(obj.MPDCreatedDate).ToString();
                    pd.CreatedOn = obj.MPDCreatedOn;
                    pd.AccNum = obj.ACHAccNum == null ? string.Empty : obj.ACHAccNum;
                    pd.RoutingNumber = obj.ACHRoutingNumber == null ? string.Empty : obj.ACHRoutingNumber;
                    pd.IuvlotoNumber = obj.IVULOTONUMBER == null ? string.Empty : obj.IVULOTONUMBER;
                    // The control number prefers the gift card value and falls back to the IVU
                    // Loto number. It ends up empty only when both are null or empty.
                    if (!string.IsNullOrEmpty(obj.GCControlnumber))
                    {
                        pd.Controlnumber = obj.GCControlnumber == null ? string.Empty : obj.GCControlnumber;
                    }
                    else
                    {
                        pd.Controlnumber = obj.IVULOTONUMBER == null ? string.Empty : obj.IVULOTONUMBER;
                    }
                    // Convert maps null amounts to 0, so missing change or tender amounts read as
                    // zero instead of throwing.
                    pd.AmountChanges = Convert.ToDouble(obj.IDSAmountChanges);
                    pd.AmountTender = Convert.ToDouble(obj.IDSAmountTender);
                    pd.AID = obj.TIAID == null ? string.Empty : obj.TIAID;
                    pd.AuthCode = obj.TIAuthCode == null ? string.Empty : obj.TIAuthCode;
                    pd.IVULotoID = Convert.ToInt32(obj.TIIVULotoID);
                    pd.ReceiptNumber = obj.MPDReceiptNumber;
                    // With invoice "12" and receipt "12", the URL is the configured prefix
                    // followed by "MTI=&RecieptNumber=MTI=". With no receipt number, it ends in
                    // "&RecieptNumber=".
                    pd.ReceiptURL = mreciptURL + mreciptURLKey + "&RecieptNumber=" + mreceiptNum;
                    pd.PaymentStatus = obj.PaymentStatus;
                    pd.TipAmount = obj.TipAmount;
                    pd.PaymentMode = obj.PaymentMode ?? "";

                    pd.OrderDiscount = obj.OrderDiscount;
                    pd.OrderType = obj.OrderType;
                    pd.TaxAmount = obj.TaxAmount;
                    pd.Type = obj.Type;
                    pd.ItemIds = obj.ItemIds;
                    pd.SplitItemIds = obj.SplitItemIds;
                    pd.IsRefundedByAmount = obj.IsRefundedByAmount ?? false;
                    pd.ReceiptShortUrl = obj.ReceiptShortUrl==null ? string.Empty : obj.ReceiptShortUrl;

                    // Tender types are compared in lower case, and the first matching branch wins.
                    // An unlisted tender type keeps only the common fields set above.
                    if (obj.MPDTenderType.ToLower().Equals("emv"))
                    {
                        pd.CardNumber = obj.TICardNumber == null ? string.Empty : obj.TICardNumber;
                        pd.SystemTrace = Convert.ToInt32(obj.TISystemTrace);
                        pd.ActualCardType = obj.TICardType;
                        pd.CardIssuer = obj.TICardIssuer;
                        // A null PIN flag is stored as 0.
                        pd.PinFlag = obj.TIPinFlag ?? 0;
                        pd.IsPinlessDebit = obj.TI_IsPinlessDebit;
                        pd.IsSignatureDebit = obj.TI_IsSignatureDebit;
                    }
                    else if (obj.MPDTenderType.ToLower().Equals("redeem"))
                    {
                        pd.CardNumber = obj.GCCardNumber == null ? string.Empty : obj.GCCardNumber;
                        pd.SystemTrace = Convert.ToInt32(obj.GCSystemTrace);
                        // This overwrites the fallback control number chosen above with the raw
                        // gift card value, which may be null.
                        pd.Controlnumber = obj.GCControlnumber;
                    }
                    else if (obj.MPDTenderType.ToLower().Equals("refund"))
                    {
                        // Card fields are copied only when both card type and issuer are present.
                        // Otherwise the card number is empty and the trace is 0.
                        if (obj.TICardType != null && obj.TICardIssuer != null)
                        {
                            pd.CardNumber = obj.TICardNumber == null ? string.Empty : obj.TICardNumber;
                            pd.SystemTrace = Convert.ToInt32(obj.TISystemTrace);
                            pd.ActualCardType = obj.TICardType;
                            pd.CardIssuer = obj.TICardIssuer;
                        }
                        else
                        {
                            pd.CardNumber = string.Empty;
                            pd.SystemTrace = 0;
                        }
                        #region ACHDETAILS
                        // For an ACH refund, the raw account and routing values assigned earlier
                        // are replaced with their EncryptManager.Decrypt results, and the ACH
                        // reference fields are added. Other refund modes keep the raw values.
                        if (obj.PaymentMode.ToLower().Equals("ach"))
                        {

                            pd.AccNum = EncryptManager.Decrypt(obj.ACHAccNum);
                            pd.RoutingNumber = EncryptManager.Decrypt(obj.ACHRoutingNumber);
                            pd.ReferenceNumber = obj.ACHReferenceNumber;
                            pd.AccountType = obj.ACHAccountType;
                            pd.TransactionNumber = obj.ACHTransactionNumber;
                            pd.AchId = obj.AchId ?? 0;
                        
                        }
                        #endregion
                    }
                    else if (obj.MPDTenderType.ToLower().Equals("cash"))
                    {
                        // Cash still reads its trace number from the TI column. A null becomes 0.
                        pd.SystemTrace = Convert.ToInt32(obj.TISystemTrace);
                    }
                    else if (obj.MPDTenderType.ToLower().Equals("mrdc"))
                    {
                        // Only the item reference is added for this tender type. The card fields
                        // keep their defaults.
                        pd.ItemReference = obj.ItemReference;
                    }
                    else if (obj.MPDTenderType.ToLower().Equals("ach"))
                    {
                        // Same decryption and ACH mapping as the ACH refund path, applied here
                        // when ACH is the tender type itself.
                        pd.AccNum = EncryptManager.Decrypt(obj.ACHAccNum);
                        pd.RoutingNumber = EncryptManager.Decrypt(obj.ACHRoutingNumber);
                        pd.ReferenceNumber = obj.ACHReferenceNumber;
                        pd.AccountType = obj.ACHAccountType;
                        pd.TransactionNumber = obj.ACHTransactionNumber;
                        pd.AchId = obj.AchId ?? 0;
                    }
                    else if (obj.MPDTenderType.ToLower().Equals("invoice"))
                    {

                        #region ACHDETAILS
                        // For invoices, the payment mode picks which source columns fill the card
                        // fields. The tortanor mode takes its values from the PSR columns and the
                        // IDS card number, not from the TI columns. An unlisted mode leaves the
                        // card fields unset.
                        if (obj.PaymentMode.ToLower().Equals("check") || obj.PaymentMode.ToLower().Equals("ach"))
                        {
                            pd.AccNum = EncryptManager.Decrypt(obj.ACHAccNum);
                            pd.RoutingNumber = EncryptManager.Decrypt(obj.ACHRoutingNumber);
                            pd.ReferenceNumber = obj.ACHReferenceNumber;
                            pd.AccountType = obj.ACHAccountType;
                            pd.TransactionNumber = obj.ACHTransactionNumber;
                            pd.AchId = obj.AchId ?? 0;
                        }
                        #endregion

                        else if (obj.PaymentMode.ToLower().Equals("debit") || obj.PaymentMode.ToLower().Equals("credit") || obj.PaymentMode.ToLower().Equals("creditcard") || obj.PaymentMode.ToLower().Equals("debitcard") || obj.PaymentMode.ToLower().Equals("applepay") || obj.PaymentMode.ToLower().Equals("googlepay"))
                        {
                            pd.CardNumber = obj.TICardNumber == null ? string.Empty : obj.TICardNumber;
                            pd.SystemTrace = Convert.ToInt32(obj.TISystemTrace);
                            pd.ActualCardType = obj.TICardType;
                            pd.CardIssuer = obj.TICardIssuer;
                            // The IVU Loto id is set again from the same TI column used for the
                            // common fields.
                            pd.IVULotoID = Convert.ToInt32(obj.TIIVULotoID);
                            pd.PinFlag = obj.TIPinFlag ?? 0;
                            pd.IsPinlessDebit = obj.TI_IsPinlessDebit;
                            pd.IsSignatureDebit = obj.TI_IsSignatureDebit;
                        }
                        else if (obj.PaymentMode.ToLower().Equals("tortanor"))
                        {
                            pd.CardNumber = obj.IDSCardNumber;
                            pd.SystemTrace = Convert.ToInt32(obj.PSRSystemTrace);
                            pd.ActualCardType = obj.PSRCardType;
                            pd.CardIssuer = obj.PSRCardIssuer;
                            // For this mode the IVU Loto id comes from the PSR column, replacing
                            // the TI-based value set earlier.
                            pd.IVULotoID = Convert.ToInt32(obj.PSRIVULotoID);
                        }
                        else if (obj.PaymentMode.ToLower().Equals("giftcard"))
                        {
                            // Gift card invoices use the GC columns. As in the redeem branch, the
                            // control number is the raw GC value, which may be null.
                            pd.CardNumber = obj.GCCardNumber == null ? string.Empty : obj.GCCardNumber;
                            pd.SystemTrace = Convert.ToInt32(obj.GCSystemTrace);
                            pd.Controlnumber = obj.GCControlnumber;
                        }
                    }
                    // Split discounts and split items are never filled here and are always
                    // returned as null.
                    pd.SplitOrderDiscounts = null;
                    pd.SplitItems = null;
                    PD.Add(pd);
                }
                return PD;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                return null;
            }
        }





        /// <summary>
        /// Maps every discount row stored for one invoice. The invoice id here is an int, unlike
        /// the string ids of the payment lookups.
        /// </summary>
        public List<OrderDiscount> GetOrderDiscount(int InvoiceId, MobileApp_Entities dbEntities)
        {
            try
            {

                // The filter is translated into the database query, and ToList runs it. An invoice
                // with no discounts yields an empty list, not null.
                List<MobileOrderDiscount> od1 = dbEntities.MobileOrderDiscount.Where(x => x.InvoiceId == InvoiceId).ToList();

                List<OrderDiscount> od = new List<OrderDiscount>();

                foreach (MobileOrderDiscount obj in od1)
                {
                    OrderDiscount odc = new OrderDiscount();
                    odc.ID = obj.ID;
                    // A null discount id is stored as 0.
                    odc.DiscountID = obj.DiscountID ?? 0;
                    odc.Discount = obj.Discount;
                    odc.Price = obj.Price;
                    odc.InvoiceId = obj.InvoiceId;
                    odc.Amount = obj.amount;
                    odc.DollarOrPercent = obj.dollarOrPercent;
                    odc.CustomDiscount = obj.CustomDiscount;
                    od.Add(odc);
                }

                return od;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // On any query or mapping error the exception is logged and null is returned, the
                // same contract as the payment lookups.
                return null;
            }
        }
    }
}
