/*
 * Holds a userid with merchantname and mid strings for one row.
 */
namespace ECommerce.Entities
{
    public partial class usp_GetGiftCardUserDetails_Result
    {
        public int userid { get; set; }
        public string merchantname { get; set; }
        public string mid { get; set; }
    }
}
