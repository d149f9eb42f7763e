/*
 * Describes one add-on fee for a merchant: name, price and setup fee as text, nullable flags for
 * pass-through, month-end and one-time billing, and an optional location and master table link.
 */
namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold details for addons.
    /// </summary>
    public class AddonsData
    {
        public long ID { get; set; }

        public string MerchantId { get; set; }

        public string Name { get; set; }

        public string Price { get; set; }

        public bool? IsPassFee { get; set; }

        public bool? IsAllPassFee { get; set; }

        public bool? IsMonthEndFee { get; set; }

        public bool? IsOneTimeFee { get; set; }

        public int? LocationNumber { get; set; }

        public int? MasterTableId { get; set; }

        public string SetupFee { get; set; }
    }
}
