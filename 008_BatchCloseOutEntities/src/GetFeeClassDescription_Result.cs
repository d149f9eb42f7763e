/*
 * Maps a fee class id and a business category id to its description text.
 */
namespace BatchCloseOut.Entities
{
    public partial class GetFeeClassDescription_Result
    {
        public long ID { get; set; }
        public int BusinessCatId { get; set; }
        public string Description { get; set; }
    }
}
