/*
 * Holds one equipment line for a merchant: which item, how it is paid for, quantity and location,
 * and its prices and terms. Many price values are strings while the discount, purchase, rental and
 * lease amounts are decimals, so arithmetic across them needs the string ones parsed first.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class BusinessEquipment
    {
        public int ID { get; set; }
        public long? UserID { get; set; }
        public long? BusinessID { get; set; }
        public long? EquipmentID { get; set; }
        public string PaymentOption { get; set; }
        public long? MerchantID { get; set; }
        public int Quantity { get; set; }
        public bool IsCurrentTechnology { get; set; }
        public string FacilitateName { get; set; }
        public string FacilitateContact { get; set; }
        public int? LocationNumber { get; set; }
        /// <summary>
        /// DevicePrice, TotalSaaSFee and the other string price fields must be parsed before any
        /// sum, and nothing here checks that they hold numbers.
        /// </summary>
        public string DevicePrice { get; set; }
        public string TotalSaaSFee { get; set; }
        public string DeviceType { get; set; }
        public string FirstDeviceSaaSFee { get; set; }
        public string AdditionalDeviceSaaSFee { get; set; }
        public bool IsFirstCloverDevice { get; set; }
        public string EquipmentName { get; set; }
        public string TotalDevicePrice { get; set; }
        public string ImagePath { get; set; }
        public string EcommerceGatewayPrice { get; set; }
        public bool? IsDeviceOnly { get; set; }
        public bool? IsVTOnly { get; set; }
        public bool? IsECOnly { get; set; }
        public string SaaSFeePlan { get; set; }
        public decimal? DiscountPercentage { get; set; }
        public decimal? DiscountPrice { get; set; }
        public decimal? TotalDiscountPrice { get; set; }
        public decimal? PurchasePrice { get; set; }
        public decimal? RentalPrice { get; set; }
        public int? LeaseTerm { get; set; }
        public int? RentalTerm { get; set; }
        public DateTime? RentalDate { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>
        /// SalesPrice is a non-nullable decimal, so it reads as 0 when never set, unlike the
        /// nullable prices above.
        /// </summary>
        public decimal SalesPrice { get; set; }
        public string UpdateDevicePrice { get; set; }
        public decimal? LeaseAmount { get; set; }
    }
}
