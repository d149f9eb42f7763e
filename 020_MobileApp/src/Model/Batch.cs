/*
 * Plain data classes for a batch report: a Batch carries its totals, a list of per-card CardsData
 * and a ServerReport. Money values are nullable decimals, so an absent amount stays null rather
 * than 0, while counts are ints defaulting to 0. Lists and nested objects have no initializer and
 * are null until assigned.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Batch
    {
        public long BatchId { get; set; }
        public decimal? totalBatchAmount { get; set; }
        public string state { get; set; }
        public string batchType { get; set; }
        public string batchDateTime { get; set; }
        public List<CardsData> CardsData { get; set; }
        public ServerReport ServerReport { get; set; }
    }

    /// <summary>
    /// Groups CardsData under a card type string; separate from Batch, which holds its CardsData
    /// list directly.
    /// </summary>
    public class Cardsdetails
    {
        public string cardtype { get; set; }
        public List<CardsData> cardsdata { get; set; }
    }

    /// <summary>
    /// Each card entry splits into sales, refunds, voids and tax objects, all null until assigned;
    /// total is stored as given, not summed from them.
    /// </summary>
    public class CardsData
    {
        public Sales sales { get; set; }
        public Refunds refunds { get; set; }
        public decimal? total { get; set; }
        public decimal? TipAmount { get; set; }
        public string cardType { get; set; }
        public Voids voids { get; set; }
        public Taxs tax { get; set; }

    }

    public class Refunds
    {
        public string type { get; set; }
        public int count { get; set; }
        public decimal? total { get; set; }
    }

    public class Voids
    {
        public string type { get; set; }
        public int count { get; set; }
        public decimal? total { get; set; }
    }

    public class Sales
    {
        public string type { get; set; }
        public int count { get; set; }
        public decimal? total { get; set; }
    }

    public class Taxs
    {
        public decimal? StateTax { get; set; }
        /// <summary>
        /// Unlike its nullable siblings, ReducedStateTax is a plain decimal, so it defaults to 0
        /// and cannot hold null.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public decimal? MuncipalTax { get; set; }
        public decimal? ServiceTax { get; set; }
        public decimal? CustomTax { get; set; }
    }
    /// <summary>
    /// Tax parts, tip and total are each stored separately; TotalAmount is not computed from them.
    /// </summary>
    public class ServerReport
    {
        public int ServerId { get; set; }
        public decimal? StateTax { get; set; }
        public decimal? SubTotal { get; set; }
        public decimal? ReducedStateTax { get; set; }
        public decimal? MuncipalTax { get; set; }
        public decimal? ServiceTax { get; set; }
        public decimal? CustomTax { get; set; }
        public decimal? TotalTip { get; set; }
        public decimal? TotalAmount { get; set; }
        public List<UnAdjustedTips> UnAdjustedTips { get; set; }
        public List<AdjustedTips> AdjustedTips { get; set; }
    }
    /// <summary>
    /// Shares its shape with AdjustedTips; Tip is text while TipAmount is a nullable decimal, and
    /// neither is derived from the other.
    /// </summary>
    public class UnAdjustedTips
    {
        public string Card { get; set; }
        public string Acct { get; set; }
        public int Trace { get; set; }
        public string Tip { get; set; }
        public decimal? TipAmount { get; set; }
        public decimal? Amount { get; set; }
    }
    public class AdjustedTips
    {
        public string Card { get; set; }
        public string Acct { get; set; }
        public int Trace { get; set; }
        public string Tip { get; set; }
        public decimal? TipAmount { get; set; }
        public decimal? Amount { get; set; }
    }
}
