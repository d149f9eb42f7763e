/*
 * Builds the refund screen data for one invoice. It resolves the merchant behind the logged-in
 * name, then checks that the device PIN belongs to an active user or sub-user who may use the
 * refund module, and only then loads what is left to refund. The invoice header and its item rows
 * both come from usp_GetRemainItemsList. Each item is enriched by GetItemModifiers,
 * GetItemDiscount and GetItemTaxInvoice using the header Id, so the header must be read first.
 * Earlier non-failed refund rows in InvoiceDetails are summed to derive remaining tax and
 * discount, per invoice and, through MobileItemsDetails, per item. Payment rows from
 * USP_GetPaymentDetails are then mapped by tender type, and the refund total is rebuilt from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MobileApp.Model;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// On a failed check it returns a response with StatusCode statusCodeFailed and one of the
        /// message keys InvalidDevicePIN, RefundNotAllow, ModuleNotFound or invalidUser; any
        /// exception gives DataNotFound instead. Once the PIN is verified for the refund module it
        /// returns statusCodeSuccess with ResponseData filled. All queries and stored procedure
        /// calls share one entity context, which is disposed before the method returns, including
        /// on the early returns.
        /// </summary>
        public RemainItemsResponse RefundByAmountItemDetails(RemainItemsRequest remainItemRequest)
        {
            // The reply object is filled field by field as checks pass; the early returns send it
            // back with only Message, Status and StatusCode set.
            RemainItemsResponse remainItemsResponse = new RemainItemsResponse();
            // Starts as an empty object but is replaced by the first row of
            // usp_GetRemainItemsList. It is null if that procedure returns no rows.
            RemainItemsResponseData remainItemsResponseData = new RemainItemsResponseData();
            // Collects the items sent back, with one entry per unit still refundable, so the same
            // Items object can appear in it several times.
            List<Items> items = new List<Items>();
            // Set true only after usp_ValidatePinForModule returns true. Every path that leaves it
            // false either returns early or ends in a failure reply.
            bool IsUserVerfied = false;
            // Language code from GetUserLanguage, passed to every GetResourceValue call. It keeps
            // its initial value when the merchant lookup finds nothing or throws before the
            // lookup.
            string str = string.Empty;
            // Running sum of Discount over earlier refunds. Lifted addition means one null
            // Discount makes this sum null, and with it the remaining discount.
            decimal? nullable1 = new decimal?(0M);
            // Running sum of TaxAmount over earlier refunds, later subtracted from the invoice
            // tax.
            decimal? nullable2 = new decimal?(0M);
            // Zero, used as RemainingTaxAmount when the invoice has no refunds yet.
            decimal? nullable3 = new decimal?(0M);
            // Per-item sums of ItemTaxAmount and ItemODAmount already refunded, reset to 0 for
            // each item.
            double? nullable4 = new double?(0.0);
            double? nullable5 = new double?(0.0);
            // Merchant id that scopes the sub-user PIN lookup: the parent id for a sub-user,
            // otherwise the user's own id.
            int userId = 0;
            // Id of the user the PIN resolves to, or that sub-user's parent. A value of 0 fails
            // the check below as invalidUser.
            int num1 = 0;
            try
            {
                using (MobileApp_Entities mobileAppEntities = new MobileApp_Entities())
                {
                    // Only the first row of the procedure result is used. A null result row means
                    // no merchant and ends in the invalidUser branch at the bottom.
                    usp_MultipleMobileMerchantIdByEmailId_Result objUser = mobileAppEntities.usp_MultipleMobileMerchantIdByEmailId(remainItemRequest.LoggedInUserName, new int?(remainItemRequest.ParentUserId)).FirstOrDefault<usp_MultipleMobileMerchantIdByEmailId_Result>();
                    if (!object.Equals((object)objUser, (object)null))
                    {
                        // The language is looked up before the remaining checks so that their
                        // failure messages are already localized.
                        str = this.GetUserLanguage(Convert.ToInt32(objUser.UserId), Convert.ToBoolean(objUser.IsSubUser));
                        bool? isSubUser = objUser.IsSubUser;
                        bool flag = true;
                        // True only when IsSubUser holds the value true; a null flag is treated
                        // like false, so the user's own id is used.
                        if (isSubUser.GetValueOrDefault() == flag & isSubUser.HasValue)
                            userId = Convert.ToInt32(objUser.Parent_UserId);
                        else
                            userId = objUser.UserId.GetValueOrDefault();
                        // The PIN is first matched against active User rows with no merchant
                        // filter. Only when none matches are sub-users tried, limited to active,
                        // undeleted ones whose parent is userId.
                        User user = mobileAppEntities.User.Where<User>((Expression<Func<User, bool>>)( x =>  x.DevicePIN == remainItemRequest.DevicePIN && x.IsActive)).FirstOrDefault<User>();
                        if (user == null)
                        {
                            // This lookup depends on userId from the branch above, so the merchant
                            // must be resolved before it.
                            MobileUserDetails mobileUserDetails = mobileAppEntities.MobileUserDetails.Where<MobileUserDetails>((Expression<Func<MobileUserDetails, bool>>)( x =>  x.DevicePIN == remainItemRequest.DevicePIN && x.IsActive && x.IsDeleted == false && x.Parent_UserId == userId)).FirstOrDefault<MobileUserDetails>();
                            if (mobileUserDetails == null)
                            {
                                // No active user or sub-user holds this PIN, so the method stops
                                // before any module or invoice query.
                                remainItemsResponse.Message = GenericHandler.GetResourceValue("InvalidDevicePIN", str);
                                remainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", str);
                                remainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return remainItemsResponse;
                            }
                            int? parentUserId = mobileUserDetails.Parent_UserId;
                            // A matching sub-user verifies under its parent's id. A null
                            // Parent_UserId gives 0 and later fails as invalidUser.
                            num1 = parentUserId.GetValueOrDefault();
                        }
                        else
                            num1 = user.UserId;
                        // The refund module is the first MobileModule in group 1 whose name
                        // contains Refund. If none exists, FirstOrDefault gives null, reading
                        // ModuleID throws, and the catch reports DataNotFound.
                        int moduleId = mobileAppEntities.MobileModule.Where<MobileModule>((Expression<Func<MobileModule, bool>>)(x => x.ModuleName.Contains("Refund") && x.ModuleGroupId == 1)).FirstOrDefault<MobileModule>().ModuleID;
                        // The checks run in this order: user id positive, module id positive, then
                        // PIN permission. Each failure returns at once with its own message.
                        if (num1 > 0)
                        {
                            if (moduleId > 0)
                            {
                                // The procedure returns a nullable flag. Only an explicit true
                                // counts as permission; null or false gives RefundNotAllow.
                                bool? nullable7 = mobileAppEntities.usp_ValidatePinForModule(new int?(num1), new bool?(true), remainItemRequest.DevicePIN, new int?(moduleId)).FirstOrDefault<bool?>();
                                if (nullable7.GetValueOrDefault() == flag & nullable7.HasValue)
                                {
                                    // IsRefundAllow is set on the reply itself, apart from the
                                    // IsUserVerfied flag copied onto it at the end.
                                    remainItemsResponse.IsRefundAllow = true;
                                    IsUserVerfied = true;
                                }
                                else
                                {
                                    remainItemsResponse.Message = GenericHandler.GetResourceValue("RefundNotAllow", str);
                                    remainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", str);
                                    remainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return remainItemsResponse;
                                }
                            }
                            else
                            {
                                remainItemsResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", str);
                                remainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", str);
                                remainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return remainItemsResponse;
                            }
                        }
                        else
                        {
                            remainItemsResponse.Message = GenericHandler.GetResourceValue("invalidUser", str);
                            remainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", str);
                            remainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return remainItemsResponse;
                        }
                        // Reached with the flag true once all three checks above have passed.
                        if (IsUserVerfied)
                        {
                            // The first row supplies the invoice header. Null text becomes empty,
                            // null amounts become 0, and dates become short date strings in the
                            // current culture.
                            remainItemsResponseData = mobileAppEntities.usp_GetRemainItemsList(remainItemRequest.InvoiceNumber).Select<usp_GetRemainItemsList_Result, RemainItemsResponseData>((Func<usp_GetRemainItemsList_Result, RemainItemsResponseData>)(x =>  new RemainItemsResponseData
                            {
                                InvoiceNumber = x.InvoiceNumber,
                                Parent_InvoiceNumber = x.Parent_InvoiceNumber,
                                Id = x.Id,
                                ReceiptNumber = x.RecieptNumber == null ? string.Empty : x.RecieptNumber,
                                IsRefundedTip = x.IsRefundedTip,
                                IssueDate = Convert.ToDateTime(x.IssueDate).ToShortDateString(),
                                TotalAmount = !x.TotalAmount.HasValue ? new double?(0.0) : x.TotalAmount,
                                SubTotalAmount = !x.SubTotalAmount.HasValue ? new double?(0.0) : x.SubTotalAmount,
                                TenderType = x.TenderType == null ? string.Empty : x.TenderType,
                                AmountTender = !x.AmountTender.HasValue ? new double?(0.0) : x.AmountTender,
                                AmountChanges = !x.AmountChanges.HasValue ? new double?(0.0) : x.AmountChanges,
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
                                TipAmount = !x.TipAmount.HasValue ? new double?(0.0) : x.TipAmount,
                                Latitude = x.Latitude == null ? string.Empty : x.Latitude,
                                Longitude = x.Longitude == null ? string.Empty : x.Longitude,
                                TaxAmount = !x.TaxAmount.HasValue ? new double?(0.0) : x.TaxAmount,
                                TaxPercentage = !x.TaxPercentage.HasValue ? new double?(0.0) : x.TaxPercentage,
                                Reason = x.Reason == null ? string.Empty : x.Reason,
                                Discount = x.InvoiceDiscount.HasValue ? x.InvoiceDiscount : new decimal?(0M)
                            })).FirstOrDefault<RemainItemsResponseData>();
                            // The same procedure runs again and every row becomes one Items. The
                            // per-item helpers take remainItemsResponseData.Id. With no rows the
                            // header is null, but the lambda then never runs, so that Id is not
                            // read.
                            List<Items> list = mobileAppEntities.usp_GetRemainItemsList(remainItemRequest.InvoiceNumber).Select<usp_GetRemainItemsList_Result, Items>((Func<usp_GetRemainItemsList_Result, Items>)(y =>  {
                                Items objItemSet1 = new Items();
                                objItemSet1.ItemId = y.ItemId;
                                objItemSet1.ItemName = y.ItemName == null ? string.Empty : y.ItemName;
                                double? amount = y.Amount;
                                objItemSet1.Amount = !amount.HasValue ? new double?(0.0) : y.Amount;
                                amount = y.ItemTaxAmount;
                                objItemSet1.ItemTaxAmount = !amount.HasValue ? new double?(0.0) : y.ItemTaxAmount;
                                amount = y.ItemODAmount;
                                objItemSet1.ItemODAmount = !amount.HasValue ? new double?(0.0) : y.ItemODAmount;
                                int? quantity = y.Quantity;
                                objItemSet1.Quantity = !quantity.HasValue ? new int?(0) : y.Quantity;
                                // Convert.ToInt32 turns a null LeftQuantityAfterRefund into 0, so
                                // such an item adds no entries to the reply.
                                objItemSet1.LeftQuantityAfterRefund = Convert.ToInt32(y.LeftQuantityAfterRefund);
                                objItemSet1.IsRefunded = y.IsRefunded;
                                amount = y.FoodAmount;
                                objItemSet1.FoodAmount = !amount.HasValue ? new double?(0.0) : y.FoodAmount;
                                decimal? itemDiscount = y.ItemDiscount;
                                // A null item discount becomes 0; the header Discount may be
                                // replaced below by the order discount sum.
                                objItemSet1.Discount = itemDiscount.HasValue ? y.ItemDiscount : new decimal?(0M);
                                objItemSet1.Modifiers = this.GetItemModifiers(y.ItemId, remainItemsResponseData.Id);
                                objItemSet1.ItemDiscounts = this.GetItemDiscount(y.ItemId, remainItemsResponseData.Id);
                                objItemSet1.ItemTax = this.GetItemTaxInvoice(y.ItemId, remainItemsResponseData.Id);
                                quantity = y.InventoryID;
                                // InventoryID reuses the quantity variable; a null id becomes 0.
                                objItemSet1.InventoryID = quantity.GetValueOrDefault();
                                objItemSet1.IsInventoryItem = y.IsInventoryItem;
                                return objItemSet1;
                            })).ToList<Items>();
                            if (list.Count > 0)
                            {
                                foreach (Items objItemSet in list)
                                {
                                    // A split-paid item gets LeftQuantityAfterSplit equal to
                                    // Quantity minus the summed PaidQuantity of its
                                    // MobileItemSplitDetails rows. For example, quantity 5 with
                                    // payments of 2 and 1 leaves 2. Other items get 0.
                                    if (objItemSet.IsSplitItemPayment)
                                    {
                                        // The split rows are queried once per item, matched on
                                        // ItemID.
                                        List<MobileItemSplitDetails> list1 = mobileAppEntities.MobileItemSplitDetails.Where<MobileItemSplitDetails>((Expression<Func<MobileItemSplitDetails, bool>>)( x =>  x.ItemID == objItemSet.ItemId)).ToList<MobileItemSplitDetails>();
                                        if (list1 != null && list1.Count > 0)
                                        {
                                            // Enumerable.Sum over int? skips nulls, so the
                                            // subtraction only yields 0 when Quantity itself is
                                            // null.
                                            int? paidQuantity = list1.Sum<MobileItemSplitDetails>((Func<MobileItemSplitDetails, int?>)( x =>  x.PaidQuantity));
                                            int? quantity = objItemSet.Quantity;
                                            objItemSet.LeftQuantityAfterSplit = quantity.HasValue ? (quantity - paidQuantity).GetValueOrDefault() : 0;
                                        }
                                        else
                                        {
                                            int? quantity = objItemSet.Quantity;
                                            // No split rows have been recorded, so the whole
                                            // quantity counts as still unpaid.
                                            objItemSet.LeftQuantityAfterSplit = !quantity.HasValue ? 0 : quantity.GetValueOrDefault();
                                        }
                                    }
                                    else
                                        objItemSet.LeftQuantityAfterSplit = 0;
                                }
                            }
                            // Only the newest gift card sale for this invoice, the one with the
                            // highest ID, is attached to the header.
                            GiftCardSaleDetails cardSaleDetails = mobileAppEntities.GiftCardSaleDetails.Where<GiftCardSaleDetails>((Expression<Func<GiftCardSaleDetails, bool>>)( x =>  x.InvoiceNumber == remainItemRequest.InvoiceNumber)).OrderByDescending<GiftCardSaleDetails, int>((Expression<Func<GiftCardSaleDetails, int>>)( x =>  x.ID)).FirstOrDefault<GiftCardSaleDetails>();
                            if (cardSaleDetails != null)
                            {
                                // Masks the card number, keeping its first 6 and last 4 characters
                                // and replacing the rest with X; a 16-character number gets 6 X. A
                                // number shorter than 10 characters makes Substring or the string
                                // constructor throw, which ends in the catch.
                                string str2 = cardSaleDetails.GiftCardNumber.Substring(0, 6);
                                string str3 = cardSaleDetails.GiftCardNumber.Substring(cardSaleDetails.GiftCardNumber.Length - 4, 4);
                                string str4 = new string('X', cardSaleDetails.GiftCardNumber.Length - str2.Length - str3.Length);
                                string str5 = str2 + str4 + str3;
                                // The masked number replaces the stored one; the other sale fields
                                // are copied as they are, with CreatedDateTime turned into text.
                                GiftCardSaleDetailsResponse cardSaleDetailsResponse = new GiftCardSaleDetailsResponse()
                                {
                                    InvoiceNumber = cardSaleDetails.InvoiceNumber,
                                    Amount = cardSaleDetails.Amount,
                                    CreatedDateTime = Convert.ToString((object)cardSaleDetails.CreatedDateTime),
                                    Type = cardSaleDetails.Type,
                                    UserID = cardSaleDetails.UserID,
                                    GiftCardNumber = str5,
                                    TransactionId = cardSaleDetails.TransactionId,
                                    ID = cardSaleDetails.ID
                                };
                                if (cardSaleDetailsResponse != null)
                                    remainItemsResponseData.GiftCardSaleDetails = cardSaleDetailsResponse;
                            }
                            // Loads the order-level discounts for the invoice header Id; a null
                            // Price is mapped to 0.
                            remainItemsResponseData.OrderDiscounts = mobileAppEntities.MobileOrderDiscount.Where<MobileOrderDiscount>((Expression<Func<MobileOrderDiscount, bool>>)( x =>  x.InvoiceId == remainItemsResponseData.Id)).Select<MobileOrderDiscount, OrderDiscount>((Expression<Func<MobileOrderDiscount, OrderDiscount>>)( x =>  new OrderDiscount()
                            {
                                Discount = x.Discount,
                                Price = (decimal?)x.Price ?? new decimal(0),
                                InvoiceId = x.InvoiceId,
                                Amount = x.amount,
                                DollarOrPercent = x.dollarOrPercent,
                                CustomDiscount = x.CustomDiscount
                            })).ToList<OrderDiscount>();
                            // When order discounts exist, the sum of their Price replaces the
                            // header Discount, and RemainingDiscount starts equal to it before
                            // refunds are subtracted.
                            if (remainItemsResponseData.OrderDiscounts != null && remainItemsResponseData.OrderDiscounts.Count > 0)
                            {
                                List<OrderDiscount> orderDiscounts = remainItemsResponseData.OrderDiscounts;
                                Func<OrderDiscount, decimal?> selector =  x =>  x.Price;
                                decimal? discountSum = orderDiscounts.Sum<OrderDiscount>(selector);
                                remainItemsResponseData.Discount = new decimal?(Convert.ToDecimal(discountSum.GetValueOrDefault()));
                                remainItemsResponseData.RemainingDiscount = remainItemsResponseData.Discount;
                            }
                            // Loads the earlier refunds of this invoice: rows whose TenderType is
                            // refund in any letter case and whose PaymentStatus does not contain
                            // Failed.
                            List<InvoiceDetails> list2 = mobileAppEntities.InvoiceDetails.Where<InvoiceDetails>((Expression<Func<InvoiceDetails, bool>>)( x =>  x.InvoiceNumber == remainItemRequest.InvoiceNumber && x.TenderType.ToLower().Equals("refund") && !x.PaymentStatus.Contains("Failed"))).ToList<InvoiceDetails>();
                            // Comma-joined Ids of those refund rows, used below to find refunded
                            // item rows. For example, Ids 41 and 57 give 41,57.
                            string str6 = string.Empty;
                            if (list2 != null && list2.Count > 0)
                            {
                                // These zero values are overwritten right after the loop; they
                                // only hold while the sums are built.
                                remainItemsResponseData.RemainingDiscount = new decimal?(0M);
                                remainItemsResponseData.RemainingTaxAmount = new decimal?(0M);
                                remainItemsResponseData.RemainingItemODAmount = new decimal?(0M);
                                foreach (InvoiceDetails invoiceDetails in list2)
                                {
                                    int id = invoiceDetails.Id;
                                    if (string.IsNullOrEmpty(str6))
                                        str6 = str6 + id.ToString();
                                    else
                                        str6 = str6 + "," + id.ToString();
                                    // Lifted double? addition: if either TotalRefundAmount or a
                                    // row's TotalAmount is null, the total becomes null. This sum
                                    // feeds RefundAmount in the refund payment branch before the
                                    // second pass rebuilds the total.
                                    remainItemsResponseData.TotalRefundAmount = remainItemsResponseData.TotalRefundAmount + invoiceDetails.TotalAmount;
                                    nullable1 = nullable1 + invoiceDetails.Discount;
                                    decimal refundTaxAmount = Convert.ToDecimal(invoiceDetails.TaxAmount);
                                    nullable2 = nullable2 + refundTaxAmount;
                                }
                                // For example, invoice tax 8.00 with refunds that carried 3.00 and
                                // 1.50 of tax leaves RemainingTaxAmount 3.50.
                                // RemainingItemODAmount is set from the same discount difference
                                // as RemainingDiscount.
                                decimal invoiceTaxAmount = Convert.ToDecimal(remainItemsResponseData.TaxAmount);
                                remainItemsResponseData.RemainingTaxAmount = invoiceTaxAmount - nullable2;
                                remainItemsResponseData.RemainingDiscount = remainItemsResponseData.Discount - nullable1;
                                remainItemsResponseData.RemainingItemODAmount = remainItemsResponseData.Discount - nullable1;
                            }
                            else
                                remainItemsResponseData.RemainingTaxAmount = nullable3;
                            if (list.Count > 0)
                            {
                                foreach (Items objItemSet in list)
                                {
                                    // Reset for each item so that one item's refunded sums do not
                                    // carry into the next.
                                    nullable4 = new double?(0.0);
                                    nullable5 = new double?(0.0);
                                    // Split never returns an empty array, so this loop runs at
                                    // least once. With no refunds, the single empty entry fails
                                    // TryParse, result stays 0, and the sums look for InvoiceId 0.
                                    string[] invoiceIds = str6.Split(',');
                                    if (invoiceIds.Length != 0)
                                    {
                                        for (int index = 0; index < invoiceIds.Length; ++index)
                                        {
                                            int result = 0;
                                            int.TryParse(invoiceIds[index], out result);
                                            // Refunded rows are matched by ItemName, not ItemId,
                                            // within each refund invoice. The database Sum gives
                                            // null when no rows match, which counts as 0. Two
                                            // queries run per item per refund.
                                            double? itemTaxSum = mobileAppEntities.MobileItemsDetails.Where<MobileItemsDetails>((Expression<Func<MobileItemsDetails, bool>>)(x => x.ItemName == objItemSet.ItemName && x.InvoiceId == result)).Sum<MobileItemsDetails>((Expression<Func<MobileItemsDetails, double?>>)( x =>  x.ItemTaxAmount));
                                            nullable4 = nullable4 + itemTaxSum.GetValueOrDefault();
                                            double? itemODSum = mobileAppEntities.MobileItemsDetails.Where<MobileItemsDetails>((Expression<Func<MobileItemsDetails, bool>>)( x =>  x.ItemName == objItemSet.ItemName && x.InvoiceId == result)).Sum<MobileItemsDetails>((Expression<Func<MobileItemsDetails, double?>>)( x =>  x.ItemODAmount));
                                            nullable5 = nullable5 + itemODSum.GetValueOrDefault();
                                        }
                                    }
                                    // For example, ItemTaxAmount 2.00 with 0.50 refunded in each
                                    // of two refunds leaves RemainingItemTaxAmount 1.00. A null
                                    // item amount makes the remaining amount null.
                                    objItemSet.RemainingItemTaxAmount = objItemSet.ItemTaxAmount - nullable4;
                                    objItemSet.RemainingItemODAmount = objItemSet.ItemODAmount - nullable5;
                                }
                            }
                            foreach (Items objItemSet in list)
                            {
                                // Each item not marked refunded is added once per unit in
                                // LeftQuantityAfterRefund, and every entry is the same object: 3
                                // units left adds it three times, 0 adds nothing, and negative
                                // counts are skipped.
                                if (objItemSet.LeftQuantityAfterRefund >= 0 && !objItemSet.IsRefunded)
                                {
                                    for (int index = 0; index < objItemSet.LeftQuantityAfterRefund; ++index)
                                    {
                                        // When nothing of the item has been refunded yet, Quantity
                                        // equals the left count, and the remaining tax and OD
                                        // amounts are reset to the full item values.
                                        if (objItemSet.Quantity.GetValueOrDefault() == objItemSet.LeftQuantityAfterRefund)
                                        {
                                            objItemSet.RemainingItemTaxAmount = objItemSet.ItemTaxAmount;
                                            objItemSet.RemainingItemODAmount = objItemSet.ItemODAmount;
                                        }
                                        items.Add(objItemSet);
                                    }
                                }
                            }
                            // One PaymentDetail is built per row of USP_GetPaymentDetails. Common
                            // fields are copied first, then the tender type decides which card,
                            // ACH, gift card or trace fields are filled.
                            List<USP_GetPaymentDetails_Result> paymentDetailsResultList = mobileAppEntities.USP_GetPaymentDetails(remainItemRequest.InvoiceNumber).ToList<USP_GetPaymentDetails_Result>();
                            List<PaymentDetail> paymentDetailList = new List<PaymentDetail>();
                            PaymentDetail paymentDetail;
                            if (paymentDetailsResultList != null && paymentDetailsResultList.Count > 0)
                            {
                                foreach (USP_GetPaymentDetails_Result getPaymentDetailsResult in paymentDetailsResultList)
                                {
                                    paymentDetail = new PaymentDetail();
                                    PaymentDetail local = paymentDetail;
                                    MobileApp_Entities appEntities = mobileAppEntities;
                                    int? mpdCreatedOn = getPaymentDetailsResult.MPDCreatedOn;
                                    int CashierId = mpdCreatedOn.GetValueOrDefault();
                                    bool? mpdIsSubUser = getPaymentDetailsResult.MPDIsSubUser;
                                    // The cashier name comes from getEmployeeNameById, with
                                    // MPDCreatedOn as the employee id and MPDIsSubUser choosing
                                    // between users and sub-users; nulls become 0 and false.
                                    string employeeNameById = this.getEmployeeNameById(appEntities, CashierId, mpdIsSubUser.GetValueOrDefault());
                                    local.CashierName = employeeNameById;
                                    paymentDetail.IsTipAdjusted = new bool?(getPaymentDetailsResult.MPDIsTipAdjusted);
                                    paymentDetail.OrderNumber = getPaymentDetailsResult.MPDOrderNumber;
                                    paymentDetail.TenderType = getPaymentDetailsResult.MPDTenderType;
                                    paymentDetail.PaidAmount = getPaymentDetailsResult.MPDPaidAmount;
                                    paymentDetail.CreatedDate = getPaymentDetailsResult.MPDCreatedDate.ToString();
                                    paymentDetail.AccNum = getPaymentDetailsResult.ACHAccNum == null ? string.Empty : getPaymentDetailsResult.ACHAccNum;
                                    paymentDetail.RoutingNumber = getPaymentDetailsResult.ACHRoutingNumber == null ? string.Empty : getPaymentDetailsResult.ACHRoutingNumber;
                                    paymentDetail.Controlnumber = getPaymentDetailsResult.GCControlnumber == null ? string.Empty : getPaymentDetailsResult.GCControlnumber;
                                    paymentDetail.AmountChanges = Convert.ToDouble(getPaymentDetailsResult.IDSAmountChanges);
                                    paymentDetail.AmountTender = Convert.ToDouble(getPaymentDetailsResult.IDSAmountTender);
                                    paymentDetail.AID = getPaymentDetailsResult.TIAID == null ? string.Empty : getPaymentDetailsResult.TIAID;
                                    paymentDetail.AuthCode = getPaymentDetailsResult.TIAuthCode == null ? string.Empty : getPaymentDetailsResult.TIAuthCode;
                                    paymentDetail.IVULotoID = Convert.ToInt32(getPaymentDetailsResult.TIIVULotoID);
                                    paymentDetail.ReceiptNumber = getPaymentDetailsResult.MPDReceiptNumber;
                                    paymentDetail.PaymentMode = getPaymentDetailsResult.PaymentMode;
                                    paymentDetail.PaymentStatus = getPaymentDetailsResult.PaymentStatus;
                                    paymentDetail.OrderDiscount = getPaymentDetailsResult.OrderDiscount;
                                    paymentDetail.OrderType = getPaymentDetailsResult.OrderType;
                                    paymentDetail.TaxAmount = getPaymentDetailsResult.TaxAmount;
                                    paymentDetail.ItemIds = getPaymentDetailsResult.ItemIds;
                                    // A null IsRefundedByAmount is reported as false.
                                    paymentDetail.IsRefundedByAmount = new bool?(getPaymentDetailsResult.IsRefundedByAmount.GetValueOrDefault());
                                    // Tender types are compared in lower case. A null
                                    // MPDTenderType throws here and the whole call ends in the
                                    // catch.
                                    if (getPaymentDetailsResult.MPDTenderType.ToLower().Equals("emv"))
                                    {
                                        paymentDetail.CardNumber = getPaymentDetailsResult.TICardNumber == null ? string.Empty : getPaymentDetailsResult.TICardNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.TISystemTrace);
                                        paymentDetail.ActualCardType = getPaymentDetailsResult.TICardType;
                                        paymentDetail.CardIssuer = getPaymentDetailsResult.TICardIssuer;
                                    }
                                    else if (getPaymentDetailsResult.MPDTenderType.ToLower().Equals("mrdc"))
                                        paymentDetail.ItemReference = getPaymentDetailsResult.ItemReference == null ? string.Empty : getPaymentDetailsResult.ItemReference;
                                    else if (getPaymentDetailsResult.MPDTenderType.ToLower().Equals("ach"))
                                    {
                                        // For ACH, the account and routing numbers are passed
                                        // through EncryptManager.Decrypt, replacing the raw values
                                        // copied above.
                                        paymentDetail.AccNum = EncryptManager.Decrypt(getPaymentDetailsResult.ACHAccNum);
                                        paymentDetail.RoutingNumber = EncryptManager.Decrypt(getPaymentDetailsResult.ACHRoutingNumber);
                                        paymentDetail.ReferenceNumber = getPaymentDetailsResult.ACHReferenceNumber;
                                        paymentDetail.AccountType = getPaymentDetailsResult.ACHAccountType;
                                        paymentDetail.TransactionNumber = getPaymentDetailsResult.ACHTransactionNumber;
                                        paymentDetail.AchId = getPaymentDetailsResult.AchId.GetValueOrDefault();
                                    }
                                    else if (getPaymentDetailsResult.MPDTenderType.ToLower().Equals("redeem"))
                                    {
                                        paymentDetail.CardNumber = getPaymentDetailsResult.GCCardNumber == null ? string.Empty : getPaymentDetailsResult.GCCardNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.GCSystemTrace);
                                    }
                                    else if (getPaymentDetailsResult.MPDTenderType.ToLower().Equals("refund"))
                                    {
                                        // A refund row's PaymentMode also becomes the response
                                        // PaymentMode, so with several refund rows the last one
                                        // wins. RefundAmount here is the InvoiceDetails sum, and
                                        // the second pass replaces it.
                                        paymentDetail.RefundPaymentMode = getPaymentDetailsResult.PaymentMode;
                                        remainItemsResponseData.PaymentMode = paymentDetail.RefundPaymentMode;
                                        paymentDetail.RefundAmount = new decimal?(Convert.ToDecimal(remainItemsResponseData.TotalRefundAmount));
                                        // The refund's own payment mode decides which extra fields
                                        // are filled. A null PaymentMode throws at ToLower.
                                        if (remainItemsResponseData.PaymentMode.ToLower().Equals("cash"))
                                        {
                                            paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.TISystemTrace);
                                            paymentDetail.IVULotoID = Convert.ToInt32(getPaymentDetailsResult.TIIVULotoID);
                                        }
                                        else if (remainItemsResponseData.PaymentMode.ToLower().Equals("emv"))
                                        {
                                            paymentDetail.CardNumber = getPaymentDetailsResult.TICardNumber == null ? string.Empty : getPaymentDetailsResult.TICardNumber;
                                            paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.TISystemTrace);
                                            paymentDetail.ActualCardType = getPaymentDetailsResult.TICardType;
                                            paymentDetail.CardIssuer = getPaymentDetailsResult.TICardIssuer;
                                            paymentDetail.IVULotoID = Convert.ToInt32(getPaymentDetailsResult.TIIVULotoID);
                                            PaymentDetail paymentDetail1 = paymentDetail;
                                            int? tiPinFlag = getPaymentDetailsResult.TIPinFlag;
                                            int num = tiPinFlag.GetValueOrDefault();
                                            paymentDetail1.PinFlag = num;
                                            paymentDetail.IsPinlessDebit = getPaymentDetailsResult.TI_IsPinlessDebit;
                                            paymentDetail.IsSignatureDebit = getPaymentDetailsResult.TI_IsSignatureDebit;
                                        }
                                        else if (remainItemsResponseData.PaymentMode.ToLower().Equals("giftcard"))
                                        {
                                            paymentDetail.CardNumber = getPaymentDetailsResult.GCCardNumber == null ? string.Empty : getPaymentDetailsResult.GCCardNumber;
                                            paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.GCSystemTrace);
                                            paymentDetail.IVULotoID = Convert.ToInt32(getPaymentDetailsResult.TIIVULotoID);
                                        }
                                        else if (remainItemsResponseData.PaymentMode.ToLower().Equals("ach") || remainItemsResponseData.PaymentMode.ToLower().Equals("cheque"))
                                        {
                                            // ACH and cheque refunds both take the decrypted bank
                                            // fields and the ACH reference data.
                                            paymentDetail.AccNum = EncryptManager.Decrypt(getPaymentDetailsResult.ACHAccNum);
                                            paymentDetail.RoutingNumber = EncryptManager.Decrypt(getPaymentDetailsResult.ACHRoutingNumber);
                                            paymentDetail.ReferenceNumber = getPaymentDetailsResult.ACHReferenceNumber;
                                            paymentDetail.AccountType = getPaymentDetailsResult.ACHAccountType;
                                            paymentDetail.TransactionNumber = getPaymentDetailsResult.ACHTransactionNumber;
                                            paymentDetail.AchId = getPaymentDetailsResult.AchId.GetValueOrDefault();
                                        }
                                        else
                                        {
                                            // Any other refund mode keeps only the trace number
                                            // and IVULotoID.
                                            paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.TISystemTrace);
                                            paymentDetail.IVULotoID = Convert.ToInt32(getPaymentDetailsResult.TIIVULotoID);
                                        }
                                    }
                                    else if (getPaymentDetailsResult.MPDTenderType.ToLower().Equals("cash"))
                                        paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.TISystemTrace);
                                    else if (getPaymentDetailsResult.MPDTenderType.ToLower().Equals("invoice"))
                                    {
                                        // For invoice payments, the PaymentMode of the row chooses
                                        // the fields. Card-like modes are reported as emv and gift
                                        // cards as redeem, the same names used by the direct
                                        // tender branches above.
                                        if (getPaymentDetailsResult.PaymentMode.ToLower().Equals("check") || getPaymentDetailsResult.PaymentMode.ToLower().Equals("ach"))
                                        {
                                            paymentDetail.AccNum = EncryptManager.Decrypt(getPaymentDetailsResult.ACHAccNum);
                                            paymentDetail.RoutingNumber = EncryptManager.Decrypt(getPaymentDetailsResult.ACHRoutingNumber);
                                            paymentDetail.ReferenceNumber = getPaymentDetailsResult.ACHReferenceNumber;
                                            paymentDetail.AccountType = getPaymentDetailsResult.ACHAccountType;
                                            // Unlike the ACH tender branch, this branch leaves
                                            // AchId unset.
                                            paymentDetail.TransactionNumber = getPaymentDetailsResult.ACHTransactionNumber;
                                        }
                                        else if (getPaymentDetailsResult.PaymentMode.ToLower().Equals("debit") || getPaymentDetailsResult.PaymentMode.ToLower().Equals("credit") || (getPaymentDetailsResult.PaymentMode.ToLower().Equals("creditcard") || getPaymentDetailsResult.PaymentMode.ToLower().Equals("debitcard")) || (getPaymentDetailsResult.PaymentMode.ToLower().Equals("applepay") || getPaymentDetailsResult.PaymentMode.ToLower().Equals("googlepay")))
                                        {
                                            paymentDetail.CardNumber = getPaymentDetailsResult.TICardNumber == null ? string.Empty : getPaymentDetailsResult.TICardNumber;
                                            paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.TISystemTrace);
                                            paymentDetail.ActualCardType = getPaymentDetailsResult.TICardType;
                                            paymentDetail.CardIssuer = getPaymentDetailsResult.TICardIssuer;
                                            paymentDetail.IVULotoID = Convert.ToInt32(getPaymentDetailsResult.TIIVULotoID);
                                            // Every card or wallet mode listed above is reported
                                            // as emv.
                                            paymentDetail.PaymentMode = "emv";
                                            PaymentDetail paymentDetail1 = paymentDetail;
                                            int? tiPinFlag = getPaymentDetailsResult.TIPinFlag;
                                            int num = tiPinFlag.GetValueOrDefault();
                                            paymentDetail1.PinFlag = num;
                                            paymentDetail.IsPinlessDebit = getPaymentDetailsResult.TI_IsPinlessDebit;
                                            paymentDetail.IsSignatureDebit = getPaymentDetailsResult.TI_IsSignatureDebit;
                                        }
                                        else if (getPaymentDetailsResult.PaymentMode.ToLower().Equals("tortanor"))
                                        {
                                            // This mode reads its trace, card type, issuer and
                                            // IVULotoID from the PSR columns instead of the TI
                                            // ones.
                                            paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.PSRSystemTrace);
                                            paymentDetail.ActualCardType = getPaymentDetailsResult.PSRCardType;
                                            paymentDetail.CardIssuer = getPaymentDetailsResult.PSRCardIssuer;
                                            paymentDetail.IVULotoID = Convert.ToInt32(getPaymentDetailsResult.PSRIVULotoID);
                                        }
                                        else if (getPaymentDetailsResult.PaymentMode.ToLower().Equals("giftcard"))
                                        {
                                            paymentDetail.CardNumber = getPaymentDetailsResult.GCCardNumber == null ? string.Empty : getPaymentDetailsResult.GCCardNumber;
                                            paymentDetail.SystemTrace = Convert.ToInt32(getPaymentDetailsResult.GCSystemTrace);
                                            paymentDetail.Controlnumber = getPaymentDetailsResult.GCControlnumber;
                                            // Gift card invoice payments are reported as redeem,
                                            // matching the tender type handled at the redeem
                                            // branch.
                                            paymentDetail.PaymentMode = "redeem";
                                        }
                                    }
                                    // Any other invoice payment mode keeps only the common fields
                                    // copied before the branches.
                                    paymentDetailList.Add(paymentDetail);
                                }
                            }
                            // Second pass: TotalRefundAmount is reset to 0 and rebuilt from the
                            // PaidAmount of refund rows, replacing the InvoiceDetails sum. Refund
                            // rows move PaidAmount into RefundAmount and show a PaidAmount of 0,
                            // invoice rows set the header TotalAmount, and all other rows get
                            // RefundAmount 0.
                            if (paymentDetailList.Count > 0)
                            {
                                remainItemsResponseData.TotalRefundAmount = new double?(0.0);
                                remainItemsResponseData.PaymentDetails = paymentDetailList;
                                foreach (PaymentDetail paymentDetail1 in remainItemsResponseData.PaymentDetails)
                                {
                                    // A null TenderType throws at ToLower; all non-refund,
                                    // non-invoice tenders fall to the last branch.
                                    if (paymentDetail1.TenderType.ToLower().Equals("refund"))
                                    {
                                        paymentDetail1.RefundAmount = paymentDetail1.PaidAmount;
                                        double paidAmount = Convert.ToDouble(paymentDetail1.PaidAmount);
                                        remainItemsResponseData.TotalRefundAmount = remainItemsResponseData.TotalRefundAmount + paidAmount;
                                        paymentDetail1.PaidAmount = new decimal?(0M);
                                        // Every refund row gets the response PaymentMode, that is,
                                        // the mode of the last refund row seen in the first pass.
                                        paymentDetail1.RefundPaymentMode = remainItemsResponseData.PaymentMode;
                                    }
                                    else if (paymentDetail1.TenderType.ToLower().Equals("invoice"))
                                    {
                                        // With several invoice rows, the paid amount of the last
                                        // one becomes TotalAmount.
                                        remainItemsResponseData.TotalAmount = new double?(Convert.ToDouble(paymentDetail1.PaidAmount));
                                    }
                                    else
                                    {
                                        paymentDetail1.RefundAmount = new decimal?(0M);
                                        if (paymentDetail1.TenderType.ToLower().Equals("ach"))
                                            paymentDetail1.PaymentMode = "ACH";
                                    }
                                }
                            }
                            // A null or zero refund total skips this check, since the lifted
                            // comparison with 0.0 is false.
                            double? totalRefundAmount = remainItemsResponseData.TotalRefundAmount;
                            // When the refunded total, rounded to 2 decimals, equals TotalAmount,
                            // the invoice counts as fully refunded and the remaining discount and
                            // tax are zeroed. For example, refunds of 10.004 and 14.996 round to
                            // 25.00, which matches a total of 25.00.
                            if (totalRefundAmount > 0.0 && remainItemsResponseData.TotalAmount == Math.Round(Convert.ToDouble(remainItemsResponseData.TotalRefundAmount), 2))
                            {
                                remainItemsResponseData.RemainingDiscount = new decimal?(0M);
                                remainItemsResponseData.RemainingTaxAmount = new decimal?(0M);
                            }
                            // Copies the per-unit list built above into the reply. Items with
                            // nothing left to refund are absent from it.
                            remainItemsResponseData.Items = items.ToList<Items>();
                            remainItemsResponse.ResponseData = remainItemsResponseData;
                            // The reply only reaches here after the PIN was verified, so the flag
                            // sent back is true.
                            remainItemsResponse.IsUserVerfied = IsUserVerfied;
                            remainItemsResponse.Status = GenericHandler.GetResourceValue("Success", str);
                            remainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // Failure reply for an unverified PIN; it also carries the false flag.
                            remainItemsResponse.Message = GenericHandler.GetResourceValue("invalidUser", str);
                            remainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", str);
                            remainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            remainItemsResponse.IsUserVerfied = IsUserVerfied;
                        }
                    }
                    else
                    {
                        // No merchant row was found for the logged-in name and parent id, so the
                        // message uses the language string as first initialized.
                        remainItemsResponse.Message = GenericHandler.GetResourceValue("invalidUser", str);
                        remainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", str);
                        remainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        remainItemsResponse.IsUserVerfied = IsUserVerfied;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the queries, conversions, ToLower or Substring calls ends
                // here, giving Failed with DataNotFound. This branch does not assign ResponseData.
                // The exception is logged rather than rethrown.
                remainItemsResponse.Status = GenericHandler.GetResourceValue("Failed", str);
                remainItemsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                remainItemsResponse.Message = GenericHandler.GetResourceValue("DataNotFound", str);
                ErrorLogging.LogError(ex);
            }
            // Single return for the success path, the two trailing failure branches and the catch.
            return remainItemsResponse;
        }
    }
}
