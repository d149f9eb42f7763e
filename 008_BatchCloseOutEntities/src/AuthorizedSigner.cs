/*
 * Holds a signer title and the three sets of ElvibexOptBlue records that refer to it.
 */
namespace BatchCloseOut.Entities
{
    using System.Collections.Generic;
    
    public partial class AuthorizedSigner
    {
        /// <summary>
        /// Starts all three collections as empty HashSets, so a new signer can take related records
        /// without null checks, and adding the same record object twice keeps one entry.
        /// </summary>
        public AuthorizedSigner()
        {
            this.ElvibexOptBlueERRs = new HashSet<ElvibexOptBlueERR>();
            this.ElvibexOptBluePassThruInterchanges = new HashSet<ElvibexOptBluePassThruInterchange>();
            this.ElvibexOptBlueTiereds = new HashSet<ElvibexOptBlueTiered>();
        }
    
        public int ID { get; set; }
        public string TitleofAuthorizedSigner { get; set; }
    
        public virtual ICollection<ElvibexOptBlueERR> ElvibexOptBlueERRs { get; set; }
        public virtual ICollection<ElvibexOptBluePassThruInterchange> ElvibexOptBluePassThruInterchanges { get; set; }
        public virtual ICollection<ElvibexOptBlueTiered> ElvibexOptBlueTiereds { get; set; }
    }
}
