/*
 * Lists the feature flags of one plan as nullable bools, so each feature can be true, false or
 * unset. Nothing here requires any flag to be set.
 */
namespace BatchCloseOut.Entities
{
    public class SaaSPlansComparison
    {
        public long ID { get; set; }
        public string SaaSPlanName { get; set; }
        public bool? IsInventoryManageByPos { get; set; }
        public bool? IsPrintKitchenBar { get; set; }
        public bool? IsSplitPayment { get; set; }
        public bool? IsTableMapPos { get; set; }
        public bool? IsPR { get; set; }
        public bool? IsActive { get; set; }
        public bool? IsAddModifiersToYourOrders { get; set; }
        public bool? IsTrackCostOfGoodsFromInventory { get; set; }
    }
}
