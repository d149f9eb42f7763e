/*
 * Carries the SMTP settings and the alert details that Email.SendEmail reads, fills in and sends.
 */
namespace ElvaDor.Utility
{
    public class EmailRequest
    {
        public string FromEmailId { get; set; }

        public string ToEmailId { get; set; }

        public string ToCCEmailId { get; set; }

        public string ToBCCEmailId { get; set; }

        public string FromPassword { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public bool EnableSsl { get; set; }

        /// <summary>
        /// Kept as text and printed unchanged in the alert body.
        /// </summary>
        public string Total { get; set; }

        public string MerchantDBAName { get; set; }

        /// <summary>
        /// SendEmail replaces this with the masked form before building the body.
        /// </summary>
        public string CardNumber { get; set; }

        public string cardIssuer { get; set; }

        public string Country { get; set; }

        public string AuthCode { get; set; }
    }
}
