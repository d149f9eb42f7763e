/*
 * Holds a file response whose sequence number, transmission date and record count are all strings,
 * left unparsed for the caller.
 */
namespace BatchCloseOut.Entities
{
    public class SaleFileResponse
    {
        public int id { get; set; }
        public string CAPNumber {  get; set; } 
        public string ConfirmationMessage {  get; set; } 
        public string FileSequenceNumber { get; set; } 
        public string FILETRANSMISSIONDATE { get; set; } 
        public string RECORDCOUNT { get; set; } 
    }
}
