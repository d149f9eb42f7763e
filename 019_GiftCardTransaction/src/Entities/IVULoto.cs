/*
 * Holds one IVUNumber with its draw info and an IsAccessed flag that starts false on a new
 * instance.
 */
namespace GiftCardTransaction.Entities
{
    public partial class IVULoto
    {
        public int ID { get; set; }
        public string IVUNumber { get; set; }
        public bool IsAccessed { get; set; }
        public string IVUDrawInfo { get; set; }
    }
}
