/*
 * Holds a user's settings: user name, country code, credit and debit merchant and terminal ids,
 * tax switches and rates, and a logo path.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string CountryCode { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// Plain double, while ReducedStateTax below is decimal, so combining the two needs an
        /// explicit cast.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        /// <summary>
        /// The only nullable member, so null is distinct from false here.
        /// </summary>
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public string LogoImagePath { get; set; }
        public bool IsReducedStateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
    }
}
