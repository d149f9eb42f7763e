/*
 * Builds the order view for one restaurant table for the mobile app. GetTableOrderDetails resolves
 * the caller's owning account and loads the table. It then finds the invoice tied to the table's
 * seated guests and derives a payment status from that invoice. Guests, their items, order
 * discounts, the seating group and the assigned user are gathered into one localized response.
 * With getInvoiceId at 0 it reads the table's current seating, and with a non-zero getInvoiceId it
 * reads the guests of that one invoice. GetUserDetailsTable is a separate lookup that turns an
 * assigned-user id into user records, trying main users before sub-users.
 */
using log4net;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data.Entity.Core.Objects;
using System.Net.NetworkInformation;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// To Get Table Order Details
        /// </summary> 
        public GetTableOrderDetailsResponse GetTableOrderDetails(GetTableOrderDetailRequest request)
        {
            // res goes back as constructed, with no message or status code, when the user lookup
            // finds no row or when the table has no matching guests. Only the branches further
            // down fill it in.
            GetTableOrderDetailsResponse res = new GetTableOrderDetailsResponse();
            GetTableOrderDetailsResponseData finalData = new GetTableOrderDetailsResponseData();
            List<GuestData> guestData = new List<GuestData>();
            List<TableDetails> finalTableList = new List<TableDetails>();
            List<GetTableOrderDetailsResponseData> obj = new List<GetTableOrderDetailsResponseData>();
            User userDetail = new User();
            GuestData GuestDataRes = new GuestData();
            MobileUserDetails MobileUserDetailsDataRes = new MobileUserDetails();
            InvoiceDetails getInvoiceData = new InvoiceDetails();
            List<OrderDiscount> obj1 = new List<OrderDiscount>();

            // Set from the guests' IsFlag values once the guest list is mapped, and reported as
            // finalData.Status.
            bool? checkGiftcard = null;
            string langType = string.Empty;
            // The account whose tables are searched. For a sub-user this is the parent account
            // rather than the caller's own id.
            int userId = 0;
            int invoiceid = 0;
            // Only set in invoice mode, where it counts the guests on the requested invoice and is
            // reported as Capacity.
            int remainseat = 0;
            string invoicenumber = string.Empty;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // The stored procedure matches the caller by login name and parent user id,
                    // and only its first row is used.
                    var check = db.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName,request.ParentUserId).FirstOrDefault();
                    if (!object.Equals(check, null))
                    {

                        // The language is resolved before any other work, so every later message
                        // uses it, including the one in the catch block. If an exception occurs
                        // before this line, langType is still empty.
                        langType = this.GetUserLanguage(Convert.ToInt32(check.UserId), Convert.ToBoolean(check.IsSubUser));
                        ErrorLogging.LogInfo("Check User & Employee -----------------------------------  2 ");

                        // Sub-users work on their parent's data. For example, a sub-user with
                        // UserId 12 and Parent_UserId 5 sees only tables whose Parent_UserId is 5.
                        if (Convert.ToBoolean(check.IsSubUser) == true)
                        {
                            userId = check.Parent_UserId.GetValueOrDefault();
                        }
                        else
                        {
                            userId = Convert.ToInt32(check.UserId);
                        }
                        // Only IsTable false is handled. A request with IsTable true falls to the
                        // else branch and gets a TableDetailsNotFound failure.
                        if (request.IsTable == false)
                        {
                            ErrorLogging.LogInfo(" Condition true I table -----------------------------------  6 ");   

                            TableDetails tableData = new TableDetails();

                            // Current mode requires a table that is not deleted. Invoice mode
                            // drops that filter, so a table deleted after billing can still be
                            // loaded for one of its invoices.
                            if (request.getInvoiceId == 0)
                            {
                                tableData = db.TableDetails.Where(x => x.Id == request.TableId  &&  x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == userId).FirstOrDefault();
                            }
                            else
                            {
                                tableData = db.TableDetails.Where(x => x.Id == request.TableId && x.IsActive == true && x.Parent_UserId == userId).FirstOrDefault();
                            }


                            if (tableData != null)
                            {
                                // The table id is kept in two forms. InvoiceDetails.TableId is
                                // compared as a string further down, and GuestDetails.TableId as
                                // an int.
                                string tblId = Convert.ToString(request.TableId);
                                var idTable = Convert.ToInt32(tblId);



                                var guestdetails = new List<GuestDetails>();
                                if (request.getInvoiceId == 0)
                                {
                                    // Current seating means guests on this table who are not
                                    // deleted, are already on an invoice, are not released and are
                                    // not paying per item.
                                    guestdetails = db.GuestDetails.Where(x => x.TableId == idTable && x.IsDeleted == false && x.InvoiceId != 0 && x.IsRelease == false && x.IsPayForItem == false).ToList();
                                }
                                else
                                {
                                    guestdetails = db.GuestDetails.Where(x => x.InvoiceId == request.getInvoiceId && x.IsDeleted == false).ToList();
                                }

                                if (guestdetails != null && guestdetails.Count > 0)
                                {
                                    // Takes the InvoiceId of the first guest that has a positive
                                    // one. invoiceid stays 0 when no guest qualifies.
                                    foreach (var item in guestdetails)
                                    {
                                        if (item.InvoiceId > 0)
                                        {
                                            invoiceid = Convert.ToInt32(item.InvoiceId);
                                            if (invoiceid > 0)
                                            {
                                                break;
                                            }
                                        }

                                    }
                                }
                                // The invoice must match the found id and the table's id string,
                                // and must not be deleted. When invoiceid stayed 0, this lookup
                                // asks for Id 0.
                                var getInvoice = db.InvoiceDetails.Where(x =>  x.TableId == tblId && x.IsDeleted == false && x.Id == invoiceid).FirstOrDefault();

                                if (getInvoice != null)
                                {
                                    InvoiceDetailResponseData resDetail = new InvoiceDetailResponseData();
                                    invoicenumber = getInvoice.InvoiceNumber;
                                    resDetail.MerchantId = getInvoice.MerchantId;
                                    resDetail.InvoiceNumber = getInvoice.InvoiceNumber;
                                    resDetail.CreatedDate = Convert.ToString(getInvoice.CreatedDate);
                                    resDetail.SendVia = getInvoice.SendVia;
                                    resDetail.IssueDate = Convert.ToString(getInvoice.ModifiedDate);
                                    resDetail.PaymentStatus = getInvoice.PaymentStatus;
                                    resDetail.SubTotalAmount = getInvoice.SubTotalAmount;
                                    resDetail.TotalAmount = getInvoice.TotalAmount;
                                    resDetail.TaxAmount = getInvoice.TaxAmount;
                                    resDetail.OpenOrderId = getInvoice.Id;
                                    resDetail.TenderType = getInvoice.TenderType;
                                    resDetail.ReceiptNumber = getInvoice.RecieptNumber;
                                    resDetail.InvoiceNumber = getInvoice.InvoiceNumber;
                                    var checkpayment = getInvoice.PaymentId;
                                    finalData.PaymentType = getInvoice.PaymentId;
                                    // Derives the payment status from the invoice. If TenderType
                                    // is null, ToLower throws, and the catch block turns the whole
                                    // call into a failure.
                                    if (getInvoice.TenderType.ToLower() == "open")
                                    {
                                         ErrorLogging.LogInfo(" Tender type Check   -----------------------------------  14 ");
                                        finalData.PaymentStatus = MobileAppStaticValue.Due;
                                        finalData.IsPaymentStart = false;
                                    }
                                    else
                                    {
                                        finalData.IsPaymentStart = true;
                                        // A tender type other than open means payment has started.
                                        // TotalAmountPaid then decides between Paid and
                                        // PartialPaid.
                                        if (getInvoice.TotalAmountPaid == true)
                                        {
                                            finalData.PaymentStatus = MobileAppStaticValue.Paid;
                                        }
                                        else
                                        {
                                            finalData.PaymentStatus = MobileAppStaticValue.PartialPaid;
                                        }
                                        // A refund tender overrides the status set above. For
                                        // example, with TotalAmount 50 and PaidAmount 20 the
                                        // status is PartiallyRefunded, and with PaidAmount 50 it
                                        // is Refunded.
                                        if (getInvoice.TenderType.ToLower() == "refund")
                                        {
                                            if (getInvoice.PaidAmount < Convert.ToDecimal(getInvoice.TotalAmount))
                                            {
                                                finalData.PaymentStatus = MobileAppStaticValue.PartiallyRefunded;
                                            }
                                            else
                                            {
                                                finalData.PaymentStatus = MobileAppStaticValue.Refunded;
                                            }
                                        }
                                    }
                                   


                                    var searchedtablenumber = Convert.ToInt32(tblId);

                                    var getpreviousguestdetail1 = new List<GuestDetails>();
                                    if (request.getInvoiceId == 0)
                                    {
                                        getpreviousguestdetail1 = db.GuestDetails.Where(x => x.TableId == searchedtablenumber && x.IsDeleted == false && x.InvoiceId != 0 && x.IsRelease == false && x.IsPayForItem == false).ToList();
                                    }
                                    else
                                    {
                                        getpreviousguestdetail1 = db.GuestDetails.Where(x => x.TableId == searchedtablenumber && x.IsDeleted == false && x.InvoiceId == request.getInvoiceId && x.IsRelease == false && x.IsPayForItem == false).ToList();
                                    }
                                    ErrorLogging.LogInfo(" Check Invoice id in -----------------------------------  20 ");
                                    // When invoiceid is 0, every invoice field is blanked and
                                    // OpenOrderId is set to 0, so the response carries no invoice
                                    // data even though a row matched.
                                    if (invoiceid == 0)
                                    {
                                        ErrorLogging.LogInfo(" Check Invoice == 0 -----------------------------------  21 ");
                                         resDetail.MerchantId = null;
                                        resDetail.InvoiceNumber = null;
                                        resDetail.CreatedDate = null;
                                        resDetail.SendVia = null;
                                        resDetail.IssueDate = null;
                                        resDetail.PaymentStatus = null;
                                        resDetail.SubTotalAmount = null;
                                        resDetail.TotalAmount = null;
                                        resDetail.TaxAmount = null;
                                        resDetail.OpenOrderId = 0;
                                        resDetail.TenderType = null;
                                        resDetail.ReceiptNumber = null;
                                        finalData.InvoiceNumber = null;

                                    }
                                    // InvoiceDetailResponses is only assigned when an invoice row
                                    // was found. Otherwise it keeps its default.
                                    finalData.InvoiceDetailResponses = resDetail;
                                }


                                int guestinvoice = 0;

                                var getpreviousguestdetail = new List<GuestDetails>();
                                if (request.getInvoiceId == 0)
                                {
                                    // This second guest query drives the guest list. In current
                                    // mode it does not require InvoiceId to be non-zero, so guests
                                    // not yet on an invoice are listed as well.
                                    getpreviousguestdetail = db.GuestDetails.Where(x => x.TableId == request.TableId && x.IsDeleted == false && x.IsRelease == false && x.IsPayForItem == false).ToList();
                                }
                                else
                                {
                                    getpreviousguestdetail = db.GuestDetails.Where(x => x.TableId == request.TableId && x.InvoiceId == request.getInvoiceId && x.IsDeleted == false).ToList();
                                    // In invoice mode, the number of guests on that invoice
                                    // becomes the reported capacity.
                                    remainseat = getpreviousguestdetail.Count();
                                }

                               

                                // Everything from here through the success status is inside this
                                // check. A table with no matching guests produces no success
                                // response.
                                if (getpreviousguestdetail != null && getpreviousguestdetail.Count > 0)
                                    {
                                    // guestinvoice is found separately from invoiceid, using this
                                    // list's filters. It is the value used for the discount lookup
                                    // and reported as Invoiceid.
                                    foreach (var item in getpreviousguestdetail)
                                    {
                                        if (item.InvoiceId > 0)
                                        {
                                            guestinvoice = Convert.ToInt32(item.InvoiceId);
                                            if (guestinvoice > 0)
                                            {
                                                break;
                                            }
                                        }

                                    }
                                    if (guestinvoice > 0)
                                    {
                                        ErrorLogging.LogInfo(" Check Guest invoice Id-----------------------------------  27 ");
                                        // Order discounts are only read when a guest carries a
                                        // positive invoice id. OrderDiscounts stays unset when
                                        // that invoice has no discount rows.
                                        var orderDiscount = db.MobileOrderDiscount.Where(x => x.InvoiceId == guestinvoice).ToList();
                                        if (orderDiscount != null)
                                        {
                                            if (orderDiscount.Count > 0)
                                            {
                                                // Copies each discount row field by field, renaming
                                                // amount and dollarOrPercent to the model's Amount
                                                // and DollarOrPercent.
                                                obj1 = orderDiscount.Select(oddiscount => new OrderDiscount()
                                                {
                                                   ID= oddiscount.ID,
                                                    Discount = oddiscount.Discount,
                                                    Price = oddiscount.Price,
                                                    Amount = oddiscount.amount,
                                                    DollarOrPercent = oddiscount.dollarOrPercent,
                                                    InvoiceId = oddiscount.InvoiceId,
                                                    CustomDiscount = oddiscount.CustomDiscount
                                                }).ToList();
                                                finalData.OrderDiscounts = obj1;

                                            }
                                        }

                                    }
                                    ErrorLogging.LogInfo(" Check Guest Detail-----------------------------------  29 ");
                                    if (getpreviousguestdetail != null || getpreviousguestdetail.Count > 0)
                                    {
                                        // Each guest is mapped with its own items, fetched by
                                        // calling GetItemDetailsByTableGuest once per guest with
                                        // the invoice id and the guest id as a string. A null
                                        // InvoiceId becomes 0 in both the mapped guest and the
                                        // item call.
                                        guestData = getpreviousguestdetail.Select(guest => new GuestData()
                                        {
                                            GuestName = guest.GuestName,
                                            GuestId = guest.Id,
                                            InvoiceId = guest.InvoiceId.GetValueOrDefault(),
                                           
                                            IsWholeTable=guest.IsWholeTable,

                                            Items = GetItemDetailsByTableGuest(Convert.ToInt32(guest.InvoiceId), Convert.ToString(guest.Id)),
                                           
                                            IsPaid=guest.IsPaid
                                        }).ToList();

                                        finalData.GuestResponseData = guestData;
                                        // Finds whether any guest who is not paying per item has
                                        // IsFlag set. FirstOrDefault on the bool? values yields
                                        // null when none do, which selects false below.
                                        bool? isFlag = getpreviousguestdetail.Where(x => x.IsFlag == true && x.IsPayForItem == false).Select(x => x.IsFlag).FirstOrDefault();

                                        if (isFlag == true)
                                        {
                                           checkGiftcard = true;
                                        }
                                        else
                                        {
                                            checkGiftcard = false;
                                        }
                                    }

                                    // Convert.ToBoolean turns the nullable flag into a plain bool
                                    // for Status.
                                    finalData.Status = Convert.ToBoolean(checkGiftcard);
                                    // InvoiceNumber comes from the invoice row found earlier and
                                    // stays an empty string when none was found. Invoiceid comes
                                    // from the guest list instead.
                                    finalData.InvoiceNumber = invoicenumber;
                                    finalData.Invoiceid = guestinvoice;
                                    // Capacity depends on the mode. In current mode it is the
                                    // table's Update_Capacity. In invoice mode it is the guest
                                    // count, so an invoice with 3 guests reports "3".
                                    if (request.getInvoiceId == 0)
                                    {
                                        finalData.Capacity = Convert.ToString(tableData.Update_Capacity);
                                    }
                                    else
                                    {
                                        finalData.Capacity = Convert.ToString(remainseat);
                                    }
                                    
                                    finalData.Id = Convert.ToString(tableData.Id);
                                    finalData.IsAssigned = tableData.IsAssigned;
                                    finalData.IsAlreadyClaimedOnce = tableData.IsAlreadyClaimedOnce;

                                    finalData.IsActive = tableData.IsActive;
                                    finalData.IsSubUser = tableData.IsSubUser;
                                    finalData.MerchantId = tableData.MerchantId;
                                    finalData.CreatedDate = Convert.ToString(tableData.CreatedDate);
                                    finalData.ModifiedDate = Convert.ToString(tableData.ModifiedDate);
                                    finalData.ParentUserId = tableData.Parent_UserId;
                                    finalData.TableNumber = tableData.TableName;
                                    finalData.CreatedBy = tableData.CreatedBy;
                                    finalData.IsFullPaid = tableData.IsFullPaid;
                                    finalData.SeatingGroupId = tableData.SeatingGroupId;
                                    // The seating group id is converted to an int for the lookup.
                                    // SeatingName stays unset when no seating group row matches.
                                    var seatgrpnameid = Convert.ToInt32(finalData.SeatingGroupId);
                                    var seatgroupname = db.SeatingGroup.Where(x => x.Id == seatgrpnameid).FirstOrDefault();
                                    if (seatgroupname != null)
                                    {
                                        finalData.SeatingName = seatgroupname.SeatingName;
                                    }
                                    
                                    // IsReleaseTable is only ever set to true here. For a table
                                    // that is not fully paid it keeps its default.
                                    if (tableData.IsFullPaid == true)
                                    {
                                        finalData.IsReleaseTable = true;


                                    }

                                    // Assigned-user data comes from UserDetails, given the table's
                                    // AssignedTo value and owning account.
                                    finalData.Usertabledata = this.UserDetails(tableData.AssignedTo, tableData.Parent_UserId);
                                   
                                    // The response is marked successful only after every part
                                    // above has been filled in without an exception.
                                    res.ResponseData = finalData;
                                    res.Message = GenericHandler.GetResourceValue("TableOrderDetailsSuccess", langType);
                                    res.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    res.Status = GenericHandler.GetResourceValue("Success", langType);
                                }
                            }
                            else
                            {
                                res.Message = GenericHandler.GetResourceValue("TableDetailsNotFound", langType);
                                res.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                res.Status = GenericHandler.GetResourceValue("Failed", langType);
                            }
                        }

                        else
                        {
                            // Reached when the request has IsTable set to true.
                            res.Message = GenericHandler.GetResourceValue("TableDetailsNotFound", langType);
                            res.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            res.Status = GenericHandler.GetResourceValue("Failed", langType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above replaces the outcome with a localized
                // TableOrderDetailsFailed message. Status here uses the MessageLog enum name
                // instead of a resource lookup, and the exception is logged.
                res.Message = GenericHandler.GetResourceValue("TableOrderDetailsFailed", langType);
                res.Status = MessageLog.Failed.ToString();
                res.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return res;
        }

        /// <summary>
        /// Looks up the user behind an assigned-to id. It tries active, non-deleted main users
        /// first and falls back to active, non-deleted sub-user records matched on SubUserId.
        /// Either source is mapped to the same UserTableData shape.
        /// </summary>
        public List<MobileApp.Model.UserTableData> GetUserDetailsTable(string AssignedTo)
        {
            List<MobileApp.Model.UserTableData> finalTableList = new List<MobileApp.Model.UserTableData>();
            User userDetail = new User();
            int UserData =0;


            // Convert.ToInt32 gives 0 for a null string and throws FormatException for non-numeric
            // text. There is no catch in this method, so that exception reaches the caller.
            UserData = Convert.ToInt32(AssignedTo);
                bool dataS = true;
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // The main user table is tried first. A match here means the sub-user table is
                    // never consulted.
                    var userDetails = db.User.Where(x => x.UserId == UserData && x.IsActive == dataS && x.IsDelete == false).ToList();

                    if (userDetails != null && userDetails.Count > 0)
                    {
                        // The projection is deferred until ToList below, which runs it while the
                        // context is still open.
                        var tableUsers = userDetails.Select(obj => new MobileApp.Model.UserTableData()
                        {
                            UserId = Convert.ToInt32(obj.UserId),
                            FirstName = obj.FirstName,
                            LastName = obj.LastName,
                            Address = obj.Address,
                            EmailId = obj.EmailId,
                            CountryCode = obj.CountryCode,
                            CreatedOn = Convert.ToDateTime(obj.CreatedOn),
                            ModifiedOn = Convert.ToDateTime(obj.ModifiedOn),
                        });
                        finalTableList = tableUsers.ToList();
                    }
                    else
                    {
                        // Fallback search in the sub-user records, matched on SubUserId with the
                        // same active and not-deleted rules.
                        var userDetail1 = db.MobileUserDetails.Where(x => x.SubUserId == UserData && x.IsActive == dataS && x.IsDeleted == false).ToList();
                        if (userDetail1 != null && userDetail1.Count > 0)
                        {

                            // Sub-user records are mapped into the same shape, with SubUserId
                            // reported as UserId, so callers cannot tell which table matched.
                            var tableUsers = userDetail1.Select(obj => new MobileApp.Model.UserTableData()
                            {
                                UserId = Convert.ToInt32(obj.SubUserId),
                                FirstName = obj.FirstName,
                                LastName = obj.LastName,
                                Address = obj.Address,
                                EmailId = obj.EmailId,
                                CountryCode = obj.CountryCode,
                                CreatedOn = Convert.ToDateTime(obj.CreatedOn),
                                ModifiedOn = Convert.ToDateTime(obj.ModifiedOn),
                            });
                            finalTableList = tableUsers.ToList();
                        }
                    }

                }
            // Returns an empty list when neither table has an active, non-deleted match.
            return finalTableList;
        }
    }
}
