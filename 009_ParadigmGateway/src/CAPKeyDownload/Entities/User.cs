/*
 * Holds one user account: login state and password, separate credit and debit merchant and
 * terminal IDs, contact names, admin flag and tax settings.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class User
    {
        public bool IsActive { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public string Password { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        /// <summary>
        /// RetrievalRefNo and SystemTrace are plain ints kept per user, while TransactionResponse
        /// stores both values as strings.
        /// </summary>
        public int RetrievalRefNo { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public string EmailId { get; set; }
        public string FirstName { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsTaxesEnables { get; set; }
        public string LastName { get; set; }
        public string MerchantCategoryCode { get; set; }
        /// <summary>
        /// Tax rates are doubles here, while TransactionInfo holds its tax percentages as decimals.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
    }
}
