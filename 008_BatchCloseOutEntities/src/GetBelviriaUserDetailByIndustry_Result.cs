/*
 * Holds one user's merchant identity and tax settings as plain settable properties with no
 * behaviour.
 */
namespace BatchCloseOut.Entities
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
        /// <summary>
        /// ReducedStateTax is a decimal while the other rates are double, so combining them in one
        /// expression needs an explicit cast to compile.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public bool? IsTaxAutoCalculate { get; set; }
    }
}
