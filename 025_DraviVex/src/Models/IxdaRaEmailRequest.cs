/*
 * Groups the fields of one outgoing email with no behavior of its own: sender and recipient
 * addresses, subject and body, server host, port and SSL flag, and a second, separate user id and
 * password pair.
 */
namespace DraviVex.Models
{
    public class IxdaRaEmailRequest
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

        public string AWSMailUserId { get; set; }
        public string AWSMailSenderPassword { get; set; }
    }
}
