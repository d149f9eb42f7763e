/*
 * Carries one row of a merchant queue: name, approval date, profile, risk score, several rate
 * figures, ticket and batch counts, negative and zero batch values, hover-detail amounts and a
 * Color string. Scores and percentages such as RiskScore and KeyedPercent are strings, so sorting
 * them as text differs from numeric order; for example, "9" sorts after "10".
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_Assignment_Queue_Result
    {
        public int UserId { get; set; }

        public string MerchantName { get; set; }

        public Nullable<System.DateTime> Approve_Date { get; set; }

        public string Merchant_Profile { get; set; }

        public string RiskScore { get; set; }

        public string DeclinedAuthPercentage { get; set; }

        public string EvenTransactionPercent { get; set; }

        public string Returnpercent { get; set; }

        public string Todaymaxticket { get; set; }

        /// <summary>
        /// These are nullable ints, so null stays distinct from a count of 0.
        /// </summary>
        public Nullable<int> NoofTicket { get; set; }

        public Nullable<int> NoofBatchs { get; set; }

        public string SIC { get; set; }

        public string VolumePercent { get; set; }

        public string AverageTicketPercent { get; set; }

        public string RepeatAuthorizationCount { get; set; }

        public string ForeignCardCount { get; set; }

        public string KeyedPercent { get; set; }

        public Nullable<decimal> NegativeBatch { get; set; }

        public Nullable<decimal> ZeroBatch { get; set; }

        public string BatchNumber { get; set; }

        /// <summary>
        /// The _MouseOver amounts are nullable decimals; null means no value was supplied.
        /// </summary>
        public Nullable<decimal> TodayForeignVolume_MouseOver { get; set; }

        public Nullable<decimal> TodayAuthAmount_MouseOver { get; set; }

        public Nullable<decimal> TodayAvgTicket_MouseOver { get; set; }

        public Nullable<decimal> TodayDeclineAuthAmount_MouseOver { get; set; }

        public Nullable<decimal> TodayKeyedVolume_MouseOver { get; set; }

        public Nullable<decimal> SumOfTodayReturn_MouseOver { get; set; }

        public string Color { get; set; }
    }
}
