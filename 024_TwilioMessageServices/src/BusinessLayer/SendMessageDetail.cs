/*
 * Routes outgoing customer messages to SMS, WhatsApp and SMTP e-mail. The WhatsApp entry points
 * all lead into SendTemplateViaWhatsapp. It loads the Twilio account and a stored template from
 * DataAccessLayer, fills the template's {{n}} placeholders, adds a country prefix and sends
 * through the Twilio REST client. SendEmailandMessage picks channels from the invoice's SendVia
 * value and calls the senders in a fixed order. The WhatsApp and e-mail senders catch and log
 * their own exceptions, so their failures do not stop the other channels.
 */
using System;
using System.Net;
using System.Net.Mail;
using TwilioMessageServices.Model;
using TwilioMessageServices.Utility;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

namespace TwilioMessageServices.BusinessLayer
{
    /// <summary>
    /// Sends SMS, WhatsApp and e-mail messages for the other parts. SMS goes through TwilioSendSms
    /// (Mobissa for 787/939 numbers); WhatsApp uses the Twilio account and the message template
    /// stored in the database. Each send returns "Delivered" when Twilio queued the message.
    /// </summary>
    public class SendMessageDetail
    {
        #region SMS

        /// <summary>
        /// Wraps the arguments in a MessageRequest and returns TwilioSendSms's status string
        /// unchanged. There is no exception handling here, so inside SendEmailandMessage a throw
        /// skips the later channels and marks the whole call Failed.
        /// </summary>
        public string SendTwilioMessage(string user, string text)
        {
            ErrorLogging.LogTrace("SendTwilioMessage");
            TwilioSendSms twilioSendSms = new TwilioSendSms();
            MessageRequest messageRequest = new MessageRequest();
            messageRequest.user = user;
            messageRequest.text = text;
            MessageResponse messageResponse = twilioSendSms.SendTwilioMessage(messageRequest);
            return messageResponse.Status;
        }

        #endregion

        #region WhatsApp

        /// <summary>
        /// ApplicationName is used as the template name, with no country code and user id 0. The
        /// caller's DynamicParts array is passed on as is, so an empty second element is
        /// overwritten with the template's user name.
        /// </summary>
        public string SendWhatsapp(WhatsappRequest whatsappRequest)
        {
            ErrorLogging.LogTrace("SendWhatsapp");
            return SendTemplateViaWhatsapp(whatsappRequest.ContactNumber, string.Empty, whatsappRequest.ApplicationName, 0, whatsappRequest.DynamicParts);
        }

        /// <summary>
        /// Template parts: {{1}} the link, {{2}} the business name (the user's name when none is
        /// given), {{3}} the customer's name. WhatsappNumber, when given, is the number sent to.
        /// </summary>
        public string SendMessageViaWhatsapp(string MobileNumber, string data, string templatename, int userId, string AppName, string Appbusinessname, string CountryCode, string WhatsappNumber, string custFullname)
        {
            ErrorLogging.LogTrace("SendMessageViaWhatsapp " + templatename + " " + AppName);
            // AppName is only written to the trace log, and an empty CountryCode falls back to the
            // template's own code.
            string toNumber = string.IsNullOrEmpty(WhatsappNumber) ? MobileNumber : WhatsappNumber;
            return SendTemplateViaWhatsapp(toNumber, CountryCode, templatename, userId, new string[] { data, Appbusinessname, custFullname });
        }

        public string SendMessageViaWhatsappForGiftCard(string MobileNumber, string GiftCardUrl, string templatename, int userId, string MerchantEmailID, string AppName, string CountryCodeKeyValue)
        {
            ErrorLogging.LogTrace("SendMessageViaWhatsappForGiftCard " + templatename + " " + AppName + " " + MerchantEmailID);
            // The empty second part makes {{2}} the template's user name; MerchantEmailID and
            // AppName are only logged.
            return SendTemplateViaWhatsapp(MobileNumber, CountryCodeKeyValue, templatename, userId, new string[] { GiftCardUrl, string.Empty });
        }

        private string SendTemplateViaWhatsapp(string mobileNumber, string countryCode, string templateName, int userId, string[] dynamicParts)
        {
            // Stays "Failed" when any step throws, including the database lookups, or when Twilio
            // reports a status other than queued.
            string status = "Failed";
            try
            {
                DataAccessLayer dataAccessLayer = new DataAccessLayer();
                TwilioDetailsRequest twilioDetails = dataAccessLayer.GetTwilioAcDetails();
                WhatsappTemplateRequest whatsApp = dataAccessLayer.GetWhatsAppTemplateDetails(templateName, userId);

                // Only the second part gets a default, and it is replaced in the array itself, so
                // the caller sees the change.
                if (dynamicParts != null && dynamicParts.Length > 1 && string.IsNullOrEmpty(dynamicParts[1]))
                {
                    dynamicParts[1] = whatsApp.UserName;
                }
                string body = FillTemplate(whatsApp.Template, dynamicParts);
                // The argument's country code wins; the template's CountryCode is used only when
                // the argument is null or empty.
                string toNumber = GetInternationalNumber(string.IsNullOrEmpty(countryCode) ? whatsApp.CountryCode : countryCode, mobileNumber);

                // Init sets the process-wide default Twilio client, so it runs before every send
                // with the account read from the database.
                TwilioClient.Init(twilioDetails.TwilioAccountId, twilioDetails.TwilioAuthToken);
                var msg = MessageResource.Create(
                 to: new PhoneNumber("whatsapp:" + toNumber),
                 from: new PhoneNumber("whatsapp:" + twilioDetails.TwilioShort),
                 body: body
                );

                // Only the status "queued" counts as delivered; Twilio's later delivery outcome is
                // not checked here.
                status = msg.Status.ToString().Equals("queued") ? "Delivered" : "Failed";
                ErrorLogging.LogInfo("WhatsApp " + templateName + " to " + toNumber + " : " + status + " " + msg.Sid);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return status;
        }

        /// <summary>
        /// Replaces each {{n}} with dynamicParts[n-1]; empty parts leave their placeholder.
        /// </summary>
        private static string FillTemplate(string template, string[] dynamicParts)
        {
            // Example: "Pay {{1}} at {{2}}" with parts {"url", ""} gives "Pay url at {{2}}".
            // Replace changes every occurrence, and "{{1}}" does not match inside "{{10}}".
            if (dynamicParts != null)
            {
                for (int j = 0; j < dynamicParts.Length; j++)
                {
                    if (!string.IsNullOrEmpty(dynamicParts[j]))
                    {
                        template = template.Replace("{{" + (j + 1).ToString() + "}}", dynamicParts[j]);
                    }
                }
            }
            return template;
        }

        private static string GetInternationalNumber(string countryCode, string mobileNumber)
        {
            // Example: number " 5551234" with code " +1" trims to "5551234" and "1", giving
            // "+15551234". A number already starting with "+", or an empty code, returns just the
            // trimmed number.
            string number = mobileNumber.Trim();
            if (number.StartsWith("+") || string.IsNullOrEmpty(countryCode))
            {
                return number;
            }
            return "+" + countryCode.Trim().TrimStart('+') + number;
        }

        #endregion

        #region E-mail and message

        public DataResponse SendEmailandMessage(MessageDetailsrequest MessageDetails, string message, string URLMobileInvoice, TwilioEmailRequest email, string encodedInvoiceNumber, string language, int userId)
        {
            ErrorLogging.LogTrace("SendEmailandMessage");
            DataResponse objResponse = new DataResponse();
            try
            {
                ReceiptResponseData objData = new ReceiptResponseData();
                // SendVia is upper-cased and matched against upper-cased MessageLog names, so its
                // case does not matter; a null SendVia throws and the call returns Failed.
                string sendVia = MessageDetails.SendVia.ToUpper();
                bool hasMobile = !string.IsNullOrEmpty(MessageDetails.CustomerMobileNumber);
                bool hasEmail = !string.IsNullOrEmpty(MessageDetails.CustomerEmailId);
                // Parsed before any send, so a bad UserId sends nothing. This id picks the
                // WhatsApp template, while the userId parameter only goes into the response.
                int messageUserId = Convert.ToInt32(MessageDetails.UserId);

                // Single-channel options need only the matching contact field, but the combined
                // options need both e-mail and mobile. If nothing matches, nothing is sent and the
                // result is still Success.
                if (sendVia.Equals(MessageLog.sms.ToString().ToUpper()) && hasMobile)
                {
                    SendTwilioMessage(MessageDetails.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber);
                }
                else if (sendVia.Equals(MessageLog.email.ToString().ToUpper()) && hasEmail)
                {
                    SendEmail(email, StaticValue.GenerateResponseMethodName);
                }
                else if (sendVia.Equals(MessageLog.Whatsapp.ToString().ToUpper()) && hasMobile)
                {
                    ErrorLogging.LogInfo("Before Calling SendMessageViaWhatsapp " + MessageDetails.CustomerMobileNumber + " URL " + URLMobileInvoice + encodedInvoiceNumber + " User Id " + messageUserId);
                    // WhatsApp gets only the link as {{1}}. With empty business and customer
                    // names, {{2}} becomes the template's user name and {{3}} stays in the text.
                    SendMessageViaWhatsapp(MessageDetails.CustomerMobileNumber, URLMobileInvoice + encodedInvoiceNumber, StaticValue.Invoice, messageUserId, "", "", "", "", "");
                }
                else if (sendVia.Equals(MessageLog.WT.ToString().ToUpper()) && hasMobile)
                {
                    // WT sends WhatsApp then SMS; both adds e-mail after those, ET is SMS plus
                    // e-mail, and WE is WhatsApp plus e-mail.
                    SendMessageViaWhatsapp(MessageDetails.CustomerMobileNumber, URLMobileInvoice + encodedInvoiceNumber, StaticValue.Invoice, messageUserId, "", "", "", "", "");
                    SendTwilioMessage(MessageDetails.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber);
                }
                else if (sendVia.Equals(MessageLog.both.ToString().ToUpper()) && hasEmail && hasMobile)
                {
                    SendMessageViaWhatsapp(MessageDetails.CustomerMobileNumber, URLMobileInvoice + encodedInvoiceNumber, StaticValue.Invoice, messageUserId, "", "", "", "", "");
                    SendTwilioMessage(MessageDetails.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber);
                    SendEmail(email, StaticValue.GenerateResponseMethodName);
                }
                else if (sendVia.Equals(MessageLog.ET.ToString().ToUpper()) && hasEmail && hasMobile)
                {
                    SendTwilioMessage(MessageDetails.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber);
                    SendEmail(email, StaticValue.GenerateResponseMethodName);
                }
                else if (sendVia.Equals(MessageLog.WE.ToString().ToUpper()) && hasEmail && hasMobile)
                {
                    SendMessageViaWhatsapp(MessageDetails.CustomerMobileNumber, URLMobileInvoice + encodedInvoiceNumber, StaticValue.Invoice, messageUserId, "", "", "", "", "");
                    SendEmail(email, StaticValue.GenerateResponseMethodName);
                }
                // Success means only that nothing threw here: WhatsApp and e-mail failures are
                // caught in their senders, and the SMS status is ignored.
                objResponse.Status = GenericHandler.GetResourceValue("Success", language);
                objResponse.StatusCode = StaticValue.statusCodeSuccess;
                objData.InvoiceNumber = MessageDetails.InvoiceNumber;
                objData.MobileNumber = MessageDetails.CustomerMobileNumber;
                objData.SendVia = MessageDetails.SendVia;
                objData.SubTotalAmount = Convert.ToDouble(MessageDetails.SubTotalAmount);
                objData.TotalAmount = Convert.ToDouble(MessageDetails.TotalAmount);
                objData.UserId = userId;
                objResponse.ResponseData = objData;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                objResponse.StatusCode = StaticValue.statusCodeFailed;
                objResponse.Status = GenericHandler.GetResourceValue("Failed", language);
            }
            return objResponse;
        }

        private void SendEmail(TwilioEmailRequest emailRequest, string callingMethodName)
        {
            try
            {
                // Sets the TLS versions for all later ServicePointManager connections in the
                // process, not just this mail.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                SmtpClient smtp = new SmtpClient();
                smtp.Host = emailRequest.Host;
                smtp.Port = emailRequest.Port;
                smtp.EnableSsl = emailRequest.EnableSsl;
                smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(emailRequest.FromEmailId, emailRequest.FromPassword);
                // The body is sent as HTML from the same address whose credentials log in to the
                // SMTP host.
                using (MailMessage mailMessage = new MailMessage(emailRequest.FromEmailId, emailRequest.ToEmailId))
                {
                    mailMessage.Subject = emailRequest.Subject;
                    mailMessage.Body = emailRequest.Body;
                    mailMessage.IsBodyHtml = true;
                    if (!string.IsNullOrEmpty(emailRequest.ToCCEmailId))
                    {
                        // CC and BCC are comma-separated lists. Any address MailAddress rejects
                        // throws, and the whole mail is dropped, logged but not reported to the
                        // caller.
                        foreach (string cc in emailRequest.ToCCEmailId.Split(','))
                        {
                            mailMessage.CC.Add(new MailAddress(cc));
                        }
                    }
                    if (!string.IsNullOrEmpty(emailRequest.ToBCCEmailId))
                    {
                        foreach (string bcc in emailRequest.ToBCCEmailId.Split(','))
                        {
                            mailMessage.Bcc.Add(new MailAddress(bcc));
                        }
                    }
                    ErrorLogging.LogInfo("Called From " + callingMethodName + " Before Calling smtp Send Mail To :" + emailRequest.ToEmailId);
                    smtp.Send(mailMessage);
                    ErrorLogging.LogInfo("Called From " + callingMethodName + " After Called smtp Sent Mail To :" + emailRequest.ToEmailId);
                }
                smtp.Dispose();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        #endregion
    }
}
