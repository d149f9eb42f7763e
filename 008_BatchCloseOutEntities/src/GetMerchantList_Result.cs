/*
 * Links a user login and name to the merchant, terminal and device it belongs to, mostly as plain
 * text.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetMerchantList_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string MerchantName { get; set; }
        public string EmailId { get; set; }
        /// <summary>
        /// MerchantId is text here but a long in other result types, so matching them needs a
        /// conversion.
        /// </summary>
        public string MerchantId { get; set; }
        public string TerminalID { get; set; }
        public string SecurityCode { get; set; }
        public string DeviceType { get; set; }
        public Nullable<bool> IsUsed { get; set; }
    }
}
