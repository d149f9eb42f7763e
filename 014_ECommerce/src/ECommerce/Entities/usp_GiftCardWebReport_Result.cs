/*
 * Flat data carrier for one gift card report line, with card number, trace, transaction type,
 * amounts, taxes, tip, total, time, server, active flag, balance and redeem source.
 */
using System;

namespace ECommerce.Entities
{
    public partial class usp_GiftCardWebReport_Result
    {
        public string GiftCardNumber { get; set; }
        public Nullable<int> SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> SaleTax { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public Nullable<int> ServerId { get; set; }
        /// <summary>
        /// Nullable bool, so a line may carry no active state at all.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public Nullable<double> Balance { get; set; }
        public string RedeemFrom { get; set; }
    }
}
