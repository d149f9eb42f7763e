/*
 * Stores high, medium and low level values for one merchant and terminal, with audit fields
 * recording who created and last modified the row.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantScoreLevel
    {
        public int LevelID { get; set; }
        public string MerchantCategory { get; set; }
        public string MerchantID { get; set; }
        /// <summary>
        /// The three levels are nullable and nothing here orders them, so High above Medium above
        /// Low is not enforced.
        /// </summary>
        public Nullable<decimal> HighLevel { get; set; }
        public Nullable<decimal> MediumLevel { get; set; }
        public Nullable<decimal> LowLevel { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime CreatedOn { get; set; }
        public System.DateTime ModifiedOn { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public int Userid { get; set; }
        public string TerminalID { get; set; }
        public Nullable<long> MerchantUniqueID { get; set; }
    }
}
