/*
 * Holds three plain bool switches for invoice number, feedback and syncing.
 */
namespace ECommerce.Entities
{
    public partial class usp_MobileEnableFeedback_Result
    {
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public bool IsSyncing { get; set; }
    }
}
