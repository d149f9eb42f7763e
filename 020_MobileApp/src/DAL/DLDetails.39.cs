/*
 * Takes a partial ACH payment against an existing invoice and returns the updated invoice as
 * receipt data. It sums earlier successful payments from MobilePaymentDetail, and it goes on only
 * if that sum is below the invoice total. It then resolves the merchant and the parent user,
 * builds an ACHRequest with encrypted bank numbers and configured address fields, and sends it
 * through GenericHandler. On approval it updates the item, modifier, discount and tax rows, adds
 * split-item rows and a payment row, and recomputes the invoice's paid total and status. Finally
 * it rebuilds the payment history with split breakdowns and sends the receipt mail.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web.Script.Serialization;
using MobileApp.Model;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns an ACHInvoiceResponse in every case. Lookup misses, a declined or empty gateway
        /// reply and thrown exceptions all come back as failed responses with localized text, not
        /// as exceptions. Only the approved path fills ResponseData. Each database step calls
        /// SaveChanges on its own, so rows written before a later failure stay saved even though
        /// the caller sees a failed status.
        /// </summary>
        public ACHInvoiceResponse PartialGenerateInvoiceByACH(GenerateInvoiceByACHRequest objGenrateInvoiceByACHRequest)
        {
            ACHInvoiceResponse objACHInvoiceResponse = new ACHInvoiceResponse();
            // Gathers the receipt payload. PaidSubtotalAmount starts at zero and grows once for
            // each split item matched in the item loop below.
            ACHInvoiceResponseData objACHInvoiceResponseData = new ACHInvoiceResponseData();
            MerchantInfo objMerchantInfo = new MerchantInfo();
            ACHRequest objACHRequest = new ACHRequest();
            MobilePaymentDetail objMobilePaymentDetail = new MobilePaymentDetail();
            // Receives the invoice's full payment history from GetPaymentDetailByUSP. The same
            // list goes into the response and into the mail body.
            List<PaymentDetail> paymentDetail = new List<PaymentDetail>();
            // One instance shared by every pass of the item loop. After each insert its SplitID
            // stays set, and the split lookup further down reads that value.
            MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
            // Never filled in this method. It is passed as it stands to PopulateMailerBody.
            TransactionResponseModel transactionResponse = new TransactionResponseModel();
            string invoiceNumberStr = string.Empty;
            string recieptNumber = string.Empty;
            // Stays empty unless a merchant record is found, so any resource text read before that
            // point, or on a path where no merchant is found, uses the empty language value.
            string language = string.Empty;
            int parentUserId = 0;
            // Running sum of the stored Amount of every matched invoice item. It is used later
            // only to compute RemainingSplitItemAmount.
            double paidAmount = 0.0;
            // Comma-separated item IDs, for example "12,15", saved on the payment row as ItemIds.
            string itemIDs = string.Empty;
            // Comma-separated SplitID values of the split rows created in this call, saved on the
            // payment row and parsed back when the history is rebuilt.
            string splitItemIDs = string.Empty;
            bool isItemSalesFlag = false;
            bool isReceiptLogoFlagEnable = false;
            // Logs only the user name, parent user ID, review flag and invoice details. AchRequest
            // is left out of the anonymous object, so the plain account and routing numbers never
            // reach this log line.
            ErrorLogging.LogInfo("Generate Invoice By ACH MerchantId:" + new JavaScriptSerializer().Serialize(new
            {
                objGenrateInvoiceByACHRequest.LoggedInUserName,
                objGenrateInvoiceByACHRequest.ParentUserId,
                objGenrateInvoiceByACHRequest.IsReviewGenerationEnable,
                objGenrateInvoiceByACHRequest.InvoiceDetails
            }));
            try
            {
                // One context serves the whole call. Every read, insert and update below shares
                // it, and it is disposed when the block exits, including when an exception jumps
                // to the catch.
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    //Check invoice avilable with given invoice id or not
                    InvoiceDetails objInvoiceDetails = db.InvoiceDetails.Where(x => x.InvoiceNumber == objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber).FirstOrDefault();
                    // A missing invoice skips everything and falls through to the
                    // InvalidInvoiceNumber response near the end.
                    if (objInvoiceDetails != null)
                    {
                        objInvoiceDetails.Id = objInvoiceDetails.Id;

                        //get previous payment
                        if (!string.IsNullOrEmpty(objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber))
                        {
                            invoiceNumberStr = objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber;
                        }

                        // Adds up PaidAmount over payment rows for this order number whose
                        // PaymentStatus contains "success". The result is the amount paid before
                        // this call. For example, two earlier payments of 30 and 10 give 40.
                        double previousPaymentAmount = Convert.ToDouble(db.MobilePaymentDetail.Where(x => x.OrderNumber == invoiceNumberStr && x.PaymentStatus.Contains("success")).Sum(x => x.PaidAmount));


                        // Payment continues only while the earlier total is below the stored
                        // invoice total. With a total of 100 and 40 already paid it continues.
                        // With 100 already paid it returns the PaymentCompleted failure below.
                        if (previousPaymentAmount < objInvoiceDetails.TotalAmount)
                        {
                            //1[39] Get MobileMerchant Id
                            var objMerchantDetails = db.usp_MultipleMobileMerchantIdByEmailId(objGenrateInvoiceByACHRequest.LoggedInUserName, objGenrateInvoiceByACHRequest.ParentUserId).FirstOrDefault();
                            if (!object.Equals(objMerchantDetails, null))
                            {
                                // Reads the user's language for every localized Status and Message
                                // set later, so it must run before any of those lookups.
                                language = GetUserLanguage(Convert.ToInt32(objMerchantDetails.UserId), Convert.ToBoolean(objMerchantDetails.IsSubUser));
                            }
                            //Get Reciept Number
                            if (string.IsNullOrEmpty(objGenrateInvoiceByACHRequest.InvoiceDetails.ReceiptNumber))
                            {
                                // A new receipt number is generated only when the request brings
                                // none. A supplied one is kept as it is, so a client can keep one
                                // receipt number across split payments.
                                recieptNumber = Get6Digits();
                            }
                            else
                            {
                                recieptNumber = objGenrateInvoiceByACHRequest.InvoiceDetails.ReceiptNumber;
                            }

                            invoiceNumberStr = objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber;
                            // For a sub-user the merchant account belongs to Parent_UserId.
                            // Otherwise the user's own ID is used, with null becoming 0. That ID
                            // drives GetMerchantDetails and the ACH request's UserID.
                            if (Convert.ToBoolean(objMerchantDetails.IsSubUser))
                            {
                                parentUserId = Convert.ToInt32(objMerchantDetails.Parent_UserId);
                            }
                            else
                            {
                                parentUserId = objMerchantDetails.UserId ?? default(int);
                            }


                            //4[42] Get Merchant Info
                            objMerchantInfo = GetMerchantDetails(parentUserId, false);
                            // Mirrors IsReviewGenerationEnable into the flag later passed to
                            // PopulateMailerBody and GenerateResponseForMail.
                            if (objGenrateInvoiceByACHRequest.IsReviewGenerationEnable)
                            {
                                isItemSalesFlag = true;
                            }
                            else
                            {
                                isItemSalesFlag = false;
                            }

                            ErrorLogging.LogInfo("Generate Invoice Merchant Info :" + new JavaScriptSerializer().Serialize(objMerchantInfo));
                            // The whole payment step runs only when merchant details were found.
                            // The request's name fields come from this merchant record, not from
                            // the customer.
                            if (!object.Equals(objMerchantInfo, null))
                            {
                                //5[43] pre population
                                objACHRequest.UserID = parentUserId;
                                objACHRequest.TERMINAL_ID = string.Empty;
                                // The account type is always Checking for this flow, and the SEC
                                // code and identifier are read from configuration.
                                objACHRequest.ACCOUNT_TYPE = MessageLog.Checking.ToString();
                                // The account and routing numbers are encrypted with
                                // EncryptManager.EncryptACH before they go into the outgoing
                                // request. The plain values stay only on the incoming request
                                // object.
                                objACHRequest.ACCOUNT_NUMBER = EncryptManager.EncryptACH(objGenrateInvoiceByACHRequest.AchRequest.ACCOUNT_NUMBER);
                                // Each AppSettings key read here must exist. A missing key gives
                                // null, calling ToString on it throws, and the catch block turns
                                // that into a failed response before anything is charged.
                                objACHRequest.IDENTIFIER = ConfigurationManager.AppSettings["IDENTIFIER"].ToString();
                                objACHRequest.SEC_CODE = ConfigurationManager.AppSettings["SecCode"].ToString();
                                // The amount charged is this payment's PaidAmount only, not the
                                // invoice total. For example, 25 of a 100 invoice is sent as "25".
                                objACHRequest.CHECK_AMOUNT = Convert.ToString(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                objACHRequest.CHECK_NUMBER = objGenrateInvoiceByACHRequest.AchRequest.CHECK_NUMBER;
                                objACHRequest.ROUTING_NUMBER = EncryptManager.EncryptACH(objGenrateInvoiceByACHRequest.AchRequest.ROUTING_NUMBER);
                                objACHRequest.CITY = ConfigurationManager.AppSettings["CITY"].ToString();
                                objACHRequest.STATE = ConfigurationManager.AppSettings["STATE"].ToString();
                                objACHRequest.FIRST_NAME = objMerchantInfo.FirstName;
                                objACHRequest.LAST_NAME = objMerchantInfo.LastName;
                                objACHRequest.PHONE_NUMBER = ConfigurationManager.AppSettings["PHONE_NUMBER"].ToString();
                                objACHRequest.ZIP = ConfigurationManager.AppSettings["ZIP"].ToString();
                                objACHRequest.COURTESY_CARD_ID = string.Empty;
                                objACHRequest.COMPANY_NAME = ConfigurationManager.AppSettings["CompanyName"].ToString();
                                objACHRequest.ADDRESS1 = ConfigurationManager.AppSettings["ADDRESS1"].ToString();
                                objACHRequest.ADDRESS2 = ConfigurationManager.AppSettings["ADDRESS2"].ToString();
                                objACHRequest.DL_NUMBER = string.Empty;

                                ////6[44] Get ApiKey/token
                                Credential objcredential = new Credential();
                                // The token request is keyed by the merchant's user ID and email
                                // address. The returned value is written to the info log.
                                objcredential.UserID = objMerchantInfo.UserId;
                                objcredential.UserName = objMerchantInfo.EmailId;
                                string cashValue = GenericHandler.GetApiToken(objcredential);
                                ErrorLogging.LogInfo("GetAPIToken Response header:" + cashValue);

                                ////7[45] ACH Payment Call
                                ACHResponse objACHResponse = GenericHandler.SendACHServerGenerateInvoice(objACHRequest);
                                if (objACHResponse != null && objACHResponse.Result != null)
                                {
                                    // The result text is lower-cased before it is compared with
                                    // MobileAppStaticValue.approval, so a differently cased
                                    // approval still matches. Any other result goes to the failure
                                    // branch, which echoes the gateway's text.
                                    if (objACHResponse.Result.ToLower() == MobileAppStaticValue.approval)
                                    {
                                        ////8[46] 
                                        if (objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts != null)
                                        {

                                            // Every order-level discount in the request is
                                            // inserted as a new MobileOrderDiscount row tied to
                                            // the invoice, with one SaveChanges per row. Sending
                                            // the same discounts again on a later partial payment
                                            // adds them again.
                                            foreach (var discount in objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts)
                                            {
                                                MobileOrderDiscount mobDiscount = new MobileOrderDiscount();
                                                mobDiscount.Discount = discount.Discount;
                                                mobDiscount.Price = discount.Price;
                                                mobDiscount.InvoiceId = objInvoiceDetails.Id;
                                                mobDiscount.amount = discount.Amount;
                                                mobDiscount.dollarOrPercent = discount.DollarOrPercent;
                                                mobDiscount.CustomDiscount = discount.CustomDiscount;
                                                db.MobileOrderDiscount.Add(mobDiscount);
                                                db.SaveChanges();
                                            }
                                        }

                                        ////9[47] update items detaiuls
                                        if (objGenrateInvoiceByACHRequest.InvoiceDetails.Items != null)
                                        {
                                            foreach (Items invoice in objGenrateInvoiceByACHRequest.InvoiceDetails.Items)
                                            {
                                                // Invoice items are matched by invoice ID and item
                                                // ID. A request item with no stored row is skipped
                                                // completely, so it adds nothing to itemIDs,
                                                // paidAmount, splits, modifiers, discounts or taxes.
                                                var objitemdetails = db.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == invoice.ItemId).FirstOrDefault();
                                                if (objitemdetails != null)
                                                {
                                                    objitemdetails.InvoiceId = objInvoiceDetails.Id;
                                                    objitemdetails.ItemName = (invoice.ItemName == null) ? string.Empty : invoice.ItemName;
                                                    objitemdetails.Category = (invoice.Category == null) ? string.Empty : invoice.Category;
                                                    // Inventory, quantity and refund fields are written
                                                    // back with their stored values. Only name,
                                                    // category, amounts, tax, discount, OD amount, the
                                                    // active flag and the date take request values, with
                                                    // nulls becoming empty strings or zero.
                                                    objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                    objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                    objitemdetails.Quantity = objitemdetails.Quantity;
                                                    objitemdetails.LeftQuantityAfterRefund = objitemdetails.LeftQuantityAfterRefund;
                                                    objitemdetails.Amount = (invoice.Amount == null) ? 0.0 : invoice.Amount;
                                                    objitemdetails.FoodAmount = (invoice.FoodAmount == null) ? 0.0 : invoice.FoodAmount;
                                                    objitemdetails.ItemTaxAmount = (invoice.ItemTaxAmount == null) ? 0.0 : invoice.ItemTaxAmount;
                                                    objitemdetails.IsActive = true;
                                                    // The item's CreatedDate is reset to the current UTC
                                                    // time on every payment that touches it.
                                                    objitemdetails.CreatedDate = DateTime.UtcNow;
                                                    objitemdetails.Discount = (invoice.Discount != null) ? Convert.ToDecimal(invoice.Discount) : decimal.Zero;
                                                    objitemdetails.ItemODAmount = (invoice.ItemODAmount == null) ? 0.0 : invoice.ItemODAmount;
                                                    db.SaveChanges();

                                                    // Only positive item IDs are added to the list. The
                                                    // first is added alone and later ones after a comma,
                                                    // so IDs 12 and 15 give "12,15".
                                                    if (objitemdetails.ItemId > 0)
                                                    {
                                                        if (string.IsNullOrEmpty(itemIDs))
                                                        {
                                                            itemIDs = itemIDs + objitemdetails.ItemId.ToString();
                                                        }
                                                        else
                                                        {
                                                            itemIDs = itemIDs + "," + objitemdetails.ItemId.ToString();
                                                        }
                                                    }

                                                    // Get Total AmountPaid
                                                    paidAmount = paidAmount + objitemdetails.Amount.GetValueOrDefault();

                                                    if (objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems != null)
                                                    {
                                                        // Re-reads the item row just saved, by the same
                                                        // invoice and item keys, to supply the stored
                                                        // quantity and amounts for the remainder
                                                        // calculations below.
                                                        MobileItemsDetails mobileitemdetails = db.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                        foreach (SplitItems objitem in objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems)
                                                        {
                                                            // Split items are matched to this invoice item by
                                                            // ItemName alone. The break below stops at the first
                                                            // match, so each invoice item gets at most one split
                                                            // row per call.
                                                            if (objitem.ItemName == mobileitemdetails.ItemName)
                                                            {
                                                                ////11[48]
                                                                splitItemDetails.ItemID = mobileitemdetails.ItemId;
                                                                splitItemDetails.ItemName = objitem.ItemName;
                                                                splitItemDetails.PaidQuantity = objitem.Quantity;
                                                                splitItemDetails.PaidAmount = objitem.Amount;
                                                                splitItemDetails.PaidItemTaxAmount = objitem.ItemTaxAmount;
                                                                splitItemDetails.PaidDiscount = objitem.Discount;
                                                                splitItemDetails.PaidItemODAmount = objitem.ItemODAmount;
                                                                splitItemDetails.InvoiceId = mobileitemdetails.InvoiceId;
                                                                splitItemDetails.FoodAmount = objitem.FoodAmount;
                                                                splitItemDetails.IsInventoryItem = mobileitemdetails.IsInventoryItem;
                                                                splitItemDetails.InventoryID = mobileitemdetails.InventoryID;
                                                                splitItemDetails.IsRefunded = false;
                                                                splitItemDetails.LeftQuantityAfterRefund = objitem.Quantity;
                                                                splitItemDetails.Category = (objitem.Category == null) ? string.Empty : objitem.Category;
                                                                splitItemDetails.PaidODAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.PaidODAmount;
                                                                splitItemDetails.PaidTaxAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.PaidTaxAmount;
                                                                // Adds the shared splitItemDetails instance and
                                                                // saves it. The SplitID read right after the save is
                                                                // the key of the row just written, and the later
                                                                // split-child lookups and the split ID list depend
                                                                // on it.
                                                                db.MobileItemSplitDetails.Add(splitItemDetails);
                                                                db.SaveChanges();

                                                                ////12[49]
                                                                objitem.ItemID = mobileitemdetails.ItemId;
                                                                objitem.SplitID = splitItemDetails.SplitID;
                                                                // The remainders are the stored value minus the paid
                                                                // split value, with a null result becoming zero. For
                                                                // a stored quantity of 5 with 2 paid,
                                                                // LeftQuantityAfterSplit is 3. For an amount of 50
                                                                // with 20 paid, LeftAmountAfterSplit is 30.
                                                                objitem.LeftQuantityAfterSplit = ((mobileitemdetails.Quantity - objitem.Quantity) ?? default(int));
                                                                objitem.LeftAmountAfterSplit = ((mobileitemdetails.Amount - objitem.Amount) ?? default(double));
                                                                // The discount remainder is computed only when the
                                                                // stored item has a discount. Otherwise it is 0.0,
                                                                // whatever discount the split brings.
                                                                objitem.RemainingItemDiscount = mobileitemdetails.Discount.HasValue ? ((Convert.ToDouble(mobileitemdetails.Discount) - objitem.Discount) ?? default(double)) : 0.0;
                                                                objitem.RemainingItemTaxAmount = (mobileitemdetails.ItemTaxAmount - objitem.ItemTaxAmount) ?? default(double);
                                                                objitem.RemainingItemODAmount = (mobileitemdetails.ItemODAmount - objitem.ItemODAmount) ?? default(double);
                                                                // When the quantity remainder comes out as 0, the
                                                                // invoice item reports the full stored quantity
                                                                // instead. With 5 stored and 5 paid it reports 5,
                                                                // and with 5 stored and 2 paid it reports 3.
                                                                invoice.LeftQuantityAfterSplit = (objitem.LeftQuantityAfterSplit == default(int)) ? (mobileitemdetails.Quantity ?? default(int)) : objitem.LeftQuantityAfterSplit;
                                                                invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                // Adds this split's paid amount, with null counting
                                                                // as 0, to the running subtotal that later feeds
                                                                // PaidItemAmount and RemainingSplitItemAmount.
                                                                objACHInvoiceResponseData.PaidSubtotalAmount = objACHInvoiceResponseData.PaidSubtotalAmount + (splitItemDetails.PaidAmount ?? default(double));

                                                                // Split IDs are joined the same way as item IDs, so
                                                                // splits 7 and 9 give "7,9" on the payment row.
                                                                if (objitem.SplitID > 0)
                                                                {
                                                                    if (string.IsNullOrEmpty(splitItemIDs))
                                                                    {
                                                                        splitItemIDs = splitItemIDs + objitem.SplitID.ToString();
                                                                    }
                                                                    else
                                                                    {
                                                                        splitItemIDs = splitItemIDs + "," + objitem.SplitID.ToString();
                                                                    }

                                                                }

                                                                break;
                                                            }
                                                        }
                                                    }

                                                    ////10[50]
                                                    if (invoice.Modifiers != null)
                                                    {
                                                        // Existing modifier rows are matched by invoice,
                                                        // item and modifier name and then updated. A
                                                        // modifier with no stored row is ignored, and no new
                                                        // modifier rows are added here.
                                                        foreach (ItemModifier item in invoice.Modifiers)
                                                        {
                                                            var objModifier = db.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                            if (objModifier != null)
                                                            {
                                                                objModifier.ModifierID = item.ModifierID;
                                                                objModifier.Price = item.Price;
                                                                objModifier.Modifier = item.Modifier;
                                                                objModifier.ItemId = objitemdetails.ItemId;
                                                                objModifier.Quantity = item.Quantity;
                                                                objModifier.InvoiceId = objInvoiceDetails.Id;
                                                                db.SaveChanges();
                                                            }
                                                        }
                                                    }

                                                    if (invoice.ItemDiscounts != null)
                                                    {
                                                        // Item discounts are matched by invoice, item and
                                                        // discount value and updated in place. Unmatched
                                                        // discounts are not inserted.
                                                        foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                        {
                                                            var objDiscount = db.MobileItemDiscount.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                            if (objDiscount != null)
                                                            {
                                                                objDiscount.Discount = item.Discount;
                                                                objDiscount.Price = item.Price;
                                                                objDiscount.ItemId = objitemdetails.ItemId;
                                                                objDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                objDiscount.amount = item.Amount;
                                                                objDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                objDiscount.CustomDiscount = item.CustomDiscount;
                                                                db.SaveChanges();
                                                            }
                                                        }
                                                    }

                                                    if (invoice.ItemTax != null)
                                                    {
                                                        // Item tax rows are matched by invoice, item and
                                                        // TaxId and updated in place, and each match is
                                                        // marked active.
                                                        foreach (ItemTax item in invoice.ItemTax)
                                                        {
                                                            var objtax = db.MobileItemTaxInvoice.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                            if (objtax != null)
                                                            {
                                                                objtax.TaxId = item.TaxId;
                                                                objtax.TaxName = item.TaxName;
                                                                objtax.TaxValue = item.TaxValue;
                                                                objtax.ItemId = objitemdetails.ItemId;
                                                                objtax.IsActive = true;
                                                                objtax.InvoiceId = objInvoiceDetails.Id;
                                                                objtax.Percentage = item.Percentage;
                                                                db.SaveChanges();
                                                            }
                                                        }
                                                    }

                                                    if (objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems != null)
                                                    {
                                                        ////13[51]
                                                        foreach (var splitInvoice in objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems)
                                                        {
                                                            // Looks up the split row with the SplitID of the
                                                            // most recent split insert, this item's ID and the
                                                            // split item's name. Only a split item that matches
                                                            // that row gets modifier, discount and tax rows
                                                            // below.
                                                            var objSplit = db.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                            if (splitInvoice != null)
                                                            {
                                                                // Normalizes the request's split items in place,
                                                                // turning nulls into zero or an empty string and
                                                                // setting IsRefunded to false. These same objects
                                                                // are returned to the caller as SplitItems in the
                                                                // response.
                                                                splitInvoice.ItemID = objitemdetails.ItemId;
                                                                splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                splitInvoice.Category = (splitInvoice.Category == null) ? string.Empty : splitInvoice.Category;
                                                                splitInvoice.ItemName = (splitInvoice.ItemName == null) ? string.Empty : splitInvoice.ItemName;
                                                                splitInvoice.Quantity = (splitInvoice.Quantity == null) ? 0 : splitInvoice.Quantity;
                                                                // The split's LeftQuantityAfterRefund takes the full
                                                                // invoice item quantity from the request, not the
                                                                // split's paid quantity.
                                                                splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? default(int);
                                                                splitInvoice.Amount = (splitInvoice.Amount == null) ? 0.0 : splitInvoice.Amount;
                                                                splitInvoice.FoodAmount = (splitInvoice.FoodAmount == null) ? 0.0 : splitInvoice.FoodAmount;
                                                                splitInvoice.ItemTaxAmount = (splitInvoice.ItemTaxAmount == null) ? 0.0 : splitInvoice.ItemTaxAmount;
                                                                splitInvoice.Discount = splitInvoice.Discount ?? default(double);
                                                                splitInvoice.ItemODAmount = (splitInvoice.ItemODAmount == null) ? 0.0 : splitInvoice.ItemODAmount;
                                                                splitInvoice.IsRefunded = false;

                                                                if (objSplit != null)
                                                                {
                                                                    if (splitInvoice.Modifiers != null)
                                                                    {
                                                                        foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                        {
                                                                            // Split-level modifiers are always inserted as new
                                                                            // rows tagged with the matched SplitID, unlike the
                                                                            // item-level modifiers above, which are only
                                                                            // updated.
                                                                            MobileSplitItemModifier objSplitModifier = new MobileSplitItemModifier();
                                                                            objSplitModifier.ModifierID = item.ModifierID;
                                                                            objSplitModifier.Price = item.Price;
                                                                            objSplitModifier.Modifier = item.Modifier;
                                                                            objSplitModifier.ItemId = objitemdetails.ItemId;
                                                                            objSplitModifier.Quantity = item.Quantity;
                                                                            objSplitModifier.InvoiceId = objInvoiceDetails.Id;
                                                                            objSplitModifier.SplitID = objSplit.SplitID;
                                                                            db.MobileSplitItemModifier.Add(objSplitModifier);
                                                                            db.SaveChanges();
                                                                        }
                                                                    }

                                                                    if (splitInvoice.ItemDiscounts != null)
                                                                    {
                                                                        foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                        {
                                                                            MobileSplitItemDiscount objSplitDiscount = new MobileSplitItemDiscount();
                                                                            objSplitDiscount.Discount = item.Discount;
                                                                            objSplitDiscount.Price = item.Price;
                                                                            objSplitDiscount.ItemID = objitemdetails.ItemId;
                                                                            objSplitDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                            objSplitDiscount.Amount = item.Amount;
                                                                            objSplitDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                            objSplitDiscount.SplitID = objSplit.SplitID;
                                                                            db.MobileSplitItemDiscount.Add(objSplitDiscount);
                                                                            db.SaveChanges();
                                                                        }
                                                                    }

                                                                    if (splitInvoice.ItemTax != null)
                                                                    {
                                                                        foreach (ItemTax item in splitInvoice.ItemTax)
                                                                        {
                                                                            MobileSplitItemTaxInvoice objSplitItemTaxInvoice = new MobileSplitItemTaxInvoice();
                                                                            objSplitItemTaxInvoice.TaxID = item.TaxId;
                                                                            objSplitItemTaxInvoice.TaxName = item.TaxName;
                                                                            // TaxValue is converted to double for the split tax
                                                                            // row, and the row is tagged active with the matched
                                                                            // SplitID.
                                                                            objSplitItemTaxInvoice.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                            objSplitItemTaxInvoice.ItemId = objitemdetails.ItemId;
                                                                            objSplitItemTaxInvoice.IsActive = true;
                                                                            objSplitItemTaxInvoice.InvoiceId = objInvoiceDetails.Id;
                                                                            objSplitItemTaxInvoice.Percentage = item.Percentage;
                                                                            objSplitItemTaxInvoice.SplitID = objSplit.SplitID;
                                                                            db.MobileSplitItemTaxInvoice.Add(objSplitItemTaxInvoice);
                                                                            db.SaveChanges();
                                                                        }
                                                                    }

                                                                    if (objGenrateInvoiceByACHRequest.InvoiceDetails.SplitOrderDiscounts != null)
                                                                    {
                                                                        // Every split order discount in the request is
                                                                        // inserted for each matched split, with its SplitID
                                                                        // and item ID. Two matched items therefore each get
                                                                        // a full copy of the list.
                                                                        foreach (var discount in objGenrateInvoiceByACHRequest.InvoiceDetails.SplitOrderDiscounts)
                                                                        {
                                                                            MobileSplitOrderDiscount mobDiscount = new MobileSplitOrderDiscount();
                                                                            mobDiscount.Discount = discount.Discount;
                                                                            mobDiscount.Price = discount.Price;
                                                                            mobDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                            mobDiscount.amount = discount.Amount;
                                                                            mobDiscount.dollarOrPercent = discount.DollarOrPercent;
                                                                            mobDiscount.SplitID = objSplit.SplitID;
                                                                            mobDiscount.ItemID = objitemdetails.ItemId;
                                                                            db.MobileSplitOrderDiscount.Add(mobDiscount);
                                                                            db.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // These header values overwrite the stored invoice with
                                        // the request's figures. PaidAmount becomes the earlier
                                        // total plus this payment, for example 40 plus 25 giving
                                        // 65.
                                        objInvoiceDetails.Discount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.Discount);
                                        objInvoiceDetails.TaxAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.TaxAmount;
                                        objInvoiceDetails.TipAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.TipAmount;
                                        objInvoiceDetails.AmountChanges = objGenrateInvoiceByACHRequest.InvoiceDetails.AmountChanges;
                                        objInvoiceDetails.AmountTender = objGenrateInvoiceByACHRequest.InvoiceDetails.AmountTender;
                                        objInvoiceDetails.PaidAmount = Convert.ToDecimal(previousPaymentAmount) + Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                        objInvoiceDetails.TotalAmount = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.TotalAmount);

                                        // ActualTotalAmount is replaced only when the request
                                        // sends a value other than null or zero. Otherwise the
                                        // stored value is kept.
                                        if (objGenrateInvoiceByACHRequest.InvoiceDetails.ActualTotalAmount != null && objGenrateInvoiceByACHRequest.InvoiceDetails.ActualTotalAmount != 0.00)
                                        {
                                            objInvoiceDetails.ActualTotalAmount = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.ActualTotalAmount);
                                        }
                                        // PaymentMethod wins when present, and PaymentMode is used
                                        // only when PaymentMethod is null.
                                        objInvoiceDetails.PaymentMode = (objGenrateInvoiceByACHRequest.InvoiceDetails.PaymentMethod == null) ? objGenrateInvoiceByACHRequest.InvoiceDetails.PaymentMode : objGenrateInvoiceByACHRequest.InvoiceDetails.PaymentMethod;

                                        ////14[52] save payment detail
                                        objMobilePaymentDetail.OrderNumber = invoiceNumberStr;
                                        // The payment row records this payment alone. It links to
                                        // the gateway transaction through ACHTransactionInfoID,
                                        // carries the receipt number chosen earlier and the item
                                        // and split ID lists, and is stamped Check and Success.
                                        objMobilePaymentDetail.TenderType = objGenrateInvoiceByACHRequest.InvoiceDetails.TenderType.ToLower();
                                        objMobilePaymentDetail.AmountTender = objGenrateInvoiceByACHRequest.InvoiceDetails.AmountTender;
                                        objMobilePaymentDetail.AmountChanges = objGenrateInvoiceByACHRequest.InvoiceDetails.AmountChanges;
                                        objMobilePaymentDetail.PaidAmount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                        objMobilePaymentDetail.CreatedDate = DateTime.UtcNow;
                                        objMobilePaymentDetail.CreatedOn = objMerchantDetails.UserId;
                                        objMobilePaymentDetail.ACHTransactionsInfoId = Convert.ToInt32(objACHResponse.ACHTransactionInfoID);
                                        objMobilePaymentDetail.ReceiptNumber = recieptNumber;
                                        objMobilePaymentDetail.PaymentMode = MessageLog.Check.ToString();
                                        objMobilePaymentDetail.PaymentStatus = MessageLog.Success.ToString();
                                        objMobilePaymentDetail.TipAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.TipAmount ?? default(double);
                                        objMobilePaymentDetail.OrderDiscount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.Discount);
                                        objMobilePaymentDetail.TaxAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.TaxAmount;
                                        objMobilePaymentDetail.OrderType = objGenrateInvoiceByACHRequest.InvoiceDetails.OrderType;
                                        objMobilePaymentDetail.ItemIds = itemIDs;
                                        objMobilePaymentDetail.SplitItemIds = splitItemIDs;
                                        db.MobilePaymentDetail.Add(objMobilePaymentDetail);
                                        // Saving this row adds it to the invoice's payment
                                        // history, so the stored procedure call below returns it
                                        // along with the earlier payments.
                                        db.SaveChanges();


                                        ////15[53] update invoice details
                                        var objInvoiceDetailsUpdate = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumberStr).FirstOrDefault();
                                        objInvoiceDetailsUpdate.IssueDate = objInvoiceDetailsUpdate.IssueDate;
                                        objInvoiceDetailsUpdate.TotalAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.TotalAmount;
                                        objInvoiceDetailsUpdate.PaidAmount = Convert.ToDecimal(previousPaymentAmount + Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount));
                                        objInvoiceDetailsUpdate.Discount = Convert.ToDecimal(objGenrateInvoiceByACHRequest.InvoiceDetails.Discount);
                                        objInvoiceDetailsUpdate.TaxAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.TaxAmount;
                                        // The invoice counts as fully paid once the total is at or
                                        // below the cumulative paid amount. With a total of 100,
                                        // 40 earlier plus 60 now gives Success. 40 plus 25 gives
                                        // Due.
                                        if ((Convert.ToDouble(objInvoiceDetailsUpdate.TotalAmount) <= Convert.ToDouble(objInvoiceDetailsUpdate.PaidAmount)))
                                        {
                                            objInvoiceDetailsUpdate.PaymentStatus = MessageLog.Success.ToString();
                                            objInvoiceDetailsUpdate.TotalAmountPaid = true;
                                            ////Update Open Order
                                            if (objGenrateInvoiceByACHRequest.InvoiceDetails.OpenOrderID != null)
                                            {
                                                if (objInvoiceDetailsUpdate.TotalAmountPaid && objInvoiceDetailsUpdate.PaymentStatus.Equals(MessageLog.Success.ToString()))
                                                {
                                                    int OpenID = 0;
                                                    // A non-numeric OpenOrderID parses to 0. The lookup
                                                    // by that ID then normally finds nothing and the
                                                    // open order is left unchanged.
                                                    int.TryParse(objGenrateInvoiceByACHRequest.InvoiceDetails.OpenOrderID, out OpenID);
                                                    var objOpenOrderCheck = db.InvoiceDetails.Where(x => x.Id == OpenID).FirstOrDefault();
                                                    if (objOpenOrderCheck != null)
                                                    {
                                                        // The linked open order is closed by clearing its
                                                        // draft flag, marking it paid with this invoice's
                                                        // payment mode and flagging it deleted. The
                                                        // SaveChanges after the status branches saves it
                                                        // together with the status.
                                                        objOpenOrderCheck.IsDraft = false;
                                                        objOpenOrderCheck.PaymentStatus = MessageLog.Success.ToString();
                                                        objOpenOrderCheck.PaymentMode = objInvoiceDetailsUpdate.PaymentMode;
                                                        objOpenOrderCheck.IsDeleted = true;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            objInvoiceDetailsUpdate.PaymentStatus = MessageLog.Due.ToString();
                                            objInvoiceDetailsUpdate.TotalAmountPaid = false;
                                        }
                                        db.SaveChanges();

                                        // The message shows the cumulative paid amount, not only
                                        // this payment, so a second payment of 25 after 40 reports
                                        // 65.
                                        objACHInvoiceResponse.Message = "Transaction Approved Amount:" + objInvoiceDetailsUpdate.PaidAmount;
                                        objACHInvoiceResponse.Status = GenericHandler.GetResourceValue("Success", language);
                                        objACHInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();

                                        objACHInvoiceResponseData.SplitItems = objGenrateInvoiceByACHRequest.InvoiceDetails.SplitItems;
                                        objACHInvoiceResponseData.OrderDiscounts = objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts;
                                        objACHInvoiceResponseData.Items = objGenrateInvoiceByACHRequest.InvoiceDetails.Items;
                                        objACHInvoiceResponseData.AmountChanges = objInvoiceDetailsUpdate.AmountChanges ?? default(double);
                                        objACHInvoiceResponseData.TaxPercentage = objInvoiceDetailsUpdate.TaxPercentage ?? default(double);
                                        objACHInvoiceResponseData.TaxAmount = objInvoiceDetailsUpdate.TaxAmount ?? default(double);
                                        objACHInvoiceResponseData.MerchantId = (objInvoiceDetailsUpdate.MerchantId == null) ? string.Empty : objInvoiceDetailsUpdate.MerchantId;
                                        objACHInvoiceResponseData.CustomerFirstName = (objInvoiceDetailsUpdate.CustomerFirstName == null) ? string.Empty : objInvoiceDetailsUpdate.CustomerFirstName;
                                        objACHInvoiceResponseData.CustomerLastName = (objInvoiceDetailsUpdate.CustomerLastName == null) ? string.Empty : objInvoiceDetailsUpdate.CustomerLastName;
                                        objACHInvoiceResponseData.CustomerMobileNumber = (objInvoiceDetailsUpdate.CustomerMobileNumber == null) ? string.Empty : objInvoiceDetailsUpdate.CustomerMobileNumber;
                                        objACHInvoiceResponseData.CustomerEmailId = (objInvoiceDetailsUpdate.CustomerEmailId == null) ? string.Empty : objInvoiceDetailsUpdate.CustomerEmailId;
                                        objACHInvoiceResponseData.SendVia = (objInvoiceDetailsUpdate.SendVia == null) ? string.Empty : objInvoiceDetailsUpdate.SendVia;
                                        objACHInvoiceResponseData.TotalAmount = objInvoiceDetailsUpdate.TotalAmount ?? default(double);
                                        objACHInvoiceResponseData.ActualTotalAmount = objInvoiceDetailsUpdate.ActualTotalAmount ?? default(double);
                                        objACHInvoiceResponseData.SubTotalAmount = objInvoiceDetailsUpdate.SubTotalAmount ?? default(double);
                                        objACHInvoiceResponseData.InvoiceNumber = (objInvoiceDetailsUpdate.InvoiceNumber == null) ? string.Empty : objInvoiceDetailsUpdate.InvoiceNumber;
                                        objACHInvoiceResponseData.PaymentStatus = (objInvoiceDetailsUpdate.PaymentStatus == null) ? string.Empty : objInvoiceDetailsUpdate.PaymentStatus;
                                        objACHInvoiceResponseData.UserId = objInvoiceDetailsUpdate.UserId;
                                        // IssueDate is sent as the default string form of the
                                        // stored value. DueDate is converted to a date and sent in
                                        // short date format.
                                        objACHInvoiceResponseData.IssueDate = Convert.ToString(objInvoiceDetailsUpdate.IssueDate);
                                        objACHInvoiceResponseData.DueDate = Convert.ToDateTime(objInvoiceDetailsUpdate.DueDate).ToShortDateString();
                                        objACHInvoiceResponseData.CompanyName = (objInvoiceDetailsUpdate.CompanyName == null) ? string.Empty : objInvoiceDetailsUpdate.CompanyName;
                                        objACHInvoiceResponseData.CountryCode = (objInvoiceDetailsUpdate.CountryCode == null) ? string.Empty : objInvoiceDetailsUpdate.CountryCode;
                                        objACHInvoiceResponseData.M_Language = (objInvoiceDetailsUpdate.M_Language == null) ? string.Empty : objInvoiceDetailsUpdate.M_Language;
                                        objACHInvoiceResponseData.TenderType = (objInvoiceDetailsUpdate.TenderType == null) ? string.Empty : objInvoiceDetailsUpdate.TenderType;
                                        objACHInvoiceResponseData.PaymentMode = (objInvoiceDetailsUpdate.PaymentMode == null) ? string.Empty : objInvoiceDetailsUpdate.PaymentMode;
                                        objACHInvoiceResponseData.TipAmount = objInvoiceDetailsUpdate.TipAmount ?? default(double);
                                        objACHInvoiceResponseData.ReceiptNumber = (objInvoiceDetailsUpdate.RecieptNumber == null) ? string.Empty : objInvoiceDetailsUpdate.RecieptNumber;
                                        objACHInvoiceResponseData.Latitude = (objInvoiceDetailsUpdate.Latitude == null) ? string.Empty : objInvoiceDetailsUpdate.Latitude;
                                        objACHInvoiceResponseData.Longitude = (objInvoiceDetailsUpdate.Longitude == null) ? string.Empty : objInvoiceDetailsUpdate.Longitude;
                                        objACHInvoiceResponseData.AmountTender = objInvoiceDetailsUpdate.AmountTender ?? default(double);
                                        objACHInvoiceResponseData.IsRefundedTip = objInvoiceDetailsUpdate.IsRefundedTip;
                                        objACHInvoiceResponseData.Parent_InvoiceNumber = (String.IsNullOrEmpty(objInvoiceDetailsUpdate.Parent_InvoiceNumber)) ? string.Empty : objInvoiceDetailsUpdate.Parent_InvoiceNumber;
                                        objACHInvoiceResponseData.MerchantInfo = objMerchantInfo;
                                        // Only the last four characters of the plain account
                                        // number are returned, so 123456789 becomes 6789. The
                                        // routing number on the next line is returned exactly as
                                        // the request sent it.
                                        objACHInvoiceResponseData.ACCOUNT_NUMBER = objGenrateInvoiceByACHRequest.AchRequest.ACCOUNT_NUMBER.Substring(objGenrateInvoiceByACHRequest.AchRequest.ACCOUNT_NUMBER.Length - 4, 4);
                                        objACHInvoiceResponseData.ROUTING_NUMBER = objGenrateInvoiceByACHRequest.AchRequest.ROUTING_NUMBER;
                                        objACHInvoiceResponseData.CHECK_AMOUNT = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
                                        objACHInvoiceResponseData.Discount = Convert.ToDouble(objInvoiceDetailsUpdate.Discount);
                                        // TotalAmount is set again from the request, replacing the
                                        // stored value set a few lines above. PaidAmount is the
                                        // earlier total plus this payment.
                                        objACHInvoiceResponseData.TotalAmount = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.TotalAmount);
                                        objACHInvoiceResponseData.PaidAmount = previousPaymentAmount + objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount;
                                        // RemainingAmount is the request total minus the
                                        // cumulative paid amount, for example 100 minus 65 giving
                                        // 35. It is 0.0 when the invoice read at the start had no
                                        // total.
                                        objACHInvoiceResponseData.RemainingAmount = (objInvoiceDetails.TotalAmount == null) ? 0.0 : Convert.ToDouble(objACHInvoiceResponseData.TotalAmount) - Convert.ToDouble(objInvoiceDetailsUpdate.PaidAmount);
                                        // These two flags come from the invoice entity read at the
                                        // start of the call.
                                        objACHInvoiceResponseData.TotalAmountPaid = objInvoiceDetails.TotalAmountPaid;
                                        objACHInvoiceResponseData.IsSplitPayment = objInvoiceDetails.IsSplitPayment;
                                        // Loads every payment for this invoice number through a
                                        // stored procedure. The loop below then rebuilds each
                                        // payment's split-item breakdown.
                                        paymentDetail = GetPaymentDetailByUSP(objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber, db);
                                        // The receipt logo flag comes from the configuration of
                                        // the invoice's parent user. When no configuration row
                                        // exists it is false.
                                        var objReceiptConfig = db.ReceiptConfiguration.Where(x => x.UserID == objInvoiceDetails.Parent_UserID).FirstOrDefault();
                                        if (objReceiptConfig != null)
                                        {
                                            isReceiptLogoFlagEnable = objReceiptConfig.IsReceiptLogoFlagEnable;
                                        }
                                        else
                                        {
                                            isReceiptLogoFlagEnable = false;
                                        }

                                        objACHInvoiceResponseData.PaymentDetails = paymentDetail;
                                        if (objACHInvoiceResponseData.PaymentDetails != null)
                                        {
                                            foreach (var paymentdetails in objACHInvoiceResponseData.PaymentDetails)
                                            {
                                                double? splitamount = 0.0;
                                                double? splitODCharges = 0.0;
                                                double? splitTax = 0.0;
                                                if (paymentdetails.SplitItemIds != null)
                                                {
                                                    // Parses the comma-separated SplitItemIds stored on
                                                    // each payment row. A part that doesn't parse
                                                    // becomes 0, its lookup finds no split row, and it
                                                    // is skipped.
                                                    string[] splitIDs = paymentdetails.SplitItemIds.Split(',');
                                                    if (splitIDs.Length > 0)
                                                    {
                                                        List<SplitItems> lstitem = new List<SplitItems>();
                                                        for (int i = 0; i < splitIDs.Length; i++)
                                                        {
                                                            var splID = 0;
                                                            int.TryParse(splitIDs[i], out splID);
                                                            var objSplitPayment = db.MobileItemSplitDetails.Where(x => x.SplitID == splID).FirstOrDefault();
                                                            if (objSplitPayment != null)
                                                            {
                                                                // The item row is found by ItemId alone. Its food
                                                                // amount, refund and inventory flags, category and
                                                                // quantity fill in what the split row doesn't store.
                                                                var objItem = db.MobileItemsDetails.Where(x => x.ItemId == objSplitPayment.ItemID).FirstOrDefault();
                                                                SplitItems splitItems = new SplitItems()
                                                                {
                                                                    ItemID = objSplitPayment.ItemID,
                                                                    ItemName = objSplitPayment.ItemName,
                                                                    Amount = (objSplitPayment.PaidAmount == null) ? 0.0 : objSplitPayment.PaidAmount,
                                                                    FoodAmount = (objItem.FoodAmount == null) ? 0.0 : objItem.FoodAmount,
                                                                    Quantity = objSplitPayment.PaidQuantity,
                                                                    ItemODAmount = objSplitPayment.PaidItemODAmount,
                                                                    ItemTaxAmount = objSplitPayment.PaidItemTaxAmount,
                                                                    IsRefunded = objItem.IsRefunded,
                                                                    IsInventoryItem = objItem.IsInventoryItem,
                                                                    Category = (objItem.Category == null) ? string.Empty : objItem.Category,
                                                                    LeftQuantityAfterRefund = (objItem.LeftQuantityAfterRefund == null) ? 0 : Convert.ToInt32(objItem.LeftQuantityAfterRefund),
                                                                    Discount = objSplitPayment.PaidDiscount,
                                                                    Modifiers = GetSplitItemModifiersByID(objSplitPayment.ItemID, objInvoiceDetails.Id, db),
                                                                    ItemDiscounts = GetSplitItemDiscountByID(objSplitPayment.ItemID, objInvoiceDetails.Id, db),
                                                                    ItemTax = GetSplitItemTaxInvoiceByID(objSplitPayment.ItemID, objInvoiceDetails.Id, db),
                                                                    LeftQuantityAfterSplit = ((objItem.Quantity - objSplitPayment.PaidQuantity) ?? default(int)),
                                                                    SplitID = splID,
                                                                    PaidTaxAmount = objSplitPayment.PaidTaxAmount,
                                                                    PaidODAmount = objSplitPayment.PaidODAmount
                                                                };
                                                                lstitem.Add(splitItems);
                                                                // These are nullable sums, so one split with a null
                                                                // tax or OD amount turns that total into null for
                                                                // the rest of the payment. For example, 2.0 plus
                                                                // null gives null.
                                                                splitTax = splitTax + objSplitPayment.PaidTaxAmount;
                                                                splitODCharges = splitODCharges + objSplitPayment.PaidODAmount;
                                                                splitamount = splitamount + splitItems.Amount;


                                                                var objSubOrderDiscountList = db.MobileSplitOrderDiscount.Where(x => x.SplitID == splID).ToList();

                                                                if (objSubOrderDiscountList != null && objSubOrderDiscountList.Count > 0)
                                                                {
                                                                    // A payment's SplitOrderDiscounts is replaced each
                                                                    // time a split has discount rows, so the payment
                                                                    // keeps the list from the last such split.
                                                                    paymentdetails.SplitOrderDiscounts = objSubOrderDiscountList.Select(x => new Model.SplitOrderDiscount
                                                                    {
                                                                        Discount = x.Discount,
                                                                        Price = x.Price,
                                                                        InvoiceId = x.InvoiceId,
                                                                        Amount = x.amount,
                                                                        DollarOrPercent = x.dollarOrPercent,
                                                                        ItemId = x.ItemID ?? default(int),
                                                                        SplitId = x.SplitID ?? default(int),
                                                                    }).ToList();
                                                                }

                                                            }
                                                        }
                                                        // The totals and the rebuilt split list are stored
                                                        // on the payment only when its SplitItemIds is not
                                                        // null. Payments without split IDs keep the values
                                                        // the stored procedure returned.
                                                        paymentdetails.PaidODAmount = splitODCharges;
                                                        paymentdetails.PaidTaxAmount = splitTax;
                                                        paymentdetails.PaidSubtotalAmount = splitamount;
                                                        paymentdetails.SplitItems = lstitem;
                                                    }
                                                }
                                            }
                                        }

                                        objACHInvoiceResponseData.MerchantInfo = objMerchantInfo;
                                        objACHInvoiceResponseData.PaidSubtotalAmount = objACHInvoiceResponseData.PaidSubtotalAmount;
                                        // The OD and tax amounts come straight from the request,
                                        // while PaidSubtotalAmount is the sum built in the item
                                        // loop.
                                        objACHInvoiceResponseData.PaidODAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.PaidODAmount;
                                        objACHInvoiceResponseData.PaidTaxAmount = objGenrateInvoiceByACHRequest.InvoiceDetails.PaidTaxAmount;
                                        // PaidItemAmount equals subtotal plus tax minus OD. For
                                        // example, 50 plus 4 minus 2 gives 52.
                                        objACHInvoiceResponseData.PaidItemAmount = objACHInvoiceResponseData.PaidSubtotalAmount + objACHInvoiceResponseData.PaidTaxAmount - objACHInvoiceResponseData.PaidODAmount;
                                        // The remaining split amount is the sum of item amounts
                                        // minus the paid split subtotal. For items totalling 100
                                        // and splits paying 50, it is 50.
                                        objACHInvoiceResponseData.RemainingSplitItemAmount = paidAmount - objACHInvoiceResponseData.PaidSubtotalAmount;

                                        if (objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts != null && objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts.Count != 0)
                                        {
                                            // Builds the receipt body from the updated invoice,
                                            // the merchant, the items, payment mode Check and the
                                            // full payment history. The body then goes to
                                            // GenerateResponseForMail with the language resolved
                                            // earlier.
                                            string body = PopulateMailerBody(objInvoiceDetailsUpdate, objMerchantInfo, null, objGenrateInvoiceByACHRequest.InvoiceDetails.Items, MessageLog.Check.ToString(), transactionResponse, paymentDetail, isItemSalesFlag, isReceiptLogoFlagEnable, objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts, null);
                                            GenerateResponseForMail(objInvoiceDetailsUpdate, objGenrateInvoiceByACHRequest.InvoiceDetails.Items, objMerchantInfo, body, language, null, objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts, paymentDetail, isItemSalesFlag, "", "");
                                        }
                                        else
                                        {
                                            string body = PopulateMailerBody(objInvoiceDetailsUpdate, objMerchantInfo, null, objGenrateInvoiceByACHRequest.InvoiceDetails.Items, MessageLog.Check.ToString(), transactionResponse, paymentDetail, isItemSalesFlag, isReceiptLogoFlagEnable, objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts, null);
                                            GenerateResponseForMail(objInvoiceDetailsUpdate, objGenrateInvoiceByACHRequest.InvoiceDetails.Items, objMerchantInfo, body, language, null, objGenrateInvoiceByACHRequest.InvoiceDetails.OrderDiscounts, paymentDetail, isItemSalesFlag, "", "");
                                        }

                                        // ResponseData is attached only here, on the approved
                                        // path. Every failure path returns Status, StatusCode and
                                        // Message without it.
                                        objACHInvoiceResponse.ResponseData = objACHInvoiceResponseData;
                                    }
                                    else
                                    {
                                        // Reached when the gateway returned a result other than
                                        // approval. Its text becomes the message, so the caller
                                        // sees the gateway's own decline wording.
                                        if (objACHResponse != null && objACHResponse.Result != null)
                                        {
                                            objACHInvoiceResponse.Message = objACHResponse.Result;
                                        }
                                        else
                                        {
                                            objACHInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", language);
                                        }

                                        objACHInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                        objACHInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                    }
                                }
                                else
                                {
                                    // Reached when the gateway returned no response or no result.
                                    // A non-null result is still echoed. Otherwise the localized
                                    // InvoiceNotGeneratedACHPaymentFailed text is used.
                                    if (objACHResponse != null && objACHResponse.Result != null)
                                    {
                                        objACHInvoiceResponse.Message = objACHResponse.Result;
                                    }
                                    else
                                    {
                                        objACHInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", language);
                                    }

                                    objACHInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                    objACHInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                }

                            }
                        }
                        else
                        {
                            // Earlier successful payments already cover the total, so nothing is
                            // charged and the call fails with the PaymentCompleted message.
                            objACHInvoiceResponse.Message = GenericHandler.GetResourceValue("PaymentCompleted", language);
                            objACHInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                            objACHInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                        }
                    }
                    else
                    {
                        // No invoice matched the number, and this runs before any merchant lookup,
                        // so the language is still empty when these strings are read.
                        objACHInvoiceResponse.Message = GenericHandler.GetResourceValue("InvalidInvoiceNumber", language);
                        objACHInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objACHInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, whether from a configuration read, the gateway call, a
                // query or a save. The response is failed with the SplitPaymentFailed status, and
                // rows already saved by earlier SaveChanges calls remain in the database.
                ErrorLogging.LogError(ex);
                objACHInvoiceResponse.Status = GenericHandler.GetResourceValue("SplitPaymentFailed", language);
                objACHInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                objACHInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", language);
            }

            return objACHInvoiceResponse;
        }
    }
}
