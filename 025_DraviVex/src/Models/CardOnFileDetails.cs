/*
 * Holds a stored card record: CofId, UserId, merchant id, postal code, and the
 * PrimaryAccountNumber and CardNumber strings.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class CardOnFileDetails
    {
        public int CofId { get; set; }
        public int UserId { get; set; }
        public string MerchantId { get; set; }
        public string PostalCode { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public string CardNumber { get; set; }
    }
}
