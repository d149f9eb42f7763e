/*
 * Stores a merchant signature string and a name under a long ID.
 */
namespace BatchCloseOut.Entities
{
    public class MasterSignature
    {
        public long ID { get; set; }
        public string MerchantSignature { get; set; }
        public string Name { get; set; }
    }
}
