/*
 * Records one call to the payment service: function name, card, amounts, status, response and
 * approval codes, merchant, terminal and user identity, and card classification. Amount and
 * TransactionAmount are separate doubles. CreationDate is nullable and may be left unset, and
 * AllowLotoGeneration is a flag carried with the record.
 */
using System;

namespace CalvoVia.Model.TortaNorRequestResponse
{
    public class TortaNorRequestResponse
    {
        public int Id { get; set; }
        public string FunctionName { get; set; }
        public string CardNumber { get; set; }
        public double Amount { get; set; }
        public string Status { get; set; }
        public DateTime? CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
        /// <summary>
        /// AccuResponseCode is held apart from ResponseCode, so each code keeps its own value.
        /// </summary>
        public string AccuResponseCode { get; set; }
        public string CardNumberLastDigit { get; set; }
        public string InvoiceNumber { get; set; }
        public int UserID { get; set; }
        public string IndustryType { get; set; }
        public string TransactionStatus { get; set; }
        public string CardType { get; set; }
        public string CardIssuer { get; set; }
        public string TerminalId { get; set; }
        public double TransactionAmount { get; set; }
        public bool AllowLotoGeneration { get; set; }
    }
}
