/*
 * Entity row for one user's settings. It holds separate credit and debit merchant and terminal
 * ids, a user merchant id, tax switches and rates, and a retrieval reference counter.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        /// <summary>
        /// The credit and debit MID/TID pairs are separate columns, so each card kind can use its
        /// own merchant and terminal.
        /// </summary>
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public bool IsServiceTax { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// The tax rates mix types: MunicipalTaxs, SaleTax and ServiceTax are doubles, while
        /// ReducedStateTax is a decimal.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public decimal ReducedStateTax { get; set; }
        public int RetrievalRefNo { get; set; }
        public double SaleTax { get; set; }
        public double ServiceTax { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string UserMerchantID { get; set; }
    }
}
