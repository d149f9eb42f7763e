/*
 * Carries one row holding a UserName and Password pair, both plain strings.
 */
namespace MobileApp.DAL
{
    using System.Data.Entity.Core.Objects;
    
    public partial class Usp_checkUnicentaMerchant_Result
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
