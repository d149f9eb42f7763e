/*
 * Holds a user id, a merchant name and a mid, with all property names in lower case.
 */
namespace GiftCardTransaction.Entities
{
    public partial class usp_GetGiftCardUserDetails_Result
    {
        public int userid { get; set; }
        public string merchantname { get; set; }
        public string mid { get; set; }
    }
}
