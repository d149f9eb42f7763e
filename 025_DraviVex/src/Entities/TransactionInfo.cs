/*
 * Holds one transaction record: merchant and terminal ids, auth code, amount, reply message,
 * system trace, invoice number, customer and device details. UserId and SystemTrace are plain ints
 * and read 0 when unset. Only TransactionAmount and IsLevel3 are nullable.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionInfo
    {
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public int SystemTrace { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string DeviceModel { get; set; }
        public bool IsUSissureCard { get; set; }
        public Nullable<bool> IsLevel3 { get; set; }
    }
}
