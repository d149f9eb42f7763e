/*
 * Pairs a numeric account type key with its name.
 */
namespace BatchCloseOut.Entities
{
    public class AccountType
    {
        public int ID { get; set; }

        public string Name { get; set; }
    }
}
