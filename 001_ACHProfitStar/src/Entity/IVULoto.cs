    /*
     * Holds one IVU number with its draw information and an accessed flag.
     */
    namespace ACHProfitStar.Entity
{
    
public class IVULoto
{
    public int ID { get; set; }
    public string IVUNumber { get; set; }
    public bool IsAccessed { get; set; }
    public string IVUDrawInfo { get; set; }
}
}
