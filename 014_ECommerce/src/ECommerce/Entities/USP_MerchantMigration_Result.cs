/*
 * Holds a credit merchant ID and credit terminal ID as strings.
 */
namespace ECommerce.Entities
{
    public partial class USP_MerchantMigration_Result
    {
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
    }
}
