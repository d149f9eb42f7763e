/*
 * Maps a numeric id to a score text and its score type.
 */
namespace BatchCloseOut.Entities
{
    public class RiskScore_Master
    {
        public int scoreid { get; set; }
        public string RiskScore { get; set; }
        public string ScoreType { get; set; }
    }
}
