/*
 * Maps a debit network indicator to a network name. IsPinDebitIndicator is a nullable double, not
 * a bool.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_DebitNetworkIndicator
    {
        public int NetworkNameId { get; set; }
        public string DebitNetworkIndicator { get; set; }
        public string NetworkName { get; set; }
        public DateTime? CreatedDate { get; set; }
        public double? IsPinDebitIndicator { get; set; }
    }
}
