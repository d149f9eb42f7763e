/*
 * Plain data record naming one headquarters by a numeric id, a name and a code.
 */
namespace BatchCloseOut.Entities
{
    public partial class Merchant_HeadQuater
    {
        public int headquaterid { get; set; }
        public string HeadQuaterName { get; set; }
        public string HeadQuaterCode { get; set; }
    }
}
