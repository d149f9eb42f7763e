/*
 * Reads a split payment's item taxes and discounts into model lists, pages through a merchant's
 * open draft orders into a status-bearing response, counts invoices by number and builds a
 * six-digit random code. The two split readers use an Entity Framework context that the caller
 * passes in and disposes, while the other data methods open and dispose their own. On failure the
 * tax reader returns what it has built so far, the discount reader rethrows, and the order list
 * and invoice count log the error and return a failure response or zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MobileApp.Utility;
using MobileApp.Model;
using System.Data.Entity;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Entity.Validation;
using System.Security.Cryptography;

namespace MobileApp.DAL
{
    public partial class DLInvoiceDetail
    {
        public List<ItemTax> GetSplitItemTaxInvoiceByID(int SplitID, int invoiceId, MobileApp_Entities databaseEntities)
        {
            List<ItemTax> ItemTaxList = new List<ItemTax>();
            try
            {
               
                // Rows must match both the split and the invoice; each row becomes an ItemTax, and
                // a null TaxID or ItemId raises inside the loop, which the empty catch turns into
                // a return of the taxes converted so far.
                var objItemTaxList = (from c in databaseEntities.MobileSplitItemTaxInvoice.Where(x => x.SplitID == SplitID && x.InvoiceId == invoiceId) select c).ToList();
                if (objItemTaxList != null)
                {
                    foreach (var item in objItemTaxList)
                    {
                        ItemTaxList.Add(new ItemTax
                        {
                            ID = item.ID,
                            TaxId = item.TaxID.Value,
                            TaxName = item.TaxName,
                            TaxValue = Convert.ToDouble(item.TaxValue),
                            ItemId = item.ItemId.Value,
                            Percentage = item.Percentage
                        });
                    }

                    // Names are lowercased, so prefixes match in any case, and only the first
                    // match of each prefix moves. A name beginning "reduced state tax" does not
                    // start with "state tax", so the two lookups never pick the same row.
                    var vatTax = (from row in ItemTaxList where row.TaxName.ToLower().StartsWith("state tax") select row).FirstOrDefault();
                    if (vatTax != null)
                    {
                      
                        ItemTaxList.Remove(vatTax);
                        ItemTaxList.Insert(0, vatTax);
                    }
                    var excTax = (from row in ItemTaxList where row.TaxName.ToLower().StartsWith("reduced state tax") select row).FirstOrDefault();
                    if (excTax != null)
                    {
                        ItemTaxList.Remove(excTax);
                        // Math.Min keeps the index within 0..Count, so an empty or one-item list
                        // still accepts the insert.
                        ItemTaxList.Insert(Math.Min(1, ItemTaxList.Count), excTax);
                    }
                    // Municipal tax goes after the first two slots, which this code expects to
                    // hold the state and reduced taxes. Example: [Municipal, Reduced, State,
                    // Other] becomes [State, Municipal, Reduced, Other], then [State, Reduced,
                    // Municipal, Other], and after municipal is removed and reinserted at min(2,
                    // 3) = 2 it stays [State, Reduced, Municipal, Other].
                    var cntTax = (from row in ItemTaxList where row.TaxName.ToLower().StartsWith("municipal tax") select row).FirstOrDefault();
                    if (cntTax != null)
                    {
                        ItemTaxList.Remove(cntTax);
                        var saleTaxPosItion = 0;
                        if(ItemTaxList.Count == 1)
                        { //when only Sale tax selected.
                            saleTaxPosItion = 1;
                        }
                        else
                        {
                            saleTaxPosItion = 2;
                        }
                        // When no other tax remains, Count is 0, so the else branch's 2 is capped
                        // to 0.
                        ItemTaxList.Insert(Math.Min(saleTaxPosItion, ItemTaxList.Count), cntTax);
                    }
                   
                }
            }
            catch
            {
            }
            return ItemTaxList;
        }

        public List<ItemDiscount> GetSplitItemDiscountByID(int SplitID, int invoiceId, MobileApp_Entities databaseEntities)
        {
            List<ItemDiscount> ItemDiscountList = new List<ItemDiscount>();
            try
            {
              
                // With no matching rows the method returns an empty list; the mapping copies only
                // discount, price, amount and the dollar/percent flag.
                var objItemDiscountList = (from c in databaseEntities.MobileSplitItemDiscount.Where(x => x.SplitID == SplitID && x.InvoiceId == invoiceId) select c).ToList();
                if (objItemDiscountList != null && objItemDiscountList.Count > 0)
                {
                    foreach (var i in objItemDiscountList)
                    {
                        ItemDiscountList.Add(new ItemDiscount
                        {
                            Discount = i.Discount,
                            Price = i.Price,
                            Amount = i.Amount,
                            DollarOrPercent = i.dollarOrPercent
                        });
                    }
                }
            }
            catch
            {
                throw ;
            }
            return ItemDiscountList;
        }

        public CashSaleListResponse GetSaveOrderList(CashSaleRequest cashSaleRequest)
        {
            var objCashSaleListResponse = new CashSaleListResponse();
            var IsDataAvailable = false;
            var rowcount = 0;
            var packetcount = 0;           
            // Page size defaults to 20 and packetcount becomes the number of rows to skip.
            // Example: RowCount 10 and PacketCount 2 skip 20 rows; a non-positive value keeps the
            // default or skips nothing.
            var rows = 20;
            var culture = "eng";
            DateTime? issueDate = new DateTime();
            if (Convert.ToInt32(cashSaleRequest.RowCount) > 0)
                rows = Convert.ToInt32(cashSaleRequest.RowCount);
            if (Convert.ToInt32(cashSaleRequest.PacketCount) > 0)
                packetcount = rows * Convert.ToInt32(cashSaleRequest.PacketCount);

            try
            {
                using (MobileApp_Entities databaseEntities = new MobileApp_Entities())
                {
                  var objUserDetails = databaseEntities.usp_MultipleMobileMerchantIdByEmailId(cashSaleRequest.LoggedInUserName, cashSaleRequest.ParentUserId).FirstOrDefault();
                    if (objUserDetails != null)
                    {
                        if (cashSaleRequest.IssueDate != null && !string.IsNullOrEmpty(cashSaleRequest.IssueDate))
                        {
                            issueDate = Convert.ToDateTime(cashSaleRequest.IssueDate);
                        }
                        else
                        {
                            // This parses to the minimum DateTime, so the issue-date filter below
                            // admits every date.
                            issueDate = Convert.ToDateTime("1/1/0001 12:00:00 AM");
                        }
                        // Only non-deleted drafts of this user whose tender type contains the open
                        // marker are kept, newest first; ToList loads all of them before paging
                        // happens in memory.
                        var objInvoiceList = databaseEntities.InvoiceDetails.Where(x => x.TenderType.Contains(MobileAppStaticValue.Open) && x.IsDraft == true && x.UserId == objUserDetails.UserId && x.IsDeleted == false && x.IssueDate >= issueDate.Value).OrderByDescending(x => x.IssueDate).ToList();
                        objDLDetails.GetMerchantDetails(objUserDetails.UserId ?? 0, objUserDetails.IsSubUser ?? false);

                        if (objInvoiceList != null && objInvoiceList.Count > 0)
                        {
                            // One row beyond the page is taken as a probe: if it exists, more
                            // orders remain after this page.
                            objInvoiceList = objInvoiceList.Skip(packetcount).Take(rows + 1).ToList();
                            foreach (var item in objInvoiceList)
                            {
                                item.IssueDate = item.IssueDate;
                                // The loop only counts the rows; reaching rows + 1 means the probe
                                // row was present.
                                rowcount = rowcount + 1;
                                if (rowcount > rows)
                                {
                                    IsDataAvailable = true;
                                    break;
                                }
                            }

                            // With the probe present, the next packet number is returned. Example:
                            // skip 20, rows 10 and 11 rows fetched give RowCount 10 and
                            // PacketCount 3. Otherwise PacketCount is 0, meaning there is no
                            // further page.
                            rowcount = IsDataAvailable ? rows : rowcount;
                            packetcount = IsDataAvailable ? (packetcount / rows) + 1 : 0;
                            // Take(rowcount) drops the probe row. Date and time are formatted with
                            // the current culture's short patterns.
                            objCashSaleListResponse.ResponseData = objInvoiceList.Take(rowcount).Select(x => new CashSaleResponse
                            {
                                Amount = x.TotalAmount,
                                IssueDate = Convert.ToDateTime(x.IssueDate).ToShortDateString(),
                                IssueTime = Convert.ToDateTime(x.IssueDate).ToShortTimeString(),
                                InvoiceNumber = x.InvoiceNumber,
                                TenderType = x.TenderType,
                                TotalAmountPaid = x.TotalAmountPaid,
                                IsSplitPayment = Convert.ToBoolean(x.IsSplitPayment),
                                IsRefundable = x.IsRefundable,
                                IsDraft = x.IsDraft,
                                OpenOrderID = Convert.ToString(x.Id)
                            }).ToList();
                            // An empty page here means the requested packet starts past the last
                            // matching order, since the skip leaves nothing.
                            if (objCashSaleListResponse.ResponseData.Count > 0)
                            {
                                objCashSaleListResponse.PacketCount = packetcount;
                                objCashSaleListResponse.RowCount = rowcount;
                                objCashSaleListResponse.IsDataLeft = IsDataAvailable;
                                objCashSaleListResponse.Status = MessageLog.Success.ToString();
                                objCashSaleListResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                // Messages are always looked up with the fixed culture "eng", not
                                // a culture from the request.
                                objCashSaleListResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                                objCashSaleListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objCashSaleListResponse.Message = GenericHandler.GetResourceValue("NoOpenOrderAlaviable", culture);
                            }
                        }
                        else
                        {
                            objCashSaleListResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                            objCashSaleListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            objCashSaleListResponse.Message = GenericHandler.GetResourceValue("NoOpenOrderAlaviable", culture);
                            return objCashSaleListResponse;
                        }
                    }
                    else
                    {
                        // The user lookup by login name and parent id found nothing, so no orders
                        // are queried.
                        objCashSaleListResponse.Message = GenericHandler.GetResourceValue("invalidUser", culture);
                        objCashSaleListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objCashSaleListResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                        return objCashSaleListResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the user lookup, is logged and reported as a
                // failure with the no-open-order message.
                objCashSaleListResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                objCashSaleListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objCashSaleListResponse.Message = GenericHandler.GetResourceValue("NoOpenOrderAlaviable", culture);                
                ErrorLogging.LogError(ex);
            }
            return objCashSaleListResponse;
        }

        public int CheckInvoiceAlreadyExists(string invoiceNumberStr)
        {
            int count = 0;
            try
            {
                using (MobileApp_Entities databaseEntities = new MobileApp_Entities())
                {
                    // The comparison lowercases both sides, so "INV-1" and "inv-1" count as the
                    // same number; the result is the number of matching invoices.
                    count = (from c in databaseEntities.InvoiceDetails where c.InvoiceNumber.ToLower().Equals(invoiceNumberStr.ToLower()) select c.Id).Count();
                    
                }
               
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Zero is returned both when no invoice matches and when the query throws, so callers
            // cannot tell the two apart.
            return count;
           

        }

        public string Get6Digits()
        {
            uint myRandom;
            int codeLastLength;
            do
            {
                var bytes = new byte[4];
                var rng = RandomNumberGenerator.Create();
                rng.GetBytes(bytes);

                // Four bytes from the cryptographic generator form an unsigned value, and the
                // modulo brings it into 0..999999.
                myRandom = BitConverter.ToUInt32(bytes, 0) % 1000000;


                // The first decimal digit of a value with no leading zeros is 0 only for the value
                // 0 itself, so the loop repeats only when the draw is exactly 0.
                codeLastLength = Convert.ToInt32(myRandom.ToString().Substring(0, 1));
            } while (codeLastLength < 1);

            // D6 pads with leading zeros to six characters. Example: a draw of 4217 returns
            // "004217".
            return string.Format("{0:D6}", myRandom);
        }
    }
}
