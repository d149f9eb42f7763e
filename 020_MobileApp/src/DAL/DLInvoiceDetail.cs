/*
 * Takes an invoice payment made by scanning a check and sends the check images and amount to
 * ACHProfitStar.DAL.DLDetails.MRDCProfitStar. Only when that reply reports a created item does it
 * write the invoice and its item, modifier, discount, tax and split rows, the guest and table
 * state, and a MobilePaymentDetail row. All database work shares one MobileApp_Entities context
 * and one transaction, which is committed at the end or rolled back when an exception reaches the
 * inner catch. Table orders update item lines that already exist, while other orders insert new
 * lines and take them out of stock.
 */
using MobileApp.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using MobileApp.Utility;
using MobileApp.Model.TableModel;

namespace MobileApp.DAL
{

    public partial class DLInvoiceDetail
    {
        /// <summary>
        /// Returns a CashReceiptResponse whose Status, StatusCode and Message tell the caller
        /// whether the check deposit and the invoice were recorded. It reads invoiceDetailRequest
        /// throughout and also writes back into it: InvoiceNumber and ReceiptNumber are replaced
        /// with the values actually used, and the SplitItems entries receive split ids and
        /// remaining amounts so they can be returned in ResponseData.SplitItems. Exceptions do not
        /// reach the caller, because both catch blocks turn them into an InvoiceNotGenerated reply.
        /// </summary>
        public CashReceiptResponse InvoicePaymentByMRDC(InvoiceDetailsRequest invoiceDetailRequest)
        {
            // Filled from the request's check data only when that data is present. The account id
            // put on it is the owner-level UserID worked out further down, not the id of the
            // logged-in sub-user.
            ACHProfitStar.ModelAch.MRDCRequest mrdcRequest = new ACHProfitStar.ModelAch.MRDCRequest();
            // The reply. The success, rejection and error branches fill it, and it is returned
            // either at the single end point or by one of the early returns in the table branches.
            CashReceiptResponse objResponse = new CashReceiptResponse();
            CashReceiptResponseData objResponseData = new CashReceiptResponseData();
            // The new CashReceiptResponseData made on the line above is at once replaced by what
            // objDLDetails.RemoveNullValues returns. This object adds up PaidSubtotalAmount across
            // split lines and later carries the PaymentDetails list that is copied into the reply.
            objResponseData = objDLDetails.RemoveNullValues();
            // objtransaction is never filled in this method. It is only passed as it stands to
            // PopulateMailerBody and GenerateResponseForMail.
            TransactionResponseModel objtransaction = new TransactionResponseModel();
            // The InvoiceDetails row being paid. Depending on the branch it is a new object from
            // GenericHandler, a row loaded through dx, or a new row added to dx. Every child row
            // written later takes its InvoiceId from objinvoice.Id.
            InvoiceDetails objinvoice = new InvoiceDetails();
            MerchantInfo objMerchantDetailResponse = new MerchantInfo();
            // One MobileItemsDetails instance is used for every line in the non-table branch: each
            // pass refills its fields and calls Add on the same object.
            MobileItemsDetails itemDetails = new MobileItemsDetails();
            // Likewise, one MobileItemSplitDetails instance is refilled and added for every split
            // match. Its SplitID after SaveChanges is the key that later lookups of the split's
            // child rows use.
            MobileItemSplitDetails objsplitItemDetails = new MobileItemSplitDetails();
            // The payment row. It is written once per successful deposit, in either the
            // partial-payment branch or the full-payment branch.
            MobilePaymentDetail objPaymentDetail = new MobilePaymentDetail();
            List<PaymentDetail> objIemsDetails = new List<PaymentDetail>();

            // Running sum of the Amount of every item line touched in the item-split and non-table
            // branches. The reply's RemainingSplitItemAmount is this sum minus the paid subtotal,
            // for example 40 - 15 = 25.
            double TotalAmount = 0;
            // Owner-level account id: the parent's id when the logged-in user is a sub-user,
            // otherwise the user's own id. Stock reorder checks, guest audit fields and the
            // payment's Parent_UserID all use it.
            int UserID = 0;

            // PaidItemList and PaidSplitItemList are comma-separated id strings, such as
            // "12,15,19", stored on the payment row as ItemIds and SplitItemIds. invoiceNumberStr
            // is the invoice number this payment is recorded under, and Culture selects the
            // language of every resource message.
            string PaidItemList = string.Empty, PaidSplitItemList = string.Empty, invoiceNumberStr = string.Empty, Culture = string.Empty;
            // Id of the mRDCCheckDeposit row whose ItemReference matches the deposit reply. It
            // stays 0 when no such row exists, and the payment row gets MrdcId only when it is
            // non-zero.
            long mrdcUniqueID = 0;
            // The request's AppName, passed to GenerateResponseForMail as the app build value.
            string AppBuildNumber = invoiceDetailRequest.AppName;
            // Set from IsReviewGenerationEnable and passed to both the mail body builder and the
            // response builder.
            bool IsReviewEnable = false;
            // Greater than zero when an existing invoice is being paid rather than a new one
            // created. It decides further down whether the invoice row is added as a pay-for-item
            // invoice, updated in place, or added fresh.
            int RecordInserted = 0;
            // Holds the result of the invoice-number and receipt-number existence checks. Each
            // generation loop repeats while this value is above zero.
            int OuyPutCount = 0;
            // Id of the invoice added in the pay-for-item branch. New guest rows point at it, and
            // so do the item rows moved from a guest's old invoice.
            int Invoice_Id = 0;
            // shortedreceiptUrl first holds the long receipt link and is then replaced by the
            // shortened one. Base64encoded is the receipt number in Base64, used as the tail of
            // the long link.
            string shortedreceiptUrl = string.Empty; string Base64encoded = string.Empty;
            // Taken from the merchant's ReceiptConfiguration row when one exists, and passed into
            // the mail body.
            bool IsEnableNextDayRecepit = false;
            // Filled and handed to TableLogs.SetLog for table orders once the payment row has been
            // written.
            TableLogRequest mY = new TableLogRequest();
            // Stays empty unless this is a table order and the merchant row has a positive user
            // id.
            string EmployeeName = string.Empty;
            // Result of chkUnassignedEmployeeToRegister. It decides which register id the payment
            // row gets.
            bool IsUnAssignUserExist = false;
            // One GuestDetails object is refilled and added for each guest in the pay-for-item
            // branch.
            GuestDetails objGuest = new GuestDetails();
            List<GuestData> Guestdetails = new List<GuestData>();
            // GuestInvoiceID and GuestID hold the invoice and guest that the current guest's items
            // are being moved away from.
            int GuestInvoiceID = 0; int GuestID = 0;
            // temp is the number of flagged guests on the table, counted before any guest rows are
            // added. Count tallies paid guests whose InvoiceId is 0. When the two are equal, the
            // pay-for-item full-payment path marks the table fully paid.
            int temp = 0;
            int Count = 0;
            // The outer try catches what the inner one cannot, such as a failure while creating
            // the context or starting the transaction.
            try

            {
                // One context serves the whole call, so every query and SaveChanges below shares
                // its change tracker and the transaction opened next.
                using (MobileApp_Entities dx = new MobileApp_Entities())
                {
                    // Every SaveChanges below runs inside this transaction and becomes permanent
                    // only through Commit at the end of the inner try. An exception in between is
                    // rolled back in the inner catch. SaveChanges is called after each row because
                    // later steps need generated keys, such as the invoice Id and SplitID,
                    // straight away.
                    using (var dbContextTransaction = dx.Database.BeginTransaction())

                    {
                        // Any exception from here up to Commit is logged and rolled back by the
                        // matching catch.
                        try
                        {
                            // Looks up the logged-in user through the stored procedure and takes
                            // the first row. UserId, IsSubUser, Parent_UserId, Parent_MerchantId
                            // and IsOwner from this row drive the rest of the method, and a null
                            // row leads to the invalidUser reply.
                            var objMerchantDetails = dx.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();

                            // For table orders the employee's first name is fetched so that it can
                            // go into the table log written after the payment.
                            if (invoiceDetailRequest.IsTableOrder) //TABLE ORDER
                            {
                                if (objMerchantDetails.UserId > 0)
                                {
                                    ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                    // Passes the merchant row's user id and sub-user flag, each
                                    // defaulting to 0 or false when null.
                                    EmployeeName = objDLDetails.getEmployeeFirstNameById(dx, objMerchantDetails.UserId.GetValueOrDefault(), objMerchantDetails.IsSubUser.GetValueOrDefault());
                                    ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                }
                            }
                            // Every step that changes data sits inside this check. An unknown user
                            // gets the invalidUser reply, and the transaction is still committed,
                            // with no writes made.
                            if (!object.Equals(objMerchantDetails, null))
                            {
                                // Culture is set here and used for every localized message from
                                // this point on.
                                Culture = objDLDetails.GetUserLanguage(Convert.ToInt32(objMerchantDetails.UserId), Convert.ToBoolean(objMerchantDetails.IsSubUser));

                                // An open order id means a saved order is being paid. Its old
                                // order discount, item, modifier, item discount and tax rows are
                                // deleted, and their stock is put back, before the payment is
                                // recorded.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.OpenOrderID))
                                {
                                    // Convert.ToInt32 throws on text that is not a number. The
                                    // inner catch then rolls back and returns InvoiceNotGenerated.
                                    int InvoId = invoiceDetailRequest.OpenOrderID == null ? 0 : Convert.ToInt32(invoiceDetailRequest.OpenOrderID);
                                    if (InvoId > 0)
                                    {
                                        // The saved order's invoice number replaces the one in the
                                        // request, so the number handling below reuses the
                                        // existing invoice instead of making a new one.
                                        var objInvoice = dx.InvoiceDetails.Where(x => x.Id == InvoId).FirstOrDefault();
                                        invoiceDetailRequest.InvoiceNumber = objInvoice.InvoiceNumber;
                                        if (!string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                                        {
                                            // Marks that an existing invoice is being paid, which
                                            // sends the invoice step below into one of its two
                                            // update branches.
                                            RecordInserted = 1;
                                            // Child rows are deleted and saved one at a time. All
                                            // of this is still inside the transaction, so a later
                                            // exception brings them back.
                                            var objMobileOrderDiscount = dx.MobileOrderDiscount.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (objMobileOrderDiscount != null && objMobileOrderDiscount.Count > 0)
                                            {
                                                foreach (var item in objMobileOrderDiscount)
                                                {
                                                    // Order discounts carry no stock, so they are simply
                                                    // deleted.
                                                    dx.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dx.SaveChanges();
                                                }
                                            }

                                            // Item lines are deleted one by one, each after any
                                            // stock it held has been returned.
                                            var objMobileItemsDetails = dx.MobileItemsDetails.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (objMobileItemsDetails != null && objMobileItemsDetails.Count > 0)
                                            {
                                                foreach (var item in objMobileItemsDetails)
                                                {
                                                    // Stock is returned only for inventory items with a
                                                    // positive InventoryID whose lower-cased name is not
                                                    // "gift card". For example, a line of 3 units of
                                                    // inventory item 40 adds 3 back to item 40's stock
                                                    // before the line is deleted. This is the reverse of
                                                    // the MinusInventoryItemStock call in the non-table
                                                    // branch.
                                                    if ((item.IsInventoryItem && item.InventoryID > 0) && (item.ItemName).ToLower() != "gift card") // If gift card in reserves there is no need to revert stock
                                                        blQuantitymanage.AddInventoryItemStock(Convert.ToInt32(item.InventoryID), item.Quantity.GetValueOrDefault(), item.ItemId, "MobileItemsDetails", dx);

                                                    dx.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dx.SaveChanges();
                                                }
                                            }

                                            // Modifier rows are deleted after their stock has been
                                            // returned.
                                            var objMobileItemModifier = dx.MobileItemModifier.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (objMobileItemModifier != null && objMobileItemModifier.Count > 0)
                                            {
                                                foreach (var item in objMobileItemModifier)
                                                {
                                                    if (item != null)
                                                    {
                                                        // Modifier stock is given back by the modifier row's
                                                        // own Quantity, keyed by ModifierID and the row's
                                                        // ID.
                                                        blQuantitymanage.AddModiferStock(Convert.ToInt32(item.ModifierID), item.Quantity, item.ID, "MobileItemModifier", dx);
                                                    }
                                                    dx.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dx.SaveChanges();
                                                }
                                            }

                                            // Item discounts and item taxes hold no stock and are
                                            // deleted outright, here and in the next block.
                                            var objMobileItemDiscount = dx.MobileItemDiscount.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (objMobileItemDiscount != null && objMobileItemDiscount.Count > 0)
                                            {
                                                foreach (var item in objMobileItemDiscount)
                                                {
                                                    dx.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dx.SaveChanges();
                                                }
                                            }

                                            var objMobileItemTaxInvoice = dx.MobileItemTaxInvoice.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (objMobileItemTaxInvoice != null && objMobileItemTaxInvoice.Count > 0)
                                            {
                                                foreach (var item in objMobileItemTaxInvoice)
                                                {
                                                    dx.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dx.SaveChanges();
                                                }
                                            }
                                        }
                                    }
                                }

                                // Without an invoice number, a new one is generated from the
                                // parent merchant's sequence. It is drawn again while
                                // CheckInvoiceAlreadyExists reports a match, so the loop ends only
                                // on an unused number.
                                if (string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                                {
                                    do
                                    {
                                        invoiceNumberStr = objDLDetails.GetNewInvoiceNumberForMobileApp(objMerchantDetails.Parent_MerchantId, dx);
                                        OuyPutCount = CheckInvoiceAlreadyExists(invoiceNumberStr);
                                    }
                                    while (OuyPutCount > 0);
                                }
                                else
                                {
                                    // When an invoice number is given, a table order paid per item
                                    // still gets a new number, because a separate invoice is made
                                    // for the part being paid. Other table payments and non-table
                                    // payments keep the number they were given.
                                    if (invoiceDetailRequest.IsTableOrder)
                                    {
                                        if (invoiceDetailRequest.IsPayForItem)
                                        {
                                            do
                                            {
                                                // The same retry loop as above. The number is new
                                                // even though the request carried one.
                                                invoiceNumberStr = objDLDetails.GetNewInvoiceNumberForMobileApp(objMerchantDetails.Parent_MerchantId, dx);
                                                OuyPutCount = CheckInvoiceAlreadyExists(invoiceNumberStr);

                                            }
                                            while (OuyPutCount > 0);
                                            // Set so that the invoice step below creates the
                                            // separate pay-for-item invoice row.
                                            RecordInserted = 1;
                                        }
                                        else
                                        {
                                            invoiceNumberStr = invoiceDetailRequest.InvoiceNumber;
                                            // A given number counts as an existing invoice only
                                            // when it is not empty.
                                            if (!string.IsNullOrEmpty(invoiceNumberStr))
                                            {
                                                RecordInserted = 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Non-table payments reuse the request's number. When
                                        // RecordInserted is still 0, that number goes onto a new
                                        // invoice row.
                                        invoiceNumberStr = invoiceDetailRequest.InvoiceNumber;
                                    }
                                }

                                if (invoiceDetailRequest.IsReviewGenerationEnable)
                                {
                                    IsReviewEnable = true;
                                }
                                else
                                {
                                    IsReviewEnable = false;
                                }

                                string ReceiptNo = string.Empty;

                                // A receipt number is generated only when the request has none:
                                // six digits from Get6Digits, drawn again while
                                // CheckReceiptNumberAlreadyExists finds a match. When the request
                                // already has one, ReceiptNo stays as initialized, and the
                                // request's number is not copied into it.
                                if (string.IsNullOrEmpty(invoiceDetailRequest.ReceiptNumber))
                                {
                                    do
                                    {
                                        ReceiptNo = objDLDetails.Get6Digits();
                                        OuyPutCount = objDLDetails.CheckReceiptNumberAlreadyExists(ReceiptNo);

                                    }
                                    while (OuyPutCount > 0);
                                }


                                // The base receipt link is read from the MobileReciptURL app
                                // setting, and the receipt number in Base64 is appended to it.
                                var ReceiptShortedURL = ConfigurationManager.AppSettings["MobileReciptURL"];

                                // Example: receipt number "123456" is UTF-8 encoded and becomes
                                // "MTIzNDU2", so the long link ends in that text.
                                Base64encoded = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(ReceiptNo));

                                shortedreceiptUrl = ReceiptShortedURL + Base64encoded;

                                // The async shortener runs on the thread pool and is waited on
                                // synchronously, because this method is not async. An exception
                                // inside it comes out of Wait as an AggregateException, which the
                                // inner catch handles by rolling back.
                                Task<UrlRebrandly>  UrlResponse = Task.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl));
                                UrlResponse.Wait();
                                // The shortened link replaces the long one and is stored later on
                                // the payment row as ReceiptShortUrl.
                                string shortedURl= UrlResponse.Result.shortUrl;

                                shortedreceiptUrl = shortedURl;

                                // Sub-users act for their parent account, so UserID becomes
                                // Parent_UserId. For example, sub-user 57 under parent 12 gives
                                // UserID 12, while a main user 12 keeps 12.
                                if (Convert.ToBoolean(objMerchantDetails.IsSubUser) == true)
                                {
                                    UserID = Convert.ToInt32(objMerchantDetails.Parent_UserId);
                                }

                                else
                                {
                                    UserID = objMerchantDetails.UserId.GetValueOrDefault();
                                }

                                    // Without check data in the request, nothing more happens: no
                                    // deposit is sent, no invoice is written, and the reply keeps
                                    // its default values when the transaction commits.
                                    if (invoiceDetailRequest.MRDCRequest != null)
                                    {
                                        
                                    mrdcRequest.UserId = UserID;
                                    // Device, app and image fields are copied unchanged from the
                                    // request's check data.
                                    mrdcRequest.PhoneKey = invoiceDetailRequest.MRDCRequest.PhoneKey;
                                    mrdcRequest.AppBundleId = invoiceDetailRequest.MRDCRequest.AppBundleId;
                                    mrdcRequest.AppVersion = invoiceDetailRequest.MRDCRequest.AppVersion;
                                    mrdcRequest.DeviceModel = invoiceDetailRequest.MRDCRequest.DeviceModel;
                                    mrdcRequest.DeviceSystemName = invoiceDetailRequest.MRDCRequest.DeviceSystemName;
                                    mrdcRequest.Vendor = invoiceDetailRequest.MRDCRequest.Vendor;
                                    mrdcRequest.FrontImage = invoiceDetailRequest.MRDCRequest.FrontImage;
                                    mrdcRequest.RearImage = invoiceDetailRequest.MRDCRequest.RearImage;
                                    mrdcRequest.DeviceSystemVersion = invoiceDetailRequest.MRDCRequest.DeviceSystemVersion;
                                    // PaidAmount is sent as the deposit amount. A reply whose
                                    // StatusDescription contains
                                    // MobileAppStaticValue.AmountNotMatch is mapped to the
                                    // CheckAmountNotMatch message further down.
                                    mrdcRequest.Amount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);

                                    // The deposit is sent before any invoice row is written, and
                                    // every later step depends on its reply.
                                    var objMRDCResponse = ACHProfitStar.DAL.DLDetails.MRDCProfitStar(mrdcRequest);
                                    // The whole reply is logged as JSON before it is examined.
                                    ErrorLogging.LogInfo("GenerateInvoice Response of MRDC Transaction:" + new JavaScriptSerializer().Serialize(objMRDCResponse));

                                    // Success requires all three: a reply object, an ErrorStatus
                                    // equal to the success status code as text, and an
                                    // ItemReference. Any other outcome goes to the rejection
                                    // branch at the end of the method.
                                    if (!object.Equals(objMRDCResponse, null) && objMRDCResponse.ErrorStatus.Equals(MobileAppStaticValue.statusCodeSuccess.ToString()) && !object.Equals(objMRDCResponse.ItemReference, null))
                                    {

                                        // The description must also equal
                                        // MobileAppStaticValue.Created. Otherwise the nested
                                        // rejection branch builds the message, and no invoice rows
                                        // are written.
                                        if (objMRDCResponse.StatusDescription.Equals(MobileAppStaticValue.Created))
                                        {
                                            // BatchReference later becomes the invoice's
                                            // TransactionId when it is not empty.
                                            string ItemReference = objMRDCResponse.ItemReference;
                                            string BatchId = objMRDCResponse.BatchReference;

                                            // FirstOrDefault on the projected ID gives 0 when no
                                            // deposit row has this ItemReference.
                                            mrdcUniqueID = dx.mRDCCheckDeposit.Where(x => x.ItemReference == ItemReference).Select(x => x.ID).FirstOrDefault();

                                            // Merchant details for the owner-level account, passed
                                            // to the mail body and response builders.
                                            objMerchantDetailResponse = objDLDetails.GetMerchantDetails(UserID, false);

                                            // Puts ReceiptNo into the request so that
                                            // SetInvoiceDetailsValue on the next line sees it.
                                            invoiceDetailRequest.ReceiptNumber = ReceiptNo;

                                            // GenericHandler builds a fresh InvoiceDetails from
                                            // the request, and PaymentMode is then forced to
                                            // ChequeScan. Only the new-invoice branch keeps that
                                            // value, because the two existing-invoice branches
                                            // replace objinvoice and take PaymentMode from the
                                            // request.
                                            objinvoice = GenericHandler.SetInvoiceDetailsValue(invoiceDetailRequest);

                                            objinvoice.PaymentMode = MobileAppStaticValue.ChequeScan;

                                        // There are three ways to get the invoice row: a new
                                        // pay-for-item invoice for part of a table, an in-place
                                        // update of the existing invoice found by number, or, when
                                        // RecordInserted is 0, the GenericHandler object added as
                                        // a new row.
                                        if (RecordInserted > 0)
                                        {
                                            // Pay-for-item requests build their own invoice from
                                            // the request instead of using the object made above.
                                            if (invoiceDetailRequest.IsPayForItem)
                                            {
                                                invoiceDetailRequest.InvoiceNumber = invoiceNumberStr;

                                                // Built with the freshly generated number that was
                                                // set into the request just before this call.
                                                objinvoice = GenericHandler.SetInvoiceTableDetailsValueLeaveForTable(invoiceDetailRequest);

                                                // Audit and owner fields come from the logged-in
                                                // merchant row. Parent_UserID is Parent_UserId
                                                // converted to int, which gives 0 when that value is
                                                // null.
                                                objinvoice.CreatedBy = invoiceDetailRequest.LoggedInUserName;
                                                objinvoice.CreatedDate = DateTime.UtcNow;
                                                objinvoice.UserId = objMerchantDetails.UserId;
                                                objinvoice.IsSubUser = Convert.ToBoolean(objMerchantDetails.IsSubUser);
                                                // ActualTotalAmount, TenderType, PaymentMode and
                                                // TotalAmount are taken from the request.
                                                objinvoice.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
                                                objinvoice.Parent_UserID = Convert.ToInt32(objMerchantDetails.Parent_UserId);
                                                objinvoice.TenderType = invoiceDetailRequest.TenderType;
                                                objinvoice.PaymentMode = invoiceDetailRequest.PaymentMode;  
                                                objinvoice.TotalAmount = invoiceDetailRequest.TotalAmount;


                                                // Any data-URL prefix for png, jpg or jpeg is
                                                // stripped, so only the Base64 body reaches
                                                // Base64ToImage along with the invoice number. A
                                                // null path is stored as an empty string.
                                                if (!string.IsNullOrEmpty(invoiceDetailRequest.Picture))
                                                {
                                                    objinvoice.ImagePath = objDLDetails.Base64ToImage(invoiceDetailRequest.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), invoiceDetailRequest.InvoiceNumber);

                                                    if (object.Equals(objinvoice.ImagePath, null))
                                                    {
                                                        objinvoice.ImagePath = string.Empty;
                                                    }

                                                }

                                                else
                                                {
                                                    objinvoice.ImagePath = string.Empty;

                                                }
                                                // The row is saved and then read back by invoice
                                                // number to get its Id. Invoice_Id is then used for
                                                // the guest rows and the moved item rows.
                                                dx.InvoiceDetails.Add(objinvoice);
                                                dx.SaveChanges();

                                                var invoiceID = dx.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumberStr).FirstOrDefault();
                                                Invoice_Id = invoiceID.Id;
                                                objinvoice.Id = Invoice_Id;
                                            }
                                            else
                                            {
                                                // The existing invoice is loaded by the request's
                                                // number and edited in place. Because dx tracks it,
                                                // the SaveChanges below writes the changes. If no
                                                // invoice has that number, FirstOrDefault gives
                                                // null, the next line throws, and the inner catch
                                                // rolls back.
                                                objinvoice = dx.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                                                objinvoice.CreatedBy = invoiceDetailRequest.LoggedInUserName;
                                                objinvoice.CreatedDate = DateTime.UtcNow;
                                                objinvoice.UserId = objMerchantDetails.UserId;
                                                objinvoice.IsSubUser = Convert.ToBoolean(objMerchantDetails.IsSubUser);
                                                objinvoice.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
                                                objinvoice.Parent_UserID = Convert.ToInt32(objMerchantDetails.Parent_UserId);
                                                objinvoice.TenderType = invoiceDetailRequest.TenderType;
                                                objinvoice.PaymentMode = invoiceDetailRequest.PaymentMode;
                                                objinvoice.TotalAmount = invoiceDetailRequest.TotalAmount;

                                                // Same image handling as the pay-for-item branch,
                                                // with the image named after the request's invoice
                                                // number.
                                                if (!string.IsNullOrEmpty(invoiceDetailRequest.Picture))
                                                {
                                                    objinvoice.ImagePath = objDLDetails.Base64ToImage(invoiceDetailRequest.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), invoiceDetailRequest.InvoiceNumber);

                                                    if (object.Equals(objinvoice.ImagePath, null))
                                                    {
                                                        objinvoice.ImagePath = string.Empty;
                                                    }

                                                }

                                                else
                                                {
                                                    objinvoice.ImagePath = string.Empty;

                                                }
                                                dx.SaveChanges();
                                            }
                                        }
                                        else
                                        {
                                            // New-invoice path: the chosen number goes into both
                                            // the request and the row before the row is added. The
                                            // child rows below read objinvoice.Id after this save.
                                            invoiceDetailRequest.InvoiceNumber = invoiceNumberStr;

                                            objinvoice.InvoiceNumber = invoiceNumberStr;
                                            objinvoice.CreatedBy = invoiceDetailRequest.LoggedInUserName;
                                            objinvoice.CreatedDate = DateTime.UtcNow;
                                            objinvoice.UserId = objMerchantDetails.UserId;
                                            objinvoice.IsSubUser = Convert.ToBoolean(objMerchantDetails.IsSubUser);
                                            objinvoice.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
                                            objinvoice.Parent_UserID = Convert.ToInt32(objMerchantDetails.Parent_UserId);
                                            if (!string.IsNullOrEmpty(invoiceDetailRequest.Picture))
                                            {
                                                // Here the image is named after invoiceNumberStr.
                                                objinvoice.ImagePath = objDLDetails.Base64ToImage(invoiceDetailRequest.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), invoiceNumberStr);

                                                if (object.Equals(objinvoice.ImagePath, null))
                                                {
                                                    objinvoice.ImagePath = string.Empty;
                                                }

                                            }

                                            else
                                            {
                                                objinvoice.ImagePath = string.Empty;

                                            }

                                            dx.InvoiceDetails.Add(objinvoice);
                                            dx.SaveChanges();
                                        }
                                            // Pay-for-item only: each guest listed in the request
                                            // gets a new GuestDetails row on the new invoice, and
                                            // the items that belonged to that guest on the old
                                            // invoice are moved over to it.
                                            if (invoiceDetailRequest.IsPayForItem)
                                            {
                                                // With no guest list, no guest rows are written and
                                                // no items are moved.
                                                if (invoiceDetailRequest.GuestDetails != null)
                                                {
                                                    Guestdetails = invoiceDetailRequest.GuestDetails;
                                                    int TID = invoiceDetailRequest.TableId;
                                                    // Counted once, before the new guest rows are added.
                                                    // For example, a table with 3 flagged guests gives
                                                    // temp 3, which the full-payment path later compares
                                                    // with Count.
                                                    temp = dx.GuestDetails.Where(x => x.TableId == TID && x.IsFlag == true).Count();
                                                    
                                                    
                                                        // One guest per pass. objGuest is the same object
                                                        // each time, refilled with this guest's name and
                                                        // flags and linked to Invoice_Id and the table.
                                                        foreach (GuestData item in Guestdetails)
                                                        {
                                                            objGuest.GuestName = item.GuestName;
                                                            // The guest's old invoice and guest ids are kept so
                                                            // that its items can be found and moved.
                                                            GuestInvoiceID = Convert.ToInt32(item.InvoiceId);
                                                            GuestID = item.GuestId;
                                                            objGuest.IsWholeTable = false;
                                                            objGuest.CreatedDate = DateTime.UtcNow;
                                                            objGuest.ModifiedDate = DateTime.UtcNow;
                                                            objGuest.ModifiedBy = UserID;
                                                            objGuest.CreatedBy = UserID;
                                                            objGuest.IsActive = true;
                                                            objGuest.IsDeleted = false;
                                                            // IsFlag is set to true because the later guest
                                                            // queries filter on IsFlag.
                                                            objGuest.InvoiceId = Invoice_Id;
                                                            objGuest.TableId = invoiceDetailRequest.TableId;
                                                            objGuest.IsRelease = false;
                                                            objGuest.IsFlag = true;
                                                            objGuest.IsPayForItem = true;
                                                            dx.GuestDetails.Add(objGuest);
                                                            dx.SaveChanges();

                                                            // Items are moved only when the request lists items
                                                            // for this guest.
                                                            if (item.Items != null)
                                                            {
                                                                // The target is the first guest row on the new
                                                                // invoice. Its Id becomes the items' GuestId, stored
                                                                // as text because MobileItemsDetails.GuestId is
                                                                // compared with a string.
                                                                var GuestId = dx.GuestDetails.Where(x => x.InvoiceId == Invoice_Id).FirstOrDefault();
                                                                if (GuestId != null)
                                                                {
                                                                    string GStID = Convert.ToString(GuestID);
                                                                    // Items are matched by the old guest id as text and
                                                                    // by the old invoice id. Each one is then repointed
                                                                    // to the new guest row and the new invoice.
                                                                    var GuestItems = dx.MobileItemsDetails.Where(x => x.GuestId == GStID && x.InvoiceId == GuestInvoiceID).ToList();
                                                                    if (GuestItems != null)
                                                                    {
                                                                        foreach (var items in GuestItems)
                                                                        {
                                                                            int Itemsid = items.ItemId;
                                                                            items.GuestId = Convert.ToString(GuestId.Id);
                                                                            items.InvoiceId = GuestId.InvoiceId;
                                                                            dx.SaveChanges();
                                                                            // Modifiers of the moved item are matched by its
                                                                            // ItemId on the old invoice and given the new
                                                                            // invoice id, so they follow the item. Discounts and
                                                                            // taxes are handled the same way next.
                                                                            var GuestItemModifier = dx.MobileItemModifier.Where(x => x.ItemId == Itemsid && x.InvoiceId == GuestInvoiceID).ToList();
                                                                            if (GuestItemModifier != null)
                                                                            {
                                                                                foreach (var Itemmodifiers in GuestItemModifier)
                                                                                {
                                                                                    Itemmodifiers.InvoiceId = GuestId.InvoiceId;

                                                                                    dx.SaveChanges();
                                                                                }
                                                                            }

                                                                            var GuestItemDiscounts = dx.MobileItemDiscount.Where(x => x.ItemId == Itemsid && x.InvoiceId == GuestInvoiceID).ToList();
                                                                            if (GuestItemDiscounts != null)
                                                                            {
                                                                                foreach (var Itemdiscounts in GuestItemDiscounts)
                                                                                {
                                                                                    Itemdiscounts.InvoiceId = GuestId.InvoiceId;
                                                                                    dx.SaveChanges();
                                                                                }
                                                                            }

                                                                            var GuestItemTax = dx.MobileItemTaxInvoice.Where(x => x.ItemId == Itemsid && x.InvoiceId == GuestInvoiceID).ToList();
                                                                            if (GuestItemTax != null)
                                                                            {
                                                                                foreach (var Itemtax in GuestItemTax)
                                                                                {
                                                                                    Itemtax.InvoiceId = GuestId.InvoiceId;
                                                                                    dx.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // The old guest row is cut loose from its invoice by
                                                                    // setting InvoiceId to 0 and IsFlag to false, so it
                                                                    // no longer counts as a flagged guest at the table.
                                                                    var objGuestDetail = dx.GuestDetails.Where(x => x.Id == GuestID).ToList();

                                                                    if (objGuestDetail != null)
                                                                    {
                                                                        foreach (var GuestDetail in objGuestDetail)
                                                                        {
                                                                            GuestDetail.InvoiceId = 0;
                                                                            GuestDetail.IsFlag = false;
                                                                            dx.SaveChanges();
                                                                        }
                                                                    }

                                                                    // Counts paid guests at the table whose InvoiceId is
                                                                    // 0. Count is not reset between guests in this loop,
                                                                    // so it holds the total over every pass.
                                                                    var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.TableId && x.IsPaid == true).ToList();

                                                                    if (objGuestDetails != null)
                                                                    {
                                                                        foreach (var GuestDetail in objGuestDetails)
                                                                        {
                                                                            if (GuestDetail.InvoiceId == 0)
                                                                                Count++;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    
                                                }

                                            // Leaves the request carrying the number used for this
                                            // payment, because the payment row's OrderNumber is
                                            // read from the request later.
                                            invoiceDetailRequest.InvoiceNumber = invoiceNumberStr;
                                        }

                                    // Order-level discounts are written only for non-table orders,
                                    // each as a MobileOrderDiscount on objinvoice.Id.
                                    if (!invoiceDetailRequest.IsTableOrder)
                                    {
                                        if (invoiceDetailRequest.OrderDiscounts != null)
                                        {
                                            foreach (var item in invoiceDetailRequest.OrderDiscounts)
                                            {
                                                MobileOrderDiscount objMobileOrderDiscount;
                                                objMobileOrderDiscount = new MobileOrderDiscount();

                                                objMobileOrderDiscount.Discount = item.Discount;
                                                objMobileOrderDiscount.Price = item.Price;
                                                objMobileOrderDiscount.InvoiceId = objinvoice.Id;
                                                objMobileOrderDiscount.amount = item.Amount;
                                                objMobileOrderDiscount.dollarOrPercent = item.DollarOrPercent;
                                                objMobileOrderDiscount.CustomDiscount = item.CustomDiscount;
                                                objMobileOrderDiscount.DiscountID = item.DiscountID;

                                                dx.MobileOrderDiscount.Add(objMobileOrderDiscount);
                                                dx.SaveChanges();
                                            }

                                        }
                                    }

                                        // Table orders: the table's paid state and guests are
                                        // updated, and existing item lines are rewritten from the
                                        // request rather than inserted. Non-table orders go to the
                                        // insert branch further down.
                                        if (invoiceDetailRequest.IsTableOrder)
                                        {
                                            // This block covers the separate invoice made for part
                                            // of the table. The general table block after it also
                                            // runs for these requests.
                                            if (invoiceDetailRequest.IsPayForItem)
                                            {
                                                // Only a table that is not deleted is used. A
                                                // missing one returns RecordNotFound straight away.
                                                TableDetails chk_Table = dx.TableDetails.Where(x => x.Id == invoiceDetailRequest.TableId && x.IsDeleted == false).FirstOrDefault();

                                                if (chk_Table != null)
                                                {
                                                    // A table that is already fully paid rejects the
                                                    // payment. Returning here skips the Commit at the
                                                    // end of the inner try, so nothing written so far in
                                                    // this call is committed.
                                                    if (chk_Table.IsFullPaid)
                                                    {
                                                        objResponse.Message = GenericHandler.GetResourceValue("PaymentCompleted", Culture);
                                                        objResponse.Status = GenericHandler.GetResourceValue("Failed", Culture);
                                                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        return objResponse;
                                                    }

                                                    //Condition For update guest
                                                    if (!invoiceDetailRequest.IsSplitByGuest) // GUEST NOT SPLIT
                                                    {
                                                        // There are three cases: no split, split by item
                                                        // (only when not split by guest), and split by
                                                        // guest. Each case then divides on whether
                                                        // PaidAmount is below TotalAmount, meaning a partial
                                                        // payment, or not, meaning the payment that settles
                                                        // the rest.
                                                        if (!invoiceDetailRequest.IsSplitByItem) //ITEM NOT SPLIT
                                                        {

                                                            // Partial payment without splits: only the guests
                                                            // the request flags IsPaid are marked paid. For
                                                            // example, PaidAmount 30 against TotalAmount 90
                                                            // takes this branch.
                                                            if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount) // FIRST PAYMENT
                                                            {
                                                                if (invoiceDetailRequest.GuestDetails != null)
                                                                {
                                                                    foreach (GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                                                    {
                                                                        if (objGuestData.IsPaid)
                                                                        {
                                                                            // The guest must still be flagged, not released,
                                                                            // seated at this table, and have the id given in the
                                                                            // request.
                                                                            var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chk_Table.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();

                                                                            if (objGuestDetails != null)
                                                                            {
                                                                                objGuestDetails.IsPaid = true;
                                                                                dx.SaveChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Settling payment: every flagged, unreleased guest
                                                                // at the table who is still unpaid is marked paid.
                                                                var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chk_Table.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();

                                                                if (objGuestDetails != null)
                                                                {
                                                                    foreach (var GuestDetails in objGuestDetails)
                                                                    {
                                                                        GuestDetails.IsPaid = true;
                                                                        dx.SaveChanges();
                                                                    }
                                                                    // The table is marked fully paid only when Count
                                                                    // from the guest step equals temp, for example 3 and
                                                                    // 3.
                                                                    if(Count==temp)
                                                                    {
                                                                        chk_Table.IsFullPaid = true;
                                                                        dx.SaveChanges();
                                                                    }
                                                                }
                                                            }

                                                        }

                                                        // Item split, partial payment: each request item's
                                                        // existing line on objinvoice is overwritten from
                                                        // the request. Its id is added to PaidItemList and
                                                        // its Amount to TotalAmount, then its split share is
                                                        // recorded and its modifier, discount and tax rows
                                                        // are updated.
                                                        if (invoiceDetailRequest.IsSplitByItem) // ITEM SPLIT
                                                        {

                                                            if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount) // FIRST PAYMENT
                                                            {

                                                                if (invoiceDetailRequest.Items != null) // ITEM DETAILS
                                                                {

                                                                    // An empty item list does nothing here.
                                                                    if (invoiceDetailRequest.Items != null && invoiceDetailRequest.Items.Count > 0)
                                                                    {
                                                                        foreach (var invoice in invoiceDetailRequest.Items)
                                                                        {

                                                                            // Lines are found by invoice and ItemId. An item
                                                                            // with no existing line on objinvoice is skipped
                                                                            // entirely, and nothing is inserted for it.
                                                                            MobileItemsDetails objitemdetails = dx.MobileItemsDetails.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == invoice.ItemId).FirstOrDefault();

                                                                            if (objitemdetails != null)
                                                                            {
                                                                                objitemdetails.InvoiceId = objinvoice.Id;

                                                                                // InventoryID and IsInventoryItem keep their stored
                                                                                // values. The other fields take the request's
                                                                                // values, with nulls turned into 0 or an empty
                                                                                // string.
                                                                                objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;

                                                                                objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;

                                                                                objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;

                                                                                objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                                                // LeftQuantityAfterRefund is reset to the line's
                                                                                // full quantity.
                                                                                objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                                                objitemdetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;

                                                                                objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;

                                                                                objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;

                                                                                objitemdetails.IsActive = true;

                                                                                // CreatedDate uses local server time, while the
                                                                                // invoice and payment rows use UTC.
                                                                                objitemdetails.CreatedDate = DateTime.Now;

                                                                                // The discount is stored as a decimal, converted
                                                                                // from the request's value, and a null becomes 0.
                                                                                objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);

                                                                                objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;

                                                                                objitemdetails.IsRefunded = invoice.IsRefunded;

                                                                                // IsSplitItemPayment records whether this payment
                                                                                // carries any split entries at all, not whether this
                                                                                // particular item has one.
                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {

                                                                                    objitemdetails.IsSplitItemPayment = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    objitemdetails.IsSplitItemPayment = false;
                                                                                }
                                                                                // Saved before the id list and the split step, so
                                                                                // the line already holds the request's values when
                                                                                // it is read again just below.
                                                                                dx.SaveChanges();

                                                                                // Ids are joined with commas: the first gives "12",
                                                                                // the next "12,15". Only positive ids are added.
                                                                                if (objitemdetails.ItemId > 0)
                                                                                {
                                                                                    if (string.IsNullOrEmpty(PaidItemList))
                                                                                    {
                                                                                        PaidItemList = PaidItemList + Convert.ToString(objitemdetails.ItemId);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        PaidItemList = PaidItemList + "," + Convert.ToString(objitemdetails.ItemId);
                                                                                    }
                                                                                }

                                                                                TotalAmount = TotalAmount + Convert.ToDouble(objitemdetails.Amount);

                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {
                                                                                    // The line is read again by invoice and item.
                                                                                    // Because of the break further down, only the first
                                                                                    // split entry with the same ItemId is used for it.
                                                                                    var SplitItemsInvoice = dx.MobileItemsDetails.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();

                                                                                    foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                    {
                                                                                        // This branch matches split entries to the line by
                                                                                        // ItemId. The item-split full-payment branches match
                                                                                        // by ItemName instead.
                                                                                        if (splitInvoice.ItemId == SplitItemsInvoice.ItemId)
                                                                                        {
                                                                                            // The split row takes its paid quantity and amounts
                                                                                            // from the split entry, and its invoice, inventory
                                                                                            // flag and InventoryID from the stored line.
                                                                                            objsplitItemDetails.ItemID = SplitItemsInvoice.ItemId;
                                                                                            objsplitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                            objsplitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                            objsplitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                            objsplitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                            objsplitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                            objsplitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                            objsplitItemDetails.InvoiceId = SplitItemsInvoice.InvoiceId;
                                                                                            objsplitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                            objsplitItemDetails.IsInventoryItem = SplitItemsInvoice.IsInventoryItem;
                                                                                            objsplitItemDetails.InventoryID = SplitItemsInvoice.InventoryID;
                                                                                            // A new split starts unrefunded, with its whole paid
                                                                                            // quantity still available for refund.
                                                                                            objsplitItemDetails.IsRefunded = false;
                                                                                            objsplitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                            objsplitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                            // The shared objsplitItemDetails is added and saved.
                                                                                            // Its SplitID is then copied into the request's
                                                                                            // split entry and into PaidSplitItemList.
                                                                                            dx.MobileItemSplitDetails.Add(objsplitItemDetails);
                                                                                            dx.SaveChanges();

                                                                                            // Copying ItemID and SplitID back lets the caller
                                                                                            // link each returned entry to its stored split row.
                                                                                            splitInvoice.ItemID = SplitItemsInvoice.ItemId;
                                                                                            splitInvoice.SplitID = objsplitItemDetails.SplitID;

                                                                                            // Each remaining value is the line's total minus the
                                                                                            // split share, or 0 when the line's value is null.
                                                                                            // Example: a line with Quantity 4 and Amount 20 and
                                                                                            // a split of Quantity 1 and Amount 5 leaves
                                                                                            // LeftQuantityAfterSplit 3 and LeftAmountAfterSplit
                                                                                            // 15.
                                                                                            splitInvoice.LeftQuantityAfterSplit = SplitItemsInvoice.Quantity.HasValue != false ? (SplitItemsInvoice.Quantity - splitInvoice.Quantity).GetValueOrDefault() : 0;
                                                                                            splitInvoice.LeftAmountAfterSplit = SplitItemsInvoice.Amount.HasValue != false ? (SplitItemsInvoice.Amount - splitInvoice.Amount).GetValueOrDefault() : 0;
                                                                                            splitInvoice.RemainingItemDiscount = SplitItemsInvoice.Discount.HasValue != false ? (Convert.ToDouble(SplitItemsInvoice.Discount) - splitInvoice.Discount).GetValueOrDefault() : 0;
                                                                                            splitInvoice.RemainingItemTaxAmount = SplitItemsInvoice.ItemTaxAmount.HasValue != false ? (SplitItemsInvoice.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault() : 0;
                                                                                            splitInvoice.RemainingItemODAmount = SplitItemsInvoice.ItemODAmount.HasValue != false ? (SplitItemsInvoice.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault() : 0;
                                                                                            // The request item also receives the remaining
                                                                                            // quantity, which is 3 in the example above.
                                                                                            invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : (SplitItemsInvoice.Quantity - splitInvoice.Quantity).GetValueOrDefault();
                                                                                            // PaidSubtotalAmount adds up the split shares paid
                                                                                            // in this call. In the example it grows by 5.
                                                                                            objResponseData.PaidSubtotalAmount = objResponseData.PaidSubtotalAmount + objsplitItemDetails.PaidAmount.GetValueOrDefault();



                                                                                            // Split ids are joined the same way as PaidItemList,
                                                                                            // for example "301,302".
                                                                                            if (splitInvoice.SplitID > 0)
                                                                                            {
                                                                                                if (string.IsNullOrEmpty(PaidSplitItemList))
                                                                                                {
                                                                                                    PaidSplitItemList = PaidSplitItemList + Convert.ToString(splitInvoice.SplitID);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    PaidSplitItemList = PaidSplitItemList + "," + Convert.ToString(splitInvoice.SplitID);
                                                                                                }
                                                                                            }
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // Stored modifier rows for this line take the
                                                                                // request's values. Modifiers with no stored row are
                                                                                // not inserted.
                                                                                if (invoice.Modifiers != null)
                                                                                {
                                                                                    foreach (var item in invoice.Modifiers)
                                                                                    {
                                                                                        // Matched by invoice, line and modifier name.
                                                                                        // ModifierID, price and quantity are then taken from
                                                                                        // the request.
                                                                                        var objMobileItemModifier = dx.MobileItemModifier.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();

                                                                                        if (objMobileItemModifier != null)
                                                                                        {
                                                                                            objMobileItemModifier.ModifierID = item.ModifierID;
                                                                                            objMobileItemModifier.Price = item.Price;
                                                                                            objMobileItemModifier.Modifier = item.Modifier;
                                                                                            objMobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                            objMobileItemModifier.Quantity = item.Quantity;

                                                                                            objMobileItemModifier.InvoiceId = objinvoice.Id;
                                                                                            dx.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // Discount rows are matched by invoice, item and the
                                                                                // Discount value itself, so a discount whose value
                                                                                // changed finds no row and is left alone.
                                                                                if (invoice.ItemDiscounts != null)
                                                                                {
                                                                                    foreach (var item in invoice.ItemDiscounts)
                                                                                    {
                                                                                        var objMobileItemDiscount = dx.MobileItemDiscount.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();

                                                                                        if (objMobileItemDiscount != null)
                                                                                        {
                                                                                            objMobileItemDiscount.Discount = item.Discount;
                                                                                            objMobileItemDiscount.Price = item.Price;
                                                                                            objMobileItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                            objMobileItemDiscount.InvoiceId = objinvoice.Id;
                                                                                            objMobileItemDiscount.amount = item.Amount;
                                                                                            objMobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                            objMobileItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                            dx.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // Tax rows are matched by TaxId and updated in
                                                                                // place. No new tax rows are added here.
                                                                                if (invoice.ItemTax != null)
                                                                                {
                                                                                    foreach (var item in invoice.ItemTax)
                                                                                    {
                                                                                        var objMobileItemTaxInvoice = dx.MobileItemTaxInvoice.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();

                                                                                        if (objMobileItemTaxInvoice != null)
                                                                                        {
                                                                                            objMobileItemTaxInvoice.TaxId = item.TaxId;
                                                                                            objMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                                            objMobileItemTaxInvoice.TaxValue = item.TaxValue;
                                                                                            objMobileItemTaxInvoice.ItemId = objitemdetails.ItemId;
                                                                                            objMobileItemTaxInvoice.IsActive = true;
                                                                                            objMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                                            objMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                                            dx.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // For every split entry, not only the matching one,
                                                                                // the split row is looked up by this item's id, the
                                                                                // entry's name and the SplitID of the last split row
                                                                                // saved. Split modifiers, discounts, taxes and order
                                                                                // discounts are added only when that row is found.
                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {
                                                                                    foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                    {
                                                                                        var objMobileItemSplitDetails = dx.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == objsplitItemDetails.SplitID).FirstOrDefault();
                                                                                        // The split entry's fields are normalized: nulls
                                                                                        // become 0 or empty strings, LeftQuantityAfterRefund
                                                                                        // takes the request item's quantity, and IsRefunded
                                                                                        // is cleared. These edited entries are what
                                                                                        // ResponseData.SplitItems returns.
                                                                                        if (splitInvoice != null)
                                                                                        {
                                                                                            splitInvoice.ItemID = invoice.ItemId;
                                                                                            splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                            splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;

                                                                                            splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;

                                                                                            splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;

                                                                                            // Convert.ToInt32 gives 0 for a null quantity.
                                                                                            splitInvoice.LeftQuantityAfterRefund = Convert.ToInt32(invoice.Quantity);

                                                                                            splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;

                                                                                            splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;

                                                                                            splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;

                                                                                            splitInvoice.Discount = Convert.ToDouble(splitInvoice.Discount);

                                                                                            splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;

                                                                                            splitInvoice.IsRefunded = false;

                                                                                            // Child rows are written only when the split row was
                                                                                            // found. The normalization above happens either way.
                                                                                            if (objMobileItemSplitDetails != null)
                                                                                            {
                                                                                                if (splitInvoice.Modifiers != null)
                                                                                                {

                                                                                                    foreach (var item in splitInvoice.Modifiers)
                                                                                                    {
                                                                                                        // Each split modifier is a new row tied to the split
                                                                                                        // by SplitID and to the invoice and item line.
                                                                                                        // GetSplitItemModifiersByID later reads these rows
                                                                                                        // by split and invoice.
                                                                                                        MobileSplitItemModifier objSplitMobileItemModifier = new MobileSplitItemModifier();
                                                                                                        objSplitMobileItemModifier.ModifierID = item.ModifierID;
                                                                                                        objSplitMobileItemModifier.Price = item.Price;
                                                                                                        objSplitMobileItemModifier.Modifier = item.Modifier;
                                                                                                        objSplitMobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                        objSplitMobileItemModifier.Quantity = item.Quantity;

                                                                                                        objSplitMobileItemModifier.InvoiceId = objinvoice.Id;
                                                                                                        objSplitMobileItemModifier.SplitID = objMobileItemSplitDetails.SplitID;

                                                                                                        dx.MobileSplitItemModifier.Add(objSplitMobileItemModifier);
                                                                                                        dx.SaveChanges();
                                                                                                    }
                                                                                                }

                                                                                                if (splitInvoice.ItemDiscounts != null)
                                                                                                {
                                                                                                    foreach (var item in splitInvoice.ItemDiscounts)
                                                                                                    {

                                                                                                        // Split discount rows record the discount, price,
                                                                                                        // amount and dollar-or-percent flag under the same
                                                                                                        // SplitID.
                                                                                                        MobileSplitItemDiscount objSplitMobileItemDiscounts = new MobileSplitItemDiscount();

                                                                                                        objSplitMobileItemDiscounts.Discount = item.Discount;
                                                                                                        objSplitMobileItemDiscounts.Price = item.Price;
                                                                                                        objSplitMobileItemDiscounts.ItemID = objitemdetails.ItemId;
                                                                                                        objSplitMobileItemDiscounts.InvoiceId = objinvoice.Id;
                                                                                                        objSplitMobileItemDiscounts.Amount = item.Amount;
                                                                                                        objSplitMobileItemDiscounts.dollarOrPercent = item.DollarOrPercent;
                                                                                                        objSplitMobileItemDiscounts.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                        dx.MobileSplitItemDiscount.Add(objSplitMobileItemDiscounts);
                                                                                                        dx.SaveChanges();
                                                                                                    }
                                                                                                }

                                                                                                if (splitInvoice.ItemTax != null)
                                                                                                {
                                                                                                    foreach (var item in splitInvoice.ItemTax)
                                                                                                    {
                                                                                                        // Split tax rows copy the tax id, name, value and
                                                                                                        // percentage. TaxValue is converted to double for
                                                                                                        // this table.
                                                                                                        MobileSplitItemTaxInvoice objSplitMobileItemTaxInvoice = new MobileSplitItemTaxInvoice();
                                                                                                        objSplitMobileItemTaxInvoice.TaxID = item.TaxId;
                                                                                                        objSplitMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                                                        objSplitMobileItemTaxInvoice.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                        objSplitMobileItemTaxInvoice.ItemId = objitemdetails.ItemId;
                                                                                                        objSplitMobileItemTaxInvoice.IsActive = true;
                                                                                                        objSplitMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                                                        objSplitMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                                                        objSplitMobileItemTaxInvoice.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                        dx.MobileSplitItemTaxInvoice.Add(objSplitMobileItemTaxInvoice);
                                                                                                        dx.SaveChanges();
                                                                                                    }
                                                                                                }

                                                                                                // Order-level split discounts from the request are
                                                                                                // written once for each split entry whose split row
                                                                                                // is found, each keyed to the split and the item.
                                                                                                if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                                                {

                                                                                                    foreach (var items in invoiceDetailRequest.SplitOrderDiscounts)
                                                                                                    {
                                                                                                        MobileSplitOrderDiscount objSplitMobileOrderDiscount;
                                                                                                        objSplitMobileOrderDiscount = new MobileSplitOrderDiscount();

                                                                                                        objSplitMobileOrderDiscount.Discount = items.Discount;
                                                                                                        objSplitMobileOrderDiscount.Price = items.Price;
                                                                                                        objSplitMobileOrderDiscount.InvoiceId = objinvoice.Id;
                                                                                                        objSplitMobileOrderDiscount.amount = items.Amount;
                                                                                                        objSplitMobileOrderDiscount.dollarOrPercent = items.DollarOrPercent;
                                                                                                        objSplitMobileOrderDiscount.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                        objSplitMobileOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                        dx.MobileSplitOrderDiscount.Add(objSplitMobileOrderDiscount);
                                                                                                        dx.SaveChanges();
                                                                                                    }

                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                            else
                                                            {
                                                                // Item split, settling payment: the same rewrite of
                                                                // lines, modifiers, discounts, taxes and split rows
                                                                // as the partial branch, with three differences.
                                                                // IsSplitItemPayment is left unchanged, split
                                                                // entries are matched by ItemName, and the split's
                                                                // paid OD and tax shares are copied onto the request
                                                                // item.
                                                                if (invoiceDetailRequest.Items != null) // ITEM DETAILS
                                                                {

                                                                    if (invoiceDetailRequest.Items != null && invoiceDetailRequest.Items.Count > 0)
                                                                    {
                                                                        foreach (var invoice in invoiceDetailRequest.Items)
                                                                        {
                                                                            // Again, only lines already stored on objinvoice are
                                                                            // rewritten. Request items with no line are skipped.
                                                                            MobileItemsDetails objitemdetails = dx.MobileItemsDetails.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == invoice.ItemId).FirstOrDefault();

                                                                            if (objitemdetails != null)
                                                                            {
                                                                                objitemdetails.InvoiceId = objinvoice.Id;

                                                                                objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;

                                                                                objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;

                                                                                objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;

                                                                                objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                                                objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                                                objitemdetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;

                                                                                objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;

                                                                                objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;

                                                                                objitemdetails.IsActive = true;

                                                                                objitemdetails.CreatedDate = DateTime.Now;

                                                                                objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);

                                                                                objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;

                                                                                objitemdetails.IsRefunded = invoice.IsRefunded;

                                                                                // Saved before the split step reads the line back.
                                                                                dx.SaveChanges();

                                                                                if (objitemdetails.ItemId > 0)
                                                                                {
                                                                                    if (string.IsNullOrEmpty(PaidItemList))
                                                                                    {
                                                                                        PaidItemList = PaidItemList + Convert.ToString(objitemdetails.ItemId);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        PaidItemList = PaidItemList + "," + Convert.ToString(objitemdetails.ItemId);
                                                                                    }
                                                                                }




                                                                                // The line's Amount, with null counted as 0, adds to
                                                                                // TotalAmount for the remaining-amount figure in the
                                                                                // reply.
                                                                                TotalAmount = TotalAmount + Convert.ToDouble(objitemdetails.Amount);

                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {
                                                                                    // The line is read again so that its name and
                                                                                    // amounts can be compared with the split entries.
                                                                                    var SplitItemsInvoice = dx.MobileItemsDetails.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();

                                                                                    foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                    {
                                                                                        // Matched by ItemName. The first entry with the
                                                                                        // line's name is used, and the break ends the
                                                                                        // search.
                                                                                        if (splitInvoice.ItemName == SplitItemsInvoice.ItemName)
                                                                                        {
                                                                                            // The split row is filled exactly as in the partial
                                                                                            // branch before being added and saved.
                                                                                            objsplitItemDetails.ItemID = SplitItemsInvoice.ItemId;
                                                                                            objsplitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                            objsplitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                            objsplitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                            objsplitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                            objsplitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                            objsplitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                            objsplitItemDetails.InvoiceId = SplitItemsInvoice.InvoiceId;
                                                                                            objsplitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                            objsplitItemDetails.IsInventoryItem = SplitItemsInvoice.IsInventoryItem;
                                                                                            objsplitItemDetails.InventoryID = SplitItemsInvoice.InventoryID;
                                                                                            objsplitItemDetails.IsRefunded = false;
                                                                                            objsplitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                            objsplitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                            dx.MobileItemSplitDetails.Add(objsplitItemDetails);
                                                                                            dx.SaveChanges();

                                                                                            splitInvoice.ItemID = SplitItemsInvoice.ItemId;
                                                                                            splitInvoice.SplitID = objsplitItemDetails.SplitID;

                                                                                            // Example: a line with Amount 18 and a split Amount
                                                                                            // of 6 gives LeftAmountAfterSplit 12. A line with no
                                                                                            // Amount gives 0.
                                                                                            splitInvoice.LeftQuantityAfterSplit = SplitItemsInvoice.Quantity.HasValue != false ? (SplitItemsInvoice.Quantity - splitInvoice.Quantity).GetValueOrDefault() : 0;
                                                                                            splitInvoice.LeftAmountAfterSplit = SplitItemsInvoice.Amount.HasValue != false ? (SplitItemsInvoice.Amount - splitInvoice.Amount).GetValueOrDefault() : 0;
                                                                                            splitInvoice.RemainingItemDiscount = SplitItemsInvoice.Discount.HasValue != false ? (Convert.ToDouble(SplitItemsInvoice.Discount) - splitInvoice.Discount).GetValueOrDefault() : 0;
                                                                                            splitInvoice.RemainingItemTaxAmount = SplitItemsInvoice.ItemTaxAmount.HasValue != false ? (SplitItemsInvoice.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault() : 0;
                                                                                            splitInvoice.RemainingItemODAmount = SplitItemsInvoice.ItemODAmount.HasValue != false ? (SplitItemsInvoice.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault() : 0;
                                                                                            // When nothing of the line is left, the request item
                                                                                            // shows the line's full quantity instead of 0. For
                                                                                            // example, a line of 2 that is fully split (2 - 2 =
                                                                                            // 0) reports 2.
                                                                                            invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : SplitItemsInvoice.Quantity.GetValueOrDefault();
                                                                                            // The split's paid OD and tax amounts are also
                                                                                            // copied onto the request item.
                                                                                            invoice.PaidItemODAmount = objsplitItemDetails.PaidItemODAmount;
                                                                                            invoice.PaidItemTaxAmount = objsplitItemDetails.PaidItemTaxAmount;
                                                                                            // Adds this split's paid amount to the running paid
                                                                                            // subtotal.
                                                                                            objResponseData.PaidSubtotalAmount = objResponseData.PaidSubtotalAmount + objsplitItemDetails.PaidAmount.GetValueOrDefault();

                                                                                            if (splitInvoice.SplitID > 0)
                                                                                            {
                                                                                                if (string.IsNullOrEmpty(PaidSplitItemList))
                                                                                                {
                                                                                                    PaidSplitItemList = PaidSplitItemList + Convert.ToString(splitInvoice.SplitID);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    PaidSplitItemList = PaidSplitItemList + "," + Convert.ToString(splitInvoice.SplitID);
                                                                                                }
                                                                                            }
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // Stored modifier rows are updated by name, as in
                                                                                // the partial branch.
                                                                                if (invoice.Modifiers != null)
                                                                                {
                                                                                    foreach (var item in invoice.Modifiers)
                                                                                    {
                                                                                        var objMobileItemModifier = dx.MobileItemModifier.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();

                                                                                        if (objMobileItemModifier != null)
                                                                                        {
                                                                                            objMobileItemModifier.ModifierID = item.ModifierID;
                                                                                            objMobileItemModifier.Price = item.Price;
                                                                                            objMobileItemModifier.Modifier = item.Modifier;
                                                                                            objMobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                            objMobileItemModifier.Quantity = item.Quantity;

                                                                                            objMobileItemModifier.InvoiceId = objinvoice.Id;
                                                                                            dx.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // Discount rows are found by their current Discount
                                                                                // value and then overwritten from the request.
                                                                                if (invoice.ItemDiscounts != null)
                                                                                {
                                                                                    foreach (var item in invoice.ItemDiscounts)
                                                                                    {
                                                                                        var objMobileItemDiscount = dx.MobileItemDiscount.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();

                                                                                        if (objMobileItemDiscount != null)
                                                                                        {
                                                                                            objMobileItemDiscount.Discount = item.Discount;
                                                                                            objMobileItemDiscount.Price = item.Price;
                                                                                            objMobileItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                            objMobileItemDiscount.InvoiceId = objinvoice.Id;
                                                                                            objMobileItemDiscount.amount = item.Amount;
                                                                                            objMobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                            objMobileItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                            dx.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // Tax rows found by TaxId take the request's name,
                                                                                // value and percentage.
                                                                                if (invoice.ItemTax != null)
                                                                                {
                                                                                    foreach (var item in invoice.ItemTax)
                                                                                    {
                                                                                        var objMobileItemTaxInvoice = dx.MobileItemTaxInvoice.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();

                                                                                        if (objMobileItemTaxInvoice != null)
                                                                                        {
                                                                                            objMobileItemTaxInvoice.TaxId = item.TaxId;
                                                                                            objMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                                            objMobileItemTaxInvoice.TaxValue = item.TaxValue;
                                                                                            objMobileItemTaxInvoice.ItemId = objitemdetails.ItemId;
                                                                                            objMobileItemTaxInvoice.IsActive = true;
                                                                                            objMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                                            objMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                                            dx.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // Split child rows hang off the SplitID of the most
                                                                                // recently saved split row.
                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {
                                                                                    foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                    {
                                                                                        var objMobileItemSplitDetails = dx.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == objsplitItemDetails.SplitID).FirstOrDefault();
                                                                                        if (splitInvoice != null)
                                                                                        {
                                                                                            splitInvoice.ItemID = invoice.ItemId;
                                                                                            splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                            splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;

                                                                                            splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;

                                                                                            splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;

                                                                                            splitInvoice.LeftQuantityAfterRefund = Convert.ToInt32(invoice.Quantity);

                                                                                            splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;

                                                                                            splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;

                                                                                            splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;

                                                                                            splitInvoice.Discount = Convert.ToDouble(splitInvoice.Discount);

                                                                                            splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;

                                                                                            splitInvoice.IsRefunded = false;

                                                                                            // Modifiers, discounts, taxes and order discounts
                                                                                            // for the split are inserted only when the split row
                                                                                            // exists.
                                                                                            if (objMobileItemSplitDetails != null)
                                                                                            {
                                                                                                if (splitInvoice.Modifiers != null)
                                                                                                {

                                                                                                    foreach (var item in splitInvoice.Modifiers)
                                                                                                    {
                                                                                                        MobileSplitItemModifier objSplitMobileItemModifier = new MobileSplitItemModifier();
                                                                                                        objSplitMobileItemModifier.ModifierID = item.ModifierID;
                                                                                                        objSplitMobileItemModifier.Price = item.Price;
                                                                                                        objSplitMobileItemModifier.Modifier = item.Modifier;
                                                                                                        objSplitMobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                        objSplitMobileItemModifier.Quantity = item.Quantity;

                                                                                                        objSplitMobileItemModifier.InvoiceId = objinvoice.Id;
                                                                                                        objSplitMobileItemModifier.SplitID = objMobileItemSplitDetails.SplitID;

                                                                                                        dx.MobileSplitItemModifier.Add(objSplitMobileItemModifier);
                                                                                                        dx.SaveChanges();
                                                                                                    }
                                                                                                }

                                                                                                if (splitInvoice.ItemDiscounts != null)
                                                                                                {
                                                                                                    foreach (var item in splitInvoice.ItemDiscounts)
                                                                                                    {

                                                                                                        MobileSplitItemDiscount objSplitMobileItemDiscounts = new MobileSplitItemDiscount();

                                                                                                        objSplitMobileItemDiscounts.Discount = item.Discount;
                                                                                                        objSplitMobileItemDiscounts.Price = item.Price;
                                                                                                        objSplitMobileItemDiscounts.ItemID = objitemdetails.ItemId;
                                                                                                        objSplitMobileItemDiscounts.InvoiceId = objinvoice.Id;
                                                                                                        objSplitMobileItemDiscounts.Amount = item.Amount;
                                                                                                        objSplitMobileItemDiscounts.dollarOrPercent = item.DollarOrPercent;
                                                                                                        objSplitMobileItemDiscounts.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                        dx.MobileSplitItemDiscount.Add(objSplitMobileItemDiscounts);
                                                                                                        dx.SaveChanges();
                                                                                                    }
                                                                                                }

                                                                                                if (splitInvoice.ItemTax != null)
                                                                                                {
                                                                                                    foreach (var item in splitInvoice.ItemTax)
                                                                                                    {
                                                                                                        MobileSplitItemTaxInvoice objSplitMobileItemTaxInvoice = new MobileSplitItemTaxInvoice();
                                                                                                        objSplitMobileItemTaxInvoice.TaxID = item.TaxId;
                                                                                                        objSplitMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                                                        objSplitMobileItemTaxInvoice.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                        objSplitMobileItemTaxInvoice.ItemId = objitemdetails.ItemId;
                                                                                                        objSplitMobileItemTaxInvoice.IsActive = true;
                                                                                                        objSplitMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                                                        objSplitMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                                                        objSplitMobileItemTaxInvoice.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                        dx.MobileSplitItemTaxInvoice.Add(objSplitMobileItemTaxInvoice);
                                                                                                        dx.SaveChanges();
                                                                                                    }
                                                                                                }



                                                                                                // Order-level split discounts are added for each
                                                                                                // found split entry, keyed to the split and the
                                                                                                // item.
                                                                                                if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                                                {

                                                                                                    foreach (var items in invoiceDetailRequest.SplitOrderDiscounts)
                                                                                                    {
                                                                                                        MobileSplitOrderDiscount objSplitMobileOrderDiscount;
                                                                                                        objSplitMobileOrderDiscount = new MobileSplitOrderDiscount();

                                                                                                        objSplitMobileOrderDiscount.Discount = items.Discount;
                                                                                                        objSplitMobileOrderDiscount.Price = items.Price;
                                                                                                        objSplitMobileOrderDiscount.InvoiceId = objinvoice.Id;
                                                                                                        objSplitMobileOrderDiscount.amount = items.Amount;
                                                                                                        objSplitMobileOrderDiscount.dollarOrPercent = items.DollarOrPercent;
                                                                                                        objSplitMobileOrderDiscount.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                        objSplitMobileOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                        dx.MobileSplitOrderDiscount.Add(objSplitMobileOrderDiscount);
                                                                                                        dx.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // After the items, every flagged, unreleased, unpaid
                                                                // guest at the table is marked paid. The table is
                                                                // marked fully paid when Count equals temp.
                                                                var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chk_Table.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();

                                                                if (objGuestDetails != null)
                                                                {
                                                                    foreach (var GuestDetails in objGuestDetails)
                                                                    {
                                                                        GuestDetails.IsPaid = true;
                                                                        dx.SaveChanges();
                                                                    }
                                                                    if (Count == temp)
                                                                    {
                                                                        chk_Table.IsFullPaid = true;
                                                                        dx.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }

                                                    else
                                                    {

                                                        // Guest split: only guests flagged IsPaid in the
                                                        // request are marked paid. In the settling payment
                                                        // the table is then marked fully paid without
                                                        // comparing Count and temp.
                                                        if (invoiceDetailRequest.IsSplitByGuest) // GUEST SPLIT
                                                        {
                                                            if (invoiceDetailRequest.GuestDetails != null)
                                                            {
                                                                // Partial payment: paid guests are marked, and the
                                                                // table stays open.
                                                                if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount) // FIRST PAYMENT
                                                                {
                                                                    foreach (GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                                                    {
                                                                        if (objGuestData.IsPaid)
                                                                        {
                                                                            var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chk_Table.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();

                                                                            if (objGuestDetails != null)
                                                                            {
                                                                                objGuestDetails.IsPaid = true;
                                                                                dx.SaveChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Settling payment: the listed paid guests are
                                                                    // marked first.
                                                                    foreach (GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                                                    {
                                                                        if (objGuestData.IsPaid)
                                                                        {
                                                                            var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chk_Table.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();

                                                                            if (objGuestDetails != null)
                                                                            {
                                                                                objGuestDetails.IsPaid = true;
                                                                                dx.SaveChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                    // Set whether or not any guest row matched.
                                                                    chk_Table.IsFullPaid = true;
                                                                    dx.SaveChanges();
                                                                }
                                                            }
                                                        }
                                                    }


                                                }
                                                else
                                                {
                                                    // No table with this id that is not deleted:
                                                    // RecordNotFound is returned, which also skips
                                                    // Commit.
                                                    objResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", Culture);
                                                    objResponse.Status = GenericHandler.GetResourceValue("Failed", Culture);
                                                    objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    return objResponse;
                                                }
                                            }

                                            // General table block, run for every table order,
                                            // including the pay-for-item ones handled above. It
                                            // repeats the same case split on the table, looked up
                                            // again by TableId, with objinvoice.Id pointing at the
                                            // invoice chosen earlier.
                                            TableDetails chkTable = dx.TableDetails.Where(x => x.Id == invoiceDetailRequest.TableId && x.IsDeleted == false).FirstOrDefault();

                                            if (chkTable != null)
                                            {
                                                // The same fully-paid rejection, with the same
                                                // skipped Commit, as in the pay-for-item block.
                                                if (chkTable.IsFullPaid)
                                                {
                                                    objResponse.Message = GenericHandler.GetResourceValue("PaymentCompleted", Culture);
                                                    objResponse.Status = GenericHandler.GetResourceValue("Failed", Culture);
                                                    objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    return objResponse;
                                                }

                                                // The same three cases as before: no split, item
                                                // split, guest split.
                                                if (!invoiceDetailRequest.IsSplitByGuest) // GUEST NOT SPLIT
                                                {
                                                    if (!invoiceDetailRequest.IsSplitByItem) //ITEM NOT SPLIT
                                                    {
                                                        // A partial payment without splits marks only the
                                                        // request's paid guests.
                                                        if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount) // FIRST PAYMENT
                                                        {
                                                            if (invoiceDetailRequest.GuestDetails != null)
                                                            {
                                                                foreach (GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                                                {
                                                                    if (objGuestData.IsPaid)
                                                                    {
                                                                        // The guest must match this table, be flagged, not
                                                                        // released, and have the request's id.
                                                                        var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();

                                                                        if (objGuestDetails != null)
                                                                        {
                                                                            objGuestDetails.IsPaid = true;
                                                                            dx.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Settling payment without splits: all remaining
                                                            // guests are marked paid, and the table is marked
                                                            // fully paid without condition. The pay-for-item
                                                            // path additionally requires Count to equal temp.
                                                            var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();

                                                            if (objGuestDetails != null)
                                                            {
                                                                foreach (var GuestDetails in objGuestDetails)
                                                                {
                                                                    GuestDetails.IsPaid = true;
                                                                    dx.SaveChanges();
                                                                }
                                                                chkTable.IsFullPaid = true;
                                                                dx.SaveChanges();
                                                            }
                                                        }
                                                    }

                                                    // Item split, partial payment, for all table orders:
                                                    // lines are matched to split entries by ItemId, as
                                                    // in the pay-for-item partial branch.
                                                    if (invoiceDetailRequest.IsSplitByItem) // ITEM SPLIT
                                                    {
                                                        if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount) // FIRST PAYMENT
                                                        {
                                                            if (invoiceDetailRequest.Items != null) // ITEM DETAILS
                                                            {
                                                                if (invoiceDetailRequest.Items != null && invoiceDetailRequest.Items.Count > 0)
                                                                {
                                                                    foreach (var invoice in invoiceDetailRequest.Items)
                                                                    {
                                                                        // Only lines that already exist on objinvoice are
                                                                        // rewritten. Items that have no line are skipped.
                                                                        MobileItemsDetails objitemdetails = dx.MobileItemsDetails.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == invoice.ItemId).FirstOrDefault();

                                                                        if (objitemdetails != null)
                                                                        {
                                                                            objitemdetails.InvoiceId = objinvoice.Id;

                                                                            objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                            objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;

                                                                            objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;

                                                                            objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;

                                                                            objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                                            objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                                            objitemdetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;

                                                                            objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;

                                                                            objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;

                                                                            objitemdetails.IsActive = true;

                                                                            objitemdetails.CreatedDate = DateTime.Now;

                                                                            objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);

                                                                            objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;

                                                                            objitemdetails.IsRefunded = invoice.IsRefunded;

                                                                            // IsSplitItemPayment is true whenever the request
                                                                            // carries any split entries.
                                                                            if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                            {
                                                                                objitemdetails.IsSplitItemPayment = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                objitemdetails.IsSplitItemPayment = false;
                                                                            }
                                                                            dx.SaveChanges();

                                                                            if (objitemdetails.ItemId > 0)
                                                                            {
                                                                                if (string.IsNullOrEmpty(PaidItemList))
                                                                                {
                                                                                    PaidItemList = PaidItemList + Convert.ToString(objitemdetails.ItemId);
                                                                                }
                                                                                else
                                                                                {
                                                                                    PaidItemList = PaidItemList + "," + Convert.ToString(objitemdetails.ItemId);
                                                                                }
                                                                            }

                                                                            // Adds the line amount, with null counted as 0, to
                                                                            // TotalAmount.
                                                                            TotalAmount = TotalAmount + Convert.ToDouble(objitemdetails.Amount);

                                                                            if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                            {
                                                                                var SplitItemsInvoice = dx.MobileItemsDetails.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();

                                                                                foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                {
                                                                                    // ItemId match. The break takes only the first
                                                                                    // matching entry.
                                                                                    if (splitInvoice.ItemId == SplitItemsInvoice.ItemId)
                                                                                    {
                                                                                        objsplitItemDetails.ItemID = SplitItemsInvoice.ItemId;
                                                                                        objsplitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                        objsplitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                        objsplitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                        objsplitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                        objsplitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                        objsplitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                        objsplitItemDetails.InvoiceId = SplitItemsInvoice.InvoiceId;
                                                                                        objsplitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                        objsplitItemDetails.IsInventoryItem = SplitItemsInvoice.IsInventoryItem;
                                                                                        objsplitItemDetails.InventoryID = SplitItemsInvoice.InventoryID;
                                                                                        // The split starts unrefunded, with its paid
                                                                                        // quantity fully available for refund.
                                                                                        objsplitItemDetails.IsRefunded = false;
                                                                                        objsplitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                        objsplitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                        dx.MobileItemSplitDetails.Add(objsplitItemDetails);
                                                                                        dx.SaveChanges();

                                                                                        splitInvoice.ItemID = SplitItemsInvoice.ItemId;
                                                                                        splitInvoice.SplitID = objsplitItemDetails.SplitID;

                                                                                        // Example: a line Amount of 12 and a split Amount of
                                                                                        // 4 give LeftAmountAfterSplit 8. A line with no
                                                                                        // Amount gives 0.
                                                                                        splitInvoice.LeftQuantityAfterSplit = SplitItemsInvoice.Quantity.HasValue != false ? (SplitItemsInvoice.Quantity - splitInvoice.Quantity).GetValueOrDefault() : 0;
                                                                                        splitInvoice.LeftAmountAfterSplit = SplitItemsInvoice.Amount.HasValue != false ? (SplitItemsInvoice.Amount - splitInvoice.Amount).GetValueOrDefault() : 0;
                                                                                        splitInvoice.RemainingItemDiscount = SplitItemsInvoice.Discount.HasValue != false ? (Convert.ToDouble(SplitItemsInvoice.Discount) - splitInvoice.Discount).GetValueOrDefault() : 0;
                                                                                        splitInvoice.RemainingItemTaxAmount = SplitItemsInvoice.ItemTaxAmount.HasValue != false ? (SplitItemsInvoice.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault() : 0;
                                                                                        splitInvoice.RemainingItemODAmount = SplitItemsInvoice.ItemODAmount.HasValue != false ? (SplitItemsInvoice.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault() : 0;
                                                                                        // The request item gets the remaining quantity. If
                                                                                        // that is 0, the fallback subtracts the same two
                                                                                        // values again.
                                                                                        invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : (SplitItemsInvoice.Quantity - splitInvoice.Quantity).GetValueOrDefault();
                                                                                        // The split's paid amount, with null counted as 0,
                                                                                        // adds to PaidSubtotalAmount.
                                                                                        objResponseData.PaidSubtotalAmount = objResponseData.PaidSubtotalAmount + objsplitItemDetails.PaidAmount.GetValueOrDefault();

                                                                                        if (splitInvoice.SplitID > 0)
                                                                                        {
                                                                                            if (string.IsNullOrEmpty(PaidSplitItemList))
                                                                                            {
                                                                                                PaidSplitItemList = PaidSplitItemList + Convert.ToString(splitInvoice.SplitID);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                PaidSplitItemList = PaidSplitItemList + "," + Convert.ToString(splitInvoice.SplitID);
                                                                                            }
                                                                                        }
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Modifier, discount and tax rows are updated only
                                                                            // when they are already stored, matched as in the
                                                                            // earlier branches.
                                                                            if (invoice.Modifiers != null)
                                                                            {
                                                                                foreach (var item in invoice.Modifiers)
                                                                                {
                                                                                    var objMobileItemModifier = dx.MobileItemModifier.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();

                                                                                    if (objMobileItemModifier != null)
                                                                                    {
                                                                                        objMobileItemModifier.ModifierID = item.ModifierID;
                                                                                        objMobileItemModifier.Price = item.Price;
                                                                                        objMobileItemModifier.Modifier = item.Modifier;
                                                                                        objMobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                        objMobileItemModifier.Quantity = item.Quantity;

                                                                                        objMobileItemModifier.InvoiceId = objinvoice.Id;
                                                                                        dx.SaveChanges();
                                                                                    }
                                                                                }
                                                                            }

                                                                            if (invoice.ItemDiscounts != null)
                                                                            {
                                                                                foreach (var item in invoice.ItemDiscounts)
                                                                                {
                                                                                    var objMobileItemDiscount = dx.MobileItemDiscount.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();

                                                                                    if (objMobileItemDiscount != null)
                                                                                    {
                                                                                        objMobileItemDiscount.Discount = item.Discount;
                                                                                        objMobileItemDiscount.Price = item.Price;
                                                                                        objMobileItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                        objMobileItemDiscount.InvoiceId = objinvoice.Id;
                                                                                        objMobileItemDiscount.amount = item.Amount;
                                                                                        objMobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                        objMobileItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                        dx.SaveChanges();
                                                                                    }
                                                                                }
                                                                            }

                                                                            if (invoice.ItemTax != null)
                                                                            {
                                                                                foreach (var item in invoice.ItemTax)
                                                                                {
                                                                                    var objMobileItemTaxInvoice = dx.MobileItemTaxInvoice.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();

                                                                                    if (objMobileItemTaxInvoice != null)
                                                                                    {
                                                                                        objMobileItemTaxInvoice.TaxId = item.TaxId;
                                                                                        objMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                                        objMobileItemTaxInvoice.TaxValue = item.TaxValue;
                                                                                        objMobileItemTaxInvoice.ItemId = objitemdetails.ItemId;
                                                                                        objMobileItemTaxInvoice.IsActive = true;
                                                                                        objMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                                        objMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                                        dx.SaveChanges();
                                                                                    }
                                                                                }
                                                                            }

                                                                            if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                            {
                                                                                foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                {
                                                                                    // The split row is found by this item's id, the
                                                                                    // entry's name and the SplitID of the most recently
                                                                                    // saved split row.
                                                                                    var objMobileItemSplitDetails = dx.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == objsplitItemDetails.SplitID).FirstOrDefault();
                                                                                    if (splitInvoice != null)
                                                                                    {
                                                                                        splitInvoice.ItemID = invoice.ItemId;
                                                                                        splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                        splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;

                                                                                        splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;

                                                                                        splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;

                                                                                        splitInvoice.LeftQuantityAfterRefund = Convert.ToInt32(invoice.Quantity);

                                                                                        splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;

                                                                                        splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;

                                                                                        splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;

                                                                                        splitInvoice.Discount = Convert.ToDouble(splitInvoice.Discount);

                                                                                        splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;

                                                                                        splitInvoice.IsRefunded = false;

                                                                                        // Child rows are added only for a split row that
                                                                                        // exists.
                                                                                        if (objMobileItemSplitDetails != null)
                                                                                        {
                                                                                            if (splitInvoice.Modifiers != null)
                                                                                            {
                                                                                                foreach (var item in splitInvoice.Modifiers)
                                                                                                {
                                                                                                    MobileSplitItemModifier objSplitMobileItemModifier = new MobileSplitItemModifier();
                                                                                                    objSplitMobileItemModifier.ModifierID = item.ModifierID;
                                                                                                    objSplitMobileItemModifier.Price = item.Price;
                                                                                                    objSplitMobileItemModifier.Modifier = item.Modifier;
                                                                                                    objSplitMobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                    objSplitMobileItemModifier.Quantity = item.Quantity;

                                                                                                    objSplitMobileItemModifier.InvoiceId = objinvoice.Id;
                                                                                                    objSplitMobileItemModifier.SplitID = objMobileItemSplitDetails.SplitID;

                                                                                                    dx.MobileSplitItemModifier.Add(objSplitMobileItemModifier);
                                                                                                    dx.SaveChanges();
                                                                                                }
                                                                                            }

                                                                                            if (splitInvoice.ItemDiscounts != null)
                                                                                            {
                                                                                                foreach (var item in splitInvoice.ItemDiscounts)
                                                                                                {
                                                                                                    MobileSplitItemDiscount objSplitMobileItemDiscounts = new MobileSplitItemDiscount();

                                                                                                    objSplitMobileItemDiscounts.Discount = item.Discount;
                                                                                                    objSplitMobileItemDiscounts.Price = item.Price;
                                                                                                    objSplitMobileItemDiscounts.ItemID = objitemdetails.ItemId;
                                                                                                    objSplitMobileItemDiscounts.InvoiceId = objinvoice.Id;
                                                                                                    objSplitMobileItemDiscounts.Amount = item.Amount;
                                                                                                    objSplitMobileItemDiscounts.dollarOrPercent = item.DollarOrPercent;
                                                                                                    objSplitMobileItemDiscounts.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                    dx.MobileSplitItemDiscount.Add(objSplitMobileItemDiscounts);
                                                                                                    dx.SaveChanges();
                                                                                                }
                                                                                            }

                                                                                            if (splitInvoice.ItemTax != null)
                                                                                            {
                                                                                                foreach (var item in splitInvoice.ItemTax)
                                                                                                {
                                                                                                    MobileSplitItemTaxInvoice objSplitMobileItemTaxInvoice = new MobileSplitItemTaxInvoice();
                                                                                                    objSplitMobileItemTaxInvoice.TaxID = item.TaxId;
                                                                                                    objSplitMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                                                    objSplitMobileItemTaxInvoice.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                    objSplitMobileItemTaxInvoice.ItemId = objitemdetails.ItemId;
                                                                                                    objSplitMobileItemTaxInvoice.IsActive = true;
                                                                                                    objSplitMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                                                    objSplitMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                                                    objSplitMobileItemTaxInvoice.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                    dx.MobileSplitItemTaxInvoice.Add(objSplitMobileItemTaxInvoice);
                                                                                                    dx.SaveChanges();
                                                                                                }
                                                                                            }

                                                                                            // Order-level split discounts are keyed to the split
                                                                                            // and the current item.
                                                                                            if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                                            {
                                                                                                foreach (var items in invoiceDetailRequest.SplitOrderDiscounts)
                                                                                                {
                                                                                                    MobileSplitOrderDiscount objSplitMobileOrderDiscount;
                                                                                                    objSplitMobileOrderDiscount = new MobileSplitOrderDiscount();

                                                                                                    objSplitMobileOrderDiscount.Discount = items.Discount;
                                                                                                    objSplitMobileOrderDiscount.Price = items.Price;
                                                                                                    objSplitMobileOrderDiscount.InvoiceId = objinvoice.Id;
                                                                                                    objSplitMobileOrderDiscount.amount = items.Amount;
                                                                                                    objSplitMobileOrderDiscount.dollarOrPercent = items.DollarOrPercent;
                                                                                                    objSplitMobileOrderDiscount.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                    objSplitMobileOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                    dx.MobileSplitOrderDiscount.Add(objSplitMobileOrderDiscount);
                                                                                                    dx.SaveChanges();
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Item split, settling payment: like the branch
                                                            // above, but matched by ItemName, with
                                                            // IsSplitItemPayment left unchanged and the paid OD
                                                            // and tax shares copied to the request item.
                                                            if (invoiceDetailRequest.Items != null) // ITEM DETAILS
                                                            {
                                                                if (invoiceDetailRequest.Items != null && invoiceDetailRequest.Items.Count > 0)
                                                                {
                                                                    foreach (var invoice in invoiceDetailRequest.Items)
                                                                    {
                                                                        // Existing lines are found by invoice and item, and
                                                                        // missing ones are skipped.
                                                                        MobileItemsDetails objitemdetails = dx.MobileItemsDetails.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == invoice.ItemId).FirstOrDefault();

                                                                        if (objitemdetails != null)
                                                                        {
                                                                            objitemdetails.InvoiceId = objinvoice.Id;

                                                                            objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                            objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;

                                                                            objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;

                                                                            objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;

                                                                            objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                                            objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                                            objitemdetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;

                                                                            objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;

                                                                            objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;

                                                                            objitemdetails.IsActive = true;

                                                                            objitemdetails.CreatedDate = DateTime.Now;

                                                                            objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);

                                                                            objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;

                                                                            objitemdetails.IsRefunded = invoice.IsRefunded;

                                                                            // Saved before the line is read back for the split
                                                                            // step.
                                                                            dx.SaveChanges();

                                                                            if (objitemdetails.ItemId > 0)
                                                                            {
                                                                                if (string.IsNullOrEmpty(PaidItemList))
                                                                                {
                                                                                    PaidItemList = PaidItemList + Convert.ToString(objitemdetails.ItemId);
                                                                                }
                                                                                else
                                                                                {
                                                                                    PaidItemList = PaidItemList + "," + Convert.ToString(objitemdetails.ItemId);
                                                                                }
                                                                            }

                                                                            // Accumulates line amounts for the remaining-amount
                                                                            // figure.
                                                                            TotalAmount = TotalAmount + Convert.ToDouble(objitemdetails.Amount);

                                                                            if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                            {
                                                                                var SplitItemsInvoice = dx.MobileItemsDetails.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();

                                                                                foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                {
                                                                                    // Name match. The first entry with the same ItemName
                                                                                    // is used, and the loop breaks.
                                                                                    if (splitInvoice.ItemName == SplitItemsInvoice.ItemName)
                                                                                    {
                                                                                        objsplitItemDetails.ItemID = SplitItemsInvoice.ItemId;
                                                                                        objsplitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                        objsplitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                        objsplitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                        objsplitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                        objsplitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                        objsplitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                        objsplitItemDetails.InvoiceId = SplitItemsInvoice.InvoiceId;
                                                                                        objsplitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                        objsplitItemDetails.IsInventoryItem = SplitItemsInvoice.IsInventoryItem;
                                                                                        objsplitItemDetails.InventoryID = SplitItemsInvoice.InventoryID;
                                                                                        objsplitItemDetails.IsRefunded = false;
                                                                                        objsplitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                        objsplitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                        dx.MobileItemSplitDetails.Add(objsplitItemDetails);
                                                                                        dx.SaveChanges();

                                                                                        splitInvoice.ItemID = SplitItemsInvoice.ItemId;
                                                                                        splitInvoice.SplitID = objsplitItemDetails.SplitID;

                                                                                        // Remaining quantity, amount, discount, tax and OD
                                                                                        // amount are each the line value minus the split
                                                                                        // share, or 0 when the line value is null.
                                                                                        splitInvoice.LeftQuantityAfterSplit = SplitItemsInvoice.Quantity.HasValue != false ? (SplitItemsInvoice.Quantity - splitInvoice.Quantity).GetValueOrDefault() : 0;
                                                                                        splitInvoice.LeftAmountAfterSplit = SplitItemsInvoice.Amount.HasValue != false ? (SplitItemsInvoice.Amount - splitInvoice.Amount).GetValueOrDefault() : 0;
                                                                                        splitInvoice.RemainingItemDiscount = SplitItemsInvoice.Discount.HasValue != false ? (Convert.ToDouble(SplitItemsInvoice.Discount) - splitInvoice.Discount).GetValueOrDefault() : 0;
                                                                                        splitInvoice.RemainingItemTaxAmount = SplitItemsInvoice.ItemTaxAmount.HasValue != false ? (SplitItemsInvoice.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault() : 0;
                                                                                        splitInvoice.RemainingItemODAmount = SplitItemsInvoice.ItemODAmount.HasValue != false ? (SplitItemsInvoice.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault() : 0;
                                                                                        // A line fully covered by the split reports its
                                                                                        // whole quantity rather than 0.
                                                                                        invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : SplitItemsInvoice.Quantity.GetValueOrDefault();
                                                                                        invoice.PaidItemODAmount = objsplitItemDetails.PaidItemODAmount;
                                                                                        invoice.PaidItemTaxAmount = objsplitItemDetails.PaidItemTaxAmount;
                                                                                        // The split's paid amount adds to the paid subtotal.
                                                                                        objResponseData.PaidSubtotalAmount = objResponseData.PaidSubtotalAmount + objsplitItemDetails.PaidAmount.GetValueOrDefault();

                                                                                        if (splitInvoice.SplitID > 0)
                                                                                        {
                                                                                            if (string.IsNullOrEmpty(PaidSplitItemList))
                                                                                            {
                                                                                                PaidSplitItemList = PaidSplitItemList + Convert.ToString(splitInvoice.SplitID);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                PaidSplitItemList = PaidSplitItemList + "," + Convert.ToString(splitInvoice.SplitID);
                                                                                            }
                                                                                        }
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Stored modifier rows matched by name take the
                                                                            // request's values.
                                                                            if (invoice.Modifiers != null)
                                                                            {
                                                                                foreach (var item in invoice.Modifiers)
                                                                                {
                                                                                    var objMobileItemModifier = dx.MobileItemModifier.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();

                                                                                    if (objMobileItemModifier != null)
                                                                                    {
                                                                                        objMobileItemModifier.ModifierID = item.ModifierID;
                                                                                        objMobileItemModifier.Price = item.Price;
                                                                                        objMobileItemModifier.Modifier = item.Modifier;
                                                                                        objMobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                        objMobileItemModifier.Quantity = item.Quantity;

                                                                                        objMobileItemModifier.InvoiceId = objinvoice.Id;
                                                                                        dx.SaveChanges();
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Discount rows are matched by their stored Discount
                                                                            // value.
                                                                            if (invoice.ItemDiscounts != null)
                                                                            {
                                                                                foreach (var item in invoice.ItemDiscounts)
                                                                                {
                                                                                    var objMobileItemDiscount = dx.MobileItemDiscount.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();

                                                                                    if (objMobileItemDiscount != null)
                                                                                    {
                                                                                        objMobileItemDiscount.Discount = item.Discount;
                                                                                        objMobileItemDiscount.Price = item.Price;
                                                                                        objMobileItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                        objMobileItemDiscount.InvoiceId = objinvoice.Id;
                                                                                        objMobileItemDiscount.amount = item.Amount;
                                                                                        objMobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                        objMobileItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                        dx.SaveChanges();
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Tax rows are matched by TaxId.
                                                                            if (invoice.ItemTax != null)
                                                                            {
                                                                                foreach (var item in invoice.ItemTax)
                                                                                {
                                                                                    var objMobileItemTaxInvoice = dx.MobileItemTaxInvoice.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();

                                                                                    if (objMobileItemTaxInvoice != null)
                                                                                    {
                                                                                        objMobileItemTaxInvoice.TaxId = item.TaxId;
                                                                                        objMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                                        objMobileItemTaxInvoice.TaxValue = item.TaxValue;
                                                                                        objMobileItemTaxInvoice.ItemId = objitemdetails.ItemId;
                                                                                        objMobileItemTaxInvoice.IsActive = true;
                                                                                        objMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                                        objMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                                        dx.SaveChanges();
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Child rows for each split entry go under the last
                                                                            // saved SplitID when the split row is found.
                                                                            if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                            {
                                                                                foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                {
                                                                                    var objMobileItemSplitDetails = dx.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == objsplitItemDetails.SplitID).FirstOrDefault();
                                                                                    if (splitInvoice != null)
                                                                                    {
                                                                                        splitInvoice.ItemID = invoice.ItemId;
                                                                                        splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                        splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;

                                                                                        splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;

                                                                                        splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;

                                                                                        splitInvoice.LeftQuantityAfterRefund = Convert.ToInt32(invoice.Quantity);

                                                                                        splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;

                                                                                        splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;

                                                                                        splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;

                                                                                        splitInvoice.Discount = Convert.ToDouble(splitInvoice.Discount);

                                                                                        splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;

                                                                                        splitInvoice.IsRefunded = false;

                                                                                        if (objMobileItemSplitDetails != null)
                                                                                        {
                                                                                            if (splitInvoice.Modifiers != null)
                                                                                            {
                                                                                                foreach (var item in splitInvoice.Modifiers)
                                                                                                {
                                                                                                    MobileSplitItemModifier objSplitMobileItemModifier = new MobileSplitItemModifier();
                                                                                                    objSplitMobileItemModifier.ModifierID = item.ModifierID;
                                                                                                    objSplitMobileItemModifier.Price = item.Price;
                                                                                                    objSplitMobileItemModifier.Modifier = item.Modifier;
                                                                                                    objSplitMobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                    objSplitMobileItemModifier.Quantity = item.Quantity;

                                                                                                    objSplitMobileItemModifier.InvoiceId = objinvoice.Id;
                                                                                                    objSplitMobileItemModifier.SplitID = objMobileItemSplitDetails.SplitID;

                                                                                                    dx.MobileSplitItemModifier.Add(objSplitMobileItemModifier);
                                                                                                    dx.SaveChanges();
                                                                                                }
                                                                                            }

                                                                                            if (splitInvoice.ItemDiscounts != null)
                                                                                            {
                                                                                                foreach (var item in splitInvoice.ItemDiscounts)
                                                                                                {
                                                                                                    MobileSplitItemDiscount objSplitMobileItemDiscounts = new MobileSplitItemDiscount();

                                                                                                    objSplitMobileItemDiscounts.Discount = item.Discount;
                                                                                                    objSplitMobileItemDiscounts.Price = item.Price;
                                                                                                    objSplitMobileItemDiscounts.ItemID = objitemdetails.ItemId;
                                                                                                    objSplitMobileItemDiscounts.InvoiceId = objinvoice.Id;
                                                                                                    objSplitMobileItemDiscounts.Amount = item.Amount;
                                                                                                    objSplitMobileItemDiscounts.dollarOrPercent = item.DollarOrPercent;
                                                                                                    objSplitMobileItemDiscounts.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                    dx.MobileSplitItemDiscount.Add(objSplitMobileItemDiscounts);
                                                                                                    dx.SaveChanges();
                                                                                                }
                                                                                            }

                                                                                            if (splitInvoice.ItemTax != null)
                                                                                            {
                                                                                                foreach (var item in splitInvoice.ItemTax)
                                                                                                {
                                                                                                    MobileSplitItemTaxInvoice objSplitMobileItemTaxInvoice = new MobileSplitItemTaxInvoice();
                                                                                                    objSplitMobileItemTaxInvoice.TaxID = item.TaxId;
                                                                                                    objSplitMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                                                    objSplitMobileItemTaxInvoice.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                    objSplitMobileItemTaxInvoice.ItemId = objitemdetails.ItemId;
                                                                                                    objSplitMobileItemTaxInvoice.IsActive = true;
                                                                                                    objSplitMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                                                    objSplitMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                                                    objSplitMobileItemTaxInvoice.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                    dx.MobileSplitItemTaxInvoice.Add(objSplitMobileItemTaxInvoice);
                                                                                                    dx.SaveChanges();
                                                                                                }
                                                                                            }

                                                                                            // Order-level split discounts are written per found
                                                                                            // split entry and item.
                                                                                            if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                                            {
                                                                                                foreach (var items in invoiceDetailRequest.SplitOrderDiscounts)
                                                                                                {
                                                                                                    MobileSplitOrderDiscount objSplitMobileOrderDiscount;
                                                                                                    objSplitMobileOrderDiscount = new MobileSplitOrderDiscount();

                                                                                                    objSplitMobileOrderDiscount.Discount = items.Discount;
                                                                                                    objSplitMobileOrderDiscount.Price = items.Price;
                                                                                                    objSplitMobileOrderDiscount.InvoiceId = objinvoice.Id;
                                                                                                    objSplitMobileOrderDiscount.amount = items.Amount;
                                                                                                    objSplitMobileOrderDiscount.dollarOrPercent = items.DollarOrPercent;
                                                                                                    objSplitMobileOrderDiscount.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                                    objSplitMobileOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                    dx.MobileSplitOrderDiscount.Add(objSplitMobileOrderDiscount);
                                                                                                    dx.SaveChanges();
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // After the items, all remaining guests are marked
                                                            // paid, and the table is marked fully paid.
                                                            var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();

                                                            if (objGuestDetails != null)
                                                            {
                                                                foreach (var GuestDetails in objGuestDetails)
                                                                {
                                                                    GuestDetails.IsPaid = true;
                                                                    dx.SaveChanges();
                                                                }
                                                                chkTable.IsFullPaid = true;
                                                                dx.SaveChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Guest split for all table orders: as in the
                                                    // pay-for-item block, a partial payment marks the
                                                    // listed paid guests, and the settling payment also
                                                    // marks the table fully paid.
                                                    if (invoiceDetailRequest.IsSplitByGuest) // GUEST SPLIT
                                                    {
                                                        if (invoiceDetailRequest.GuestDetails != null)
                                                        {
                                                            if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount) // FIRST PAYMENT
                                                            {
                                                                foreach (GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                                                {
                                                                    if (objGuestData.IsPaid)
                                                                    {
                                                                        var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();

                                                                        if (objGuestDetails != null)
                                                                        {
                                                                            objGuestDetails.IsPaid = true;
                                                                            dx.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                foreach (GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                                                {
                                                                    if (objGuestData.IsPaid)
                                                                    {
                                                                        var objGuestDetails = dx.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();

                                                                        if (objGuestDetails != null)
                                                                        {
                                                                            objGuestDetails.IsPaid = true;
                                                                            dx.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                                chkTable.IsFullPaid = true;
                                                                dx.SaveChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Table not found: RecordNotFound is returned before
                                                // Commit.
                                                objResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", Culture);
                                                objResponse.Status = GenericHandler.GetResourceValue("Failed", Culture);
                                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                return objResponse;
                                            }
                                        }
                                        else
                                        {
                                                // Non-table orders: each request item is inserted as
                                                // a new line and taken out of stock, and its
                                                // modifiers, discounts, taxes and split rows are
                                                // inserted. Nothing in this branch updates rows in
                                                // place.
                                                if (invoiceDetailRequest.Items != null)
                                                {
                                                    foreach (var invoice in invoiceDetailRequest.Items)
                                                    {
                                                        // The same itemDetails object is refilled and added
                                                        // on each pass. After SaveChanges, its ItemId is
                                                        // what the modifier, discount, tax and split rows
                                                        // below use.
                                                        itemDetails.InvoiceId = objinvoice.Id;

                                                        // The request's ItemId is stored as InventoryID,
                                                        // which is the key used for the stock change below.
                                                        itemDetails.InventoryID = invoice.ItemId;
                                                        itemDetails.IsInventoryItem = invoice.IsInventoryItem;
                                                        itemDetails.Category = invoice.Category == null ? string.Empty : invoice.Category;

                                                        itemDetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;

                                                        itemDetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                        itemDetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;

                                                        itemDetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;

                                                        itemDetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;

                                                        itemDetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;

                                                        itemDetails.IsActive = true;

                                                        itemDetails.CreatedDate = DateTime.Now;

                                                        itemDetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);

                                                        itemDetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;

                                                        itemDetails.IsRefunded = false;
                                                        // IsSplitItemPayment comes from the request item
                                                        // here, while the table branches derive it from
                                                        // SplitItems.
                                                        itemDetails.IsSplitItemPayment = invoice.IsSplitItemPayment;
                                                        dx.MobileItemsDetails.Add(itemDetails);

                                                        dx.SaveChanges();

                                                        //Code for stock management

                                                        if ((itemDetails.IsInventoryItem && itemDetails.InventoryID > 0) && (itemDetails.ItemName).ToLower() != "gift card") // If gift card in reserves there is no need to revert stock
                                                        {
                                                            // Inventory items with a positive InventoryID and a
                                                            // name other than "gift card", in any case, lose
                                                            // their quantity from stock. For example, 2 units of
                                                            // item 40 take 2 off item 40's stock. The reorder
                                                            // level is checked immediately afterwards for the
                                                            // owner-level account.
                                                            blQuantitymanage.MinusInventoryItemStock(Convert.ToInt32(itemDetails.InventoryID), itemDetails.Quantity.GetValueOrDefault(), itemDetails.ItemId, "MobileItemsDetails", dx);
                                                            objDLDetails.ChkInventoryReorderQuantityLevel(itemDetails.InventoryID.GetValueOrDefault(), UserID, dx);
                                                        }





                                                        // Only positive ids join PaidItemList, for example
                                                        // "55,56" for two lines.
                                                        if (itemDetails.ItemId > 0)
                                                        {
                                                            if (string.IsNullOrEmpty(PaidItemList))
                                                            {
                                                                PaidItemList = PaidItemList + Convert.ToString(itemDetails.ItemId);
                                                            }
                                                            else
                                                            {
                                                                PaidItemList = PaidItemList + "," + Convert.ToString(itemDetails.ItemId);
                                                            }
                                                        }

                                                        // The line amount, with null counted as 0, adds to
                                                        // TotalAmount.
                                                        TotalAmount = TotalAmount + Convert.ToDouble(itemDetails.Amount);

                                                        // SplitItems is checked only for null here, so an
                                                        // empty list simply loops zero times.
                                                        if (invoiceDetailRequest.SplitItems != null)
                                                        {
                                                            var SplitItemsInvoice = dx.MobileItemsDetails.Where(x => x.InvoiceId == objinvoice.Id && x.ItemId == itemDetails.ItemId).FirstOrDefault();

                                                            foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                            {
                                                                // Name match, first entry only. This branch also
                                                                // copies the request's PaidODAmount and
                                                                // PaidTaxAmount onto the split row, and it does not
                                                                // copy InventoryID.
                                                                if (splitInvoice.ItemName == SplitItemsInvoice.ItemName)
                                                                {
                                                                    objsplitItemDetails.ItemID = SplitItemsInvoice.ItemId;
                                                                    objsplitItemDetails.ItemName = splitInvoice.ItemName;
                                                                    objsplitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                    objsplitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                    objsplitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                    objsplitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                    objsplitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                    objsplitItemDetails.InvoiceId = SplitItemsInvoice.InvoiceId;
                                                                    objsplitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                    objsplitItemDetails.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                    objsplitItemDetails.IsRefunded = false;
                                                                    objsplitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                    objsplitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                    objsplitItemDetails.PaidODAmount = invoiceDetailRequest.PaidODAmount;
                                                                    objsplitItemDetails.PaidTaxAmount = invoiceDetailRequest.PaidTaxAmount;

                                                                    dx.MobileItemSplitDetails.Add(objsplitItemDetails);
                                                                    dx.SaveChanges();

                                                                    splitInvoice.ItemID = SplitItemsInvoice.ItemId;
                                                                    splitInvoice.SplitID = objsplitItemDetails.SplitID;

                                                                    splitInvoice.LeftQuantityAfterSplit = SplitItemsInvoice.Quantity.HasValue != false ? (SplitItemsInvoice.Quantity - splitInvoice.Quantity).GetValueOrDefault() : 0;
                                                                    splitInvoice.LeftAmountAfterSplit = SplitItemsInvoice.Amount.HasValue != false ? (SplitItemsInvoice.Amount - splitInvoice.Amount).GetValueOrDefault() : 0;
                                                                    splitInvoice.RemainingItemDiscount = SplitItemsInvoice.Discount.HasValue != false ? (Convert.ToDouble(SplitItemsInvoice.Discount) - splitInvoice.Discount).GetValueOrDefault() : 0;
                                                                    splitInvoice.RemainingItemTaxAmount = SplitItemsInvoice.ItemTaxAmount.HasValue != false ? (SplitItemsInvoice.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault() : 0;
                                                                    splitInvoice.RemainingItemODAmount = SplitItemsInvoice.ItemODAmount.HasValue != false ? (SplitItemsInvoice.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault() : 0;
                                                                    // Remaining quantity for the request item, or the
                                                                    // line's full quantity when nothing remains. For
                                                                    // example, a line of 5 with a split of 2 gives 3.
                                                                    invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : SplitItemsInvoice.Quantity.GetValueOrDefault();
                                                                    invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : SplitItemsInvoice.Quantity.GetValueOrDefault();
                                                                    invoice.PaidItemODAmount = objsplitItemDetails.PaidItemODAmount;
                                                                    invoice.PaidItemTaxAmount = objsplitItemDetails.PaidItemTaxAmount;
                                                                    // The split's paid amount adds to the paid subtotal.
                                                                    objResponseData.PaidSubtotalAmount = objResponseData.PaidSubtotalAmount + objsplitItemDetails.PaidAmount.GetValueOrDefault();

                                                                    if (splitInvoice.SplitID > 0)
                                                                    {
                                                                        if (string.IsNullOrEmpty(PaidSplitItemList))
                                                                        {
                                                                            PaidSplitItemList = PaidSplitItemList + Convert.ToString(splitInvoice.SplitID);
                                                                        }
                                                                        else
                                                                        {
                                                                            PaidSplitItemList = PaidSplitItemList + "," + Convert.ToString(splitInvoice.SplitID);
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        if (invoice.Modifiers != null)
                                                        {
                                                            foreach (var item in invoice.Modifiers)
                                                            {
                                                                // Each modifier is inserted as a new row, with its
                                                                // ModifierGroupID, on the new line's ItemId.
                                                                MobileItemModifier objMobileItemModifier = new MobileItemModifier();
                                                                objMobileItemModifier.ModifierID = item.ModifierID;
                                                                objMobileItemModifier.Price = item.Price;
                                                                objMobileItemModifier.Modifier = item.Modifier;
                                                                objMobileItemModifier.ItemId = itemDetails.ItemId;
                                                                objMobileItemModifier.Quantity = item.Quantity;
                                                                objMobileItemModifier.InvoiceId = objinvoice.Id;

                                                                objMobileItemModifier.ModifierGroupID = item.ModifierGroupID;
                                                                dx.MobileItemModifier.Add(objMobileItemModifier);
                                                                dx.SaveChanges();

                                                                //Code for stock management
                                                                if (objMobileItemModifier != null)
                                                                {
                                                                    // After saving, stock is reduced by the modifier's
                                                                    // quantity using the new row's ID, and the
                                                                    // modifier's reorder level is checked for the
                                                                    // owner-level account. This is the reverse of
                                                                    // AddModiferStock in the open-order cleanup.
                                                                    blQuantitymanage.MinusModifierStock(Convert.ToInt32(objMobileItemModifier.ModifierID), objMobileItemModifier.Quantity, objMobileItemModifier.ID, "MobileItemModifier", dx);
                                                                    objDLDetails.ChkModifierReorderQuantityLevel(objMobileItemModifier.ModifierID.GetValueOrDefault(), UserID, dx);
                                                                }
                                                            }
                                                        }

                                                        if (invoice.ItemDiscounts != null)
                                                        {
                                                            foreach (var item in invoice.ItemDiscounts)
                                                            {
                                                                MobileItemDiscount objMobileItemDiscount = new MobileItemDiscount();
                                                                objMobileItemDiscount.Discount = item.Discount;
                                                                objMobileItemDiscount.Price = item.Price;
                                                                objMobileItemDiscount.ItemId = itemDetails.ItemId;
                                                                objMobileItemDiscount.InvoiceId = objinvoice.Id;
                                                                objMobileItemDiscount.amount = item.Amount;
                                                                objMobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                objMobileItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                // DiscountID comes from the request's ID when that
                                                                // is non-zero, otherwise from its DiscountID. For
                                                                // example, ID 0 with DiscountID 9 stores 9.
                                                                if (item.ID != 0)
                                                                {
                                                                    objMobileItemDiscount.DiscountID = item.ID;
                                                                }

                                                                else
                                                                {
                                                                    objMobileItemDiscount.DiscountID = item.DiscountID;
                                                                }

                                                                dx.MobileItemDiscount.Add(objMobileItemDiscount);
                                                                dx.SaveChanges();
                                                            }
                                                        }

                                                        if (invoice.ItemTax != null)
                                                        {
                                                            foreach (var item in invoice.ItemTax)
                                                            {
                                                                // A tax row is inserted for each tax on the line,
                                                                // with TaxValue converted to double.
                                                                MobileItemTaxInvoice objMobileItemTaxInvoice = new MobileItemTaxInvoice();
                                                                objMobileItemTaxInvoice.TaxId = item.TaxId;
                                                                objMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                objMobileItemTaxInvoice.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                objMobileItemTaxInvoice.ItemId = itemDetails.ItemId;
                                                                objMobileItemTaxInvoice.IsActive = true;
                                                                objMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                objMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                dx.MobileItemTaxInvoice.Add(objMobileItemTaxInvoice);
                                                                dx.SaveChanges();

                                                            }
                                                        }

                                                        // Split child rows are added only when the split row
                                                        // saved above is found by item, name and the last
                                                        // SplitID. Unlike the table branches, the entry is
                                                        // normalized only in that case.
                                                        if (invoiceDetailRequest.SplitItems != null)
                                                        {
                                                            foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                            {
                                                                var objMobileItemSplitDetails = dx.MobileItemSplitDetails.Where(x => x.ItemID == itemDetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == objsplitItemDetails.SplitID).FirstOrDefault();
                                                                if (splitInvoice != null)
                                                                {
                                                                    if (objMobileItemSplitDetails != null)
                                                                    {
                                                                        splitInvoice.ItemID = invoice.ItemId;
                                                                        splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                        splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                        splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;

                                                                        splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;

                                                                        splitInvoice.LeftQuantityAfterRefund = Convert.ToInt32(invoice.Quantity);

                                                                        splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;

                                                                        splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;

                                                                        splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;

                                                                        splitInvoice.Discount = Convert.ToDouble(splitInvoice.Discount);

                                                                        splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;
                                                                        splitInvoice.IsRefunded = false;
                                                                        if (splitInvoice.Modifiers != null)
                                                                        {
                                                                            foreach (var item in splitInvoice.Modifiers)
                                                                            {
                                                                                MobileSplitItemModifier objSplitMobileItemModifier = new MobileSplitItemModifier();
                                                                                objSplitMobileItemModifier.ModifierID = item.ModifierID;
                                                                                objSplitMobileItemModifier.Price = item.Price;
                                                                                objSplitMobileItemModifier.Modifier = item.Modifier;
                                                                                objSplitMobileItemModifier.ItemId = itemDetails.ItemId;
                                                                                objSplitMobileItemModifier.Quantity = item.Quantity;

                                                                                objSplitMobileItemModifier.InvoiceId = objinvoice.Id;
                                                                                objSplitMobileItemModifier.SplitID = objMobileItemSplitDetails.SplitID;

                                                                                dx.MobileSplitItemModifier.Add(objSplitMobileItemModifier);
                                                                                dx.SaveChanges();
                                                                            }

                                                                        }

                                                                        if (splitInvoice.ItemDiscounts != null)
                                                                        {
                                                                            foreach (var item in splitInvoice.ItemDiscounts)
                                                                            {
                                                                                MobileSplitItemDiscount objSplitMobileItemDiscounts = new MobileSplitItemDiscount();
                                                                                objSplitMobileItemDiscounts.Discount = item.Discount;
                                                                                objSplitMobileItemDiscounts.Price = item.Price;
                                                                                objSplitMobileItemDiscounts.ItemID = itemDetails.ItemId;
                                                                                objSplitMobileItemDiscounts.InvoiceId = objinvoice.Id;
                                                                                objSplitMobileItemDiscounts.Amount = item.Amount;
                                                                                objSplitMobileItemDiscounts.dollarOrPercent = item.DollarOrPercent;
                                                                                objSplitMobileItemDiscounts.SplitID = objMobileItemSplitDetails.SplitID;

                                                                                dx.MobileSplitItemDiscount.Add(objSplitMobileItemDiscounts);
                                                                                dx.SaveChanges();
                                                                            }
                                                                        }

                                                                        if (splitInvoice.ItemTax != null)
                                                                        {
                                                                            foreach (var item in splitInvoice.ItemTax)
                                                                            {
                                                                                MobileSplitItemTaxInvoice objSplitMobileItemTaxInvoice = new MobileSplitItemTaxInvoice();
                                                                                objSplitMobileItemTaxInvoice.TaxID = item.TaxId;
                                                                                objSplitMobileItemTaxInvoice.TaxName = item.TaxName;
                                                                                objSplitMobileItemTaxInvoice.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                objSplitMobileItemTaxInvoice.ItemId = itemDetails.ItemId;
                                                                                objSplitMobileItemTaxInvoice.IsActive = true;
                                                                                objSplitMobileItemTaxInvoice.InvoiceId = objinvoice.Id;
                                                                                objSplitMobileItemTaxInvoice.Percentage = item.Percentage;
                                                                                objSplitMobileItemTaxInvoice.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                dx.MobileSplitItemTaxInvoice.Add(objSplitMobileItemTaxInvoice);
                                                                                dx.SaveChanges();
                                                                            }
                                                                        }


                                                                        if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                        {

                                                                            foreach (var items in invoiceDetailRequest.SplitOrderDiscounts)
                                                                            {
                                                                                MobileSplitOrderDiscount objSplitMobileOrderDiscount;
                                                                                objSplitMobileOrderDiscount = new MobileSplitOrderDiscount();

                                                                                objSplitMobileOrderDiscount.Discount = items.Discount;
                                                                                objSplitMobileOrderDiscount.Price = items.Price;
                                                                                objSplitMobileOrderDiscount.InvoiceId = objinvoice.Id;
                                                                                objSplitMobileOrderDiscount.amount = items.Amount;
                                                                                objSplitMobileOrderDiscount.dollarOrPercent = items.DollarOrPercent;
                                                                                objSplitMobileOrderDiscount.SplitID = objMobileItemSplitDetails.SplitID;
                                                                                objSplitMobileOrderDiscount.ItemID = itemDetails.ItemId;
                                                                                dx.MobileSplitOrderDiscount.Add(objSplitMobileOrderDiscount);
                                                                                dx.SaveChanges();
                                                                            }

                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                        }

                                            // Partial payment, when PaidAmount is below
                                            // TotalAmount: the invoice is left Due with
                                            // IsSplitPayment set, and a successful
                                            // MobilePaymentDetail records this part. For example,
                                            // PaidAmount 30 of 90 lands here, while 90 of 90 goes
                                            // to the full branch.
                                            if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount)
                                            {
                                                // objinvoice is tracked by dx, so these invoice
                                                // changes are written by the SaveChanges that stores
                                                // the payment row.
                                                objinvoice.PaymentStatus = MessageLog.Due.ToString();
                                                objinvoice.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                                                objinvoice.TotalAmountPaid = false;
                                                objinvoice.IsSplitPayment = true;
                                                // The deposit's batch reference becomes the
                                                // invoice's TransactionId only when it is not empty.
                                                if (!string.IsNullOrEmpty(BatchId))
                                                {
                                                    objinvoice.TransactionId = BatchId;
                                                }

                                                objPaymentDetail.OrderNumber = invoiceDetailRequest.InvoiceNumber;
                                                // TenderType is stored in lower case.
                                                objPaymentDetail.TenderType = invoiceDetailRequest.TenderType.ToLower();
                                                objPaymentDetail.AmountTender = invoiceDetailRequest.AmountTender;
                                                objPaymentDetail.AmountChanges = invoiceDetailRequest.AmountChanges;
                                                objPaymentDetail.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                                                objPaymentDetail.CreatedDate = DateTime.UtcNow;

                                                if (mrdcUniqueID != 0)
                                                {
                                                    objPaymentDetail.MrdcId = mrdcUniqueID;
                                                }
                                                // The receipt number and the short link tie this
                                                // payment to the receipt prepared earlier.
                                                objPaymentDetail.ReceiptNumber = ReceiptNo;
                                                objPaymentDetail.PaymentStatus = MessageLog.Success.ToString();
                                                // The tip and the payment mode come from the invoice
                                                // row, not from the request.
                                                objPaymentDetail.TipAmount = objinvoice.TipAmount.GetValueOrDefault();
                                                objPaymentDetail.PaymentMode = objinvoice.PaymentMode;
                                                objPaymentDetail.OrderDiscount = Convert.ToDecimal(invoiceDetailRequest.Discount);
                                                objPaymentDetail.TaxAmount = invoiceDetailRequest.TaxAmount;
                                                objPaymentDetail.PayingTaxPerTranscation = invoiceDetailRequest.PayingTaxPerTranscation;
                                                objPaymentDetail.OrderType = invoiceDetailRequest.OrderType;
                                                // These comma lists record which item lines and
                                                // split rows this payment covered. The SplitItemIds
                                                // in the payment list are parsed back further down.
                                                objPaymentDetail.ItemIds = PaidItemList;
                                                objPaymentDetail.SplitItemIds = PaidSplitItemList;
                                                // CreatedOn holds the logged-in user's own id, while
                                                // Parent_UserID holds the owner-level UserID.
                                                objPaymentDetail.CreatedOn = objMerchantDetails.UserId;
                                                objPaymentDetail.Parent_UserID = UserID;
                                                objPaymentDetail.IsSubUser = Convert.ToBoolean(objMerchantDetails.IsSubUser);

                                                // When chkUnassignedEmployeeToRegister returns
                                                // false, the payment goes to UnAssignRegisterId and
                                                // is marked as already submitted. When it returns
                                                // true, the payment goes to RegisterId with
                                                // IsSubmittedToRegister false.
                                                IsUnAssignUserExist = objDLDetails.chkUnassignedEmployeeToRegister(dx, objPaymentDetail.CreatedOn.GetValueOrDefault(), objMerchantDetails.IsOwner.GetValueOrDefault(), UserID);

                                                if (!IsUnAssignUserExist)
                                                {
                                                    objPaymentDetail.RegisterId = MobileAppStaticValue.UnAssignRegisterId;
                                                    objPaymentDetail.IsSubmittedToRegister = true;
                                                }

                                                else
                                                {
                                                    objPaymentDetail.RegisterId = MobileAppStaticValue.RegisterId;
                                                    objPaymentDetail.IsSubmittedToRegister = false;
                                                }
                                                objPaymentDetail.ReceiptShortUrl = shortedreceiptUrl;
                                                dx.MobilePaymentDetail.Add(objPaymentDetail);
                                                dx.SaveChanges();

                                            // Table orders get a table log entry for this partial
                                            // payment, carrying the table, the employee name
                                            // fetched at the start, and the amount paid.
                                            if (invoiceDetailRequest.IsTableOrder)
                                            {
                                                mY.APIName = "Generate Invoice";
                                                mY.TableId = invoiceDetailRequest.TableId;
                                                mY.ActionId = MobileAppStaticValue.PartialPayment;
                                                mY.TableName = objinvoice.TableName;
                                                mY.EmployeeName = EmployeeName;
                                                mY.TableLogId = 0;
                                                mY.Amount = Convert.ToDecimal(objPaymentDetail.PaidAmount);
                                                TableLogs.SetLog(mY);
                                            }

                                        }
                                        else
                                            {
                                                // Settling payment: the invoice is marked Success
                                                // and fully paid, IsSplitPayment is cleared, and the
                                                // payment row is built the same way as in the
                                                // partial branch.
                                                objinvoice.PaymentStatus = MessageLog.Success.ToString();
                                                objinvoice.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                                                objinvoice.TotalAmountPaid = true;
                                                objinvoice.IsSplitPayment = false;
                                                if (!string.IsNullOrEmpty(BatchId))
                                                {
                                                    objinvoice.TransactionId = BatchId;
                                                }
                                                objPaymentDetail.OrderNumber = invoiceDetailRequest.InvoiceNumber;
                                                objPaymentDetail.TenderType = invoiceDetailRequest.TenderType.ToLower();
                                                objPaymentDetail.AmountTender = invoiceDetailRequest.AmountTender;
                                                objPaymentDetail.AmountChanges = invoiceDetailRequest.AmountChanges;
                                                objPaymentDetail.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                                                objPaymentDetail.CreatedDate = DateTime.UtcNow;

                                                if (mrdcUniqueID != 0)
                                                {
                                                    objPaymentDetail.MrdcId = mrdcUniqueID;
                                                }

                                                objPaymentDetail.ReceiptNumber = ReceiptNo;
                                                objPaymentDetail.PaymentStatus = MessageLog.Success.ToString();
                                                objPaymentDetail.TipAmount = objinvoice.TipAmount.GetValueOrDefault();
                                                objPaymentDetail.PaymentMode = objinvoice.PaymentMode;
                                                objPaymentDetail.OrderDiscount = Convert.ToDecimal(invoiceDetailRequest.Discount);
                                                objPaymentDetail.TaxAmount = invoiceDetailRequest.TaxAmount;
                                                objPaymentDetail.PayingTaxPerTranscation = invoiceDetailRequest.PayingTaxPerTranscation;
                                                objPaymentDetail.OrderType = invoiceDetailRequest.OrderType;
                                                objPaymentDetail.ItemIds = PaidItemList;
                                                objPaymentDetail.SplitItemIds = PaidSplitItemList;
                                                objPaymentDetail.CreatedOn = objMerchantDetails.UserId;
                                                objPaymentDetail.Parent_UserID = UserID;
                                                objPaymentDetail.IsSubUser = Convert.ToBoolean(objMerchantDetails.IsSubUser);
                                                objPaymentDetail.ReceiptShortUrl = shortedreceiptUrl;
                                            // The same register choice as in the partial branch.
                                            IsUnAssignUserExist = objDLDetails.chkUnassignedEmployeeToRegister(dx, objPaymentDetail.CreatedOn.GetValueOrDefault(), objMerchantDetails.IsOwner.GetValueOrDefault(), UserID);

                                                if (!IsUnAssignUserExist)
                                                {
                                                    objPaymentDetail.RegisterId = MobileAppStaticValue.UnAssignRegisterId;
                                                    objPaymentDetail.IsSubmittedToRegister = true;
                                                }
                                                else
                                                {
                                                    objPaymentDetail.RegisterId = MobileAppStaticValue.RegisterId;
                                                    objPaymentDetail.IsSubmittedToRegister = false;
                                                }

                                                dx.MobilePaymentDetail.Add(objPaymentDetail);
                                                dx.SaveChanges();

                                            // The table log for this case uses the
                                            // FullAmountPayment action.
                                            if (invoiceDetailRequest.IsTableOrder)
                                            {
                                                mY.APIName = "Generate Invoice";
                                                mY.TableId = invoiceDetailRequest.TableId;
                                                mY.ActionId = MobileAppStaticValue.FullAmountPayment;
                                                mY.TableName = objinvoice.TableName;
                                                mY.EmployeeName = EmployeeName;
                                                mY.TableLogId = 0;
                                                mY.Amount = Convert.ToDecimal(objPaymentDetail.PaidAmount);
                                                TableLogs.SetLog(mY);
                                            }
                                        }

                                            // The payments recorded for this invoice number are
                                            // read back through the stored procedure and placed
                                            // into the reply.
                                            objIemsDetails = objDLDetails.GetPaymentDetailByUSP(invoiceNumberStr, dx);

                                            objResponseData.PaymentDetails = objIemsDetails;

                                            if (objResponseData.PaymentDetails != null)
                                            {
                                                foreach (var item in objResponseData.PaymentDetails)
                                                {
                                                    double? PaidAmount = 0;
                                                    double? MiscAmount = 0;
                                                    double? TaxAmount = 0;
                                                    // For each payment that has split ids, the ids are
                                                    // parsed, and each split row becomes a SplitItems
                                                    // entry with its modifiers, discounts and taxes.
                                                    if(item.SplitItemIds!= null)
                                                    {
                                                        string[] splitItemIds = item.SplitItemIds.Split(',');
                                                        if (splitItemIds.Length > 0)
                                                        {
                                                            List<SplitItems> Items = new List<SplitItems>();
                                                            for (int i = 0; i < (splitItemIds.Length); ++i)
                                                            {
                                                                int splID;
                                                                // An entry that is not a number becomes 0.
                                                                if (!Int32.TryParse(splitItemIds[i], out splID))
                                                                {
                                                                    splID = 0;
                                                                }
                                                                var objSplitPayment = dx.MobileItemSplitDetails.Where(x => x.SplitID == splID).FirstOrDefault();
                                                                if (objSplitPayment != null)
                                                                {
                                                                    SplitItems objItems;

                                                                    // The item line is found by ItemId alone, not by
                                                                    // invoice. It supplies the food amount, refund
                                                                    // state, category and the quantity that the split is
                                                                    // measured against.
                                                                    var objMobileOrderDiscounts = dx.MobileItemsDetails.Where(x => x.ItemId == objSplitPayment.ItemID).FirstOrDefault();
                                                                    objItems = new SplitItems();
                                                                    objItems.ItemID = objSplitPayment.ItemID;
                                                                    objItems.ItemName = objSplitPayment.ItemName;
                                                                    objItems.Amount = objSplitPayment.PaidAmount == null ? 0 : objSplitPayment.PaidAmount;
                                                                    objItems.FoodAmount = objMobileOrderDiscounts.FoodAmount == null ? 0 : objMobileOrderDiscounts.FoodAmount;
                                                                    objItems.Quantity = objSplitPayment.PaidQuantity;
                                                                    objItems.ItemODAmount = objSplitPayment.PaidItemODAmount;
                                                                    objItems.ItemTaxAmount = objSplitPayment.PaidItemTaxAmount;
                                                                    objItems.IsRefunded = objMobileOrderDiscounts.IsRefunded;
                                                                    objItems.IsInventoryItem = objMobileOrderDiscounts.IsInventoryItem;
                                                                    objItems.Category = objMobileOrderDiscounts.Category == null ? string.Empty : objMobileOrderDiscounts.Category;
                                                                    objItems.LeftQuantityAfterRefund = objMobileOrderDiscounts.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(objMobileOrderDiscounts.LeftQuantityAfterRefund);
                                                                    objItems.Discount = objSplitPayment.PaidDiscount;

                                                                    objItems.Modifiers = objDLDetails.GetSplitItemModifiersByID(objSplitPayment.SplitID, objinvoice.Id, dx);
                                                                    objItems.ItemDiscounts = objDLDetails.GetSplitItemDiscountByID(objSplitPayment.SplitID, objinvoice.Id, dx);
                                                                    objItems.ItemTax = objDLDetails.GetSplitItemTaxInvoiceByID(objSplitPayment.SplitID, objinvoice.Id, dx);
                                                                    // Example: a line Quantity of 4 and a split
                                                                    // PaidQuantity of 1 give LeftQuantityAfterSplit 3. A
                                                                    // line with no quantity gives 0.
                                                                    objItems.LeftQuantityAfterSplit =  objMobileOrderDiscounts.Quantity.HasValue != false ? (objMobileOrderDiscounts.Quantity - objSplitPayment.PaidQuantity).GetValueOrDefault() : 0;
                                                                    objItems.SplitID = splID;
                                                                    objItems.PaidTaxAmount = objSplitPayment.PaidTaxAmount;
                                                                    objItems.PaidODAmount = objSplitPayment.PaidODAmount;
                                                                    Items.Add(objItems);
                                                                    // The local names do not match what they hold:
                                                                    // PaidAmount sums PaidTaxAmount, MiscAmount sums
                                                                    // PaidODAmount, and TaxAmount sums the split
                                                                    // amounts. Example: splits with tax 1.5 and 0.5, OD
                                                                    // 0 and 2, and amounts 10 and 5 give PaidTaxAmount
                                                                    // 2, PaidODAmount 2 and PaidSubtotalAmount 15.
                                                                    // Because these are nullable doubles, a single null
                                                                    // share makes the sum null.
                                                                    PaidAmount = PaidAmount + objSplitPayment.PaidTaxAmount;
                                                                    MiscAmount = MiscAmount + objSplitPayment.PaidODAmount;
                                                                    TaxAmount = TaxAmount + objItems.Amount;

                                                                    // Order-level split discounts for this split id
                                                                    // replace item.SplitOrderDiscounts, so when several
                                                                    // splits have some, the last one processed is what
                                                                    // remains.
                                                                    var objMobileOrderDiscount = dx.MobileSplitOrderDiscount.Where(x => x.SplitID == splID).ToList();
                                                                    if (objMobileOrderDiscount != null && objMobileOrderDiscount.Count > 0)
                                                                    {
                                                                        item.SplitOrderDiscounts = objMobileOrderDiscount.Select(x => new SplitOrderDiscount
                                                                        {
                                                                            Discount = x.Discount,
                                                                            Price = x.Price,
                                                                            InvoiceId = x.InvoiceId,
                                                                            Amount = x.amount,
                                                                            DollarOrPercent = x.dollarOrPercent,
                                                                            ItemId = x.ItemID.GetValueOrDefault(),
                                                                            SplitId = x.SplitID.GetValueOrDefault()

                                                                        }).ToList();
                                                                    }
                                                                }
                                                            }
                                                            item.PaidODAmount = MiscAmount;
                                                            item.PaidTaxAmount = PaidAmount;
                                                            item.PaidSubtotalAmount = TaxAmount;
                                                            item.SplitItems = Items;
                                                        }
                                                    }
                                                }
                                            }

                                            // The owner's receipt configuration supplies
                                            // IsReceiptLogoFlagEnable, which is kept in
                                            // IsEnableNextDayRecepit. Without a configuration row
                                            // the value is false.
                                            var objReceiptConfiguration = dx.ReceiptConfiguration.FirstOrDefault(x => x.UserID == objinvoice.Parent_UserID);

                                            if (objReceiptConfiguration != null)
                                            {
                                                IsEnableNextDayRecepit = objReceiptConfiguration.IsReceiptLogoFlagEnable;
                                            }

                                            else
                                            {
                                                IsEnableNextDayRecepit = false;
                                            }

                                            ErrorLogging.LogInfo("Entered into MRDC");

                                            // The mail body is built from the invoice, merchant,
                                            // customer, items, tender, payment list, and the
                                            // review and receipt flags. The two trailing arguments
                                            // are null.
                                            var MailBody = objDLDetails.PopulateMailerBody(objinvoice, objMerchantDetailResponse, invoiceDetailRequest.CustomerInfo, invoiceDetailRequest.Items, invoiceDetailRequest.TenderType, objtransaction, objIemsDetails, IsReviewEnable, IsEnableNextDayRecepit, null, null);

                                            // GenerateResponseForMail builds the reply and its
                                            // ResponseData. The lines after it overwrite the split
                                            // and paid-amount fields with this call's values.
                                            objResponse = objDLDetails.GenerateResponseForMail(objinvoice, invoiceDetailRequest.Items, objMerchantDetailResponse, MailBody, Culture, objtransaction, invoiceDetailRequest.OrderDiscounts, objIemsDetails, IsReviewEnable, AppBuildNumber, "");

                                            // The request's split entries, now holding split ids
                                            // and remaining amounts, are returned to the caller.
                                            objResponse.ResponseData.SplitItems = invoiceDetailRequest.SplitItems;
                                            objResponse.ResponseData.PaidODAmount = invoiceDetailRequest.PaidODAmount;
                                            objResponse.ResponseData.PaidTaxAmount = invoiceDetailRequest.PaidTaxAmount;
                                            // PaidItemAmount is the subtotal plus tax minus the OD
                                            // amount. For example, 15 + 2 - 1 gives 16.
                                            objResponse.ResponseData.PaidItemAmount = objResponse.ResponseData.PaidSubtotalAmount + objResponse.ResponseData.PaidTaxAmount - objResponse.ResponseData.PaidODAmount;
                                            objResponse.ResponseData.PaymentDetails = objResponseData.PaymentDetails;
                                            // The remaining amount is TotalAmount, the sum of the
                                            // item amounts touched above, minus the paid subtotal
                                            // in ResponseData. For example, 40 - 15 gives 25.
                                            objResponse.ResponseData.RemainingSplitItemAmount = TotalAmount - objResponse.ResponseData.PaidSubtotalAmount;


                                            // CheckSubmitted with the success status code tells
                                            // the caller that the check was accepted and the
                                            // invoice recorded.
                                            objResponse.Message = GenericHandler.GetResourceValue("CheckSubmitted", Culture);
                                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                            objResponse.Status = GenericHandler.GetResourceValue("Success", Culture);
                                        }
                                        else
                                        {
                                            // Deposit reply not Created: the message comes from
                                            // the description. It is mapped to CheckAmountNotMatch
                                            // or CheckAlreadySubmitted when it contains those
                                            // markers and is otherwise passed through as it is.
                                            // StatusCode is the deposit's own ErrorStatus, and no
                                            // invoice rows are written.
                                            if (objMRDCResponse.StatusDescription.Contains(MobileAppStaticValue.AmountNotMatch))
                                            {
                                                objResponse.Message = GenericHandler.GetResourceValue("CheckAmountNotMatch", Culture);
                                            }
                                            else if (objMRDCResponse.StatusDescription.Contains(MobileAppStaticValue.CheckAlreadySubmitted))
                                            {
                                                objResponse.Message = GenericHandler.GetResourceValue("CheckAlreadySubmitted", Culture);
                                            }

                                            else
                                            {
                                                objResponse.Message = objMRDCResponse.StatusDescription;
                                            }
                                            objResponse.StatusCode = objMRDCResponse.ErrorStatus;
                                            objResponse.Status = GenericHandler.GetResourceValue("Failed", Culture);
                                        }

                                    }
                                    else
                                    {
                                        // The same message mapping for a deposit reply that failed
                                        // the status check or had no ItemReference.
                                        if (objMRDCResponse.StatusDescription.Contains(MobileAppStaticValue.AmountNotMatch))
                                        {
                                            objResponse.Message = GenericHandler.GetResourceValue("CheckAmountNotMatch", Culture);
                                        }
                                        else if (objMRDCResponse.StatusDescription.Contains(MobileAppStaticValue.CheckAlreadySubmitted))
                                        {
                                            objResponse.Message = GenericHandler.GetResourceValue("CheckAlreadySubmitted", Culture);
                                        }

                                        else
                                        {
                                            objResponse.Message = objMRDCResponse.StatusDescription;
                                        }

                                        objResponse.StatusCode = objMRDCResponse.ErrorStatus;
                                        objResponse.Status = GenericHandler.GetResourceValue("Failed", Culture);
                                    }
                                }
                            }

                            else
                            {
                                // Unknown user: invalidUser is returned with the failed status
                                // code.
                                objResponse.Message = GenericHandler.GetResourceValue("invalidUser", Culture);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objResponse.Status = GenericHandler.GetResourceValue("Failed", Culture);
                            }
                            // Reached after the success, deposit-rejection and invalid-user
                            // branches. The early returns in the table branches leave without
                            // reaching it.
                            dbContextTransaction.Commit();
                        }


                        catch (Exception ex)
                        {
                            // Any exception inside the transaction is logged, the transaction is
                            // rolled back, and InvoiceNotGenerated is returned with the failed
                            // code.
                            ErrorLogging.LogError(ex);
                            dbContextTransaction.Rollback();
                            objResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", Culture);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            objResponse.Status = GenericHandler.GetResourceValue("Failed", Culture);
                        }
                    }
                }
            }

            catch (Exception ex)
            {

                // Errors outside the inner try get the same InvoiceNotGenerated reply, in whatever
                // Culture had been set when the error happened.
                objResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", Culture);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objResponse.Status = GenericHandler.GetResourceValue("Failed", Culture);
                ErrorLogging.LogError(ex);
            }

            return objResponse;
        }
    }

        
}
