/*
 * Holds a user's email, address, phone, merchant category code, separate credit and debit merchant
 * and terminal ids, and optional auto-host settings.
 */
using System;

namespace CashService.TransactionEntities
{
    public class UserModel
    {
        public int UserId { get; set; }
        public string EmailId { get; set; }
        /// <summary>
        /// isAutoHost and AutoHostTime are both nullable, so either can be unset on its own.
        /// </summary>
        public bool? isAutoHost { get; set; }
        public TimeSpan? AutoHostTime { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public string UserMerchantID { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
    }
}
