/*
 * Holds one transaction row with merchant details (tax id, number, name, state, city, category
 * code), host and terminal, taxes, IVU number and auth code. TIME is a string kept apart from the
 * nullable TransactionDateTime.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionInfoByMerchantTaxId_Result
    {
        public int UserId { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TIME { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// TransacationAmount and TransactionAmount are two separate properties, so a value set on
        /// one does not appear on the other.
        /// </summary>
        public Nullable<double> TransacationAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string MerchantTaxID { get; set; }
        public string MerchantNumber { get; set; }
        public string MerchantName { get; set; }
        public string MerchantState { get; set; }
        public string MerchantCity { get; set; }
        public string PaymentMode { get; set; }
        public int SystemTrace { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string IVUNumber { get; set; }
        public string AuthCode { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// AdditionalAmount and ReducedStateTax are non-nullable, so they read 0 rather than null
        /// when not set.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public decimal ReducedStateTax { get; set; }
    }
}
