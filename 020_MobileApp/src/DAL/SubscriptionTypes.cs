/*
 * Lookup row pairing an ID with a subscription type name.
 */
namespace MobileApp.DAL
{
    public class SubscriptionTypes
    {
        public int ID { get; set; }
        public string SubscriptionType { get; set; }
    }
}
