/*
 * Describes a transaction request: user id, MID, TID, UserSystemTrace, IndustaryType and ChipType
 * strings, an int MessageType, invoice number, device model, customer names, e-mail and company, a
 * card type, the IsUSissureCard flag, a description and a double TransactionAmount.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class TransactionRequest
    {
        public int UserID { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public int UserSystemTrace { get; set; }
        public string IndustaryType { get; set; }
        public int MessageType { get; set; }
        public string ChipType { get; set; }
        public string InvoiceNumber { get; set; }
        public string DeviceModel { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public bool IsUSissureCard { get; set; }
        public double TransactionAmount { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string CardType { get; set; }
    }
}
