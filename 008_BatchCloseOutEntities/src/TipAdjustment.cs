/*
 * Stores a merchant's tip settings: up to three tip presets, each with a name and an active flag,
 * plus overall switches for tips and suggestions.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TipAdjustment
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        /// <summary>
        /// Tip values are nullable ints, so a preset can be absent even when its matching active
        /// flag, a plain bool defaulting to false, is set.
        /// </summary>
        public Nullable<int> Tip1 { get; set; }
        public Nullable<int> Tip2 { get; set; }
        public Nullable<int> Tip3 { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public int UserId { get; set; }
        public bool IsAllowTip { get; set; }
        public string TipEntry { get; set; }
        public string TipOn { get; set; }
        public bool IsTipSuggestion { get; set; }
        public string TipName1 { get; set; }
        public string TipName2 { get; set; }
        public string TipName3 { get; set; }
        public bool IsTipActive { get; set; }
        public bool Tip1Active { get; set; }
        public bool Tip2Active { get; set; }
        public bool Tip3Active { get; set; }
        public bool TipOnSubtoatal { get; set; }
    }
}
