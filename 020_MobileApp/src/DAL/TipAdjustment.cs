/*
 * Holds a merchant's tip settings: three preset tip values with names and per-preset active flags,
 * plus overall switches for allowing, suggesting and activating tips.
 */
using System;

namespace MobileApp.DAL
{
    public class TipAdjustment
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        /// <summary>
        /// Preset values are nullable ints, while their matching TipNActive flags are plain bools
        /// that default to false.
        /// </summary>
        public Nullable<int> Tip1 { get; set; }
        public Nullable<int> Tip2 { get; set; }
        public Nullable<int> Tip3 { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public int UserId { get; set; }
        public bool IsAllowTip { get; set; }
        /// <summary>
        /// TipEntry and TipOn are free text; this class enforces no allowed values.
        /// </summary>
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
