/*
 * Fills an HTML invoice email template for one invoice and returns the finished markup as a
 * string. InvoiceCopy reads the template from the file named by the MailerpagePath setting. It
 * then swaps bracketed placeholders such as [InvoiceTitle], [Item] and [tr] for encoded invoice,
 * customer and merchant values, and for table rows it builds from items, modifiers, discounts,
 * taxes and attachments. string.Replace removes every copy of a placeholder in one call, so where
 * several steps target the same placeholder, the order of the steps decides which text wins.
 * Recurring-schedule wording comes from CheckInvoiceRecuringData for invoices with a parent
 * number, and otherwise from a RecurringSchedule row looked up by invoice id in a new
 * MobileApp_Entities context.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using MobileApp.Model;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns the template text with its placeholders filled; nothing is sent or stored here.
        /// orderDiscounts and invoiceDetailAttachments are null when a caller omits them, and the
        /// null case of each is handled below. InvoiceType is compared only with "Invoice Canceled"
        /// and "Reminder". AppName only steers the icon choice, and ReminderMessageData is only
        /// tested for being empty. invoiceDetail, merchantInfo, merchantInfo.CountryCode and
        /// invoiceDetail.PaymentStatus are dereferenced without null checks.
        /// </summary>
        private string InvoiceCopy(InvoiceDetails invoiceDetail, List<Items> items, MerchantInfo merchantInfo, [Optional] List<OrderDiscount> orderDiscounts, [Optional] List<InvoiceDetailAttachments> invoiceDetailAttachments, string InvoiceUrl, string InvoiceAttachUrl, string logoImagePath, string InvoiceType, string AppName = "", string ReminderMessageData = "")
        {
            using (var connection = new MobileApp_Entities())
            {
                // Each value comes from the application settings, and a missing key yields null. A
                // null template path makes the StreamReader constructor below throw before any
                // placeholder is touched.
                string path = System.Configuration.ConfigurationManager.AppSettings["MailerpagePath"];
                string DefaultImagepath = System.Configuration.ConfigurationManager.AppSettings["BucketLogoImage"];
                string DefaultChagreImagepath = System.Configuration.ConfigurationManager.AppSettings["TapLogoImage"];
                // merchantIconImagePath and belviriaIconImagePath are the only two values that
                // [MerchantIconImage] can receive further down.
                string merchantIconImagePath = System.Configuration.ConfigurationManager.AppSettings["QuadeLioIconImage"];
                string belviriaIconImagePath = System.Configuration.ConfigurationManager.AppSettings["BanketchIconImage"];

                // The whole template is read into readFile, and every later step rewrites that one
                // string. The reader is closed once the text is in memory.
                StreamReader reader = new StreamReader(path);
                string readFile = reader.ReadToEnd();

                // dstr is a scratch builder shared by the overdue date line, the Bill To heading
                // and the item rows, so it is cleared between those uses. tr collects the per-tax
                // rows and the Total Tax row that end up in [tr].
                string tr = string.Empty;
                StringBuilder dstr = new StringBuilder();
                StringBuilder istr = new StringBuilder();
                StringBuilder iistr = new StringBuilder();
                string emailId = string.Empty;
                string mobile = string.Empty;
                StringBuilder toEmail = new StringBuilder();
                StringBuilder toMobileNo = new StringBuilder();
                string address = string.Empty;
                string[] splitData;
                string invoiceTtP = string.Empty;

                var billto = string.Empty;
                var invMsg = string.Empty;
                var invData = string.Empty;
                var invoicedTo = string.Empty;

                reader.Close();

                // The merchant name is HTML-encoded, so a name containing < or & shows up as text
                // rather than as markup.
                readFile = readFile.Replace("[MerchantName]", WebUtility.HtmlEncode(Convert.ToString(merchantInfo.MerchantName)));

                // These are the language-dependent labels. invData fills [InvoiceData], invMsg
                // becomes the pay button caption, billto heads the Bill To section and invoicedTo
                // heads the additional-recipients section. Only IsSpanishLanguage true picks the
                // Spanish set.
                if (invoiceDetail.IsSpanishLanguage)
                {
                    invData = "Factura #";
                    invMsg = "Factura de pago";
                    billto = "Cobrar a";
                    invoicedTo = "Destinatarias adicionales";
                }
                else
                {
                    invData = "Invoice #";
                    invMsg = "Pay Invoice";
                    billto = "Bill To";
                    invoicedTo = "Additional Receipt";
                }
                #region Read Email Fromat

                // For a canceled invoice, the amount and its dollar sign are wrapped in <s> so
                // they render struck through. For example, TotalAmount 12.5 turns "$[Amount]" into
                // "<s> $12.50</s>". Other invoice types replace only [Amount] with the two-decimal
                // value, so the template's own text before it stays.
                if(InvoiceType == "Invoice Canceled")
                {
                    var strikeShow = "<s> $" + Convert.ToString(string.Format("{0:0.00}", invoiceDetail.TotalAmount)) + "</s>";
                    readFile = readFile.Replace("$[Amount]", strikeShow);
                }
                else
                {
                    readFile = readFile.Replace("[Amount]", Convert.ToString(string.Format("{0:0.00}", invoiceDetail.TotalAmount)));
                }

                // PaymentStatus is lower-cased, so it must be non-null. "due" in any letter case
                // replaces [Date] with the still-empty dstr, so no date line appears. Every other
                // status gets a red "Overdue Since" row showing DueDate as full month name,
                // two-digit day and four-digit year.
                if (invoiceDetail.PaymentStatus.ToLower() == "due")
                {
                    readFile = readFile.Replace("[Date]", dstr.ToString());
                }
                else
                {
                    dstr.Append("<tr><td width = ''" + "style = 'color:#e52817;font-size: 16px;line-height: 24px;text-align: center;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;padding: 8px 0 0px' class='p center'" + "align='center'>Overdue Since " + string.Format("{0:MMMM dd, yyyy}", Convert.ToDateTime(invoiceDetail.DueDate)) + "</td></tr>");
                    readFile = readFile.Replace("[Date]", dstr.ToString());
                }
                // Clearing here keeps the overdue row out of the Bill To markup built next.
                dstr.Clear();

                // The Bill To heading is one bold, left-aligned row that holds the language label
                // chosen above.
                dstr.Append("<tr><td width = '' style = 'text-align: left;font-size: 14px;line-height: 22px;color: #000;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600;padding: 24px 0 0px' class='h3 left '" + " align='left'>" + billto + "</td></tr>");
                readFile = readFile.Replace("[BillTo]", dstr.ToString());
                // Cleared again so the item rows appended later start from an empty builder. When
                // items is null, [Item] therefore ends up replaced with nothing.
                dstr.Clear();

                // The title steps below are first-match-wins, since [InvoiceTitle] disappears
                // after its first Replace. For example, a recurring, non-canceled invoice gets
                // "Recurring Invoice" here, and the Ixdara, canceled and reminder blocks further
                // down no longer change it.
                if (invoiceDetail.IsRecurringPayment == true)
                {
                    if (invoiceDetail.IsInvoiceCanceled == false)
                    {
                        if (invoiceDetail.IsSpanishLanguage == true)
                        {
                            readFile = readFile.Replace("[InvoiceTitle]", "Periódico&nbsp;factura");
                        }
                        else
                        {
                            readFile = readFile.Replace("[InvoiceTitle]", "Recurring&nbsp;Invoice");
                        }
                    }
                    else
                    {
                        if (invoiceDetail.IsSpanishLanguage == true)
                        {
                            readFile = readFile.Replace("[InvoiceTitle]", "Nueva&nbsp;Cancelada");
                        }
                        else
                        {
                            readFile = readFile.Replace("[InvoiceTitle]", "Invoice&nbsp;Canceled");
                        }
                    }
                }




                // CreateInvoiceFrom drives the next title choice. "ixdara" in any letter case
                // picks the Ixdara title, and another non-empty value picks a New or Recurring
                // title. An empty or null value makes no change in this block. Invoices with a
                // Parent_InvoiceNumber go through the first branch and all others through the
                // last.
                var createdFromIxdara = invoiceDetail.CreateInvoiceFrom;
                if (!string.IsNullOrEmpty(invoiceDetail.Parent_InvoiceNumber))
                {
                    if (invoiceDetail.IsRecurringPayment == true)
                    {
                        if (invoiceDetail.IsInvoiceCanceled == false)
                        {
                            if (!string.IsNullOrEmpty(createdFromIxdara))
                            {
                                if (createdFromIxdara.ToLower() == "ixdara")
                                {
                                    if (invoiceDetail.IsSpanishLanguage == true)
                                    {
                                        readFile = readFile.Replace("[InvoiceTitle]", "Factura&nbsp;Ixdara");
                                    }
                                    else
                                    {
                                        readFile = readFile.Replace("[InvoiceTitle]", "Ixdara&nbsp;Invoice");
                                    }
                                }
                                else
                                {
                                    if (invoiceDetail.IsSpanishLanguage == true)
                                    {
                                        readFile = readFile.Replace("[InvoiceTitle]", "Periódico&nbsp;factura");
                                    }
                                    else
                                    {
                                        readFile = readFile.Replace("[InvoiceTitle]", "Recurring&nbsp;Invoice");
                                    }
                                }
                            }                            
                        }
                        else
                        {
                            if (invoiceDetail.IsSpanishLanguage == true)
                            {
                                readFile = readFile.Replace("[InvoiceTitle]", "Nueva&nbsp;Cancelada");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceTitle]", "Invoice&nbsp;Canceled");
                            }
                        }
                    }
                    else
                    {
                        // A non-recurring child invoice gets the Ixdara title or "New Invoice".
                        // With an empty CreateInvoiceFrom the title is left for the canceled and
                        // reminder steps below.
                        if (!string.IsNullOrEmpty(createdFromIxdara))
                        {
                            if (createdFromIxdara.ToLower() == "ixdara")
                            {
                                if (invoiceDetail.IsSpanishLanguage == true)
                                {
                                    readFile = readFile.Replace("[InvoiceTitle]", "Factura&nbsp;Ixdara");
                                }
                                else
                                {
                                    readFile = readFile.Replace("[InvoiceTitle]", "Ixdara&nbsp;Invoice");
                                }
                            }
                            else
                            {
                                if (invoiceDetail.IsSpanishLanguage == true)
                                {
                                    readFile = readFile.Replace("[InvoiceTitle]", "Nueva&nbsp;Factura");
                                }
                                else
                                {
                                    readFile = readFile.Replace("[InvoiceTitle]", "New&nbsp;Invoice");
                                }
                            }
                        }                        
                    }
                }
                else
                {
                    // The same Ixdara/New choice is made for invoices without a parent number,
                    // whatever their recurring flag. The first-match rule above still applies.
                    if (!string.IsNullOrEmpty(createdFromIxdara))
                    {
                        if (createdFromIxdara.ToLower() == "ixdara")
                        {
                            if (invoiceDetail.IsSpanishLanguage == true)
                            {
                                readFile = readFile.Replace("[InvoiceTitle]", "Factura&nbsp;Ixdara");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceTitle]", "Ixdara&nbsp;Invoice");
                            }
                        }
                        else
                        {
                            if (invoiceDetail.IsSpanishLanguage == true)
                            {
                                readFile = readFile.Replace("[InvoiceTitle]", "Nueva&nbsp;Factura");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceTitle]", "New&nbsp;Invoice");
                            }
                        }
                    }                    
                }

                // Runs for every canceled invoice but only has an effect while [InvoiceTitle] is
                // still present. Trace: a non-recurring, canceled invoice with no parent and an
                // empty CreateInvoiceFrom gets "Invoice Canceled" here. The same invoice with
                // CreateInvoiceFrom "web" already received "New Invoice" above, so this step finds
                // nothing to replace.
                if (invoiceDetail.IsInvoiceCanceled == true)
                {
                    if (invoiceDetail.IsSpanishLanguage == true)
                    {
                        readFile = readFile.Replace("[InvoiceTitle]", "Nueva&nbsp;Cancelada");
                    }
                    else
                    {
                        readFile = readFile.Replace("[InvoiceTitle]", "Invoice&nbsp;Canceled");
                    }
                }

                // [InvoiceTitlesForReceipt] carries the invoice's own free-text title, encoded. It
                // is separate from the computed label in [InvoiceTitle].
                readFile = readFile.Replace("[InvoiceTitlesForReceipt]", WebUtility.HtmlEncode(Convert.ToString(invoiceDetail.InvoiceTitle)));

                // Additional recipients produce a heading row, an email block and a mobile block.
                // When the field is null or empty, all three placeholders are removed instead.
                if (!(string.IsNullOrEmpty(invoiceDetail.AdditionalRecipients)))
                {
                    istr.Append("<tr><td align = 'left'><table width = '100%' style = 'text-align:left' cellpadding = '0' cellspacing = '0'><tbody><tr><td width = '100%' style = 'text-align: left; font-size: 14px; line-height: 22px; color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600;padding: 24px 0 0px' class='h3 left' align='left'><b>" + invoicedTo + "</b></td></tr></tbody></table></td></tr>");
                    // The heading row shows the invoicedTo label chosen at the top.
                    readFile = readFile.Replace("[AdditionalReceipt]", istr.ToString());


                    // The list is split on commas and the entries are not trimmed, so a space
                    // after a comma is kept in the output. Any entry containing '@' counts as an
                    // email, and every other entry, including an empty one from a trailing comma,
                    // counts as a mobile number. For example, two entries, one with '@' and one
                    // without, give one encoded line in each block, each ending in a newline and
                    // <br/>.
                    splitData = invoiceDetail.AdditionalRecipients.Split(',');
                    for (int i = 0; i < splitData.Length; i++)
                    {
                        if (splitData[i].Contains('@'))
                        {
                            emailId = emailId + WebUtility.HtmlEncode(splitData[i]) + Environment.NewLine + "<br/>";
                        }
                        else
                        {
                            mobile = mobile + WebUtility.HtmlEncode(splitData[i]) + Environment.NewLine + "<br/>";
                        }
                    }

                    // All email entries share one anchor element, placed in a single row for
                    // [AdditionalReceiptData].
                    toEmail.Append("<tr><td width = '' style = 'text-align: left;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal' class='p left ' align='left'><a href = 'mailto:[" + toEmail + "]' id='p-2' style='text-decoration: none;color: #2996cc'>" + emailId + "</a></td></tr>");
                    readFile = readFile.Replace("[AdditionalReceiptData]", toEmail.ToString());

                    if (mobile != null)
                    {
                        // Mobile entries go into a plain row with no link.
                        toMobileNo.Append("<tr><td width = '' style = 'text-align: left;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal' class='p left ' align='left'>" + mobile + "</td></tr>");
                        readFile = readFile.Replace("[AdditionalMobileData]", toMobileNo.ToString());
                    }
                    else
                    {
                        readFile = readFile.Replace("[AdditionalMobileData]", "");
                    }
                }
                else
                {
                    // With no additional recipients, all three recipient placeholders are removed
                    // so no empty heading remains.
                    readFile = readFile.Replace("[AdditionalReceipt]", "");
                    readFile = readFile.Replace("[AdditionalReceiptData]", "");
                    readFile = readFile.Replace("[AdditionalMobileData]", "");
                }

                // The literal text "null" in any letter case is treated like a missing company
                // name and leaves [CompanyName] empty.
                if (!(string.IsNullOrEmpty(invoiceDetail.CompanyName)))
                {
                    if (invoiceDetail.CompanyName != null && invoiceDetail.CompanyName.ToLower() != "null")
                    {
                        readFile = readFile.Replace("[CompanyName]", WebUtility.HtmlEncode(Convert.ToString(invoiceDetail.CompanyName)));
                    }
                    else
                    {
                        readFile = readFile.Replace("[CompanyName]", "");
                    }
                }
                else
                {
                    readFile = readFile.Replace("[CompanyName]", "");
                }                

                // The invoice message is encoded, so any tags typed into it appear as literal
                // text.
                readFile = readFile.Replace("[InvoiceMessage]", WebUtility.HtmlEncode(Convert.ToString(invoiceDetail.InvoiceMessage)));                

                // [InvoiceData] takes the language label chosen at the top, and [InvoiceNumber]
                // takes the encoded invoice number.
                if (invoiceDetail.IsSpanishLanguage)
                {
                    readFile = readFile.Replace("[InvoiceData]", invData);
                    readFile = readFile.Replace("[InvoiceNumber]", WebUtility.HtmlEncode(invoiceDetail.InvoiceNumber));
                }
                else
                {
                    readFile = readFile.Replace("[InvoiceData]", invData);
                    readFile = readFile.Replace("[InvoiceNumber]", WebUtility.HtmlEncode(invoiceDetail.InvoiceNumber));
                }                

                // [BillDate] shows DueDate, not IssueDate, as full month name, two-digit day and
                // four-digit year in the current culture.
                readFile = readFile.Replace("[BillDate]", String.Format("{0:MMMM dd, yyyy}", Convert.ToDateTime(invoiceDetail.DueDate)));                

                // The customer name is written only when both the first and the last name are
                // non-null. If either one is missing, [CumtomerName] (the spelling the template
                // uses) is cleared.
                if (invoiceDetail.CustomerFirstName != null && invoiceDetail.CustomerLastName != null)
                {
                    readFile = readFile.Replace("[CumtomerName]", WebUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName)));
                }
                else { readFile = readFile.Replace("[CumtomerName]", ""); }

                // [CustomerEmailLink] and [CustomerEmail] receive the same encoded address. Both
                // become empty when the id is null or is the text "null" in any letter case.
                if (invoiceDetail.CustomerEmailId != null && invoiceDetail.CustomerEmailId.ToLower() != "null")
                {
                    readFile = readFile.Replace("[CustomerEmailLink]", WebUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerEmailId)));
                }
                else { readFile = readFile.Replace("[CustomerEmailLink]", ""); }

                if (invoiceDetail.CustomerEmailId != null && invoiceDetail.CustomerEmailId.ToLower() != "null")
                {
                    readFile = readFile.Replace("[CustomerEmail]", WebUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerEmailId)));
                }
                else { readFile = readFile.Replace("[CustomerEmail]", ""); }

                // The mobile number follows the same rule: null or the text "null" clears
                // [CustomerMobileNumber].
                if (invoiceDetail.CustomerMobileNumber != null && invoiceDetail.CustomerMobileNumber.ToLower() != "null")
                {
                    readFile = readFile.Replace("[CustomerMobileNumber]", WebUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerMobileNumber)));
                }
                else
                {
                    readFile = readFile.Replace("[CustomerMobileNumber]", "");
                }
                // [BilingToAmount] gets TotalAmount in its default string form, while [TotalDue]
                // is fixed to two decimals. So 12.5 shows as "12.5" in the first and "12.50" in
                // the second.
                readFile = readFile.Replace("[BilingToAmount]", Convert.ToString(invoiceDetail.TotalAmount));
                readFile = readFile.Replace("[TotalDue]", Convert.ToString(string.Format("{0:0.00}", invoiceDetail.TotalAmount)));
                // The merchant's address, email and phone are HTML-encoded, like the customer
                // fields above.
                readFile = readFile.Replace("[MerchantAddress]", WebUtility.HtmlEncode(Convert.ToString(merchantInfo.Address)));
                readFile = readFile.Replace("[Merchantmail]", WebUtility.HtmlEncode(Convert.ToString(merchantInfo.EmailId)));
                readFile = readFile.Replace("[MerchantMobileNumber]", WebUtility.HtmlEncode(Convert.ToString(merchantInfo.PhoneNumber)));

                // "usa" and "us" are compared case-insensitively and select the QuadeLio footer.
                // Every other code selects the Belviria footer. CountryCode has to be non-null for
                // ToLower to run.
                if (merchantInfo.CountryCode.ToLower() == "usa" || merchantInfo.CountryCode.ToLower() == "us")
                {
                    // The footer year comes from IssueDate, converted to a string and parsed back
                    // using the current culture. For example, an IssueDate in 2024 gives "@ 2024
                    // QuadeLio".
                    address = "@ " + (DateTime.Parse(invoiceDetail.IssueDate.ToString())).Year + " QuadeLio";
                    readFile = readFile.Replace("[MerchantAddressButton]", address);
                }
                else
                {
                    // Unlike the QuadeLio footer above, the non-US footer has no space after the
                    // "@".
                    address = "@" + (DateTime.Parse(invoiceDetail.IssueDate.ToString())).Year + " Belviria";
                    readFile = readFile.Replace("[MerchantAddressButton]", address);
                }


                // A non-empty AppName takes priority over the country code when choosing the icon.
                // Only "quadelio", in any letter case, selects the QuadeLio icon.
                if (!string.IsNullOrEmpty(AppName))
                {
                    if (AppName.ToLower().Equals("quadelio"))
                    {
                        readFile = readFile.Replace("[MerchantIconImage]", Convert.ToString(merchantIconImagePath));
                    }
                    else
                    {
                        readFile = readFile.Replace("[MerchantIconImage]", Convert.ToString(belviriaIconImagePath));
                    }

                }
                else
                {
                    // Without an AppName, the icon follows the same "usa"/"us" test as the footer.
                    if (merchantInfo.CountryCode.ToLower() == "usa" || merchantInfo.CountryCode.ToLower() == "us")
                    {
                        readFile = readFile.Replace("[MerchantIconImage]", Convert.ToString(merchantIconImagePath));
                    }
                    else
                    {
                        readFile = readFile.Replace("[MerchantIconImage]", Convert.ToString(belviriaIconImagePath));
                    }
                }


                // [MerchantLogo] gets logoImagePath, or nothing when the path is null or empty.
                // For US merchants, every #f6a628 in the template text is also replaced by
                // #50be4d. This runs before [PayInvoice] is filled, so the #f6a628 text color
                // inside the pay button, inserted later, stays as written.
                if (!string.IsNullOrEmpty(logoImagePath))
                {
                    if (merchantInfo.CountryCode.ToLower() == "usa" || merchantInfo.CountryCode.ToLower() == "us")
                    {
                        readFile = readFile.Replace("[MerchantLogo]", Convert.ToString(logoImagePath));
                        readFile = readFile.Replace("#f6a628", "#50be4d");
                    }
                    else
                    {
                        readFile = readFile.Replace("[MerchantLogo]", Convert.ToString(logoImagePath));
                    }
                    
                }
                else
                {
                    
                    if ( merchantInfo.CountryCode.ToLower() == "usa" || merchantInfo.CountryCode.ToLower() == "us")
                    {
                        readFile = readFile.Replace("[MerchantLogo]", "");
                        readFile = readFile.Replace("#f6a628", "#50be4d");
                    }
                    else
                    {
                        readFile = readFile.Replace("[MerchantLogo]", "");
                    }                    
                }

                // Canceled invoices get no pay button. Every other type gets a button that links
                // to InvoiceUrl and carries the language caption invMsg.
                if (InvoiceType == "Invoice Canceled")
                {
                    readFile = readFile.Replace("[PayInvoice]", "");
                }
                else
                {
                    if (invoiceDetail.IsSpanishLanguage)
                    {
                        invoiceTtP = invMsg;
                    }
                    else
                    {
                        invoiceTtP = invMsg;
                    }
                    iistr.Append("<tr><td width='280' align='center' style='background-color:#000;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600;-webkit-border-radius: 4px;-moz-border-radius: 4px;border-radius: 4px;font-size: 16px;line-height: 26px;text-align: center; bgcolor='#546476'><a href = '" + InvoiceUrl + "' style = 'background-color: #000;padding: 8px 24px;border-color: #546476;border-style: solid;border-width: 1px;text-decoration: none;-webkit-border-radius: 4px;-moz-border-radius: 4px;border-radius: 4px;color: #f6a628;display: block' >" + invoiceTtP + " </a ></td></tr>");
                    readFile = readFile.Replace("[PayInvoice]", iistr.ToString());
                }

                // When a reminder message is passed, the only change here is the Ixdara title,
                // and only if the title is still unset. The reminder wording for [InvoiceType] is
                // used only when no reminder message is passed and InvoiceType is "Reminder".
                if (!string.IsNullOrEmpty(ReminderMessageData))
                {                    
                    if (!string.IsNullOrEmpty(createdFromIxdara))
                    {
                        if (createdFromIxdara.ToLower() == "ixdara")
                        {
                            if (invoiceDetail.IsSpanishLanguage == true)
                            {
                                readFile = readFile.Replace("[InvoiceTitle]", "Factura&nbsp;Ixdara");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceTitle]", "Ixdara&nbsp;Invoice");
                            }
                        }
                    }
                }
                else
                {
                        if (InvoiceType == "Reminder")
                        {
                            if (invoiceDetail.IsSpanishLanguage)
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Recordatorio&nbsp;factura");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Reminder&nbsp;Invoice");
                            }
                        }                    
                }

                // Runs after the reminder step. Once [InvoiceType] is replaced here, the same
                // canceled wording written again in the recurring blocks below finds nothing left
                // to replace.
                if(InvoiceType == "Invoice Canceled")
                {
                    if (invoiceDetail.IsSpanishLanguage)
                    {
                        readFile = readFile.Replace("[InvoiceType]", "Nueva&nbsp;Cancelada");
                    }
                    else
                    {
                        readFile = readFile.Replace("[InvoiceType]", "Invoice&nbsp;Canceled");
                    }
                }

                // Child invoices, those with a non-empty Parent_InvoiceNumber, take their schedule
                // from CheckInvoiceRecuringData keyed by the parent number. All other invoices use
                // the recurring flag and a RecurringSchedule lookup in the else branch. On every
                // path, [RecurringRepeatType] and [RecurringEndType] are either filled or removed.
                if (!string.IsNullOrEmpty(invoiceDetail.Parent_InvoiceNumber))
                {

                    var recurringSchedule = new RecurringScheduleDetail();
                    // Whether this returns null decides between schedule wording and a plain "New
                    // Invoice" type.
                    recurringSchedule = CheckInvoiceRecuringData(invoiceDetail.Parent_InvoiceNumber);


                    if (recurringSchedule != null)
                    {
                        // With a schedule found, [InvoiceType] becomes the canceled or the
                        // recurring wording, unless an earlier step already replaced it.
                        if (InvoiceType == "Invoice Canceled")
                        {
                            if (invoiceDetail.IsSpanishLanguage)
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Nueva&nbsp;Cancelada");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Invoice&nbsp;Canceled");
                            }
                        }
                        else
                        {
                            if (invoiceDetail.IsSpanishLanguage)
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Periódico&nbsp;factura");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Recurring&nbsp;Invoice");
                            }
                        }

                        

                        // Repeat holds the frequency phrase and Ends the end phrase. Both stay
                        // empty when RepeatType or EndType matches none of the literal values
                        // tested below, and those comparisons are case-sensitive.
                        var Repeat = string.Empty;
                        var Ends = string.Empty;

                        var resultRC = string.Empty;
                        var resultEC = string.Empty;

                        // Yearly schedules: a RepeatCount above 1 gives "every N years" with no
                        // day. Otherwise the text is "yearly on the " plus AddOrdinal of the start
                        // date's day. A null RepeatCount fails the > 1 test, because a lifted
                        // comparison with null is false, and so takes the else branch.
                        if (recurringSchedule.RepeatType == "Year")
                        {
                            var Year = Convert.ToDateTime(recurringSchedule.Start);
                            var timeValue = string.Empty;
                            Repeat = "yearly";

                            if (recurringSchedule.RepeatCount > 1 && recurringSchedule.RepeatCount != null)
                            {
                                Repeat = "every " + recurringSchedule.RepeatCount + " years";
                            }
                            else
                            {
                                Repeat = Repeat + " on the " + AddOrdinal(Year.Day);
                            }

                            // The end phrase has the same shape for all four repeat types. An
                            // "OnDate" end that is earlier than local DateTime.Now leaves Ends
                            // empty, and a later one shows EndValue as stored. "After" shows the
                            // count: EndValue 3 gives "Ends after 3 times" and 1 gives "Ends after
                            // 1 time". "Never" gives "Repeats indefinitely".
                            if (recurringSchedule.EndType == "OnDate")
                            {
                                if (Convert.ToDateTime(recurringSchedule.EndValue) < DateTime.Now) { }
                                else { Ends = "Ends on " + recurringSchedule.EndValue; }
                            }
                            else if (recurringSchedule.EndType == "After")
                            {
                                timeValue = Convert.ToInt32(recurringSchedule.EndValue) > 1 ? "times" : "time";
                                Ends = "Ends after " + Convert.ToInt32(recurringSchedule.EndValue) + " " + timeValue;
                            }
                            else if (recurringSchedule.EndType == "Never")
                            {
                                Ends = "Repeats indefinitely";
                            }
                        }
                        else if (recurringSchedule.RepeatType == "Month")
                        {
                            var Month = Convert.ToDateTime(recurringSchedule.Start);
                            Repeat = "monthly";

                            // Monthly schedules name the day of the month in both cases. For
                            // example, RepeatCount 2 gives "every 2 months on " plus AddOrdinal of
                            // the start day.
                            if (recurringSchedule.RepeatCount > 1 && recurringSchedule.RepeatCount != null)
                            {
                                Repeat = "every " + recurringSchedule.RepeatCount + " months on " + AddOrdinal(Month.Day);
                            }
                            else
                            {
                                //Monthly - on the 13th day
                                Repeat = Repeat + " on the " + AddOrdinal(Month.Day);
                            }

                            if (recurringSchedule.EndType == "OnDate")
                            {
                                if (Convert.ToDateTime(recurringSchedule.EndValue) < DateTime.Now) { }
                                else { Ends = "Ends on " + recurringSchedule.EndValue; }
                            }
                            else if (recurringSchedule.EndType == "After")
                            {
                                var timeValue = string.Empty;
                                timeValue = Convert.ToInt32(recurringSchedule.EndValue) > 1 ? "times" : "time";
                                Ends = "Ends after " + Convert.ToInt32(recurringSchedule.EndValue) + " " + timeValue;
                            }
                            else if (recurringSchedule.EndType == "Never")
                            {
                                //Monthly - Repeats indefinitely
                                Ends = "Repeats indefinitely";
                            }
                        }
                        else if (recurringSchedule.RepeatType == "Week")
                        {
                            var Week = Convert.ToDateTime(recurringSchedule.Start);
                            Repeat = "weekly";

                            // Weekly schedules take the weekday from the name of the start date's
                            // DayOfWeek value. For example, a Tuesday start with RepeatCount 1
                            // gives "weekly on the Tuesday".
                            if (recurringSchedule.RepeatCount > 1 && recurringSchedule.RepeatCount != null)
                            {
                                Repeat = "every " + recurringSchedule.RepeatCount + " weeks on " + Week.DayOfWeek;
                            }
                            else
                            {
                                Repeat = Repeat + " on the " + Week.DayOfWeek;
                            }

                            if (recurringSchedule.EndType == "OnDate")
                            {
                                if (Convert.ToDateTime(recurringSchedule.EndValue) < DateTime.Now) { }
                                else { Ends = "Ends on " + recurringSchedule.EndValue; }
                            }
                            else if (recurringSchedule.EndType == "After")
                            {
                                var timeValue = string.Empty;
                                timeValue = Convert.ToInt32(recurringSchedule.EndValue) > 1 ? "times" : "time";
                                Ends = "Ends after " + Convert.ToInt32(recurringSchedule.EndValue) + " " + timeValue;
                            }
                            else if (recurringSchedule.EndType == "Never")
                            {
                                Ends = "Repeats indefinitely";
                            }
                        }
                        else if (recurringSchedule.RepeatType == "Day")
                        {

                            // Daily schedules read no start date. A RepeatCount above 1 replaces
                            // "daily" entirely with "Repeat every N days".
                            Repeat = "daily";

                            if (recurringSchedule.RepeatCount > 1 && recurringSchedule.RepeatCount != null)
                            {
                                Repeat = "Repeat every " + recurringSchedule.RepeatCount + " days";
                            }

                            if (recurringSchedule.EndType == "OnDate")
                            {
                                if (Convert.ToDateTime(recurringSchedule.EndValue) < DateTime.Now) { }
                                else { Ends = "Ends on " + recurringSchedule.EndValue; }
                            }
                            else if (recurringSchedule.EndType == "After")
                            {
                                var timeValue = string.Empty;
                                timeValue = Convert.ToInt32(recurringSchedule.EndValue) > 1 ? "times" : "time";
                                Ends = "Ends after " + Convert.ToInt32(recurringSchedule.EndValue) + " " + timeValue;
                            }
                            else if (recurringSchedule.EndType == "Never")
                            {
                                Ends = "Repeats indefinitely";
                            }
                        }

                        // The frequency phrase gets the prefix "Repeats ", so a monthly schedule
                        // reads "Repeats monthly on the " plus the ordinal day. An unmatched
                        // RepeatType leaves just "Repeats ".
                        resultRC = "Repeats " + Repeat;
                        resultEC = Ends;


                        readFile = readFile.Replace("[RecurringRepeatType]", resultRC);
                        readFile = readFile.Replace("[RecurringEndType]", resultEC);
                    }
                    else
                    {
                        // When the parent has no schedule, the English "New Invoice" type is used
                        // whatever the language, and both schedule placeholders are removed.
                        readFile = readFile.Replace("[InvoiceType]", "New&nbsp;Invoice");
                        readFile = readFile.Replace("[RecurringRepeatType]", "");
                        readFile = readFile.Replace("[RecurringEndType]", "");
                    }
                }
                else
                {
                    // Invoices without a parent number: recurring ones get recurring or canceled
                    // wording plus their schedule text. Non-recurring ones get canceled, Ixdara or
                    // New Invoice wording and no schedule text. In both cases, an [InvoiceType]
                    // filled by an earlier step stays as it is.
                    if (invoiceDetail.IsRecurringPayment)
                    {
                        if (InvoiceType == "Invoice Canceled")
                        {
                            if (invoiceDetail.IsSpanishLanguage)
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Nueva&nbsp;Cancelada");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Invoice&nbsp;Canceled");
                            }
                        }
                        else
                        {
                            if (invoiceDetail.IsSpanishLanguage)
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Periódico&nbsp;factura");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Recurring&nbsp;Invoice");
                            }
                        }

                        var Repeat = string.Empty;
                        var Ends = string.Empty;

                        var resultRC = string.Empty;
                        var resultEC = string.Empty;
                        // A separate context is opened just for this lookup and disposed right
                        // after it. The schedule is the first RecurringSchedule row whose
                        // InvoiceID equals this invoice's Id. The wording built from it follows
                        // the same rules as the parent-number path above.
                        using (var _context = new MobileApp_Entities())
                        {
                            var recurringSchedule = _context.RecurringSchedule.Where(x => x.InvoiceID == invoiceDetail.Id).FirstOrDefault();

                            if (recurringSchedule != null)
                            {

                                if (recurringSchedule.RepeatType == "Year")
                                {
                                    var Year = Convert.ToDateTime(recurringSchedule.Start);
                                    var timeValue = string.Empty;
                                    Repeat = "yearly";

                                    if (recurringSchedule.RepeatCount > 1 && recurringSchedule.RepeatCount != null)
                                    {
                                        Repeat = "every " + recurringSchedule.RepeatCount + " years";
                                    }
                                    else
                                    {
                                        Repeat = Repeat + " on the " + AddOrdinal(Year.Day);
                                    }

                                    if (recurringSchedule.EndType == "OnDate")
                                    {
                                        if (Convert.ToDateTime(recurringSchedule.EndValue) < DateTime.Now) { }
                                        else { Ends = "Ends on " + recurringSchedule.EndValue; }
                                    }
                                    else if (recurringSchedule.EndType == "After")
                                    {
                                        timeValue = Convert.ToInt32(recurringSchedule.EndValue) > 1 ? "times" : "time";
                                        Ends = "Ends after " + Convert.ToInt32(recurringSchedule.EndValue) + " " + timeValue;
                                    }
                                    else if (recurringSchedule.EndType == "Never")
                                    {
                                        Ends = "Repeats indefinitely";
                                    }
                                }
                                else if (recurringSchedule.RepeatType == "Month")
                                {
                                    var Month = Convert.ToDateTime(recurringSchedule.Start);
                                    Repeat = "monthly";

                                    if (recurringSchedule.RepeatCount > 1 && recurringSchedule.RepeatCount != null)
                                    {
                                        Repeat = "every " + recurringSchedule.RepeatCount + " months on " + AddOrdinal(Month.Day);
                                    }
                                    else
                                    {
                                        //Monthly - on the 13th day
                                        Repeat = Repeat + " on the " + AddOrdinal(Month.Day);
                                    }

                                    if (recurringSchedule.EndType == "OnDate")
                                    {
                                        if (Convert.ToDateTime(recurringSchedule.EndValue) < DateTime.Now) { }
                                        else { Ends = "Ends on " + recurringSchedule.EndValue; }
                                    }
                                    else if (recurringSchedule.EndType == "After")
                                    {
                                        var timeValue = string.Empty;
                                        timeValue = Convert.ToInt32(recurringSchedule.EndValue) > 1 ? "times" : "time";
                                        Ends = "Ends after " + Convert.ToInt32(recurringSchedule.EndValue) + " " + timeValue;
                                    }
                                    else if (recurringSchedule.EndType == "Never")
                                    {
                                        //Monthly - Repeats indefinitely
                                        Ends = "Repeats indefinitely";
                                    }
                                }
                                else if (recurringSchedule.RepeatType == "Week")
                                {
                                    var Week = Convert.ToDateTime(recurringSchedule.Start);
                                    Repeat = "weekly";

                                    if (recurringSchedule.RepeatCount > 1 && recurringSchedule.RepeatCount != null)
                                    {
                                        Repeat = "every " + recurringSchedule.RepeatCount + " weeks on " + Week.DayOfWeek;
                                    }
                                    else
                                    {
                                        Repeat = Repeat + " on the " + Week.DayOfWeek;
                                    }

                                    if (recurringSchedule.EndType == "OnDate")
                                    {
                                        if (Convert.ToDateTime(recurringSchedule.EndValue) < DateTime.Now) { }
                                        else { Ends = "Ends on " + recurringSchedule.EndValue; }
                                    }
                                    else if (recurringSchedule.EndType == "After")
                                    {
                                        var timeValue = string.Empty;
                                        timeValue = Convert.ToInt32(recurringSchedule.EndValue) > 1 ? "times" : "time";
                                        Ends = "Ends after " + Convert.ToInt32(recurringSchedule.EndValue) + " " + timeValue;
                                    }
                                    else if (recurringSchedule.EndType == "Never")
                                    {
                                        Ends = "Repeats indefinitely";
                                    }
                                }
                                else if (recurringSchedule.RepeatType == "Day")
                                {

                                    Repeat = "daily";

                                    if (recurringSchedule.RepeatCount > 1 && recurringSchedule.RepeatCount != null)
                                    {
                                        Repeat = "Repeat every " + recurringSchedule.RepeatCount + " days";
                                    }

                                    if (recurringSchedule.EndType == "OnDate")
                                    {
                                        if (Convert.ToDateTime(recurringSchedule.EndValue) < DateTime.Now) { }
                                        else { Ends = "Ends on " + recurringSchedule.EndValue; }
                                    }
                                    else if (recurringSchedule.EndType == "After")
                                    {
                                        var timeValue = string.Empty;
                                        timeValue = Convert.ToInt32(recurringSchedule.EndValue) > 1 ? "times" : "time";
                                        Ends = "Ends after " + Convert.ToInt32(recurringSchedule.EndValue) + " " + timeValue;
                                    }
                                    else if (recurringSchedule.EndType == "Never")
                                    {
                                        Ends = "Repeats indefinitely";
                                    }
                                }

                                resultRC = "Repeats " + Repeat;
                                resultEC = Ends;
                                readFile = readFile.Replace("[RecurringRepeatType]", resultRC);
                                readFile = readFile.Replace("[RecurringEndType]", resultEC);
                            }
                            else
                            {                                
                                // The recurring flag is set but no schedule row exists.
                                // [InvoiceType] was already set above, so only the schedule lines
                                // are removed.
                                readFile = readFile.Replace("[RecurringRepeatType]", "");
                                readFile = readFile.Replace("[RecurringEndType]", "");
                            }

                        }
                    }
                    else
                    {
                        // Non-recurring invoices without a parent: a "Invoice Canceled" type gets
                        // the canceled wording in the chosen language.
                        if (InvoiceType == "Invoice Canceled")
                        {
                            if (invoiceDetail.IsSpanishLanguage)
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Nueva&nbsp;Cancelada");
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceType]", "Invoice&nbsp;Canceled");
                            }
                        }
                        else
                        {
                            // A non-recurring invoice is labelled Ixdara only when
                            // CreateInvoiceFrom is "ixdara" in any letter case. Every other
                            // value, including an empty one, gives the English "New Invoice".
                            if (!string.IsNullOrEmpty(createdFromIxdara))
                            {
                                if (createdFromIxdara.ToLower() == "ixdara")
                                {
                                    if (invoiceDetail.IsSpanishLanguage == true)
                                    {
                                        readFile = readFile.Replace("[InvoiceType]", "Factura&nbsp;Ixdara");
                                    }
                                    else
                                    {
                                        readFile = readFile.Replace("[InvoiceType]", "Ixdara&nbsp;Invoice");
                                    }
                                }
                                else
                                {
                                    readFile = readFile.Replace("[InvoiceType]", "New&nbsp;Invoice");
                                }
                            }
                            else
                            {
                                readFile = readFile.Replace("[InvoiceType]", "New&nbsp;Invoice");
                            }
                        }


                        // A non-recurring invoice without a parent number shows no schedule text.
                        readFile = readFile.Replace("[RecurringRepeatType]", "");
                        readFile = readFile.Replace("[RecurringEndType]", "");
                    }
                }
                #endregion Read Email Fromat


                #region Itme
                // Builds the item rows. Each item gets one bold row with its quantity, the first
                // line of its name and its base price, followed by one row per modifier and one
                // row per checked item discount. All rows go into dstr, which was cleared after
                // the Bill To heading.
                if (items != null)
                    foreach (var o in items)
                    {
                        // Only the text before the first "\n" is shown, encoded, so a multi-line
                        // item name shows just its first line.
                        string firstItemName = WebUtility.HtmlEncode(o.ItemName.Split(new[] { "\n" }, StringSplitOptions.None).FirstOrDefault());
                        // modifierPriceVal sums Price × Quantity over the item's modifiers, so
                        // that amount can be taken back out of the item Amount.
                        double modifierPriceVal = 0;
                        if (!object.Equals(o.Modifiers, null))
                        {
                            foreach (var modifier in o.Modifiers)
                            {
                                modifierPriceVal = modifierPriceVal + Convert.ToDouble((modifier.Price * modifier.Quantity));
                            }
                        }
                        // The code treats Amount as one unit including its modifiers. The base
                        // cost is Amount minus the modifier sum, multiplied by the item Quantity.
                        // Trace: Amount 12, one modifier priced 1 with Quantity 2, item Quantity
                        // 3. The modifier sum is 2, the base is 10, and the row shows $30.00.
                        double asterikItemCost = Convert.ToDouble(o.Amount) - modifierPriceVal;
                        double? asterikNewItemCost = asterikItemCost * o.Quantity;

                        // When the item name is empty, the row shows the word "Item" after the
                        // quantity instead.
                        if (!string.IsNullOrEmpty(o.ItemName))

                            dstr.Append("<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>" + o.Quantity + " " + firstItemName + "</b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>$" + String.Format("{0:0.00}", asterikNewItemCost) + "</b></td></tr>");
                        else
                            dstr.Append("<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>" + o.Quantity + " Item </b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>$" + String.Format("{0:0.00}", asterikNewItemCost) + "</b></td></tr>");

                        // Each modifier row shows Price × Quantity × item Quantity to two
                        // decimals, without a dollar sign. In the trace above that is 1 × 2 × 3 =
                        // 6.00.
                        if (!object.Equals(o.Modifiers, null))
                        {
                            foreach (var modifier in o.Modifiers)
                            {
                                dstr.Append("<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color:#FA8072;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style = 'padding-right: 20px ><b style='color: #FA8072;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>" + modifier.Quantity + " " + WebUtility.HtmlEncode(Convert.ToString(modifier.Modifier)) + "</b></ div ></ td ><td width='70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p align=right valign='top'>" + String.Format("{0:0.00}", (modifier.Price * modifier.Quantity) * (o.Quantity)) + "</td></tr>");
                            }
                        }

                        // Only discounts with IsCheck true are listed. The label is the encoded
                        // Discount name, and a percent discount with an Amount adds it in
                        // parentheses, for example "(10 %)". The right column in every case is
                        // Price to two decimals with a dollar sign.
                        if (!object.Equals(o.ItemDiscounts, null))
                        {
                            foreach (var discounts in o.ItemDiscounts)
                            {
                                if (discounts.IsCheck == true)
                                {
                                    if (discounts.DollarOrPercent == true)
                                    {
                                        if (discounts.Amount != null)
                                        { dstr.Append("<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + WebUtility.HtmlEncode(Convert.ToString(discounts.Discount)) + "</div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'>$" + String.Format("{0:0.00}", discounts.Price) + "</td></tr>"); }
                                        else { dstr.Append("<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + WebUtility.HtmlEncode(Convert.ToString(discounts.Discount)) + " (" + discounts.Amount + ")</div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'>$" + String.Format("{0:0.00}", discounts.Price) + "</td></tr>"); }
                                    }
                                    else
                                    {
                                        if (discounts.Amount != null)
                                        { dstr.Append("<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + WebUtility.HtmlEncode(Convert.ToString(discounts.Discount)) + " (" + discounts.Amount + " %)</div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'>$" + String.Format("{0:0.00}", discounts.Price) + "</td></tr>"); }
                                        else { dstr.Append("<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + WebUtility.HtmlEncode(Convert.ToString(discounts.Discount)) + "</div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'>$" + String.Format("{0:0.00}", discounts.Price) + "</td></tr>"); }
                                    }
                                }
                            }
                        }
                    }
                #endregion Itme

                // [Item] receives every row built in the loop, or an empty string when items is
                // null or empty.
                readFile = readFile.Replace("[Item]", dstr.ToString());


                var ajj = "";


                // Order-level discounts are summed into one "Order Discount" row; for example,
                // Prices 2.50 and 1.00 give "$3.50". A total of zero or less, an empty list or a
                // null list removes [Discount].
                if (orderDiscounts != null)
                {
                    double totalDiscountPrice = 0;
                    foreach (var orderDiscount in orderDiscounts)
                    {
                        totalDiscountPrice += Convert.ToDouble(orderDiscount.Price);
                    }

                    if (totalDiscountPrice > 0)
                    {
                        ajj = "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'> Order Discount </b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'><b>$" + Convert.ToString(string.Format("{0:0.00}", totalDiscountPrice)) + "</b></td></tr>";
                        readFile = readFile.Replace("[Discount]", ajj);
                    }
                    else
                    {
                        readFile = readFile.Replace("[Discount]", "");
                    }
                }
                else
                {
                    readFile = readFile.Replace("[Discount]", "");
                }



                // [SubTotal] uses the stored SubTotalAmount and is not recomputed from the rows
                // above.
                readFile = readFile.Replace("[SubTotal]", Convert.ToString(string.Format("{0:0.00}", invoiceDetail.SubTotalAmount)));

                //Order Tax
                List<ItemTax> mergeTaxesList = new List<ItemTax>();
                // Merges the checked taxes of all items by name, ignoring letter case and
                // surrounding spaces. The first tax with a given name goes into the list, and
                // later ones add their TaxValue to it. For example, "State Tax" 1.20 on one item
                // and "state tax " 0.80 on another give one "State Tax" row of $2.00, keeping the
                // first spelling.
                if (!object.Equals(items, null))
                {
                    foreach (var o in items)
                    {
                        if (o.ItemTax != null)
                        {
                            foreach (var tax in o.ItemTax)
                            {
                                if (tax.IsCheck)
                                {
                                    ItemTax mergeFound = mergeTaxesList.Where(x => x.TaxName.Trim().ToLower() == tax.TaxName.Trim().ToLower()).FirstOrDefault();
                                    if (mergeFound != null)
                                    {
                                        mergeFound.TaxValue = mergeFound.TaxValue + tax.TaxValue;
                                    }
                                    else
                                    {
                                        mergeTaxesList.Add(tax);
                                    }
                                }
                            }
                        }
                    }
                }

                if (merchantInfo.CountryCode.ToLower() != "usa" || merchantInfo.CountryCode.ToLower() != "us")
                {
                    // CreateInvoiceFrom must be non-null here, because ToLower is called on it
                    // directly. Non-Ixdara invoices match tax names by prefix, and Ixdara invoices
                    // (below) match by substring. Both then move the state, reduced state and
                    // municipal taxes to the front and append one row per tax to tr.
                    if (createdFromIxdara.ToLower() != "ixdara")
                    {
                        // The first state tax moves to index 0. Before the move, a null name on
                        // whichever entry currently sits first is replaced with an empty string.
                        ItemTax stateRecord = mergeTaxesList.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                        if (stateRecord != null)
                        {
                            if (mergeTaxesList[0].TaxName == null)
                            {
                                mergeTaxesList[0].TaxName = "";
                            }

                            //Remove the existing stateRecord record
                            mergeTaxesList.Remove(stateRecord);

                            //Insert the stateRecord record
                            mergeTaxesList.Insert(0, stateRecord);
                        }

                        // The first reduced state tax moves to index 1, right after the state tax.
                        ItemTax reducedStateRecord = mergeTaxesList.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                        if (reducedStateRecord != null)
                        {

                            mergeTaxesList.Remove(reducedStateRecord);

                            //Insert the reducedStateRecord record
                            mergeTaxesList.Insert(1, reducedStateRecord);
                        }

                        // The municipal tax goes to index 2, or to index 1 when only one entry
                        // remains after its removal. Trace: [Other, State, Reduced, Municipal]
                        // becomes [State, Other, Reduced, Municipal], then [State, Reduced, Other,
                        // Municipal]. Removing the municipal tax and inserting it at index 2 then
                        // gives [State, Reduced, Municipal, Other]. For [State, Municipal], the
                        // removal leaves one entry, so the municipal tax goes back in at index 1.
                        ItemTax municipalRecord = mergeTaxesList.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                        if (municipalRecord != null)
                        {
                            //Remove the existing municipalRecord record
                            mergeTaxesList.Remove(municipalRecord);

                            //Insert the municipalRecord record
                            var indexMunicipalTax = 0;

                            if (mergeTaxesList.Count == 1)
                            {
                                indexMunicipalTax = 1;
                            }
                            else
                            {
                                indexMunicipalTax = 2;
                            }
                            mergeTaxesList.Insert(indexMunicipalTax, municipalRecord);
                        }

                        // Each merged tax becomes a row with its encoded name and its TaxValue to
                        // two decimals, and the rows accumulate in tr.
                        foreach (ItemTax tax in mergeTaxesList)
                        {
                            tr = tr + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + WebUtility.HtmlEncode(tax.TaxName) + "</div></td><td width='70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p align=right valign='top'>$" + String.Format("{0:0.00}", tax.TaxValue) + "</td></tr>";
                        }
                    }

                    // Ixdara invoices get the same moves and rows, but a name matches when it
                    // contains the phrase anywhere, so a name such as "City Municipal Tax" also
                    // moves.
                    if (createdFromIxdara.ToLower() == "ixdara")
                    {
                        ItemTax stateRecord = mergeTaxesList.Where(x => x.TaxName.ToLower().Contains("state tax")).FirstOrDefault();
                        if (stateRecord != null)
                        {
                            if (mergeTaxesList[0].TaxName == null)
                            {
                                mergeTaxesList[0].TaxName = "";
                            }

                            //Remove the existing stateRecord record
                            mergeTaxesList.Remove(stateRecord);

                            //Insert the stateRecord record
                            mergeTaxesList.Insert(0, stateRecord);
                        }

                        ItemTax reducedStateRecord = mergeTaxesList.Where(x => x.TaxName.ToLower().Contains("reduced state tax")).FirstOrDefault();
                        if (reducedStateRecord != null)
                        {
                            //Remove the existing reducedStateRecord record
                            mergeTaxesList.Remove(reducedStateRecord);

                            //Insert the reducedStateRecord record
                            mergeTaxesList.Insert(1, reducedStateRecord);
                        }

                        ItemTax municipalRecord = mergeTaxesList.Where(x => x.TaxName.ToLower().Contains("municipal tax")).FirstOrDefault();
                        if (municipalRecord != null)
                        {
                            //Remove the existing municipalRecord record
                            mergeTaxesList.Remove(municipalRecord);

                            //Insert the municipalRecord record
                            var indexMunicipalTax = 0;

                            if (mergeTaxesList.Count == 1)
                            {
                                indexMunicipalTax = 1;
                            }
                            else
                            {
                                indexMunicipalTax = 2;
                            }
                            mergeTaxesList.Insert(indexMunicipalTax, municipalRecord);
                        }

                        foreach (ItemTax tax in mergeTaxesList)
                        {
                            tr = tr + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + WebUtility.HtmlEncode(tax.TaxName) + "</div></td><td width='70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p align=right valign='top'>$" + String.Format("{0:0.00}", tax.TaxValue) + "</td></tr>";
                        }
                    }
                }


                double ConOrderTip = 0;
                // The Total Tax row comes after the per-tax rows and shows the invoice's stored
                // TaxAmount, so 2 gives "$2.00". It is read from TaxAmount rather than added up
                // from the rows above.
                ConOrderTip = Convert.ToDouble(invoiceDetail.TaxAmount);
                if (!object.Equals(ConOrderTip, null))
                {
                    tr = tr + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>Total Tax</div></td><td width='70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p align=right valign='top'>$" + String.Format("{0:0.00}", ConOrderTip) + "</td></tr>";
                }
                // Like [BilingToAmount], [BilingAmount] gets TotalAmount in its default string
                // form rather than with two fixed decimals.
                readFile = readFile.Replace("[BilingAmount]", Convert.ToString(invoiceDetail.TotalAmount));


                // [tr] receives the per-tax rows and the Total Tax row together.
                readFile = readFile.Replace("[tr]", tr);

                var invoiceAttachmentTitle = "";
                var attachmentUrl = "";



                // Attachments produce a list under [ts] and a "View Attachments" link under
                // [AttachmentUrl]. A null list clears both.
                if (invoiceDetailAttachments != null)
                {
                    if (invoiceDetailAttachments.Count > 0)
                    {
                        foreach (var item in invoiceDetailAttachments)
                        {

                            // The "Attachments" heading row is added once, before the first
                            // attachment, whether or not that attachment has a file name. So a
                            // list whose names are all empty still shows the heading alone.
                            if (string.IsNullOrEmpty(invoiceAttachmentTitle))
                            {
                                invoiceAttachmentTitle = "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'><b style='color: #343B42;font-family: esqmarket-medium, Helvetica, sans-serif;font-weight: 600'>Attachments</b></div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'></td></tr>";
                            }

                            // Each attachment with a file name adds an encoded row. The first of
                            // them also fills [InvoiceAttachmentUrl] with InvoiceAttachUrl, and
                            // later replacements find that placeholder gone.
                            if (!string.IsNullOrEmpty(item.FileName))
                            {
                                invoiceAttachmentTitle = invoiceAttachmentTitle + "<tr><td width = '100px' style = 'font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top;padding: 24px 0 0px' class='key text p' valign='top'><div style ='padding-right:20px'>" + WebUtility.HtmlEncode(item.FileName) + "</div></td><td width = '70' style='text-align: right;padding: 24px 0 0px;white-space: nowrap;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal;vertical-align: top' class='value text p' align='right' valign='top'></td></tr>";

                                readFile = readFile.Replace("[InvoiceAttachmentUrl]", InvoiceAttachUrl);


                            }
                        }
                        // [ts] gets the heading and the file rows together.
                        readFile = readFile.Replace("[ts]", invoiceAttachmentTitle);

                    }
                    else
                    {
                        readFile = readFile.Replace("[ts]", "");
                    }

                    // The link row is added for any non-empty list and points at InvoiceAttachUrl.
                    if (invoiceDetailAttachments.Count > 0)
                    {
                        attachmentUrl = "<tr><td width = '' style = 'text-align: left;font-size: 14px;line-height: 22px;color: #343B42;font-family: esqmarket, Helvetica, sans-serif;font-weight: normal' class='p left ' align='left'><a href = " + InvoiceAttachUrl + " style='text-decoration: none;color: #2996cc;'>View Attachments</a></td></tr>";

                        readFile = readFile.Replace("[AttachmentUrl]", attachmentUrl);
                    }
                    else
                    {
                        readFile = readFile.Replace("[AttachmentUrl]", "");
                    }
                }
                else
                {
                    // Without an attachment list, both the link and the list placeholders are
                    // removed.
                    readFile = readFile.Replace("[AttachmentUrl]", "");
                    readFile = readFile.Replace("[ts]", "");
                }


                // Placeholders that none of the steps above matched are returned exactly as they
                // appear in the template.
                return readFile;

            }
        }
    }
}
