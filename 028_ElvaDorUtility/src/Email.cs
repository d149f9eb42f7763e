/*
 * Sends a plain-text alert to a merchant about an authorized sale above its registered limit.
 * SendEmail copies SMTP host, port, SSL flag and sender credentials from app settings into the
 * passed EmailRequest. It picks branding and contact lines by Country, masks the card number in
 * place, builds the body and sends it through SmtpClient. A Country of PR or null gets one brand
 * and US the other. Any other value keeps the caller's Subject and leaves out the contact and
 * signature lines. Every exception is caught and written to the console, so callers get no sign of
 * failure.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Mail;

namespace ElvaDor.Utility
{
    public class Email
    {
        public static void SendEmail(EmailRequest emailRequest)
        {
            try
            {
                emailRequest.Host = ConfigurationManager.AppSettings["MailHost"];

                emailRequest.Port = Convert.ToInt32(ConfigurationManager.AppSettings["MailPort"]);
                // The setting is a number turned into a flag: any non-zero value enables SSL, and
                // 0 or a missing key disables it.
                emailRequest.EnableSsl = Convert.ToBoolean(Convert.ToInt32(ConfigurationManager.AppSettings["mailenablessl"]));
                emailRequest.FromEmailId = ConfigurationManager.AppSettings["mailFrom"];
                emailRequest.FromPassword = ConfigurationManager.AppSettings["MailPassword"];
                if (emailRequest.Country == "PR" || emailRequest.Country == null)
                {
                    emailRequest.Subject = "*Belviria Payment Alert* High Ticket Limit Exceeded";
                }
                else if (emailRequest.Country == "US")
                {
                    emailRequest.Subject = "*QuadeLio Payment Alert* High Ticket Limit Exceeded";
                }
                // Keeps the first six and last four digits, so a 16-digit number becomes 6 digits,
                // 6 X characters and 4 digits. A null card number, or one shorter than ten
                // characters, throws and ends in the catch block without sending.
                var first = emailRequest.CardNumber.Substring(0, 6);
                var last = emailRequest.CardNumber.Substring(emailRequest.CardNumber.Length - 4, 4);
                var middle = new string('X', emailRequest.CardNumber.Length - first.Length - last.Length);
                var maskedPan = first + middle + last;
                // The masked value replaces CardNumber on the caller's object, so the body and any
                // later reader of this request see only the masked form.
                emailRequest.CardNumber = maskedPan;
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                stringBuilder.AppendLine("Dear, " + emailRequest.MerchantDBAName);
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("We noticed that you have an Authorized Sale transaction greater than, the amount that you presented or agreed  to during your Merchant Account registration:");
                stringBuilder.AppendLine();
                // Total is a string, so the n format specifier has no effect and the amount
                // appears exactly as supplied.
                stringBuilder.AppendLine("$" + String.Format("{0:n}", emailRequest.Total) + " " + emailRequest.cardIssuer + " Card Number: " + emailRequest.CardNumber + ".");
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("This will not change or reverse the transaction on your merchant account.  We will simply hold funds until we receive the below required documentation.");
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("We want to inform you will need the following information to validate and release this transaction into your funding account:");
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("• Copy of Invoice/Statement of Work/ Receipt with the contents purchased or service provided");
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("• The delivery/completion date of the products or service provided");
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("• Cardholder name and phone number for this sale");
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("• Last 2 months complete Bank Statements for the account that your sales are funded too");
                stringBuilder.AppendLine();

                if (emailRequest.Country == "PR" || emailRequest.Country == null)
                {
                    stringBuilder.AppendLine("Please send all correspondence to support@alerts-pr.example with a Auth Code: " + emailRequest.AuthCode + " or reach Customer Service at 555-010-0100 option 2");
                }
                else if (emailRequest.Country == "US")
                {
                    stringBuilder.AppendLine("Please send all correspondence to securityrisk@alerts-us.example with a Auth Code: " + emailRequest.AuthCode + " or reach Customer Service at 555-010-0200 option 2");
                }

                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("Thanks,");
                if (emailRequest.Country == "PR" || emailRequest.Country == null)
                {
                    stringBuilder.Append("Belviria Support");
                }
                else if (emailRequest.Country == "US")
                {
                    stringBuilder.Append("QuadeLio Support");
                }

                emailRequest.Body = stringBuilder.ToString();

                // This sets the protocol for the whole application domain, not just this client,
                // so other new connections also use TLS 1.2.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                SmtpClient smtp = new SmtpClient
                {
                    Host = emailRequest.Host,
                    Port = emailRequest.Port,
                    EnableSsl = emailRequest.EnableSsl,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false,
                    Credentials = new NetworkCredential(emailRequest.FromEmailId, emailRequest.FromPassword)
                };
                using (var message = new MailMessage(emailRequest.FromEmailId, emailRequest.ToEmailId)
                {
                    Subject = emailRequest.Subject,
                    Body = emailRequest.Body,
                })
                {
                    message.IsBodyHtml = false;

                    // CC and BCC lists are comma-separated. Each piece is parsed by MailAddress,
                    // and a single malformed address throws, so nothing is sent.
                    if (!string.IsNullOrEmpty(emailRequest.ToCCEmailId))
                    {
                        string[] toCCids = emailRequest.ToCCEmailId.Split(',');
                        foreach (string toCCEmail in toCCids)
                        {
                            message.CC.Add(new MailAddress(toCCEmail.ToString()));
                        }
                    }
                    if (!string.IsNullOrEmpty(emailRequest.ToBCCEmailId))
                    {
                        string[] toBCCids = emailRequest.ToBCCEmailId.Split(',');

                        foreach (string toBCCEmail in toBCCids)
                        {
                            message.Bcc.Add(new MailAddress(toBCCEmail.ToString()));
                        }
                    }
                    smtp.Send(message);
                    message.Dispose();
                }
                smtp.Dispose();
            }
            catch (Exception ex)
            {
                // Failures from configuration, masking, address parsing or delivery all end here.
                // They are printed to the console and not rethrown.
                Console.WriteLine(ex);
            }
        }
    }
}
