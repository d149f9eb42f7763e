/*
 * Builds one order's receipt as a single HTML string and returns it. The header comes from
 * merchantInfo, and the most recent entry of listPaymentDetail, ordered by CreatedDate, sets the
 * receipt type, issue date, trace id and tender rows. Line items, modifiers and item discounts
 * come from item; totals come from invoiceDetail; for countries other than the USA, item taxes are
 * summed into named rows. The footer holds the control number, masked merchant id, a receipt link
 * from Utility.GenericHandler.GetRebrandlyUrlAsync, a QR image, a signature and customer details,
 * and flags on merchantInfo switch each section on or off. Any exception inside the try is logged
 * and the HTML built so far is returned.
 */
using log4net;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Writes the receipt by appending HTML fragments to one StringBuilder, top to bottom, in
        /// the order they appear on the page. Of the optional parameters, listPaymentDetail,
        /// IsReceiptLogoEnableFlag and orderDiscounts change the output here; tenderType feeds the
        /// payment label and the QR data. The method also writes to invoiceDetail.IssueDate, so the
        /// caller's object changes as a side effect. It needs non-null invoiceDetail and
        /// merchantInfo, and needs customerinfo whenever the customer section is enabled.
        /// </summary>
        public string PopulateMailerBody(InvoiceDetails invoiceDetail, Model.MerchantInfo merchantInfo, Model.CustomerInformation customerinfo, List<Model.Items> item, string tenderType, Model.TransactionResponseModel transactionResponseModel = null, List<Model.PaymentDetail> listPaymentDetail = null, bool IsReviewGeneration = false,bool IsReceiptLogoEnableFlag=false, List<Model.OrderDiscount> orderDiscounts = null, List<Model.SplitItemsDiscount> splitItemsDiscounts=null)
        {

            // Every section writes into this builder, and the return statement reads it even after
            // a caught exception, so a failure part way through yields truncated HTML rather than
            // an empty string.
            StringBuilder sb = new StringBuilder();
            // Holds the raw abbreviation from GetTzAbbreviation; timezoneAbb below is the value
            // that is printed after the issue date.
            string timezone = string.Empty;
            string timezoneAbb = string.Empty;
            // Long receipt URL built from the configured base plus Base64 data; it is passed to
            // GetRebrandlyUrlAsync only when no stored short URL can be reused.
            string shortedreceiptUrl = string.Empty;
            // Final link shown in the "Online:" footer row; it stays empty if no link is obtained.
            string receiptUrl = string.Empty;
            // Dereferencing merchantInfo happens before the try block, so a null merchantInfo
            // throws straight to the caller instead of being logged.
            string imageUrl = merchantInfo.LogoImagePath;
            // UTF-8 bytes of the invoice number in Base64, used for the receipt link only when
            // listPaymentDetail is null. This also runs outside the try, so a null InvoiceNumber
            // makes Encoding.GetBytes throw ArgumentNullException to the caller.
            var encodedData = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));
            // Accumulates the percent-encoded QR payload near the end of the method.
            string hyperlink = "";

            // Records the logo path before any HTML is built, which helps when the image is
            // missing from a receipt.
            Utility.ErrorLogging.LogInfo("Logo Image Path :"+ imageUrl);
            try
            {
                // Document head: charset, viewport and a web font link, then a reset style that
                // zeroes padding and margin so the fixed 320px table lays out the same in
                // different mail clients.
                sb.Append("<!DOCTYPE html><html lang='en'>");
                sb.Append("<head>");
                sb.Append("<meta charset='UTF-8'><meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                sb.Append("<meta http-equiv='X-UA-Compatible' content='ie=edge'><title>Printer Receipt</title>");
                sb.Append("<link href='https://fonts.googleapis.com/css?family=Roboto:500,900&display=swap' rel='stylesheet'>");
                sb.Append("<style>* { padding: 0; margin: 0; box-sizing: border-box;} .center { text-align: center; }</style>");
                sb.Append("</head>");
                sb.Append("<body style='font-family:'Roboto',sans-serif; font-size:14px;line-height:18px;color:#000;background:#eceef1;font-weight:500;'>");
                // Outer receipt table; thead holds the merchant block, tbody the body and totals,
                // tfoot the codes and customer details.
                sb.Append("<table style='padding:15px;margin:20px auto;width:320px;position:relative;background:#fff;box-shadow:0 2.4px 2.4px 0px rgba(31, 22, 22, 0.1);'>");
                sb.Append("<thead>");

                // The logo is shown only when a path exists and the caller passed
                // IsReceiptLogoEnableFlag as true; either condition alone is not enough.
                if (!string.IsNullOrEmpty(imageUrl))
                {
                    if (IsReceiptLogoEnableFlag)
                    {
                        sb.Append("<tr><th><img src='" + System.Net.WebUtility.HtmlEncode(imageUrl) + "' alt='logo' width=''></th></tr>");
                    }
                }
                sb.Append("<tr><th style='display:block;text-transform:uppercase;margin-top:5px;'>");
                // Merchant name is HTML-encoded so characters such as an ampersand or angle
                // brackets in the name render as text rather than markup.
                sb.Append("<strong style='display:block;text-transform:uppercase;margin-top:5px;'>" + System.Net.WebUtility.HtmlEncode(merchantInfo.MerchantName) + "</strong>");
                sb.Append("</th></tr>");


                // Picks one address pair. With a receipt address present, it prints RcAddress then
                // BusinessAddress; otherwise it prints Mstreet before Address, so the street comes
                // first in that branch.
                if (!string.IsNullOrEmpty(merchantInfo.RcAddress))
                {
                    string businessAddress = merchantInfo.RcAddress == null ? string.Empty : merchantInfo.RcAddress;
                    string streetAddress = merchantInfo.BusinessAddress == null ? string.Empty : merchantInfo.BusinessAddress;

                    // ToTitleCase with the en-US culture turns "12 main st" into "12 Main St", but
                    // words typed entirely in capitals are left unchanged because TextInfo treats
                    // them as acronyms.
                    sb.Append("<tr><th style='padding:0;box-sizing:border-box;font-weight:normal;'><p>" + System.Net.WebUtility.HtmlEncode(new CultureInfo("en-US", false).TextInfo.ToTitleCase(businessAddress)) + " ");
                    sb.Append("<tr><th style='padding:0;box-sizing:border-box;font-weight:normal;'><p>" + System.Net.WebUtility.HtmlEncode(new CultureInfo("en-US", false).TextInfo.ToTitleCase(streetAddress)) + " ");
                }
                else
                {
                    // Null parts become empty strings, so a merchant with no address still gets
                    // two empty address rows instead of an exception.
                    var businessAddress = merchantInfo.Address == null ? string.Empty : merchantInfo.Address;
                    var streetAddress = merchantInfo.Mstreet == null ? string.Empty : merchantInfo.Mstreet;

                    sb.Append("<tr><th style='padding:0;box-sizing:border-box;font-weight:normal;'><p>" + System.Net.WebUtility.HtmlEncode(new CultureInfo("en-US", false).TextInfo.ToTitleCase(streetAddress)) + " ");
                    sb.Append("<tr><th style='padding:0;box-sizing:border-box;font-weight:normal;'><p>" + System.Net.WebUtility.HtmlEncode(new CultureInfo("en-US", false).TextInfo.ToTitleCase(businessAddress)) + " ");

                }
                // One closing p/th/tr is appended for both address branches.
                sb.Append("</p></th></tr>");

                // Phone number is printed as stored, with no formatting; a null becomes an empty
                // row.
                string phone = merchantInfo.PhoneNumber == null ? string.Empty : merchantInfo.PhoneNumber;
                sb.Append("<tr><th style='padding:0;box-sizing:border-box;font-weight:normal;'><p>" + System.Net.WebUtility.HtmlEncode(phone) + "</p></th></tr>");

                // Receipt heading such as Sale or Voided; it stays empty when no payment list is
                // passed, which leaves a blank bold row under the phone.
                string typeofrecord = "";

                if (listPaymentDetail != null)
                {
                   // Ascending sort by CreatedDate makes the last element the most recent payment.
                   // OrderBy is stable, so payments with equal CreatedDate keep the caller's
                   // order. An empty list makes LastOrDefault return null, and the next line then
                   // throws into the catch, so only the header is returned.
                   var listPayment = listPaymentDetail.OrderBy(x => x.CreatedDate).ToList();

                    string PrintReceiptTime= listPayment.LastOrDefault().PrintReceiptTime;
                    string tendertype = listPayment.LastOrDefault().TenderType;
                    string paymentStatus = listPayment.LastOrDefault().PaymentStatus;
                   string TypeOfRecord = listPayment.LastOrDefault().TypeOfRecord;
                   // Precedence for the heading: a TypeOfRecord of "authorization" wins and leaves
                   // IssueDate untouched; otherwise a voided payment status beats a refund tender
                   // type, which beats the default "Sale". The outer else runs the same
                   // voided/refund/sale chain for a null TypeOfRecord.
                   if (TypeOfRecord != null)
                    {
                        // Case-insensitive via ToLower, so "AUTHORIZATION" and "Authorization"
                        // both match.
                        if (TypeOfRecord.ToLower().Equals("authorization"))
                        {
                            typeofrecord = "Authorization";
                        }
                        else
                        {
                            // A null PaymentStatus or TenderType on the latest payment throws here
                            // and ends in the catch.
                            if (paymentStatus.ToLower().Equals("voided"))
                            {
                                typeofrecord = "Voided";
                                // Every non-authorization case replaces the invoice issue date
                                // with the latest payment's print time, so the printed time is
                                // when that payment's receipt was produced. Convert.ToDateTime
                                // parses with the current culture, and a null string gives
                                // DateTime.MinValue.
                                invoiceDetail.IssueDate = Convert.ToDateTime(PrintReceiptTime);

                            }
                            else if (tendertype.ToLower().Equals("refund"))
                            {
                                typeofrecord = "Refunded";
                                invoiceDetail.IssueDate = Convert.ToDateTime(PrintReceiptTime);

                            }
                            else
                            {
                                typeofrecord = "Sale";
                                invoiceDetail.IssueDate = Convert.ToDateTime(PrintReceiptTime);
                            }
                        }
                    }
                    else
                    {
                        if (paymentStatus.ToLower().Equals("voided"))
                        {
                            typeofrecord = "Voided";
                            invoiceDetail.IssueDate = Convert.ToDateTime(PrintReceiptTime);
                        }
                        else if (tendertype.ToLower().Equals("refund"))
                        {
                            typeofrecord = "Refunded";
                            invoiceDetail.IssueDate = Convert.ToDateTime(PrintReceiptTime);

                        }
                        else
                        {
                            typeofrecord = "Sale";
                            invoiceDetail.IssueDate = Convert.ToDateTime(PrintReceiptTime);
                        }
                    }

                }

                // The heading is one of the fixed strings set above, or empty, so it is appended
                // without encoding.
                sb.Append("<tr><th style='padding:0;box-sizing:border-box;font-weight:normal;'><strong>" + typeofrecord + "</strong></th></tr>");
                sb.Append("</thead>");
                sb.Append("<tbody style='padding:10px 20px;margin:0;box-sizing:border-box;'>");

                // Stays empty when the invoice has no issue date, which leaves a blank date row.
                string issueDate = "";
                if (invoiceDetail.IssueDate != null)
                {
                    // For "umst" in any letter case the printed abbreviation becomes "MST"; any
                    // other abbreviation is printed as returned.
                    timezone = GetTzAbbreviation(merchantInfo.MerchantTimeZone);
                    if (timezone.ToLower().Equals("umst"))
                    {
                        timezoneAbb = "MST";
                    }
                    else
                    {
                        timezoneAbb = timezone;
                    }

                    // Format is month/day/four-digit year, then 12-hour time with AM or PM, two
                    // spaces, and the zone abbreviation, for example "07:05 PM  MST" after the
                    // date part.
                    issueDate = (Convert.ToDateTime(invoiceDetail.IssueDate).ToString("MM/dd/yyyy hh:mm tt") + "  " + timezoneAbb);

                }


                // Opens a nested table inside one body row for the date, cashier, trace and order
                // block; it is closed after receiptNumber and the related values are read.
                sb.Append("<tr><td>");
                sb.Append("<table style='width:100%;'>");
                sb.Append("<tr><td style='width:10%;'><div class='receipt-date' style='margin-top:0px;'>");
               

                sb.Append("<tr style='margin-top:5px;'><td style='width:100%;'><div style='text-align:center'>");
                // Header text configured for the merchant is inserted as raw HTML, so markup in it
                // reaches the receipt as markup.
                if (!string.IsNullOrEmpty(merchantInfo.RcCustomerHeaderText))
                {
                    sb.Append("<tr><th style='padding:0;box-sizing:border-box;font-weight:normal;text-align:left'>" + merchantInfo.RcCustomerHeaderText + "</th></tr>");

                }
                // Cashier is the merchant's first and last name joined by one space, shown only
                // when the cashier flag is on.
                if (merchantInfo.IsCaisherNameEnable)
                {
                    sb.Append("<span>Cashier:&nbsp;" + System.Net.WebUtility.HtmlEncode(merchantInfo.FirstName + " " + merchantInfo.LastName) + "</span></div></td><td style='text-align:left'><span></span></td></tr>");
                }
                sb.Append("<tr style='margin-bottom:10px;'><td style='width:100%;margin-bottom:5px;text-align:left'><span>" + issueDate + "</span>");

                
                sb.Append("</td><td style='width:10%; text-align:left'><span></span></td></tr>");

                // The trace id comes from the most recent payment by CreatedDate; with no payment
                // list a literal 0 is printed instead.
                if (listPaymentDetail != null)
                {
                   var listPayment = listPaymentDetail.OrderBy(x => x.CreatedDate).ToList();
                   
                    sb.Append("<tr><td style='width:10%;'><div class='receipt-date' style='margin-top:5px;text-align:left'><span>Trace Id(Transaction Id):&nbsp;" + listPayment.LastOrDefault().SystemTrace.ToString() + "</span></div></td><td style='text-align:left'><span></span></td></tr>");
                }
                else
                {
                    sb.Append("<tr><td style='width:10%;'><div class='receipt-date' style='margin-top:5px;text-align:left'><span>Trace Id(Transaction Id):&nbsp;0</span></div></td><td style='text-align:center'><span></span></td></tr>");
                }

                sb.Append("<tr style='margin-top:5px;'><td style='width:10%;'><div class='receipt-date'>");
                // These two values use LastOrDefault on the list in the caller's order, not the
                // CreatedDate-sorted copy, and fall back to empty strings when the list is null or
                // empty. receiptNumber is used later for the link, the QR payload and the footer;
                // trxtenderType decides whether the signature is shown.
                string receiptNumber = listPaymentDetail?.LastOrDefault() == null ? string.Empty : listPaymentDetail.LastOrDefault().ReceiptNumber;
                string trxtenderType = listPaymentDetail?.LastOrDefault() == null ? string.Empty : listPaymentDetail.LastOrDefault().TenderType;
                // Order number shown in the footer and placed first in the QR payload; null
                // becomes empty.
                string orderNumber = invoiceDetail.InvoiceNumber == null ? string.Empty : invoiceDetail.InvoiceNumber;

               

             
                 // Closes the nested block table opened for the date and trace rows.
                 sb.Append("</table>");
                sb.Append("</td></tr>");

                // Line items are listed only when the merchant enables them and a non-null item
                // list is passed; otherwise the body goes straight to discounts and totals.
                if (merchantInfo.IsLinesItemEnable)
                {
                    if (item != null)
                    {
                        foreach (var items in item)
                        {

                            // Only the first line of a multi-line item name is shown. A null
                            // ItemName throws here and ends in the catch.
                            var itemName = items.ItemName.Split('\n').FirstOrDefault();
                            // Total price of one unit's modifiers, used to take them back out of
                            // the item amount.
                            double sumOfModifirePrice = 0.0;

                            if (items.Modifiers != null)
                            {
                                foreach (var modifires in items.Modifiers)
                                {
                                    // Sums price times modifier quantity. For modifiers of 0.50 x
                                    // 2 and 1.00 x 1 the sum is 2.00.
                                    sumOfModifirePrice += Convert.ToDouble(modifires.Price * modifires.Quantity);
                                }


                            }
                            sb.Append("<tr><td>");
                            sb.Append("<table style='width:100%;'>");
                            if (!string.IsNullOrEmpty(itemName))
                            {
                                sb.Append("<tr><td style='width:70%;padding-bottom:2px;'><span>" + items.Quantity + "  " + System.Net.WebUtility.HtmlEncode(itemName) + "</span></td>");
                            }
                            else
                            {
                                sb.Append("<tr><td style='width:70%;padding-bottom:2px;'><span>" + items.Quantity + " Item </span></td>");
                            }
                            // The mode string is compared in lower case, so "Don't Include
                            // Modifiers" matches. In that mode the full item amount is multiplied
                            // by quantity and no modifier rows follow, so modifier prices stay
                            // inside the item line. A null RcModifier throws here.
                            if (merchantInfo.RcModifier.ToLower() == "don't include modifiers")
                            {
                                double amount = Convert.ToDouble(items.Amount);
                                var total = amount * items.Quantity;
                                sb.Append("<td style='text-align:right;'><span><strong>$</strong>" + string.Format("{0:0.00}", total) + "</span></td></tr>");
                            }
                            else
                            {
                                // Item amount minus the unit modifier sum, times quantity. With
                                // Amount 12.00, modifiers summing 2.00 and quantity 3, the line
                                // shows 30.00, and each modifier is then listed on its own row.
                                double amounts = Convert.ToDouble(items.Amount) - sumOfModifirePrice;
                                var totalsItems = amounts * items.Quantity;
                                sb.Append("<td style='text-align:right;'><span><strong>$</strong>" + string.Format("{0:0.00}", totalsItems) + "</span></td></tr>");
                            }




                            // The modifier group flag only decides whether ": group name" follows
                            // "modifier x quantity"; price filtering comes from RcModifier in both
                            // branches.
                            if (merchantInfo.IsModifierGroupNameEnable)
                            {
                                if (merchantInfo.RcModifier.ToLower() == "only price modifiers")
                                {
                                    if (items.Modifiers != null)
                                    {
                                        foreach (var modifire in items.Modifiers)
                                        {
                                            // "only price modifiers" hides zero-priced modifiers;
                                            // "all modifiers" lists every one, including those
                                            // priced at 0.00. Any other RcModifier value lists no
                                            // modifier rows, although the item amount still has
                                            // the modifier sum taken off.
                                            if (modifire.Price != 0)
                                            {

                                                // A modifier row's price is scaled by both
                                                // quantities: 0.50 each, modifier quantity 2, item
                                                // quantity 3 gives 3.00, which together with the
                                                // reduced item line restores the full amount.
                                                sb.Append("<tr><td style='width:90%;'><div class='receipt-date' style='text-align: left;margin-left: 10px;'><span>" + System.Net.WebUtility.HtmlEncode(modifire.Modifier) + " x " + modifire.Quantity + ":" + System.Net.WebUtility.HtmlEncode(modifire.ModifierGroupName) + "</span> </div></td><td style='text-align: right'><strong>$</strong>" + string.Format("{0:0.00}", ((modifire.Price * modifire.Quantity) * items.Quantity)) + "</span></td></tr>");

                                            }
                                        }
                                    }
                                }

                                else
                                {
                                    if (merchantInfo.RcModifier.ToLower() == "all modifiers")
                                    {
                                        if (items.Modifiers != null)
                                        {
                                            foreach (var modifire in items.Modifiers)
                                            {
                                                sb.Append("<tr><td style='width:90%;'><div class='receipt-date' style='text-align: left;margin-left: 10px;'><span>" + System.Net.WebUtility.HtmlEncode(modifire.Modifier) + " x " + modifire.Quantity + ": " + System.Net.WebUtility.HtmlEncode(modifire.ModifierGroupName) + "</span> </div></td><td style='text-align: right'><strong>$</strong>" + string.Format("{0:0.00}", ((modifire.Price * modifire.Quantity) * items.Quantity)) + "</span></td></tr>");
                                            }
                                        }
                                    }
                                }

                            } //modifier group false
                            else
                            {
                                if (merchantInfo.RcModifier.ToLower() == "only price modifiers")
                                {
                                    if (items.Modifiers != null)
                                    {
                                        foreach (var modifire in items.Modifiers)
                                        {
                                            if (modifire.Price != 0)
                                            {

                                                // Same row as with group names, but without the
                                                // group name after the quantity.
                                                sb.Append("<tr><td style='width:90%;'><div class='receipt-date' style='text-align: left;margin-left: 10px;'><span>" + System.Net.WebUtility.HtmlEncode(modifire.Modifier) + " x " + modifire.Quantity + "</span> </div></td><td style='text-align: right'><strong>$</strong>" + string.Format("{0:0.00}", ((modifire.Price * modifire.Quantity) * items.Quantity)) + "</span></td></tr>");

                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (merchantInfo.RcModifier.ToLower() == "all modifiers")
                                    {
                                        if (items.Modifiers != null)
                                        {
                                            foreach (var modifire in items.Modifiers)
                                            {
                                                sb.Append("<tr><td style='width:90%;'><div class='receipt-date' style='text-align: left;margin-left: 10px;'><span>" + System.Net.WebUtility.HtmlEncode(modifire.Modifier) + " x " + modifire.Quantity + "</span> </div></td><td style='text-align: right'><strong>$</strong>" + string.Format("{0:0.00}", ((modifire.Price * modifire.Quantity) * items.Quantity)) + "</span></td></tr>");
                                            }
                                        }
                                    }
                                }

                            }


                            // Each item discount with a price gets a row prefixed "Discount" and
                            // shown as a negative amount; entries with a null price are skipped.
                            if (items.ItemDiscounts != null)
                            {
                                foreach (var Discounts in items.ItemDiscounts)
                                {
                                    if (Discounts.Price != null)
                                    {
                                        sb.Append("<tr><td style='width:100%;'colspan='2'><table style='width:100%'><tr><td style='width:80%;text-align:left;margin-left:10px;''>Discount " + System.Net.WebUtility.HtmlEncode(Discounts.Discount) + "</td>");
                                        sb.Append("<td style='text-align:right'><strong>-$</strong>" + string.Format("{0:0.00}", Discounts.Price) + "</td></tr></table></td></tr>");
                                    }
                                }
                            }

                            sb.Append("</table>");
                            sb.Append("</td></tr>");
                        }

                    }
                }
                // Opens the totals table; it is closed inside the payment section, right before
                // the tender rows.
                sb.Append("<tr><td><table style='width:100%;'>");
                // The order-level discount block is skipped entirely when the invoice discount is
                // zero.
                if (invoiceDetail.Discount != 0.00M)
                {
                    double discount = 0.0;
                    // Nullable-safe copy of the invoice discount, used wherever the full discount
                    // is printed.
                    var discounts = invoiceDetail.Discount != null ? Convert.ToDecimal(invoiceDetail.Discount) : Convert.ToDecimal(0.00);

                    // On refund invoices the whole discount is shown under the plain label
                    // "Discount", without splitting out cash discounts. A null invoice TenderType
                    // throws here.
                    if (invoiceDetail.TenderType.ToLower() == "refund")
                    {
                       
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Discount</strong></span></div></td><td style='text-align:right'><span><strong>-$" + string.Format("{0:0.00}", discounts) + "</strong></span></td></tr>");
                    }

                    else
                    {
                        if (orderDiscounts != null)
                        {
                            // When the latest order discount is a cash discount, the cash part is
                            // shown separately after SubTotal, so only what remains of the invoice
                            // discount is labelled "Order Discount".
                            if (orderDiscounts.LastOrDefault().Discount.ToLower() == "cash discount")
                            {
                                foreach (var orderobj in orderDiscounts)
                                {
                                    if (orderobj.Discount.ToLower() == "cash discount")
                                    {
                                        // Adds the price of every entry named "cash discount" (any
                                        // case), not only the last one.
                                        discount += Convert.ToDouble(orderobj.Price);
                                    }
                                }
                                double remainingDiscount = 0.0;

                                // The cash sum is rounded to two places before subtraction. With
                                // an invoice discount of 5.00 and cash discounts of 1.25 and 0.75,
                                // remainingDiscount is 3.00, and 2.00 appears later as "Cash
                                // Discount". A remainder of exactly zero prints no row.
                                remainingDiscount = Convert.ToDouble(invoiceDetail.Discount) - Math.Round(discount, 2);

                                if (remainingDiscount != 0)
                                {
                                    // The payment list must be non-null and non-empty here; if it
                                    // is not, the exception ends in the catch.
                                    if (listPaymentDetail.LastOrDefault().TenderType.ToLower() == "refund")
                                    {
                                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Discount</strong></span></div></td><td style='text-align:right'><span><strong>-$" + string.Format("{0:0.00}", invoiceDetail.Discount) + "</strong></span></td></tr>");
                                    }
                                    else
                                    {
                                        if (remainingDiscount != 0)
                                        {
                                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Order Discount</strong></span></div></td><td style='text-align:right'><span><strong>-$" + string.Format("{0:0.00}", remainingDiscount) + "</strong></span></td></tr>");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When the latest order discount is not a cash discount, the
                                // entire invoice discount is one "Order Discount" row.
                                sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Order Discount</strong></span></div></td><td style='text-align:right'><span><strong>-$" + string.Format("{0:0.00}", discounts) + "</strong></span></td></tr>");
                            }
                        }
                        else
                        {
                            // With no order discount list, a refund shows "Discount"; this
                            // comparison is exact and case-sensitive, unlike the lowercased checks
                            // elsewhere.
                            if (listPaymentDetail.LastOrDefault().TenderType == "refund")
                            {
                                sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Discount</strong></span></div></td><td style='text-align:right'><span><strong>-$" + string.Format("{0:0.00}", discounts) + "</strong></span></td></tr>");
                            }
                            else
                            {
                                if (discounts != 0.0M)
                                {
                                    sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Order Discount</strong></span></div></td><td style='text-align:right'><span><strong>-$" + string.Format("{0:0.00}", discounts) + "</strong></span></td></tr>");
                                }
                            }
                        }
                    }
                }
                // SubTotal is printed from invoiceDetail as stored; nothing in this method
                // recomputes it from the lines above.
                sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>SubTotal</strong></span></div></td><td style='text-align:right'><span><strong>$" + string.Format("{0:0.00}", invoiceDetail.SubTotalAmount) + "</strong></span></td></tr>");

                // Cash discounts are summed again, independently of the discount block, so this
                // row appears even when the invoice discount is zero, provided the list has cash
                // discount entries.
                double totalDisAmount = 0.0;
                if (orderDiscounts != null)
                {
                    foreach (var orderobj in orderDiscounts)
                    {
                        if (orderobj.Discount.ToLower() == "cash discount")
                        {
                            totalDisAmount += Convert.ToDouble(orderobj.Price);
                        }
                    }

                    if (totalDisAmount != 0)
                    {
                        // The cash discount row is suppressed when the most recent payment in the
                        // caller's order is a refund.
                        if (listPaymentDetail.LastOrDefault().TenderType.ToLower() != "refund"){
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Cash Discount</strong></span></div></td><td style='text-align:right'><span><strong>-$" + string.Format("{0:0.00}", totalDisAmount) + "</strong></span></td></tr>");
                        }
                    }
                }

                // Tip row appears only for a positive tip; zero or negative tips are not shown.
                if (invoiceDetail.TipAmount > 0)
                {
                    sb.Append("<tr><td style='width:60%;'><div class='receipt-date' style='margin-bottom:10px;'><span><strong>Tip</strong></span></div></td><td style='text-align:right'><span><strong>$" + string.Format("{0:0.00}", invoiceDetail.TipAmount) + "</strong></span></td></tr>");
                }

                // Starts as an empty list; item taxes are merged into it by name further down, and
                // the merged list drives the tax rows.
                List<Model.ItemTax> itemTaxEnableobj = new List<Model.ItemTax>();
                // A null CountryCode throws here and ends in the catch.
                var lowerCaseName = merchantInfo.CountryCode.ToLower();
                var defaultText = "demo";
                // "usa" and "us" in any case both count as the USA; any other code keeps its
                // lowercase form. Tax breakdown rows are produced only outside the USA, while
                // Total Tax is always printed.
                if (lowerCaseName == "usa")
                {
                    defaultText = "usa";
                }
                else if (lowerCaseName == "us")
                {
                    defaultText = "usa";
                }

                else
                {
                    defaultText = lowerCaseName;
                }

                if (!defaultText.Equals("usa"))
                {
                    // Moves a tax whose name starts with "state tax" to the front of the list if
                    // one is present.
                    var stateTax = itemTaxEnableobj.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                    if (stateTax != null)
                    {
                        itemTaxEnableobj.Remove(stateTax);
                        itemTaxEnableobj.Insert(0, stateTax);
                    }
                    // Moves a tax whose name starts with "reduced state tax" to the second
                    // position if one is present.
                    var ruducedStateTax = itemTaxEnableobj.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                    if (ruducedStateTax != null)
                    {
                        itemTaxEnableobj.Remove(ruducedStateTax);
                        itemTaxEnableobj.Insert(1, ruducedStateTax);
                    }


                    var municipalTax = itemTaxEnableobj.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                    if (municipalTax != null)
                    {
                        itemTaxEnableobj.Remove(municipalTax);
                        int index = 0;
                        // Municipal tax goes to position 1 when only one entry remains after
                        // removing it, otherwise to position 2.
                        if (itemTaxEnableobj.Count == 1)
                        {
                            index = 1;
                        }
                        else
                        {
                            index = 2;
                        }
                        itemTaxEnableobj.Insert(index, municipalTax);
                    }
                    if (item != null)
                    {
                        foreach (var items in item)
                        {
                            if (items.ItemTax != null)
                            {
                                foreach (var tax in items.ItemTax)
                                {
                                    // Taxes are merged by name, ignoring case and surrounding
                                    // spaces. The first time a name is seen, that item's ItemTax
                                    // object itself is added to the list, so adding later items'
                                    // values onto it also changes the TaxValue of the first item's
                                    // object.
                                    var taxs = itemTaxEnableobj.Where(x => x.TaxName.Trim().ToLower() == tax.TaxName.Trim().ToLower()).FirstOrDefault();
                                    if (taxs != null)
                                    {
                                        taxs.TaxValue += tax.TaxValue;
                                    }
                                    else
                                    {
                                        itemTaxEnableobj.Add(tax);
                                    }
                                }
                            }
                        }
                    }

                    // Flags recording whether a real row was written for each fixed tax; if not, a
                    // 0.00 placeholder row is printed so the three fixed rows always appear.
                    int stateArray = 0;
                    int reduceStateAra = 0;
                    int municipalAra = 0;
                    foreach (var tax in itemTaxEnableobj)
                    {
                        var values = Convert.ToDouble(tax.TaxValue);
                        // Matching is by substring, so any name containing "sta", including
                        // "reduced state tax", qualifies. Only a positive value counts, and the
                        // break prints at most one State Tax row: the first qualifying entry in
                        // list order.
                        if (tax.TaxName.ToLower().Contains("sta") && values > 0)
                        {
                            stateArray = 1;
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>State Tax</strong></span></div></td><td style='text-align:right'><span><strong>$" + string.Format("{0:0.00}", tax.TaxValue) + "</strong></span></td></tr>");
                            break;
                        }

                    }
                    if (stateArray == 0)
                    {
                        stateArray = 1;
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>State Tax</strong></span></div></td><td style='text-align:right'><span><strong>$0.00</strong></span></td></tr>");
                    }


                    foreach (var tax in itemTaxEnableobj)
                    {
                        var values = Convert.ToDouble(tax.TaxValue);
                        // Substring "red" with a positive value; this loop has no break, so
                        // several matching taxes each print a "Reduce State Tax" row.
                        if (tax.TaxName.ToLower().Contains("red") && values > 0)
                        {
                            reduceStateAra = 1;
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Reduce State Tax</strong></span></div></td><td style='text-align:right'><span><strong>$" + string.Format("{0:0.00}", tax.TaxValue) + "</strong></span></td></tr>");
                        }

                    }
                    if (reduceStateAra == 0)
                    {
                        reduceStateAra = 1;
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Reduce State Tax</strong></span></div></td><td style='text-align:right'><span><strong>$0.00</strong></span></td></tr>");
                    }
                    foreach (var tax in itemTaxEnableobj)
                    {
                        var values = Convert.ToDouble(tax.TaxValue);
                        // Substring "mun" with a positive value, with no break, so each match
                        // prints its own row.
                        if (tax.TaxName.ToLower().Contains("mun") && values > 0)
                        {
                            municipalAra = 1;
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Muncipal Tax</strong></span></div></td><td style='text-align:right'><span><strong>$" + string.Format("{0:0.00}", tax.TaxValue) + "</strong></span></td></tr>");
                        }

                    }
                    if (municipalAra == 0)
                    {
                        municipalAra = 1;
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Muncipal State Tax</strong></span></div></td><td style='text-align:right'><span><strong>$0.00</strong></span></td></tr>");
                    }
                    foreach (var tax in itemTaxEnableobj)
                    {


                        // Any tax whose name contains none of "mun", "sta" or "red" gets a row
                        // under its own encoded name, and zero values are printed too.
                        if (!tax.TaxName.ToLower().Contains("mun") && !tax.TaxName.ToLower().Contains("sta") && !tax.TaxName.ToLower().Contains("red"))
                        {
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>" + System.Net.WebUtility.HtmlEncode(tax.TaxName) + "</strong></span></div></td><td style='text-align:right'><span><strong>$" + string.Format("{0:0.00}", tax.TaxValue) + "</strong></span></td></tr>");
                        }

                    }
                }

                // Total Tax and Total come from invoiceDetail, not from the tax rows above, so the
                // figures shown are not cross-checked.
                sb.Append("<tr><td style='width:60%;'><div class='receipt-date' style='margin-bottom:10px;'><span><strong>Total Tax</strong></span></div></td><td style='text-align:right'><span><strong>$" + string.Format("{0:0.00}", invoiceDetail.TaxAmount) + "</strong></span></td></tr>");
                sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span><strong>Total</strong></span></div></td><td style='text-align:right'><span><strong>$" + string.Format("{0:0.00}", invoiceDetail.TotalAmount) + "</strong></span></td></tr>");
                // Payment section, shown only when a payment list was passed. The tender type is
                // taken from the most recent payment by CreatedDate.
                if (listPaymentDetail != null)
                {
                    var listPayment = listPaymentDetail.OrderBy(x => x.CreatedDate).ToList();
                    string tendertype = listPayment.LastOrDefault().TenderType;
                    string payment = "";
                    string cardIssuer = "";
                    // Label precedence: a card type on the last payment in the caller's order
                    // gives "<type> Card Sale"; otherwise the tender type chooses the label. A
                    // refund tender then overrides it with "Card Refund" for EMV mode or "Refund"
                    // otherwise, and finally the tenderType parameter "invoice" overrides
                    // everything with "Invoice". A tender type not listed leaves the label empty.
                    if (listPaymentDetail.LastOrDefault().ActualCardType != null)
                    {
                        payment = (listPaymentDetail).LastOrDefault().ActualCardType + " Card Sale";
                    }

                    else if (tendertype.ToLower() == "ach")
                    {
                        payment = "ACH Sale";
                    }
                    else if (tendertype.ToLower() == "redeem")
                    {
                        payment = "Gift Card Sale";
                    }
                    else if (tendertype.ToLower() == "cash")
                    {
                        payment = "Cash Sale";
                    }
                    else if (tendertype.ToLower() == "invoice")
                    {
                        payment = "Invoice";
                    }
                    else if (tendertype.ToLower() == "ecom")
                    {
                        payment = "Card Sale";
                    }
                    if (tendertype.ToLower() == "refund")
                    {
                        if (listPaymentDetail.LastOrDefault().PaymentMode.ToLower() == "emv")
                        {
                            payment = "Card Refund";
                        }
                        else
                        {
                            payment = "Refund";
                        }
                    }

                    // This uses the method parameter tenderType, not the payment's tender type; a
                    // null parameter throws here.
                    if (tenderType.ToLower() == "invoice")
                    {
                        payment = "Invoice";
                    }

                    // Maps the last payment's issuer code, in any case, to the name printed before
                    // the masked card number; a code with no match leaves cardIssuer empty, so
                    // only the mask is printed.
                    if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                    {
                        var cardType = listPayment.LastOrDefault().CardIssuer;
                        if (cardType.ToLower() == "ax")
                        {
                            cardIssuer = "Elvibex";
                        }
                        else if (cardType.ToLower() == "cash")
                        {
                            cardIssuer = "Cash Sale";
                        }
                        else if (cardType.ToLower() == "dci")
                        {
                            cardIssuer = "DCI";
                        }
                        else if (cardType.ToLower() == "debit")
                        {
                            cardIssuer = "Debit";
                        }
                        else if (cardType.ToLower() == "dn")
                        {
                            cardIssuer = "Debit Network";
                        }
                        
                        else if (cardType.ToLower() == "jcb")
                        {
                            cardIssuer = "JCB";
                        }
                        else if (cardType.ToLower() == "mc")
                        {
                            cardIssuer = "MC";
                        }
                        else if (cardType.ToLower() == "None")
                        {
                            cardIssuer = "None";
                        }
                        else if (cardType.ToLower() == "vi")
                        {
                            cardIssuer = "VI";
                        }
                    }
                    // Closes the totals table and opens a second one for the tender rows.
                    sb.Append("</table></td></tr>");
                    sb.Append("<tr><td><table style='width:100%;padding-top:0px'>");
                    // A "Split Payment" heading is added for split invoices; only the most recent
                    // payment is detailed below.
                    if (invoiceDetail.IsSplitPayment)
                    {
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date' style='margin-bottom:5px;'><span><strong>Split Payment</strong></span></div></td><td style='text-align:right'><span></span></td></tr>");

                    }

                    // Exactly one tender block runs, chosen by the latest payment's tender type.
                    // Each card-style block prints the label and PaidAmount, then the masked card
                    // number, AID and auth code when present.
                    if (tendertype.ToLower() == "emv")
                    {

                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().PaidAmount) + "</span></td></tr>");

                        var cardNumberObj = listPayment.LastOrDefault().CardNumber;
                        // Card numbers longer than three characters are masked to the last four
                        // digits behind seven X's, with the issuer name in front when an issuer
                        // code exists; for example, a number ending 4242 with issuer code "vi"
                        // prints "VI  XXXXXXX4242".
                        if (!string.IsNullOrEmpty(cardNumberObj))
                        {
                            if (cardNumberObj.Length > 3)
                            {
                                if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                                {
                                    cardNumberObj = cardIssuer + "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                                else
                                {
                                    cardNumberObj = " XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                            }
                            sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + cardNumberObj + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                        }

                        string AIDObj = "";
                        // AID is printed only when it is longer than three characters; the auth
                        // code needs only to be non-empty.
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AID))
                        {
                            AIDObj = listPayment.LastOrDefault().AID;
                            if (AIDObj.Length > 3)
                            {
                                sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='margin-left:173px;'><span>AID#:</span><span>" + AIDObj + "</span></div></td></tr>");
                            }
                        }

                        string authObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AuthCode))
                        {
                            authObj = listPayment.LastOrDefault().AuthCode;
                            sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='margin-left:170px;'><span>Auth#:</span><span>" + authObj + "</span></div></td></tr>");
                        }


                    }
                    else if (tendertype.ToLower() == "debitsale")
                    {

                        // Debit sale rows follow the EMV layout, with a smaller left margin on the
                        // auth code.
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().PaidAmount) + "</span></td></tr>");
                        var cardNumberObj = listPayment.LastOrDefault().CardNumber;
                        if (!string.IsNullOrEmpty(cardNumberObj))
                        {
                            if (cardNumberObj.Length > 3)
                            {
                                if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                                {
                                    cardNumberObj = cardIssuer + "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                                else
                                {
                                    cardNumberObj = " XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                            }
                            sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + cardNumberObj + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                        }

                        string AIDObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AID))
                        {
                            AIDObj = listPayment.LastOrDefault().AID;
                            if (AIDObj.Length > 3)
                            {
                                sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='margin-left:173px;'><span>AID#:</span><span>" + AIDObj + "</span></div></td></tr>");
                            }
                        }

                        string authObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AuthCode))
                        {
                            authObj = listPayment.LastOrDefault().AuthCode;
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date' style='margin-left:120px;'><span>Auth#:</span><span>" + authObj + "</span></div></td></tr>");
                        }

                    }
                    else if (tendertype.ToLower() == "creditsale")
                    {
                        // Credit sale uses the same masking and AID and auth rules as the debit
                        // block.
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().PaidAmount) + "</span></td></tr>");
                        var cardNumberObj = listPayment.LastOrDefault().CardNumber;
                        if (!string.IsNullOrEmpty(cardNumberObj))
                        {
                            if (cardNumberObj.Length > 3)
                            {
                                if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                                {
                                    cardNumberObj = cardIssuer + "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                                else
                                {
                                    cardNumberObj = " XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                            }
                            sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + cardNumberObj + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                        }
                        string AIDObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AID))
                        {
                            AIDObj = listPayment.LastOrDefault().AID;
                            if (AIDObj.Length > 3)
                            {
                                sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='margin-left:173px;'><span>AID#:</span><span>" + AIDObj + "</span></div></td></tr>");
                            }
                        }

                        string authObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AuthCode))
                        {
                            authObj = listPayment.LastOrDefault().AuthCode;
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date' style='margin-left:120px;'><span>Auth#:</span><span>" + authObj + "</span></div></td></tr>");
                        }

                    }
                    else if (tendertype.ToLower() == "ecom")
                    {
                        // E-commerce payments show the label, amount, masked card, AID and auth
                        // code, using the same rules as the other card types.
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().PaidAmount) + "</span></td></tr>");

                        var cardNumberObj = listPayment.LastOrDefault().CardNumber;
                        if (!string.IsNullOrEmpty(cardNumberObj))
                        {
                            if (cardNumberObj.Length > 3)
                            {
                                if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                                {
                                    cardNumberObj = cardIssuer + "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                                else
                                {
                                    cardNumberObj = " XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                            }

                            sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + cardNumberObj + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                        }

                        string AIDObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AID))
                        {
                            AIDObj = listPayment.LastOrDefault().AID;
                            if (AIDObj.Length > 3)
                            {
                                sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='margin-left:173px;'><span>AID#:</span><span>" + AIDObj + "</span></div></td></tr>");
                            }
                        }

                        string authObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AuthCode))
                        {
                            authObj = listPayment.LastOrDefault().AuthCode;
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date' style='margin-left:120px;'><span>Auth#:</span><span>" + authObj + "</span></div></td></tr>");
                        }

                    }
                    else if (tendertype.ToLower() == "card")
                    {
                        // Generic card tender, formatted like the credit sale block.
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().PaidAmount) + "</span></td></tr>");

                        var cardNumberObj = listPayment.LastOrDefault().CardNumber;
                        if (!string.IsNullOrEmpty(cardNumberObj))
                        {
                            if (cardNumberObj.Length > 3)
                            {
                                if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                                {
                                    cardNumberObj = cardIssuer + "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                                else
                                {
                                    cardNumberObj = " XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                            }

                            sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + cardNumberObj + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                        }

                        string AIDObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AID))
                        {
                            AIDObj = listPayment.LastOrDefault().AID;
                            if (AIDObj.Length > 3)
                            {
                                sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='margin-left:173px;'><span>AID#:</span><span>" + AIDObj + "</span></div></td></tr>");
                            }
                        }

                        string authObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AuthCode))
                        {
                            authObj = listPayment.LastOrDefault().AuthCode;
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date' style='margin-left:120px;'><span>Auth#:</span><span>" + authObj + "</span></div></td></tr>");
                        }
                    }
                    else if (tendertype.ToLower() == "cash")
                    {
                        // Cash payments show PaidAmount, then tendered and change amounts when
                        // they are zero or more.
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align: right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().PaidAmount) + "</span></td></tr>");

                        var amountTender = listPayment.LastOrDefault().AmountTender;
                        if (amountTender >= 0)
                            sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='text-align:left'><span>Amount Tendered </span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", amountTender) + "</span></td></tr>");

                        var amountChanges = listPayment.LastOrDefault().AmountChanges;
                        if (amountChanges >= 0)
                            sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='text-align:left'><span>Change:</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", amountChanges) + "</span></td></tr>");
                    }
                    else if (tendertype.ToLower() == "ach")
                    {
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().PaidAmount) + "</span></td></tr>");
                        // The ACH account number is shown only when longer than three characters,
                        // masked to its last four; shorter values print no account row.
                        var accNumb = listPayment.LastOrDefault().AccNum;
                        if (!string.IsNullOrEmpty(accNumb))
                        {
                            if (accNumb.Length > 3)
                            {
                                accNumb = "  XXXXXXX" + accNumb.Substring(accNumb.Length - 4);
                                sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + accNumb + "</span></div></td><td style='text-align:right'><span></span></td></tr>");

                            }
                        }
                    }
                    else if (tendertype.ToLower() == "redeem")
                    {
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().PaidAmount) + "</span></td></tr>");

                        // Gift card redemption prints the masked number only when it is longer
                        // than three characters, and without the leading spaces used for other
                        // cards when no issuer code is set.
                        var cardNumberObj = listPayment.LastOrDefault().CardNumber;
                        if (!string.IsNullOrEmpty(cardNumberObj))
                        {
                            if (cardNumberObj.Length > 3)
                            {
                                if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                                {
                                    cardNumberObj = cardIssuer + "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                                else
                                {
                                    cardNumberObj = "XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                                sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + cardNumberObj + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                            }
                        }
                    }
                    else if (tendertype.ToLower() == "invoice")
                    {
                        // Invoice-paid orders reuse the card layout, but the AID is right-aligned
                        // and the auth code has its own margin.
                        sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().PaidAmount) + "</span></td></tr>");

                        var cardNumberObj = listPayment.LastOrDefault().CardNumber;
                        if (!string.IsNullOrEmpty(cardNumberObj))
                        {
                            if (cardNumberObj.Length > 3)
                            {
                                if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                                {
                                    cardNumberObj = cardIssuer + " XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                                else
                                {
                                    cardNumberObj = "XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                }
                            }


                            sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom: 5px;'><span>" + cardNumberObj + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                        }

                        string AIDObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AID))
                        {
                            AIDObj = listPayment.LastOrDefault().AID;
                            if (AIDObj.Length > 3)
                            {
                                sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='text-align: right'><span>AID#:</span><span>" + AIDObj + "</span></div></td></tr>");
                            }
                        }

                        string authObj = "";
                        if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AuthCode))
                        {
                            authObj = listPayment.LastOrDefault().AuthCode;
                            sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='margin-left:140px;'><span>Auth#:</span><span>" + authObj + "</span></div></td></tr>");
                        }


                    }
                    else if (listPayment.LastOrDefault().TenderType.ToLower().Equals("refund"))
                    {
                        if (listPayment.LastOrDefault().PaymentMode.ToLower().Equals("cash"))
                        {

                            // With the label "Refund" this reads "Cash Refund".
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>Cash " + payment + "</span></div></td><td style='text-align: right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().RefundAmount) + "</span></td></tr>");

                            var amountTender = listPayment.LastOrDefault().AmountTender;
                            if (amountTender >= 0)
                                sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='text-align:left'><span>Amount Tendered: </span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", amountTender) + "</span></td></tr>");

                            var amountChanges = listPayment.LastOrDefault().AmountChanges;
                            if (amountChanges >= 0)
                                sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='text-align:left'><span>Change: </span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", amountChanges) + "</span></td></tr>");
                        }
                        else if (listPayment.LastOrDefault().PaymentMode.ToLower().Equals("emv"))
                        {
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>" + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().RefundAmount) + "</span></td></tr>");
                            var cardNumberObj = listPayment.LastOrDefault().CardNumber;
                            if (!string.IsNullOrEmpty(cardNumberObj))
                            {
                                if (cardNumberObj.Length > 3)
                                {
                                    if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                                    {
                                        cardNumberObj = cardIssuer + "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                    }
                                    else
                                    {
                                        cardNumberObj = "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                    }
                                }

                                sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom: 5px;'><span>" + cardNumberObj + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                            }

                            string AIDObj = "";
                            if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AID))
                            {
                                AIDObj = listPayment.LastOrDefault().AID;
                                if (AIDObj.Length > 3)
                                {
                                    sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='text-align: right'><span>AID#:</span><span>" + AIDObj + "</span></div></td></tr>");
                                }
                            }

                            string authObj = "";
                            if (!string.IsNullOrEmpty(listPayment.LastOrDefault().AuthCode))
                            {
                                authObj = listPayment.LastOrDefault().AuthCode;
                                sb.Append("<tr><td style='width:70%;'><div class='receipt-date' style='margin-left:140px;'><span>Auth#:</span><span>" + authObj + "</span></div></td></tr>");
                            }
                        }

                        else if (listPayment.LastOrDefault().PaymentMode.ToLower().Equals("redeem") || listPayment.LastOrDefault().PaymentMode.ToLower().Equals("giftcard"))
                        {
                            // Redeem or giftcard refund mode reads "GiftCard Refund", with the
                            // masked number only when longer than three characters.
                            sb.Append("<tr><td style='width:60%;'><div class='receipt-date'><span>GiftCard " + payment + "</span></div></td><td style='text-align:right'><span>$" + string.Format("{0:0.00}", listPayment.LastOrDefault().RefundAmount) + "</span></td></tr>");

                            var cardNumberObj = listPayment.LastOrDefault().CardNumber;
                            if (!string.IsNullOrEmpty(cardNumberObj))
                            {
                                if (cardNumberObj.Length > 3)
                                {
                                    if (listPaymentDetail.LastOrDefault().CardIssuer != null)
                                    {
                                        cardNumberObj = cardIssuer + "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                    }
                                    else
                                    {
                                        cardNumberObj = "  XXXXXXX" + cardNumberObj.Substring(cardNumberObj.Length - 4);
                                    }
                                    sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + cardNumberObj + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                                }

                            }
                        }
                    }

                    // Closes the tender table; when no payment list was passed, neither this nor
                    // the totals-table close above is appended.
                    sb.Append("</table></td></tr>");
                }

                // Opens the identifier table for control number, merchant id and terminal id.
                sb.Append("<tr><td><table style='width:100%;'>");


                if (!object.Equals(listPaymentDetail, null))
                {
                    var lPayment = listPaymentDetail.OrderBy(x => x.CreatedDate).ToList();
                    if (merchantInfo.CountryCode != null)
                    {
                        // Control numbers apply only outside the USA. A stored control number on
                        // the last payment in the caller's order is checked, but the value printed
                        // comes from the CreatedDate-sorted list. Without one, the IuvlotoNumber
                        // is printed when IVULotoID is non-zero.
                        if (merchantInfo.CountryCode.ToLower() != "usa" && merchantInfo.CountryCode.ToLower() != "us")
                        {
                            if (!string.IsNullOrEmpty(listPaymentDetail.LastOrDefault().Controlnumber))
                            {
                                sb.Append("<tr><td style='text-align:right;'>Control#:&nbsp;</td><td style='text-align:left;'>" + lPayment.LastOrDefault().Controlnumber + "</td></tr>");
                            }
                            else
                            {
                                if (listPaymentDetail.LastOrDefault().IVULotoID != 0)
                                {
                                    sb.Append("<tr><td style='text-align:right;'>Control#:&nbsp;</td><td style='text-align:left;'>" + lPayment.LastOrDefault().IuvlotoNumber + "</td></tr>");
                                }
                            }
                        }
                    }
                    }
                else
                {
                    // With no payment list, non-US receipts get "Control#: 0"; here CountryCode is
                    // not null-checked and a null throws into the catch.
                    if (merchantInfo.CountryCode.ToLower() != "usa" && merchantInfo.CountryCode.ToLower() != "us")
                    {
                        sb.Append("<tr><td style='text-align:right;'>Control#:&nbsp;0</td><td style='text-align:left;'></td></tr>");
                    }
                }
                if (!string.IsNullOrEmpty(merchantInfo.MerchantId))
                {
                    string lastFourDigit ="";
                    // The merchant id keeps only its last four characters behind seven X's; an id
                    // of three characters or fewer is appended whole after the X's.
                    if (merchantInfo.MerchantId.Length>3)
                    {
                        lastFourDigit = "  XXXXXXX" + (merchantInfo.MerchantId).Substring(merchantInfo.MerchantId.Length - 4);
                    }
                    else
                    {
                        lastFourDigit = "  XXXXXXX" + merchantInfo.MerchantId;
                    }

                    sb.Append("<tr><td style='text-align:right;'>Merchant ID:&nbsp;</td><td style='text-align:left;'>" +lastFourDigit + "</td></tr>");
                }
                // Terminal id is appended as stored, without encoding; a null prints nothing after
                // the label.
                sb.Append("<tr><td style='text-align: right;'>Terminal ID:&nbsp;</td><td style='text-align: left;'>" + merchantInfo.TerminalId + "</td></tr>");

                  if (listPaymentDetail != null)
				{
					// A short URL already stored on the last payment is reused, which avoids a
					// network call. Otherwise the link is the MobileReciptURL app setting plus the
					// Base64 receipt number, shortened through GetRebrandlyUrlAsync.
					if (!string.IsNullOrEmpty(listPaymentDetail.LastOrDefault().ReceiptShortedUrl))
                    {
						receiptUrl = listPaymentDetail.LastOrDefault().ReceiptShortedUrl;
					}
					else
                    {
						// A missing MobileReciptURL setting makes ToString throw. The Base64 text
						// can contain '+', '/' and '=', and it is appended without URL escaping.
						shortedreceiptUrl = ConfigurationManager.AppSettings["MobileReciptURL"].ToString() + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(receiptNumber));
						// Task.Run moves the async call off the caller's synchronization context,
						// so blocking on Wait does not deadlock on it. A failed call surfaces from
						// Wait as an AggregateException, and a null result throws on shortUrl;
						// both end in the catch.
						Task<Model.UrlRebrandly> getRbotask = Task.Run(async () => await Utility.GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl));
                        getRbotask.Wait();
                        receiptUrl = getRbotask.Result.shortUrl;
					}

                }
                else
                {

					// With no payment list there is no receipt number, so the link is built from
					// the invoice number encoded at the start instead.
					shortedreceiptUrl = ConfigurationManager.AppSettings["MobileReciptURL"].ToString() + encodedData;
					
					Task<Model.UrlRebrandly> getRbotask = Task.Run(async () => await Utility.GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl));
					getRbotask.Wait();
                    receiptUrl = getRbotask.Result.shortUrl;


				}

				sb.Append("</table></td></tr>");

                sb.Append("<tr><td align='center'><table style='width:100%; text-align:center;padding-bottom:0px;'>");
                sb.Append("<tr><td style='text-align: center;padding-left: 30px;padding-right:40px'></td></tr>");
                // Footer text configured for the merchant is inserted as raw HTML, as is the
                // header text.
                if (!string.IsNullOrEmpty(merchantInfo.RcCustomerFooterText))
                {
                    sb.Append("<tr><th style='padding:0;box-sizing:border-box;font-weight:normal;text-align:left'>" + merchantInfo.RcCustomerFooterText + "</th></tr>");

                }
                // Both branches write the same encoded link row and also close the footer table
                // and its cell, so that table is closed only when the online link is enabled.
                if (merchantInfo.IsOnlineReceiptUrlEnable)
                {
                    sb.Append("<tr><td style='width:100%; text-align:center;'colspan='2'>Online:</td></tr>");
                    if (!object.Equals(listPaymentDetail, null))
                    {
                        sb.Append("<tr><td style='width:100%; text-align:center;'colspan='2'><a href='" + System.Net.WebUtility.HtmlEncode(receiptUrl) + "'>" + System.Net.WebUtility.HtmlEncode(receiptUrl) + "</a></td></tr></table></td></tr>");
                    }
                    else
                    {
                        sb.Append("<tr><td style='width:100%; text-align: center;' colspan='2'><a href='" + System.Net.WebUtility.HtmlEncode(receiptUrl) + "'>" + System.Net.WebUtility.HtmlEncode(receiptUrl) + "</a></td></tr></table></td></tr>");
                    }
                }

                sb.Append("</tbody>");

                // QR payload: order number, tenderType parameter, receipt number and merchant id,
                // each percent-escaped and joined by %0A, an encoded newline. For "A 1", "cash",
                // "R7" and "M9" it becomes "A%201%0Acash%0AR7%0AM9".
                hyperlink = Uri.EscapeDataString(orderNumber);
                hyperlink = hyperlink + "%0A" + Uri.EscapeDataString(tenderType ?? string.Empty);
                hyperlink = hyperlink + "%0A" + Uri.EscapeDataString(receiptNumber ?? string.Empty);
                hyperlink = hyperlink + "%0A" + Uri.EscapeDataString(merchantInfo.MerchantId ?? string.Empty);
                // "&amp;" is the HTML form of the ampersand inside the img attribute; mail clients
                // decode it back to "&" before requesting the image.
                var QrUrl = "https://api.qrserver.com/v1/create-qr-code/?data=" + hyperlink + "&amp;size=50x50";

                sb.Append("<tfoot>");
                sb.Append("<tr><td style='text-align: center;width:100%; padding-top:20px;'>");

                if (merchantInfo.IsQrCodeEnable)
                {
                    sb.Append("<img src=\"" + QrUrl + "\" alt='qr code' width='100' style='max-width:100%;'></td></tr>");
                }

                // Receipt number and order number are centred under the QR code; both are empty
                // strings when no payment or invoice number exists.
                sb.Append("<tr><td style='width:10%;margin-bottom: 2px;text-align: center;'><span> &nbsp;" + System.Net.WebUtility.HtmlEncode(receiptNumber) + "</span></td></tr>");

                sb.Append("<tr><td style='width:10%;margin-bottom: 5px;text-align: center;'><span>Order#: &nbsp;" + System.Net.WebUtility.HtmlEncode(orderNumber) + "</span>");

                // A signature image is shown only for a stored image path when the last payment's
                // tender type is EMV; trxtenderType is empty without payments, so nothing matches
                // then.
                if (!string.IsNullOrEmpty(invoiceDetail.ImagePath))
                {
                    if (trxtenderType.ToLower().Equals("emv"))
                    {
                        sb.Append("<tr><td style='text-align: center;width:100%;hight:50%; padding-top:10px;'>");
                        sb.Append("<img src='" + System.Net.WebUtility.HtmlEncode(invoiceDetail.ImagePath) + "' alt='signautre image' width='100' style='max-width:100%;'></td></tr>");
                    }
                }

                // Customer details require the merchant flag and a non-null customerinfo; a null
                // customerinfo throws here. Each of name, address, phone and email appears only
                // when non-empty.
                if (merchantInfo.IsCustomerInformationEnable)
                {
                    string customerName = "";
                    // First and last names are joined with no separator, so first "A" and last "B"
                    // print as "AB".
                    customerName = customerinfo.FirstName + customerinfo.LastName;

                    if (!string.IsNullOrEmpty(customerinfo.FirstName))
                    {

                        sb.Append("<tr><td><table style='width:100%;'><tr><td style='width:60%;'><div class='receipt-date' style='margin-bottom:5px;'><span><strong>Customer Info</strong></span></div></td></tr>");
                        sb.Append("<tr><td style='width:30%;margin-bottom:0px;'><div class='receipt-date' style='margin-bottom:5px;'><span>Name:</span></div></td></tr>");
                        sb.Append("<tr><td style='width:30%;margin-bottom:0px;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + System.Net.WebUtility.HtmlEncode(customerName) + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                    }
                    if (!string.IsNullOrEmpty(customerinfo.Address))
                    {
                        sb.Append("<tr><td style='width:30%;margin-bottom:0px;'><div class='receipt-date' style='margin-bottom:5px;'><span>Address:</span></div></td></tr>");
                        sb.Append("<tr><td style='width:30%;margin-bottom:0px;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + System.Net.WebUtility.HtmlEncode(customerinfo.Address) + "</span></div></td><td style='text-align:right'><span></span></td></tr>");

                    }
                    if (!string.IsNullOrEmpty(customerinfo.MobileNumber))
                    {
                        sb.Append("<tr><td style='width:30%;margin-bottom:0px;'><div class='receipt-date' style='margin-bottom:5px;'><span>Phone:</span></div></td><td style='text-align:right'><span></span></td></tr>");
                        sb.Append("<tr><td style='width:30%;margin-bottom:0px;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + System.Net.WebUtility.HtmlEncode(customerinfo.MobileNumber) + "</span></div></td><td style='text-align:right'><span></span></td></tr>");
                    }
                    if (!string.IsNullOrEmpty(customerinfo.EmailId))
                    {
                        sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>Email:</span></div></td><td style='text-align:right'><span></span></td></tr>");
                        // The customer table is closed only inside the email branch, so it is left
                        // open when the email is empty.
                        sb.Append("<tr><td style='width:30%;'><div class='receipt-date' style='margin-bottom:5px;'><span>" + System.Net.WebUtility.HtmlEncode(customerinfo.EmailId) + "</span></div></td><td style='text-align:right'><span></span></td></tr> </table></td></tr>");

                    }
                }


                // Closing tags for the footer, outer table and document; if an exception happens
                // earlier these are never appended.
                sb.Append("</tfoot>");
                sb.Append("</table>");

                sb.Append("</body>");
                sb.Append("</html>");

            }
            catch (Exception error)
            {
                // Any exception inside the try is logged and swallowed, so callers cannot tell a
                // failed build from a complete receipt by return value alone.
                Utility.ErrorLogging.LogError(error);
            }

            // Returns the builder's content: the full receipt, or whatever was appended before an
            // exception.
            return sb.ToString();

        }
    }
}
