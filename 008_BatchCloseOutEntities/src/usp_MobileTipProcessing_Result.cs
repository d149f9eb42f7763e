/*
 * Plain partial data holder for three tip and sync bool settings, each false when unset.
 */
namespace BatchCloseOut.Entities
{
    public partial class usp_MobileTipProcessing_Result
    {
        public bool IsRoundedTip { get; set; }
        public bool IsCollectTips { get; set; }
        public bool IsSyncing { get; set; }
    }
}
