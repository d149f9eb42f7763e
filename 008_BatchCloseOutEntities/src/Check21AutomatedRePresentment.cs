/*
 * A lookup row with an int ID, a Name and an optional creation date.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Check21AutomatedRePresentment
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
