/*
 * Records a payment taken from a bank account by ACH and stores the invoice that goes with it.
 * GenerateInvoiceByACH resolves the caller's user record and language and picks invoice and
 * receipt numbers. It saves an invoice row marked Failed, then sends an encrypted account and
 * routing pair to the ACH gateway through GenericHandler. On approval it writes the item,
 * modifier, discount, tax and split rows, lowers inventory and modifier stock, and stores a
 * payment row. It then reloads the payment history with split breakdowns, builds the receipt mail
 * and fills the response. All database work shares one context opened inside the try block, and
 * any exception raised there becomes a localized failure response.
 */
using BerTlv;
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Web;
using System.Web.UI;
using Tanneryd.BulkOperations.EF6;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns an ACHInvoiceResponse whose Status, StatusCode and Message describe the outcome.
        /// ResponseData is filled only when the gateway approves. The invoice row is written before
        /// the gateway call, so a declined or failed payment still leaves an invoice stored with
        /// PaymentStatus Failed.
        /// </summary>
        public ACHInvoiceResponse GenerateInvoiceByACH(GenerateInvoiceByACHRequest objGenrateInvoiceByACHRequest)
        {

            // Most of these locals are filled step by step through the method and reused later.
            // objInvoiceDetails is later replaced by the tracked row read back from the context.
            // itemIds and splitItemIds collect comma-separated ids for the payment row.
            InvoiceDetails objInvoiceDetails = new InvoiceDetails();
            ACHInvoiceResponse objResponse = new ACHInvoiceResponse();
            ACHInvoiceResponseData objACHInvoiceResponse = new ACHInvoiceResponseData();
            MerchantInfo objMerchantInfo = new MerchantInfo();
            ACHRequest objAchRequest = new ACHRequest();
            MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
            MobilePaymentDetail objMobilePaymentDetail = new MobilePaymentDetail();
            List<PaymentDetail> lstPaymentDetails = new List<PaymentDetail>();
            // Never populated here. This empty instance is passed as-is to both mail helpers near
            // the end.
            TransactionResponseModel objAuthorizeTransactionReq = new TransactionResponseModel();
            // Holds the merchant owner id. For a sub-user this is the parent's id, and it is used
            // for the merchant lookup, the ACH request, the reorder checks and the open-order
            // match.
            int userId = 0;
            // Running total of stored item amounts. It is later compared against the split amount
            // paid to give RemainingSplitItemAmount.
            double itemSubTotalAmount = 0;
            string itemIds = string.Empty;
            string splitItemIds = string.Empty;
            string invoiceNumberStr = string.Empty;
            string userLanguage = string.Empty;
            bool isReviewEnable = false; bool receiptLogoEnable = false;
            // This log call runs before the try block, so if the request object itself is null,
            // the exception is not turned into a failure response.
            ErrorLogging.LogInfo("Generate Invoice By ACH MerchantId:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { objGenrateInvoiceByACHRequest.LoggedInUserName, objGenrateInvoiceByACHRequest.ParentUserId, objGenrateInvoiceByACHRequest.InvoiceDetails }));
            try
            {
                // Every insert and update below goes through this one context. Each SaveChanges
                // call commits separately, so rows written before a later exception remain stored
                // even though the caller gets a failure response.
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                    // The stored procedure is keyed by the logged-in user name and the parent user
                    // id, and only its first row is used. If it returns no row, the later read of
                    // UserId throws and the catch block produces a failure response.
                    var userDetails = dbContext.usp_MultipleMobileMerchantIdByEmailId(objGenrateInvoiceByACHRequest.LoggedInUserName, objGenrateInvoiceByACHRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userDetails, null))
                    {
                        // The language found here selects the localized strings for Status and
                        // Message. If no user row is found it stays empty, and the resource
                        // lookups get an empty language.
                        userLanguage = GetUserLanguage(Convert.ToInt32(userDetails.UserId), Convert.ToBoolean(userDetails.IsSubUser));
                    }
                    // The invoice number supplied in the request is kept when present. Otherwise a
                    // new value comes from Get6Digits.
                    if (string.IsNullOrEmpty(objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber))
                    {
                        invoiceNumberStr = Get6Digits();
                    }
                    else
                    {
                        invoiceNumberStr = objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber;
                    }
                    // The uniqueness check runs only once. If the first number is taken, the
                    // replacement from a second Get6Digits call is used without checking it again.
                    int invoiceCount = CheckInvoiceAlreadyExists(invoiceNumberStr);
                    if (invoiceCount > 0)
                    {
                        invoiceNumberStr = Get6Digits();
                    }

                    // The receipt number is always generated, never taken from the request. It
                    // gets the same single-retry check as the invoice number.
                    string receiptNumberStr = string.Empty;
                    receiptNumberStr = Get6Digits();
                    int receiptnumberCount = CheckReceiptNumberAlreadyExists(receiptNumberStr);
                    if (receiptnumberCount > 0)
                    {
                        receiptNumberStr = Get6Digits();
                    }
                    // Both numbers are written back into the request's invoice details before
                    // mapping. Later lookups that read InvoiceDetails.InvoiceNumber from the
                    // request therefore see the final number chosen here.
                    objGenrateInvoiceByACHRequest.InvoiceDetails.ReceiptNumber = receiptNumberStr;
                    objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber = invoiceNumberStr;
                    // SetInvoiceDetailsValue converts the request's invoice details into the
                    // InvoiceDetails entity. The following lines then set the fields that depend
                    // on this call and on the resolved user.
                    objInvoiceDetails = MobileApp.Utility.GenericHandler.SetInvoiceDetailsValue(objGenrateInvoiceByACHRequest.InvoiceDetails);
                    objInvoiceDetails.CardNumber = objGenrateInvoiceByACHRequest.AchRequest.ACCOUNT_NUMBER;
                    // The row is saved as Failed with mode Check before any money moves. Only the
                    // approval branch changes it, to Due or Success, so a decline leaves it marked
                    // Failed.
                    objInvoiceDetails.PaymentStatus = MobileApp.Utility.MessageLog.Failed.ToString();
                    objInvoiceDetails.PaymentMode = MobileApp.Utility.MessageLog.Check.ToString();

                    // This line throws if the stored procedure returned no row, which sends
                    // control to the catch block before any invoice row is saved.
                    objInvoiceDetails.UserId = userDetails.UserId;
                    objInvoiceDetails.IsSubUser = Convert.ToBoolean(userDetails.IsSubUser);
                    objInvoiceDetails.CreatedBy = objGenrateInvoiceByACHRequest.LoggedInUserName;
                    objInvoiceDetails.CreatedDate = DateTime.UtcNow;
                    objInvoiceDetails.Discount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.Discount);
                    // The first SaveChanges stores the invoice. This assigns its Id, which every
                    // child row written in the approval branch uses as InvoiceId.
                    dbContext.InvoiceDetails.Add(objInvoiceDetails);
                    dbContext.SaveChanges();
                    // Sub-users act on behalf of their parent, so userId takes Parent_UserId. For
                    // an owner it takes the user's own UserId, or 0 if that is null.
                    if (Convert.ToBoolean(userDetails.IsSubUser))
                    {
                        userId = Convert.ToInt32(userDetails.Parent_UserId);
                    }
                    else
                    {
                        userId = userDetails.UserId.GetValueOrDefault();
                    }
                    // isReviewEnable simply mirrors the request flag. It is passed to the mail
                    // body and mail response builders.
                    if (objGenrateInvoiceByACHRequest.IsReviewGenerationEnable)
                    {
                        isReviewEnable = true;
                    }
                    else
                    {
                        isReviewEnable = false;
                    }
                    // The merchant is looked up by the resolved owner id. If the lookup returns
                    // null, the whole gateway block is skipped, and the response is returned
                    // without Status, StatusCode or Message set while the invoice row keeps its
                    // Failed status.
                    objMerchantInfo = GetMerchantDetails(userId, false);
                    // Concatenating objMerchantInfo here logs the object's ToString result. The
                    // next line logs the same object as full JSON.
                    ErrorLogging.LogInfo("Generate Invoice Merchant Info MerchantId:" + objInvoiceDetails.MerchantId + ",MerchantInfo Response:" + objMerchantInfo);
                    ErrorLogging.LogInfo("Generate Invoice Merchant Info :" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objMerchantInfo));
                    if (!object.Equals(objMerchantInfo, null))
                    {
                        // The gateway request carries the owner id, not the sub-user's id.
                        objAchRequest.UserID = userId;

                        objAchRequest.TERMINAL_ID = string.Empty;
                        objAchRequest.ACCOUNT_TYPE = MobileApp.Utility.MessageLog.Checking.ToString();
                        // The account and routing numbers are encrypted with EncryptACH before
                        // being placed in the gateway request. Customer address, phone, city,
                        // state, zip and company fields come from configuration rather than from
                        // the request.
                        objAchRequest.ACCOUNT_NUMBER = MobileApp.Utility.EncryptManager.EncryptACH(objGenrateInvoiceByACHRequest.AchRequest.ACCOUNT_NUMBER);
                        // Each AppSettings lookup is followed by ToString. A missing key yields
                        // null, so the call throws and the method returns the failure response.
                        objAchRequest.IDENTIFIER = System.Configuration.ConfigurationManager.AppSettings["IDENTIFIER"].ToString();
                        objAchRequest.SEC_CODE = System.Configuration.ConfigurationManager.AppSettings["SecCode"].ToString();
                        // The amount sent for the debit is PaidAmount, not TotalAmount. On a split
                        // payment, only the portion paid now is charged.
                        objAchRequest.CHECK_AMOUNT = Convert.ToString(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                        objAchRequest.CHECK_NUMBER = objGenrateInvoiceByACHRequest.AchRequest.CHECK_NUMBER;
                        objAchRequest.ROUTING_NUMBER = MobileApp.Utility.EncryptManager.EncryptACH(objGenrateInvoiceByACHRequest.AchRequest.ROUTING_NUMBER);
                        objAchRequest.CITY = System.Configuration.ConfigurationManager.AppSettings["CITY"].ToString();
                        objAchRequest.STATE = System.Configuration.ConfigurationManager.AppSettings["STATE"].ToString();
                        // The payer name sent to the gateway is the merchant's first and last name
                        // from GetMerchantDetails.
                        objAchRequest.FIRST_NAME = objMerchantInfo.FirstName;
                        objAchRequest.LAST_NAME = objMerchantInfo.LastName;
                        objAchRequest.PHONE_NUMBER = System.Configuration.ConfigurationManager.AppSettings["PHONE_NUMBER"].ToString();
                        objAchRequest.ZIP = System.Configuration.ConfigurationManager.AppSettings["ZIP"].ToString();
                        objAchRequest.COURTESY_CARD_ID = string.Empty;
                        objAchRequest.COMPANY_NAME = System.Configuration.ConfigurationManager.AppSettings["CompanyName"].ToString();
                        objAchRequest.ADDRESS1 = System.Configuration.ConfigurationManager.AppSettings["ADDRESS1"].ToString();
                        objAchRequest.ADDRESS2 = System.Configuration.ConfigurationManager.AppSettings["ADDRESS2"].ToString();
                        objAchRequest.DL_NUMBER = string.Empty;

                        // The ACH gateway is called once, with no retry. Its Result text decides
                        // between the approval path and the failure path below.
                        ACHResponse objTransactionResponse = MobileApp.Utility.GenericHandler.SendACHServerGenerateInvoice(objAchRequest);

                        // A null response or a null Result leads to the failure branch. That
                        // branch returns early with the localized
                        // "InvoiceNotGeneratedACHPaymentFailed" message.
                        if (objTransactionResponse != null && objTransactionResponse.Result != null)
                        {
                            // The comparison lowercases the gateway Result first, so the approval
                            // value matches in any letter case. When a non-null Result does not
                            // match, neither branch sets Status, Message or ResponseData, and the
                            // method falls through to the final return.
                            if (objTransactionResponse.Result.ToLower() == MobileApp.Utility.MobileAppStaticValue.approval)
                            {
                                // The invoice is re-read by its final number, so later field
                                // changes apply to the row tracked by this context. SaveChanges is
                                // then needed to write those changes back.
                                objInvoiceDetails = dbContext.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumberStr).FirstOrDefault();
                                objInvoiceDetails.PaymentMode = MobileApp.Utility.MessageLog.Check.ToString();
                                dbContext.SaveChanges();
                                // A single MobileItemsDetails instance is created once, outside
                                // the item loop. Its fields are overwritten for each request item
                                // before it is added and saved.
                                MobileItemsDetails itemDetails = new MobileItemsDetails();
                                // Order-level discounts are stored once per invoice, each linked
                                // by InvoiceId. Each one is saved on its own SaveChanges call.
                                if (objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts != null)
                                {
                                    foreach (OrderDiscount item in objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts)
                                    {
                                        MobileOrderDiscount orderDiscount = new MobileOrderDiscount();
                                        orderDiscount.Discount = item.Discount;
                                        orderDiscount.Price = item.Price;
                                        orderDiscount.InvoiceId = objInvoiceDetails.Id;
                                        orderDiscount.amount = item.Amount;
                                        orderDiscount.dollarOrPercent = item.DollarOrPercent;
                                        orderDiscount.CustomDiscount = item.CustomDiscount;
                                        dbContext.MobileOrderDiscount.Add(orderDiscount);
                                        dbContext.SaveChanges();
                                    }

                                }
                                if (objGenrateInvoiceByACHRequest.InvoiceDetails.Items != null)
                                {
                                    foreach (var item in objGenrateInvoiceByACHRequest.InvoiceDetails.Items)
                                    {
                                        itemDetails.InvoiceId = objInvoiceDetails.Id;
                                        // Null names and categories are stored as empty strings.
                                        // This keeps the later ToLower call on ItemName from
                                        // throwing.
                                        itemDetails.ItemName = item.ItemName == null ? string.Empty : item.ItemName;
                                        itemDetails.Category = item.Category == null ? string.Empty : item.Category;
                                        itemDetails.IsInventoryItem = item.IsInventoryItem;
                                        itemDetails.InventoryID = item.ItemId;
                                        // LeftQuantityAfterRefund starts equal to the sold
                                        // quantity. For example, 3 units stored gives 3 left to
                                        // refund.
                                        itemDetails.Quantity = item.Quantity == null ? 0 : item.Quantity;
                                        itemDetails.LeftQuantityAfterRefund = item.Quantity == null ? 0 : item.Quantity;
                                        itemDetails.Amount = item.Amount == null ? 0 : item.Amount;
                                        itemDetails.FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount;
                                        itemDetails.ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount;
                                        itemDetails.IsActive = true;
                                        itemDetails.CreatedDate = DateTime.UtcNow;
                                        // Discount arrives as a nullable value and is stored as
                                        // decimal. Null becomes 0.
                                        itemDetails.Discount = (item.Discount == null ? 0 : Convert.ToDecimal(item.Discount));
                                        itemDetails.ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount;
                                        // Each item is flagged as part of a split-item payment
                                        // whenever the request carries at least one split entry,
                                        // whether or not that item appears among them.
                                        if (objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems != null && objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems.Count > 0)
                                        {
                                            itemDetails.IsSplitItemPayment = true;
                                        } else
                                        {
                                            itemDetails.IsSplitItemPayment = false;
                                        }
                                        dbContext.MobileItemsDetails.Add(itemDetails);
                                        // Saving here gives itemDetails.ItemId its stored value.
                                        // The modifier, discount, tax and split rows created for
                                        // this item then use that ItemId.
                                        dbContext.SaveChanges();
                                        // Stock is reduced only for inventory items with a
                                        // positive InventoryID. An item named "gift card" in any
                                        // letter case is skipped. The reorder-level check runs
                                        // right after the decrement on the same context.
                                        if (itemDetails.IsInventoryItem && (itemDetails.InventoryID > 0 && itemDetails.ItemName.ToLower() != "gift card"))
                                        {
                                            blQuantitymanage.MinusInventoryItemStock((int)itemDetails.InventoryID, (int)itemDetails.Quantity, itemDetails.ItemId, "MobileItemsDetails", dbContext);
                                            ChkInventoryReorderQuantityLevel((int)itemDetails.InventoryID, userId, dbContext);
                                        }
                                        // Builds a comma-separated id list for the payment row.
                                        // For example, ids 101 then 102 give "101" and then
                                        // "101,102".
                                        if (itemDetails.ItemId > 0)
                                        {
                                            if (string.IsNullOrEmpty(itemIds))
                                            {
                                                itemIds = itemIds + itemDetails.ItemId;
                                            }
                                            else
                                            {
                                                itemIds = itemIds + "," + itemDetails.ItemId;
                                            }
                                        }
                                        // Adds the stored item Amount, which null input has
                                        // already turned into 0, to the running subtotal.
                                        itemSubTotalAmount = itemSubTotalAmount + (double)itemDetails.Amount;
                                        if (objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems != null)
                                        {
                                            // Reads back the row just saved, by invoice and
                                            // ItemId. The split entries then copy the stored ids,
                                            // quantity and amounts from that row.
                                            var paidItem = dbContext.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == itemDetails.ItemId).FirstOrDefault();

                                            foreach (var Splitpayment in objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems)
                                            {
                                                // Split entries are matched to the current item by
                                                // ItemName. Only the first match is used because of
                                                // the break below.
                                                if (Splitpayment.ItemName == itemDetails.ItemName)
                                                {
                                                    // splitItemDetails is one instance created before
                                                    // the item loop. Its fields are reassigned for each
                                                    // match, so SplitID after saving refers to the split
                                                    // row saved most recently.
                                                    splitItemDetails.ItemID = paidItem.ItemId;
                                                    splitItemDetails.ItemName = Splitpayment.ItemName;
                                                    splitItemDetails.PaidQuantity = Splitpayment.Quantity;
                                                    splitItemDetails.PaidAmount = Splitpayment.Amount;
                                                    splitItemDetails.PaidItemTaxAmount = Splitpayment.ItemTaxAmount;
                                                    splitItemDetails.PaidDiscount = Splitpayment.Discount;
                                                    splitItemDetails.PaidItemODAmount = Splitpayment.ItemODAmount;
                                                    splitItemDetails.InvoiceId = paidItem.InvoiceId;
                                                    splitItemDetails.FoodAmount = Splitpayment.FoodAmount;
                                                    splitItemDetails.IsInventoryItem = paidItem.IsInventoryItem;
                                                    splitItemDetails.InventoryID = paidItem.InventoryID;
                                                    splitItemDetails.IsRefunded = false;
                                                    splitItemDetails.LeftQuantityAfterRefund = Splitpayment.Quantity;
                                                    splitItemDetails.Category = Splitpayment.Category == null ? string.Empty : Splitpayment.Category;
                                                    // PaidODAmount and PaidTaxAmount on each split row
                                                    // are copied from the invoice-level request values,
                                                    // not from the item.
                                                    splitItemDetails.PaidODAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.PaidODAmount;
                                                    splitItemDetails.PaidTaxAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.PaidTaxAmount;
                                                    dbContext.MobileItemSplitDetails.Add(splitItemDetails);
                                                    dbContext.SaveChanges();

                                                    // The request's split entry is updated in place with
                                                    // the stored ids and the remaining amounts. The
                                                    // response later returns these entries as they stand
                                                    // after this update.
                                                    Splitpayment.ItemID = paidItem.ItemId;
                                                    Splitpayment.SplitID = splitItemDetails.SplitID;
                                                    // The remaining quantity is the stored quantity
                                                    // minus the quantity paid in this split. For
                                                    // example, 5 stored and 2 paid leaves 3. A null
                                                    // stored quantity gives 0.
                                                    Splitpayment.LeftQuantityAfterSplit = paidItem.Quantity == null ? 0 : (paidItem.Quantity - Splitpayment.Quantity).GetValueOrDefault();
                                                    Splitpayment.LeftAmountAfterSplit = paidItem.Amount == null ? 0 : (paidItem.Amount - Splitpayment.Amount).GetValueOrDefault();
                                                    // The item discount is stored as decimal and
                                                    // converted to double before the paid split discount
                                                    // is subtracted. The other remaining values use the
                                                    // stored nullable amounts directly.
                                                    Splitpayment.RemainingItemDiscount = paidItem.Discount == null ? 0 : (Convert.ToDouble(paidItem.Discount) - Splitpayment.Discount).GetValueOrDefault();
                                                    Splitpayment.RemainingItemTaxAmount = paidItem.ItemTaxAmount == null ? 0 : (paidItem.ItemTaxAmount - Splitpayment.ItemTaxAmount).GetValueOrDefault();
                                                    Splitpayment.RemainingItemODAmount = paidItem.ItemODAmount == null ? 0 : (paidItem.ItemODAmount - Splitpayment.ItemODAmount).GetValueOrDefault();
                                                    // When nothing is left after the split, the item
                                                    // reports its full stored quantity instead of 0. For
                                                    // example, 2 stored and 2 paid gives
                                                    // LeftQuantityAfterSplit 2, while 5 stored and 2
                                                    // paid gives 3.
                                                    item.LeftQuantityAfterSplit = Splitpayment.LeftQuantityAfterSplit == 0 ? paidItem.Quantity == null ? 0 : (int)paidItem.Quantity : Splitpayment.LeftQuantityAfterSplit;
                                                    item.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                    item.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                    // Accumulates the split amounts paid across all
                                                    // matched items. For example, 12.5 and 7.5 give a
                                                    // PaidSubtotalAmount of 20.
                                                    objACHInvoiceResponse.PaidSubtotalAmount = objACHInvoiceResponse.PaidSubtotalAmount + splitItemDetails.PaidAmount.GetValueOrDefault();

                                                    // Split ids are comma-joined in the same way as
                                                    // itemIds. A SplitID of 0 or less is left out.
                                                    if (Splitpayment.SplitID > 0)
                                                    {
                                                        if (string.IsNullOrEmpty(splitItemIds))
                                                        {
                                                            splitItemIds = splitItemIds + Splitpayment.SplitID;
                                                        }
                                                        else
                                                        {
                                                            splitItemIds = splitItemIds + "," + Splitpayment.SplitID;
                                                        }
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        if (item.Modifiers != null)
                                        {
                                            // Each modifier row is linked to the stored ItemId and
                                            // the invoice.
                                            foreach (var itemModifier in item.Modifiers)
                                            {
                                                MobileItemModifier modifierDetails = new MobileItemModifier();
                                                modifierDetails.ModifierID = itemModifier.ModifierID;
                                                modifierDetails.Modifier = itemModifier.Modifier;
                                                modifierDetails.Price = itemModifier.Price;
                                                modifierDetails.ItemId = itemDetails.ItemId;
                                                modifierDetails.Quantity = itemModifier.Quantity;
                                                modifierDetails.InvoiceId = objInvoiceDetails.Id;
                                                dbContext.MobileItemModifier.Add(modifierDetails);
                                                dbContext.SaveChanges();
                                                if (modifierDetails != null)
                                                {
                                                    // Stock for the modifier is reduced using the new
                                                    // modifier row's ID as the reference, and the
                                                    // reorder level is checked against the owner id. A
                                                    // null ModifierID becomes 0 in both calls.
                                                    blQuantitymanage.MinusModifierStock(Convert.ToInt32(modifierDetails.ModifierID), modifierDetails.Quantity, modifierDetails.ID, "MobileItemModifier", dbContext);
                                                    ChkModifierReorderQuantityLevel(modifierDetails.ModifierID.GetValueOrDefault(), userId, dbContext);
                                                }
                                            }
                                        }

                                        if (item.ItemDiscounts != null)
                                        {
                                            // Per-item discounts are stored with their amount,
                                            // dollar-or-percent marker and custom discount, keyed
                                            // by ItemId and InvoiceId.
                                            foreach (var itemModifier in item.ItemDiscounts)
                                            {
                                                MobileItemDiscount itemDiscount = new MobileItemDiscount();
                                                itemDiscount.Discount = itemModifier.Discount;
                                                itemDiscount.Price = itemModifier.Price;
                                                itemDiscount.ItemId = itemDetails.ItemId;
                                                itemDiscount.InvoiceId = objInvoiceDetails.Id;
                                                itemDiscount.amount = itemModifier.Amount;
                                                itemDiscount.dollarOrPercent = itemModifier.DollarOrPercent;
                                                itemDiscount.CustomDiscount = itemModifier.CustomDiscount;
                                                dbContext.MobileItemDiscount.Add(itemDiscount);
                                                dbContext.SaveChanges();
                                            }
                                        }

                                        if (item.ItemTax != null)
                                        {
                                            // TaxValue is converted to double before storing. Each
                                            // tax row is marked active.
                                            foreach (var itemTax in item.ItemTax)
                                            {
                                                MobileItemTaxInvoice tax = new MobileItemTaxInvoice();
                                                tax.TaxId = itemTax.TaxId;
                                                tax.TaxName = itemTax.TaxName;
                                                tax.TaxValue = Convert.ToDouble(itemTax.TaxValue);
                                                tax.ItemId = itemDetails.ItemId;
                                                tax.IsActive = true;
                                                tax.InvoiceId = objInvoiceDetails.Id;
                                                tax.Percentage = itemTax.Percentage;
                                                dbContext.MobileItemTaxInvoice.Add(tax);
                                                dbContext.SaveChanges();
                                            }
                                        }

                                        // This second pass runs for every split entry on every
                                        // item. It normalizes null fields on the request's split
                                        // entries and, where a matching split row exists, stores
                                        // split-level modifiers, discounts and taxes.
                                        if (objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems != null)
                                        {
                                            foreach (var splitInvoice in objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems)
                                            {
                                                // The lookup needs all three of these to agree: the
                                                // current ItemId, the split entry's name, and the
                                                // SplitID of the split row saved most recently.
                                                // Entries for other items usually find no row and
                                                // store nothing.
                                                var paidItem = dbContext.MobileItemSplitDetails.Where(x => x.ItemID == itemDetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();

                                                if (splitInvoice != null)
                                                {

                                                    // Overwrites the ItemID set in the earlier matching
                                                    // pass with the current request item's ItemId.
                                                    splitInvoice.ItemID = item.ItemId;
                                                    splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                    splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                    splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                    splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                    // LeftQuantityAfterRefund on the split entry is set
                                                    // to the whole item's quantity, not to the quantity
                                                    // paid in the split.
                                                    splitInvoice.LeftQuantityAfterRefund = item.Quantity.GetValueOrDefault();
                                                    splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;
                                                    splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;
                                                    splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;
                                                    splitInvoice.Discount = splitInvoice.Discount.GetValueOrDefault();
                                                    splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;
                                                    splitInvoice.IsRefunded = false;
                                                    // Child rows are written only when the split row was
                                                    // found, because each one takes its SplitID from
                                                    // that row.
                                                    if (paidItem != null)
                                                    {
                                                        if (splitInvoice.Modifiers != null)
                                                        {
                                                            foreach (var itemModifier in splitInvoice.Modifiers)
                                                            {
                                                                MobileSplitItemModifier modifierDetails = new MobileSplitItemModifier();
                                                                modifierDetails.ModifierID = itemModifier.ModifierID;
                                                                modifierDetails.Price = itemModifier.Price;
                                                                modifierDetails.Modifier = itemModifier.Modifier;
                                                                modifierDetails.ItemId = itemDetails.ItemId;
                                                                modifierDetails.Quantity = itemModifier.Quantity;
                                                                modifierDetails.InvoiceId = objInvoiceDetails.Id;
                                                                modifierDetails.SplitID = paidItem.SplitID;
                                                                dbContext.MobileSplitItemModifier.Add(modifierDetails);
                                                                dbContext.SaveChanges();
                                                            }
                                                        }

                                                        if (splitInvoice.ItemDiscounts != null)
                                                        {
                                                            foreach (var itemModifier in splitInvoice.ItemDiscounts)
                                                            {
                                                                MobileSplitItemDiscount itemDiscount = new MobileSplitItemDiscount();
                                                                itemDiscount.Discount = itemModifier.Discount;
                                                                itemDiscount.Price = itemModifier.Price;
                                                                itemDiscount.ItemID = itemDetails.ItemId;
                                                                itemDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                itemDiscount.Amount = itemModifier.Amount;
                                                                itemDiscount.dollarOrPercent = itemModifier.DollarOrPercent;
                                                                itemDiscount.SplitID = paidItem.SplitID;
                                                                dbContext.MobileSplitItemDiscount.Add(itemDiscount);
                                                                dbContext.SaveChanges();
                                                            }
                                                        }

                                                        if (splitInvoice.ItemTax != null)
                                                        {
                                                            foreach (var itemTax in splitInvoice.ItemTax)
                                                            {
                                                                MobileSplitItemTaxInvoice tax = new MobileSplitItemTaxInvoice();
                                                                tax.TaxID = itemTax.TaxId;
                                                                tax.TaxName = itemTax.TaxName;
                                                                tax.TaxValue = Convert.ToDouble(itemTax.TaxValue);
                                                                tax.ItemId = itemDetails.ItemId;
                                                                tax.IsActive = true;
                                                                tax.InvoiceId = objInvoiceDetails.Id;
                                                                tax.Percentage = itemTax.Percentage;
                                                                tax.SplitID = paidItem.SplitID;
                                                                dbContext.MobileSplitItemTaxInvoice.Add(tax);
                                                                dbContext.SaveChanges();
                                                            }
                                                        }

                                                        // The invoice's full SplitOrderDiscounts list is
                                                        // inserted each time this block runs for a found
                                                        // split row. Each insert is tagged with that row's
                                                        // SplitID and the current ItemId.
                                                        if (objGenrateInvoiceByACHRequest.InvoiceDetails.SplitOrderDiscounts != null)
                                                        {
                                                            foreach (var itemModifier in objGenrateInvoiceByACHRequest.InvoiceDetails.SplitOrderDiscounts)
                                                            {
                                                                MobileSplitOrderDiscount itemDiscount = new MobileSplitOrderDiscount
                                                                {
                                                                    Discount = itemModifier.Discount,
                                                                    Price = itemModifier.Price,
                                                                    InvoiceId = objInvoiceDetails.Id,
                                                                    amount = itemModifier.Amount,
                                                                    dollarOrPercent = itemModifier.DollarOrPercent,
                                                                    SplitID = paidItem.SplitID,
                                                                    ItemID = itemDetails.ItemId,
                                                                };
                                                                dbContext.MobileSplitOrderDiscount.Add(itemDiscount);
                                                                dbContext.SaveChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // A payment below the total marks the invoice Due and as a split
                                // payment. For example, 30 paid on 50 gives Due, TotalAmountPaid
                                // false and IsSplitPayment true. Paying the full 50 or more marks
                                // it Success.
                                if (objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount < objGenrateInvoiceByACHRequest.InvoiceDetails.TotalAmount)
                                {
                                    objInvoiceDetails.PaymentStatus = MobileApp.Utility.MessageLog.Due.ToString();
                                    objInvoiceDetails.PaidAmount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                    objInvoiceDetails.TotalAmountPaid = false;
                                    objInvoiceDetails.IsSplitPayment = true;
                                    objMobilePaymentDetail.OrderNumber = invoiceNumberStr;
                                    // TenderType is lowercased before storing. A null TenderType
                                    // throws here, after the item rows are already saved, and the
                                    // method returns the failure response.
                                    objMobilePaymentDetail.TenderType = objGenrateInvoiceByACHRequest.InvoiceDetails.TenderType.ToLower();
                                    objMobilePaymentDetail.AmountTender = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.AmountTender);
                                    objMobilePaymentDetail.AmountChanges = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.AmountChanges);
                                    objMobilePaymentDetail.PaidAmount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                    objMobilePaymentDetail.CreatedDate = DateTime.UtcNow;
                                    objMobilePaymentDetail.CreatedOn = userDetails.UserId;
                                    // Links the payment row to the gateway's transaction record.
                                    // The id is converted with Convert.ToInt32.
                                    objMobilePaymentDetail.ACHTransactionsInfoId = Convert.ToInt32(objTransactionResponse.ACHTransactionInfoID);
                                    objMobilePaymentDetail.ReceiptNumber = receiptNumberStr;
                                    objMobilePaymentDetail.PaymentMode = MobileApp.Utility.MessageLog.Check.ToString();
                                    objMobilePaymentDetail.PaymentStatus = MobileApp.Utility.MessageLog.Success.ToString();
                                    // A null tip is stored as 0.
                                    objMobilePaymentDetail.TipAmount = (double)(objGenrateInvoiceByACHRequest.InvoiceDetails.TipAmount == null ? 0 : objGenrateInvoiceByACHRequest.InvoiceDetails.TipAmount);
                                    objMobilePaymentDetail.OrderDiscount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.Discount);
                                    objMobilePaymentDetail.TaxAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.TaxAmount;
                                    objMobilePaymentDetail.OrderType = objGenrateInvoiceByACHRequest.InvoiceDetails.OrderType;
                                    // The comma-joined item and split ids built in the loops are
                                    // stored on the payment row. The split breakdown below is
                                    // later rebuilt from them.
                                    objMobilePaymentDetail.ItemIds = itemIds;
                                    objMobilePaymentDetail.SplitItemIds = splitItemIds;
                                }
                                else
                                {
                                    // The full-payment branch fills the same payment fields as the
                                    // partial branch. Only the invoice status, TotalAmountPaid and
                                    // IsSplitPayment differ.
                                    objInvoiceDetails.PaymentStatus = MobileApp.Utility.MessageLog.Success.ToString();
                                    objInvoiceDetails.PaidAmount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                    objInvoiceDetails.TotalAmountPaid = true;
                                    objInvoiceDetails.IsSplitPayment = false;
                                    objMobilePaymentDetail.OrderNumber = invoiceNumberStr;
                                    objMobilePaymentDetail.TenderType = objGenrateInvoiceByACHRequest.InvoiceDetails.TenderType.ToLower();
                                    objMobilePaymentDetail.AmountTender = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.AmountTender);
                                    objMobilePaymentDetail.AmountChanges = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.AmountChanges);
                                    objMobilePaymentDetail.PaidAmount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                    objMobilePaymentDetail.CreatedDate = DateTime.UtcNow;
                                    objMobilePaymentDetail.CreatedOn = userDetails.UserId;
                                    objMobilePaymentDetail.ACHTransactionsInfoId = Convert.ToInt32(objTransactionResponse.ACHTransactionInfoID);

                                    objMobilePaymentDetail.ReceiptNumber = receiptNumberStr;
                                    objMobilePaymentDetail.PaymentMode = MobileApp.Utility.MessageLog.Check.ToString();
                                    objMobilePaymentDetail.PaymentStatus = MobileApp.Utility.MessageLog.Success.ToString();
                                    objMobilePaymentDetail.TipAmount = (double)(objGenrateInvoiceByACHRequest.InvoiceDetails.TipAmount == null ? 0 : objGenrateInvoiceByACHRequest.InvoiceDetails.TipAmount);
                                    objMobilePaymentDetail.OrderDiscount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.Discount);
                                    objMobilePaymentDetail.TaxAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.TaxAmount;
                                    objMobilePaymentDetail.OrderType = objGenrateInvoiceByACHRequest.InvoiceDetails.OrderType;
                                    objMobilePaymentDetail.ItemIds = itemIds;
                                    objMobilePaymentDetail.SplitItemIds = splitItemIds;
                                }
                                // Saves the payment row and, in the same SaveChanges call, the
                                // invoice status and amount changes made just above.
                                dbContext.MobilePaymentDetail.Add(objMobilePaymentDetail);
                                dbContext.SaveChanges();

                                // The request's invoice number equals invoiceNumberStr at this
                                // point. The list therefore holds the payment rows for this
                                // invoice, including the one just saved.
                                lstPaymentDetails = GetPaymentDetailByUSP(objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber, dbContext);
                                objACHInvoiceResponse.PaymentDetails = lstPaymentDetails;
                                if (objACHInvoiceResponse.PaymentDetails != null)
                                {
                                    foreach (var payment in objACHInvoiceResponse.PaymentDetails)
                                    {
                                        // These totals are nullable. If any split row has a null
                                        // PaidTaxAmount or PaidODAmount, the matching sum becomes
                                        // null and stays null.
                                        double? splitItemSubtotalAmount = 0;
                                        double? splitPaymentODAmount = 0;
                                        double? splitPaymentTaxAmount = 0;
                                        if (payment.SplitItemIds != null)
                                        {
                                            // SplitItemIds such as "12,15" give two lookups. A
                                            // piece that does not parse becomes 0 and is looked up
                                            // as SplitID 0. Ids with no stored row are skipped.
                                            string[] splitItemIdArr = payment.SplitItemIds.Split(',');
                                            if (splitItemIdArr.Count() > 0)
                                            {

                                                List<SplitItems> splitItems = new List<SplitItems>();

                                                int count = 0;
                                                while (count < splitItemIdArr.Length)
                                                {
                                                    int splID = 0;
                                                    int.TryParse(splitItemIdArr[count], out splID);
                                                    var objSplitPayment = dbContext.MobileItemSplitDetails.Where(x => x.SplitID == splID).FirstOrDefault();
                                                    if (objSplitPayment != null)
                                                    {
                                                        // The item is found by ItemId alone. If no row
                                                        // matches, reading its fields throws and the failure
                                                        // response is returned.
                                                        MobileItemsDetails item = dbContext.MobileItemsDetails.Where(x => x.ItemId == objSplitPayment.ItemID).FirstOrDefault();
                                                        SplitItems items = new SplitItems
                                                        {
                                                            ItemID = objSplitPayment.ItemID,
                                                            ItemName = objSplitPayment.ItemName,
                                                            Amount = objSplitPayment.PaidAmount == null ? 0 : objSplitPayment.PaidAmount,
                                                            FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount,
                                                            Quantity = objSplitPayment.PaidQuantity,
                                                            ItemODAmount = objSplitPayment.PaidItemODAmount,
                                                            ItemTaxAmount = objSplitPayment.PaidItemTaxAmount,
                                                            IsRefunded = item.IsRefunded,
                                                            IsInventoryItem = item.IsInventoryItem,
                                                            Category = item.Category == null ? string.Empty : item.Category,
                                                            LeftQuantityAfterRefund = (item.LeftQuantityAfterRefund == null ? 0 : (int)item.LeftQuantityAfterRefund),
                                                            Discount = objSplitPayment.PaidDiscount,
                                                            Modifiers = GetSplitItemModifiersByID(objSplitPayment.ItemID, objInvoiceDetails.Id, dbContext),
                                                            ItemDiscounts = GetSplitItemDiscountByID(objSplitPayment.ItemID, objInvoiceDetails.Id, dbContext),
                                                            ItemTax = GetSplitItemTaxInvoiceByID(objSplitPayment.ItemID, objInvoiceDetails.Id, dbContext),

                                                            LeftQuantityAfterSplit = item.Quantity == null ? 0 : (item.Quantity - objSplitPayment.PaidQuantity).GetValueOrDefault(),
                                                            SplitID = splID,
                                                            PaidTaxAmount = objSplitPayment.PaidTaxAmount,
                                                            PaidODAmount = objSplitPayment.PaidODAmount,
                                                        };
                                                        splitItems.Add(items);
                                                        splitPaymentTaxAmount = splitPaymentTaxAmount + objSplitPayment.PaidTaxAmount;
                                                        splitPaymentODAmount = splitPaymentODAmount + objSplitPayment.PaidODAmount;
                                                        // Adds the split's paid amount, with null read as 0,
                                                        // to the payment's subtotal.
                                                        splitItemSubtotalAmount = splitItemSubtotalAmount + items.Amount;
                                                        var objSplitOrderDiscounts = dbContext.MobileSplitOrderDiscount.Where(x => x.SplitID == splID).ToList();
                                                        if (objSplitOrderDiscounts != null && objSplitOrderDiscounts.Count > 0)
                                                        {

                                                            // payment.SplitOrderDiscounts is replaced for each
                                                            // split id that has order discounts. When several
                                                            // do, the list from the last such id remains.
                                                            payment.SplitOrderDiscounts = objSplitOrderDiscounts.Select(x => new SplitOrderDiscount
                                                            {
                                                                Discount = x.Discount,
                                                                Price = x.Price,
                                                                InvoiceId = x.InvoiceId,
                                                                Amount = x.amount,
                                                                DollarOrPercent = x.dollarOrPercent,
                                                                ItemId = x.ItemID.GetValueOrDefault(),
                                                                SplitId = x.SplitID.GetValueOrDefault(),
                                                            }).ToList();
                                                        }

                                                    }
                                                    count++;
                                                }

                                                // The summed split totals and the list of split
                                                // items are attached to each payment that has split
                                                // ids. Payments without split ids keep the values
                                                // returned by GetPaymentDetailByUSP.
                                                payment.PaidODAmount = splitPaymentODAmount;
                                                payment.PaidTaxAmount = splitPaymentTaxAmount;
                                                payment.PaidSubtotalAmount = splitItemSubtotalAmount;
                                                payment.SplitItems = splitItems;
                                            }

                                        }
                                    }
                                }

                                objInvoiceDetails.IssueDate = objInvoiceDetails.IssueDate;
                                ReceiptConfiguration objReceiptConfiguration = dbContext.ReceiptConfiguration.Where(x => userId == objInvoiceDetails.Parent_UserID).FirstOrDefault();
                                if (objReceiptConfiguration != null)
                                {
                                    receiptLogoEnable = objReceiptConfiguration.IsReceiptLogoFlagEnable;
                                }
                                // The amount in this message is the Amount of the item instance as
                                // last written in the item loop. It is 0 if the request had no
                                // items, since the instance is new.
                                objResponse.Message = "Transaction Approved Amount:" + itemDetails.Amount;
                                // Status text is localized to the user's language. StatusCode uses
                                // the static success code.
                                objResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Success", userLanguage);
                                objResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeSuccess.ToString();
                                // The mail body is built from the saved invoice, the merchant
                                // info, the request items, the payment list and the review and
                                // logo flags. It is then passed with the same data to
                                // GenerateResponseForMail.
                                string body = PopulateMailerBody(objInvoiceDetails, objMerchantInfo, null, objGenrateInvoiceByACHRequest.InvoiceDetails.Items, MobileApp.Utility.MessageLog.Check.ToString(), objAuthorizeTransactionReq, lstPaymentDetails, isReviewEnable, receiptLogoEnable, objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts, null);
                                GenerateResponseForMail(objInvoiceDetails, objGenrateInvoiceByACHRequest.InvoiceDetails.Items, objMerchantInfo, body, userLanguage, objAuthorizeTransactionReq, objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts, lstPaymentDetails, isReviewEnable, "", "");

                                // The request's split entries, order discounts and items are
                                // returned as updated during the loops, including SplitID and the
                                // remaining quantities and amounts.
                                objACHInvoiceResponse.SplitItems = objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems;
                                objACHInvoiceResponse.OrderDiscounts = objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts;
                                objACHInvoiceResponse.Items = objGenrateInvoiceByACHRequest.InvoiceDetails.Items;
                                // Invoice fields are copied from the tracked entity. Null numbers
                                // become 0 and null strings become empty.
                                objACHInvoiceResponse.AmountChanges = objInvoiceDetails.AmountChanges == null ? 0 : objInvoiceDetails.AmountChanges;
                                objACHInvoiceResponse.TaxPercentage = objInvoiceDetails.TaxPercentage == null ? 0 : objInvoiceDetails.TaxPercentage;
                                objACHInvoiceResponse.TaxAmount = objInvoiceDetails.TaxAmount == null ? 0 : objInvoiceDetails.TaxAmount;
                                objACHInvoiceResponse.MerchantId = objInvoiceDetails.MerchantId == null ? string.Empty : objInvoiceDetails.MerchantId;
                                objACHInvoiceResponse.CustomerFirstName = objInvoiceDetails.CustomerFirstName == null ? string.Empty : objInvoiceDetails.CustomerFirstName;
                                objACHInvoiceResponse.CustomerLastName = objInvoiceDetails.CustomerLastName == null ? string.Empty : objInvoiceDetails.CustomerLastName;
                                objACHInvoiceResponse.CustomerMobileNumber = objInvoiceDetails.CustomerMobileNumber == null ? string.Empty : objInvoiceDetails.CustomerMobileNumber;
                                objACHInvoiceResponse.CustomerEmailId = objInvoiceDetails.CustomerEmailId == null ? string.Empty : objInvoiceDetails.CustomerEmailId;
                                objACHInvoiceResponse.SendVia = objInvoiceDetails.SendVia == null ? string.Empty : objInvoiceDetails.SendVia;
                                objACHInvoiceResponse.TotalAmount = objInvoiceDetails.TotalAmount == null ? 0 : objInvoiceDetails.TotalAmount;
                                objACHInvoiceResponse.SubTotalAmount = objInvoiceDetails.SubTotalAmount == null ? 0 : objInvoiceDetails.SubTotalAmount;
                                objACHInvoiceResponse.InvoiceNumber = objInvoiceDetails.InvoiceNumber == null ? string.Empty : objInvoiceDetails.InvoiceNumber;
                                objACHInvoiceResponse.PaymentStatus = objInvoiceDetails.PaymentStatus == null ? string.Empty : objInvoiceDetails.PaymentStatus;
                                objACHInvoiceResponse.UserId = objInvoiceDetails.UserId;
                                // Convert.ToString returns an empty string for a null IssueDate. A
                                // null DueDate converts to DateTime.MinValue before being
                                // formatted as a short date in the current culture.
                                objACHInvoiceResponse.IssueDate = Convert.ToString(objInvoiceDetails.IssueDate);
                                objACHInvoiceResponse.DueDate = Convert.ToDateTime(objInvoiceDetails.DueDate).ToShortDateString();
                                objACHInvoiceResponse.CompanyName = objInvoiceDetails.CompanyName == null ? string.Empty : objInvoiceDetails.CompanyName;
                                objACHInvoiceResponse.CountryCode = objInvoiceDetails.CountryCode == null ? string.Empty : objInvoiceDetails.CountryCode;
                                objACHInvoiceResponse.M_Language = objInvoiceDetails.M_Language == null ? string.Empty : objInvoiceDetails.M_Language;
                                objACHInvoiceResponse.TenderType = objInvoiceDetails.TenderType == null ? string.Empty : objInvoiceDetails.TenderType;
                                objACHInvoiceResponse.PaymentMode = objInvoiceDetails.PaymentMode == null ? string.Empty : objInvoiceDetails.PaymentMode;
                                objACHInvoiceResponse.TipAmount = objInvoiceDetails.TipAmount == null ? 0 : objInvoiceDetails.TipAmount;
                                objACHInvoiceResponse.ReceiptNumber = objInvoiceDetails.RecieptNumber == null ? string.Empty : objInvoiceDetails.RecieptNumber;
                                objACHInvoiceResponse.Latitude = objInvoiceDetails.Latitude == null ? string.Empty : objInvoiceDetails.Latitude;
                                objACHInvoiceResponse.Longitude = objInvoiceDetails.Longitude == null ? string.Empty : objInvoiceDetails.Longitude;
                                objACHInvoiceResponse.AmountTender = objInvoiceDetails.AmountTender == null ? 0 : objInvoiceDetails.AmountTender;
                                objACHInvoiceResponse.IsRefundedTip = objInvoiceDetails.IsRefundedTip;
                                objACHInvoiceResponse.Parent_InvoiceNumber = objInvoiceDetails.Parent_InvoiceNumber == null ? string.Empty : objInvoiceDetails.Parent_InvoiceNumber;

                                objACHInvoiceResponse.MerchantInfo = objMerchantInfo;
                                // Only the last four characters of the account number as received
                                // are returned. For example, "123456789" gives "6789". A number
                                // shorter than four characters throws, and the method returns the
                                // failure response.
                                objACHInvoiceResponse.ACCOUNT_NUMBER = objGenrateInvoiceByACHRequest.AchRequest.ACCOUNT_NUMBER.Substring(objGenrateInvoiceByACHRequest.AchRequest.ACCOUNT_NUMBER.Length - 4, 4);
                                objACHInvoiceResponse.ROUTING_NUMBER = objGenrateInvoiceByACHRequest.AchRequest.ROUTING_NUMBER;
                                objACHInvoiceResponse.CHECK_AMOUNT = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                objACHInvoiceResponse.Discount = Convert.ToDouble(objInvoiceDetails.Discount);
                                objACHInvoiceResponse.TotalAmount = objInvoiceDetails.TotalAmount == null ? 0 : Convert.ToDouble(objInvoiceDetails.TotalAmount);
                                objACHInvoiceResponse.ActualTotalAmount = objInvoiceDetails.ActualTotalAmount == null ? 0 : Convert.ToDouble(objInvoiceDetails.ActualTotalAmount);
                                objACHInvoiceResponse.PaidAmount = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                // The remaining amount is the stored total minus the stored paid
                                // amount. For example, 50 minus 30 gives 20. A null total gives 0.
                                objACHInvoiceResponse.RemainingAmount = objInvoiceDetails.TotalAmount == null ? 0 : Convert.ToDouble(objInvoiceDetails.TotalAmount) - Convert.ToDouble(objInvoiceDetails.PaidAmount);
                                objACHInvoiceResponse.TotalAmountPaid = objInvoiceDetails.TotalAmountPaid;
                                objACHInvoiceResponse.IsSplitPayment = objInvoiceDetails.IsSplitPayment;
                                objACHInvoiceResponse.PaymentDetails = lstPaymentDetails;
                                objACHInvoiceResponse.PaidSubtotalAmount = objACHInvoiceResponse.PaidSubtotalAmount;
                                objACHInvoiceResponse.PaidODAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.PaidODAmount;
                                objACHInvoiceResponse.PaidTaxAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.PaidTaxAmount;
                                // Worked example: a split subtotal of 20 plus tax 1.5 minus OD
                                // amount 2 gives a PaidItemAmount of 19.5.
                                objACHInvoiceResponse.PaidItemAmount = (objACHInvoiceResponse.PaidSubtotalAmount + objACHInvoiceResponse.PaidTaxAmount) - objACHInvoiceResponse.PaidODAmount;
                                // Item subtotal minus the split amount paid. For example, items of
                                // 30 with 20 paid through splits leave 10.
                                objACHInvoiceResponse.RemainingSplitItemAmount = itemSubTotalAmount - objACHInvoiceResponse.PaidSubtotalAmount;

                                // An open order is closed only when this payment settled the
                                // invoice in full with status Success. A partial payment leaves
                                // the open order untouched.
                                if (objGenrateInvoiceByACHRequest.InvoiceDetails.OpenOrderID != null)
                                {
                                    //checking close link status
                                    if (objInvoiceDetails.TotalAmountPaid && objInvoiceDetails.PaymentStatus.Equals(MobileApp.Utility.MessageLog.Success.ToString()))
                                    {
                                        int OpenID = 0;
                                        // A non-numeric OpenOrderID parses to 0, which is then
                                        // used as the Id in the lookup.
                                        int.TryParse(objGenrateInvoiceByACHRequest.InvoiceDetails.OpenOrderID, out OpenID);

                                        // The open order must belong to the owner, either directly
                                        // or through Parent_UserID. An id belonging to another
                                        // merchant matches nothing.
                                        var objInvoice = dbContext.InvoiceDetails.Where(x => x.Id == OpenID && (x.UserId == userId || x.Parent_UserID == userId)).FirstOrDefault();

                                        if (objInvoice != null)
                                        {
                                            // The open order is taken out of draft, marked Success
                                            // with this invoice's payment mode, and flagged
                                            // deleted, all in one save.
                                            objInvoice.IsDraft = false;
                                            objInvoice.PaymentStatus = MobileApp.Utility.MessageLog.Success.ToString();
                                            objInvoice.PaymentMode = objInvoiceDetails.PaymentMode;
                                            objInvoice.IsDeleted = true;
                                            dbContext.SaveChanges();
                                        }
                                    }
                                }
                                // ResponseData is attached only here, at the end of the approval
                                // path. An exception anywhere earlier leaves it unset.
                                objResponse.ResponseData = objACHInvoiceResponse;
                            }
                        }
                        else
                        {
                            if (objTransactionResponse != null && objTransactionResponse.Result != null)
                            {
                                objResponse.Message = objTransactionResponse.Result;
                            }
                            else
                            {
                                objResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", userLanguage);
                            }
                            // The failure status and code are localized, and the method returns
                            // immediately. The invoice row saved earlier remains with
                            // PaymentStatus Failed.
                            objResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", userLanguage);
                            objResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed.ToString();
                            return objResponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try block is logged, and the caller gets the generic
                // "InvoiceNotGeneratedACHPaymentFailed" message. This replaces any Status,
                // StatusCode or Message set before the exception, while rows already saved stay in
                // the database.
                ErrorLogging.LogError(ex);
                objResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", userLanguage);
                objResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed.ToString();
                objResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", userLanguage);
            }
            // Reached after approval, after a non-approval Result, when the merchant lookup
            // returned null, or after the catch block. Only the approval path has set
            // ResponseData.
            return objResponse;
        }
    }
}
