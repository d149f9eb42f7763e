/*
 * Everything needed to send one email: mail host, port and SSL switch, sender address, ID and
 * password, the To, CC and BCC recipients, subject and body.
 */
namespace CashService.TransactionEntities
{
    public class EmailRequest
    {
        public string Body { get; set; }
        public bool EnableSsl { get; set; }
        public string FromEmailAddress { get; set; }
        public string FromEmailId { get; set; }
        public string FromPassword { get; set; }
        public string Host { get; set; }
        /// <summary>
        /// Port is a plain int and reads 0 unless it is set.
        /// </summary>
        public int Port { get; set; }
        public string Subject { get; set; }
        public string ToBCCEmailId { get; set; }
        public string ToCCEmailId { get; set; }
        public string ToEmailId { get; set; }
    }
}
