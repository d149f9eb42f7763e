/*
 * Saves a table (dine-in) order with its guests, items, modifiers, discounts, taxes and split
 * payments, and returns the table's current guest list. The logged-in user is looked up first, and
 * that record drives the employee name, the language and the owning user id. If the request names
 * an existing open order, that order's child rows are deleted and their stock is added back; the
 * invoice is then updated or created, and every row is written again from the request. Stock is
 * taken off again as items and modifiers are saved, and table log entries are written last. All
 * steps share one `MobileApp_Entities` context and call `SaveChanges` after each row, so rows
 * saved before an exception stay in the database.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using MobileApp.Model;
using MobileApp.Utility;
using MobileApp.Model.TableModel;

namespace MobileApp.DAL
{
    public partial class DLInvoiceDetail
    {
        /// <summary>
        /// Returns a response whose `StatusCode` and `Status` show the result. Success is set only
        /// inside the loop over request guests whose `Items` list is non-null. A guest with a null
        /// `Items` list gives an "invalidUser" failure. Any exception gives "OrderNotSave". When
        /// the request has no `GuestDetails`, none of these branches runs and the status fields
        /// keep their defaults.
        /// </summary>
        public SaveTableOrderDetailsResponse SaveTableOrderDetails(SaveTableOrderDetailsRequest invoiceDetailRequest)
        {
            SaveTableOrderDetailsResponse invoiceResponse = new SaveTableOrderDetailsResponse();
            SaveTableOrderDetailsResponseData invoiceResponseData = new SaveTableOrderDetailsResponseData();
            // The method's working objects are created here, so every loop below works on these
            // same instances.
            TableLogsDetails tableLogsDetails = new TableLogsDetails();
            // The response payload starts from what the helper returns rather than the blank
            // object built on the line above. Later steps fill in merchant info, discounts, guests
            // and invoice fields on it.
            invoiceResponseData = objDLDetails.RemoveNullTableValues();
            // Item ids of the saved items, joined with commas as they are inserted, for example
            // "12,15".
            string selectedGuest = string.Empty;
            MerchantInfo merchantInfo = new MerchantInfo();
            InvoiceDetails invoiceDetail = new InvoiceDetails();
            MobileItemsDetails itemDetails = new MobileItemsDetails();
            MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
            GuestDetails gd = new GuestDetails();
            // Running sum of the `Amount` of every item saved for the request's guests.
            double TotalPaidAmount = 0;
            // Owning account id: the parent user's id for a sub-user, otherwise the user's own id.
            // It is used for merchant info and for the reorder-level checks.
            int UserId = 0;
            // Invoice number used for the save: the existing order's number, or a new six-digit
            // code when the request has none.
            string uniqueCode = string.Empty;
            // Language code used to look up every message placed in the response. It stays empty
            // if a failure happens before the user's language is read, so the catch blocks use the
            // empty value.
            string localLanguage = string.Empty;
            // Passed back as the response's `SplitItems` list.
            List<SplitItems> AddedSplitItemDetails = new List<SplitItems>();
            // One log request object is reused for every `TableLogs.SetLog` call in this method.
            // Each call sets all the fields it needs again before writing.
            TableLogRequest tableLogRequestData = new TableLogRequest();

            try
            {

                // One context serves every query, delete and insert below. Stock helpers receive
                // it as well, so their changes go through the same context.
                using (var db = new MobileApp_Entities())
                {
                    // The inner catch handles failures while the context is in use. The outer one
                    // handles failures in creating or disposing the context.
                    try
                    {

                        // Acts as a flag as well as an id. It is set to 1 when an open order with
                        // an invoice number is found, so the update path at the invoice step is
                        // taken. The invoice-number generator loop resets it to 0. After the items
                        // are saved it holds the real invoice id, which is then used for the guest
                        // lookup.
                        int invoiceId = 0;
                        int InvoiceQty = 0;
                        // Split ids of the saved split rows, joined with commas as they are
                        // created, for example "7,9".
                        string AssignTable = string.Empty;
                        string UpdateAssignTable = string.Empty;
                        string GetEmployeeName = string.Empty;

                        // The helper is given the request's login name and parent user id and
                        // returns matching merchant/user rows. Only the first row is used.
                        ErrorLogging.LogInfo("Save Data code Start -----------------------------------1");
                        var details = db.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();

                        // The employee's first name is used both as the employee recorded in table
                        // logs and as the filter for finding the existing Assigned/Open Table logs
                        // of that employee.
                        if (details.UserId > 0)
                        {
                            GetEmployeeName = objDLDetails.getEmployeeFirstNameById(db, details.UserId.GetValueOrDefault(), details.IsSubUser.GetValueOrDefault());
                        }


                        if (!object.Equals(details, null))
                        {
                            ErrorLogging.LogInfo("Check Language ---------------------------------------- 4");
                            // A user id or sub-user flag that is null converts to 0 or false
                            // before being passed to the language lookup.
                            localLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(details.UserId), Convert.ToBoolean(details.IsSubUser));

                            // Entered only when the client sends the id of an order it is
                            // re-saving. The new-order path skips this whole clean-up.
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.OpenOrderID))
                            {
                                ErrorLogging.LogInfo("----------------Check InvoiceDetailRequest Open order Id--------------------------------");
                                //Check InvoiceId if Greater than 0
                                int InvoId = invoiceDetailRequest.OpenOrderID == null ? 0 : Convert.ToInt32(invoiceDetailRequest.OpenOrderID);
                                ErrorLogging.LogInfo("----------------Check InvoiceId if Greater than 0-------------------------------");
                                // `InvoId` is the `InvoiceDetails.Id` of the open order. The
                                // response's `OpenOrderID` returns this same id, so a client can
                                // send it back to re-save that order.
                                if (InvoId > 0)
                                {
                                    // The number of item rows is read here but nothing below uses
                                    // it.
                                    var invoiceDetailOpen = db.InvoiceDetails.Where(x => x.Id == InvoId).FirstOrDefault();
                                    int count = db.MobileItemsDetails.Where(x => x.InvoiceId == InvoId).Count();
                                    // The stored invoice number replaces any number in the
                                    // request. That number then selects the update path and is
                                    // reused as `uniqueCode`.
                                    invoiceDetailRequest.InvoiceNumber = invoiceDetailOpen.InvoiceNumber;
                                    if (!string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                                    {
                                        // Marks the invoice as existing. With a non-empty
                                        // `InvoiceNumber`, the check further down goes to the
                                        // update branch instead of inserting a new invoice.
                                        invoiceId = 1;
                                        // The open order's child rows are cleared so they can be
                                        // rebuilt from the request. Order discounts go first, then
                                        // items, modifiers, item discounts and item taxes. Each
                                        // delete is saved on its own.
                                        List<MobileOrderDiscount> mobileOrderDiscountData = db.MobileOrderDiscount.Where(x => x.InvoiceId == InvoId).ToList();
                                        if (mobileOrderDiscountData != null && mobileOrderDiscountData.Count > 0)
                                        {
                                            foreach (var item in mobileOrderDiscountData)
                                            {
                                                db.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                db.SaveChanges();
                                            }
                                        }

                                        // Before an item row is deleted, its quantity is added
                                        // back to inventory. This covers inventory-linked items
                                        // with a positive `InventoryID` whose name, compared in
                                        // lower case, is not "gift card". When the items are
                                        // inserted again below, the same stock is taken off once
                                        // more, so the stock ends up matching the newly saved
                                        // order.
                                        List<MobileItemsDetails> mobileItemData = db.MobileItemsDetails.Where(x => x.InvoiceId == InvoId).ToList();
                                        if (mobileItemData != null && mobileItemData.Count > 0)
                                        {
                                            foreach (var item in mobileItemData)
                                            {
                                                if (item.IsInventoryItem && item.InventoryID > 0 && (item.ItemName.ToLower() != "gift card"))
                                                {
                                                    // Example: an existing line of 2 units of inventory
                                                    // item 40 adds 2 back to item 40's stock. If the
                                                    // request saves 3 units of it again, 3 are
                                                    // subtracted later.
                                                    blQuantitymanage.AddInventoryItemStock(Convert.ToInt32(item.InventoryID), Convert.ToInt32(item.Quantity), item.ItemId, "MobileItemsDetails", db);
                                                }
                                                db.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                db.SaveChanges();
                                            }
                                        }
                                        // Modifier stock is added back in the same way for each
                                        // modifier row of the order, with no gift-card exception.
                                        List<MobileItemModifier> mobileItemMod = db.MobileItemModifier.Where(x => x.InvoiceId == InvoId).ToList();
                                        if (mobileItemMod != null && mobileItemMod.Count > 0)
                                        {
                                            foreach (var item in mobileItemMod)
                                            {
                                                if (item != null)
                                                {
                                                    blQuantitymanage.AddModiferStock(Convert.ToInt32(item.ModifierID), item.Quantity, item.ID, "MobileItemModifier", db);
                                                }
                                                db.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                db.SaveChanges();
                                            }
                                        }

                                        // Item-level discounts and taxes carry no stock effect and
                                        // are deleted outright.
                                        List<MobileItemDiscount> mobileItemDiscount = db.MobileItemDiscount.Where(x => x.InvoiceId == InvoId).ToList();
                                        if (mobileItemDiscount != null && mobileItemDiscount.Count > 0)
                                        {
                                            foreach (var item in mobileItemDiscount)
                                            {
                                                db.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                db.SaveChanges();
                                            }
                                        }

                                        List<MobileItemTaxInvoice> mobileItemTax = db.MobileItemTaxInvoice.Where(x => x.InvoiceId == InvoId).ToList();
                                        if (mobileItemTax != null && mobileItemTax.Count > 0)
                                        {
                                            foreach (var item in mobileItemTax)
                                            {
                                                db.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                db.SaveChanges();
                                            }
                                        }

                                        List<GuestDetails> mobileGusetDetails = db.GuestDetails.Where(x => x.InvoiceId == InvoId && x.IsPayForItem == false).ToList();
                                        if (mobileGusetDetails != null && mobileGusetDetails.Count > 0)
                                        {
                                            foreach (var item in mobileGusetDetails)
                                            {
                                                db.SaveChanges();
                                            }
                                        }
                                    }
                                }
                                ErrorLogging.LogInfo(" Update Save Table order Detail End ---------------------------------------- 8");
                            }

                            //Check InvoiceId is null or not. If null, create a new invoice, else update the existing invoice 
                            ErrorLogging.LogInfo("If Invoice No 0 Start new Invoice number ---------------------------------------- 9");
                            // If there is no invoice number, random six-digit codes are drawn
                            // until the existence check returns 0. The loop therefore ends only
                            // with an unused code, and `invoiceId` ends at 0, which sends the save
                            // to the insert branch.
                            if (string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                            {

                                do
                                {
                                    uniqueCode = Get6Digits();
                                    invoiceId = CheckInvoiceAlreadyExists(uniqueCode);
                                }
                                while (invoiceId > 0);
                            }
                            else
                            {
                                // If a number came in the request or from the open order, it is
                                // kept. If `invoiceId` is still 0 here, because no open order was
                                // given, a new invoice is inserted under that supplied number.
                                uniqueCode = invoiceDetailRequest.InvoiceNumber;
                            }
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.DeviceType))
                            {
                                ErrorLogging.LogInfo("Check Device type ---------------------------------------- 11");
                                invoiceDetailRequest.DeviceType = invoiceDetailRequest.DeviceType;
                            }
                            // Sub-users act for their parent account, so stock and merchant
                            // lookups use the parent's id. The invoice itself still records the
                            // logged-in user in `UserId` and the parent in `Parent_UserID`.
                            if (details.IsSubUser == true)
                            {
                                UserId = Convert.ToInt32(details.Parent_UserId);
                            }
                            else
                            {
                                UserId = Convert.ToInt32(details.UserId);
                            }
                            ErrorLogging.LogInfo("If check Exists greater than 0 update Invoice detail  ---------------------------------------- 12");
                            // Update path: reached only when an open order with an invoice number
                            // was found above.
                            if (invoiceId > 0)
                            {
                                // The row is found by invoice number, not by the open order's id.
                                // `ModifiedDate` is set here; `CreatedDate` is left as it was. The
                                // totals come straight from the request.
                                invoiceDetail = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                                invoiceDetail.InvoiceNumber = uniqueCode;
                                invoiceDetail.CreatedBy = invoiceDetailRequest.LoggedInUserName;
                                invoiceDetail.ModifiedDate = DateTime.UtcNow;
                                invoiceDetail.UserId = details.UserId;
                                invoiceDetail.IsSubUser = Convert.ToBoolean(details.IsSubUser);
                                // The invoice stays an open draft with no payment mode, both when
                                // it is updated and when it is inserted, so the order remains open
                                // at the table.
                                invoiceDetail.TenderType = MobileAppStaticValue.Open;
                                invoiceDetail.IsDraft = true;
                                invoiceDetail.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
                                invoiceDetail.TotalAmount = invoiceDetailRequest.TotalAmount;
                                invoiceDetail.TaxAmount = invoiceDetailRequest.TaxAmount;
                                invoiceDetail.SubTotalAmount = invoiceDetailRequest.SubTotalAmount;
                                invoiceDetail.Parent_UserID = Convert.ToInt32(details.Parent_UserId);
                                // Any of the data-URI prefixes for png, jpg and jpeg is removed
                                // before the base64 text is converted and stored under the invoice
                                // number. If the helper returns null, the image path becomes an
                                // empty string, as it does when no picture was sent.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.Picture))
                                {
                                    invoiceDetail.ImagePath = objDLDetails.Base64ToImage(invoiceDetailRequest.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), uniqueCode);
                                    if (invoiceDetail.ImagePath == null)
                                    {
                                        invoiceDetail.ImagePath = string.Empty;
                                    }
                                }
                                else
                                {
                                    invoiceDetail.ImagePath = string.Empty;
                                }
                                invoiceDetail.PaymentMode = string.Empty;
                                invoiceDetail.PaymentStatus = "open";
                                ErrorLogging.LogInfo("Update sucessfully invoice detail table");
                                // Saving here makes the updated invoice the one whose `Id` the
                                // child rows below point to.
                                db.SaveChanges();
                            }
                            else
                            {
                                // Insert path: new invoice numbers, and supplied numbers that had
                                // no open order, both end up here.
                                ErrorLogging.LogInfo("If check Exists less than 0 create new invoice in invoice detail table ---------------------------------------- 13");
                                // The generic helper builds the invoice from the request; the
                                // fields after it set ownership, draft state and status.
                                // `CreatedDate` is set only on this path.
                                invoiceDetail = GenericHandler.SetInvoiceTableDetailsValue(invoiceDetailRequest);
                                invoiceDetail.InvoiceNumber = uniqueCode;
                                invoiceDetail.CreatedBy = invoiceDetailRequest.LoggedInUserName;
                                invoiceDetail.CreatedDate = DateTime.UtcNow;
                                invoiceDetail.UserId = details.UserId;
                                invoiceDetail.IsSubUser = Convert.ToBoolean(details.IsSubUser);
                                invoiceDetail.TenderType = MobileAppStaticValue.Open;
                                invoiceDetail.IsDraft = true;
                                invoiceDetail.Parent_UserID = Convert.ToInt32(details.Parent_UserId);
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.Picture))
                                {
                                    invoiceDetail.ImagePath = objDLDetails.Base64ToImage(invoiceDetailRequest.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), uniqueCode);
                                    if (invoiceDetail.ImagePath == null)
                                    {
                                        invoiceDetail.ImagePath = string.Empty;
                                    }
                                }
                                else
                                {
                                    invoiceDetail.ImagePath = string.Empty;
                                }
                                invoiceDetail.PaymentMode = string.Empty;
                                invoiceDetail.PaymentStatus = "open";
                                db.InvoiceDetails.Add(invoiceDetail);
                                // After this save, Entity Framework fills in the new identity
                                // `Id`, and the discount, guest, item, modifier and tax rows below
                                // use it as their `InvoiceId`.
                                db.SaveChanges();
                            }

                            // Merchant details are read for the owning account (the parent user
                            // for a sub-user) and returned with the order.
                            merchantInfo = objDLDetails.GetMerchantDetails(UserId, false);
                            invoiceResponseData.MerchantInfo = merchantInfo;


                            ErrorLogging.LogInfo("Check order Discount in Request -------------------------------- 15");
                            //check OrderDiscounts detail and save it into database
                            if (invoiceDetailRequest.OrderDiscounts != null)
                            {
                                // Each request order discount becomes a new row for this invoice.
                                // On a re-save the old rows were deleted above, so the request's
                                // list replaces them. The request list is echoed back in the
                                // response unchanged.
                                foreach (OrderDiscount orderDiscount in invoiceDetailRequest.OrderDiscounts)
                                {
                                    ErrorLogging.LogInfo("If Exists order Discount in Request -------------------------------- 16");
                                    MobileOrderDiscount mobileOrderDiscount = new MobileOrderDiscount
                                    {
                                        Discount = orderDiscount.Discount,
                                        Price = orderDiscount.Price,
                                        InvoiceId = invoiceDetail.Id,
                                        amount = orderDiscount.Amount,
                                        dollarOrPercent = orderDiscount.DollarOrPercent,
                                        CustomDiscount = orderDiscount.CustomDiscount,

                                    };
                                    db.MobileOrderDiscount.Add(mobileOrderDiscount);
                                    db.SaveChanges();
                                    ErrorLogging.LogInfo("order Discount Save -------------------------------- 17");

                                }
                                invoiceResponseData.OrderDiscounts = invoiceDetailRequest.OrderDiscounts;
                            }

                            //check guest details
                            if (invoiceDetailRequest.GuestDetails != null)
                            {
                                ErrorLogging.LogInfo("Check Guest Detail Request -------------------------------- 18");
                                // Each request guest must already exist as a `GuestDetails` row,
                                // matched by `GuestId`. Guests are linked to the invoice here, and
                                // no new guest rows are created.
                                foreach (GuestData Guest in invoiceDetailRequest.GuestDetails)
                                {

                                    // All rows with this guest id are fetched. For each row, its
                                    // table id is used to re-read that same guest at that table
                                    // before the update.
                                    List<GuestDetails> Guestdetail = db.GuestDetails.Where(x => x.Id == Guest.GuestId).ToList();
                                    if (Guestdetail != null && Guestdetail.Count > 0)
                                    {
                                        int tid = 0;
                                        foreach (var item in Guestdetail)
                                        {
                                            tid = Convert.ToInt32(item.TableId);
                                            // A guest is updated and the table logs checked only
                                            // when the guest has at least one item. A guest with
                                            // an empty but non-null `Items` list is not linked to
                                            // the invoice here, but it still passes the item step
                                            // below.
                                            if (Guest.Items != null && Guest.Items.Count > 0)
                                            {
                                                GuestDetails guestDetail = db.GuestDetails.Where(x => x.Id == Guest.GuestId && x.TableId == tid).FirstOrDefault(); ;
                                                bool isFlag = guestDetail.IsFlag;
                                                if (guestDetail != null)
                                                {
                                                    ErrorLogging.LogInfo("Get Guest Detail Update -------------------------------- 22");
                                                    // Links the guest to this invoice and sets its flag.
                                                    // Both timestamps are reset to the current UTC time.
                                                    guestDetail.GuestName = Guest.GuestName;
                                                    guestDetail.CreatedDate = DateTime.UtcNow;
                                                    guestDetail.ModifiedDate = DateTime.UtcNow;
                                                    guestDetail.InvoiceId = invoiceDetail.Id;
                                                    guestDetail.IsFlag = true;
                                                    guestDetail.TableId = Convert.ToInt32(tid);
                                                    db.SaveChanges();
                                                    ErrorLogging.LogInfo("Get Guest Detail Update Sucessfully -------------------------------- 23");
                                                }

                                                ErrorLogging.LogInfo("Log -------------------------------- 24");
                                                // An "Assigned" log is written only when the table
                                                // has no log whose action contains "Assigned" for
                                                // this employee. Because of this, saving the same
                                                // table again does not repeat the entry. The check
                                                // runs for each guest row, and once the first log is
                                                // written, later guests of the same table find it.
                                                int LogsCountForAssignTable = db.TableLogsDetails.Where(x => x.Tableid == invoiceDetailRequest.TableDetails.TableId && x.Action.Contains("Assigned") && x.Employee.Contains(GetEmployeeName)).Count();
                                                if (LogsCountForAssignTable == 0)
                                                {
                                                    ErrorLogging.LogInfo("Log start -------------------------------- 25 ");
                                                    tableLogRequestData.APIName = "SaveTableOrderDetails";
                                                    tableLogRequestData.EmployeeName = GetEmployeeName;
                                                    tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                                    tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                                    tableLogRequestData.ActionId = MobileAppStaticValue.TableAssigned;
                                                    tableLogRequestData.TableLogId = 0;
                                                    // `TableLogId` 0 is passed with each new log entry.
                                                    TableLogs.SetLog(tableLogRequestData);
                                                    ErrorLogging.LogInfo("Log End -------------------------------- 26");
                                                }
                                                ErrorLogging.LogInfo("Log -------------------------------- 27 ");
                                                // Same check as above for the "Open Table" log,
                                                // using the `TableOpened` action id.
                                                int AlreadyExistOpenLogsCount = db.TableLogsDetails.Where(x => x.Tableid == invoiceDetailRequest.TableDetails.TableId && x.Action.Contains("Open Table") && x.Employee.Contains(GetEmployeeName)).Count();
                                                if (AlreadyExistOpenLogsCount == 0)
                                                {
                                                    ErrorLogging.LogInfo("Log start -------------------------------- 28 ");
                                                    tableLogRequestData.APIName = "SaveTableOrderDetails";
                                                    tableLogRequestData.EmployeeName = GetEmployeeName;
                                                    tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                                    tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                                    tableLogRequestData.ActionId = MobileAppStaticValue.TableOpened;
                                                    tableLogRequestData.TableLogId = 0;
                                                    TableLogs.SetLog(tableLogRequestData);
                                                    ErrorLogging.LogInfo("Log End -------------------------------- 28");
                                                }
                                            }

                                        }
                                    }

                                    //Guest Item Null or Not
                                    ErrorLogging.LogInfo("Guest Item Check -------------------------------- 29");
                                    // A guest with a null `Items` list ends the method through the
                                    // "invalidUser" failure branch further down. This happens
                                    // before later guests and the request's log entries are
                                    // processed, while the rows already saved for earlier guests
                                    // stay in the database.
                                    if (Guest.Items != null)
                                    {
                                        ErrorLogging.LogInfo("Check Guest item from Request ------------ 30 ");

                                        // Items are saved only when the guest row exists. Each
                                        // item stores this guest's id as a string in `GuestId`.
                                        GuestDetails guestRecord = db.GuestDetails.Where(x => x.Id == Guest.GuestId).FirstOrDefault();
                                        if (guestRecord != null)
                                        {
                                            // Every field is copied into the single `itemDetails`
                                            // object created at the top of the method. Nullable
                                            // request values fall back to empty strings or 0.
                                            foreach (Items itemData in Guest.Items)
                                            {
                                                ErrorLogging.LogInfo("Get Guest item -------------------------------- 32 ");
                                                int gsid = guestRecord.Id;
                                                //insert all value into database
                                                itemDetails.InvoiceId = invoiceDetail.Id;
                                                // The request's `ItemId` is saved as `InventoryID`.
                                                // `itemDetails.ItemId` is the row's own key, which
                                                // the database assigns when the row is saved.
                                                itemDetails.InventoryID = itemData.ItemId;
                                                itemDetails.IsInventoryItem = itemData.IsInventoryItem;
                                                itemDetails.ModifiedDate = DateTime.UtcNow;
                                                itemDetails.Category = itemData.Category == null ? string.Empty : itemData.Category;
                                                itemDetails.ItemName = itemData.ItemName == null ? string.Empty : itemData.ItemName;
                                                itemDetails.Quantity = itemData.Quantity == null ? 0 : itemData.Quantity;
                                                // A new line starts with its full quantity still
                                                // refundable. Example: 3 units give `Quantity` 3 and
                                                // `LeftQuantityAfterRefund` 3.
                                                itemDetails.LeftQuantityAfterRefund = itemData.Quantity == null ? 0 : itemData.Quantity;
                                                itemDetails.Amount = itemData.Amount == null ? 0 : itemData.Amount;
                                                itemDetails.FoodAmount = itemData.FoodAmount == null ? 0 : itemData.FoodAmount;
                                                itemDetails.ItemTaxAmount = itemData.ItemTaxAmount == null ? 0 : itemData.ItemTaxAmount;
                                                itemDetails.IsActive = true;
                                                itemDetails.CreatedDate = DateTime.Now;
                                                // A null discount becomes 0; any other value goes
                                                // through a decimal conversion.
                                                itemDetails.Discount = itemData.Discount == null ? decimal.Zero : Convert.ToDecimal(itemData.Discount);
                                                itemDetails.ItemODAmount = itemData.ItemODAmount == null ? 0 : itemData.ItemODAmount;
                                                itemDetails.Label = itemData.Label == null ? string.Empty : itemData.Label;
                                                itemDetails.IsRefunded = false;
                                                itemDetails.IsWholeTable = itemData.IsWholeTable;
                                                // Items are tied to the guest by the guest row's id
                                                // stored as text, and `GetItemDetailsByGuest` later
                                                // reads them back by that same string.
                                                itemDetails.GuestId = Convert.ToString(gsid);
                                                itemDetails.IsFlag = true;
                                                itemDetails.GuestName = gd.GuestName;
                                                itemDetails.ItemPrintedQuantity = itemData.PrintedItemQuantity == null ? 0 : itemData.PrintedItemQuantity;
                                                // If the request carries any split items, every
                                                // saved item is marked as a split-item payment;
                                                // otherwise the item's own flag is used.
                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                {
                                                    itemDetails.IsSplitItemPayment = true;
                                                }
                                                else
                                                {
                                                    itemDetails.IsSplitItemPayment = itemData.IsSplitItemPayment;
                                                }

                                                db.MobileItemsDetails.Add(itemDetails);
                                                // After this save, `itemDetails.ItemId` holds the
                                                // key that the split, modifier, discount and tax
                                                // rows below refer to.
                                                db.SaveChanges();
                                                ErrorLogging.LogInfo("Get Guest item Save -------------------------------- 33");
                                                //Minus item stock(Quantity) managment 
                                                if (itemDetails.IsInventoryItem && itemDetails.InventoryID > 0 && (itemDetails.ItemName.ToLower() != "gift card"))
                                                {
                                                    blQuantitymanage.MinusInventoryItemStock(Convert.ToInt32(itemDetails.InventoryID), Convert.ToInt32(itemDetails.Quantity), itemDetails.ItemId, "MobileItemsDetails", db);
                                                    objDLDetails.ChkInventoryReorderQuantityLevel(Convert.ToInt32(itemDetails.InventoryID), UserId, db);
                                                }
                                                //selected guest
                                                if (itemDetails.ItemId > 0)
                                                {
                                                    // Builds the comma-separated id list: the first id
                                                    // is appended alone, and later ids get a leading
                                                    // comma.
                                                    if (string.IsNullOrEmpty(selectedGuest))
                                                    {
                                                        selectedGuest = selectedGuest + itemDetails.ItemId;
                                                    }
                                                    else
                                                        selectedGuest = selectedGuest + "," + itemDetails.ItemId;
                                                }
                                                // Example: items of 12.50 and 7.50 leave
                                                // `TotalPaidAmount` at 20.
                                                TotalPaidAmount = TotalPaidAmount + Convert.ToDouble(itemDetails.Amount);

                                                //Apply Id for split items
                                                ErrorLogging.LogInfo("Split items Check -------------------------------- 34");
                                                // The saved item row is read back by invoice and
                                                // item key. The first request split entry whose
                                                // `ItemName` equals that row's name is then paired
                                                // with it.
                                                if (invoiceDetailRequest.SplitItems != null)
                                                {
                                                    MobileItemsDetails mobileItemsDetails = db.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == itemDetails.ItemId).FirstOrDefault();
                                                    foreach (var splititems in invoiceDetailRequest.SplitItems)
                                                    {
                                                        if (splititems.ItemName == mobileItemsDetails.ItemName)
                                                        {
                                                            ErrorLogging.LogInfo("Split item Save -------------------------------- 37");
                                                            // All split values except the order-level paid
                                                            // amounts come from the split entry; `PaidODAmount`
                                                            // and `PaidTaxAmount` are copied from the request
                                                            // for each split row.
                                                            splitItemDetails.ItemID = mobileItemsDetails.ItemId;
                                                            splitItemDetails.ItemName = splititems.ItemName;
                                                            splitItemDetails.PaidQuantity = splititems.Quantity;
                                                            splitItemDetails.PaidAmount = splititems.Amount;
                                                            splitItemDetails.PaidItemTaxAmount = splititems.ItemTaxAmount;
                                                            splitItemDetails.PaidDiscount = splititems.Discount;
                                                            splitItemDetails.PaidItemODAmount = splititems.ItemODAmount;
                                                            splitItemDetails.InvoiceId = mobileItemsDetails.InvoiceId;
                                                            splitItemDetails.FoodAmount = splititems.FoodAmount;
                                                            splitItemDetails.IsInventoryItem = splititems.IsInventoryItem;
                                                            splitItemDetails.IsRefunded = false;
                                                            // As with items, a split starts with its whole paid
                                                            // quantity still refundable.
                                                            splitItemDetails.LeftQuantityAfterRefund = splititems.Quantity;
                                                            splitItemDetails.Category = splititems.Category == null ? string.Empty : splititems.Category;
                                                            splitItemDetails.PaidODAmount = invoiceDetailRequest.PaidODAmount;
                                                            splitItemDetails.PaidTaxAmount = invoiceDetailRequest.PaidTaxAmount;

                                                            // After this save, `splitItemDetails.SplitID` holds
                                                            // the new split id. The split entry records it, and
                                                            // the later split lookup filters on it.
                                                            db.MobileItemSplitDetails.Add(splitItemDetails);
                                                            db.SaveChanges();
                                                            ErrorLogging.LogInfo("Split item Save -------------------------------- 38");
                                                            splititems.ItemID = mobileItemsDetails.ItemId;
                                                            splititems.SplitID = splitItemDetails.SplitID;
                                                            // Each remaining value is the item's stored value
                                                            // minus the split's value, or 0 when either is null.
                                                            // Example: item quantity 3 with a split of 1 gives
                                                            // 2; item amount 30 with a split amount of 10 gives
                                                            // 20.
                                                            splititems.LeftQuantityAfterSplit = ((mobileItemsDetails.Quantity != null) && (splititems.Quantity != null)) ? (mobileItemsDetails.Quantity - splititems.Quantity).GetValueOrDefault() : 0;
                                                            splititems.LeftAmountAfterSplit = ((mobileItemsDetails.Amount != null) && (splititems.Amount != null)) ? (mobileItemsDetails.Amount - splititems.Amount).GetValueOrDefault() : 0;
                                                            // The item discount is a decimal and the split
                                                            // discount a double, so the item discount is
                                                            // converted to double before the subtraction.
                                                            splititems.RemainingItemDiscount = ((mobileItemsDetails.Discount != null) && (splititems.Discount != null)) ? (Convert.ToDouble(mobileItemsDetails.Discount) - splititems.Discount).GetValueOrDefault() : 0;

                                                            splititems.RemainingItemTaxAmount = ((mobileItemsDetails.ItemTaxAmount != null) && (splititems.ItemTaxAmount != null)) ? (mobileItemsDetails.ItemTaxAmount - splititems.ItemTaxAmount).GetValueOrDefault() : 0;
                                                            splititems.RemainingItemODAmount = ((mobileItemsDetails.ItemODAmount != null) && (splititems.ItemODAmount != null)) ? (mobileItemsDetails.ItemODAmount - splititems.ItemODAmount).GetValueOrDefault() : 0;

                                                            // A remaining quantity of 0 is replaced by the
                                                            // item's full quantity. Example: a split of all 3 of
                                                            // 3 units leaves 0, so `LeftQuantityAfterSplit` on
                                                            // the request item becomes 3. A split of 1 of 3
                                                            // leaves 2.
                                                            itemData.LeftQuantityAfterSplit = splititems.LeftQuantityAfterSplit == 0 ? Convert.ToInt32(mobileItemsDetails.Quantity) : splititems.LeftQuantityAfterSplit;
                                                            itemData.LeftQuantityAfterSplit = splititems.LeftQuantityAfterSplit == 0 ? Convert.ToInt32(mobileItemsDetails.Quantity) : splititems.LeftQuantityAfterSplit;
                                                            itemData.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                            itemData.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;

                                                            // Each matched split adds its paid amount to the
                                                            // response's paid subtotal. Example: splits of 10
                                                            // and 5 give 15.
                                                            invoiceResponseData.PaidSubtotalAmount += Convert.ToDouble(splitItemDetails.PaidAmount);

                                                            //selected split items
                                                            if (splititems.SplitID > 0)
                                                            {
                                                                // Same comma-joining as the item id list, applied to
                                                                // the new split ids.
                                                                if (string.IsNullOrEmpty(AssignTable))
                                                                {
                                                                    AssignTable = AssignTable + splititems.SplitID;
                                                                }
                                                                else
                                                                    AssignTable = AssignTable + "," + splititems.SplitID;
                                                            }
                                                            // Only the first split entry with a matching name is
                                                            // paired with an item. Other entries with the same
                                                            // name are not used for this item.
                                                            break;
                                                        }
                                                    }
                                                }

                                                //Modifier
                                                ErrorLogging.LogInfo("Modifier Check -------------------------------- 39");
                                                // Each modifier becomes a row tied to the saved
                                                // item's key and this invoice. After it is saved,
                                                // modifier stock is reduced by its quantity and the
                                                // modifier's reorder level is checked for the owning
                                                // account.
                                                if (itemData.Modifiers != null)
                                                {
                                                    foreach (ItemModifier itemModifier in itemData.Modifiers)
                                                    {
                                                        ErrorLogging.LogInfo("Modifier  Add -------------------------------- 40 ");
                                                        MobileItemModifier mobileItemModifier = new MobileItemModifier();
                                                        mobileItemModifier.ModifierID = itemModifier.ModifierID;
                                                        mobileItemModifier.Price = itemModifier.Price;
                                                        mobileItemModifier.Modifier = itemModifier.Modifier;
                                                        mobileItemModifier.ItemId = itemDetails.ItemId;
                                                        mobileItemModifier.Quantity = itemModifier.Quantity;
                                                        mobileItemModifier.InvoiceId = invoiceDetail.Id;
                                                        mobileItemModifier.ModifierGroupID = itemModifier.ModifierGroupID;
                                                        db.MobileItemModifier.Add(mobileItemModifier);
                                                        db.SaveChanges();
                                                        ErrorLogging.LogInfo("Modifier add sucessfully -------------------------------- 41");
                                                        if (mobileItemModifier != null)
                                                        {
                                                            blQuantitymanage.MinusModifierStock(Convert.ToInt32(mobileItemModifier.ModifierID), mobileItemModifier.Quantity, mobileItemModifier.ID, "MobileItemModifier", db);
                                                            objDLDetails.ChkModifierReorderQuantityLevel(Convert.ToInt32(mobileItemModifier.ModifierID), UserId, db);
                                                        }

                                                    }
                                                }
                                                ErrorLogging.LogInfo("Item Discount -------------------------------- 42");
                                                //save item discount details
                                                if (itemData.ItemDiscounts != null)
                                                {
                                                    // Item discounts are saved against the saved item's
                                                    // key; on a re-save they replace the rows deleted
                                                    // above.
                                                    foreach (ItemDiscount itemDiscountData in itemData.ItemDiscounts)
                                                    {
                                                        ErrorLogging.LogInfo("Item Discount Insert -------------------------------- 43");
                                                        MobileItemDiscount mobileItemDiscount = new MobileItemDiscount();
                                                        mobileItemDiscount.Discount = itemDiscountData.Discount;
                                                        mobileItemDiscount.Price = itemDiscountData.Price;
                                                        mobileItemDiscount.ItemId = itemDetails.ItemId;
                                                        mobileItemDiscount.InvoiceId = invoiceDetail.Id;
                                                        mobileItemDiscount.amount = itemDiscountData.Amount;
                                                        mobileItemDiscount.dollarOrPercent = itemDiscountData.DollarOrPercent;
                                                        mobileItemDiscount.CustomDiscount = itemDiscountData.CustomDiscount;

                                                        db.MobileItemDiscount.Add(mobileItemDiscount);
                                                        db.SaveChanges();
                                                        ErrorLogging.LogInfo("Item Discount Add sucessfully -------------------------------- 44 ");
                                                    }
                                                }
                                                ErrorLogging.LogInfo("Item tax -------------------------------- 45");
                                                //save tax details
                                                if (itemData.ItemTax != null)
                                                {
                                                    // The tax value is stored as a double. Each tax row
                                                    // is marked active and keeps the percentage sent by
                                                    // the client.
                                                    foreach (ItemTax itemTaxData in itemData.ItemTax)
                                                    {
                                                        ErrorLogging.LogInfo("Item tax insert -------------------------------- 46");
                                                        MobileItemTaxInvoice mobileItemTaxInvoice = new MobileItemTaxInvoice();

                                                        mobileItemTaxInvoice.TaxId = itemTaxData.TaxId;
                                                        mobileItemTaxInvoice.TaxName = itemTaxData.TaxName;
                                                        mobileItemTaxInvoice.TaxValue = Convert.ToDouble(itemTaxData.TaxValue);
                                                        mobileItemTaxInvoice.ItemId = itemDetails.ItemId;
                                                        mobileItemTaxInvoice.IsActive = true;
                                                        mobileItemTaxInvoice.InvoiceId = invoiceDetail.Id;
                                                        mobileItemTaxInvoice.Percentage = itemTaxData.Percentage;


                                                        db.MobileItemTaxInvoice.Add(mobileItemTaxInvoice);
                                                        db.SaveChanges();
                                                        ErrorLogging.LogInfo("Item tax add sucessfully -------------------------------- 47 ");
                                                    }
                                                }

                                                ErrorLogging.LogInfo("SplitItems -------------------------------- 48 ");
                                                //add SplitItems
                                                if (invoiceDetailRequest.SplitItems != null)
                                                {
                                                    // Runs for every request split entry for each saved
                                                    // item. Detail rows are written only when a split
                                                    // row exists that has this item's key, the entry's
                                                    // name and the split id most recently saved in this
                                                    // method.
                                                    foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                    {
                                                        // The lookup uses `splitItemDetails.SplitID`, the id
                                                        // of the last split row saved by the pairing step
                                                        // above. Split entries are therefore matched only
                                                        // against that split row.
                                                        MobileItemSplitDetails mobileItemSplitDetailsData = db.MobileItemSplitDetails.Where(x => x.ItemID == itemDetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                        if (splitInvoice != null)
                                                        {
                                                            if (mobileItemSplitDetailsData != null)
                                                            {
                                                                ErrorLogging.LogInfo("SplitItem modifier Add -------------------------------- 49 ");
                                                                // The entry's nullable fields are normalised in
                                                                // place. `ItemID` is reset to the request item's
                                                                // `ItemId`. `LeftQuantityAfterRefund` takes the
                                                                // request item's quantity, or 0 when that is null.
                                                                splitInvoice.ItemID = itemData.ItemId;
                                                                splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                splitInvoice.LeftQuantityAfterRefund = Convert.ToInt32(itemData.Quantity);
                                                                splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;
                                                                splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;
                                                                splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;
                                                                splitInvoice.Discount = Convert.ToDouble(splitInvoice.Discount);
                                                                splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;
                                                                splitInvoice.IsRefunded = false;
                                                                // Split modifiers, discounts and taxes are written
                                                                // to the split tables and carry both the item key
                                                                // and the matched split id. This is how they are
                                                                // read back per split.
                                                                if (splitInvoice.Modifiers != null)
                                                                {
                                                                    foreach (var itemModifier in splitInvoice.Modifiers)
                                                                    {
                                                                        MobileSplitItemModifier mobileItemModifier = new MobileSplitItemModifier();
                                                                        mobileItemModifier.ModifierID = itemModifier.ModifierID;
                                                                        mobileItemModifier.Price = itemModifier.Price;
                                                                        mobileItemModifier.Modifier = itemModifier.Modifier;
                                                                        mobileItemModifier.ItemId = itemDetails.ItemId;
                                                                        // Unlike the modifiers at item level, these split
                                                                        // modifier rows leave stock unchanged.
                                                                        mobileItemModifier.Quantity = itemModifier.Quantity;
                                                                        mobileItemModifier.InvoiceId = invoiceDetail.Id;
                                                                        mobileItemModifier.SplitID = mobileItemSplitDetailsData.SplitID;
                                                                        db.MobileSplitItemModifier.Add(mobileItemModifier);
                                                                        db.SaveChanges();
                                                                    }
                                                                }
                                                                ErrorLogging.LogInfo("SplitItems Add Sucessfully -------------------------------- 50 ");
                                                                ErrorLogging.LogInfo("SplitItems Discount -------------------------------- 51");
                                                                //save Split item discount details
                                                                if (splitInvoice.ItemDiscounts != null)
                                                                {
                                                                    foreach (ItemDiscount itemDiscountData in splitInvoice.ItemDiscounts)
                                                                    {
                                                                        ErrorLogging.LogInfo("SplitItems Discount Add  ------------------------------------  52");
                                                                        MobileSplitItemDiscount mobileItemDiscount = new MobileSplitItemDiscount();
                                                                        mobileItemDiscount.Discount = itemDiscountData.Discount;
                                                                        mobileItemDiscount.Price = itemDiscountData.Price;
                                                                        mobileItemDiscount.ItemID = itemDetails.ItemId;
                                                                        mobileItemDiscount.InvoiceId = invoiceDetail.Id;
                                                                        mobileItemDiscount.Amount = itemDiscountData.Amount;
                                                                        mobileItemDiscount.dollarOrPercent = itemDiscountData.DollarOrPercent;
                                                                        mobileItemDiscount.SplitID = mobileItemSplitDetailsData.SplitID;
                                                                        db.MobileSplitItemDiscount.Add(mobileItemDiscount);
                                                                        db.SaveChanges();
                                                                        ErrorLogging.LogInfo("SplitItems Discount sucessfully -------------------------------- 53");
                                                                    }
                                                                }

                                                                ErrorLogging.LogInfo("SplitItems tax -------------------------------- 54");
                                                                //save Split item tax details
                                                                if (splitInvoice.ItemTax != null)
                                                                {
                                                                    foreach (ItemTax itemTaxData in splitInvoice.ItemTax)
                                                                    {
                                                                        ErrorLogging.LogInfo("SplitItems tax Add -------------------------------- 55");
                                                                        MobileSplitItemTaxInvoice mobileItemTaxInvoice = new MobileSplitItemTaxInvoice();

                                                                        mobileItemTaxInvoice.TaxID = itemTaxData.TaxId;
                                                                        mobileItemTaxInvoice.TaxName = itemTaxData.TaxName;
                                                                        mobileItemTaxInvoice.TaxValue = Convert.ToDouble(itemTaxData.TaxValue);
                                                                        mobileItemTaxInvoice.ItemId = itemDetails.ItemId;
                                                                        mobileItemTaxInvoice.IsActive = true;
                                                                        mobileItemTaxInvoice.InvoiceId = invoiceDetail.Id;
                                                                        mobileItemTaxInvoice.Percentage = itemTaxData.Percentage;
                                                                        mobileItemTaxInvoice.SplitID = mobileItemSplitDetailsData.SplitID;

                                                                        db.MobileSplitItemTaxInvoice.Add(mobileItemTaxInvoice);
                                                                        db.SaveChanges();
                                                                        ErrorLogging.LogInfo("SplitItems Add sucessfully -------------------------------- 56");

                                                                    }
                                                                }

                                                                ErrorLogging.LogInfo("SplitItems Order Discount -------------------------------- 57");
                                                                //check OrderDiscounts detail and save it into database
                                                                if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                {
                                                                    // Every request-level split order discount is saved
                                                                    // again for each matched split and item. With two
                                                                    // matched splits, each discount therefore produces
                                                                    // two rows, one per split id and item key.
                                                                    foreach (SplitOrderDiscount SplitorderDiscount in invoiceDetailRequest.SplitOrderDiscounts)
                                                                    {
                                                                        ErrorLogging.LogInfo("SplitItems Order Discount Add -------------------------------- 58");
                                                                        MobileSplitOrderDiscount mobileOrderDiscount = new MobileSplitOrderDiscount
                                                                        {
                                                                            Discount = SplitorderDiscount.Discount,
                                                                            Price = SplitorderDiscount.Price,
                                                                            InvoiceId = invoiceDetail.Id,
                                                                            amount = SplitorderDiscount.Amount,
                                                                            dollarOrPercent = SplitorderDiscount.DollarOrPercent,
                                                                            SplitID = mobileItemSplitDetailsData.SplitID,
                                                                            ItemID = itemDetails.ItemId
                                                                        };
                                                                        db.MobileSplitOrderDiscount.Add(mobileOrderDiscount);
                                                                        db.SaveChanges();
                                                                        ErrorLogging.LogInfo("SplitItems Order Discount Sucessfully -------------------------------- 59");

                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // The invoice is read back by its number to get the stored
                                        // `Id`. This puts the real id into `invoiceId`, which
                                        // until now may have held only the marker value 1.
                                        InvoiceDetails data = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetail.InvoiceNumber).FirstOrDefault();
                                        if (data != null)
                                        {
                                            ErrorLogging.LogInfo("Get Invoice ID -------------------------------- 60");
                                            invoiceId = data.Id;
                                        }

                                        // Reads the guest rows of this invoice that are not
                                        // pay-for-item. The loop keeps the table id and guest id
                                        // of the last row only.
                                        List<GuestDetails> guestDataList = db.GuestDetails.Where(x => x.InvoiceId == invoiceId && x.IsPayForItem == false).ToList();
                                        if (guestDataList != null && guestDataList.Count > 0)
                                        {
                                            int TableId = 0;
                                            int GSId = 0;
                                            foreach (var item in guestDataList)
                                            {
                                                ErrorLogging.LogInfo("Get Table id  and guest Id -------------------------------- 62");
                                                TableId = Convert.ToInt32(item.TableId);
                                                TableId = Convert.ToInt32(item.TableId);
                                                GSId = Convert.ToInt32(item.Id);
                                                ErrorLogging.LogInfo("Get Table id  and guest Id End -------------------------------- 63");
                                            }
                                        }

                                        // The response lists every guest now seated at the
                                        // request's table: not released, not deleted and not
                                        // pay-for-item. This can include guests of other invoices
                                        // at that table.
                                        int tableid = invoiceDetailRequest.TableDetails.TableId;
                                        List<GuestData> GuestDTOList = new List<GuestData>();
                                        ErrorLogging.LogInfo("Get Table Id -------------------------------- 64");
                                        List<GuestDetails> GuestDetail = db.GuestDetails.Where(x => x.TableId == tableid && x.IsRelease == false && x.IsDeleted == false && x.IsPayForItem == false).ToList();
                                        ErrorLogging.LogInfo("Set Response of guest Detail -------------------------------- 65");
                                        if (GuestDetail != null && GuestDetail.Count > 0)
                                        {
                                            // Each guest's items are loaded by the guest's invoice
                                            // id and its guest id as a string. This is the same
                                            // string key the items were saved with above.
                                            GuestDTOList = GuestDetail.Select((guest) => new GuestData()
                                            {
                                                GuestName = guest.GuestName,
                                                GuestId = guest.Id,
                                                InvoiceId = guest.InvoiceId.GetValueOrDefault(),
                                                IsWholeTable = guest.IsWholeTable,
                                                Items = objDLDetails.GetItemDetailsByGuest(guest.InvoiceId.GetValueOrDefault(), Convert.ToString(guest.Id)),

                                            }).ToList();

                                            invoiceResponseData.GuestDetails = GuestDTOList.ToList();
                                            // The response's split list is set only when the table
                                            // has at least one guest.
                                            invoiceResponseData.SplitItems = AddedSplitItemDetails;
                                        }
                                        ErrorLogging.LogInfo("Set Response of guest Detail Out -------------------------------- 66");
                                        // The table number is echoed back only when the request
                                        // sent one that is not blank.
                                        if (!string.IsNullOrWhiteSpace(invoiceDetailRequest.TableNumber))
                                        {
                                            invoiceResponseData.TableNumber = invoiceDetailRequest.TableNumber;
                                            ErrorLogging.LogInfo("Set Response Table Number -------------------------------- 67");
                                        }

                                        ErrorLogging.LogInfo("Set Response Data -------------------------------- 68 ");
                                        invoiceDetail.IssueDate = invoiceDetail.IssueDate;
                                        invoiceResponseData.IssueDate = Convert.ToString(invoiceDetail.IssueDate);
                                        // `OpenOrderID` carries the invoice's database id as text.
                                        // Sending it back on the next save takes the re-save path
                                        // at the top of the method.
                                        invoiceResponseData.OpenOrderID = Convert.ToString(invoiceDetail.Id);
                                        invoiceResponseData.Id = Convert.ToInt32(invoiceDetail.TableId);
                                        // A null user id is reported as 0.
                                        invoiceResponseData.UserId = invoiceDetail.UserId  == null ? 0 : (int)invoiceDetail.UserId;
                                        invoiceResponseData.IsDraft = invoiceDetail.IsDraft;
                                        invoiceResponseData.TenderType = invoiceDetail.TenderType;
                                        invoiceResponseData.TableId = invoiceDetail.TableId;
                                        invoiceResponseData.TableName = invoiceDetail.TableName;
                                        invoiceResponseData.IsTableAssigned = invoiceDetail.IsTableAssigned;
                                        invoiceResponseData.IsTableOrder = invoiceDetail.IsTableOrder;
                                        invoiceResponseData.AssigendTo = invoiceDetail.AssignedTo;
                                        invoiceResponseData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                                        // The response is set for each guest processed, so the
                                        // last guest with a non-null `Items` list sets the final
                                        // message. The messages are looked up in the user's
                                        // language.
                                        invoiceResponse.ResponseData = invoiceResponseData;
                                        invoiceResponse.Message = GenericHandler.GetResourceValue("OrderSave", localLanguage);
                                        invoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                        invoiceResponse.Status = GenericHandler.GetResourceValue("Success", localLanguage);
                                        ErrorLogging.LogInfo("Set Response data out -------------------------------- 69");
                                    }
                                    else
                                    {
                                        // Reached when a request guest has a null `Items` list.
                                        // The method returns at once, so later guests and the
                                        // request's log entries are not processed.
                                        invoiceResponse.Message = GenericHandler.GetResourceValue("invalidUser", localLanguage); ;
                                        invoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        invoiceResponse.Status = GenericHandler.GetResourceValue("Failed", localLanguage); ;
                                        return invoiceResponse;
                                    }
                                }
                            }

                            // Each client-reported action with a known name becomes one table log
                            // entry. The entry carries the employee and the request's table, and
                            // the name is matched exactly, case included.
                            if (invoiceDetailRequest.LogsDetails != null)
                            {
                                foreach (LogsData logsdetail in invoiceDetailRequest.LogsDetails)
                                {
                                    // Every case differs only in its action id. An unknown name
                                    // just clears `Action` on the shared log request and writes
                                    // nothing.
                                    switch (logsdetail.actionName)
                                    {
                                        // Example: two "Item Added" entries in `LogsDetails` write
                                        // two `AddItem` logs for the table.
                                        case "Item Added":
                                            tableLogRequestData.APIName = "SaveTableOrderDetails";
                                            tableLogRequestData.EmployeeName = GetEmployeeName;
                                            tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                            tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                            tableLogRequestData.ActionId = MobileAppStaticValue.AddItem;
                                            tableLogRequestData.TableLogId = 0;
                                            TableLogs.SetLog(tableLogRequestData);
                                            break;

                                        case "Items Removed":
                                            tableLogRequestData.APIName = "SaveTableOrderDetails";
                                            tableLogRequestData.EmployeeName = GetEmployeeName;
                                            tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                            tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                            tableLogRequestData.ActionId = MobileAppStaticValue.ItemRemoved;
                                            tableLogRequestData.TableLogId = 0;
                                            TableLogs.SetLog(tableLogRequestData);
                                            break;

                                        case "Order Discount Applied":
                                            tableLogRequestData.APIName = "SaveTableOrderDetails";
                                            tableLogRequestData.EmployeeName = GetEmployeeName;
                                            tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                            tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                            tableLogRequestData.ActionId = MobileAppStaticValue.OrderDiscountApplied;
                                            tableLogRequestData.TableLogId = 0;
                                            TableLogs.SetLog(tableLogRequestData);
                                            break;

                                        case "Item With Modifier Added":
                                            tableLogRequestData.APIName = "SaveTableOrderDetails";
                                            tableLogRequestData.EmployeeName = GetEmployeeName;
                                            tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                            tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                            tableLogRequestData.ActionId = MobileAppStaticValue.ItemWithModifierAdded;
                                            tableLogRequestData.TableLogId = 0;
                                            TableLogs.SetLog(tableLogRequestData);
                                            break;

                                        case "Item Moved":
                                            tableLogRequestData.APIName = "SaveTableOrderDetails";
                                            tableLogRequestData.EmployeeName = GetEmployeeName;
                                            tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                            tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                            tableLogRequestData.ActionId = MobileAppStaticValue.ItemMoved;
                                            tableLogRequestData.TableLogId = 0;
                                            TableLogs.SetLog(tableLogRequestData);
                                            break;

                                        case "Item Discount Removed":
                                            tableLogRequestData.APIName = "SaveTableOrderDetails";
                                            tableLogRequestData.EmployeeName = GetEmployeeName;
                                            tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                            tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                            tableLogRequestData.ActionId = MobileAppStaticValue.ItemDiscountRemoved;
                                            tableLogRequestData.TableLogId = 0;
                                            TableLogs.SetLog(tableLogRequestData);
                                            break;

                                        // Printing the bill is logged with the other table actions
                                        // through the same shared request object.
                                        case "Print Bill":
                                            tableLogRequestData.APIName = "SaveTableOrderDetails";
                                            tableLogRequestData.EmployeeName = GetEmployeeName;
                                            tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                            tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                            tableLogRequestData.ActionId = MobileAppStaticValue.PrintBill;
                                            tableLogRequestData.TableLogId = 0;
                                            TableLogs.SetLog(tableLogRequestData);
                                            break;

                                        case "Item Discount Applied":
                                            tableLogRequestData.APIName = "SaveTableOrderDetails";
                                            tableLogRequestData.EmployeeName = GetEmployeeName;
                                            tableLogRequestData.TableId = invoiceDetailRequest.TableDetails.TableId;
                                            tableLogRequestData.TableName = invoiceDetailRequest.TableDetails.TableName;
                                            tableLogRequestData.ActionId = MobileAppStaticValue.ItemDiscountApplied;
                                            tableLogRequestData.TableLogId = 0;
                                            TableLogs.SetLog(tableLogRequestData);
                                            break;
                                        // Unknown action names write no log.
                                        default:
                                            tableLogRequestData.Action = string.Empty;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rows saved before the exception stay saved, because each `SaveChanges`
                        // above commits on its own. The response reports "OrderNotSave" in
                        // whatever language was read before the failure.
                        ErrorLogging.LogError(ex);
                        invoiceResponse.Message = GenericHandler.GetResourceValue("OrderNotSave", localLanguage);
                        invoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        invoiceResponse.Status = GenericHandler.GetResourceValue("Failed", localLanguage); ;

                    }

                }
            }
            catch (Exception ex)
            {

                // Covers failures outside the inner try, such as creating or disposing the
                // context. The response is the same as for the inner catch.
                invoiceResponse.Message = GenericHandler.GetResourceValue("OrderNotSave", localLanguage);
                invoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                invoiceResponse.Status = GenericHandler.GetResourceValue("Failed", localLanguage);
                ErrorLogging.LogError(ex);
            }

            // Both the success path and the failure paths reach this return, except for the early
            // return used when a guest has a null `Items` list.
            return invoiceResponse;
        }

    }
}
