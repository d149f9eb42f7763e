/*
 * Holds one merchant account record entirely as strings apart from the int id, covering login,
 * schema, contact, token, merchant, terminal and user fields; userId is text here, unlike the int
 * UserId in MerchantSignatureStatus.
 */
namespace MobileApp.DAL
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
