/*
 * Turns a table event request into a log row: SetLog maps the numeric ActionId to a fixed action
 * text, then inserts a TableLogsDetails row stamped with the current UTC time. A request whose
 * TableLogId is 0 only inserts. A request with a positive TableLogId also closes every earlier log
 * row for the same table by setting its EndDate and marking it released. Each call opens and
 * disposes its own MobileApp_Entities context, so nothing is kept in memory between calls. Any
 * exception inside is caught and discarded, so callers cannot tell whether the row was written.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{
    public class TableLogs
    {
        /// <summary>
        /// Writes the request's Action field as a side effect, so the caller's request object
        /// carries the computed text after the call returns.
        /// </summary>
        public static void SetLog(global::MobileApp.Model.TableModel.TableLogRequest logRequest)
        {
            using (MobileApp_Entities e = new MobileApp_Entities())
            {
                try
                {
                    // ActionIds 1 to 23 each map to one text. For example, ActionId 1 with
                    // EmployeeName "X" yields "Table Assigned to X", and ActionId 9 with TableName
                    // "T2" yields "Moved Table To T2". Any other value, such as 0 or 24, leaves
                    // Action empty, and the row is still written.
                    switch (logRequest.ActionId)
                    {
                        case 1:
                            logRequest.Action = "Table Assigned to " + logRequest.EmployeeName;
                            break;
                        case 2:
                            logRequest.Action = "Table Created";
                            break;
                        case 3:
                            logRequest.Action = "Table Removed";
                            break;
                        case 4:
                            logRequest.Action = "Open Table";
                            break;
                        case 5:
                            logRequest.Action = "Add Item";
                            break;
                        case 6:
                            logRequest.Action = "Table Settings Changed ";
                            break;
                        case 7:
                            logRequest.Action = "Clear Table";
                            break;
                        case 8:
                            logRequest.Action = "Table Name Changed to " + logRequest.TableName + "";
                            break;
                        case 9:
                            logRequest.Action = "Moved Table To " + logRequest.TableName + "";
                            break;
                        case 10:
                            logRequest.Action = "Moved by " + logRequest.EmployeeName + "";
                            break;
                        case 11:
                            logRequest.Action = "Update Table Guest Capacity";
                            break;
                        case 12:
                            logRequest.Action = "Full Payment";
                            break;
                        case 13:
                            logRequest.Action = "Partial Payment";
                            break;
                        case 14:
                            logRequest.Action = "Payment Complete";
                            break;
                        case 15:
                            logRequest.Action = "Log Transfer";
                            break;
                        case 16:
                            logRequest.Action = "Fire Order";
                            break;
                        case 17:
                            logRequest.Action = "Item Discount Applied";
                            break;
                        case 18:
                            logRequest.Action = "Item Removed";
                            break;
                        case 19:
                            logRequest.Action = "Order Discount Applied";
                            break;
                        case 20:
                            logRequest.Action = "Item With Modifier Added";
                            break;
                        case 21:
                            logRequest.Action = "Item Discount Removed";
                            break;
                        case 22:
                            logRequest.Action = "Item Moved";
                            break;
                        case 23:
                            logRequest.Action = "Print Bill";
                            break;
                        default:
                            logRequest.Action = string.Empty;
                            break;
                    }
                    // Zero selects a plain insert; the id's value is not otherwise used, since
                    // neither branch looks up a row by it.
                    if (logRequest.TableLogId == 0)
                    {
                        TableLogsDetails obj = new TableLogsDetails();
                        obj.Tableid = logRequest.TableId;
                        obj.ApiName = logRequest.APIName;
                        obj.Employee = logRequest.EmployeeName;
                        obj.TableName = logRequest.TableName;
                        // Start and end get the same moment on insert; because the clock is read
                        // twice, the two can differ by a few ticks.
                        obj.StartDate = DateTime.UtcNow;
                        obj.EndDate = DateTime.UtcNow;
                        obj.IsRelease = logRequest.IsRelease;
                        obj.Action = logRequest.Action;
                        obj.IsDeleted = false;
                        // Only positive amounts are kept as their Convert.ToString text, so 12.5
                        // is stored as "12.5"; a zero or negative amount is stored as "0".
                        if (logRequest.Amount > 0)
                        {
                            obj.PaidAmount = Convert.ToString(logRequest.Amount);
                        }
                        else
                        {
                            obj.PaidAmount = "0";
                        }
                        e.TableLogsDetails.Add(obj);
                        e.SaveChanges();
                    }
                    else
                    {
                        // Negative TableLogId values match neither branch, so nothing is written
                        // for them.
                        if (logRequest.TableLogId > 0)
                        {
                            // Loads every existing log row for the table before the new row is
                            // added, so this list holds only earlier rows and the new entry stays
                            // open.
                            List<TableLogsDetails> Table = e.TableLogsDetails.Where(x => x.Tableid == logRequest.TableId).ToList();
                            if (Table != null)
                            {
                                TableLogsDetails newData = new TableLogsDetails();
                                newData.Tableid = logRequest.TableId;
                                newData.ApiName = logRequest.APIName;
                                newData.Employee = logRequest.EmployeeName;
                                newData.TableName = logRequest.TableName;
                                newData.StartDate = DateTime.UtcNow;
                                newData.EndDate = DateTime.UtcNow;
                                newData.IsRelease = logRequest.IsRelease;
                                newData.Action = logRequest.Action;
                                newData.IsDeleted = false;
                                if (logRequest.Amount > 0)
                                {
                                    newData.PaidAmount = Convert.ToString(logRequest.Amount);
                                }
                                else
                                {
                                    newData.PaidAmount = "0";
                                }
                                e.TableLogsDetails.Add(newData);
                                e.SaveChanges();
                                // Each earlier row for the table gets EndDate set to now and
                                // IsRelease set to true, saved row by row after the insert. The
                                // new row keeps the IsRelease value from the request. With three
                                // earlier rows, this loop runs three saves.
                                foreach (var item in Table)
                                {
                                    item.EndDate = DateTime.UtcNow;
                                    item.IsRelease = true;
                                    e.SaveChanges();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
