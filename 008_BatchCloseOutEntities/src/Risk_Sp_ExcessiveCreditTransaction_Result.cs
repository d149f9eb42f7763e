/*
 * Holds one row of nine strings, so volume, count, average, maximum return and percent values all
 * arrive as unparsed text.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExcessiveCreditTransaction_Result
    {
        public string MerchantID { get; set; }
        public string Nitydays_Volume { get; set; }
        public string Nitydays_Trans { get; set; }
        public string TransactionID { get; set; }
        public string Nitydays_AverageTicket { get; set; }
        public string Today_Max_Return { get; set; }
        /// <summary>
        /// Stored as given, not derived from the other fields.
        /// </summary>
        public string PercentIncrease { get; set; }
        public string BatchNumber { get; set; }
        public string Batch_Date { get; set; }
    }
}
