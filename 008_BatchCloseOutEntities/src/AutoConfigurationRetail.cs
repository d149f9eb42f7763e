/*
 * Holds the same nullable OrderId and CustomerReferenceIdentifier pair as AutoConfiguration,
 * without LastUserMID.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class AutoConfigurationRetail
    {
        public int Id { get; set; }
        public Nullable<int> OrderId { get; set; }
        public Nullable<int> CustomerReferenceIdentifier { get; set; }
    }
}
