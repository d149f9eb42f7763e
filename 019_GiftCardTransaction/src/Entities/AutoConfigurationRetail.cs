/*
 * Links an integer Id to an optional order id and an optional customer reference identifier.
 */
namespace GiftCardTransaction.Entities
{
    public class AutoConfigurationRetail
    {
        public int Id { get; set; }
        public int? OrderId { get; set; }
        public int? CustomerReferenceIdentifier { get; set; }
    }
}
