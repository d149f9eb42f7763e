/*
 * A plain data holder for one card-type row. No property is validated, and ID, EntryModeID and
 * CreatedDate read 0 or DateTime.MinValue if they are never assigned.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class CardType
    {
        public int ID { get; set; }
        public int EntryModeID { get; set; }
        public string EntryModeDescription { get; set; }
        public string CardBrand { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> ModifiedBy { get; set; }
    }
}
