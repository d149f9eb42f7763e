/*
 * Plain partial data holder for three bool settings, each false when unset.
 */
namespace BatchCloseOut.Entities
{
    public partial class usp_MobileEnableFeedback_Result
    {
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public bool IsSyncing { get; set; }
    }
}
