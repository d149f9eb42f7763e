/*
 * Carries an invoice reply: status, status code and message, the invoice data, one transaction
 * result and a list of card-on-file entries.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaRaInvoiceResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public IxdaRaInvoiceInfoResponse ResponseData { get; set; }
        public IxdaRaTransactionResponseModel TransactionResponseModel { get; set; }
        public List<CardOnFileDetails> CardOnFileDetails { get; set; }
    }
}
