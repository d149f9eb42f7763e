/*
 * Holds one user's card and amount limits for a merchant and terminal, with a discount and caps on
 * pin-debit refunds.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class UserPermissionSetting
{
    public int Id { get; set; }
    public Nullable<int> CardType { get; set; }
    public bool IsBelviriaGo { get; set; }
    /// <summary>
    /// MaxAmount is a double, while the other limits are decimals, so comparing them needs a
    /// conversion.
    /// </summary>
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
    /// <summary>
    /// Pin-debit refunds are capped by amount per transaction and per day, and by count per day and
    /// per period.
    /// </summary>
    public decimal MaxPinDebitRefundAmountPerTransaction { get; set; }
    public decimal MaxPinDebitRefundAmountPerDay { get; set; }
    public int MaxPinDebitRefundSingleDayCount { get; set; }
    public int MaxPinDebitRefundPeriodCount { get; set; }
}
