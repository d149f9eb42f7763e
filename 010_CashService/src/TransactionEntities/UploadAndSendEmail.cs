/*
 * Bundles a file's name and bytes with an email's recipient, subject and body, plus a message and
 * an updated file name.
 */
namespace CashService.TransactionEntities
{
    public class UploadAndSendEmail
    {
        public string FileName { get; set; }

        public byte[] FileBytes { get; set; }

        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public string Message { get; set; }

        public string UpdatedFileName { get; set; }
    }
}
