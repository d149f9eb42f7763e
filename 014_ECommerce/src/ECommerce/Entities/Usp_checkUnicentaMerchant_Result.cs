/*
 * Holds a UserName and Password pair as two plain string properties.
 */
namespace ECommerce.Entities
{
    public partial class Usp_checkUnicentaMerchant_Result
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
