
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// ProfitStars entity and location ids stored for a boarded merchant.
    /// </summary>
    public class EidAndLidResponse
    {
        public string EntityId { get; set; }
        public string LocationId { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
    }
}
