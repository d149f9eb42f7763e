/*
 * Same fee shape as PFACMetaPassThroughFee plus a nullable IsExpired flag; null there is neither
 * true nor false, so each filter has to choose how to treat it.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class PFACWellsPRPassThroughFee
    {
        public int Id { get; set; }
        public string Action { get; set; }
        public string FSC { get; set; }
        public string Description { get; set; }
        public string RetailRate { get; set; }
        public string Frequency { get; set; }
        public string Processing_Indicator { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool? IsExpired { get; set; }
    }
}
