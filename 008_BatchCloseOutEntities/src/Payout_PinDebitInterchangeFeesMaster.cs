/*
 * Holds one row of pin debit interchange pricing for an interchange level and network: per-band
 * charges, each with an other-fee companion, matching caps, and flat security, switch and location
 * fees. Every member is a public auto-property with no logic, and every price is a nullable
 * decimal, so null stays distinct from zero.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Payout_PinDebitInterchangeFeesMaster
    {
        public int Id { get; set; }
        public string InterchangeLevel { get; set; }
        public string NetworkId { get; set; }
        /// <summary>
        /// Each band (less than fifteen, greater than fifteen, single) pairs a base amount with an
        /// other-fee amount and has its own caps fee below.
        /// </summary>
        public Nullable<decimal> AmountWhenLessThanFifteen { get; set; }
        public Nullable<decimal> AmountWhenLessThanFifteenOtherFee { get; set; }
        public Nullable<decimal> AmountWhenGreaterThanFifteen { get; set; }
        public Nullable<decimal> AmountWhenGreaterThanFifteenOtherFee { get; set; }
        public Nullable<decimal> AmountWhenSingle { get; set; }
        public Nullable<decimal> AmountWhenSingleOtherFee { get; set; }
        public Nullable<decimal> ExtraFees { get; set; }
        public Nullable<decimal> CapsFeeWhenLessThanFifteen { get; set; }
        public Nullable<decimal> CapsFeeWhenGreaterThanFifteen { get; set; }
        public Nullable<decimal> CapsFeeWhenSingle { get; set; }
        public Nullable<decimal> NetworkSecurityFees { get; set; }
        public Nullable<decimal> SwitchFeeRate { get; set; }
        /// <summary>
        /// SwitchFeeRate and SwitchFees are separate nullable values, one named as a rate and one
        /// as an amount.
        /// </summary>
        public Nullable<decimal> SwitchFees { get; set; }
        public Nullable<decimal> AnnualMerchantLocationFee { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
    }
}
