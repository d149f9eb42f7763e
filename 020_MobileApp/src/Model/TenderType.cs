/*
 * Pairs a tender type text with an active flag, both plain settable properties.
 */
namespace MobileApp.Model
{
    public partial class TenderType
    {
        public string TenderTypes { get; set; }
        public bool IsActive { get; set; }
    }
}
