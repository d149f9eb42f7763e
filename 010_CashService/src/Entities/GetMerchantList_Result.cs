/*
 * One row of a merchant list: merchant and terminal IDs, the user's login and names, email,
 * security code and a used flag.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class GetMerchantList_Result
    {
        public string EmailId { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// Nullable, so a row with no value holds null rather than false.
        /// </summary>
        public Nullable<bool> IsUsed { get; set; }
        public string LastName { get; set; }
        public string MerchantId { get; set; }
        public string MerchantName { get; set; }
        public string MiddleName { get; set; }
        public string SecurityCode { get; set; }
        public string TerminalID { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
    }
}
