/*
 * Card transaction result holding mostly string fields, among them AuthCode, AID, TSI, TVR and
 * ResponseCode, with TransactionID, SystemTrace and UserID as ints. SystemTrace is an int here
 * while TransactionDetailsDebitResponseData keeps it as a string, so moving a value between them
 * needs a conversion that fails on non-digit text. IsIVULotoIDGenerate is the only flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TransactionResponseModel
    {
        public int TransactionID { get; set; }
        public string AuthCode { get; set; }
        public int SystemTrace { get; set; }
        public string IVULottoNumber { get; set; }
        public string Host { get; set; }
        public string TerminalID { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public int UserID { get; set; }
        public string TSI { get; set; }
        public string TVR { get; set; }
        public string ActualCardType { get; set; }
        public string CardDigits { get; set; }
        public string CardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public string TransactionType { get; set; }
        public string RetrievalRefNo { get; set; }
        public bool IsIVULotoIDGenerate { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string DeviceModel { get; set; }
        public string ResponseCode { get; set; }
        public string FirstDataResponse { get; set; }
    }
}
