/*
 * Builds the refund-ready view of a paid invoice for a mobile user: its header, the units of each
 * item still open for refund, its discounts, any gift-card sale and every payment row. It first
 * checks that the request's user name and parent id match a user; otherwise it returns a localized
 * invalid-user failure. It then reads the invoice rows, subtracts amounts already taken by
 * non-failed refund invoices, and expands each item into one entry per unit not yet refunded.
 * Payment rows are mapped by tender type and then normalized, with refund rows moving their paid
 * amount into the refund total. Any exception is logged and turned into a localized DataNotFound
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MobileApp.Model;
using MobileApp.Utility;
using MobileApp;
using System.Data;
using System.Data.SqlClient;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns a response whose ResponseData holds the invoice, items and payments for
        /// remainItemRequest.InvoiceNumber, or a failed status with a localized message. One
        /// database context is shared by every query below, and all steps run in a fixed order
        /// because later steps overwrite fields set by earlier ones.
        /// </summary>
        public RemainItemsResponse GetRemainItemsByUserPin(RemainItemsRequest remainItemRequest)
        {
            RemainItemsResponse obj = new RemainItemsResponse();

            // The invoice header and the flat list of per-unit items returned to the caller.
            RemainItemsResponseData nevisitedpaidinvoice = new RemainItemsResponseData(); List<Items> Itemlist = new List<Items>();
            bool IsUserVerified = false;
            // Stays empty until a user is found, so failure messages raised before that point use
            // GetResourceValue with an empty language.
            string UserLanguage = string.Empty;

            // Running totals for the refund-invoice pass. They are nullable, so adding a null
            // Discount from a refund invoice turns DiscountTotal into null, and any remaining
            // value computed from it becomes null too.
            decimal? DiscountTotal = 0;
            decimal? TaxAmountTotal = 0;
            decimal? OverriddenDiscountTotal = 0;
            decimal? refundAmountTotal = 0;
            // Per-item totals of tax and the item ItemODAmount already refunded. They are reset
            // for each item in the per-item loop.
            double? ItempTaxAmountTotal = 0;
            double? ItemODTotal = 0;
            int UserId = 0;
            int MerchantId = 0;

            try
            {
                using (MobileApp_Entities _mobileDatabase = new MobileApp_Entities())
                {
                    // Only the first matching user is used. A null result sends control to the
                    // invalid-user branch.
                    var userDetail = _mobileDatabase.usp_MultipleMobileMerchantIdByEmailId(remainItemRequest.LoggedInUserName, remainItemRequest.ParentUserId).FirstOrDefault();


                    if (!object.Equals(userDetail, null))
                    {

                        // The language found here is used for every status and message text set
                        // after this point.
                        UserLanguage = GetUserLanguage(Convert.ToInt32(userDetail.UserId), Convert.ToBoolean(userDetail.IsSubUser));
                        
                        if (userDetail.IsSubUser == true)
                        {
                            UserId = Convert.ToInt32(userDetail.Parent_UserId);
                        }
                        else
                        {
                            UserId = userDetail.UserId ?? 0;
                        }
                        // Every row from usp_GetRemainItemsList carries both invoice columns and
                        // item columns, so the header is taken from the first row. An invoice
                        // number with no rows leaves this null, and the first member access on it
                        // below throws, which lands in the catch block as DataNotFound.
                        nevisitedpaidinvoice = (from x in _mobileDatabase.usp_GetRemainItemsList(remainItemRequest.InvoiceNumber)
                                                select new RemainItemsResponseData
                                                {
                                                    InvoiceNumber = x.InvoiceNumber,
                                                    Parent_InvoiceNumber = x.Parent_InvoiceNumber,
                                                    Id = x.Id,
                                                    ReceiptNumber = x.RecieptNumber == null ? string.Empty : x.RecieptNumber,
                                                    IsRefundedTip = x.IsRefundedTip,
                                                    IsRefundByAmount = x.IsRefundByAmount,
                                                    IssueDate = Convert.ToDateTime(x.IssueDate).ToShortDateString(),
                                                    TotalAmount = x.TotalAmount == null ? 0 : x.TotalAmount,
                                                    SubTotalAmount = x.SubTotalAmount == null ? 0 : x.SubTotalAmount,
                                                    TenderType = x.TenderType == null ? string.Empty : x.TenderType,
                                                    AmountTender = x.AmountTender == null ? 0 : x.AmountTender,
                                                    AmountChanges = x.AmountChanges == null ? 0 : x.AmountChanges,
                                                    MerchantId = x.MerchantId == null ? string.Empty : x.MerchantId,
                                                    CustomerFirstName = x.CustomerFirstName == null ? string.Empty : x.CustomerFirstName,
                                                    CustomerLastName = x.CustomerLastName == null ? string.Empty : x.CustomerLastName,
                                                    CustomerMobileNumber = x.CustomerMobileNumber == null ? string.Empty : x.CustomerMobileNumber,
                                                    CustomerEmailId = x.CustomerEmailId == null ? string.Empty : x.CustomerEmailId,
                                                    PaymentStatus = x.PaymentStatus == null ? string.Empty : x.PaymentStatus,
                                                    DueDate = Convert.ToDateTime(x.DueDate).ToShortDateString(),
                                                    CompanyName = x.CompanyName == null ? string.Empty : x.CompanyName,
                                                    CountryCode = x.CountryCode == null ? string.Empty : x.CountryCode,
                                                    M_Language = x.M_Language == null ? string.Empty : x.M_Language,
                                                    TipAmount = x.TipAmount == null ? 0 : x.TipAmount,
                                                    Latitude = x.Latitude == null ? string.Empty : x.Latitude,
                                                    Longitude = x.Longitude == null ? string.Empty : x.Longitude,
                                                    TaxAmount = x.TaxAmount == null ? 0 : x.TaxAmount,
                                                    TaxPercentage = x.TaxPercentage == null ? 0 : x.TaxPercentage,
                                                    Reason = x.Reason == null ? string.Empty : x.Reason,
                                                    Discount = x.InvoiceDiscount == null ? 0 : x.InvoiceDiscount,
                                                }).FirstOrDefault();

                        // The same stored procedure is called a second time, and this time each
                        // row is read as one item. The modifier, discount and tax lookups are
                        // keyed by item id together with the header Id from the first call.
                        var Item_List = (from y in _mobileDatabase.usp_GetRemainItemsList(remainItemRequest.InvoiceNumber)
                                         select new Items
                                         {
                                             ItemId = y.ItemId,
                                             ItemName = y.ItemName == null ? string.Empty : y.ItemName,
                                             Amount = y.Amount == null ? 0 : y.Amount,
                                             ItemTaxAmount = y.ItemTaxAmount == null ? 0 : y.ItemTaxAmount,
                                             ItemODAmount = y.ItemODAmount == null ? 0 : y.ItemODAmount,
                                             Quantity = y.Quantity == null ? 0 : y.Quantity,
                                             LeftQuantityAfterRefund = Convert.ToInt32(y.LeftQuantityAfterRefund),
                                             IsRefunded = y.IsRefunded,
                                             FoodAmount = y.FoodAmount == null ? 0 : y.FoodAmount,
                                             Discount = y.ItemDiscount == null ? 0 : y.ItemDiscount,
                                             Modifiers = GetItemModifiers(y.ItemId, nevisitedpaidinvoice.Id),
                                             ItemDiscounts = GetItemDiscount(y.ItemId, nevisitedpaidinvoice.Id),
                                             ItemTax = GetItemTaxInvoice(y.ItemId, nevisitedpaidinvoice.Id),
                                             InventoryID = y.InventoryID ?? 0,
                                             IsInventoryItem = y.IsInventoryItem
                                         }).ToList();

                        if (Item_List.Count > 0)
                        {
                            foreach (var objItemSet in Item_List)
                            {
                                // For split-payment items, the open quantity is the ordered
                                // quantity minus what the split rows have already paid. For
                                // example, Quantity 4 with split rows paying 1 and 2 gives
                                // LeftQuantityAfterSplit 1.
                                if (objItemSet.IsSplitItemPayment)
                                {
                                    /*Get the item split details by item id */
                                    var listOfsSplitItemPayment = _mobileDatabase.MobileItemSplitDetails
                                .Where(x => x.ItemID == objItemSet.ItemId).ToList();

                                    if (listOfsSplitItemPayment != null && listOfsSplitItemPayment.Count > 0)
                                    {
                                        // Sum over int? skips null PaidQuantity values. A null
                                        // total is treated as 0 on the next line.
                                        int? countOfPaidQui = listOfsSplitItemPayment.Sum(x => x.PaidQuantity);
                                        objItemSet.LeftQuantityAfterSplit = (objItemSet.Quantity ?? 0) - (countOfPaidQui ?? 0);
                                    }
                                    else
                                    {
                                        // No split rows yet means the whole quantity is still
                                        // open.
                                        objItemSet.LeftQuantityAfterSplit = objItemSet.Quantity ?? 0;
                                    }
                                }
                                else
                                {
                                    // Items that are not split report 0 open split quantity.
                                    objItemSet.LeftQuantityAfterSplit = 0;
                                }
                            }
                        }



                        // Only the newest gift-card sale for this invoice, the one with the
                        // highest ID, is attached.
                        var giftcardDetail = _mobileDatabase.GiftCardSaleDetails.
                            Where(x => x.InvoiceNumber == remainItemRequest.InvoiceNumber).OrderByDescending(x => x.ID).FirstOrDefault();
                        if (giftcardDetail != null)
                        {
                            string TrimmedCardNumber = string.Empty;
                            // Masks the card number so only its first six and last four characters
                            // show. A 16-character number becomes six characters, six X's, then
                            // the last four. A number shorter than ten characters makes Substring
                            // or the string constructor throw, which ends in the catch block.
                            string firstsix = giftcardDetail.GiftCardNumber.Substring(0, 6);
                            string lastfour = giftcardDetail.GiftCardNumber.Substring(giftcardDetail.GiftCardNumber.Length - 4, 4);
                            string masked = new string('X', giftcardDetail.GiftCardNumber.Length - firstsix.Length - lastfour.Length);
                            TrimmedCardNumber = firstsix + masked + lastfour;
                            GiftCardSaleDetailsResponse giftDetail = new GiftCardSaleDetailsResponse
                            {
                                InvoiceNumber = giftcardDetail.InvoiceNumber,
                                Amount = giftcardDetail.Amount,
                                CreatedDateTime = Convert.ToString(giftcardDetail.CreatedDateTime),
                                Type = giftcardDetail.Type,
                                UserID = giftcardDetail.UserID,
                                GiftCardNumber = TrimmedCardNumber,
                                TransactionId = giftcardDetail.TransactionId,
                                ID = giftcardDetail.ID
                            };
                            if (giftDetail != null)
                            {
                                nevisitedpaidinvoice.GiftCardSaleDetails = giftDetail;

                            }

                        }

                        // Order-level discounts are loaded by the invoice Id that came from the
                        // header row.
                        nevisitedpaidinvoice.OrderDiscounts = _mobileDatabase.MobileOrderDiscount.Where(x => x.InvoiceId == nevisitedpaidinvoice.Id).Select(x => new OrderDiscount
                        {
                            Discount = x.Discount,
                            Price = x.Price ?? 0,
                            InvoiceId = x.InvoiceId,
                            Amount = x.amount,
                            DollarOrPercent = x.dollarOrPercent,
                            CustomDiscount = x.CustomDiscount

                        }).ToList();

                        if (nevisitedpaidinvoice.OrderDiscounts != null && nevisitedpaidinvoice.OrderDiscounts.Count > 0)
                        {
                            // When order discounts exist, the invoice discount is replaced by the
                            // sum of their Price values. For example, prices 2.50 and 1.00 give
                            // Discount and RemainingDiscount 3.50. With none, the InvoiceDiscount
                            // value from the header row is kept.
                            nevisitedpaidinvoice.Discount = Convert.ToDecimal(nevisitedpaidinvoice.OrderDiscounts.Sum(x => x.Price));
                            nevisitedpaidinvoice.RemainingDiscount = nevisitedpaidinvoice.Discount;
                        }
                        // Payment rows are fetched once here. They feed the tax total now and the
                        // payment mapping further down.
                        var paymentDetails = _mobileDatabase.USP_GetPaymentDetails(remainItemRequest.InvoiceNumber).ToList();

                        var PaymentDetail = new List<PaymentDetail>();
                        if (paymentDetails != null && paymentDetails.Count > 0)
                        {
                            // ToLower on a null MPDTenderType throws, so every payment row must
                            // have a tender type.
                            OverriddenDiscountTotal = Convert.ToDecimal(paymentDetails.Where(x => !x.MPDTenderType.ToLower().Equals("refund")).Sum(x => x.OrderDiscount));
                            // TaxAmountTotal only takes the invoice tax when at least one payment
                            // row exists. With no payments and no refunds it stays 0, and
                            // RemainingTaxAmount is set to 0 further down.
                            TaxAmountTotal = Convert.ToDecimal(nevisitedpaidinvoice.TaxAmount);
                        }

                        // Refund invoices are child invoices whose parent is this invoice, whose
                        // tender type is refund in any letter case, and whose status does not
                        // contain Failed.
                        var invoiceHistory = _mobileDatabase.InvoiceDetails.Where(x => x.Parent_InvoiceNumber == remainItemRequest.InvoiceNumber
                        && x.TenderType.ToLower().Equals("refund") && !x.PaymentStatus.Contains("Failed")).ToList();

                        string refundedInvoiceIds = string.Empty;
                        if (invoiceHistory != null && invoiceHistory.Count > 0)
                        {
                            if (invoiceHistory.Count == 0)
                            {
                                nevisitedpaidinvoice.RemainingTaxAmount = TaxAmountTotal;
                                nevisitedpaidinvoice.RemainingItemODAmount = 0;
                            }
                            else
                            {
                                // Remaining amounts are reset before being recomputed from the
                                // refund invoices.
                                nevisitedpaidinvoice.RemainingDiscount = 0;
                                nevisitedpaidinvoice.RemainingTaxAmount = 0;
                                nevisitedpaidinvoice.RemainingItemODAmount = 0;
                                foreach (var refundedInvoice in invoiceHistory)
                                {

                                    // Collects refund invoice ids as a comma-separated string, for
                                    // example "15,22". The per-item pass below splits this string
                                    // again.
                                    if (string.IsNullOrEmpty(refundedInvoiceIds))
                                    {
                                        refundedInvoiceIds = refundedInvoiceIds + refundedInvoice.Id;
                                    }
                                    else
                                    {
                                        refundedInvoiceIds = refundedInvoiceIds + "," + refundedInvoice.Id;
                                    }
                                    // Adds each refund invoice's TotalAmount. RefundAmount on
                                    // refund payment rows is taken from this value before the
                                    // payment pass resets and recomputes the total.
                                    nevisitedpaidinvoice.TotalRefundAmount = nevisitedpaidinvoice.TotalRefundAmount + refundedInvoice.TotalAmount;
                                    DiscountTotal = DiscountTotal + (refundedInvoice.Discount);
                                    // Convert.ToDecimal maps a null tax to 0, so a refund invoice
                                    // without tax does not clear the total.
                                    refundAmountTotal = refundAmountTotal + Convert.ToDecimal(refundedInvoice.TaxAmount);

                                }
                                TaxAmountTotal = Convert.ToDecimal(nevisitedpaidinvoice.TaxAmount);
                                // Remaining tax is the invoice tax minus the tax on all refund
                                // invoices. For example, tax 8.00 with refunds carrying 2.00 and
                                // 1.50 leaves 4.50.
                                nevisitedpaidinvoice.RemainingTaxAmount = (TaxAmountTotal) - (refundAmountTotal);
                                nevisitedpaidinvoice.RemainingDiscount = (nevisitedpaidinvoice.Discount) - (DiscountTotal);
                                nevisitedpaidinvoice.RemainingItemODAmount = (nevisitedpaidinvoice.Discount ) - (DiscountTotal);
                            }
                        }
                        else
                        {
                            // No qualifying refund invoices, so the remaining tax is the whole
                            // tax, or 0 when there were no payment rows.
                            nevisitedpaidinvoice.RemainingTaxAmount = TaxAmountTotal;
                        }


                        if (Item_List.Count > 0)
                        {
                            double? refundedItemTaxAmount = 0;
                            double? refundedItemODAmount = 0;
                            foreach (var item in Item_List)
                            {
                                ItempTaxAmountTotal = 0;
                                ItemODTotal = 0;
                                // With no refunds, the empty id string splits into a single empty
                                // entry. TryParse turns it into 0, so the loop still runs one
                                // query with InvoiceId 0.
                                var invoiceIds = refundedInvoiceIds.Split(',');
                                if (invoiceIds.Length > 0)
                                {
                                    for (int cnt = 0; cnt < invoiceIds.Length; cnt++)
                                    {
                                        int invID = 0;
                                        int.TryParse(invoiceIds[cnt], out invID);

                                        // Refunded item lines are matched to this item by ItemName
                                        // within each refund invoice, not by ItemId. The two sums
                                        // are collected per refund invoice and added up.
                                        refundedItemTaxAmount = _mobileDatabase.MobileItemsDetails.
                                           Where(x => x.ItemName == item.ItemName && x.InvoiceId == invID).Sum(x => x.ItemTaxAmount) ?? 0;
                                        ItempTaxAmountTotal = ItempTaxAmountTotal + (refundedItemTaxAmount);

                                        refundedItemODAmount = _mobileDatabase.MobileItemsDetails.
                                          Where(x => x.ItemName == item.ItemName && x.InvoiceId == invID).Sum(x => x.ItemODAmount) ?? 0;
                                        ItemODTotal = ItemODTotal + (refundedItemODAmount);
                                    }
                                }
                                // Remaining item amounts equal the item's own amount minus what
                                // the refund invoices carry for the same name. For example,
                                // ItemTaxAmount 1.20 with 0.40 in each of two refund invoices
                                // leaves 0.40.
                                item.RemainingItemTaxAmount = (item.ItemTaxAmount) - (ItempTaxAmountTotal);
                                item.RemainingItemODAmount = (item.ItemODAmount) - (ItemODTotal);
                            }
                        }

                        foreach (var item in Item_List)
                        {
                            // Items marked IsRefunded, or with a negative left quantity, are left
                            // out of the response entirely.
                            if (item.LeftQuantityAfterRefund >= 0 && !item.IsRefunded) //Customized with refund by item
                            {
                                // Adds the same Items object once for each unit still left. For
                                // example, Quantity 3 with LeftQuantityAfterRefund 2 adds two
                                // entries. All entries share one reference, so a change made to
                                // one shows in all of them, and a left quantity of 0 adds nothing.
                                for (int i = 0; i < item.LeftQuantityAfterRefund; i++)
                                {
                                    // When no unit has been refunded, the remaining tax and
                                    // ItemODAmount are put back to the item's full values,
                                    // overriding the per-item subtraction above.
                                    if (item.Quantity == item.LeftQuantityAfterRefund)
                                    {
                                        item.RemainingItemTaxAmount = item.ItemTaxAmount;
                                        item.RemainingItemODAmount = item.ItemODAmount;
                                    }
                                    Itemlist.Add(item);
                                }
                            }
                        }

                        if (paymentDetails != null && paymentDetails.Count > 0)
                        {
                            foreach (var item in paymentDetails)
                            {
                                var paymentResponse = new PaymentDetail();
                                // A null MPDCreatedOn is passed on as 0 to the employee-name
                                // lookup.
                                paymentResponse.CashierName = getEmployeeNameById(_mobileDatabase, item.MPDCreatedOn ?? 0, item.MPDIsSubUser);
                                paymentResponse.IsTipAdjusted = item.MPDIsTipAdjusted;
                                paymentResponse.OrderNumber = item.MPDOrderNumber;
                                paymentResponse.TenderType = item.MPDTenderType;
                                paymentResponse.PaidAmount = item.MPDPaidAmount;
                                paymentResponse.CreatedDate = item.MPDCreatedDate.ToString();
                                // These fields start with the stored values, null mapped to empty.
                                // The ACH, cheque and check branches below replace the account and
                                // routing numbers with their decrypted form.
                                paymentResponse.AccNum = item.ACHAccNum == null ? string.Empty : item.ACHAccNum;
                                paymentResponse.RoutingNumber = item.ACHRoutingNumber == null ? string.Empty : item.ACHRoutingNumber;
                                paymentResponse.Controlnumber = item.GCControlnumber == null ? string.Empty : item.GCControlnumber;
                                paymentResponse.AmountChanges = Convert.ToDouble(item.IDSAmountChanges);
                                paymentResponse.AmountTender = Convert.ToDouble(item.IDSAmountTender);
                                paymentResponse.AID = item.TIAID == null ? string.Empty : item.TIAID;
                                paymentResponse.AuthCode = item.TIAuthCode == null ? string.Empty : item.TIAuthCode;
                                // IVULotoID gets a default here. Several tender branches below set
                                // it again from the same column or from another source.
                                paymentResponse.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                paymentResponse.ReceiptNumber = item.MPDReceiptNumber;
                                paymentResponse.PaymentMode = item.PaymentMode;
                                paymentResponse.PaymentStatus = item.PaymentStatus;
                                paymentResponse.OrderDiscount = item.OrderDiscount;
                                paymentResponse.OrderType = item.OrderType;
                                paymentResponse.TaxAmount = item.TaxAmount;
                                paymentResponse.ItemIds = item.ItemIds;
                                item.TipAmount = item.TipAmount;
                                paymentResponse.IsRefundedByAmount = item.IsRefundedByAmount ?? false;
                                // Tender types are compared in lower case. Each branch only fills
                                // the fields that belong to that kind of payment, and any tender
                                // type that is not listed keeps just the common fields above.
                                if (item.MPDTenderType.ToLower().Equals("emv"))
                                {
                                    paymentResponse.CardNumber = item.TICardNumber == null ? string.Empty : item.TICardNumber;
                                    paymentResponse.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                    paymentResponse.ActualCardType = item.TICardType;
                                    paymentResponse.CardIssuer = item.TICardIssuer;
                                    paymentResponse.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                    // Convert.ToInt32 turns a null transaction id into 0.
                                    paymentResponse.ID = Convert.ToInt32(item.TransactionID);
                                    paymentResponse.PinFlag = item.TIPinFlag ?? 0;
                                    paymentResponse.IsPinlessDebit = item.TI_IsPinlessDebit;
                                    paymentResponse.IsSignatureDebit = item.TI_IsSignatureDebit;
                                }
                                else if (item.MPDTenderType.ToLower().Equals("athmovil"))
                                {
                                    paymentResponse.ATHReferenceNo = item.ATHReferenceNo;
                                    paymentResponse.ATHTransactionId = item.ATHTransactionId;
                                }
                                else if (item.MPDTenderType.ToLower().Equals("mrdc"))
                                {
                                    paymentResponse.ItemReference = item.ItemReference == null ? string.Empty : item.ItemReference;
                                    paymentResponse.CardNumber = item.TICardNumber == null ? string.Empty : item.TICardNumber;
                                    // For MRDC payments, the MrdcId fills both SystemTrace and ID.
                                    paymentResponse.SystemTrace = Convert.ToInt32(item.MrdcId);
                                    paymentResponse.ActualCardType = item.TICardType;
                                    paymentResponse.CardIssuer = item.TICardIssuer;
                                    paymentResponse.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                    paymentResponse.ID = Convert.ToInt32(item.MrdcId);
                                }
                                else if (item.MPDTenderType.ToLower().Equals("ach"))
                                {
                                    paymentResponse.AccNum = EncryptManager.Decrypt(item.ACHAccNum);
                                    paymentResponse.RoutingNumber = EncryptManager.Decrypt(item.ACHRoutingNumber);
                                    paymentResponse.ReferenceNumber = item.ACHReferenceNumber;
                                    paymentResponse.AccountType = item.ACHAccountType;
                                    paymentResponse.TransactionNumber = item.ACHTransactionNumber;
                                    paymentResponse.AchId = item.AchId ?? 0;
                                }
                                else if (item.MPDTenderType.ToLower().Equals("ecom"))
                                {
                                    paymentResponse.CardNumber = item.TICardNumber == null ? string.Empty : item.TICardNumber;
                                    paymentResponse.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                    paymentResponse.ActualCardType = item.TICardType;
                                    paymentResponse.CardIssuer = item.TICardIssuer;
                                    // For e-commerce payments, TenderType is replaced by the
                                    // transaction type, with creditsale shown as Card. As a result
                                    // these rows no longer carry an ecom tender type in the
                                    // normalization pass further down.
                                    paymentResponse.TenderType = item.TITransactionType;
                                    paymentResponse.ID = Convert.ToInt32(item.TransactionID);
                                    if (paymentResponse.TenderType.ToLower() == "creditsale")
                                    {
                                        paymentResponse.TenderType = "Card";
                                    }
                                    else
                                    {
                                        paymentResponse.TenderType = item.TITransactionType;
                                    }
                                    paymentResponse.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                }
                                else if (item.MPDTenderType.ToLower().Equals("redeem"))
                                {
                                    // Redeem and giftcard tenders both take card, trace and id
                                    // from the gift-card columns.
                                    paymentResponse.CardNumber = item.GCCardNumber == null ? string.Empty : item.GCCardNumber;
                                    paymentResponse.SystemTrace = Convert.ToInt32(item.GCSystemTrace);
                                    paymentResponse.ID = Convert.ToInt32(item.GTTransactionId);
                                }
                                else if (item.MPDTenderType.ToLower().Equals("giftcard"))
                                {
                                    paymentResponse.CardNumber = item.GCCardNumber == null ? string.Empty : item.GCCardNumber;
                                    paymentResponse.SystemTrace = Convert.ToInt32(item.GCSystemTrace);
                                    paymentResponse.ID = Convert.ToInt32(item.GTTransactionId);
                                }
                                else if (item.MPDTenderType.ToLower().Equals("refund"))
                                {
                                    // The refund's payment mode is copied onto the invoice. With
                                    // several refund rows, the last one processed decides the
                                    // invoice PaymentMode.
                                    paymentResponse.RefundPaymentMode = item.PaymentMode;
                                    nevisitedpaidinvoice.PaymentMode = paymentResponse.RefundPaymentMode;
                                    paymentResponse.RefundAmount = Convert.ToDecimal(nevisitedpaidinvoice.TotalRefundAmount);
                                    // A null PaymentMode on a refund row throws on ToLower and
                                    // ends in the catch block.
                                    if (nevisitedpaidinvoice.PaymentMode.ToLower().Equals("cash"))
                                    {
                                        paymentResponse.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                        paymentResponse.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                        paymentResponse.ID = Convert.ToInt32(item.TransactionID);
                                    }
                                    else if (nevisitedpaidinvoice.PaymentMode.ToLower().Equals("emv") || nevisitedpaidinvoice.PaymentMode.ToLower().Equals("card"))
                                    {
                                        paymentResponse.CardNumber = item.TICardNumber == null ? string.Empty : item.TICardNumber;
                                        paymentResponse.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                        paymentResponse.ActualCardType = item.TICardType;
                                        paymentResponse.CardIssuer = item.TICardIssuer;
                                        paymentResponse.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                        paymentResponse.ID = Convert.ToInt32(item.TransactionID);
                                        paymentResponse.PinFlag = item.TIPinFlag ?? 0;
                                        paymentResponse.IsPinlessDebit = item.TI_IsPinlessDebit;
                                        paymentResponse.IsSignatureDebit = item.TI_IsSignatureDebit;
                                    }
                                    else if (nevisitedpaidinvoice.PaymentMode.ToLower().Equals("giftcard"))
                                    {
                                        paymentResponse.CardNumber = item.GCCardNumber == null ? string.Empty : item.GCCardNumber;
                                        paymentResponse.SystemTrace = Convert.ToInt32(item.GCSystemTrace);
                                        paymentResponse.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                        paymentResponse.ID = Convert.ToInt32(item.GTTransactionId);
                                    }
                                    else if (nevisitedpaidinvoice.PaymentMode.ToLower().Equals("ach") || nevisitedpaidinvoice.PaymentMode.ToLower().Equals("cheque"))
                                    {
                                        paymentResponse.AccNum = EncryptManager.Decrypt(item.ACHAccNum);
                                        paymentResponse.RoutingNumber = EncryptManager.Decrypt(item.ACHRoutingNumber);
                                        paymentResponse.ReferenceNumber = item.ACHReferenceNumber;
                                        paymentResponse.AccountType = item.ACHAccountType;
                                        paymentResponse.TransactionNumber = item.ACHTransactionNumber;
                                        paymentResponse.AchId = item.AchId ?? 0;
                                    }
                                    else
                                    {
                                        paymentResponse.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                        paymentResponse.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                    }
                                }
                                else if (item.MPDTenderType.ToLower().Equals("cash"))
                                {
                                    paymentResponse.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                }
                                else if (item.MPDTenderType.ToLower().Equals("invoice"))
                                {
                                    // For invoice-type tenders, the branch depends on the payment
                                    // mode. Card and wallet modes are reported with PaymentMode
                                    // emv, and gift cards are reported as redeem.
                                    if (item.PaymentMode.ToLower().Equals("check") || item.PaymentMode.ToLower().Equals("ach"))
                                    {
                                        paymentResponse.AccNum = EncryptManager.Decrypt(item.ACHAccNum);
                                        paymentResponse.RoutingNumber = EncryptManager.Decrypt(item.ACHRoutingNumber);
                                        paymentResponse.ReferenceNumber = item.ACHReferenceNumber;
                                        paymentResponse.AccountType = item.ACHAccountType;
                                        paymentResponse.TransactionNumber = item.ACHTransactionNumber;
                                        paymentResponse.AchId = item.AchId ?? 0;
                                    }
                                    else if (item.PaymentMode.ToLower().Equals("debit") || item.PaymentMode.ToLower().Equals("credit") ||
                                        item.PaymentMode.ToLower().Equals("creditcard") || item.PaymentMode.ToLower().Equals("debitcard")
                                        || item.PaymentMode.ToLower().Equals("applepay") || item.PaymentMode.ToLower().Equals("googlepay"))
                                    {
                                        paymentResponse.CardNumber = item.TICardNumber == null ? string.Empty : item.TICardNumber;
                                        paymentResponse.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                        paymentResponse.ActualCardType = item.TICardType;
                                        paymentResponse.CardIssuer = item.TICardIssuer;
                                        paymentResponse.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                        paymentResponse.PaymentMode = "emv";
                                        paymentResponse.PinFlag = item.TIPinFlag ?? 0;
                                        paymentResponse.IsPinlessDebit = item.TI_IsPinlessDebit;
                                        paymentResponse.IsSignatureDebit = item.TI_IsSignatureDebit;
                                    }
                                    else if (item.PaymentMode.ToLower().Equals("tortanor"))
                                    {
                                        // Tortanor payments take trace, card type, issuer and
                                        // IVULotoID from the PSR columns instead of the TI
                                        // columns.
                                        paymentResponse.SystemTrace = Convert.ToInt32(item.PSRSystemTrace);
                                        paymentResponse.ActualCardType = item.PSRCardType;
                                        paymentResponse.CardIssuer = item.PSRCardIssuer;
                                        paymentResponse.IVULotoID = Convert.ToInt32(item.PSRIVULotoID);
                                    }
                                    else if (item.PaymentMode.ToLower().Equals("giftcard"))
                                    {
                                        paymentResponse.CardNumber = item.GCCardNumber == null ? string.Empty : item.GCCardNumber;
                                        paymentResponse.SystemTrace = Convert.ToInt32(item.GCSystemTrace);
                                        paymentResponse.Controlnumber = item.GCControlnumber;
                                        paymentResponse.PaymentMode = "redeem";
                                    }
                                }
                                PaymentDetail.Add(paymentResponse);
                            }
                        }

                        if (PaymentDetail.Count > 0)
                        {
                            // The refund total is rebuilt from the payment rows. This replaces the
                            // sum of refund invoice totals computed earlier whenever any payment
                            // row exists.
                            nevisitedpaidinvoice.TotalRefundAmount = 0;
                            nevisitedpaidinvoice.PaymentDetails = PaymentDetail;
                            foreach (var pd in nevisitedpaidinvoice.PaymentDetails)
                            {
                                // On refund rows, the paid amount moves into RefundAmount and is
                                // added to the invoice refund total, and PaidAmount becomes 0 so
                                // it is not shown as a payment.
                                if (pd.TenderType.ToLower().Equals("refund"))
                                {
                                    pd.RefundAmount = pd.PaidAmount;
                                    nevisitedpaidinvoice.TotalRefundAmount = nevisitedpaidinvoice.TotalRefundAmount + Convert.ToDouble(pd.PaidAmount);
                                    pd.PaymentMode = pd.PaymentMode;
                                    pd.PaidAmount = 0;
                                    pd.RefundPaymentMode = pd.PaymentMode;
                                }
                                else if (pd.TenderType.ToLower().Equals("invoice"))
                                {
                                    // An invoice tender's paid amount replaces the invoice
                                    // TotalAmount. With more than one such row, the last one wins.
                                    nevisitedpaidinvoice.TotalAmount = Convert.ToDouble(pd.PaidAmount);
                                }
                                else
                                {
                                    // Non-refund rows report no refund amount, and ACH tenders are
                                    // reported with PaymentMode ACH.
                                    pd.RefundAmount = 0;

                                    if (pd.TenderType.ToLower().Equals("ach"))
                                    {
                                        pd.PaymentMode = "ACH";
                                    }
                                }
                            }

                        }

                        // A full refund clears the remaining discount and tax. The check compares
                        // the total with the refund total rounded to two decimals. For example, a
                        // total of 25.00 refunded as 10.00 plus 15.00 matches.
                        if(nevisitedpaidinvoice.TotalRefundAmount > 0)
                        {
                            if(nevisitedpaidinvoice.TotalAmount == Math.Round(Convert.ToDouble(nevisitedpaidinvoice.TotalRefundAmount), 2)) {
                                nevisitedpaidinvoice.RemainingDiscount = 0;
                                nevisitedpaidinvoice.RemainingTaxAmount = 0;
                            }
                        }


                        // Items holds one entry per open unit, built in the per-unit expansion
                        // above.
                        nevisitedpaidinvoice.Items = Itemlist.ToList();
                        // IsRefundByAmount is a nullable flag. True gives RefundByAmount, false
                        // gives RefundByItem, and null gives NotRefunded.
                        if (nevisitedpaidinvoice.IsRefundByAmount == true)
                        {
                            nevisitedpaidinvoice.RefundType = "RefundByAmount";
                        }
                        else if (nevisitedpaidinvoice.IsRefundByAmount == false)
                        {
                            nevisitedpaidinvoice.RefundType = "RefundByItem";
                        }
                        else
                        {
                            nevisitedpaidinvoice.RefundType = "NotRefunded";
                        }

                        obj.ResponseData = nevisitedpaidinvoice;
                        obj.IsUserVerfied = IsUserVerified;
                        // Status text is localized with the user's language. StatusCode carries
                        // the fixed success value.
                        obj.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                        obj.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // No matching user was found, so UserLanguage is still empty for these
                        // messages.
                        obj.Message = GenericHandler.GetResourceValue("invalidUser", UserLanguage);
                        obj.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                        obj.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        obj.IsUserVerfied = IsUserVerified;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, including those from missing invoice rows, short gift-card
                // numbers or null tender strings, is reported the same way and logged.
                obj.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                obj.StatusCode = MobileAppStaticValue.statusCodeFailed;
                obj.Message = GenericHandler.GetResourceValue("DataNotFound", UserLanguage);
                ErrorLogging.LogError(ex);
            }
            return obj;
        }

    }
}
