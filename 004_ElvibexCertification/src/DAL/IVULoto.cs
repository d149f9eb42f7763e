/*
 * Holds one IVU lotto number with its draw information, an accessed flag and the transactions
 * linked to it.
 */
namespace ElvibexCertification.DAL
{
    using System.Collections.Generic;

    public partial class IVULoto
    {
        public IVULoto()
        {
            // Starts with an empty set so transactions can be added without a null check.
            this.TransactionInfo = new HashSet<TransactionInfo>();
        }

        public int ID { get; set; }

        public string IVUNumber { get; set; }

        public bool IsAccessed { get; set; }

        public string IVUDrawInfo { get; set; }

        public virtual ICollection<TransactionInfo> TransactionInfo { get; set; }
    }
}
