/*
 * Maps a NetworkID string to a NetworkName. It has nullable CreatedOn and ModifiedOn stamps, and
 * its int ID is declared last.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class Appendix20DebitNetworkDirectory
    {
        public string NetworkID { get; set; }
        public string NetworkName { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public int ID { get; set; }
    }
}
