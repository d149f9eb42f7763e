/*
 * Holds one transaction detail row: trace number, time, type, card issuer and digits, amounts,
 * taxes and tip. The class is internal to its assembly.
 */
using System;

namespace EMVRestaurant.TransactionEntities
{
    class DetailReqResponse
    {
        public int SystTrace { get; set; }
        public DateTime? TranDatetime { get; set; }
        public string TransactionType { get; set; }
        public string CardIssuerName { get; set; }
        public string CardNumberDigits { get; set; }
        public double? Amount { get; set; }
        public decimal? ReducedStatTax { get; set; }
        public double? MunTax { get; set; }
        public double? SvrTax { get; set; }
        public double? SaleTax { get; set; }

        public double? TransAmount { get; set; }
        /// <summary>
        /// Non-nullable, so a missing tip reads as 0.
        /// </summary>
        public double TipAmt { get; set; }
    }
}
