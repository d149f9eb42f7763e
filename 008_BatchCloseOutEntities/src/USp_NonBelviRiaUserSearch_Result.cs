/*
 * Plain partial data holder for one user search row of contact, address, business and account
 * fields. Nothing here checks or formats values, so null or empty strings pass through unchanged.
 */
namespace BatchCloseOut.Entities
{
    public partial class USp_NonBelviRiaUserSearch_Result
    {
        public string username { get; set; }
        public string MerchantLastname { get; set; }
        public string Merchantname { get; set; }
        /// <summary>
        /// userid is the only non-string property; as a plain int it reads 0 when unset, so a
        /// missing id looks like id 0.
        /// </summary>
        public int userid { get; set; }
        public string Phonenumber { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Address { get; set; }
        public string BusinessName { get; set; }
        public string MID { get; set; }
        public string TerminalId { get; set; }
        public string MerchantType { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public string SecondaryAccountNumber { get; set; }
    }
}
