/*
 * Maps a source id and name to the BatchChargebackDetail rows that refer to it.
 */
namespace BatchCloseOut.Entities
{
    using System.Collections.Generic;
    
    public partial class ChargebackSource
    {
        public ChargebackSource()
        {
            // The collection starts as an empty HashSet, so details can be added right after
            // construction. The public setter can still replace it with null.
            this.BatchChargebackDetails = new HashSet<BatchChargebackDetail>();
        }
    
        public int Sourceid { get; set; }
        public string ChargebackSource1 { get; set; }
    
        public virtual ICollection<BatchChargebackDetail> BatchChargebackDetails { get; set; }
    }
}
