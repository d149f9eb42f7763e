/*
 * Holds spending and refund limits for a user or merchant and terminal. It stores a maximum amount
 * per payment category, a discount, PIN debit refund caps per transaction and per day, and refund
 * count limits, plus an active flag and creation details. MaxAmount is a double while the other
 * limits are decimals. Every limit defaults to 0 on a new instance, so a 0 does not by itself show
 * whether a limit was set.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class UserPermissionSetting
    {
        public int Id { get; set; }
        public Nullable<int> CardType { get; set; }
        public bool IsBelviriaGo { get; set; }
        public double MaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> UserId { get; set; }
        public decimal Discount { get; set; }
        public decimal ACHMaxAmount { get; set; }
        public decimal VMDMaxAmount { get; set; }
        public decimal ELVIBEXOptblueMaxAmount { get; set; }
        public decimal PinDebitMaxAmount { get; set; }
        public decimal ACHCreditMaxAmount { get; set; }
        public decimal PushToCardMaxAmount { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public decimal MaxPinDebitRefundAmountPerTransaction { get; set; }
        public decimal MaxPinDebitRefundAmountPerDay { get; set; }
        public int MaxPinDebitRefundSingleDayCount { get; set; }
        public int MaxPinDebitRefundPeriodCount { get; set; }
    }
}
