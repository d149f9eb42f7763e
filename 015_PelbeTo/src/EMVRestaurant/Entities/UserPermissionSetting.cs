/*
 * Entity row holding per-user, per-merchant and per-terminal payment limits. It has a maximum
 * amount for each payment kind (ACH, ACH credit, PIN debit, push-to-card, VMD and others), plus a
 * discount and active flags.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class UserPermissionSetting
    {
        public decimal ACHCreditMaxAmount { get; set; }
        public decimal ACHMaxAmount { get; set; }
        public Nullable<int> CardType { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public decimal Discount { get; set; }
        public decimal ELVIBEXOptblueMaxAmount { get; set; }
        public bool IsActive { get; set; }
        public bool IsBelviriaGo { get; set; }
        /// <summary>
        /// MaxAmount is a double, while every other limit here is a decimal, so comparisons across
        /// them need a conversion.
        /// </summary>
        public double MaxAmount { get; set; }
        public string MerchantId { get; set; }
        public decimal PinDebitMaxAmount { get; set; }
        public decimal PushToCardMaxAmount { get; set; }
        public string TerminalId { get; set; }
        public Nullable<int> UserId { get; set; }
        public decimal VMDMaxAmount { get; set; }
    }
}
