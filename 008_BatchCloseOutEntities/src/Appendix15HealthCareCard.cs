/*
 * Pairs a health care card Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix15HealthCareCard
    {
        public int Appendix15Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
