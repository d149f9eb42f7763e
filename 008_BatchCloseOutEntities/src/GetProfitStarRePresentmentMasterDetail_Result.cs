/*
 * Holds five re-presentment settings, all as strings, so any numeric or timing value arrives
 * unparsed and callers must convert it themselves.
 */
namespace BatchCloseOut.Entities
{
    public class GetProfitStarRePresentmentMasterDetail_Result
    {
        public string FaceAmountRePresentment { get; set; }
        public string TimingOfFirstPresentment { get; set; }
        public string TimeFinalPresentment { get; set; }
        public string ReturnedCheckPresentments { get; set; }
        public string FinancialInstitutionAccount { get; set; }
    }
}
