/*
 * Maps a CurrencyCode string to its country, currency name and CurrencyAbv, under an int
 * Appendix3Id.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix3CurrencyCodeDictionary
    {
        public int Appendix3Id { get; set; }
        public string CurrencyCode { get; set; }
        public string CountryName { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencyAbv { get; set; }
    }
}
