/*
 * Stores one lotto number with an access flag and draw text, and links it to many TransactionInfo
 * records through a virtual collection that the constructor starts empty.
 */
namespace MobileApp.DAL
{
    using System.Collections.Generic;
    
    public partial class IVULoto
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public IVULoto()
        {
            // The collection starts empty rather than null, so transactions can be added right
            // after construction; HashSet keeps one copy of an item equal to one already present.
            this.TransactionInfo = new HashSet<TransactionInfo>();
        }
    
        public int ID { get; set; }
        public string IVUNumber { get; set; }
        public bool IsAccessed { get; set; }
        public string IVUDrawInfo { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<TransactionInfo> TransactionInfo { get; set; }
    }
}
