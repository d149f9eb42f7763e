/*
 * Records payments and per-item taxes against invoices and lowers inventory and modifier stock,
 * each step going through the MobileApp_Entities data context. SavePaymentDetails updates the
 * invoice's paid status, adds one payment row, and may log a table action or post a tip to a
 * register. It then returns the invoice number's summed successful paid amount. The other methods
 * open their own context, delegate stock changes to blQuantitymanage, and log and swallow
 * exceptions, so callers get no failure signal. SavePaymentDetails works in the context it is
 * given and saves once for the invoice and payment changes.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Saves one payment against invoice InvoiceID using the caller's context and returns the
        /// sum of successful or captured payments for the request's invoice number. If the invoice
        /// is not found, nothing is written, but the sum is still computed. Any exception is logged
        /// and yields 0, because totalPaidAmount is only assigned at the very end.
        /// </summary>
        public double SavePaymentDetails(InvoiceDetailsRequest invoiceDetailRequest, int InvoiceID, int userId, string receiptNumberStr, string shortedreceiptUrldata, string transactionId, MobileApp_Entities databaseEntities)
        {
            MobilePaymentDetail paymentDetails = new MobilePaymentDetail();
            MobileApp.Model.TableModel.TableLogRequest log = new MobileApp.Model.TableModel.TableLogRequest();
            string employeeName = string.Empty;
            // Set when the card transaction shares an auth code with a row whose AcquirerRefData
            // is "2". It later forces the payment to tip-adjusted and captured.
            bool IsOfflinePayment = false;
            double totalPaidAmount = 0;
            int TransactionId = 0;
            // Result of chkUnassignedEmployeeToRegister. It picks the register id and decides
            // whether the tip is also posted via AddTipInRegister after saving.
            bool submittedsaleInregister = false;
            try
            {
                // A null string converts to 0, while a non-numeric string throws and ends in the
                // catch with a 0 result.
                TransactionId = Convert.ToInt32(transactionId);
                // The stored procedure's first row supplies the creator's UserId, IsSubUser,
                // IsOwner, Parent_UserId and RoleId. These values are reused for the payment row,
                // the employee lookup and the register request.
                var CreatedBy = databaseEntities.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();
                var objInvoiceData = databaseEntities.InvoiceDetails.Where(x => x.Id == InvoiceID).FirstOrDefault();
                if (objInvoiceData != null)
                {
                    // Offline detection runs only for non-retail invoices and only when a
                    // TransactionInfo row matches both the transaction id and userId.
                    if (objInvoiceData.IsRetail == false)
                    {
                        var objTransactionData = databaseEntities.TransactionInfo.Where(x => x.TransactionID == TransactionId && x.UserId == userId).FirstOrDefault();
                        if (objTransactionData != null)
                        {
                            // Counts every transaction with the same AuthCode, not just the one
                            // found above, so any sibling row with AcquirerRefData "2" marks the
                            // payment offline.
                            var CheckDataIsOflineTransaction = databaseEntities.TransactionInfo.Where(x => x.AuthCode == objTransactionData.AuthCode && x.AcquirerRefData == "2").Count();
                            if (CheckDataIsOflineTransaction >= 1)
                            {
                                IsOfflinePayment = true;
                            }
                        }
                    }
                    // The employee name is fetched only for table orders, since only the table log
                    // below uses it.
                    if (invoiceDetailRequest.IsTableOrder)
                    {
                        if (CreatedBy.UserId > 0)
                        {
                            ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                            employeeName = getEmployeeFirstNameById(databaseEntities, CreatedBy.UserId ?? 0, CreatedBy.IsSubUser ?? false);
                            ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                        }
                    }
                    // A payment below the total is treated as partial: the invoice becomes Due and
                    // split, with TotalAmountPaid false. For example, PaidAmount 40 against
                    // TotalAmount 100 takes this branch, while 100 or more takes the else branch
                    // and marks the invoice Success. Either way, the invoice's PaidAmount is
                    // overwritten with this request's amount.
                    if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount)
                    {
                        objInvoiceData.PaymentStatus = MessageLog.Due.ToString();
                        objInvoiceData.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                        objInvoiceData.TotalAmountPaid = false;
                        objInvoiceData.IsSplitPayment = true;
                        paymentDetails.OrderNumber = invoiceDetailRequest.InvoiceNumber;
                        paymentDetails.InvoiceDetailsId = InvoiceID;
                        paymentDetails.TenderType = invoiceDetailRequest.TenderType.ToLower();
                        paymentDetails.AmountTender = invoiceDetailRequest.AmountTender;
                        paymentDetails.AmountChanges = invoiceDetailRequest.AmountChanges;
                        paymentDetails.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                        paymentDetails.CreatedDate = DateTime.UtcNow;
                        // Reconverts the same transactionId string parsed earlier, so it holds the
                        // same value as TransactionId.
                        paymentDetails.TransactionInfoId = Convert.ToInt32(transactionId);
                        paymentDetails.ReceiptNumber = receiptNumberStr;
                        if (invoiceDetailRequest.IsRetail == true)
                        {
                            paymentDetails.IsTipAdjusted = false;
                        }
                        paymentDetails.IsTipAdjusted = invoiceDetailRequest.IsTipAdjusted;
                        paymentDetails.PaymentStatus = MessageLog.Success.ToString();
                        paymentDetails.TipAmount = invoiceDetailRequest.TipAmount ?? 0;
                        if (invoiceDetailRequest.CardDetail != null)
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(invoiceDetailRequest.CardDetail.Type)))
                            {
                                paymentDetails.Type = Convert.ToString(invoiceDetailRequest.CardDetail.Type);
                            }
                        }
                        // The payment mode comes from the stored invoice rather than the request.
                        paymentDetails.PaymentMode = objInvoiceData.PaymentMode;
                        paymentDetails.OrderDiscount = Convert.ToDecimal(invoiceDetailRequest.Discount);
                        paymentDetails.TaxAmount = invoiceDetailRequest.TaxAmount;
                        paymentDetails.PayingTaxPerTranscation = invoiceDetailRequest.PayingTaxPerTranscation;
                        paymentDetails.OrderType = invoiceDetailRequest.OrderType;
                        paymentDetails.ItemIds = string.Empty;
                        paymentDetails.SplitItemIds = string.Empty;
                        paymentDetails.ReceiptShortUrl = shortedreceiptUrldata;
                        paymentDetails.CreatedOn = CreatedBy.UserId;
                        paymentDetails.Parent_UserID = userId;
                        paymentDetails.IsSubUser = Convert.ToBoolean(CreatedBy.IsSubUser);
                        // A false result assigns the unassigned register id and marks the row
                        // already submitted. A true result assigns the standard register id,
                        // leaves it unsubmitted, and triggers AddTipInRegister once the row has an
                        // id.
                        submittedsaleInregister = chkUnassignedEmployeeToRegister(databaseEntities, paymentDetails.CreatedOn ?? 0, CreatedBy.IsOwner ?? false, userId);

                        if (!submittedsaleInregister)
                        {
                            paymentDetails.RegisterId = MobileAppStaticValue.UnAssignRegisterId;
                            paymentDetails.IsSubmittedToRegister = true;
                        }
                        else
                        {
                            paymentDetails.RegisterId = MobileAppStaticValue.RegisterId;
                            paymentDetails.IsSubmittedToRegister = false;
                        }
                        if (invoiceDetailRequest.IsTableOrder)
                        {
                            // Table orders get a log entry with action PartialPayment, carrying
                            // this payment's amount and the invoice's table name. A TableLogId of
                            // 0 is passed to SetLog.
                            log.APIName = "Generate Invoice";
                            log.TableId = invoiceDetailRequest.TableId;
                            log.ActionId = MobileAppStaticValue.PartialPayment;
                            log.TableName = objInvoiceData.TableName;
                            log.EmployeeName = employeeName;
                            log.TableLogId = 0;
                            log.Amount = Convert.ToDecimal(paymentDetails.PaidAmount);
                            TableLogs.SetLog(log);
                        }
                    }
                    else
                    {
                        // Full-payment branch: it fills the same payment fields as the partial
                        // branch, but the invoice is marked Success, fully paid and not split. The
                        // table log uses FullAmountPayment.
                        objInvoiceData.PaymentStatus = MessageLog.Success.ToString();
                        objInvoiceData.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                        objInvoiceData.TotalAmountPaid = true;
                        objInvoiceData.IsSplitPayment = false;
                        paymentDetails.OrderNumber = invoiceDetailRequest.InvoiceNumber;
                        paymentDetails.InvoiceDetailsId = InvoiceID;
                        paymentDetails.TenderType = invoiceDetailRequest.TenderType.ToLower();
                        paymentDetails.AmountTender = invoiceDetailRequest.AmountTender;
                        paymentDetails.AmountChanges = invoiceDetailRequest.AmountChanges;
                        paymentDetails.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                        paymentDetails.CreatedDate = DateTime.UtcNow;
                        paymentDetails.TransactionInfoId = Convert.ToInt32(transactionId);
                        paymentDetails.ReceiptNumber = receiptNumberStr;
                        if (invoiceDetailRequest.IsRetail == true)
                        {
                            paymentDetails.IsTipAdjusted = false;
                        }
                        paymentDetails.IsTipAdjusted = invoiceDetailRequest.IsTipAdjusted;
                        paymentDetails.PaymentStatus = MessageLog.Success.ToString();
                        paymentDetails.TipAmount = invoiceDetailRequest.TipAmount ?? 0;
                        paymentDetails.PaymentMode = objInvoiceData.PaymentMode;
                        paymentDetails.OrderDiscount = Convert.ToDecimal(invoiceDetailRequest.Discount);
                        paymentDetails.TaxAmount = invoiceDetailRequest.TaxAmount;
                        paymentDetails.PayingTaxPerTranscation = invoiceDetailRequest.PayingTaxPerTranscation;
                        paymentDetails.OrderType = invoiceDetailRequest.OrderType;
                        paymentDetails.ItemIds = string.Empty;
                        paymentDetails.SplitItemIds = string.Empty;
                        paymentDetails.ReceiptShortUrl = shortedreceiptUrldata;
                        paymentDetails.CreatedOn = CreatedBy.UserId;
                        paymentDetails.Parent_UserID = userId;
                        if (invoiceDetailRequest.CardDetail != null)
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(invoiceDetailRequest.CardDetail.Type)))
                            {
                                paymentDetails.Type = Convert.ToString(invoiceDetailRequest.CardDetail.Type);
                            }
                        }
                        paymentDetails.IsSubUser = Convert.ToBoolean(CreatedBy.IsSubUser);
                        submittedsaleInregister = chkUnassignedEmployeeToRegister(databaseEntities, paymentDetails.CreatedOn ?? 0, CreatedBy.IsOwner ?? false, userId);
                        if (!submittedsaleInregister)
                        {
                            paymentDetails.RegisterId = MobileAppStaticValue.UnAssignRegisterId;
                            paymentDetails.IsSubmittedToRegister = true;
                        }
                        else
                        {
                            paymentDetails.RegisterId = MobileAppStaticValue.RegisterId;
                            paymentDetails.IsSubmittedToRegister = false;
                        }
                        if (invoiceDetailRequest.IsTableOrder)
                        {
                            log.APIName = "Generate Invoice";
                            log.TableId = invoiceDetailRequest.TableId;
                            // The only difference from the partial branch's log is this action id.
                            log.ActionId = MobileAppStaticValue.FullAmountPayment;
                            log.TableName = objInvoiceData.TableName;
                            log.EmployeeName = employeeName;
                            log.TableLogId = 0;
                            log.Amount = Convert.ToDecimal(paymentDetails.PaidAmount);
                            TableLogs.SetLog(log);
                        }
                    }
                    // update tip adjusted and iscaptured is true
                    if (IsOfflinePayment == true)
                    {
                        paymentDetails.IsTipAdjusted = true;
                        paymentDetails.IsCaptured = true;
                        paymentDetails.PaymentStatus = MobileAppStaticValue.Captured;
                    }
                    // A single SaveChanges persists both the invoice fields changed on the tracked
                    // objInvoiceData and the new payment row.
                    databaseEntities.MobilePaymentDetail.Add(paymentDetails);
                    databaseEntities.SaveChanges();
                }
                // ID stays at its default when the invoice was not found and nothing was added, so
                // the register step is skipped in that case. It is also skipped when the sale went
                // to the unassigned register.
                if (paymentDetails.ID > 0 && submittedsaleInregister == true)
                {
                    AddSaleInRegisterRequest objAddSaleInRegisterRequest = new AddSaleInRegisterRequest();
                    objAddSaleInRegisterRequest.UserId = CreatedBy.UserId;
                    objAddSaleInRegisterRequest.IsSubUser = CreatedBy.IsSubUser ?? false;
                    objAddSaleInRegisterRequest.IsOwner = CreatedBy.IsOwner ?? false;
                    objAddSaleInRegisterRequest.Parent_UserId = CreatedBy.Parent_UserId;
                    // Owners are sent with RoleId 1; other users keep their own RoleId.
                    objAddSaleInRegisterRequest.RoleId = CreatedBy.IsOwner == true ? 1 : CreatedBy.RoleId;
                    objAddSaleInRegisterRequest.TipAmount = invoiceDetailRequest.TipAmount ?? 0;
                    objAddSaleInRegisterRequest.InvoiceNumber = paymentDetails.OrderNumber;
                    objAddSaleInRegisterRequest.ReceiptNumber = paymentDetails.ReceiptNumber;

                    AddTipInRegister(databaseEntities, objAddSaleInRegisterRequest);
                }
                // Sums PaidAmount over all payment rows for this invoice number whose status
                // contains "success" or "Captured", including rows saved by earlier calls. For
                // example, an earlier 60 plus this 40 gives 100. With no matching rows, the null
                // sum becomes 0.
                totalPaidAmount = Convert.ToDouble(databaseEntities.MobilePaymentDetail.Where(x => (x.PaymentStatus.Contains("success") || x.PaymentStatus.Contains("Captured")) && x.OrderNumber == invoiceDetailRequest.InvoiceNumber).Sum(x => x.PaidAmount) ?? 0);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return totalPaidAmount;
        }
        /// <summary>
        /// Copies the tax id, name, value, percentage and the given itemId and InvoiceID onto a
        /// MobileItemTaxInvoice marked active, and saves inside the loop per tax entry. It uses its
        /// own context, and errors are only logged.
        /// </summary>
        public void SaveMobileItemTaxInvoiceforCard(List<ItemTax> itemTax, int InvoiceID, int itemId)
        {
            MobileItemTaxInvoice mobileItemTax = new MobileItemTaxInvoice();
            try
            {
                using (MobileApp_Entities _entity = new MobileApp_Entities())
                {
                    foreach (var x in itemTax)
                    {
                        mobileItemTax.TaxId = x.TaxId;
                        mobileItemTax.TaxName = x.TaxName;
                        // TaxValue is converted to double for the table column.
                        mobileItemTax.TaxValue = Convert.ToDouble(x.TaxValue);
                        mobileItemTax.ItemId = itemId;
                        mobileItemTax.IsActive = true;
                        mobileItemTax.InvoiceId = InvoiceID;
                        mobileItemTax.Percentage = x.Percentage;
                        _entity.MobileItemTaxInvoice.Add(mobileItemTax);
                        ErrorLogging.LogInfo("Before Tax of Item in Mobile Item Tax Invoice Table :");
                        _entity.SaveChanges();
                        ErrorLogging.LogInfo("After Tax of Item in Mobile Item Tax Invoice Table :");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

        }
        /// <summary>
        /// Lowers stock only for inventory items with a positive inventoryId; a null inventoryId
        /// fails the comparison, so nothing happens. A null Quantity or ItemId is sent as 0, and
        /// "MobileItemsDetails" is passed as the source table name.
        /// </summary>
        public void UpdateInventoryQuantity(bool IsInventoryItem, int? inventoryId, int? Quantity, int? ItemId)
        {
            try
            {
                using (MobileApp_Entities _entity = new MobileApp_Entities())
                {
                    if (IsInventoryItem && inventoryId > 0)
                    {
                        // The context opened here is handed to blQuantitymanage, so its work
                        // shares this context's lifetime and is disposed with it.
                        blQuantitymanage.MinusInventoryItemStock(inventoryId ?? 0, Quantity ?? 0, ItemId ?? 0, "MobileItemsDetails", _entity);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }
        /// <summary>
        /// Lowers modifier stock unconditionally; a null ModifierID converts to 0 before the call.
        /// "MobileItemModifier" names the source table, and ID is passed through unchanged.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        public void UpdateModifierQuantity(int? ModifierID, int Quantity, int ID)
        {
            try
            {
                using (MobileApp_Entities _entity = new MobileApp_Entities())
                {
                    blQuantitymanage.MinusModifierStock(Convert.ToInt32(ModifierID), Quantity, ID, "MobileItemModifier", _entity);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }
    }
}
