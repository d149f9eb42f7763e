/*
 * Links a tender id and name to a merchant id, with a Reportable flag that defaults to false when
 * unset.
 */
namespace BatchCloseOut.Entities
{
    public class TenderDetail
    {
        public int Id { get; set; }
        public string TenderId { get; set; }
        public string TenderName { get; set; }
        public string MerchantId { get; set; }
        public bool Reportable { get; set; }
    }
}
