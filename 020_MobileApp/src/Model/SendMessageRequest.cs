/*
 * Groups the inputs of a message send, including nested invoice and email objects, as plain
 * settable properties with no logic.
 */
namespace MobileApp.Model
{
    public class SendMessageRequest
    {
        public InvoiceDetailsRequest invoiceDetail { get; set; }
        public string message { get; set; }
        public string MobileNumber { get; set; }
        public string URLMobileInvoice { get; set; }
        public EmailRequest email { get; set; }
        public string encodedInvoiceNumber { get; set; }
        public string encodedReceiptNumber { get; set; }
        public string language { get; set; }
        /// <summary>
        /// A non-nullable int, so it reads 0 when it is never set.
        /// </summary>
        public int userId { get; set; }
    }
}
