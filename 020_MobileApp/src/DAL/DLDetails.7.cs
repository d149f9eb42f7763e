/*
 * Handles two merchant actions from a mobile login: ending a recurring invoice series, and
 * soft-deleting a seating group. Both methods first look up the login with
 * usp_MultipleMobileMerchantIdByEmailId and take its language from GetUserLanguage. They then work
 * out the owning account id, which is the parent's id for a sub-user and the user's own id
 * otherwise. CancelOrEndSeries starts from any invoice number in a series, finds the parent
 * recurring invoice, and cancels it. It then turns off the series' schedule, cancels the newest
 * pending child invoice and deactivates that child's reminders. Each method returns a response
 * with a localized message, a status and a status code, and turns any exception into a failed
 * response that is logged.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Ends a recurring invoice series when given either a child invoice number or the parent's
        /// own number. ResponseData is set only on the success path; every failure path sets just
        /// Message, Status and StatusCode. Each step calls SaveChanges on its own, so a failure
        /// part-way through leaves the earlier steps committed.
        /// </summary>
        public InvoiceCancelOrEndResponse CancelOrEndSeries(string InvoiceNumber, string LoggedInUserName, int ParentUserId)
        {
            InvoiceCancelOrEndResponse objResponse = new InvoiceCancelOrEndResponse();
            InvoiceDetails objinvoiceDetails = new InvoiceDetails();
            RecurringSchedule objRecSch = new RecurringSchedule();
            EndSeriesResponse endsesp = new EndSeriesResponse();
            // Stays empty until the merchant is found, and every resource lookup made before then
            // receives it as is.
            string localizeLanguage = string.Empty;
            string getParentInvoicenumber = string.Empty;
            // Holds the owning account id, which limits every invoice query below to that account.
            int? id = 0;
            ErrorLogging.LogInfo("Entered InvoiceNumber Method Request: InvoiceNumber=" + InvoiceNumber);

            try
            {
                using (var db = new MobileApp_Entities())
                {
                    // FirstOrDefault takes the first matching row; null means no merchant matches
                    // this login and parent id, which is reported as invalidUser.
                    var getMobileMerchant = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, (Int32?)ParentUserId).FirstOrDefault();
                    if (getMobileMerchant != null)
                    {
                        localizeLanguage = GetUserLanguage(Convert.ToInt32(getMobileMerchant.UserId), Convert.ToBoolean(getMobileMerchant.IsSubUser));
                        // A sub-user works on the parent account's data. For example, a sub-user
                        // with UserId 42 and Parent_UserId 7 can only reach invoices whose UserId
                        // is 7.
                        if (getMobileMerchant.IsSubUser == true)
                        {
                            id = getMobileMerchant.Parent_UserId;
                        }
                        else
                        {
                            id = getMobileMerchant.UserId;
                        }
                        if (!string.IsNullOrEmpty(InvoiceNumber))
                        {
                            // First treats the number as a non-recurring child invoice and reads
                            // its Parent_InvoiceNumber. Only rows that are not deleted and not
                            // canceled are considered.
                            getParentInvoicenumber = db.InvoiceDetails.Where(x => x.InvoiceNumber == InvoiceNumber && x.UserId == id && x.IsRecurringPayment == false && x.IsDeleted ==false && x.IsInvoiceCanceled==false).Select(x => x.Parent_InvoiceNumber).FirstOrDefault();
                            // Runs when no such child exists or the child has no parent number. It
                            // then treats the given number as the recurring parent itself and uses
                            // it unchanged.
                            if (string.IsNullOrEmpty(getParentInvoicenumber))
                            {
                                getParentInvoicenumber = db.InvoiceDetails.Where(x => x.InvoiceNumber == InvoiceNumber && x.UserId == id && x.IsRecurringPayment == true && x.IsDeleted == false && x.IsInvoiceCanceled == false).Select(x => x.InvoiceNumber).FirstOrDefault();
                            }
                            if (!string.IsNullOrEmpty(getParentInvoicenumber))
                            {
                                // Reloads the parent row with the same ownership and active
                                // filters, so a parent that is already canceled ends in
                                // InvoiceNotFound.
                                objinvoiceDetails = db.InvoiceDetails.Where(x => x.InvoiceNumber == getParentInvoicenumber && x.UserId == id && x.IsDeleted == false && x.IsInvoiceCanceled==false).FirstOrDefault();

                                if (objinvoiceDetails != null)
                                {
                                    // The parent is marked canceled, stamped with a UTC date and
                                    // saved before the schedule is touched. A missing schedule
                                    // later still leaves the parent canceled.
                                    objinvoiceDetails.IsInvoiceCanceled = true;
                                    objinvoiceDetails.InvoiceCanceledDate= DateTime.UtcNow;
                                    objinvoiceDetails.PaymentStatus = "Invoice Canceled";
                                    db.SaveChanges();

                                    if (objinvoiceDetails.IsInvoiceCanceled == true)
                                    {
                                        // The schedule is linked through the parent row's Id. If
                                        // none exists the result is SeriesNotEnded, even though
                                        // the parent's cancellation has already been saved.
                                        objRecSch = db.RecurringSchedule.Where(x => x.InvoiceID == objinvoiceDetails.Id).FirstOrDefault();
                                        if (objRecSch != null)
                                        {
                                            if (objRecSch.InvoiceID != 0)
                                            {
                                                // The response below treats this inactive schedule
                                                // as the sign that the series has ended.
                                                objRecSch.IsActive = false;
                                                db.SaveChanges();

                                                // Picks the active child of this parent with the
                                                // highest Id whose PaymentStatus contains
                                                // "Recurring" and whose TenderType contains
                                                // "invoice". Only that one child is canceled; other
                                                // children keep their state.
                                                var objFutureChildData = db.InvoiceDetails.Where(x => x.Parent_InvoiceNumber == getParentInvoicenumber && x.UserId == id && x.PaymentStatus.Contains("Recurring") && x.TenderType.Contains("invoice") && x.IsDeleted == false && x.IsInvoiceCanceled == false).OrderByDescending(x => x.Id).FirstOrDefault();
                                                if(objFutureChildData!=null)
                                                {
                                                    objFutureChildData.IsInvoiceCanceled = true;
                                                    objFutureChildData.PaymentStatus = "Invoice Canceled";
                                                    objFutureChildData.InvoiceCanceledDate= DateTime.UtcNow;
                                                    db.SaveChanges();

                                                    // Only the reminders tied to that newest child are
                                                    // switched off, and each change is saved inside the
                                                    // loop.
                                                    var GetAllAttachedReminders = db.InvoiceReminders.Where(x => x.InvoiceID == objFutureChildData.Id).ToList();
                                                    if (GetAllAttachedReminders != null && GetAllAttachedReminders.Count > 0)
                                                    {
                                                        foreach(var reminder in GetAllAttachedReminders)
                                                        {
                                                            reminder.IsActive = false;
                                                            db.SaveChanges();
                                                        }
                                                    }
                                                }

                                                // Built from the parent row: a null UserId becomes
                                                // 0. IsEndorCancelSeries is the inverse of the
                                                // schedule's IsActive, which was just set to false,
                                                // so it comes out true here.
                                                endsesp = new EndSeriesResponse()
                                                {
                                                    UserId = objinvoiceDetails.UserId ?? default(int),

                                                    IsEndorCancelSeries = objRecSch.IsActive == true ? false : true,
                                                    IsInvoiceCanceled = objinvoiceDetails.IsInvoiceCanceled
                                                };

                                                objResponse.ResponseData = endsesp;
                                                objResponse.Message = GenericHandler.GetResourceValue("SeriesEnded", localizeLanguage);
                                                objResponse.Status = GenericHandler.GetResourceValue("Success", localizeLanguage);
                                                objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                            }
                                            else
                                            {
                                                objResponse.Message = GenericHandler.GetResourceValue("SeriesNotEnded", localizeLanguage);
                                                objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            }
                                        }
                                        else
                                        {
                                            objResponse.Message = GenericHandler.GetResourceValue("SeriesNotEnded", localizeLanguage);
                                            objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                                            objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        }
                                    }
                                    else
                                    {
                                        objResponse.Message = GenericHandler.GetResourceValue("SeriesNotEnded", localizeLanguage);
                                        objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    }
                                }
                                else
                                {
                                    objResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", localizeLanguage);
                                    objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                                    objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                }
                            }
                            else
                            {
                                objResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", localizeLanguage);
                                objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                        else
                        {
                            objResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", localizeLanguage);
                            objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        objResponse.Message = GenericHandler.GetResourceValue("invalidUser", localizeLanguage);
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                    // The normal path returns here from inside the using block. As a result, the
                    // response log after the catch runs only when an exception was caught.
                    return objResponse;
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the lookup, the queries or any SaveChanges; changes saved
                // before the failure remain in the database.
                objResponse.Message = GenericHandler.GetResourceValue("InvoiceNotDeleted", localizeLanguage);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Entered DeleteDraftInvoice Method Response:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objResponse));
            return objResponse;
        }

        /// <summary>
        /// Marks a seating group as deleted and inactive instead of removing its row. A second call
        /// with the same id returns SeatingGroupAlreadyDeleted and leaves the row unchanged.
        /// </summary>
        public TableGroupResponseData DeleteSeatingGroup(int SeatingGroupId, string LoggedInUserName, int ParentUserId)
        {
            TableGroupResponseData objResponse = new TableGroupResponseData();
            string localizeLanguage = string.Empty;
            int? id = 0;
            ErrorLogging.LogInfo("Entered DeleteDiscount Method Request: DiscountId=" + SeatingGroupId);
            SeatingGroup objreq = new SeatingGroup();
            try
            {
                using (MobileApp_Entities mobil_db = new MobileApp_Entities())
                {
                    // Same merchant lookup as in CancelOrEndSeries; a null result gives an
                    // invalidUser failure.
                    var getMobileMerchant = mobil_db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, (Int32?)ParentUserId).FirstOrDefault();
                    if (getMobileMerchant != null)
                    {
                        localizeLanguage = GetUserLanguage(Convert.ToInt32(getMobileMerchant.UserId), Convert.ToBoolean(getMobileMerchant.IsSubUser));
                        if (getMobileMerchant.IsSubUser == true)
                        {
                            id = getMobileMerchant.Parent_UserId;
                        }
                        else
                        {
                            id = getMobileMerchant.UserId;
                        }

                        // Looks the group up by its Id alone; a missing row gives
                        // SeatingGroupNotExist.
                        objreq = mobil_db.SeatingGroup.Where(x => x.Id == SeatingGroupId).FirstOrDefault();
                        if (objreq != null)
                        {
                            // Returns early so that a group that is already deleted keeps its
                            // earlier ModifiedDate. This return also skips the response log at the
                            // end of the method.
                            if (objreq.IsDelete == true)
                            {
                                objResponse.Message = GenericHandler.GetResourceValue("SeatingGroupAlreadyDeleted", localizeLanguage);
                                objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objResponse;
                            }
                            // Uses local server time, whereas the invoice cancellation above
                            // stores UTC.
                            objreq.ModifiedDate = DateTime.Now;
                            objreq.IsDelete = true;
                            objreq.IsActive = false;

                            // One SaveChanges commits the date and both flags together, so they
                            // change as a unit.
                            mobil_db.SaveChanges();
                            objResponse.Message = GenericHandler.GetResourceValue("SeatingGroupDeleted", localizeLanguage);
                            objResponse.Status = GenericHandler.GetResourceValue("Success", localizeLanguage);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            objResponse.Message = GenericHandler.GetResourceValue("SeatingGroupNotExist", localizeLanguage);
                            objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        objResponse.Message = GenericHandler.GetResourceValue("invalidUser", localizeLanguage);
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception during lookup or save ends here as a SeatingGroupNotDeleted
                // failure, and the exception itself is written to the error log.
                objResponse.Message = GenericHandler.GetResourceValue("SeatingGroupNotDeleted", localizeLanguage);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", localizeLanguage);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Runs after a successful delete, a missing group, an unknown user or a caught
            // exception. It serializes the response to JSON for the info log.
            ErrorLogging.LogInfo("Entered DeleteDiscount Method Response:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objResponse));
            return objResponse;
        }
    }
}
