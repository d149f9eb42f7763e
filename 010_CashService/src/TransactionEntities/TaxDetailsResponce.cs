/*
 * A merchant's tax settings: state, municipal and reduced state rates, the reduced-tax flag,
 * merchant ID and user name.
 */
namespace CashService.TransactionEntities
{
    public class TaxDetailsResponce
    {
        public bool IsReducedStateTax { get; set; }
        public string MerchantId { get; set; }
        public double MunicipalTaxs { get; set; }
        public decimal ReducedStateTax { get; set; }
        public double StateTax { get; set; }
        public string UserName { get; set; }
    }
}
