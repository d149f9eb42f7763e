/*
 * Links a plan to an equipment item. The first-device and additional-device fees are held as
 * strings, so callers must parse them before doing any arithmetic.
 */
namespace BatchCloseOut.Entities
{
    public class SaaSFeeEquipmentLink
    {
        public long ID { get; set; }

        public long? SaaSPlanId { get; set; }

        public int? EquipmentId { get; set; }
        public string FirstDeviceSaaSFee { get; set; }
        public string AdditionalDeviceSaaSFee { get; set; }
        public bool? IsPR { get; set; }
        public bool? IsActive { get; set; }

    }
}
