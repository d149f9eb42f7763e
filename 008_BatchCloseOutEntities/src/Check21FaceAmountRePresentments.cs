/*
 * Has the same three-property shape as the other Check21 lookups, with no shared base type.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Check21FaceAmountRePresentments
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
