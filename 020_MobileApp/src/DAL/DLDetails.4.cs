/*
 * Builds the remaining, not yet refunded view of one invoice for the mobile app. It first checks
 * the caller's email and password, against User for a main account or against MobileUserDetails
 * for a sub-user. It then loads the invoice header and item lines, subtracts what successful
 * refund invoices already took in tax, discount and quantity, and gathers payment rows shaped per
 * tender type. Everything runs on one MobileApp_Entities context, and the header's Id and the
 * refund invoice ids must be known before item, discount and per-item refund lookups use them. Any
 * exception becomes a localized Failed response instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MobileApp.Model;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns a response whose StatusCode is statusCodeSuccess with ResponseData filled only
        /// when the credentials match an active account. A wrong password returns early with
        /// WrongPassword, and any thrown exception ends in the catch block with DataNotFound.
        /// Helper calls on this class fill Language and each item's Modifiers, ItemDiscounts and
        /// ItemTax.
        /// </summary>
        public RemainItemsResponse GetRemainItems(RemainItemsRequest remainItemRequest)
        {
            RemainItemsResponse RemainItemsResponse = new RemainItemsResponse();
            // The invoice header being built. It is replaced by the first row of
            // usp_GetRemainItemsList and then enriched step by step with gift card, discounts,
            // remaining amounts, payment details and items.
            RemainItemsResponseData lstRemainItemsResponseData = new RemainItemsResponseData();
            // Holds the items that go back to the client, with one entry per unit still left after
            // refunds, filled near the end of the method.
            List<Items> lstRemainItems = new List<Items>();
            // This becomes true only when a matching active user or sub-user row was found. It
            // gates the whole data-loading branch.
            bool IsUserVerfied = false;

            // Stays empty unless the account lookup returns a row, so early failure messages are
            // resolved with an empty language.
            string Language = string.Empty;
            // These running totals start at zero and are added to inside the refund loops.
            // RefundedDiscount collects each refund invoice's Discount, and the two double values
            // are reset per item before being summed.
            decimal? RefundedDiscount = 0;
            decimal? TotalDiscount = 0;
            decimal? TotalTaxAmount = 0;
            decimal? TotalSubTotalAmount = 0;
            double? RefundedItemTaxAmount = 0;
            double? RefundedItemODAmount = 0;
            // The plain request password is passed through GenericHandler.GetEncryptedPassword and
            // then compared for equality with the stored Password column. The stored values must
            // therefore be in the same transformed form.
            string userPassword = GenericHandler.GetEncryptedPassword(remainItemRequest.Password);
            User objUsers;
            try
            {
                // A single context serves every query below, including the second call to
                // usp_GetRemainItemsList and the per-item MobileItemsDetails sums. It is disposed
                // when the using block ends, including on early returns.
                using (MobileApp_Entities objMobileApp_Entities = new MobileApp_Entities())
                {
                    // Looks up the account by login email and ParentUserId through the stored
                    // procedure and keeps only the first row. Its IsSubUser flag decides which
                    // table the password is checked against.
                    usp_MultipleMobileMerchantIdByEmailId_Result objUserDetails = objMobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(remainItemRequest.LoggedInUserName, remainItemRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        // The language comes from the account's UserId and sub-user flag and is
                        // used for every localized Status and Message that follows.
                        Language = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                    }
                    // Main accounts are checked in User, matching email case-insensitively by
                    // lowering both sides, matching the transformed password and requiring
                    // IsActive.
                    if (!objUserDetails.IsSubUser.Value)
                    {
                        objUsers = objMobileApp_Entities.User.Where(x => x.EmailId.ToLower() == remainItemRequest.LoggedInUserName.ToLower() && x.Password == userPassword && x.IsActive).FirstOrDefault();

                        if (!object.Equals(objUsers, null))
                        {
                            // The query already requires IsActive, so a matched row always sets
                            // IsUserVerfied to true here.
                            IsUserVerfied = objUsers.IsActive;
                        }
                        else
                        {
                            // A missing match is reported as WrongPassword and returns at once,
                            // without loading any invoice data.
                            RemainItemsResponse.Message = GenericHandler.GetResourceValue("WrongPassword", Language);
                            RemainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                            RemainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return RemainItemsResponse;
                        }
                    }
                    else
                    {
                        // Sub-users are checked in MobileUserDetails with the same email and
                        // password rules. The row must also not be deleted and must belong to the
                        // same Parent_UserId that the account lookup returned.
                        MobileUserDetails objMobileUserDetails = objMobileApp_Entities.MobileUserDetails.Where(x => x.EmailId.ToLower() == remainItemRequest.LoggedInUserName.ToLower() && x.Password == userPassword && x.IsActive && x.IsDeleted == false && x.Parent_UserId == objUserDetails.Parent_UserId).FirstOrDefault();
                        if (!object.Equals(objMobileUserDetails, null))
                        {
                            // As with main users, IsActive is already required by the query, so a
                            // match means verified.
                            IsUserVerfied = objMobileUserDetails.IsActive;
                        }
                        else
                        {
                            // A failed sub-user match gives the same WrongPassword response as a
                            // failed main-user match.
                            RemainItemsResponse.Message = GenericHandler.GetResourceValue("WrongPassword", Language);
                            RemainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                            RemainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return RemainItemsResponse;
                        }

                    }

                    // Everything from here on runs only for a verified caller. The else branch
                    // answers invalidUser and carries the IsUserVerfied flag back.
                    if (IsUserVerfied)
                    {
                        // Each row of usp_GetRemainItemsList carries both invoice-level and
                        // item-level columns. This first pass keeps only the first row as the
                        // header and maps null strings to empty and null amounts to 0. IssueDate
                        // and DueDate become short date strings, and a null date gives
                        // DateTime.MinValue's date.
                        lstRemainItemsResponseData = objMobileApp_Entities.usp_GetRemainItemsList(remainItemRequest.InvoiceNumber).Select(x =>
                            new RemainItemsResponseData
                            {
                                InvoiceNumber = x.InvoiceNumber,
                                Parent_InvoiceNumber = x.Parent_InvoiceNumber,
                                ReceiptNumber = x.RecieptNumber != null ? x.RecieptNumber : string.Empty,
                                Id = x.Id,
                                IsRefundedTip = x.IsRefundedTip,
                                IsRefundByAmount = x.IsRefundByAmount,
                                IssueDate = Convert.ToDateTime(x.IssueDate).ToShortDateString(),
                                TotalAmount = x.TotalAmount == null ? 0.00 : x.TotalAmount,
                                SubTotalAmount = x.SubTotalAmount == null ? 0.00 : x.SubTotalAmount,
                                TenderType = x.TenderType != null ? x.TenderType : string.Empty,
                                AmountTender = x.AmountTender == null ? 0.00 : x.AmountTender,
                                AmountChanges = x.AmountChanges == null ? 0.00 : x.AmountChanges,
                                MerchantId = x.MerchantId != null ? x.MerchantId : string.Empty,
                                CustomerFirstName = x.CustomerFirstName != null ? x.CustomerFirstName : string.Empty,
                                CustomerLastName = x.CustomerLastName != null ? x.CustomerLastName : string.Empty,
                                CustomerMobileNumber = x.CustomerMobileNumber != null ? x.CustomerMobileNumber : string.Empty,
                                CustomerEmailId = x.CustomerEmailId != null ? x.CustomerEmailId : string.Empty,
                                PaymentStatus = x.PaymentStatus != null ? x.PaymentStatus : string.Empty,
                                DueDate = Convert.ToDateTime(x.DueDate).ToShortDateString(),
                                CompanyName = x.CompanyName != null ? x.CompanyName : string.Empty,
                                CountryCode = x.CountryCode != null ? x.CountryCode : string.Empty,
                                M_Language = x.M_Language != null ? x.M_Language : string.Empty,
                                TipAmount = x.TipAmount == null ? 0.00 : x.TipAmount,
                                Latitude = x.Latitude != null ? x.Latitude : string.Empty,
                                Longitude = x.Longitude != null ? x.Longitude : string.Empty,
                                TaxAmount = x.TaxAmount == null ? 0.00 : x.TaxAmount,
                                TaxPercentage = x.TaxPercentage == null ? 0.00 : x.TaxPercentage,
                                Discount = x.InvoiceDiscount == null ? 0 : x.InvoiceDiscount,
                                Reason = x.Reason != null ? x.Reason : string.Empty
                            }).FirstOrDefault();

                        // This second call to the same procedure turns every row into an item.
                        // Each item's modifiers, discounts and taxes are looked up with its ItemId
                        // plus the header Id taken from the first pass, which is why the header
                        // must be read first. A null LeftQuantityAfterRefund becomes 0 through
                        // Convert.ToInt32.
                        List<Items> lstItems = objMobileApp_Entities.usp_GetRemainItemsList(remainItemRequest.InvoiceNumber)
                       .Select(y => new Items
                       {
                           ItemId = y.ItemId,
                           ItemName = y.ItemName != null ? y.ItemName : string.Empty,
                           Amount = y.Amount == null ? 0.00 : y.Amount,
                           ItemTaxAmount = y.ItemTaxAmount == null ? 0.00 : y.ItemTaxAmount,
                           ItemODAmount = y.ItemODAmount == null ? 0.00 : y.ItemODAmount,
                           Quantity = y.Quantity == null ? 0 : y.Quantity,
                           LeftQuantityAfterRefund = Convert.ToInt32(y.LeftQuantityAfterRefund),
                           IsRefunded = y.IsRefunded,
                           FoodAmount = y.FoodAmount == null ? 0.00 : y.FoodAmount,
                           Discount = y.ItemDiscount == null ? 0 : y.ItemDiscount,
                           Modifiers = GetItemModifiers(y.ItemId, lstRemainItemsResponseData.Id),
                           ItemDiscounts = GetItemDiscount(y.ItemId, lstRemainItemsResponseData.Id),
                           ItemTax = GetItemTaxInvoice(y.ItemId, lstRemainItemsResponseData.Id),
                           InventoryID = y.InventoryID ?? default(int),
                           IsInventoryItem = y.IsInventoryItem
                       }).ToList();

                        // This sets LeftQuantityAfterSplit for each item. Items not flagged for
                        // split payment get 0. Flagged items get their Quantity minus the
                        // PaidQuantity summed over their MobileItemSplitDetails rows.
                        if (lstItems.Count > 0)
                        {
                            foreach (Items objItemSet in lstItems)
                            {
                                if (objItemSet.IsSplitItemPayment == true)
                                {
                                    List<MobileItemSplitDetails> objItem = objMobileApp_Entities.MobileItemSplitDetails.Where(x => x.ItemID == objItemSet.ItemId).ToList();
                                    if (objItem != null && objItem.Count > 0)
                                    {
                                        // Sum skips null PaidQuantity values. For example,
                                        // Quantity 5 with split rows paying 2 and 1 leaves 2. A
                                        // null Quantity gives 0, and with no split rows the full
                                        // Quantity is left.
                                        int? splitAmount = objItem.Sum(x => x.PaidQuantity);
                                        objItemSet.LeftQuantityAfterSplit = objItemSet.Quantity != null ? (objItemSet.Quantity - splitAmount).GetValueOrDefault() : 0;
                                    }
                                    else
                                        objItemSet.LeftQuantityAfterSplit = objItemSet.Quantity ?? 0;
                                }
                                else
                                {
                                    objItemSet.LeftQuantityAfterSplit = 0;
                                }
                            }
                        }
                        // Fetch gift card details
                        GiftCardSaleDetails objGiftCardDetails = objMobileApp_Entities.GiftCardSaleDetails.Where(x => x.InvoiceNumber == remainItemRequest.InvoiceNumber).OrderByDescending(x => x.ID).FirstOrDefault();
                        // Only the newest gift card sale for the invoice is used, because the rows
                        // are ordered by ID descending and FirstOrDefault is taken. When none
                        // exists, GiftCardSaleDetails stays unset.
                        if (objGiftCardDetails != null)
                        {
                            string CardNumber = string.Empty;
                            // The card number is masked as the first six characters, then one X
                            // per hidden character, then the last four characters. A 16-character
                            // number gives 6 visible, 6 X and 4 visible. Numbers shorter than ten
                            // characters make Substring or the string constructor throw, which
                            // lands in the catch block.
                            string FirstSix = objGiftCardDetails.GiftCardNumber.Substring(0, 6);
                            string LastFour = objGiftCardDetails.GiftCardNumber.Substring((objGiftCardDetails.GiftCardNumber.Length - 4), 4);
                            string Hiding = new string('X', objGiftCardDetails.GiftCardNumber.Length - FirstSix.Length - LastFour.Length);

                            CardNumber = FirstSix + Hiding + LastFour;
                            // The response copies the sale record, but with the masked number in
                            // place of the stored one and CreatedDateTime turned into a string.
                            GiftCardSaleDetailsResponse objRevaliDates = new GiftCardSaleDetailsResponse()
                            {
                                InvoiceNumber = objGiftCardDetails.InvoiceNumber,
                                Amount = objGiftCardDetails.Amount,
                                CreatedDateTime = Convert.ToString(objGiftCardDetails.CreatedDateTime),
                                Type = objGiftCardDetails.Type,
                                UserID = objGiftCardDetails.UserID,
                                GiftCardNumber = CardNumber,
                                TransactionId = objGiftCardDetails.TransactionId,
                                ID = objGiftCardDetails.ID,
                            };
                            if (objRevaliDates != null)
                            {
                                lstRemainItemsResponseData.GiftCardSaleDetails = objRevaliDates;
                            }
                        }
                        // Order-level discounts are read by the header Id, not by the invoice
                        // number, and projected into OrderDiscount objects.
                        lstRemainItemsResponseData.OrderDiscounts = objMobileApp_Entities.MobileOrderDiscount.Where(x => x.InvoiceId == lstRemainItemsResponseData.Id).Select(x => new OrderDiscount
                        {
                            Discount = x.Discount,
                            Price = x.Price,
                            InvoiceId = x.InvoiceId,
                            Amount = x.amount,
                            DollarOrPercent = x.dollarOrPercent,
                            CustomDiscount = x.CustomDiscount,
                        }).ToList();

                        if (lstRemainItemsResponseData.OrderDiscounts != null && lstRemainItemsResponseData.OrderDiscounts.Count > 0)
                        {
                            // When order discounts exist, the invoice Discount is replaced by the
                            // sum of their Price values, overriding InvoiceDiscount from the
                            // procedure. RemainingDiscount starts equal to it. For example,
                            // discount prices 3 and 2 give Discount 5.
                            lstRemainItemsResponseData.Discount = Convert.ToDecimal(lstRemainItemsResponseData.OrderDiscounts.Sum(x => x.Price));
                            lstRemainItemsResponseData.RemainingDiscount = lstRemainItemsResponseData.Discount;
                        }

                        // Payment rows are read once here. They feed the fallback tax total below
                        // and the PaymentDetail list built later.
                        List<USP_GetPaymentDetails_Result> lstPaymentDetails = objMobileApp_Entities.USP_GetPaymentDetails(remainItemRequest.InvoiceNumber).ToList();
                        List<PaymentDetail> lstPaymentDetails1 = new List<PaymentDetail>();
                        if (lstPaymentDetails != null && lstPaymentDetails.Count > 0)
                        {
                            // OrderDiscount and TaxAmount are summed over all payment rows, with
                            // Sum skipping nulls. TotalTaxAmount is used only when no refund
                            // invoices exist.
                            TotalDiscount = lstPaymentDetails.Sum(x => x.OrderDiscount);
                            TotalTaxAmount = Convert.ToDecimal(lstPaymentDetails.Sum(x => x.TaxAmount));
                        }

                        // Refund invoices are child invoices of this one whose TenderType contains
                        // "refund" and whose PaymentStatus contains "Success", excluding deleted
                        // ones. Their totals decide what remains.
                        List<InvoiceDetails> objInvoiceDetails = objMobileApp_Entities.InvoiceDetails.Where(x => x.Parent_InvoiceNumber == remainItemRequest.InvoiceNumber && x.TenderType.Contains("refund") && x.PaymentStatus.Contains("Success") && x.IsDeleted == false).ToList();
                        // Collects the Ids of the refund invoices as a comma-separated string. The
                        // per-item refund sums split it apart again later.
                        string inum = string.Empty;

                        if (objInvoiceDetails != null && (objInvoiceDetails.Count > 0))
                        {
                            // With refunds present, the remaining figures are zeroed before being
                            // recomputed from the totals gathered in the loop.
                            lstRemainItemsResponseData.RemainingDiscount = 0;
                            lstRemainItemsResponseData.RemainingTaxAmount = 0;
                            lstRemainItemsResponseData.RemainingItemODAmount = 0;

                            // Builds inum and accumulates the refund totals. For refunds with Id
                            // 41 and 57, inum becomes "41,57". TotalSubTotalAmount adds up each
                            // refund's TaxAmount, not its subtotal.
                            foreach (InvoiceDetails item in objInvoiceDetails)
                            {
                                if (string.IsNullOrEmpty(inum))
                                    inum = inum + item.Id;
                                else
                                    inum = inum + "," + item.Id;

                                // TotalRefundAmount gathers every refund invoice's TotalAmount.
                                // The payment loops later copy this same total onto each refund
                                // payment row.
                                lstRemainItemsResponseData.TotalRefundAmount = lstRemainItemsResponseData.TotalRefundAmount + item.TotalAmount;
                                RefundedDiscount = RefundedDiscount + item.Discount;
                                TotalSubTotalAmount = TotalSubTotalAmount + Convert.ToDecimal(item.TaxAmount);
                            }


                            // Remaining tax is the header TaxAmount minus the refunded tax. For
                            // example, tax 8.00 with refunds taxed 2.00 and 1.50 leaves 4.50.
                            lstRemainItemsResponseData.RemainingTaxAmount = Convert.ToDecimal(lstRemainItemsResponseData.TaxAmount) - TotalSubTotalAmount;
                            // Remaining discount is the invoice Discount, which may be the
                            // order-discount sum from above, minus the discounts already refunded.
                            // For example, 5 minus 2 leaves 3.
                            lstRemainItemsResponseData.RemainingDiscount = lstRemainItemsResponseData.Discount - RefundedDiscount;
                            lstRemainItemsResponseData.RemainingItemODAmount = lstRemainItemsResponseData.Discount - RefundedDiscount;
                        }
                        else
                        {
                            // Without refunds, the remaining tax is the tax total from the payment
                            // rows rather than the header TaxAmount.
                            lstRemainItemsResponseData.RemainingTaxAmount = TotalTaxAmount;
                        }

                        // For each item, this sums the tax and OD amounts already refunded across
                        // all refund invoices, then stores what remains on the item.
                        if (lstItems.Count > 0)
                        {
                            double? ltaxAmount = 0;
                            double? lodAmount = 0;
                            foreach (Items item in lstItems)
                            {
                                // The refunded sums are reset for every item so that one item's
                                // refunds do not carry into the next.
                                RefundedItemTaxAmount = 0;
                                RefundedItemODAmount = 0;
                                // With no refund invoices, inum is empty and Split yields a single
                                // empty entry. TryParse then leaves invID at 0, and the lookups
                                // run against invoice id 0.
                                string[] inva = inum.Split(',');
                                if (inva.Length > 0)
                                {
                                    for (int i = 0; i < inva.Length; i++)
                                    {
                                        int invID = 0;
                                        Int32.TryParse(inva[i], out invID);
                                        ltaxAmount = objMobileApp_Entities.MobileItemsDetails.Where(x => x.ItemName == item.ItemName && x.InvoiceId == invID).Sum(x => x.ItemTaxAmount);
                                        ltaxAmount = Convert.ToDouble(ltaxAmount);
                                        // For example, refunds 41 and 57 each holding 0.50 tax for
                                        // this item name give RefundedItemTaxAmount 1.00. An item
                                        // taxed 2.00 then keeps 1.00.
                                        RefundedItemTaxAmount = RefundedItemTaxAmount + ltaxAmount;

                                        lodAmount = objMobileApp_Entities.MobileItemsDetails.Where(x => x.ItemName == item.ItemName && x.InvoiceId == invID).Sum(x => x.ItemODAmount);
                                        lodAmount = Convert.ToDouble(lodAmount);
                                        RefundedItemODAmount = RefundedItemODAmount + lodAmount;
                                    }
                                }
                                // Remaining tax and OD for the item are its own amounts minus the
                                // summed refunded amounts for that item name.
                                item.RemainingItemTaxAmount = item.ItemTaxAmount - RefundedItemTaxAmount;
                                item.RemainingItemODAmount = item.ItemODAmount - RefundedItemODAmount;
                            }
                        }

                        // This expands items into the returned list, adding each item once per
                        // unit in LeftQuantityAfterRefund. Items marked refunded, or with zero
                        // units left, add nothing. For example, LeftQuantityAfterRefund 3 adds the
                        // item three times.
                        foreach (Items objitem in lstItems)
                        {
                            if (objitem.LeftQuantityAfterRefund >= 0 && objitem.IsRefunded == false)
                            {
                                for (int i = 0; i < objitem.LeftQuantityAfterRefund; i++)
                                {
                                    // When nothing of the item has been refunded, because Quantity
                                    // equals LeftQuantityAfterRefund, the remaining tax and OD are
                                    // reset to the item's full amounts. This overrides the
                                    // subtraction from the loop above.
                                    if (objitem.Quantity == objitem.LeftQuantityAfterRefund)
                                    {
                                        objitem.RemainingItemTaxAmount = objitem.ItemTaxAmount;
                                        objitem.RemainingItemODAmount = objitem.ItemODAmount;
                                    }

                                    lstRemainItems.Add(objitem);
                                }
                            }
                        }
                        // This turns each payment row into a PaymentDetail. Shared fields are
                        // copied first, then extra fields are filled according to the lowercased
                        // MPDTenderType.
                        if (lstPaymentDetails != null && lstPaymentDetails.Count > 0)
                        {
                            foreach (USP_GetPaymentDetails_Result item in lstPaymentDetails)
                            {
                                PaymentDetail objPaymentDetails = new PaymentDetail();
                                objPaymentDetails.IsTipAdjusted = item.MPDIsTipAdjusted;
                                objPaymentDetails.OrderNumber = item.MPDOrderNumber;
                                objPaymentDetails.TenderType = item.MPDTenderType;
                                objPaymentDetails.PaidAmount = item.MPDPaidAmount;
                                objPaymentDetails.CreatedDate = item.MPDCreatedDate.ToString();
                                // ACH account and routing numbers are copied raw here. Only the
                                // ach, invoice check/ach and refund-ach branches replace them with
                                // decrypted values.
                                objPaymentDetails.AccNum = item.ACHAccNum != null ? item.ACHAccNum : string.Empty;
                                objPaymentDetails.RoutingNumber = item.ACHRoutingNumber != null ? item.ACHRoutingNumber : string.Empty;
                                objPaymentDetails.Controlnumber = item.GCControlnumber != null ? item.GCControlnumber : string.Empty;
                                objPaymentDetails.AmountChanges = Convert.ToDouble(item.IDSAmountChanges);
                                objPaymentDetails.AmountTender = Convert.ToDouble(item.IDSAmountTender);
                                objPaymentDetails.AID = item.TIAID != null ? item.TIAID : string.Empty;
                                objPaymentDetails.AuthCode = item.TIAuthCode != null ? item.TIAuthCode : string.Empty;
                                objPaymentDetails.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                objPaymentDetails.ReceiptNumber = item.MPDReceiptNumber;
                                objPaymentDetails.PaymentMode = item.PaymentMode;
                                objPaymentDetails.PaymentStatus = item.PaymentStatus;
                                objPaymentDetails.OrderDiscount = item.OrderDiscount;
                                objPaymentDetails.OrderType = item.OrderType;
                                objPaymentDetails.TaxAmount = item.TaxAmount;
                                objPaymentDetails.ItemIds = item.ItemIds;
                                item.TipAmount = item.TipAmount;
                                objPaymentDetails.IsRefundedByAmount = item.IsRefundedByAmount ?? default(Boolean);

                                // For direct card tenders, the terminal card fields from the TI
                                // columns are used: number, trace, card type, issuer, PIN flag and
                                // debit flags.
                                if (item.MPDTenderType.ToLower().Equals("emv"))
                                {
                                    objPaymentDetails.CardNumber = item.TICardNumber != null ? item.TICardNumber : string.Empty;
                                    objPaymentDetails.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                    objPaymentDetails.ActualCardType = item.TICardType;
                                    objPaymentDetails.CardIssuer = item.TICardIssuer;
                                    objPaymentDetails.PinFlag = item.TIPinFlag ?? 0;
                                    objPaymentDetails.IsPinlessDebit = item.TI_IsPinlessDebit;
                                    objPaymentDetails.IsSignatureDebit = item.TI_IsSignatureDebit;
                                }
                                else if (item.MPDTenderType.ToLower().Equals("athmovil"))
                                {
                                    objPaymentDetails.ATHReferenceNo = item.ATHReferenceNo;
                                    objPaymentDetails.ATHTransactionId = item.ATHTransactionId;
                                }
                                else if (item.MPDTenderType.ToLower().Equals("redeem"))
                                {
                                    // Redeem tenders take their card number and trace from the
                                    // gift card columns instead of the terminal columns.
                                    objPaymentDetails.CardNumber = item.GCCardNumber != null ? item.GCCardNumber : string.Empty;
                                    objPaymentDetails.SystemTrace = Convert.ToInt32(item.GCSystemTrace);
                                }
                                else if (item.MPDTenderType.ToLower().Equals("mrdc"))
                                {
                                    objPaymentDetails.ItemReference = item.ItemReference != null ? item.ItemReference : string.Empty;
                                }
                                else if (item.MPDTenderType.ToLower().Equals("ach"))
                                {
                                    // ACH tenders decrypt the stored account and routing numbers
                                    // through EncryptManager and add the reference, type,
                                    // transaction number and AchId, with a null AchId becoming 0.
                                    objPaymentDetails.AccNum = EncryptManager.Decrypt(item.ACHAccNum);
                                    objPaymentDetails.RoutingNumber = EncryptManager.Decrypt(item.ACHRoutingNumber);
                                    objPaymentDetails.ReferenceNumber = item.ACHReferenceNumber;
                                    objPaymentDetails.AccountType = item.ACHAccountType;
                                    objPaymentDetails.TransactionNumber = item.ACHTransactionNumber;
                                    objPaymentDetails.AchId = item.AchId ?? default(Int32);
                                }
                                else if (item.MPDTenderType.ToLower().Equals("refund"))
                                {
                                    // A refund row gets the total refunded over all refund
                                    // invoices, not its own amount. Its PaymentMode also
                                    // overwrites the response's PaymentMode, so the last refund
                                    // row processed decides that value.
                                    objPaymentDetails.RefundAmount = Convert.ToDecimal(lstRemainItemsResponseData.TotalRefundAmount);
                                    objPaymentDetails.RefundPaymentMode = item.PaymentMode;
                                    lstRemainItemsResponseData.PaymentMode = objPaymentDetails.RefundPaymentMode;

                                    // The refund's PaymentMode picks which source columns fill
                                    // trace, card and lot fields. Cash, emv, giftcard and ach each
                                    // have their own source, and any other mode falls back to the
                                    // terminal trace and lot id.
                                    if (lstRemainItemsResponseData.PaymentMode.ToLower().Equals("cash"))
                                    {
                                        objPaymentDetails.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                        objPaymentDetails.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                    }
                                    else if (lstRemainItemsResponseData.PaymentMode.ToLower().Equals("emv"))
                                    {
                                        objPaymentDetails.CardNumber = item.TICardNumber != null ? item.TICardNumber : string.Empty;
                                        objPaymentDetails.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                        objPaymentDetails.ActualCardType = item.TICardType;
                                        objPaymentDetails.CardIssuer = item.TICardIssuer;
                                        objPaymentDetails.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                        objPaymentDetails.PinFlag = item.TIPinFlag ?? 0;
                                        objPaymentDetails.IsPinlessDebit = item.TI_IsPinlessDebit;
                                        objPaymentDetails.IsSignatureDebit = item.TI_IsSignatureDebit;
                                    }
                                    else if (lstRemainItemsResponseData.PaymentMode.ToLower().Equals("giftcard"))
                                    {
                                        objPaymentDetails.CardNumber = item.GCCardNumber != null ? item.GCCardNumber : string.Empty;
                                        objPaymentDetails.SystemTrace = Convert.ToInt32(item.GCSystemTrace);
                                        objPaymentDetails.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                    }
                                    else if (lstRemainItemsResponseData.PaymentMode.ToLower().Equals("ach"))
                                    {
                                        objPaymentDetails.AccNum = EncryptManager.Decrypt(item.ACHAccNum);
                                        objPaymentDetails.RoutingNumber = EncryptManager.Decrypt(item.ACHRoutingNumber);
                                        objPaymentDetails.ReferenceNumber = item.ACHReferenceNumber;
                                        objPaymentDetails.AccountType = item.ACHAccountType;
                                        objPaymentDetails.TransactionNumber = item.ACHTransactionNumber;
                                        objPaymentDetails.AchId = item.AchId ?? default(Int32);
                                    }
                                    else
                                    {
                                        objPaymentDetails.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                        objPaymentDetails.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                    }
                                }
                                else if (item.MPDTenderType.ToLower().Equals("cash"))
                                {
                                    objPaymentDetails.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                }
                                else if (item.MPDTenderType.ToLower().Equals("invoice"))
                                {
                                    // For invoice tenders, check and ach payments get decrypted
                                    // bank details. Card-like modes are rewritten to PaymentMode
                                    // "emv", and giftcard is rewritten to "redeem". This matches
                                    // the labels used for direct card and redeem tenders above.
                                    if (item.PaymentMode.ToLower().Equals("check") || item.PaymentMode.ToLower().Equals("ach"))
                                    {
                                        objPaymentDetails.AccNum = EncryptManager.Decrypt(item.ACHAccNum);
                                        objPaymentDetails.RoutingNumber = EncryptManager.Decrypt(item.ACHRoutingNumber);
                                        objPaymentDetails.ReferenceNumber = item.ACHReferenceNumber;
                                        objPaymentDetails.AccountType = item.ACHAccountType;
                                        objPaymentDetails.TransactionNumber = item.ACHTransactionNumber;
                                    }
                                    else if (item.PaymentMode.ToLower().Equals("debit") || item.PaymentMode.ToLower().Equals("credit") || item.PaymentMode.ToLower().Equals("creditcard") || item.PaymentMode.ToLower().Equals("debitcard") || item.PaymentMode.ToLower().Equals("applepay") || item.PaymentMode.ToLower().Equals("googlepay"))
                                    {
                                        objPaymentDetails.CardNumber = item.TICardNumber != null ? item.TICardNumber : string.Empty;
                                        objPaymentDetails.SystemTrace = Convert.ToInt32(item.TISystemTrace);
                                        objPaymentDetails.ActualCardType = item.TICardType;
                                        objPaymentDetails.CardIssuer = item.TICardIssuer;
                                        objPaymentDetails.IVULotoID = Convert.ToInt32(item.TIIVULotoID);
                                        objPaymentDetails.PaymentMode = "emv";
                                        objPaymentDetails.PinFlag = item.TIPinFlag ?? 0;
                                        objPaymentDetails.IsPinlessDebit = item.TI_IsPinlessDebit;
                                        objPaymentDetails.IsSignatureDebit = item.TI_IsSignatureDebit;
                                    }
                                    else if (item.PaymentMode.ToLower().Equals("tortanor"))
                                    {
                                        // The tortanor mode reads its trace, card type, issuer and
                                        // lot id from the PSR columns rather than the TI columns.
                                        objPaymentDetails.SystemTrace = Convert.ToInt32(item.PSRSystemTrace);
                                        objPaymentDetails.ActualCardType = item.PSRCardType;
                                        objPaymentDetails.CardIssuer = item.PSRCardIssuer;
                                        objPaymentDetails.IVULotoID = Convert.ToInt32(item.PSRIVULotoID);
                                    }
                                    else if (item.PaymentMode.ToLower().Equals("giftcard"))
                                    {
                                        objPaymentDetails.CardNumber = item.GCCardNumber != null ? item.GCCardNumber : string.Empty;
                                        objPaymentDetails.SystemTrace = Convert.ToInt32(item.GCSystemTrace);
                                        objPaymentDetails.Controlnumber = item.GCControlnumber;
                                        objPaymentDetails.PaymentMode = "redeem";
                                    }

                                }
                                lstPaymentDetails1.Add(objPaymentDetails);
                            }
                        }

                        // The built rows get a second pass. Refund rows show PaidAmount 0 and take
                        // the response's refund mode, which is the last refund row's mode. Invoice
                        // rows overwrite the header TotalAmount with their PaidAmount, so the last
                        // invoice row wins. All other rows get RefundAmount 0.
                        if (lstPaymentDetails1.Count > 0)
                        {
                            lstRemainItemsResponseData.PaymentDetails = lstPaymentDetails1;
                            foreach (var objpayment in lstRemainItemsResponseData.PaymentDetails)
                            {
                                if (objpayment.TenderType.ToLower().Equals("refund"))
                                {
                                    objpayment.RefundAmount = Convert.ToDecimal(lstRemainItemsResponseData.TotalRefundAmount);
                                    objpayment.PaymentMode = objpayment.PaymentMode;
                                    objpayment.PaidAmount = 0;
                                    objpayment.RefundPaymentMode = lstRemainItemsResponseData.PaymentMode;
                                }
                                else if (objpayment.TenderType.ToLower().Equals("invoice"))
                                {
                                    lstRemainItemsResponseData.TotalAmount = Convert.ToDouble(objpayment.PaidAmount);
                                }
                                else
                                {
                                    objpayment.RefundAmount = 0;
                                }
                            }
                        }

                        // The returned item list is the expanded per-unit list, not lstItems. An
                        // invoice whose items are all refunded therefore returns an empty Items
                        // list.
                        lstRemainItemsResponseData.Items = lstRemainItems.ToList();

                        RemainItemsResponse.ResponseData = lstRemainItemsResponseData;
                        // IsUserVerfied is true on this path, because only verified callers reach
                        // it.
                        RemainItemsResponse.IsUserVerfied = IsUserVerfied;
                        RemainItemsResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                        RemainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                    }
                    else
                    {
                        RemainItemsResponse.Message = GenericHandler.GetResourceValue("invalidUser", Language);
                        RemainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                        RemainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        RemainItemsResponse.IsUserVerfied = IsUserVerfied;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try, including one thrown by the account, gift card or
                // payment lookups, becomes a Failed response with DataNotFound after being logged.
                // Language may still be empty if the failure happened before it was read.
                RemainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                RemainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                RemainItemsResponse.Message = GenericHandler.GetResourceValue("DataNotFound", Language);
                ErrorLogging.LogError(ex);
            }
            return RemainItemsResponse;
        }
    }
}
