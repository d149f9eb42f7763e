/*
 * Holds one merchant device line: which device it is, how many, the payment option and the prices,
 * with no logic.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetMerchantDeviceDetailsbyMerchantId_Result
    {
        public Nullable<long> MerchantID { get; set; }
        public bool IsCurrentTechnology { get; set; }
        public string FacilitateName { get; set; }
        public string FacilitateContact { get; set; }
        /// <summary>
        /// EquipmentID and MerchantID are nullable and read null when unset, while Quantity and
        /// LeaseTerm read 0.
        /// </summary>
        public Nullable<long> EquipmentID { get; set; }
        public string DeviceName { get; set; }
        public int Quantity { get; set; }
        public string PaymentCode { get; set; }
        public string EQUIP_CODE { get; set; }
        /// <summary>
        /// BuyPrice and FinanceAmount are text, unlike the decimal SalePrice and LeaseAmount, so
        /// sums across them need a parse first.
        /// </summary>
        public string BuyPrice { get; set; }
        public string FinanceAmount { get; set; }
        public string PaymentOption { get; set; }
        public decimal Discount { get; set; }
        public int LeaseTerm { get; set; }
        public decimal SalePrice { get; set; }
        public decimal LeaseAmount { get; set; }
    }
}
