/*
 * Holds what is shown for one transaction's invoice: card and auth details, trace, a date-time
 * already in text form, amounts with taxes and tip, merchant contact and logo, and a nested
 * IxdaraMerchantInfo.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class InvoiceInfoResponse
    {
        public int TransactionID { get; set; }
        public string AuthCode { get; set; }
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardType { get; set; }
        public string CardEntryMode { get; set; }
        public string PaymentMode { get; set; }
        public string transactiontype { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string OrderNumber { get; set; }
        public string IVUNumber { get; set; }
        public int SystemTrace { get; set; }
        /// <summary>
        /// A string, not a DateTime, so its format is set by whatever code fills it.
        /// </summary>
        public string TransactionDateTime { get; set; }
        /// <summary>
        /// The amounts mix types: TransactionAmount, SalesTax, MuncipalTax, ServiceTax and Total
        /// are doubles, while StateTaxPercent, ReducedStateTax and TipAmount are decimals, so
        /// summing across them needs casts.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<decimal> StateTaxPercent { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
        public Nullable<double> Total { get; set; }
        public string MerchantName { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string LogoImagePath { get; set; }
        /// <summary>
        /// Nested object that is null unless set.
        /// </summary>
        public IxdaraMerchantInfo ixdaraMerchantInfo { get; set; }
    }
}
