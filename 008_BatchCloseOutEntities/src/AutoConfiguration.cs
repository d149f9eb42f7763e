/*
 * Holds nullable order and customer reference ids plus a LastUserMID string, keyed by an int Id.
 */
namespace BatchCloseOut.Entities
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
