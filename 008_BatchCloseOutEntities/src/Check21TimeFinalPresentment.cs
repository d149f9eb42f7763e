/*
 * Has the same shape as Check21TimingOfFinalPresentment, yet is a separate type with no conversion
 * between them.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Check21TimeFinalPresentment
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
