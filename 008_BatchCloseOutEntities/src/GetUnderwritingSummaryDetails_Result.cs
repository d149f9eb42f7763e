/*
 * Holds a merchant's underwriting status as strings: found or registration statuses, several with
 * paired error texts, for terminal, order, registration and certification checks, plus merchant,
 * entity, location and application ids. Statuses are free text, and nothing here restricts their
 * values.
 */
namespace BatchCloseOut.Entities
{
    public class GetUnderwritingSummaryDetails_Result
    {
        public string TIDFoundStatus { get; set; }
        public string TIDFoundStatusError { get; set; }
        public string MIDFoundStatus { get; set; }
        public string OrderIdStatus { get; set; }
        public string OrderIdStatusError { get; set; }
        public string ProfitstarRegStatus { get; set; }
        public string ProfitstarRegErr { get; set; }
        public string FDGLCertification { get; set; }
        public string TIDRegDatawire { get; set; }
        public string FDGLCertificationError { get; set; }
        public string UserMerchantID { get; set; }
        public string CreditMerchantID { get; set; }
        public string EntityId { get; set; }
        public string LocationId { get; set; }
        public string ProfitStarApplicationID { get; set; }
    }
}
