/*
 * A sub-fee lookup row keyed by FSC, giving the fee's description, its type of charge and
 * free-text comments.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class PFACSubFee
    {
        public int Id { get; set; }
        public string FSC { get; set; }
        public string Description { get; set; }
        public string TypeOfCharge { get; set; }
        public string Comments { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
