/*
 * Holds an IVU number record with an access flag, draw text and its linked TransactionInfo rows.
 */
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public partial class IVULoto
    {
        public IVULoto()
        {
            // Starts the collection empty, so Add works on a new object without a null check.
            this.TransactionInfoes = new HashSet<TransactionInfo>();
        }
    
        public int ID { get; set; }
        public string IVUNumber { get; set; }
        public bool IsAccessed { get; set; }
        public string IVUDrawInfo { get; set; }
    
        public virtual ICollection<TransactionInfo> TransactionInfoes { get; set; }
    }
}
