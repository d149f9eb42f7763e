/*
 * Holds one row of a per-card-type summary: an average ticket, two item counts with their amounts,
 * and a total.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class Payout_SummayByCardType_Result
    {
        public string Card_Type { get; set; }
        public string Average_Ticket { get; set; }
        /// <summary>
        /// The two counts are nullable integers, while every amount is a string.
        /// </summary>
        public Nullable<int> item { get; set; }
        public string Amount { get; set; }
        public Nullable<int> Item1 { get; set; }
        public string Amount1 { get; set; }
        public string Total_Amount { get; set; }
    }
}
