/*
 * Moves an open order from one restaurant table to another in a single long data-access method
 * that works directly on an Entity Framework context and saves after almost every change. It
 * resolves the calling user and language and stamps the From table's latest invoice. It then finds
 * or creates the open invoice that the To table's guests are linked to, and refuses the move when
 * the To table has no invoice whose payment status is still open. For each guest in the request it
 * copies items, taxes, modifiers and discounts onto the whole-table guest, an empty existing
 * guest, or a newly numbered guest on the To table, lowering modifier stock as it goes. It then
 * writes table logs, carries the From table's logs over to the To table, replaces order discounts,
 * recounts guest capacity and finally releases the From table, turning any exception into a failed
 * response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Data;
using MobileApp.Model;
using System.Data.Entity;
using System.IO;
using MobileApp.Utility;
using System.Runtime.CompilerServices;
using BerTlv;
using Newtonsoft.Json.Linq;
using TwilioMessageServices;
using System.Web;

using DataTable = System.Data.DataTable;
using System.Data.OleDb;
using System.Web.UI;
using MobileApp.Model.TableModel;

namespace MobileApp.DAL
{
    public partial class DLInvoiceDetail
    {
        #region Move Table
        /// <summary>
        /// Returns a response whose Status, StatusCode and Message come from resource strings in
        /// the user's language; on success TableId is also set to the To table id. When the user
        /// lookup or the language lookup yields null, every branch is skipped and the response
        /// comes back with none of those fields set. Changes are committed step by step with
        /// SaveChanges and no enclosing transaction appears here, so an early return or an
        /// exception part way through leaves the rows saved before it in the database.
        /// </summary>
        public MoveTableOrderDetailsResponse MoveTableOrderDetails(MoveTableOrderDetailsRequest invoiceDetailRequest)
        {
            // Starts with no status; it is filled only on the partial-paid return, the success
            // return, the invalidUser fall-through and the two catch blocks.
            MoveTableOrderDetailsResponse responseModel = new MoveTableOrderDetailsResponse();
            // A single TableLogsDetails instance used as the copy target when the From table's
            // logs are carried over near the end; its fields are overwritten on every pass of that
            // loop before it is added.
            TableLogsDetails objtablelogresponse = new TableLogsDetails();
            MoveTableOrderDetailsResponseData moveTableOrderDetailsResponseData = new MoveTableOrderDetailsResponseData();
            InvoiceDetails objnewinvoicedetailreq = new InvoiceDetails();
            MerchantInfo objMerInfo = new MerchantInfo();
            // One MobileItemsDetails instance shared by every item insert in the method, in all
            // whole-table and guest paths; each insert overwrites its fields and adds it again,
            // and its ItemId is what the tax, modifier and discount rows of that item are tied to.
            MobileItemsDetails objmobileitemnewinv = new MobileItemsDetails();
            MobileItemSplitDetails objMobileItemSplitTable = new MobileItemSplitDetails();
            // One GuestDetails instance filled whenever a new numbered guest has to be created on
            // the To table; its fields are set just before each Add.
            GuestDetails objnewguestInfo = new GuestDetails();
            // Holds the owning account id, resolved below: the parent user id for a sub user,
            // otherwise the caller's own id. It is stored as CreatedBy and ModifiedBy of new
            // guests and passed to every modifier reorder-level check.
            int isWholeTable = 0;
            int TableLogisRelease = 0;
            string emailId = string.Empty;

            string languagecode = string.Empty;
            string invoiceNumberStr = string.Empty;
            string userLanguage = string.Empty;
            List<SplitItems> splitItemList = new List<SplitItems>();
            int isInvoiceExists = 0;
            string emailbody1 = string.Empty;
            emailbody1 = Convert.ToString(invoiceDetailRequest.UserId);
            // Gate for the Moved To and Moved By log pair near the end. It starts at 0 and is
            // changed only inside that block, so the pair is written once per successful call.
            int count = 0;
            string GetEmployeeName = string.Empty;

            string userName = string.Empty;
            // One request object reused for each TableLogs.SetLog call below; APIName,
            // EmployeeName, TableId, TableName, ActionId and TableLogId are reassigned before
            // every call, so nothing from an earlier log leaks into the next.
            TableLogRequest objlogTablereq = new TableLogRequest();
            ErrorLogging.LogInfo("-------------------------Move Table Start-------------------------------------------------------------");
            // The whole request, including any base64 picture text and every guest's items, is
            // serialized into the info log before any check runs.
            ErrorLogging.LogInfo("Request For Move table From Mobile Side : " + new JavaScriptSerializer().Serialize(invoiceDetailRequest));
            try
            {
                // A single context serves every query and save in the method and is also handed to
                // the stock and reorder helpers, so they see the rows this method has added and
                // saved.
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                    ErrorLogging.LogInfo("Get Connection With DataBaseA");
                    try
                    {
                        // Looks the caller up through a stored procedure keyed on the logged-in
                        // user name and the parent user id, keeping only the first row. Without a
                        // row, nothing below runs and the method returns the response with its
                        // status fields still unset.
                        var checkMobileUserExists = dbContext.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();
                        if (!object.Equals(checkMobileUserExists, null))
                        {
                            // The language code is used for every GetResourceValue call that
                            // builds the response text; a null code skips the whole move in the
                            // same way a missing user does.
                            languagecode = objDLDetails.GetUserLanguage(Convert.ToInt32(checkMobileUserExists.UserId), Convert.ToBoolean(checkMobileUserExists.IsSubUser));
                            if (languagecode != null)
                            {
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.DeviceType))
                                {
                                    invoiceDetailRequest.DeviceType = invoiceDetailRequest.DeviceType;
                                }

                                // IsSubUser is nullable, so only an explicit true selects
                                // Parent_UserId; a false or null takes the caller's own UserId,
                                // which becomes 0 through default(int) when it is null. Example:
                                // sub user 12 under parent 5 gives 5; top-level user 5 gives 5.
                                if (checkMobileUserExists.IsSubUser == true)
                                {
                                    isWholeTable = Convert.ToInt32(checkMobileUserExists.Parent_UserId);
                                }
                                else
                                {
                                    isWholeTable = checkMobileUserExists.UserId ?? default(int);
                                }

                                // Kept as a string because InvoiceDetails.TableId is compared as
                                // text in the open-order check, while GuestDetails,
                                // TableLogsDetails and TableDetails are queried with the integer
                                // To table id directly.
                                string totableid = Convert.ToString(invoiceDetailRequest.ToTableDetails.TableId);

                                int row_affected = 0;
                                {
                                    // The From table id is converted to text for the same reason:
                                    // it is matched against the string TableId of InvoiceDetails.
                                    string FromTableid = Convert.ToString(invoiceDetailRequest.FromTableDetail.TableIdFrom);
                                    ErrorLogging.LogInfo("Table id of From Table:" + FromTableid);
                                    #region FromInvoiceDetails
                                    // Takes the From table's newest non-deleted invoice, newest
                                    // meaning highest Id. Only its ModifiedDate is stamped with
                                    // the current UTC time; none of its items are moved by this
                                    // block.
                                    var getFormInvdetails = dbContext.InvoiceDetails.Where(x => x.TableId == FromTableid && x.IsDeleted == false).OrderByDescending(x => x.Id).FirstOrDefault();
                                    ErrorLogging.LogInfo("Get Data of From Table Details : :" + new JavaScriptSerializer().Serialize(getFormInvdetails));
                                   
                                    // A From table without any invoice is not an error; the move
                                    // continues and nothing later depends on this row.
                                    if (getFormInvdetails != null)
                                    {
                                        ErrorLogging.LogInfo("Update from table" + FromTableid);
                                        getFormInvdetails.ModifiedDate = DateTime.UtcNow;
                                        dbContext.SaveChanges();
                                        ErrorLogging.LogInfo("Update from table" + FromTableid + "ModifiedDate " + DateTime.UtcNow);
                                    }
                                    #endregion
                                }
                                ErrorLogging.LogInfo("Check User Id for Log :" + checkMobileUserExists.UserId);
                                // UserId is nullable and a null compares as not greater than 0, so
                                // no employee name is fetched and GetEmployeeName stays empty for
                                // the log-count filters further down.
                                if (checkMobileUserExists.UserId > 0)
                                {
                                    ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                    // This first name is the employee recorded on the Open Table,
                                    // Moved To and Assigned log entries, and the text those log
                                    // counts match with Contains on the Employee column.
                                    GetEmployeeName = objDLDetails.getEmployeeFirstNameById(dbContext, checkMobileUserExists.UserId ?? default(int), checkMobileUserExists.IsSubUser ?? default(bool));

                                    ErrorLogging.LogInfo("Get Employee Name Response :" + new JavaScriptSerializer().Serialize(GetEmployeeName));
                                }

                                // Resolves the person the From table was assigned to, whose first
                                // name goes on the Moved By log entry. With no AssignedToFrom
                                // value userName stays empty and the Moved By entry is still
                                // written, with an empty employee.
                                if (invoiceDetailRequest.FromTableDetail.AssignedToFrom != null)
                                {
                                    var movedby = Convert.ToInt32(invoiceDetailRequest.FromTableDetail.AssignedToFrom);

                                    // The id is tried as a sub-user id first; only when no
                                    // MobileUserDetails row has that SubUserId is it looked up as
                                    // a UserId in the User table. If neither holds it, userName
                                    // stays empty.
                                    if (dbContext.MobileUserDetails.Any(x => x.SubUserId == movedby))
                                    {
                                        var objmerinfo = dbContext.MobileUserDetails.Where(x => x.SubUserId == movedby).FirstOrDefault();
                                        if (objmerinfo != null)
                                        {
                                            userName = objmerinfo.FirstName;
                                        }
                                    }
                                    else
                                    {
                                        var objmerinfo = dbContext.User.Where(x => x.UserId == movedby).FirstOrDefault();
                                        if (objmerinfo != null)
                                        {
                                            userName = objmerinfo.FirstName;
                                        }
                                    }
                                   
                                    ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                    ErrorLogging.LogInfo("Get Employee Name Response :" + new JavaScriptSerializer().Serialize(GetEmployeeName));
                                }

                                ErrorLogging.LogInfo("Set Invoice id 0");

                                // Id of the invoice the moved rows will belong to. It stays 0 when
                                // the To table has no invoiced guest, and is then replaced by the
                                // Id of a newly created invoice.
                                int invconfrom = 0;

                                // Start Empty Table
                                ErrorLogging.LogInfo("Set Invoice id :" + invconfrom);
                                ErrorLogging.LogInfo("get data from guestdetails table");
                                // Active, non-deleted, unreleased guests of the To table that
                                // already point at a non-zero invoice; any such guest means the To
                                // table already has an order the moved rows can join.
                                var getInvoiceData = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId && x.IsActive == true && x.IsDeleted == false && x.InvoiceId != 0  && x.IsRelease == false).ToList();
                                ErrorLogging.LogInfo("GuestDetails table Response :" + new JavaScriptSerializer().Serialize(getInvoiceData));
                                if (getInvoiceData != null)
                                {
                                    if (getInvoiceData.Count > 0)
                                    {
                                        ErrorLogging.LogInfo("check invoice no in");
                                        // With several such guests the loop keeps the last one's
                                        // invoice id in whatever order the query returns them.
                                        // Example: guests on invoices 41 and 41 give 41, but 41
                                        // followed by 57 gives 57.
                                        foreach (var InvNo in getInvoiceData)
                                        {
                                            ErrorLogging.LogInfo("Get Invocie ID :" + InvNo.InvoiceId);
                                            invconfrom = Convert.ToInt32(InvNo.InvoiceId);
                                        }
                                        ErrorLogging.LogInfo("check invoice no out");
                                    }
                                }

                                ErrorLogging.LogInfo("If Invoice ID get Zero then call below funcationality ");
                                ErrorLogging.LogInfo("Invoice Id :" + invconfrom);

                                // No To guest is invoiced yet, so a new draft invoice is created
                                // for the moved order and every current To guest is linked to it
                                // before any items are copied.
                                if (invconfrom <= 0)
                                {
                                    #region Generate New Invoice Number 
                                    // Get6Digits supplies a candidate invoice number and
                                    // CheckInvoiceAlreadyExists returns a value above zero when
                                    // that number is already taken. In that case one further
                                    // number is drawn and used as it comes, without another check.
                                    invoiceNumberStr = Get6Digits();
                                    ErrorLogging.LogInfo("New Invoice Number is :" + invoiceNumberStr);
                                    #region Check Invoice Already Exists
                                    isInvoiceExists = CheckInvoiceAlreadyExists(invoiceNumberStr);

                                    if (isInvoiceExists > 0)
                                    {
                                        ErrorLogging.LogInfo("check Invoice Number Exists True");
                                        invoiceNumberStr = Get6Digits();
                                        ErrorLogging.LogInfo("Then New Invoice Number is :" + invoiceNumberStr);
                                    }
                                    #endregion
                                    #endregion

                                    #region InvoiceDetails Section

                                    // GenericHandler.MoveTableOrderDetails builds the
                                    // InvoiceDetails entity from the request; the assignments
                                    // after it then set the new number, the login name as creator,
                                    // the numeric owner ids and an open draft state on top of what
                                    // it returned.
                                    objnewinvoicedetailreq = GenericHandler.MoveTableOrderDetails(invoiceDetailRequest);
                                    ErrorLogging.LogInfo("Invoice Details Response : " + new JavaScriptSerializer().Serialize(invconfrom));
                                    objnewinvoicedetailreq.InvoiceNumber = invoiceNumberStr;

                                    objnewinvoicedetailreq.CreatedBy = invoiceDetailRequest.LoggedInUserName;
                                    objnewinvoicedetailreq.CreatedDate = DateTime.UtcNow;
                                    // UserId and IsSubUser come from the stored procedure row;
                                    // Convert.ToBoolean turns a null IsSubUser into false and
                                    // Convert.ToInt32 turns a null Parent_UserId into 0.
                                    objnewinvoicedetailreq.UserId = checkMobileUserExists.UserId;
                                    objnewinvoicedetailreq.IsSubUser = Convert.ToBoolean(checkMobileUserExists.IsSubUser);
                                    // TenderType Open, IsDraft true and PaymentStatus "open"
                                    // together describe an unpaid draft; the open-order check
                                    // further down looks for PaymentStatus "open" on the To table.
                                    objnewinvoicedetailreq.TenderType = MobileAppStaticValue.Open;
                                    objnewinvoicedetailreq.IsDraft = true;
                                    objnewinvoicedetailreq.Parent_UserID = Convert.ToInt32(checkMobileUserExists.Parent_UserId);
                                    // The picture may arrive as a data URI; the png, jpg and jpeg
                                    // prefixes are stripped so only base64 text reaches
                                    // Base64ToImage, which is given the invoice number as well.
                                    // Any other prefix is passed through unchanged. A null
                                    // returned path, or no picture at all, stores an empty string.
                                    if (!string.IsNullOrEmpty(invoiceDetailRequest.Picture))
                                    {
                                        ErrorLogging.LogInfo("Get Image Path :" + invoiceDetailRequest.Picture);
                                        objnewinvoicedetailreq.ImagePath = objDLDetails.Base64ToImage(invoiceDetailRequest.Picture.Replace("data:image/png;base64,", string.Empty)
                                            .Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), invoiceNumberStr);
                                        if (objnewinvoicedetailreq.ImagePath == null)
                                        {
                                            ErrorLogging.LogInfo("Image Path get null");
                                            objnewinvoicedetailreq.ImagePath = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        objnewinvoicedetailreq.ImagePath = string.Empty;
                                    }
                                    objnewinvoicedetailreq.PaymentMode = string.Empty;
                                    objnewinvoicedetailreq.PaymentStatus = "open";
                                    // The invoice is added and saved before the guests are
                                    // updated, because the guests need the database Id that only
                                    // exists once this row is stored.
                                    dbContext.InvoiceDetails.Add(objnewinvoicedetailreq);
                                    ErrorLogging.LogInfo("Save data in InvoiceDetails Response :" + new JavaScriptSerializer().Serialize(objnewinvoicedetailreq));
                                    dbContext.SaveChanges();
                                    ErrorLogging.LogInfo("invoice generate Out " + invoiceNumberStr);
                                    // Reads the just-saved invoice back by its number, newest Id
                                    // first, to obtain its Id. If the lookup found nothing,
                                    // reading Id would throw and the inner catch would answer
                                    // GuestNotMoved.
                                    var getInvoiceDetailsList = dbContext.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumberStr
                                    && x.IsDeleted == false).OrderByDescending(x => x.Id).FirstOrDefault();
                                    ErrorLogging.LogInfo("Get Invoice Details List Data Response :" + new JavaScriptSerializer().Serialize(getInvoiceDetailsList));
                                    invconfrom = getInvoiceDetailsList.Id;
                                    ErrorLogging.LogInfo("invoicedata :" + invconfrom);
                                    // Links every active, non-deleted, unreleased To guest,
                                    // whole-table guests included, to the new invoice and sets
                                    // IsFlag, the flag the capacity count at the end filters on.
                                    var updateGuestInvoice = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId && x.IsActive == true && x.IsDeleted == false && x.IsRelease == false).ToList();
                                    ErrorLogging.LogInfo("Update IsFlage and Invoice Id of To Table Response :" + new JavaScriptSerializer().Serialize(updateGuestInvoice));
                                    if (updateGuestInvoice != null)
                                    {
                                        if (updateGuestInvoice.Count > 0)
                                        {
                                            foreach (var updateInvoice in updateGuestInvoice)
                                            {
                                                ErrorLogging.LogInfo("To table Guest update in ");
                                                updateInvoice.InvoiceId = invconfrom;
                                                updateInvoice.IsFlag = true;
                                                // Each guest is committed as soon as it is changed
                                                // rather than once after the loop, so a failure half
                                                // way leaves the earlier guests already linked.
                                                dbContext.SaveChanges();
                                                ErrorLogging.LogInfo("To table Guest update out");
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // The To table already has an invoice: its active, unreleased
                                    // guests are pointed at that id and flagged. IsDeleted is not
                                    // part of this filter, so deleted guests that are still active
                                    // and unreleased are updated too.
                                    var updateGuestInvoice = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId && x.IsActive == true && x.IsRelease == false).ToList();
                                    ErrorLogging.LogInfo("Enter Else Condition Update IsFlage and Invoice Id of To Table Response :" + new JavaScriptSerializer().Serialize(updateGuestInvoice));
                                    if (updateGuestInvoice != null)
                                    {
                                        if (updateGuestInvoice.Count > 0)
                                        {
                                            foreach (var updateInvoice in updateGuestInvoice)
                                            {
                                                ErrorLogging.LogInfo("To table Guest update in ");
                                                updateInvoice.InvoiceId = invconfrom;

                                                updateInvoice.IsFlag = true;
                                                dbContext.SaveChanges();

                                                ErrorLogging.LogInfo("To table Guest update out");
                                            }
                                        }
                                    }
                                }

                                // Requires an invoice on the To table that is not deleted and
                                // still has PaymentStatus "open", newest Id first. Without one,
                                // the move stops here with the partial-paid message.
                                var checkOpenOrder = dbContext.InvoiceDetails.Where(x => x.TableId == totableid && x.IsDeleted == false && x.PaymentStatus == "open").OrderByDescending(x => x.Id)
                                   .FirstOrDefault();
                                if (checkOpenOrder == null)
                                {
                                    responseModel.Message = GenericHandler.GetResourceValue("YouCannotMoveThisTableBecauseThisTableIsPartialPaid", languagecode);
                                    responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    responseModel.Status = GenericHandler.GetResourceValue("Failed", languagecode);

                                    // This return happens after the invoice and guest updates
                                    // above were saved; they are not undone on this path.
                                    return responseModel;
                                }

                                //chk for table partial paid
                                int newinvoiceid = invconfrom;
                              
                                #region Whole table section
                                // newinvoiceid, copied from invconfrom just above, is the
                                // InvoiceId written on every item, tax, modifier, discount and new
                                // guest row created from here on.
                                ErrorLogging.LogInfo("---------------Start Whole table condition------------------------------------");

                                int isWholetable = 1;

                                // The copying and logging only happen when the request carries a
                                // guest list. A null list skips straight to the invalidUser
                                // failure after this block, with the invoice work above already
                                // saved.
                                if (invoiceDetailRequest.GuestDetails != null)
                                {

                                    // iswholeTableCheckFlag becomes 1 when a regular To guest
                                    // already has active items or the From table has more regular
                                    // guests than the To table. At 1, each request guest is placed
                                    // by the Flag logic (first empty guest, else a new numbered
                                    // guest); at 0, guests are matched by name through chkstr and
                                    // stringchk.
                                    int iswholeTableCheckFlag = 0;
                                    int someGusetCheckFlag = 0;
                                    // Ends as the invoice id of the last regular To guest read by
                                    // the loop below and is the invoice that order discounts are
                                    // attached to near the end; it stays 0 when the To table has
                                    // no regular guests.
                                    int Guestinvoicedata = 0;
                                    // Regular, non-whole-table To guests that are active and
                                    // unreleased, with IsDeleted not filtered. The same list is
                                    // reused later for matching request guest names.
                                    var guestcount = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId &&
                                   x.IsActive == true && x.IsWholeTable == false && x.IsRelease==false).ToList();
                                    if (guestcount != null && guestcount.Count > 0)
                                    {
                                        foreach (var item in guestcount)
                                        {
                                            string guestidto = Convert.ToString(item.Id);
                                            // Overwritten on each pass, so only the last guest's
                                            // invoice id survives; after the updates above that is
                                            // normally the id stored in invconfrom.
                                            Guestinvoicedata = Convert.ToInt32(item.InvoiceId);
                                            //Start MobileItems Details check
                                            if (dbContext.MobileItemsDetails.Any(x => x.IsActive == true && x.GuestId == guestidto))
                                            {
                                                iswholeTableCheckFlag = 1;
                                            }
                                            //End MobileItems Details Check
                                        }
                                    }


                                    // Both counts cover active, non-deleted, unreleased regular
                                    // guests of each table.
                                    int GuestCountTableTo = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId
                                                  && x.IsActive == true && x.IsWholeTable == false && x.IsDeleted == false && x.IsRelease == false).Count();

                                    int GuestCountTableFrom = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.FromTableDetail.TableIdFrom
                                                      && x.IsActive == true && x.IsWholeTable == false
                                                      && x.IsDeleted == false && x.IsRelease == false).Count();

                                    // Example: the From table has 3 regular guests and the To
                                    // table has 2, so 3 > 2 sets the flag and the request guests
                                    // are not matched by name but placed through the Flag logic.
                                    if (GuestCountTableFrom > GuestCountTableTo)
                                    {
                                        iswholeTableCheckFlag = 1;
                                    }

                                    // Repeats the item check over the same guest filter, stopping
                                    // at the first guest that has active items.
                                    if (iswholeTableCheckFlag != 1)
                                    {
                                        var guestdata = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId &&
                                  x.IsActive == true && x.IsWholeTable == false && x.IsRelease == false).ToList();
                                        if (guestdata != null && guestdata.Count > 0)
                                        {
                                            foreach (var item in guestdata)
                                            {
                                                string guestidto = Convert.ToString(item.Id);

                                                //Start MobileItems Details check

                                                if (dbContext.MobileItemsDetails.Any(x => x.IsActive == true && x.GuestId == guestidto))
                                                {
                                                    iswholeTableCheckFlag = 1;
                                                    break;
                                                }
                                                else
                                                {
                                                    iswholeTableCheckFlag = 0;
                                                }
                                            }
                                        }
                                    }
                                    //Start table to open error move table
                                    string to_guest = string.Empty;
                                    int isToGuest = 0;
                                    // chkstr collects, each followed by a comma, the request guest
                                    // names that match a To guest without items. stringchk
                                    // collects request names met beside a To guest with a
                                    // different name, and stringcompare holds the last name added
                                    // to stringchk. Both stay empty when the flag is 1.
                                    string chkstr = string.Empty;
                                    string stringchk = string.Empty;
                                    string stringcompare = string.Empty;

                                    // Example with request guests Guest 1 and Guest 2, To guests
                                    // Guest 1 and Guest 2, none with items: chkstr ends as "Guest
                                    // 1,Guest 2,". stringchk grows to "Guest 1," and then "Guest
                                    // 1,Guest 2,", and is cleared to empty when Guest 2 is then
                                    // matched, so only the chkstr path places these guests.
                                    if (iswholeTableCheckFlag != 1)
                                    {
                                        foreach (var item in invoiceDetailRequest.GuestDetails)
                                        {
                                            if (guestcount != null && guestcount.Count > 0)
                                            {
                                                foreach (var items in guestcount)
                                                {
                                                    // Names are compared exactly, letter case included;
                                                    // a request guest with no equal name on the To table
                                                    // never enters chkstr.
                                                    if (item.GuestName == items.GuestName)
                                                    {
                                                        // When the matched name is the one last added to
                                                        // stringchk, the whole of stringchk is cleared, not
                                                        // just that name.
                                                        if (stringcompare == item.GuestName)
                                                        {
                                                            stringchk = string.Empty;
                                                        }

                                                        string guestidto = Convert.ToString(items.Id);
                                                        TableLogisRelease = Convert.ToInt32(items.TableId);


                                                        //Start MobileItems Details check
                                                        bool IsExist = dbContext.MobileItemsDetails.Any(x => x.IsActive == true && x.GuestId == guestidto);
                                                        // Only To guests without active items are named in
                                                        // chkstr, so the chkstr path later copies items only
                                                        // to guests that hold none.
                                                        if (IsExist == false)
                                                        {
                                                            chkstr = chkstr + item.GuestName + ",";
                                                         
                                                        }
                                                       
                                                    }
                                                    // Adds the request name once per run of differing To
                                                    // guests, skipping it while it equals stringcompare
                                                    // so consecutive mismatches do not append it twice.
                                                    if (item.GuestName != items.GuestName)
                                                    {
                                                        if (item.GuestName != stringcompare)
                                                        {
                                                            stringcompare = item.GuestName;
                                                            stringchk = stringchk + item.GuestName + ",";
                                                        }
                                                    }

                                                }

                                            }

                                        }


                                    }
                                    //End table to open error move table

                                    foreach (var items in invoiceDetailRequest.GuestDetails)
                                    {
                                        // Each request guest may pass through two sections: the
                                        // whole-table section when its name is "whole table" in
                                        // any letter case, and the guest section when its name is
                                        // anything other than exactly "Whole Table".
                                        ErrorLogging.LogInfo("Whole Table Name :" + items.GuestName + " " + invoiceDetailRequest.ToTableDetails.TableId);
                                        // ToLower makes this test case-insensitive, so "Whole
                                        // Table", "WHOLE TABLE" and "whole table" all enter it.
                                        if (items.GuestName.ToLower().Equals("whole table"))
                                        {
                                            ErrorLogging.LogInfo("---------------Start Whole table condition------------------------------------");
                                            //Checking if table contains Whole Table Type Guest

                                            var guestwhole = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId
                                            && x.IsWholeTable == true && x.IsActive == true && x.IsRelease == false).FirstOrDefault();
                                            ErrorLogging.LogInfo("guestwhole Response :" + new JavaScriptSerializer().Serialize(guestwhole));

                                            // Only the To table's active, unreleased whole-table
                                            // guest can receive whole-table items; without one,
                                            // the request's whole-table items are not inserted
                                            // anywhere.
                                            if (guestwhole != null)
                                            {
                                                ErrorLogging.LogInfo("Whole Table Method In");
                                                //Checking if Items are appended or not.
                                                string guestidwhole = Convert.ToString(guestwhole.Id);
                                                // Both outcomes of this check insert the same rows
                                                // under the whole-table guest; the branch only
                                                // changes what is written to the log.
                                                if (dbContext.MobileItemsDetails.Any(x => x.IsActive == true && x.GuestId == guestidwhole))
                                                {
                                                    ErrorLogging.LogInfo("Whole Table item check");
                                                    if (items.Items != null)
                                                    {
                                                        // A null or empty item list leaves the whole-table
                                                        // guest untouched.
                                                        if (items.Items != null && items.Items.Count > 0)
                                                        {
                                                            foreach (var itemsdata in items.Items)
                                                            {
                                                                #region MobileItems Details Section
                                                                ErrorLogging.LogInfo("Whole Table item add inTable Name" + invoiceDetailRequest.ToTableDetails.TableName + " Table id" + invoiceDetailRequest.ToTableDetails.TableId);
                                                                // Copies one requested item onto the shared item
                                                                // instance. Null numbers become 0 and null strings
                                                                // become empty, LeftQuantityAfterRefund starts equal
                                                                // to Quantity, IsRefunded is false, IsFlag is true,
                                                                // and a null Discount becomes 0 while any other
                                                                // value goes through Convert.ToDecimal.
                                                                objmobileitemnewinv.InvoiceId = newinvoiceid;
                                                                objmobileitemnewinv.InventoryID = itemsdata.ItemId;
                                                                objmobileitemnewinv.GuestName = itemsdata.GuestName;
                                                                objmobileitemnewinv.IsInventoryItem = itemsdata.IsInventoryItem;
                                                                objmobileitemnewinv.Category = itemsdata.Category == null ? string.Empty : itemsdata.Category;
                                                                objmobileitemnewinv.ItemName = itemsdata.ItemName == null ? string.Empty : itemsdata.ItemName;
                                                                objmobileitemnewinv.Quantity = itemsdata.Quantity == null ? 0 : itemsdata.Quantity;
                                                                objmobileitemnewinv.LeftQuantityAfterRefund = itemsdata.Quantity == null ? 0 : itemsdata.Quantity;
                                                                objmobileitemnewinv.Amount = itemsdata.Amount == null ? 0 : itemsdata.Amount;
                                                                objmobileitemnewinv.FoodAmount = itemsdata.FoodAmount == null ? 0 : itemsdata.FoodAmount;
                                                                objmobileitemnewinv.ItemTaxAmount = itemsdata.ItemTaxAmount == null ? 0 : itemsdata.ItemTaxAmount;
                                                                objmobileitemnewinv.IsActive = true;
                                                                objmobileitemnewinv.CreatedDate = DateTime.Now;
                                                                objmobileitemnewinv.Discount = itemsdata.Discount == null ? 0 : Convert.ToDecimal(itemsdata.Discount);
                                                                objmobileitemnewinv.ItemODAmount = itemsdata.ItemODAmount == null ? 0 : itemsdata.ItemODAmount;
                                                                objmobileitemnewinv.Label = itemsdata.Label == null ? string.Empty : itemsdata.Label;
                                                                objmobileitemnewinv.IsRefunded = false;
                                                                objmobileitemnewinv.IsWholeTable = itemsdata.IsWholeTable;
                                                                objmobileitemnewinv.IsFlag = true;
                                                                // Whole-table items are filed under the whole-table
                                                                // guest's id as text, not under any regular guest.
                                                                objmobileitemnewinv.GuestId = guestidwhole;
                                                                objmobileitemnewinv.ItemPrintedQuantity = itemsdata.PrintedItemQuantity == null ? 0 : itemsdata.PrintedItemQuantity;
                                                                dbContext.MobileItemsDetails.Add(objmobileitemnewinv);
                                                                // The item is saved before its taxes, modifiers and
                                                                // discounts, and each of those child rows copies
                                                                // objmobileitemnewinv.ItemId after this save.
                                                                dbContext.SaveChanges();
                                                                ErrorLogging.LogInfo("Whole Table item add Response" + new JavaScriptSerializer().Serialize(objmobileitemnewinv));
                                                                #endregion
                                                                #region MobileItemTaxInvoice

                                                                // One tax row is written per tax entry of the item,
                                                                // tied to the item and to the new invoice id;
                                                                // TaxValue is converted to double. A null tax list
                                                                // writes none.
                                                                if (itemsdata.ItemTax != null)
                                                                {
                                                                    ErrorLogging.LogInfo("Whole Table item tax in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                    foreach (var OrderTax in itemsdata.ItemTax)
                                                                    {

                                                                        ErrorLogging.LogInfo("Whole Table item tax  loop run" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                        /// MobileItemTaxInvoice - Add
                                                                        /// Insertion of items Applied Tax for this Invoice
                                                                        MobileItemTaxInvoice objItemTax = new MobileItemTaxInvoice();
                                                                        objItemTax.TaxId = OrderTax.TaxId;
                                                                        objItemTax.TaxName = OrderTax.TaxName;
                                                                        objItemTax.TaxValue = Convert.ToDouble(OrderTax.TaxValue);
                                                                        objItemTax.ItemId = objmobileitemnewinv.ItemId;
                                                                        objItemTax.IsActive = true;
                                                                        objItemTax.InvoiceId = newinvoiceid;
                                                                        objItemTax.Percentage = OrderTax.Percentage;
                                                                        dbContext.MobileItemTaxInvoice.Add(objItemTax);
                                                                        dbContext.SaveChanges();
                                                                        ErrorLogging.LogInfo("Whole Table item tax  loop run out" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                    }
                                                                    ErrorLogging.LogInfo("Whole Table item tax out");
                                                                }
                                                                #endregion
                                                                #region MobileItemModifier
                                                                if (itemsdata.Modifiers != null)
                                                                {
                                                                    ErrorLogging.LogInfo("Whole Table item tax modifier in");
                                                                    // One modifier row is written and saved per
                                                                    // requested modifier, carrying the item id, the new
                                                                    // invoice id, price, quantity and modifier group.
                                                                    foreach (var OrderModifiers in itemsdata.Modifiers)
                                                                    {

                                                                        ErrorLogging.LogInfo("Whole Table item modifier loop run" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                        /// MobileItemModifier - Add
                                                                        /// Insertion of items Applied Modifier for this Invoice
                                                                        MobileItemModifier objItemModifier = new MobileItemModifier();
                                                                        objItemModifier.ModifierID = OrderModifiers.ModifierID;
                                                                        objItemModifier.Price = OrderModifiers.Price;
                                                                        objItemModifier.Modifier = OrderModifiers.Modifier;
                                                                        objItemModifier.ItemId = objmobileitemnewinv.ItemId;
                                                                        objItemModifier.Quantity = OrderModifiers.Quantity;
                                                                        objItemModifier.InvoiceId = newinvoiceid;
                                                                        objItemModifier.ModifierGroupID = OrderModifiers.ModifierGroupID;
                                                                        dbContext.MobileItemModifier.Add(objItemModifier);
                                                                        dbContext.SaveChanges();
                                                                        #region Modifier Stock
                                                                        if (objItemModifier != null)
                                                                        {
                                                                           
                                                                            // After the modifier row exists its ID is known, so
                                                                            // MinusModifierStock receives the modifier id, the
                                                                            // quantity, that row ID and the source name
                                                                            // "MobileItemModifier"; the reorder level of the
                                                                            // same modifier is then checked for the owning
                                                                            // account.
                                                                            blQuantitymanage.MinusModifierStock(Convert.ToInt32(objItemModifier.ModifierID), objItemModifier.Quantity, objItemModifier.ID, "MobileItemModifier", dbContext);
                                                                            objDLDetails.ChkModifierReorderQuantityLevel(Convert.ToInt32(objItemModifier.ModifierID), isWholeTable, dbContext);
                                                                        }
                                                                        #endregion


                                                                        ErrorLogging.LogInfo("Whole Table item modifier loop run out" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                    }
                                                                    ErrorLogging.LogInfo("Whole Table item tax modifier out");
                                                                }
                                                                #endregion
                                                                #region MobileItemDiscount
                                                                // Item discounts are copied field by field; Amount
                                                                // and DollarOrPercent land in the lower-case amount
                                                                // and dollarOrPercent columns, and CustomDiscount is
                                                                // kept as sent.
                                                                if (itemsdata.ItemDiscounts != null)
                                                                {
                                                                    foreach (var ItemDiscounts in itemsdata.ItemDiscounts)
                                                                    {
                                                                        MobileItemDiscount objItemDiscount = new MobileItemDiscount();
                                                                        objItemDiscount.Discount = ItemDiscounts.Discount;
                                                                        objItemDiscount.Price = ItemDiscounts.Price;
                                                                        objItemDiscount.ItemId = objmobileitemnewinv.ItemId;
                                                                        objItemDiscount.InvoiceId = newinvoiceid;
                                                                        objItemDiscount.amount = ItemDiscounts.Amount;
                                                                        objItemDiscount.dollarOrPercent = ItemDiscounts.DollarOrPercent;
                                                                        objItemDiscount.CustomDiscount = ItemDiscounts.CustomDiscount;
                                                                        dbContext.MobileItemDiscount.Add(objItemDiscount);
                                                                        dbContext.SaveChanges();
                                                                    }
                                                                }
                                                                #endregion
                                                            }

                                                        }
                                                        // Logs only the last item written, since the shared
                                                        // instance holds whatever the final loop pass
                                                        // assigned.
                                                        ErrorLogging.LogInfo("Move Table Whole add Items :" + new JavaScriptSerializer().Serialize(objmobileitemnewinv));
                                                    }
                                                    ErrorLogging.LogInfo("-----------------Stop Calling If Whole  Table Condition-------------------");
                                                }
                                                else
                                                {
                                                    ErrorLogging.LogInfo("-----------------------Start Else Calling Whole Table-------------------------");
                                                    // Reached when the whole-table guest has no items
                                                    // yet. The rows written are the same as in the
                                                    // branch above: filed under guestidwhole and tied to
                                                    // the new invoice id.
                                                    if (items.Items != null)
                                                    {


                                                        if (items.Items != null && items.Items.Count > 0)
                                                        {
                                                            ErrorLogging.LogInfo("Whole Table item add in else condition");
                                                            foreach (var itemsdata in items.Items)
                                                            {
                                                                #region New Invoice MobileItemsDetail
                                                                ErrorLogging.LogInfo("Whole Table else item add in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                // Same field mapping as the first whole-table
                                                                // branch, with the same null-to-zero and
                                                                // null-to-empty defaults.
                                                                objmobileitemnewinv.InvoiceId = newinvoiceid;
                                                                objmobileitemnewinv.InventoryID = itemsdata.ItemId;
                                                                objmobileitemnewinv.GuestName = itemsdata.GuestName;
                                                                objmobileitemnewinv.IsInventoryItem = itemsdata.IsInventoryItem;
                                                                objmobileitemnewinv.Category = itemsdata.Category == null ? string.Empty : itemsdata.Category;
                                                                objmobileitemnewinv.ItemName = itemsdata.ItemName == null ? string.Empty : itemsdata.ItemName;
                                                                objmobileitemnewinv.Quantity = itemsdata.Quantity == null ? 0 : itemsdata.Quantity;
                                                                objmobileitemnewinv.LeftQuantityAfterRefund = itemsdata.Quantity == null ? 0 : itemsdata.Quantity;
                                                                objmobileitemnewinv.Amount = itemsdata.Amount == null ? 0 : itemsdata.Amount;
                                                                objmobileitemnewinv.FoodAmount = itemsdata.FoodAmount == null ? 0 : itemsdata.FoodAmount;
                                                                objmobileitemnewinv.ItemTaxAmount = itemsdata.ItemTaxAmount == null ? 0 : itemsdata.ItemTaxAmount;
                                                                objmobileitemnewinv.IsActive = true;
                                                                objmobileitemnewinv.CreatedDate = DateTime.Now;
                                                                objmobileitemnewinv.Discount = itemsdata.Discount == null ? 0 : Convert.ToDecimal(itemsdata.Discount);
                                                                objmobileitemnewinv.ItemODAmount = itemsdata.ItemODAmount == null ? 0 : itemsdata.ItemODAmount;
                                                                objmobileitemnewinv.Label = itemsdata.Label == null ? string.Empty : itemsdata.Label;
                                                                objmobileitemnewinv.IsRefunded = false;
                                                                objmobileitemnewinv.IsWholeTable = itemsdata.IsWholeTable;
                                                                objmobileitemnewinv.IsFlag = true;
                                                                // Again the whole-table guest, so whole-table items
                                                                // never end up under a regular guest on this path
                                                                // either.
                                                                objmobileitemnewinv.GuestId = guestidwhole;
                                                                objmobileitemnewinv.ItemPrintedQuantity = itemsdata.PrintedItemQuantity == null ? 0 : itemsdata.PrintedItemQuantity;
                                                                dbContext.MobileItemsDetails.Add(objmobileitemnewinv);
                                                                // Saved first so the tax, modifier and discount rows
                                                                // below can take the item's ItemId.
                                                                dbContext.SaveChanges();
                                                                ErrorLogging.LogInfo("Whole Table item add Response for else condition : " + new JavaScriptSerializer().Serialize(objmobileitemnewinv));
                                                                #endregion
                                                                #region ItemTaxInvoice

                                                                // Tax rows for the item, built the same way as in
                                                                // the first whole-table branch.
                                                                if (itemsdata.ItemTax != null)
                                                                {

                                                                    foreach (var OrderTax in itemsdata.ItemTax)
                                                                    {
                                                                        ErrorLogging.LogInfo("Whole Table item tax in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                        /// MobileItemTaxInvoice - Add
                                                                        /// Insertion of items Applied Tax for this Invoice
                                                                        MobileItemTaxInvoice objItemTax = new MobileItemTaxInvoice();
                                                                        objItemTax.TaxId = OrderTax.TaxId;
                                                                        objItemTax.TaxName = OrderTax.TaxName;
                                                                        objItemTax.TaxValue = Convert.ToDouble(OrderTax.TaxValue);
                                                                        objItemTax.ItemId = objmobileitemnewinv.ItemId;
                                                                        objItemTax.IsActive = true;
                                                                        objItemTax.InvoiceId = newinvoiceid;
                                                                        objItemTax.Percentage = OrderTax.Percentage;
                                                                        dbContext.MobileItemTaxInvoice.Add(objItemTax);
                                                                        dbContext.SaveChanges();
                                                                        ErrorLogging.LogInfo("Whole Table item add Response for else condition" + new JavaScriptSerializer().Serialize(objItemTax));
                                                                    }
                                                                }
                                                                #endregion
                                                                #region ItemModifier
                                                                // Each modifier is saved and then drawn from stock,
                                                                // exactly as in the first whole-table branch.
                                                                if (itemsdata.Modifiers != null)
                                                                {
                                                                    //MobileItemModifier - Add
                                                                    //Insertion of items Applied Modifier for this Invoice
                                                                    foreach (var OrderModifiers in itemsdata.Modifiers)
                                                                    {
                                                                        ErrorLogging.LogInfo("Whole Table item tax modifier in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                        MobileItemModifier objItemModifier = new MobileItemModifier();
                                                                        objItemModifier.ModifierID = OrderModifiers.ModifierID;
                                                                        objItemModifier.Price = OrderModifiers.Price;
                                                                        objItemModifier.Modifier = OrderModifiers.Modifier;
                                                                        objItemModifier.ItemId = objmobileitemnewinv.ItemId;
                                                                        objItemModifier.Quantity = OrderModifiers.Quantity;
                                                                        objItemModifier.InvoiceId = newinvoiceid;
                                                                        objItemModifier.ModifierGroupID = OrderModifiers.ModifierGroupID;
                                                                        dbContext.MobileItemModifier.Add(objItemModifier);
                                                                        dbContext.SaveChanges();
                                                                        ErrorLogging.LogInfo("Whole Table item modifier add Response for else condition" + new JavaScriptSerializer().Serialize(objItemModifier));
                                                                        #region Chk Modifier Stock
                                                                        if (objItemModifier != null)
                                                                        {
                                                                            // Stock is lowered and the reorder level checked for
                                                                            // every modifier copied on this path too, with the
                                                                            // owning account id from isWholeTable.
                                                                            blQuantitymanage.MinusModifierStock(Convert.ToInt32(objItemModifier.ModifierID), objItemModifier.Quantity, objItemModifier.ID, "MobileItemModifier", dbContext);
                                                                            objDLDetails.ChkModifierReorderQuantityLevel(Convert.ToInt32(objItemModifier.ModifierID), isWholeTable, dbContext);
                                                                        }

                                                                        #endregion
                                                                        ErrorLogging.LogInfo("Whole Table item tax modifier out" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                    }
                                                                }
                                                                #endregion
                                                                #region ItemDiscount
                                                                // Discount rows for this item, keyed to its ItemId
                                                                // and the new invoice.
                                                                if (itemsdata.ItemDiscounts != null)
                                                                {
                                                                    foreach (var ItemDiscounts in itemsdata.ItemDiscounts)
                                                                    {
                                                                        MobileItemDiscount objItemDiscount = new MobileItemDiscount();
                                                                        objItemDiscount.Discount = ItemDiscounts.Discount;
                                                                        objItemDiscount.Price = ItemDiscounts.Price;
                                                                        objItemDiscount.ItemId = objmobileitemnewinv.ItemId;
                                                                        objItemDiscount.InvoiceId = newinvoiceid;
                                                                        objItemDiscount.amount = ItemDiscounts.Amount;
                                                                        objItemDiscount.dollarOrPercent = ItemDiscounts.DollarOrPercent;
                                                                        objItemDiscount.CustomDiscount = ItemDiscounts.CustomDiscount;
                                                                        dbContext.MobileItemDiscount.Add(objItemDiscount);
                                                                        dbContext.SaveChanges();
                                                                    }
                                                                }
                                                                #endregion
                                                            }

                                                            ErrorLogging.LogInfo("-----------------Stop calling else condition for whole condition---------------------");

                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        ErrorLogging.LogInfo("Check Guest request out");


                                        //whole table with guestname
                                        #region Guest Table Section
                                        ErrorLogging.LogInfo("---------------Start Guest table condition------------------------------------");
                                        ErrorLogging.LogInfo("Guest Name :" + items.GuestName);
                                        // This test is case-sensitive, unlike the whole-table test
                                        // above, so a guest spelled "whole table" in lower case
                                        // passes both tests and has its items placed twice.
                                        if (items.GuestName != "Whole Table")
                                        {
                                            // Flag path, taken when the To table already has
                                            // ordered items or the From table has more guests: the
                                            // request guest's items go to the first regular To
                                            // guest without items, else to a new numbered guest.
                                            if (iswholeTableCheckFlag == 1)
                                            {
                                                // Regular, active, unreleased To guests in the order
                                                // the database returns them; IsDeleted is not
                                                // filtered.
                                                var guestwh = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId
                                                && x.IsActive == true && x.IsWholeTable == false && x.IsRelease == false).ToList();
                                                ErrorLogging.LogInfo("guest Response :" + new JavaScriptSerializer().Serialize(guestwh));
                                                if (guestwh != null && guestwh.Count > 0)
                                                {
                                                    ErrorLogging.LogInfo("Guest id Check in ");
                                                    // Flag ends as 1 only if every regular To guest has
                                                    // items: a guest with none resets it to 0, receives
                                                    // the items and ends the loop through the break.
                                                    // Example: guests A (items), B (none), C (items)
                                                    // give A 1, then B 0 with B receiving the items.
                                                    int Flag = 0;
                                                    foreach (var guestid in guestwh)
                                                    {
                                                        // The guest id is converted to text because
                                                        // MobileItemsDetails.GuestId is compared and stored
                                                        // as a string.
                                                        string guestidto = Convert.ToString(guestid.Id);
                                                        TableLogisRelease = Convert.ToInt32(guestid.TableId);
                                                        if (guestidto != null)
                                                        {
                                                            // An active item row under this guest id marks the
                                                            // guest as already ordering, so the loop moves on to
                                                            // the next guest.
                                                            if (dbContext.MobileItemsDetails.Any(x => x.IsActive == true && x.GuestId == guestidto))
                                                            {
                                                                Flag = 1;
                                                                ErrorLogging.LogInfo("Guest item Exists");
                                                            }
                                                            else
                                                            {
                                                                Flag = 0;
                                                                if (items.Items != null)
                                                                {
                                                                    if (items.Items != null && items.Items.Count > 0)
                                                                    {
                                                                        ErrorLogging.LogInfo("item Insert in guest in");
                                                                        foreach (var itemsdata1 in items.Items)
                                                                        {
                                                                            ErrorLogging.LogInfo("item Insert loop in guest");
                                                                            // Copies each requested item of this guest onto the
                                                                            // shared item instance with the usual null defaults,
                                                                            // for the empty To guest just found.
                                                                            objmobileitemnewinv.InvoiceId = newinvoiceid;
                                                                            objmobileitemnewinv.InventoryID = itemsdata1.ItemId;
                                                                            objmobileitemnewinv.GuestName = itemsdata1.GuestName;
                                                                            objmobileitemnewinv.IsInventoryItem = itemsdata1.IsInventoryItem;
                                                                            objmobileitemnewinv.Category = itemsdata1.Category == null ? string.Empty : itemsdata1.Category;
                                                                            objmobileitemnewinv.ItemName = itemsdata1.ItemName == null ? string.Empty : itemsdata1.ItemName;
                                                                            objmobileitemnewinv.Quantity = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                            objmobileitemnewinv.LeftQuantityAfterRefund = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                            objmobileitemnewinv.Amount = itemsdata1.Amount == null ? 0 : itemsdata1.Amount;
                                                                            objmobileitemnewinv.FoodAmount = itemsdata1.FoodAmount == null ? 0 : itemsdata1.FoodAmount;
                                                                            objmobileitemnewinv.ItemTaxAmount = itemsdata1.ItemTaxAmount == null ? 0 : itemsdata1.ItemTaxAmount;
                                                                            objmobileitemnewinv.IsActive = true;
                                                                            objmobileitemnewinv.CreatedDate = DateTime.Now;
                                                                            objmobileitemnewinv.Discount = itemsdata1.Discount == null ? 0 : Convert.ToDecimal(itemsdata1.Discount);
                                                                            objmobileitemnewinv.ItemODAmount = itemsdata1.ItemODAmount == null ? 0 : itemsdata1.ItemODAmount;
                                                                            objmobileitemnewinv.Label = itemsdata1.Label == null ? string.Empty : itemsdata1.Label;
                                                                            objmobileitemnewinv.IsRefunded = false;
                                                                            objmobileitemnewinv.IsWholeTable = itemsdata1.IsWholeTable;
                                                                            // Items on this path are filed under the empty To
                                                                            // guest found by the loop, not under the request
                                                                            // guest's own id.
                                                                            objmobileitemnewinv.GuestId = guestidto;
                                                                            objmobileitemnewinv.IsFlag = true;
                                                                            objmobileitemnewinv.ItemPrintedQuantity = itemsdata1.PrintedItemQuantity == null ? 0 : itemsdata1.PrintedItemQuantity;

                                                                            dbContext.MobileItemsDetails.Add(objmobileitemnewinv);
                                                                            // Saved before the child rows so that they can copy
                                                                            // its ItemId.
                                                                            dbContext.SaveChanges();
                                                                            ErrorLogging.LogInfo("Guest Table item add Response : " + new JavaScriptSerializer().Serialize(objmobileitemnewinv));
                                                                            #region ItemTax
                                                                            // One tax row per tax entry, tied to the new item
                                                                            // and invoice.
                                                                            if (itemsdata1.ItemTax != null)
                                                                            {
                                                                                foreach (var OrderTax in itemsdata1.ItemTax)
                                                                                {
                                                                                    ErrorLogging.LogInfo("Guest Table item tax in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                                    /// MobileItemTaxInvoice - Add
                                                                                    /// Insertion of items Applied Tax for this Invoice
                                                                                    MobileItemTaxInvoice objItemTax = new MobileItemTaxInvoice();
                                                                                    objItemTax.TaxId = OrderTax.TaxId;
                                                                                    objItemTax.TaxName = OrderTax.TaxName;
                                                                                    objItemTax.TaxValue = Convert.ToDouble(OrderTax.TaxValue);
                                                                                    objItemTax.ItemId = objmobileitemnewinv.ItemId;
                                                                                    objItemTax.IsActive = true;
                                                                                    objItemTax.InvoiceId = newinvoiceid;
                                                                                    objItemTax.Percentage = OrderTax.Percentage;
                                                                                    dbContext.MobileItemTaxInvoice.Add(objItemTax);
                                                                                    dbContext.SaveChanges();
                                                                                    ErrorLogging.LogInfo("Guest Table item add Response" + new JavaScriptSerializer().Serialize(objItemTax));
                                                                                }
                                                                            }
                                                                            #endregion
                                                                            #region MobileItemModifier
                                                                            // Modifier rows for the item, each saved before
                                                                            // stock is adjusted.
                                                                            if (itemsdata1.Modifiers != null)
                                                                            {

                                                                                foreach (var OrderModifiers in itemsdata1.Modifiers)
                                                                                {
                                                                                    ErrorLogging.LogInfo("Guest Table item modifier in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                                    /// MobileItemModifier - Add
                                                                                    /// Insertion of items Applied Modifier for this Invoice
                                                                                    MobileItemModifier objItemModifier = new MobileItemModifier();
                                                                                    objItemModifier.ModifierID = OrderModifiers.ModifierID;
                                                                                    objItemModifier.Price = OrderModifiers.Price;
                                                                                    objItemModifier.Modifier = OrderModifiers.Modifier;
                                                                                    objItemModifier.ItemId = objmobileitemnewinv.ItemId;
                                                                                    objItemModifier.Quantity = OrderModifiers.Quantity;
                                                                                    objItemModifier.InvoiceId = newinvoiceid;
                                                                                    objItemModifier.ModifierGroupID = OrderModifiers.ModifierGroupID;
                                                                                    dbContext.MobileItemModifier.Add(objItemModifier);
                                                                                    dbContext.SaveChanges();
                                                                                    ErrorLogging.LogInfo("Guest Table item modifier add Response for else condition" + new JavaScriptSerializer().Serialize(objItemModifier));
                                                                                    #region Chk Modifier Stock
                                                                                    if (objItemModifier != null)
                                                                                    {
                                                                                        // Stock and reorder checks follow each modifier row,
                                                                                        // as on every other insert path.
                                                                                        blQuantitymanage.MinusModifierStock(Convert.ToInt32(objItemModifier.ModifierID), objItemModifier.Quantity, objItemModifier.ID, "MobileItemModifier", dbContext);
                                                                                        objDLDetails.ChkModifierReorderQuantityLevel(Convert.ToInt32(objItemModifier.ModifierID), isWholeTable, dbContext);
                                                                                    }

                                                                                    #endregion

                                                                                }
                                                                            }
                                                                            #endregion

                                                                            #region ItemDiscount
                                                                            // Item discounts go to the same ItemId and invoice.
                                                                            if (itemsdata1.ItemDiscounts != null)
                                                                            {
                                                                                foreach (var ItemDiscounts in itemsdata1.ItemDiscounts)
                                                                                {
                                                                                    MobileItemDiscount objItemDiscount = new MobileItemDiscount();
                                                                                    objItemDiscount.Discount = ItemDiscounts.Discount;
                                                                                    objItemDiscount.Price = ItemDiscounts.Price;
                                                                                    objItemDiscount.ItemId = objmobileitemnewinv.ItemId;
                                                                                    objItemDiscount.InvoiceId = newinvoiceid;
                                                                                    objItemDiscount.amount = ItemDiscounts.Amount;
                                                                                    objItemDiscount.dollarOrPercent = ItemDiscounts.DollarOrPercent;
                                                                                    objItemDiscount.CustomDiscount = ItemDiscounts.CustomDiscount;
                                                                                    dbContext.MobileItemDiscount.Add(objItemDiscount);
                                                                                    dbContext.SaveChanges();
                                                                                }
                                                                            }
                                                                            #endregion
                                                                        }
                                                                    }
                                                                }

                                                                // Stops at the first guest that had no items, so the
                                                                // request guest's items are written to one guest
                                                                // only and Flag stays 0.
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    // Every regular To guest already holds items, so the
                                                    // request guest's items cannot join an existing
                                                    // guest; a new numbered guest is created when there
                                                    // are items and the items are attached afterwards.
                                                    if (Flag == 1)
                                                    {
                                                        // A request guest with no items creates no new guest
                                                        // row.
                                                        if (items.Items != null && items.Items.Count > 0)
                                                        {
                                                            ErrorLogging.LogInfo("Guest append Insert in if Guest Exists");
                                                            //Dynamic guest name
                                                            string guestname = "Guest";
                                                            // Holds only the single number parsed below, so its
                                                            // Max is that number.
                                                            List<int> finalguestcount = new List<int>();
                                                            //Fetching Guest name at last r.
                                                            var GuestLastCount = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId
                                                          && x.IsActive == true && x.IsRelease == false && x.IsWholeTable == false).ToList();
                                                            ErrorLogging.LogInfo("Guest append insert get all guest " + new JavaScriptSerializer().Serialize(GuestLastCount));
                                                            string guestnamedynamic = string.Empty;
                                                            // Keeps the name of the last regular To guest in the
                                                            // order the query returns them; no ordering is
                                                            // applied.
                                                            foreach (var item in GuestLastCount)
                                                            {
                                                                guestnamedynamic = Convert.ToString(item.GuestName);
                                                            }
                                                            string getguestname = guestnamedynamic;
                                                            ErrorLogging.LogInfo("New guest name bind ");

                                                            string value1 = "t";
                                                            // The new guest number is parsed from the text after
                                                            // the first "t" of that name and incremented.
                                                            // Example: "Guest 3" has its first t at index 4,
                                                            // Substring(5) gives " 3", Convert.ToInt32 reads 3,
                                                            // and the new guest is named "Guest 4". Text after
                                                            // the first t that is not a whole number makes the
                                                            // conversion throw and the move ends in the catch.
                                                            string result = getguestname.Substring(getguestname.IndexOf(value1) + value1.Length);
                                                            finalguestcount.Add(Convert.ToInt32(result));
                                                            int result1 = finalguestcount.Max();
                                                            result1++;
                                                            ErrorLogging.LogInfo("Guest last name get");
                                                            // The new guest is regular, active, not deleted,
                                                            // linked to the new invoice and flagged so the
                                                            // capacity count includes it; the owning account id
                                                            // is both creator and modifier.
                                                            objnewguestInfo.GuestName = guestname + " " + result1.ToString();
                                                            objnewguestInfo.TableId = invoiceDetailRequest.ToTableDetails.TableId;
                                                            objnewguestInfo.IsWholeTable = false;
                                                            objnewguestInfo.CreatedDate = DateTime.UtcNow;
                                                            objnewguestInfo.ModifiedDate = DateTime.UtcNow;
                                                            objnewguestInfo.ModifiedBy = isWholeTable;
                                                            objnewguestInfo.CreatedBy = isWholeTable;
                                                            objnewguestInfo.IsActive = true;
                                                            objnewguestInfo.IsDeleted = false;
                                                            objnewguestInfo.InvoiceId = newinvoiceid;
                                                            objnewguestInfo.IsFlag = true;
                                                            dbContext.GuestDetails.Add(objnewguestInfo);
                                                            dbContext.SaveChanges();
                                                            ErrorLogging.LogInfo("New Guest bind " + new JavaScriptSerializer().Serialize(objnewguestInfo));
                                                        }
                                                        // Items are attached after the guest row is saved;
                                                        // with no items nothing here runs either.
                                                        if (items.Items != null)
                                                        {
                                                            if (items.Items != null && items.Items.Count > 0)
                                                            {
                                                                foreach (var itemsdata1 in items.Items)
                                                                {
                                                                    #region MobileItems
                                                                    ErrorLogging.LogInfo("Guest append item Insert in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                    // Same field mapping as the other paths, for an item
                                                                    // that goes to the newest guest of the To table.
                                                                    objmobileitemnewinv.InvoiceId = newinvoiceid;
                                                                    objmobileitemnewinv.InventoryID = itemsdata1.ItemId;
                                                                    objmobileitemnewinv.GuestName = itemsdata1.GuestName;
                                                                    objmobileitemnewinv.IsInventoryItem = itemsdata1.IsInventoryItem;
                                                                    objmobileitemnewinv.Category = itemsdata1.Category == null ? string.Empty : itemsdata1.Category;
                                                                    objmobileitemnewinv.ItemName = itemsdata1.ItemName == null ? string.Empty : itemsdata1.ItemName;
                                                                    objmobileitemnewinv.Quantity = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                    objmobileitemnewinv.LeftQuantityAfterRefund = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                    objmobileitemnewinv.Amount = itemsdata1.Amount == null ? 0 : itemsdata1.Amount;
                                                                    objmobileitemnewinv.FoodAmount = itemsdata1.FoodAmount == null ? 0 : itemsdata1.FoodAmount;
                                                                    objmobileitemnewinv.ItemTaxAmount = itemsdata1.ItemTaxAmount == null ? 0 : itemsdata1.ItemTaxAmount;
                                                                    objmobileitemnewinv.IsActive = true;
                                                                    objmobileitemnewinv.CreatedDate = DateTime.Now;
                                                                    objmobileitemnewinv.Discount = itemsdata1.Discount == null ? 0 : Convert.ToDecimal(itemsdata1.Discount);
                                                                    objmobileitemnewinv.ItemODAmount = itemsdata1.ItemODAmount == null ? 0 : itemsdata1.ItemODAmount;
                                                                    objmobileitemnewinv.Label = itemsdata1.Label == null ? string.Empty : itemsdata1.Label;
                                                                    objmobileitemnewinv.ItemPrintedQuantity = itemsdata1.PrintedItemQuantity == null ? 0 : itemsdata1.PrintedItemQuantity;
                                                                    objmobileitemnewinv.IsRefunded = false;
                                                                    objmobileitemnewinv.IsWholeTable = itemsdata1.IsWholeTable;
                                                                    objmobileitemnewinv.IsFlag = true;
                                                                    //Fetching GuestName 
                                                                    var guest = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId
                                                                  && x.IsActive == true && x.IsRelease == false).ToList();
                                                                    // GuestId is set to the last active, unreleased To
                                                                    // guest the query returns, whole-table guests
                                                                    // included, overwriting it on each pass; if the
                                                                    // query returns no rows GuestId keeps the value from
                                                                    // the previous insert on the shared instance.
                                                                    if (guest != null && guest.Count > 0)
                                                                    {
                                                                        foreach (var item in guest)
                                                                        {
                                                                            objmobileitemnewinv.GuestId = Convert.ToString(item.Id);
                                                                        }
                                                                    }
                                                                    // The item is saved under that guest id before its
                                                                    // taxes, modifiers and discounts are written.
                                                                    dbContext.MobileItemsDetails.Add(objmobileitemnewinv);
                                                                    dbContext.SaveChanges();
                                                                    ErrorLogging.LogInfo("New Guest bind items " + new JavaScriptSerializer().Serialize(objmobileitemnewinv));
                                                                    #endregion
                                                                    #region MobileItemTaxInvoice

                                                                    // Tax rows for the item on the new-guest path, built
                                                                    // as elsewhere.
                                                                    if (itemsdata1.ItemTax != null)
                                                                    {
                                                                        ErrorLogging.LogInfo("Guest Table item tax in");
                                                                        foreach (var OrderTax in itemsdata1.ItemTax)
                                                                        {
                                                                            ErrorLogging.LogInfo("Guest Table item tax loop run" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                            /// MobileItemTaxInvoice - Add
                                                                            /// Insertion of items Applied Tax for this Invoice
                                                                            MobileItemTaxInvoice objItemTax = new MobileItemTaxInvoice();
                                                                            objItemTax.TaxId = OrderTax.TaxId;
                                                                            objItemTax.TaxName = OrderTax.TaxName;
                                                                            objItemTax.TaxValue = Convert.ToDouble(OrderTax.TaxValue);
                                                                            objItemTax.ItemId = objmobileitemnewinv.ItemId;
                                                                            objItemTax.IsActive = true;
                                                                            objItemTax.InvoiceId = newinvoiceid;
                                                                            objItemTax.Percentage = OrderTax.Percentage;
                                                                            dbContext.MobileItemTaxInvoice.Add(objItemTax);
                                                                            dbContext.SaveChanges();
                                                                            ErrorLogging.LogInfo("New Guest bind items " + new JavaScriptSerializer().Serialize(objItemTax));
                                                                        }
                                                                    }
                                                                    #endregion
                                                                    #region MobileItemModifier
                                                                    // Modifier rows for the new-guest path, each saved
                                                                    // and then drawn from stock.
                                                                    if (itemsdata1.Modifiers != null)
                                                                    {
                                                                        ErrorLogging.LogInfo("Guest Table item Modifier in");
                                                                        foreach (var OrderModifiers in itemsdata1.Modifiers)
                                                                        {
                                                                            ErrorLogging.LogInfo("Guest Table item Modifier loop run" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                            /// MobileItemModifier - Add
                                                                            /// Insertion of items Applied Modifier for this Invoice
                                                                            MobileItemModifier objItemModifier = new MobileItemModifier();
                                                                            objItemModifier.ModifierID = OrderModifiers.ModifierID;
                                                                            objItemModifier.Price = OrderModifiers.Price;
                                                                            objItemModifier.Modifier = OrderModifiers.Modifier;
                                                                            objItemModifier.ItemId = objmobileitemnewinv.ItemId;
                                                                            objItemModifier.Quantity = OrderModifiers.Quantity;
                                                                            objItemModifier.InvoiceId = newinvoiceid;
                                                                            objItemModifier.ModifierGroupID = OrderModifiers.ModifierGroupID;
                                                                            dbContext.MobileItemModifier.Add(objItemModifier);
                                                                            dbContext.SaveChanges();
                                                                            ErrorLogging.LogInfo("New Guest bind items " + new JavaScriptSerializer().Serialize(objItemModifier));
                                                                            #region Chk Modifier Stock
                                                                            if (objItemModifier != null)
                                                                            {
                                                                                // Stock is lowered and the reorder level checked for
                                                                                // each modifier, as on the other paths.
                                                                                blQuantitymanage.MinusModifierStock(Convert.ToInt32(objItemModifier.ModifierID), objItemModifier.Quantity, objItemModifier.ID, "MobileItemModifier", dbContext);
                                                                                objDLDetails.ChkModifierReorderQuantityLevel(Convert.ToInt32(objItemModifier.ModifierID), isWholeTable, dbContext);
                                                                            }
                                                                            #endregion
                                                                        }

                                                                    }
                                                                    #endregion
                                                                    #region ItemDiscount
                                                                    // Discount rows for the item on the new-guest path.
                                                                    if (itemsdata1.ItemDiscounts != null)
                                                                    {
                                                                        foreach (var ItemDiscounts in itemsdata1.ItemDiscounts)
                                                                        {
                                                                            MobileItemDiscount objItemDiscount = new MobileItemDiscount();
                                                                            objItemDiscount.Discount = ItemDiscounts.Discount;
                                                                            objItemDiscount.Price = ItemDiscounts.Price;
                                                                            objItemDiscount.ItemId = objmobileitemnewinv.ItemId;
                                                                            objItemDiscount.InvoiceId = newinvoiceid;
                                                                            objItemDiscount.amount = ItemDiscounts.Amount;
                                                                            objItemDiscount.dollarOrPercent = ItemDiscounts.DollarOrPercent;
                                                                            objItemDiscount.CustomDiscount = ItemDiscounts.CustomDiscount;
                                                                            dbContext.MobileItemDiscount.Add(objItemDiscount);
                                                                            dbContext.SaveChanges();
                                                                        }
                                                                    }
                                                                    #endregion
                                                                }
                                                            }
                                                            #endregion
                                                        }
                                                        // Logs the response object, which still holds no
                                                        // status at this point.
                                                        ErrorLogging.LogInfo("Move Table Method Response:" + new JavaScriptSerializer().Serialize(responseModel));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //start test case
                                                string[] fromstringarray = chkstr.Split(',');
                                                //start test case
                                                string[] tostringarray = stringchk.Split(',');
                                                //split items with comma seperater


                                                for (int j = 0; j < fromstringarray.Length; j++)
                                                {
                                                    // Name path, used when the flag stayed 0: names from
                                                    // chkstr get their items under the equally named
                                                    // empty To guest, and names from stringchk go
                                                    // through the same first-empty-or-new-guest logic as
                                                    // the Flag path. Both lists end with a comma, so
                                                    // Split yields a trailing empty entry that matches
                                                    // only a request guest with an empty name.
                                                    string mguestName = fromstringarray[j].ToLower();
                                                    // The To guest is looked up with the lower-cased
                                                    // name while the test below compares the request
                                                    // name with the original spelling, so whether "Guest
                                                    // 1" is found rests on how the database compares
                                                    // letter case. The lookup runs for every entry,
                                                    // matched or not.
                                                    var DLGuestFrom = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId && x.IsActive == true && x.IsWholeTable == false && x.IsRelease == false && x.GuestName == mguestName).FirstOrDefault();
                                                    //toststrign array guest name check equial to from table guest name
                                                    if (items.GuestName == fromstringarray[j].ToString())
                                                    {
                                                        isWholetable = 0;
                                                      
                                                        // DLGuestFrom must be non-null when the names match;
                                                        // a null here makes reading Id throw, and the inner
                                                        // catch answers GuestNotMoved.
                                                        string guestidto = Convert.ToString(DLGuestFrom.Id);
                                                        TableLogisRelease = Convert.ToInt32(DLGuestFrom.TableId);

                                                        //Start MobileItems Details check

                                                        bool IsExist = dbContext.MobileItemsDetails.Any(x => x.IsActive == true && x.GuestId == guestidto);
                                                        // A matched guest that already has active items is
                                                        // left alone, and this loop places the request
                                                        // guest's items nowhere.
                                                        if (IsExist == true)
                                                        {
                                                            ErrorLogging.LogInfo("Guest Item exists");
                                                        }
                                                        else
                                                        {
                                                            // Only a matched guest with no items receives the
                                                            // request guest's items.
                                                            if (items.Items != null)
                                                            {
                                                                if (items.Items != null && items.Items.Count > 0)
                                                                {
                                                                    ErrorLogging.LogInfo("item Insert in guest in");
                                                                    foreach (var itemsdata1 in items.Items)
                                                                    {
                                                                        ErrorLogging.LogInfo("item Insert loop in guest");

                                                                        // Copies each item with the usual defaults for the
                                                                        // name-matched empty To guest.
                                                                        objmobileitemnewinv.InvoiceId = newinvoiceid;
                                                                        objmobileitemnewinv.InventoryID = itemsdata1.ItemId;
                                                                        objmobileitemnewinv.GuestName = itemsdata1.GuestName;
                                                                        objmobileitemnewinv.IsInventoryItem = itemsdata1.IsInventoryItem;
                                                                        objmobileitemnewinv.Category = itemsdata1.Category == null ? string.Empty : itemsdata1.Category;
                                                                        objmobileitemnewinv.ItemName = itemsdata1.ItemName == null ? string.Empty : itemsdata1.ItemName;
                                                                        objmobileitemnewinv.Quantity = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                        objmobileitemnewinv.LeftQuantityAfterRefund = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                        objmobileitemnewinv.Amount = itemsdata1.Amount == null ? 0 : itemsdata1.Amount;
                                                                        objmobileitemnewinv.FoodAmount = itemsdata1.FoodAmount == null ? 0 : itemsdata1.FoodAmount;
                                                                        objmobileitemnewinv.ItemTaxAmount = itemsdata1.ItemTaxAmount == null ? 0 : itemsdata1.ItemTaxAmount;
                                                                        objmobileitemnewinv.IsActive = true;
                                                                        objmobileitemnewinv.CreatedDate = DateTime.Now;
                                                                        objmobileitemnewinv.Discount = itemsdata1.Discount == null ? 0 : Convert.ToDecimal(itemsdata1.Discount);
                                                                        objmobileitemnewinv.ItemODAmount = itemsdata1.ItemODAmount == null ? 0 : itemsdata1.ItemODAmount;
                                                                        objmobileitemnewinv.Label = itemsdata1.Label == null ? string.Empty : itemsdata1.Label;
                                                                        objmobileitemnewinv.IsRefunded = false;
                                                                        objmobileitemnewinv.IsWholeTable = itemsdata1.IsWholeTable;
                                                                        // Filed under the To guest whose name matched the
                                                                        // request guest, which keeps each guest's items
                                                                        // under the same name after the move.
                                                                        objmobileitemnewinv.GuestId = guestidto;
                                                                        objmobileitemnewinv.IsFlag = true;
                                                                        objmobileitemnewinv.ItemPrintedQuantity = itemsdata1.PrintedItemQuantity == null ? 0 : itemsdata1.PrintedItemQuantity;

                                                                        dbContext.MobileItemsDetails.Add(objmobileitemnewinv);
                                                                        // Saved first so that tax, modifier and discount
                                                                        // rows can take its ItemId.
                                                                        dbContext.SaveChanges();

                                                                        ErrorLogging.LogInfo("Guest Table item add Response : " + new JavaScriptSerializer().Serialize(objmobileitemnewinv));

                                                                        #region ItemTax
                                                                        // Tax rows for the item on the name-matched path.
                                                                        if (itemsdata1.ItemTax != null)
                                                                        {
                                                                            foreach (var OrderTax in itemsdata1.ItemTax)
                                                                            {
                                                                                ErrorLogging.LogInfo("Guest Table item tax in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                                /// MobileItemTaxInvoice - Add
                                                                                /// Insertion of items Applied Tax for this Invoice
                                                                                MobileItemTaxInvoice objItemTax = new MobileItemTaxInvoice();
                                                                                objItemTax.TaxId = OrderTax.TaxId;
                                                                                objItemTax.TaxName = OrderTax.TaxName;
                                                                                objItemTax.TaxValue = Convert.ToDouble(OrderTax.TaxValue);
                                                                                objItemTax.ItemId = objmobileitemnewinv.ItemId;
                                                                                objItemTax.IsActive = true;
                                                                                objItemTax.InvoiceId = newinvoiceid;
                                                                                objItemTax.Percentage = OrderTax.Percentage;
                                                                                dbContext.MobileItemTaxInvoice.Add(objItemTax);
                                                                                dbContext.SaveChanges();

                                                                                ErrorLogging.LogInfo("Guest Table item add Response" + new JavaScriptSerializer().Serialize(objItemTax));
                                                                            }
                                                                        }
                                                                        #endregion

                                                                        #region MobileItemModifier
                                                                        // Modifier rows on the name-matched path, each saved
                                                                        // before the stock call.
                                                                        if (itemsdata1.Modifiers != null)
                                                                        {
                                                                            foreach (var OrderModifiers in itemsdata1.Modifiers)
                                                                            {
                                                                                ErrorLogging.LogInfo("Guest Table item modifier in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                                /// MobileItemModifier - Add
                                                                                /// Insertion of items Applied Modifier for this Invoice

                                                                                MobileItemModifier objItemModifier = new MobileItemModifier();
                                                                                objItemModifier.ModifierID = OrderModifiers.ModifierID;
                                                                                objItemModifier.Price = OrderModifiers.Price;
                                                                                objItemModifier.Modifier = OrderModifiers.Modifier;
                                                                                objItemModifier.ItemId = objmobileitemnewinv.ItemId;
                                                                                objItemModifier.Quantity = OrderModifiers.Quantity;
                                                                                objItemModifier.InvoiceId = newinvoiceid;
                                                                                objItemModifier.ModifierGroupID = OrderModifiers.ModifierGroupID;
                                                                                dbContext.MobileItemModifier.Add(objItemModifier);
                                                                                dbContext.SaveChanges();
                                                                                ErrorLogging.LogInfo("Guest Table item modifier add Response for else condition" + new JavaScriptSerializer().Serialize(objItemModifier));
                                                                                #region MinusModifierStock
                                                                                if (objItemModifier != null)
                                                                                {
                                                                                    // Draws stock for the saved modifier row and checks
                                                                                    // its reorder level for the owning account.
                                                                                    blQuantitymanage.MinusModifierStock(Convert.ToInt32(objItemModifier.ModifierID), objItemModifier.Quantity, objItemModifier.ID, "MobileItemModifier", dbContext);
                                                                                    objDLDetails.ChkModifierReorderQuantityLevel(Convert.ToInt32(objItemModifier.ModifierID), isWholeTable, dbContext);
                                                                                }
                                                                                #endregion
                                                                            }
                                                                        }
                                                                        #endregion

                                                                        #region ItemDiscount
                                                                        // Discount rows for the item on the name-matched
                                                                        // path.
                                                                        if (itemsdata1.ItemDiscounts != null)
                                                                        {
                                                                            foreach (var ItemDiscounts in itemsdata1.ItemDiscounts)
                                                                            {
                                                                                MobileItemDiscount objItemDiscount = new MobileItemDiscount();
                                                                                objItemDiscount.Discount = ItemDiscounts.Discount;
                                                                                objItemDiscount.Price = ItemDiscounts.Price;
                                                                                objItemDiscount.ItemId = objmobileitemnewinv.ItemId;
                                                                                objItemDiscount.InvoiceId = newinvoiceid;
                                                                                objItemDiscount.amount = ItemDiscounts.Amount;
                                                                                objItemDiscount.dollarOrPercent = ItemDiscounts.DollarOrPercent;
                                                                                objItemDiscount.CustomDiscount = ItemDiscounts.CustomDiscount;
                                                                                dbContext.MobileItemDiscount.Add(objItemDiscount);
                                                                                dbContext.SaveChanges();
                                                                            }
                                                                        }
                                                                        #endregion
                                                                    }
                                                                }
                                                            }
                                                        }  //Start MobileItems Details Check
                                                    }
                                                }
                                                // Names from stringchk are handled with the same
                                                // logic as the Flag path: the first regular To guest
                                                // without items receives the items, otherwise a new
                                                // numbered guest is created.
                                                for (int j = 0; j < tostringarray.Length; j++)
                                                {
                                                    // Exact, case-sensitive comparison against each
                                                    // stringchk entry; a guest listed twice would be
                                                    // handled twice.
                                                    if (items.GuestName == tostringarray[j].ToString())
                                                    {
                                                        // Regular, active, unreleased To guests, read again
                                                        // for each matching entry so that guests created
                                                        // earlier in this call are included.
                                                        var guestwh = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId
                                                && x.IsActive == true && x.IsWholeTable == false && x.IsRelease == false).ToList();
                                                        ErrorLogging.LogInfo("guest Response :" + new JavaScriptSerializer().Serialize(guestwh));
                                                        if (guestwh != null && guestwh.Count > 0)
                                                        {
                                                            ErrorLogging.LogInfo("Guest id Check in ");
                                                            // As on the Flag path, Flag ends 1 only when every
                                                            // listed guest already has items.
                                                            int Flag = 0;
                                                            foreach (var guestid in guestwh)
                                                            {
                                                                string guestidto = Convert.ToString(guestid.Id);
                                                                TableLogisRelease = Convert.ToInt32(guestid.TableId);
                                                                if (guestidto != null)
                                                                {
                                                                    if (dbContext.MobileItemsDetails.Any(x => x.IsActive == true && x.GuestId == guestidto))
                                                                    {
                                                                        // This guest already orders; keep looking for one
                                                                        // without items.
                                                                        Flag = 1;
                                                                        ErrorLogging.LogInfo("Guest item Exists");
                                                                    }
                                                                    else
                                                                    {
                                                                        // First guest without items: it receives the items
                                                                        // and the loop ends.
                                                                        Flag = 0;
                                                                        if (items.Items != null)
                                                                        {
                                                                            if (items.Items != null && items.Items.Count > 0)
                                                                            {
                                                                                ErrorLogging.LogInfo("item Insert in guest in");
                                                                                foreach (var itemsdata1 in items.Items)
                                                                                {
                                                                                    ErrorLogging.LogInfo("item Insert loop in guest");
                                                                                    // Same item mapping and defaults, for the empty
                                                                                    // guest found on the stringchk path.
                                                                                    objmobileitemnewinv.InvoiceId = newinvoiceid;
                                                                                    objmobileitemnewinv.InventoryID = itemsdata1.ItemId;
                                                                                    objmobileitemnewinv.GuestName = itemsdata1.GuestName;
                                                                                    objmobileitemnewinv.IsInventoryItem = itemsdata1.IsInventoryItem;
                                                                                    objmobileitemnewinv.Category = itemsdata1.Category == null ? string.Empty : itemsdata1.Category;
                                                                                    objmobileitemnewinv.ItemName = itemsdata1.ItemName == null ? string.Empty : itemsdata1.ItemName;
                                                                                    objmobileitemnewinv.Quantity = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                                    objmobileitemnewinv.LeftQuantityAfterRefund = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                                    objmobileitemnewinv.Amount = itemsdata1.Amount == null ? 0 : itemsdata1.Amount;
                                                                                    objmobileitemnewinv.FoodAmount = itemsdata1.FoodAmount == null ? 0 : itemsdata1.FoodAmount;
                                                                                    objmobileitemnewinv.ItemTaxAmount = itemsdata1.ItemTaxAmount == null ? 0 : itemsdata1.ItemTaxAmount;
                                                                                    objmobileitemnewinv.IsActive = true;
                                                                                    objmobileitemnewinv.CreatedDate = DateTime.Now;
                                                                                    objmobileitemnewinv.Discount = itemsdata1.Discount == null ? 0 : Convert.ToDecimal(itemsdata1.Discount);
                                                                                    objmobileitemnewinv.ItemODAmount = itemsdata1.ItemODAmount == null ? 0 : itemsdata1.ItemODAmount;
                                                                                    objmobileitemnewinv.Label = itemsdata1.Label == null ? string.Empty : itemsdata1.Label;
                                                                                    objmobileitemnewinv.IsRefunded = false;
                                                                                    objmobileitemnewinv.IsWholeTable = itemsdata1.IsWholeTable;
                                                                                    // Items go under the empty To guest found by the
                                                                                    // loop.
                                                                                    objmobileitemnewinv.GuestId = guestidto;
                                                                                    objmobileitemnewinv.IsFlag = true;
                                                                                    objmobileitemnewinv.ItemPrintedQuantity = itemsdata1.PrintedItemQuantity == null ? 0 : itemsdata1.PrintedItemQuantity;

                                                                                    dbContext.MobileItemsDetails.Add(objmobileitemnewinv);
                                                                                    dbContext.SaveChanges();

                                                                                    ErrorLogging.LogInfo("Guest Table item add Response : " + new JavaScriptSerializer().Serialize(objmobileitemnewinv));

                                                                                    #region Add ItemTaxInvoice

                                                                                    // Tax rows for the item on the stringchk path.
                                                                                    if (itemsdata1.ItemTax != null)
                                                                                    {
                                                                                        foreach (var OrderTax in itemsdata1.ItemTax)
                                                                                        {
                                                                                            ErrorLogging.LogInfo("Guest Table item tax in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                                            /// MobileItemTaxInvoice - Add
                                                                                            /// Insertion of items Applied Tax for this Invoice
                                                                                            MobileItemTaxInvoice objItemTax = new MobileItemTaxInvoice();
                                                                                            objItemTax.TaxId = OrderTax.TaxId;
                                                                                            objItemTax.TaxName = OrderTax.TaxName;
                                                                                            objItemTax.TaxValue = Convert.ToDouble(OrderTax.TaxValue);
                                                                                            objItemTax.ItemId = objmobileitemnewinv.ItemId;
                                                                                            objItemTax.IsActive = true;
                                                                                            objItemTax.InvoiceId = newinvoiceid;
                                                                                            objItemTax.Percentage = OrderTax.Percentage;
                                                                                            dbContext.MobileItemTaxInvoice.Add(objItemTax);
                                                                                            dbContext.SaveChanges();

                                                                                            ErrorLogging.LogInfo("Guest Table item add Response" + new JavaScriptSerializer().Serialize(objItemTax));
                                                                                        }
                                                                                    }
                                                                                    #endregion

                                                                                    #region Add ItemModifier
                                                                                    // Modifier rows on the stringchk path, each followed
                                                                                    // by the stock call.
                                                                                    if (itemsdata1.Modifiers != null)
                                                                                    {
                                                                                        foreach (var OrderModifiers in itemsdata1.Modifiers)
                                                                                        {
                                                                                            ErrorLogging.LogInfo("Guest Table item modifier in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                                            /// MobileItemModifier - Add
                                                                                            /// Insertion of items Applied Modifier for this Invoice

                                                                                            MobileItemModifier objItemModifier = new MobileItemModifier();
                                                                                            objItemModifier.ModifierID = OrderModifiers.ModifierID;
                                                                                            objItemModifier.Price = OrderModifiers.Price;
                                                                                            objItemModifier.Modifier = OrderModifiers.Modifier;
                                                                                            objItemModifier.ItemId = objmobileitemnewinv.ItemId;
                                                                                            objItemModifier.Quantity = OrderModifiers.Quantity;
                                                                                            objItemModifier.InvoiceId = newinvoiceid;
                                                                                            objItemModifier.ModifierGroupID = OrderModifiers.ModifierGroupID;
                                                                                            dbContext.MobileItemModifier.Add(objItemModifier);
                                                                                            dbContext.SaveChanges();

                                                                                            ErrorLogging.LogInfo("Guest Table item modifier add Response for else condition" + new JavaScriptSerializer().Serialize(objItemModifier));


                                                                                            #region Add Modifier Stock
                                                                                            if (objItemModifier != null)
                                                                                            {
                                                                                                // Stock and reorder checks for each modifier, as on
                                                                                                // every other path.
                                                                                                blQuantitymanage.MinusModifierStock(Convert.ToInt32(objItemModifier.ModifierID), objItemModifier.Quantity, objItemModifier.ID, "MobileItemModifier", dbContext);
                                                                                                objDLDetails.ChkModifierReorderQuantityLevel(Convert.ToInt32(objItemModifier.ModifierID), isWholeTable, dbContext);
                                                                                            }
                                                                                            #endregion

                                                                                        }
                                                                                    }
                                                                                    #endregion

                                                                                    #region ItemDiscount
                                                                                    // Discount rows for the item on the stringchk path.
                                                                                    if (itemsdata1.ItemDiscounts != null)
                                                                                    {
                                                                                        foreach (var ItemDiscounts in itemsdata1.ItemDiscounts)
                                                                                        {
                                                                                            MobileItemDiscount objItemDiscount = new MobileItemDiscount();
                                                                                            objItemDiscount.Discount = ItemDiscounts.Discount;
                                                                                            objItemDiscount.Price = ItemDiscounts.Price;
                                                                                            objItemDiscount.ItemId = objmobileitemnewinv.ItemId;
                                                                                            objItemDiscount.InvoiceId = newinvoiceid;
                                                                                            objItemDiscount.amount = ItemDiscounts.Amount;
                                                                                            objItemDiscount.dollarOrPercent = ItemDiscounts.DollarOrPercent;
                                                                                            objItemDiscount.CustomDiscount = ItemDiscounts.CustomDiscount;
                                                                                            dbContext.MobileItemDiscount.Add(objItemDiscount);
                                                                                            dbContext.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                    #endregion
                                                                                }
                                                                            }
                                                                        }

                                                                        // Ends the search after the first empty guest, so
                                                                        // the items are written to exactly one guest.
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            // All regular To guests hold items: a new guest row
                                                            // is created when there are items, and the items are
                                                            // attached afterwards.
                                                            if (Flag == 1)
                                                            {
                                                                // A request guest with no items creates no guest
                                                                // row.
                                                                if (items.Items != null && items.Items.Count > 0)
                                                                {
                                                                    ErrorLogging.LogInfo("Guest append Insert in if Guest Exists");
                                                                    //Dynamic guest name
                                                                    string guestname = "Guest";
                                                                    List<int> finalguestcount = new List<int>();
                                                                    //Fetching Guest name at last r.
                                                                    var GuestLastCount = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId
                                                                  && x.IsActive == true && x.IsRelease == false && x.IsWholeTable == false).ToList();
                                                                    ErrorLogging.LogInfo("Guest append insert get all guest " + new JavaScriptSerializer().Serialize(GuestLastCount));

                                                                    string guestnamedynamic = string.Empty;
                                                                    // Keeps the name of the last regular To guest in the
                                                                    // order the query returns them.
                                                                    foreach (var item in GuestLastCount)
                                                                    {
                                                                        guestnamedynamic = Convert.ToString(item.GuestName);
                                                                    }
                                                                    string getguestname = guestnamedynamic;
                                                                    ErrorLogging.LogInfo("New guest name bind ");

                                                                    string value1 = "t";
                                                                    // Same numbering rule as on the Flag path. Example:
                                                                    // "Guest 12" gives " 12" after the first t, parsed
                                                                    // as 12 and incremented, so the new guest is "Guest
                                                                    // 13".
                                                                    string result = getguestname.Substring(getguestname.IndexOf(value1) + value1.Length);
                                                                    finalguestcount.Add(Convert.ToInt32(result));
                                                                    int result1 = finalguestcount.Max();
                                                                    result1++;
                                                                    ErrorLogging.LogInfo("Guest last name get");
                                                                    // The new guest is regular, flagged, linked to the
                                                                    // new invoice and created by the owning account.
                                                                    objnewguestInfo.GuestName = guestname + " " + result1.ToString();
                                                                    objnewguestInfo.TableId = invoiceDetailRequest.ToTableDetails.TableId;
                                                                    objnewguestInfo.IsWholeTable = false;
                                                                    objnewguestInfo.CreatedDate = DateTime.UtcNow;
                                                                    objnewguestInfo.ModifiedDate = DateTime.UtcNow;
                                                                    objnewguestInfo.ModifiedBy = isWholeTable;
                                                                    objnewguestInfo.CreatedBy = isWholeTable;
                                                                    objnewguestInfo.IsActive = true;
                                                                    objnewguestInfo.IsDeleted = false;
                                                                    objnewguestInfo.InvoiceId = newinvoiceid;
                                                                    objnewguestInfo.IsFlag = true;
                                                                    dbContext.GuestDetails.Add(objnewguestInfo);
                                                                    dbContext.SaveChanges();
                                                                    ErrorLogging.LogInfo("New Guest bind " + new JavaScriptSerializer().Serialize(objnewguestInfo));
                                                                }
                                                                // Items follow only after the guest row has been
                                                                // saved.
                                                                if (items.Items != null)
                                                                {
                                                                    if (items.Items != null && items.Items.Count > 0)
                                                                    {
                                                                        foreach (var itemsdata1 in items.Items)
                                                                        {
                                                                            #region New Invoice MobileItemsDetails
                                                                            ErrorLogging.LogInfo("Guest append item Insert in" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                            // Same mapping and defaults for an item going to the
                                                                            // newest guest of the To table.
                                                                            objmobileitemnewinv.InvoiceId = newinvoiceid;
                                                                            objmobileitemnewinv.InventoryID = itemsdata1.ItemId;
                                                                            objmobileitemnewinv.GuestName = itemsdata1.GuestName;
                                                                            objmobileitemnewinv.IsInventoryItem = itemsdata1.IsInventoryItem;
                                                                            objmobileitemnewinv.Category = itemsdata1.Category == null ? string.Empty : itemsdata1.Category;
                                                                            objmobileitemnewinv.ItemName = itemsdata1.ItemName == null ? string.Empty : itemsdata1.ItemName;
                                                                            objmobileitemnewinv.Quantity = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                            objmobileitemnewinv.LeftQuantityAfterRefund = itemsdata1.Quantity == null ? 0 : itemsdata1.Quantity;
                                                                            objmobileitemnewinv.Amount = itemsdata1.Amount == null ? 0 : itemsdata1.Amount;
                                                                            objmobileitemnewinv.FoodAmount = itemsdata1.FoodAmount == null ? 0 : itemsdata1.FoodAmount;
                                                                            objmobileitemnewinv.ItemTaxAmount = itemsdata1.ItemTaxAmount == null ? 0 : itemsdata1.ItemTaxAmount;
                                                                            objmobileitemnewinv.IsActive = true;
                                                                            objmobileitemnewinv.CreatedDate = DateTime.Now;
                                                                            objmobileitemnewinv.Discount = itemsdata1.Discount == null ? 0 : Convert.ToDecimal(itemsdata1.Discount);
                                                                            objmobileitemnewinv.ItemODAmount = itemsdata1.ItemODAmount == null ? 0 : itemsdata1.ItemODAmount;
                                                                            objmobileitemnewinv.Label = itemsdata1.Label == null ? string.Empty : itemsdata1.Label;
                                                                            objmobileitemnewinv.IsRefunded = false;
                                                                            objmobileitemnewinv.IsWholeTable = itemsdata1.IsWholeTable;
                                                                            objmobileitemnewinv.IsFlag = true;
                                                                            //Fetching GuestName 
                                                                            var guest = dbContext.GuestDetails.Where(x => x.TableId == invoiceDetailRequest.ToTableDetails.TableId
                                                                          && x.IsActive == true && x.IsRelease == false).ToList();
                                                                            // GuestId takes the id of the last active,
                                                                            // unreleased To guest the query returns, whole-table
                                                                            // ones included; with no rows it keeps the previous
                                                                            // insert's value.
                                                                            if (guest != null && guest.Count > 0)
                                                                            {
                                                                                foreach (var item in guest)
                                                                                {
                                                                                    objmobileitemnewinv.GuestId = Convert.ToString(item.Id);
                                                                                }
                                                                            }
                                                                            // Set just before saving so that the shared instance
                                                                            // carries this item's printed quantity.
                                                                            objmobileitemnewinv.ItemPrintedQuantity = itemsdata1.PrintedItemQuantity == null ? 0 : itemsdata1.PrintedItemQuantity;
                                                                            dbContext.MobileItemsDetails.Add(objmobileitemnewinv);
                                                                            dbContext.SaveChanges();
                                                                            ErrorLogging.LogInfo("New Guest bind items " + new JavaScriptSerializer().Serialize(objmobileitemnewinv));
                                                                            #endregion
                                                                            #region Add ItemTaxInvoice
                                                                            // Tax rows for the item on this new-guest path.
                                                                            if (itemsdata1.ItemTax != null)
                                                                            {
                                                                                ErrorLogging.LogInfo("Guest Table item tax in");
                                                                                foreach (var OrderTax in itemsdata1.ItemTax)
                                                                                {
                                                                                    ErrorLogging.LogInfo("Guest Table item tax loop run" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                                    /// MobileItemTaxInvoice - Add
                                                                                    /// Insertion of items Applied Tax for this Invoice
                                                                                    MobileItemTaxInvoice objItemTax = new MobileItemTaxInvoice();
                                                                                    objItemTax.TaxId = OrderTax.TaxId;
                                                                                    objItemTax.TaxName = OrderTax.TaxName;
                                                                                    objItemTax.TaxValue = Convert.ToDouble(OrderTax.TaxValue);
                                                                                    objItemTax.ItemId = objmobileitemnewinv.ItemId;
                                                                                    objItemTax.IsActive = true;
                                                                                    objItemTax.InvoiceId = newinvoiceid;
                                                                                    objItemTax.Percentage = OrderTax.Percentage;
                                                                                    dbContext.MobileItemTaxInvoice.Add(objItemTax);
                                                                                    dbContext.SaveChanges();
                                                                                    ErrorLogging.LogInfo("New Guest bind items " + new JavaScriptSerializer().Serialize(objItemTax));
                                                                                }
                                                                            }
                                                                            #endregion
                                                                            #region Add ItemModifier
                                                                            // Modifier rows on this new-guest path, each saved
                                                                            // before stock is adjusted.
                                                                            if (itemsdata1.Modifiers != null)
                                                                            {
                                                                                ErrorLogging.LogInfo("Guest Table item Modifier in");
                                                                                foreach (var OrderModifiers in itemsdata1.Modifiers)
                                                                                {
                                                                                    ErrorLogging.LogInfo("Guest Table item Modifier loop run" + invoiceDetailRequest.ToTableDetails.TableName + invoiceDetailRequest.ToTableDetails.TableId);
                                                                                    /// MobileItemModifier - Add
                                                                                    /// Insertion of items Applied Modifier for this Invoice
                                                                                    MobileItemModifier objItemModifier = new MobileItemModifier();
                                                                                    objItemModifier.ModifierID = OrderModifiers.ModifierID;
                                                                                    objItemModifier.Price = OrderModifiers.Price;
                                                                                    objItemModifier.Modifier = OrderModifiers.Modifier;
                                                                                    objItemModifier.ItemId = objmobileitemnewinv.ItemId;
                                                                                    objItemModifier.Quantity = OrderModifiers.Quantity;
                                                                                    objItemModifier.InvoiceId = newinvoiceid;
                                                                                    objItemModifier.ModifierGroupID = OrderModifiers.ModifierGroupID;
                                                                                    dbContext.MobileItemModifier.Add(objItemModifier);
                                                                                    dbContext.SaveChanges();
                                                                                    ErrorLogging.LogInfo("New Guest bind items " + new JavaScriptSerializer().Serialize(objItemModifier));
                                                                                    #region Add Modifier Stock
                                                                                    if (objItemModifier != null)
                                                                                    {
                                                                                        // Draws stock for the saved modifier row and checks
                                                                                        // the reorder level.
                                                                                        blQuantitymanage.MinusModifierStock(Convert.ToInt32(objItemModifier.ModifierID), objItemModifier.Quantity, objItemModifier.ID, "MobileItemModifier", dbContext);
                                                                                        objDLDetails.ChkModifierReorderQuantityLevel(Convert.ToInt32(objItemModifier.ModifierID), isWholeTable, dbContext);
                                                                                    }
                                                                                    #endregion
                                                                                }
                                                                            }
                                                                            #endregion
                                                                            #region ItemDiscount
                                                                            // Discount rows for the item on this new-guest path.
                                                                            if (itemsdata1.ItemDiscounts != null)
                                                                            {
                                                                                foreach (var ItemDiscounts in itemsdata1.ItemDiscounts)
                                                                                {
                                                                                    MobileItemDiscount objItemDiscount = new MobileItemDiscount();
                                                                                    objItemDiscount.Discount = ItemDiscounts.Discount;
                                                                                    objItemDiscount.Price = ItemDiscounts.Price;
                                                                                    objItemDiscount.ItemId = objmobileitemnewinv.ItemId;
                                                                                    objItemDiscount.InvoiceId = newinvoiceid;
                                                                                    objItemDiscount.amount = ItemDiscounts.Amount;
                                                                                    objItemDiscount.dollarOrPercent = ItemDiscounts.DollarOrPercent;
                                                                                    objItemDiscount.CustomDiscount = ItemDiscounts.CustomDiscount;
                                                                                    dbContext.MobileItemDiscount.Add(objItemDiscount);
                                                                                    dbContext.SaveChanges();
                                                                                }
                                                                            }
                                                                            #endregion
                                                                        }
                                                                    }
                                                                }
                                                                // Logs the response, which still carries no status
                                                                // here.
                                                                ErrorLogging.LogInfo("Move Table Method Response:" + new JavaScriptSerializer().Serialize(responseModel));
                                                            }
                                                        }
                                                    }
                                                }
                                                // Closes the name path for this request guest; the
                                                // next request guest is then processed.
                                                ErrorLogging.LogInfo("----------Guest Count Check new condition--------------------");
                                            }
                                        }
                                    }
                                    #endregion
                                    #region Start move table
                                    //when moving table data will also show other GuestDetails table+MobileItem table+ChargeType kitchen printed also update.
                                    //Count control for save table open and assign log.tableid are same but relase false

                                    int movetablecount = dbContext.TableLogsDetails.Where(x => x.Tableid == invoiceDetailRequest.ToTableDetails.TableId && x.Action.Contains("Open Table") && x.Employee.Contains(GetEmployeeName) && x.IsRelease == false).Count();
                                    ErrorLogging.LogInfo(" Save Table log add Response" + new JavaScriptSerializer().Serialize(movetablecount));
                                    ErrorLogging.LogInfo("Save Table log In");
                                    // A TableOpened log is written for the To table only when no
                                    // unreleased log of that table has an Action containing "Open
                                    // Table" and an Employee containing the current employee's
                                    // first name.
                                    if (movetablecount == 0)
                                    {
                                        // The API name, employee, table id and table name are set
                                        // before every SetLog call; only ActionId changes the kind
                                        // of entry written.
                                        objlogTablereq.APIName = "MoveTableOrderDetails";
                                        objlogTablereq.EmployeeName = GetEmployeeName;
                                        objlogTablereq.TableId = invoiceDetailRequest.ToTableDetails.TableId;
                                        objlogTablereq.TableName = invoiceDetailRequest.ToTableDetails.TableName;
                                        objlogTablereq.ActionId = MobileAppStaticValue.TableOpened;
                                        objlogTablereq.TableLogId = 0;
                                        TableLogs.SetLog(objlogTablereq);
                                    }
                                    ErrorLogging.LogInfo("Save Table log Out");

                                    //count control to move log assign for initial count
                                    ErrorLogging.LogInfo("Move assign log in ");
                                    // count is still 0 here, so each move writes a Moved To entry
                                    // under the current employee and then a Moved By entry under
                                    // userName, the person the From table was assigned to.
                                    if (count == 0)
                                    {
                                        objlogTablereq.APIName = "MoveTableOrderDetails";
                                        objlogTablereq.EmployeeName = GetEmployeeName;
                                        objlogTablereq.TableId = invoiceDetailRequest.ToTableDetails.TableId;
                                        objlogTablereq.TableName = invoiceDetailRequest.ToTableDetails.TableName;
                                        objlogTablereq.ActionId = MobileAppStaticValue.MovedTableTo;
                                        objlogTablereq.TableLogId = 0;
                                        TableLogs.SetLog(objlogTablereq);
                                        count = 1;

                                        // The second entry reuses the same request object; only
                                        // EmployeeName and ActionId differ from the Moved To
                                        // entry.
                                        objlogTablereq.APIName = "MoveTableOrderDetails";
                                        objlogTablereq.EmployeeName = userName;
                                        objlogTablereq.TableId = invoiceDetailRequest.ToTableDetails.TableId;
                                        objlogTablereq.TableName = invoiceDetailRequest.ToTableDetails.TableName;
                                        objlogTablereq.ActionId = MobileAppStaticValue.MovedBy;
                                        objlogTablereq.TableLogId = 0;
                                        TableLogs.SetLog(objlogTablereq);
                                        count = 1;
                                    }
                                    ErrorLogging.LogInfo("Move assign log set Out");


                                    //save log for chk for assigned log with same tableid however it is existence or not then it is not being save any log
                                    // After move log is genre because it time required to change the tableid of items and guestdetails table for open and assign table
                                    // and also one more things occur when chk for items if it is not exists in table that means tableid and guestdetails not change as throw exceptional
                                    // and table assign log will be genre. so that's we have to need to move it further otherwise external effect occur on  production as per current senario.

                                    // But it may be also problem in future also may be internal or external
                                    ErrorLogging.LogInfo("Move log assign table open order");
                                    // Same guard as for the open log, for an Assigned entry: it is
                                    // written only when the employee has no unreleased Assigned
                                    // log on the To table yet.
                                    int assignedtablecount = dbContext.TableLogsDetails.Where(x => x.Tableid == invoiceDetailRequest.ToTableDetails.TableId && x.Action.Contains("Assigned") && x.Employee.Contains(GetEmployeeName) && x.IsRelease == false).Count();
                                    ErrorLogging.LogInfo("Table log add Response" + new JavaScriptSerializer().Serialize(assignedtablecount));
                                    ErrorLogging.LogInfo("Move log assign table open order In");
                                    // Zero matching logs means the employee is not yet recorded as
                                    // assigned to the To table.
                                    if (assignedtablecount == 0)
                                    {
                                        objlogTablereq.APIName = "MoveTableOrderDetails";
                                        objlogTablereq.EmployeeName = GetEmployeeName;
                                        objlogTablereq.TableId = invoiceDetailRequest.ToTableDetails.TableId;
                                        objlogTablereq.TableName = invoiceDetailRequest.ToTableDetails.TableName;
                                        objlogTablereq.ActionId = MobileAppStaticValue.TableAssigned;
                                        objlogTablereq.TableLogId = 0;
                                        TableLogs.SetLog(objlogTablereq);
                                    }
                                    ErrorLogging.LogInfo("Move log assign table open order out");

                                    // Update Table Log of Table From
                                    #region Table Log SSection
                                    int TableidSave = invoiceDetailRequest.FromTableDetail.TableIdFrom;
                                    // Every non-deleted log of the From table is soft-deleted and
                                    // a copy pointing at the To table is added, so the To table
                                    // inherits the From table's history.
                                    var getTableLog = dbContext.TableLogsDetails.Where(x => x.Tableid == TableidSave && x.IsDeleted == false).ToList();

                                    if (getTableLog != null)
                                    {
                                        if (getTableLog.Count > 0)
                                        {
                                            foreach (var item in getTableLog)
                                            {
                                                // The original row is marked deleted and saved
                                                // before its copy is added, so it drops out of the
                                                // From table's active logs.
                                                item.IsDeleted = true;
                                                dbContext.SaveChanges();
                                                // The shared copy instance takes the original's
                                                // start and end dates, employee, action, release
                                                // state and paid amount; the copy itself is never
                                                // deleted.
                                                objtablelogresponse.ApiName = "MoveTableOrderDetails";
                                                objtablelogresponse.StartDate = item.StartDate;
                                                objtablelogresponse.EndDate = item.EndDate;
                                                // The copy keeps the From table's name, while its
                                                // Tableid is the To table.
                                                objtablelogresponse.TableName = item.TableName;
                                                objtablelogresponse.Employee = item.Employee;
                                                objtablelogresponse.Action = item.Action;
                                                objtablelogresponse.Tableid = invoiceDetailRequest.ToTableDetails.TableId; //To Table Id
                                                objtablelogresponse.IsRelease = item.IsRelease;
                                                objtablelogresponse.IsDeleted = false;
                                                objtablelogresponse.PaidAmount = item.PaidAmount;
                                                dbContext.TableLogsDetails.Add(objtablelogresponse);
                                                dbContext.SaveChanges();
                                            }
                                        }
                                    }

                                    #endregion
                                    // Order discounts are replaced, not merged: when rows exist
                                    // for Guestinvoicedata they are all deleted and the request's
                                    // list is inserted; otherwise the list is inserted. A null or
                                    // empty list leaves existing discounts untouched.
                                    if (invoiceDetailRequest.OrderDiscounts != null && invoiceDetailRequest.OrderDiscounts.Count > 0)
                                    {
                                        //---------------------
                                        //This is to update discount
                                        //---------------------
                                        bool Exists_RecordDiscount = dbContext.MobileOrderDiscount.Any(x => x.InvoiceId == Guestinvoicedata);
                                        // Existing discounts are looked for under the invoice id
                                        // taken from the To table's regular guests, not under
                                        // newinvoiceid.
                                        if (Exists_RecordDiscount)
                                        {
                                            // All existing order discounts of that invoice are
                                            // loaded so each can be removed.
                                            var discount = dbContext.MobileOrderDiscount.Where(s => s.InvoiceId == Guestinvoicedata).ToList();
                                            if (discount != null && discount.Count > 0)
                                            {
                                                foreach (var disc in discount)
                                                {
                                                    // Each discount is marked Deleted through its entry
                                                    // state and saved one at a time before any new row
                                                    // is added.
                                                    dbContext.Entry(disc).State = System.Data.Entity.EntityState.Deleted;
                                                    dbContext.SaveChanges();
                                                }

                                                // The request's discounts are written under the same
                                                // invoice id, so the To order ends up with exactly
                                                // the discounts sent.
                                                foreach (var orderRequest in invoiceDetailRequest.OrderDiscounts)
                                                {
                                                    MobileOrderDiscount objOrderDiscount = new MobileOrderDiscount()
                                                    {
                                                        Discount = orderRequest.Discount,
                                                        Price = orderRequest.Price,
                                                        InvoiceId = Guestinvoicedata,
                                                        amount = orderRequest.Amount,
                                                        dollarOrPercent = orderRequest.DollarOrPercent,
                                                        CustomDiscount = orderRequest.CustomDiscount

                                                    };
                                                    dbContext.MobileOrderDiscount.Add(objOrderDiscount);
                                                    dbContext.SaveChanges();
                                                }
                                            }
                                        }
                                        else //---------------------
                                             //This is to add discount
                                             //---------------------
                                        {
                                            // No discounts existed for that invoice, so the
                                            // request's discounts are added as they are.
                                            foreach (var orderRequest in invoiceDetailRequest.OrderDiscounts)
                                            {
                                                MobileOrderDiscount objOrderDiscount = new MobileOrderDiscount()
                                                {
                                                    Discount = orderRequest.Discount,
                                                    Price = orderRequest.Price,
                                                    InvoiceId = Guestinvoicedata,
                                                    amount = orderRequest.Amount,
                                                    dollarOrPercent = orderRequest.DollarOrPercent,
                                                    CustomDiscount = orderRequest.CustomDiscount

                                                };
                                                dbContext.MobileOrderDiscount.Add(objOrderDiscount);
                                                dbContext.SaveChanges();
                                            }
                                        }
                                    }
                                    //To Update Guest Capacity
                                    int gueatcapacity = dbContext.GuestDetails.Where(x => x.IsWholeTable == false && x.TableId == invoiceDetailRequest.ToTableDetails.TableId && x.IsRelease == false && x.IsFlag == true).Count();
                                    ErrorLogging.LogInfo("Guet Capacity Response" + gueatcapacity);
                                    bool toTable = true;
                                    ErrorLogging.LogInfo("Guest Capacity update in" + invoiceDetailRequest.ToTableDetails.TableId);

                                    // The To table row is looked up by its integer id; if it is
                                    // missing, the capacity is not stored.
                                    var tableCount = dbContext.TableDetails.Where(x => x.Id == invoiceDetailRequest.ToTableDetails.TableId).FirstOrDefault();
                                    ErrorLogging.LogInfo("Guest capacity Response" + new JavaScriptSerializer().Serialize(tableCount));
                                    if (tableCount != null)
                                    {
                                        // Update_Capacity receives the count computed above:
                                        // regular, unreleased To guests with IsFlag true, deleted
                                        // rows not excluded. Example: two guests flagged above
                                        // plus one new numbered guest gives 3.
                                        tableCount.Update_Capacity = gueatcapacity;
                                        dbContext.SaveChanges();
                                    }
                                    ErrorLogging.LogInfo("Guest Capacity update out");
                                    ErrorLogging.LogInfo("table release Table Name" + invoiceDetailRequest.FromTableDetail.TableIdFrom + "in Table Id" + invoiceDetailRequest.FromTableDetail.TableIdFrom);
                                    DLDetails obj = new DLDetails();
                                    // The From table is released last, after all copies and logs
                                    // are saved, through DLDetails.ReleaseTableOrderDetails with
                                    // the caller's login name, parent id, the From table id and
                                    // two false flags; its return value is not used.
                                    obj.ReleaseTableOrderDetails(invoiceDetailRequest.LoggedInUserName,
                                   invoiceDetailRequest.ParentUserId, invoiceDetailRequest.FromTableDetail.TableIdFrom,false  ,false);
                                    ErrorLogging.LogInfo("table release Table Id" + invoiceDetailRequest.FromTableDetail.TableIdFrom + "out Table Name" + invoiceDetailRequest.FromTableDetail.TableNameFrom);

                                    // Success returns the To table id together with the MovedTable
                                    // message.
                                    responseModel.TableId = invoiceDetailRequest.ToTableDetails.TableId;
                                    responseModel.Message = GenericHandler.GetResourceValue("MovedTable", languagecode);
                                    responseModel.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    responseModel.Status = GenericHandler.GetResourceValue("Success", languagecode);
                                    return responseModel;
                                    #endregion End Update MovedTableOrderForm Table


                                }
                                // Reached only when the request has no guest list: the move is
                                // reported as failed with the invalidUser message, although the
                                // invoice and guest updates above are already saved.
                                ErrorLogging.LogInfo("Guest Respone Error in");
                                responseModel.Status = GenericHandler.GetResourceValue("Failed", languagecode);
                                responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                responseModel.Message = GenericHandler.GetResourceValue("invalidUser", languagecode);
                                ErrorLogging.LogInfo("Guest Respone Error out");
                            }
                        }
                    }
                    catch (Exception el)
                    {
                        // Any exception from the queries, conversions or saves inside the context
                        // lands here; it is logged and reported as GuestNotMoved, and rows saved
                        // before it stay saved.
                        ErrorLogging.LogError(el);
                        responseModel.Message = GenericHandler.GetResourceValue("GuestNotMoved", languagecode);
                        responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        responseModel.Status = GenericHandler.GetResourceValue("Failed", languagecode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, such as creating or disposing the
                // context, with the same GuestNotMoved response.
                responseModel.Message = GenericHandler.GetResourceValue("GuestNotMoved", languagecode);
                responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                responseModel.Status = GenericHandler.GetResourceValue("Failed", languagecode);
                ErrorLogging.LogError(ex);
            }
            // Every path that does not return earlier logs its final response here, including the
            // response with no status when the user or language lookup found nothing.
            ErrorLogging.LogInfo("Move table Method Response:" + new JavaScriptSerializer().Serialize(responseModel));
            return responseModel;
        }
        #endregion
    }
}
