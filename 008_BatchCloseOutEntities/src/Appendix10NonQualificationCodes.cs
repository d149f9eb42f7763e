/*
 * Maps a non-qualification code to its reason. Rank is a string, so sorting by it orders text, for
 * example "10" before "2".
 */
namespace BatchCloseOut.Entities
{
    public class Appendix10NonQualificationCodes
    {
        public int Appendix10Id { get; set; }
        public string Rank { get; set; }
        public string NonQualificationCode { get; set; }
        public string NonQualificationReason { get; set; }
    }
}
