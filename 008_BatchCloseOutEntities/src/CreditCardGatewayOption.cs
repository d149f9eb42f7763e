/*
 * Names one credit card gateway option by Id, with an optional creation date.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class CreditCardGatewayOption
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
