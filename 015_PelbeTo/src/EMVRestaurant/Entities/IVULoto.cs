/*
 * Holds one IVUNumber with draw info and an access flag, along with the TransactionInfo records
 * linked to it.
 */
namespace EMVRestaurant.Entities
{
    using System.Collections.Generic;
    
    public partial class IVULoto
    {
        public IVULoto()
        {
            // Because the set starts empty, callers can add linked transactions without a null
            // check.
            this.TransactionInfo = new HashSet<TransactionInfo>();
        }
    
        public int ID { get; set; }
        public string IVUNumber { get; set; }
        public bool IsAccessed { get; set; }
        public string IVUDrawInfo { get; set; }
    
        public virtual ICollection<TransactionInfo> TransactionInfo { get; set; }
    }
}
