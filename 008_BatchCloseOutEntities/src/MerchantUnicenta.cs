/*
 * Holds one account record as plain strings: login name and secret, schema name, contact details,
 * a unique number, status, token, and merchant, terminal and user ids. Member names are lower
 * camel case, and every id except the int key is a string. Code comparing userId with the int user
 * ids of other entities must therefore convert it.
 */
namespace BatchCloseOut.Entities
{
    public partial class MerchantUnicenta
    {
        public int id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string schemaname { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
        public string phoneNo { get; set; }
        public string address { get; set; }
        public string uniqueNo { get; set; }
        public string status { get; set; }
        public string token { get; set; }
        public string merchantid { get; set; }
        public string terminalId { get; set; }
        public string userId { get; set; }
    }
}
