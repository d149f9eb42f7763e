/*
 * Stores an order ID, a customer reference identifier and the last user MID; only Id is
 * non-nullable.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class AutoConfiguration
    {
        public int Id { get; set; }
        public Nullable<int> OrderId { get; set; }
        public Nullable<int> CustomerReferenceIdentifier { get; set; }
        public string LastUserMID { get; set; }
    }
}
