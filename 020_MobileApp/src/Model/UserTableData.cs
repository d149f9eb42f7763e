/*
 * Holds one user's row: id, names, address, email, nullable created and modified times, credit and
 * debit merchant and terminal ids, and country code, all without null guards.
 */
using System;

namespace MobileApp.Model
{
    public class UserTableData
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public string MiddleName { get; set; }

        public string CountryCode { get; set; }
    }
}
