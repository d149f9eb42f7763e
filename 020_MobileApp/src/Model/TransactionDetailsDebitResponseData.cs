/*
 * Transaction details with one flag each for sale, refund and void on both the debit and credit
 * side, and a nullable decimal TipAmount; SystemTrace is a string here but an int in
 * TransactionResponseModel.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TransactionDetailsDebitResponseData
    {
        public string PaymentMode { get; set; }
        public string TransactionType { get; set; }
        public bool IsDebitSale { get; set; }
        public bool IsRefundDebitSale { get; set; }
        public bool IsDebitVoidSale { get; set; }
        public bool IsCreditSale { get; set; }
        public bool IsRefundCreditSale { get; set; }
        public bool IsCreditVoidSale { get; set; }
        public decimal? TipAmount { get; set; }
        public bool Pinfalg { get; set; }
        public int UserId { get; set; }
        public string SystemTrace { get; set; }
        public string TerminalId { get; set; }
    }
}
