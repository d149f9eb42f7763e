/*
 * Tests the messaging layer against an HttpListener that answers one request per test with the XML
 * in reply and records the body it received in lastRequest. The constructor starts the listener
 * and a single background ServeOne, and Dispose closes it. Tests change reply or close the
 * listener before calling, to reach the rejection and unreachable paths, then check the parsed
 * response and the posted XML.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using TwilioMessageServices;
using TwilioMessageServices.BusinessLayer;
using TwilioMessageServices.Model;
using Xunit;

namespace Gateway.Tests
{
    // Part 024: SMS through Mobissa (XML over HTTP; a loopback listener stands in for Mobissa),
    // WhatsApp through Twilio, and SendEmailandMessage's channel rules.
    public class Part024Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own listener, started
        /// in the constructor and closed in Dispose.
        /// </summary>
        private readonly HttpListener mobissa = new HttpListener();
        /// <summary>
        /// Written by the ServeOne thread and read by the test thread; it stays null when no
        /// request arrives, which the e-mail test relies on.
        /// </summary>
        private volatile string lastRequest;
        /// <summary>
        /// ServeOne reads reply only after a request arrives, so a test can replace it before
        /// sending, as the rejection test does.
        /// </summary>
        private string reply = "<push-response><status>0</status><infor>accepted</infor></push-response>";

        public Part024Tests()
        {
            // Mobi_Msg_URL in the test App.config names this listener.
            mobissa.Prefixes.Add(ConfigurationManager.AppSettings["Mobi_Msg_URL"]);
            mobissa.Start();
            Task.Run(() => ServeOne());
        }

        public void Dispose()
        {
            mobissa.Close();
        }

        private void ServeOne()
        {
            try
            {
                HttpListenerContext context = mobissa.GetContext();
                // The body is recorded before the reply is written, so it is already set when the
                // client call returns.
                lastRequest = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/xml";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // listener closed
            }
        }

        [Fact]
        public void SendMessageByMobissaPostsPushRequestAndReadsTheReply()
        {
            // The reply's status and infor are parsed into PushResponse, and the posted body is an
            // ISO-8859-1 push-request that carries the def-code and password.
            PushResponse response = new MobisaSendSMS().SendMobissaSMS(new MessageMobissaRequest { user = "7875550100", text = "hello" });

            Assert.Equal(0, response.status);
            Assert.Equal("accepted", response.infor);
            Assert.Contains("ISO-8859-1", lastRequest);
            Assert.Contains("<push-request", lastRequest);
            Assert.Contains("<def-code>1234</def-code>", lastRequest);
            Assert.Contains("<password>secret</password>", lastRequest);
        }

        [Fact]
        public void SendMessageRoutesPuertoRicoNumbersToMobissa()
        {
            // This number is sent through Mobissa, and the reply's status comes back as the string
            // "0".
            string status = new SendMessageDetail().SendTwilioMessage("7875550100", "your code 1234");

            Assert.Equal("0", status);
            Assert.Contains("<text>your code 1234</text>", lastRequest);
            Assert.Contains("<user>7875550100</user>", lastRequest);
        }

        [Fact]
        public void MobissaRejectionIsNotReportedAsSent()
        {
            // A nonzero status in the reply leaves Status and Result unset.
            reply = "<push-response><status>3</status><infor>bad number</infor></push-response>";

            MessageResponse response = new TwilioSendSms().SendTwilioMessage(new MessageRequest { user = "9395550100", text = "hi" });

            Assert.Null(response.Status);
            Assert.Null(response.Result);
        }

        [Fact]
        public void MobissaUnreachableReturnsAnEmptyReplyWithoutThrowing()
        {
            // With the listener closed the call cannot connect, yet it returns a PushResponse with
            // no infor instead of throwing.
            mobissa.Close();

            PushResponse response = new MobisaSendSMS().SendMobissaSMS(new MessageMobissaRequest { user = "7875550100", text = "hello" });

            Assert.Null(response.infor);
        }

        [Fact]
        public void SendWhatsappReachesTheDatabaseAndFailsWithoutIt()
        {
            var request = new WhatsappRequest { ContactNumber = "5550100", ApplicationName = "IxdaRaReceipt", DynamicParts = new[] { "http://receipt", "Shop" } };

            // Without the database the WhatsApp send answers "Failed" instead of throwing.
            Assert.Equal("Failed", new SendMessageDetail().SendWhatsapp(request));
        }

        [Fact]
        public void SendEmailandMessageBySmsSendsTheInvoiceLinkAndEchoesTheInvoice()
        {
            var details = new MessageDetailsrequest { SendVia = "SMS", CustomerMobileNumber = "7875550100", InvoiceNumber = "INV-7", SubTotalAmount = 10, TotalAmount = 11.5 };

            DataResponse response = new SendMessageDetail().SendEmailandMessage(details, "Pay here: ", "http://pay/", new TwilioEmailRequest(), "abc", "en", 42);

            Assert.Equal("00", response.StatusCode);
            Assert.Equal("Success", response.Status);
            // The SMS text is the message, the URL and the token joined with no separator.
            Assert.Contains("<text>Pay here: http://pay/abc</text>", lastRequest);
            Assert.Equal("INV-7", response.ResponseData.InvoiceNumber);
            Assert.Equal(11.5, response.ResponseData.TotalAmount);
            // The response echoes the invoice fields and the user id that was passed in.
            Assert.Equal(42, response.ResponseData.UserId);
        }

        [Fact]
        public void SendEmailandMessageNeedsTheContactForTheChannel()
        {
            // e-mail chosen but no address given: nothing goes out, the request still succeeds
            var noEmail = new MessageDetailsrequest { SendVia = "email", CustomerMobileNumber = "7875550100" };
            Assert.Equal("00", new SendMessageDetail().SendEmailandMessage(noEmail, "m", "u", new TwilioEmailRequest(), "x", "en", 1).StatusCode);
            // When e-mail is chosen, the mobile number alone does not cause an SMS to be sent.
            Assert.Null(lastRequest);

            // no channel at all is a failure
            DataResponse failed = new SendMessageDetail().SendEmailandMessage(new MessageDetailsrequest(), "m", "u", new TwilioEmailRequest(), "x", "en", 1);
            // With no channel set, the status is "03".
            Assert.Equal("03", failed.StatusCode);
            Assert.Equal("Failed", failed.Status);
        }
    }
}
