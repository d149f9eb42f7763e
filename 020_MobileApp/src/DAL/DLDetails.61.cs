/*
 * Builds the HTML body of a paid-invoice email by loading a template file named in appSettings and
 * replacing its bracketed placeholders, such as [Amount] or [Item], with merchant, customer,
 * line-item, discount, tax and payment values. A single `content` string carries the whole result,
 * and each step replaces one placeholder with either a built HTML table row or an empty string.
 * String.Replace swaps every occurrence of a token, so once a placeholder has been filled or
 * blanked, a later Replace on the same token changes nothing. The order of the steps therefore
 * decides which value ends up in the output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using MobileApp.Model;
using System.Data.SqlClient;
using DigitalGiftCard;
using System.IO;
using System.Configuration;
using log4net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using ElvaDor.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Payment Mailer

        /// <summary>
        /// Returns the filled template as a string and sends nothing itself. Branding, icon and
        /// footer text depend on merchantInfo.CountryCode, while the labels and title depend on
        /// invoiceDetail.IsSpanishLanguage. Of the optional arguments, the method reads
        /// listPaymentDetail for the paid date, mobileOrderDiscount and cashDiscount for the
        /// cash-discount row, and SignUpDiscount, SignupDollarOrPercentage and OptinValues for the
        /// sign-up row.
        /// </summary>
        private string InvoicePaidCopy(InvoiceDetails invoiceDetail, List<Items> itemlist, MerchantInfo merchantInfo, TransactionResponseModel transactionResponseModel = null, List<PaymentDetail> listPaymentDetail = null, MobileOrderDiscount mobileOrderDiscount = null, decimal cashDiscount = 0, decimal SignUpDiscount = 0, bool SignupDollarOrPercentage = false, decimal? OptinValues = 0)
        {
            // The template path and the two country-specific icon URLs are read from appSettings
            // on every call. The icon chosen by country code is inserted at [MerchantIconImage].
            string htmlPathpaid = ConfigurationManager.AppSettings["MailerpagePaidPath"];
            string LogoImagepath = (ConfigurationManager.AppSettings["BucketLogoImage"]);
            string TapLogoImage = (ConfigurationManager.AppSettings["TapLogoImage"]);
            string QuadelioIconImage = ConfigurationManager.AppSettings["QuadeLioIconImage"];
            string DratetraIconImage = ConfigurationManager.AppSettings["DratetraIconImage"];

            // The whole template is read into memory at once. Every later step rewrites this one
            // string instead of streaming output.
            var sr = new StreamReader(htmlPathpaid);
            var content = sr.ReadToEnd();

            string rowItems = "";
            string rowAdditionalReceipt = "";
            string rowmobiledata = "";
            string rowAdditional = "";
            string rowbillingto = "";
            string lblinvoicedata = string.Empty;
            string lblpayinvoice = string.Empty;
            string lblbilling = string.Empty;
            string lblAdditionalRecipients = string.Empty;
            string lblsubtotal = string.Empty;
            string lbltotal = string.Empty;
            string Cashrows = "";
            string Signuprows = "";
            string TipRows = "";
            string Discountrows = "";
            string strMonthName = "";
            string Taxrow = "";
            // The two footer prefixes differ only by a trailing space. The US branch uses the
            // spaced form, and every other country uses the unspaced one.
            const string BreakLine = @"@ ";
            const string BreakLineBt = @"@";
            // The reader is closed only after the template has been read. From here on, the work
            // happens on the in-memory copy.
            sr.Close();

            // MerchantInformation
            content = content.Replace("[MerchantName]", HttpUtility.HtmlEncode(Convert.ToString(merchantInfo.MerchantName)));
            // These labels are chosen once by language, and only lblinvoicedata and lblbilling are
            // placed into the template below.
            if (invoiceDetail.IsSpanishLanguage)
            {
                lblinvoicedata = "Factura #";
                lblpayinvoice = "Factura de pago";
                lblbilling = "Cobrar a";
                lblAdditionalRecipients = "Destinatarias adicionales";
                lblsubtotal = "Sub Total";
                lbltotal = "Total";
            }
            else
            {
                lblinvoicedata = "Invoice #";
                lblpayinvoice = "Pay Invoice";
                lblbilling = "Bill To";
                lblAdditionalRecipients = "Destinatarias adicionales";
                lblsubtotal = "Sub Total";
                lbltotal = "Total";
            }

            // paidAmount is formatted to two decimals for both [Amount] and [TotalPaid]. For
            // example, 45.5 renders as "45.50".
            var paidAmount = invoiceDetail.PaidAmount;

            content = content.Replace("[Amount]", Convert.ToString(string.Format("{0:0.00}", paidAmount)));
            // The "Paid On" date comes from the last payment entry in list order, not from the
            // invoice. Example: entries created on March 2 and March 9, in that order, render as
            // "Paid&nbsp;On March 09, 2024" for the second one.
            content = content.Replace("[Date]", ("Paid&nbsp;On " + string.Format("{0:MMMM dd, yyyy}", Convert.ToDateTime(listPaymentDetail.LastOrDefault().CreatedDate))));
            // The Bill To heading is a ready-made table row. The template must hold [BillTo] where
            // that row belongs.
            rowbillingto = rowbillingto + "<tr><td width = '' style = 'text-align: left;font-size: 14px;line-height: 22px;color: #000;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600;padding: 24px 0 0px' class='h3 left ' align='left'>" + lblbilling + "</td></tr>";
            content = content.Replace("[BillTo]", rowbillingto);

            content = content.Replace("[InvoiceTitle]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.InvoiceTitle)));
            // A literal "null" string in any letter case counts as missing, the same as a real
            // null. Both cases blank the placeholder instead of printing the word.
            if (invoiceDetail.CompanyName != null && invoiceDetail.CompanyName.ToLower() != "null")
            {
                content = content.Replace("[CompanyName]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CompanyName)));
            }
            else
            {
                content = content.Replace("[CompanyName]", "");
            }

            content = content.Replace("[InvoiceNumber]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.InvoiceNumber)));
            content = content.Replace("[BillDate]", string.Format("{0:MMMM dd, yyyy}", Convert.ToDateTime(invoiceDetail.DueDate)));
            // Both names must be non-null for the customer name to appear. First and last name are
            // joined by one space, so "Ana" and "Ruiz" become "Ana Ruiz". If either is null, the
            // placeholder is emptied.
            if (invoiceDetail.CustomerFirstName != null && invoiceDetail.CustomerLastName != null)
            {
                content = content.Replace("[CumtomerName]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerFirstName + ' ' + invoiceDetail.CustomerLastName)));
            }
            else
            {
                content = content.Replace("[CumtomerName]", "");
            }
            if (invoiceDetail.CustomerEmailId != null && invoiceDetail.CustomerEmailId.ToLower() != "null")
            {
                content = content.Replace("[CustomerEmail]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerEmailId)));
            }
            else
            {
                content = content.Replace("[CustomerEmail]", "");
            }
            if (invoiceDetail.CustomerMobileNumber != null && invoiceDetail.CustomerMobileNumber.ToLower() != "null")
            {
                content = content.Replace("[CustomerMobileNumber]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerMobileNumber)));
            }
            else
            {
                content = content.Replace("[CustomerMobileNumber]", "");
            }
            if (invoiceDetail.CustomerEmailId != null && invoiceDetail.CustomerEmailId.ToLower() != "null")
            {
                content = content.Replace("[CustomerEmailLink]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerEmailId)));
            }
            else
            {
                content = content.Replace("[CustomerEmailLink]", "");
            }
            if (invoiceDetail.CustomerEmailId != null && invoiceDetail.CustomerEmailId.ToLower() != "null")
            {
                content = content.Replace("[CustomerEmail]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerEmailId)));
            }
            else
            {
                content = content.Replace("[CustomerEmail]", "");
            }
            content = content.Replace("[InvoiceMessage]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.InvoiceMessage)));
            if (invoiceDetail.CustomerMobileNumber != null && invoiceDetail.CustomerMobileNumber.ToLower() != "null")
            {
                content = content.Replace("[CustomerMobileNumber]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerMobileNumber)));
            }
            else
            {
                content = content.Replace("[CustomerMobileNumber]", "");
            }

            if (invoiceDetail.IsSpanishLanguage)
            {
                content = content.Replace("[InvoiceData]", lblinvoicedata);
                content = content.Replace("[InvoiceNumber]", HttpUtility.HtmlEncode(invoiceDetail.InvoiceNumber));
            }
            else
            {
                content = content.Replace("[InvoiceData]", lblinvoicedata);
                content = content.Replace("[InvoiceNumber]", HttpUtility.HtmlEncode(invoiceDetail.InvoiceNumber));
            }
            // [BilingToAmount] receives TotalAmount through Convert.ToString with no format
            // string. It therefore keeps whatever digits the value's own ToString gives, unlike
            // the two-decimal fields.
            content = content.Replace("[BilingToAmount]", Convert.ToString(invoiceDetail.TotalAmount));



            // The tip row appears only when tipping is allowed and the tip is above zero. For
            // example, a tip of 3 renders as "$3.00" in bold.
            if (invoiceDetail.AllowTip == true && invoiceDetail.TipAmount > 0)
            {
                TipRows = "<tr><td width = '450' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'> Tip Amount </b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>$" + Convert.ToString(string.Format("{0:0.00}", invoiceDetail.TipAmount)) + "</b></td></tr>";
                content = content.Replace("[TipAmount]", TipRows);
            }
            else
            {
                content = content.Replace("[TipAmount]", "");
            }

            content = content.Replace("[TotalPaid]", Convert.ToString(string.Format("{0:0.00}", paidAmount)));
            content = content.Replace("[MerchantAddress]", HttpUtility.HtmlEncode(Convert.ToString(merchantInfo.Address)));
            content = content.Replace("[Merchantmail]", HttpUtility.HtmlEncode(Convert.ToString(merchantInfo.EmailId)));
            content = content.Replace("[MerchantMobileNumber]", HttpUtility.HtmlEncode(Convert.ToString(merchantInfo.PhoneNumber)));
            // CountryCode is lowercased before comparing, so "USA", "usa" and "US" all take this
            // branch. A null CountryCode would throw here and in the later country checks.
            if (merchantInfo.CountryCode.ToLower() == "usa" || merchantInfo.CountryCode.ToLower() == "us")
            {
                // The footer line is the prefix followed by the year of the issue date. Example:
                // an issue date in 2023 yields "@ 2023 QuadeLio". IssueDate is turned into a string
                // and parsed back, so it relies on the current culture reading its own date
                // format.
                strMonthName = BreakLine + DateTime.Parse(invoiceDetail.IssueDate.ToString()).Year.ToString() + " " + "QuadeLio";
                content = content.Replace("[MerchantAddressButton]", strMonthName);
            }
            else
            {
                // For a non-US merchant, the footer omits the space after the prefix. An issue
                // date in 2023 yields "@2023" followed by a space and the brand word.
                strMonthName = BreakLineBt + DateTime.Parse(invoiceDetail.IssueDate.ToString()).Year.ToString() + " " + "Belviria";
                content = content.Replace("[MerchantAddressButton]", strMonthName);
            }


            // The merchant icon is picked by the same US test as the footer. That test is a
            // case-insensitive match on "usa" or "us".
            if (merchantInfo.CountryCode.ToLower() == "usa" || merchantInfo.CountryCode.ToLower() == "us")
            {
                content = content.Replace("[MerchantIconImage]", Convert.ToString(QuadelioIconImage));
            }
            else
            {
                content = content.Replace("[MerchantIconImage]", Convert.ToString(DratetraIconImage));
            }
            // An empty or null logo path blanks [MerchantLogo]. Otherwise the stored path is
            // inserted as-is, without HTML encoding.
            if (!string.IsNullOrEmpty(merchantInfo.LogoImagePath))
            {
                if (merchantInfo.CountryCode.ToLower() == "usa" || merchantInfo.CountryCode.ToLower() == "us")
                {
                    content = content.Replace("[MerchantLogo]", Convert.ToString(merchantInfo.LogoImagePath));
                    // For US merchants, this swaps one color value for another across the entire
                    // template. Both logo branches do the swap, so it happens whether or not a
                    // logo exists.
                    content = content.Replace("#f6a628", "#50be4d");
                }
                else
                {
                    content = content.Replace("[MerchantLogo]", Convert.ToString(merchantInfo.LogoImagePath));
                }
            }
            else
            {
                if (merchantInfo.CountryCode.ToLower() == "usa" || merchantInfo.CountryCode.ToLower() == "us")
                {
                    content = content.Replace("[MerchantLogo]", "");
                    content = content.Replace("#f6a628", "#50be4d");
                }
                else
                {
                    content = content.Replace("[MerchantLogo]", "");
                }

            }
            // Invoice Title
            if (invoiceDetail.IsSpanishLanguage)
            {
                // Only the title wording follows the language flag here. Non-breaking spaces keep
                // the two words on one line.
                content = content.Replace("[InvoiceType]", "Factura&nbsp;Pagada");
            }
            else
            {
                content = content.Replace("[InvoiceType]", "Invoice&nbsp;Paid");
            }

            if (!string.IsNullOrEmpty(invoiceDetail.AdditionalRecipients))
            {
                rowAdditional = "<tr><td align = 'left'><table width = '100%' style = 'text-align:left' cellpadding = '0' cellspacing = '0'><tbody><tr><td width = '100%' style = 'text-align: left; font-size: 14px; line-height: 22px; color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600;padding: 24px 0 0px' class='h3 left' align='left'><b>Additional Recipients</b></td></tr></tbody></table></td></tr>";
                content = content.Replace("[AdditionalReceipt]", rowAdditional);
                var AdditionalItems = invoiceDetail.AdditionalRecipients.Split(',');
                var receipt = "";
                var mobile = "";
                for (var i = 0; i < AdditionalItems.Length; i++)
                {
                    var CheckItem = AdditionalItems[i].Contains('@');
                    if (CheckItem)
                    {
                        receipt = receipt + HttpUtility.HtmlEncode(AdditionalItems[i]) + Environment.NewLine + "<br/>";
                    }
                    else
                    {
                        mobile = mobile + HttpUtility.HtmlEncode(AdditionalItems[i]) + Environment.NewLine + "<br/>";
                    }
                }
                rowAdditionalReceipt = rowAdditionalReceipt + "<tr><td width = '' style = 'text-align: left;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal' class='p left ' align='left'><a href = 'mailto:[" + rowAdditionalReceipt + "]' id='p-2' style='text-decoration: none;color: #2996cc'>" + receipt + "</a></td></tr>";
                // The email block is written into the template whether or not any entry contained
                // '@'. An input of only phone numbers still yields an empty link row.
                content = content.Replace("[AdditionalReceiptData]", rowAdditionalReceipt);

                if (mobile != null)
                {
                    rowmobiledata = rowmobiledata + "<tr><td width = '' style = 'text-align: left;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal' class='p left ' align='left'>" + mobile + "</td></tr>";
                    content = content.Replace("[AdditionalMobileData]", rowmobiledata);
                }
                else
                {
                    content = content.Replace("[AdditionalMobileData]", "");
                }
            }
            else
            {
                // With no additional recipients, all three recipient placeholders are blanked.
                // This stops the raw tokens from showing in the email.
                content = content.Replace("[AdditionalReceipt]", "");
                content = content.Replace("[AdditionalReceiptData]", "");
                content = content.Replace("[AdditionalMobileData]", "");
            }
            //itemname,quantity,price 
            foreach (var item in itemlist)
            {
                // Only the first line of ItemName is displayed, so "Burger\nNo onions" shows as
                // "Burger".
                var listValue = item.ItemName.Split('\n');
                var itemName = HttpUtility.HtmlEncode(listValue.FirstOrDefault());
               
                // modifierCost is the sum of each modifier's price times its quantity for one unit
                // of the item. The sum is computed in double and is zero when Modifiers is null.
                var modifierCost = 0.0;
                if (!object.Equals(item.Modifiers, null))
                {
                    foreach (var _val in item.Modifiers)
                        modifierCost += Convert.ToDouble(_val.Price * Convert.ToDecimal(_val.Quantity));
                }
                // item.Amount is treated as the per-unit price including modifiers, so modifiers
                // are subtracted before multiplying by quantity. Example: Amount 12.50 with one
                // modifier at 1.25 × 2 gives 2.50 off, so 10.00 per unit. A quantity of 3 then
                // shows "$30.00" on the item row.
                var amountwithoutMod = Convert.ToDouble(item.Amount) - modifierCost;
                double? totalwithoutMod = amountwithoutMod * item.Quantity;

                // Items whose name is empty get a generic "Item" label. The row still shows the
                // quantity and the modifier-free total.
                if (!string.IsNullOrEmpty(item.ItemName))
                {
                    rowItems = rowItems + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>" + item.Quantity.ToString() + " " + itemName + "</b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>$" + string.Format("{0:0.00}", totalwithoutMod) + "</b></td></tr>";
                }
                else
                {
                    rowItems = rowItems + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>" + item.Quantity.ToString() + " Item </b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>$" + string.Format("{0:0.00}", totalwithoutMod) + "</b></td></tr>";
                }


                if (!object.Equals(item.Modifiers, null))
                {
                    foreach (var modifier in item.Modifiers)
                    {
                        // Each modifier gets its own row priced as price × modifier quantity ×
                        // item quantity. With the numbers above, that is 1.25 × 2 × 3 = 7.50. This
                        // row shows no dollar sign, unlike the item row.
                        rowItems = rowItems + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color:#FA8072;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style = 'padding-right: 20px ><b style='color: #FA8072;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>" + modifier.Quantity.ToString() + " " + HttpUtility.HtmlEncode(Convert.ToString(modifier.Modifier)) + "</b></ div ></ td ><td width='70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p align=right valign='top'>" + string.Format("{0:0.00}", (modifier.Price * Convert.ToDecimal(modifier.Quantity)) * (decimal?)item.Quantity) + "</td></tr>";
                    }
                }

                if (!object.Equals(item.ItemDiscounts, null))
                {
                    foreach (var itemDiscount in item.ItemDiscounts)
                    {
                        // Only discounts with IsCheck set produce a row. The Price column is
                        // printed as a positive dollar amount with no minus sign.
                        if (itemDiscount.IsCheck)
                        {
                            if (itemDiscount.DollarOrPercent)
                            {
                                if (!object.Equals(itemDiscount.Amount, null))
                                {
                                    rowItems = rowItems + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + HttpUtility.HtmlEncode(Convert.ToString(itemDiscount.Discount)) + "</div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'>$" + string.Format("{0:0.00}", itemDiscount.Price) + "</td></tr>";
                                }
                                else
                                {
                                    rowItems = rowItems + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + HttpUtility.HtmlEncode(Convert.ToString(itemDiscount.Discount)) + " (" + itemDiscount.Amount + ")</div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'>$" + string.Format("{0:0.00}", itemDiscount.Price) + "</td></tr>";
                                }
                            }
                            else
                            {
                                // In the percentage form, the label adds the amount with a percent
                                // sign. For example, Discount "Promo" with Amount 10 and Price 1.5
                                // renders "Promo (10 %)" and "$1.50".
                                if (!object.Equals(itemDiscount.Amount, null))
                                {
                                    rowItems = rowItems + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + HttpUtility.HtmlEncode(Convert.ToString(itemDiscount.Discount)) + " (" + itemDiscount.Amount + " %)</div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'>$" + string.Format("{0:0.00}", itemDiscount.Price) + "</td></tr>";
                                }
                                else
                                {
                                    rowItems = rowItems + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + HttpUtility.HtmlEncode(Convert.ToString(itemDiscount.Discount)) + "</div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'>$" + string.Format("{0:0.00}", itemDiscount.Price) + "</td></tr>";
                                }
                            }
                        }
                    }
                }
            }
            // All item, modifier and discount rows are gathered into rowItems. They are inserted
            // in a single Replace, so [Item] is expected once in the template.
            content = content.Replace("[Item]", rowItems);

            // The order discount row appears only when Discount is neither null nor zero. It is
            // printed as a positive two-decimal amount.
            if (invoiceDetail.Discount != 0 && invoiceDetail.Discount != null)
            {
                Discountrows = "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'> Order Discount </b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>$" + Convert.ToString(string.Format("{0:0.00}", invoiceDetail.Discount)) + "</b></td></tr>";
                content = content.Replace("[Discount]", Discountrows);
            }
            else
            {
                content = content.Replace("[Discount]", "");
            }
            // Subtotal and total tax come straight from the invoice as two-decimal strings. They
            // are not recomputed from the item rows.
            content = content.Replace("[SubTotal]", Convert.ToString(string.Format("{0:0.00}", invoiceDetail.SubTotalAmount)));
            content = content.Replace("[TotalTax]", Convert.ToString(string.Format("{0:0.00}", invoiceDetail.TaxAmount)));

            // The cash-discount row needs three things: PaymentMode equal to "ach" in any letter
            // case, cashDiscount not equal to -1, and a non-null mobileOrderDiscount. PaymentMode
            // must not be null.
            if (invoiceDetail.PaymentMode.ToLower() == "ach")
            {
                if (cashDiscount != -1)
                {
                    if (mobileOrderDiscount != null)
                    {
                        // The displayed percentage and amount both come from mobileOrderDiscount,
                        // and cashDiscount is only tested against -1. Example: amount 3 and Price
                        // 1.2 render "(3%)Cash Discount" and "-$1.20".
                        Cashrows = "<tr style='vertical - align: top'><td width = '450' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>(" + mobileOrderDiscount.amount + "%)Cash Discount</b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>-$" + Convert.ToString(string.Format("{0:0.00}", mobileOrderDiscount.Price)) + "</b></td></tr>";
                        content = content.Replace("[CashDiscount]", Cashrows);
                    }
                    else
                    {
                        content = content.Replace("[CashDiscount]", "");
                    }
                }
                else
                {
                    content = content.Replace("[CashDiscount]", "");
                }
            }
            else
            {
                content = content.Replace("[CashDiscount]", "");
            }
            // The sign-up row needs the invoice to be opted into the reward program and
            // SignUpDiscount to be above zero. Otherwise the placeholder is blanked.
            if(invoiceDetail.IsOptinRewardProgram == true)
            {
                if (SignUpDiscount > 0)
                {
                    // When SignupDollarOrPercentage is true, OptinValues is labelled as dollars,
                    // as in "($5)SignUp Discount". When it is false, it is labelled as a percent,
                    // as in "(10%)SignUp Discount". A null OptinValues concatenates as empty text.
                    if (SignupDollarOrPercentage)
                    {
                        Signuprows = "<tr style='vertical - align: top'><td width = '450' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>($" + OptinValues + ")SignUp Discount</b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>-$" + Convert.ToString(string.Format("{0:0.00}", SignUpDiscount)) + "</b></td></tr>";
                        content = content.Replace("[SignUpDiscount]", Signuprows);
                    }
                    else
                    {
                        Signuprows = "<tr style='vertical - align: top'><td width = '450' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>(" + OptinValues + "%)SignUp Discount</b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>-$" + Convert.ToString(string.Format("{0:0.00}", SignUpDiscount)) + "</b></td></tr>";
                        content = content.Replace("[SignUpDiscount]", Signuprows);
                    }

                }
                else
                {
                    content = content.Replace("[SignUpDiscount]", "");
                }
            }
            else
            {
                content = content.Replace("[SignUpDiscount]", "");
            }
           
            // Checked taxes from all items are merged by name, ignoring surrounding spaces and
            // letter case. Example: "State Tax" 0.80 on one item and "state tax " 0.40 on another
            // become one "State Tax" entry of 1.20, named after the first one seen.
            List<ItemTax> taxitems = new List<ItemTax>();
            if (!object.Equals(itemlist, null))
            {
                foreach (Items itms in itemlist)
                {
                    if (itms.ItemTax != null)
                    {
                        foreach (ItemTax tax in itms.ItemTax)
                        {
                            if (tax.IsCheck == true)
                            {
                                // TaxName must be non-null on every checked tax, or the Trim call
                                // throws.
                                ItemTax taxitem = taxitems.Where(x => x.TaxName.Trim().ToLower() == tax.TaxName.Trim().ToLower()).FirstOrDefault();
                                if (taxitem != null)
                                {
                                    taxitem.TaxValue = taxitem.TaxValue + tax.TaxValue;
                                }
                                else
                                {
                                    // The list stores the caller's own ItemTax object, not a copy.
                                    // Later additions at the TaxValue update change that object in
                                    // the passed-in item data.
                                    taxitems.Add(tax);
                                }
                            }
                        }
                    }
                }
            }

            // Taxes are listed only when the invoice source is not "ixdara", compared
            // case-insensitively. CreateInvoiceFrom must not be null here.
            if (merchantInfo.CountryCode.ToLower() != "usa" || merchantInfo.CountryCode.ToLower() != "us")
            {
                if (invoiceDetail.CreateInvoiceFrom.ToLower() != "ixdara")
                {
                    // The merged taxes are reordered so that state tax comes first, reduced state
                    // tax second and municipal tax after them. Names are matched by lowercase
                    // prefix, and any other taxes keep their relative order.
                    ItemTax taxstateitem = taxitems.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                    if (taxstateitem != null) { taxitems.Remove(taxstateitem); taxitems.Insert(0, taxstateitem); }

                    ItemTax taxreducedstateitem = taxitems.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                    if (taxreducedstateitem != null) { taxitems.Remove(taxreducedstateitem); taxitems.Insert(1, taxreducedstateitem); }

                    ItemTax taxmunitem = taxitems.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                    // Municipal tax goes to index 1 when only one other tax remains, otherwise to
                    // index 2. Example: [Municipal Tax, State Tax] becomes [State Tax, Municipal
                    // Tax] after the state move. Removing the municipal entry leaves one item, so
                    // it is reinserted at index 1 and the order stays State, Municipal.
                    if (taxmunitem != null) { taxitems.Remove(taxmunitem); int position = 0; if (taxitems.Count == 1) { position = 1; } else { position = 2; } taxitems.Insert(position, taxmunitem); }

                    foreach (ItemTax tax in taxitems)
                    {
                        // Each merged tax becomes one row with its HTML-encoded name and its
                        // summed value to two decimals. The rows are joined into Taxrow.
                        Taxrow = Taxrow + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + HttpUtility.HtmlEncode(tax.TaxName) + "</div></td><td width='70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p align=right valign='top'>$" + string.Format("{0:0.00}", tax.TaxValue) + "</td></tr>";
                    }
                }

            }
            // [BilingAmount] gets PaidAmount unformatted, while [Amount] and [TotalPaid] show the
            // same value with two decimals.
            content = content.Replace("[BilingAmount]", Convert.ToString(invoiceDetail.PaidAmount));
            // [tr] receives the tax rows, or an empty string when no checked taxes exist or the
            // invoice source is "ixdara".
            content = content.Replace("[tr]", Taxrow);
            return content.ToString();
        }
        #endregion
    }
}
