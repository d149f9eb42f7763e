/*
 * Holds a number, draw text and an accessed flag, with TransactionInfo links in a collection the
 * constructor starts empty, so adds work at once.
 */
using System.Collections.Generic;

namespace ECommerce.Entities
{
    public class IVULoto
    {
        public IVULoto()
        {
            TransactionInfo = new HashSet<TransactionInfo>();
        }

        public int ID { get; set; }
        public string IVUNumber { get; set; }
        public bool IsAccessed { get; set; }
        public string IVUDrawInfo { get; set; }

        public virtual ICollection<TransactionInfo> TransactionInfo { get; set; }
    }
}
