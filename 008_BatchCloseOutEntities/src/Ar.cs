/*
 * Holds an id, a result string and the EdnaScoreCard rows linked to it; the constructor starts
 * that collection empty so additions need no null check.
 */
namespace BatchCloseOut.Entities
{
    using System.Collections.Generic;
    
    public partial class Ar
    {
        public Ar()
        {
            this.EdnaScoreCards = new HashSet<EdnaScoreCard>();
        }
    
        public long ID { get; set; }
        public string result { get; set; }
    
        public virtual ICollection<EdnaScoreCard> EdnaScoreCards { get; set; }
    }
}
