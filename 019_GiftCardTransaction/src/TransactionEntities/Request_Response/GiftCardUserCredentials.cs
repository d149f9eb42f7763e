/*
 * Holds a user's id, name, password, category, merchant id and device serial number, with no
 * checks on any of them.
 */
namespace GiftCardTransaction.TransactionEntities.Request_Response
{
    public class GiftCardUserCredentials
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Category { get; set; }
        public string MerchantId { get; set; }
        public string DeviceSerialNumber { get; set; }
    }
}
