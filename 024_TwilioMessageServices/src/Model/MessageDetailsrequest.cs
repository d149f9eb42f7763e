/*
 * Carries an invoice message request: channel, customer mobile or email, user, invoice number and
 * amounts; UserId and both amounts are nullable.
 */
namespace TwilioMessageServices.Model
{
    public class MessageDetailsrequest
    {
        public string SendVia { get; set; }

        public string CustomerMobileNumber { get; set; }

        public string CustomerEmailId { get; set; }

        public int? UserId { get; set; }
        public string InvoiceNumber { get; set; }

        public double? SubTotalAmount { get; set; }
        public double? TotalAmount { get; set; }



    }
}
