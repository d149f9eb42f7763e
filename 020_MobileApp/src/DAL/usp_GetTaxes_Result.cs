/*
 * Holds tax and tip amounts for a card type. Every amount is a non-nullable decimal, so an unset
 * amount reads 0.
 */
namespace MobileApp.DAL
{
    public partial class usp_GetTaxes_Result
    {
        public decimal StateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal CustomTax { get; set; }
        public decimal TipAmount { get; set; }
        public string CardType { get; set; }
    }
}
