/*
 * Flat data carrier for one merchant search hit, with name, contact and address strings, business
 * name, MID, terminal ID, merchant type and two account numbers.
 */
namespace ECommerce.Entities
{
    public partial class USp_NonBelviRiaUserSearch_Result
    {
        public string username { get; set; }
        public string MerchantLastname { get; set; }
        public string Merchantname { get; set; }
        /// <summary>
        /// The only non-string member here; an unset userid reads 0.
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
