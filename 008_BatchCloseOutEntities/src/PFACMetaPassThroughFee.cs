/*
 * One pass-through fee row keyed by FSC; rate and frequency are strings, so any numeric use must
 * parse them, and CreatedDate may be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class PFACMetaPassThroughFee
    {
        public int Id { get; set; }
        public string Action { get; set; }
        public string FSC { get; set; }
        public string Description { get; set; }
        public string RetailRate { get; set; }
        public string Frequency { get; set; }
        public string Processing_Indicator { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
