/*
 * Summarizes authorizations for a merchant, batch and terminal: total, approved and declined
 * counts and amounts with their percentages, all as nullable decimals.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_AuthorizationData_Result
    {
        public string MerchantID { get; set; } 
        /// <summary>
        /// Counts are also decimals here. Null means the figure was not supplied, which is not the
        /// same as zero.
        /// </summary>
        public decimal? NoTotalAuth { get; set; }
        public decimal? Amount_TotalAuth { get; set; }
        public decimal? NoApprovedAuths { get; set; }
        public decimal? NoPercent_ApprovedAuths { get; set; }
        public decimal? Amount_ApprovedAuths { get; set; }
        public decimal? AmountPercent_ApprovedAuths { get; set; }
        public decimal? NoDecl_Auths { get; set; }
        public decimal? AmountDecl_Auths { get; set; }
        public decimal? PercentAmountDecl_Auths { get; set; }
        public string BatchNumber { get; set; } 
        public string TerminalID { get; set; } 
    }
}
