/*
 * Carries a merchant's id, name and tax settings. Flags say whether taxes and service tax apply,
 * the rates are doubles, the reduced state rate is a decimal, and the auto-calculate flag is
 * nullable.
 */
namespace GiftCardTransaction.Entities
{
    public class GetBelviriaUserDetailByIndustry_Result
    {
        public int userid { get; set; }
        public string Merchantname { get; set; }
        public string MID { get; set; }
        public bool IsTaxesEnables { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public double SaleTax { get; set; }
        public double MunicipalTaxs { get; set; }
        public decimal ReducedStateTax { get; set; }
        public bool? IsTaxAutoCalculate { get; set; }
    }
}
