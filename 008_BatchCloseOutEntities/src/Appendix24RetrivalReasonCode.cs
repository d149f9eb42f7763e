/*
 * Holds a retrieval ReasonCode and Description, with a CardBrand string to tell codes apart by
 * brand.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix24RetrivalReasonCode
    {
        public int Id { get; set; }
        public string CardBrand { get; set; }
        public string ReasonCode { get; set; }
        public string Description { get; set; }
    }
}
