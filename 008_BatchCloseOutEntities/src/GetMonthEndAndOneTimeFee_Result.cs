/*
 * Records a merchant's month-end and one-time fee amounts, with their totals, apply settings,
 * timestamps and a batch id, as plain settable values.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetMonthEndAndOneTimeFee_Result
    {
        public int ID { get; set; }
        public Nullable<decimal> StatementFee { get; set; }
        public Nullable<decimal> ChargebacksFee { get; set; }
        public Nullable<decimal> CloverFee { get; set; }
        public Nullable<decimal> PCIFee { get; set; }
        public Nullable<decimal> TransArmorFee { get; set; }
        public Nullable<decimal> WirelessFee { get; set; }
        public Nullable<decimal> TerminalRentalFee { get; set; }
        public Nullable<decimal> SupplyProgramFee { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
        /// <summary>
        /// The total is stored, not derived: setting StatementFee to 10 and PCIFee to 5 leaves
        /// TotalMonthEndFee null until it is assigned.
        /// </summary>
        public Nullable<decimal> TotalMonthEndFee { get; set; }
        /// <summary>
        /// ApplyMonthEndfee and ApplyOneTimeFee are text, not bool, so any string is accepted here
        /// and readers decide which values mean apply.
        /// </summary>
        public string ApplyMonthEndfee { get; set; }
        public Nullable<decimal> CancellationFee { get; set; }
        public Nullable<decimal> PaperSuppliesFee { get; set; }
        public Nullable<decimal> EquipmentFee { get; set; }
        public Nullable<decimal> CustomerServiceFee { get; set; }
        public Nullable<decimal> TotalOneTimeFee { get; set; }
        public string ApplyOneTimeFee { get; set; }
        public string MerchantID { get; set; }
        public string BatchId { get; set; }
    }
}
