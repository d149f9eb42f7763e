/*
 * Holds three plain bool switches for rounded tips, tip collection and syncing.
 */
namespace ECommerce.Entities
{
    public partial class usp_MobileTipProcessing_Result
    {
        public bool IsRoundedTip { get; set; }
        public bool IsCollectTips { get; set; }
        public bool IsSyncing { get; set; }
    }
}
