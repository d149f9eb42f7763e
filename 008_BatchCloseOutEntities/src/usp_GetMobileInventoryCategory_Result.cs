/*
 * Holds one category as an int Id and a name.
 */
namespace BatchCloseOut.Entities
{
    public partial class usp_GetMobileInventoryCategory_Result
    {
        public int Id { get; set; }
        public string CategoryName { get; set; }
    }
}
