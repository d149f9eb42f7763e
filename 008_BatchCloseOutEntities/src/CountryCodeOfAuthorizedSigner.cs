/*
 * Holds one country code entry for an authorized signer: an integer ID, two code strings, and
 * three sets of ElvibexOptBlue records that refer back to it.
 */
namespace BatchCloseOut.Entities
{
    using System.Collections.Generic;
    
    public partial class CountryCodeOfAuthorizedSigner
    {
        public CountryCodeOfAuthorizedSigner()
        {
            // The collections start empty rather than null, so a new instance can have related
            // records added or enumerated without a null check.
            this.ElvibexOptBlueERRs = new HashSet<ElvibexOptBlueERR>();
            this.ElvibexOptBluePassThruInterchanges = new HashSet<ElvibexOptBluePassThruInterchange>();
            this.ElvibexOptBlueTiereds = new HashSet<ElvibexOptBlueTiered>();
        }
        public int ID { get; set; }
        public string CountryCodeOfAuthorizedSigner1 { get; set; }
        public string CountryCode { get; set; }
        public virtual ICollection<ElvibexOptBlueERR> ElvibexOptBlueERRs { get; set; }
        public virtual ICollection<ElvibexOptBluePassThruInterchange> ElvibexOptBluePassThruInterchanges { get; set; }
        public virtual ICollection<ElvibexOptBlueTiered> ElvibexOptBlueTiereds { get; set; }
    }
}
