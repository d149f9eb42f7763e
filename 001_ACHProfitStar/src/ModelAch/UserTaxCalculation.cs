/*
 * Pairs a tax calculation request with its response. The request sends a transaction amount,
 * state, municipal and service tax values, and reduced state and food figures; the response
 * returns amounts per user and industry.
 */
namespace ACHProfitStar.ModelAch
{
    public class UserTaxCalculationRequest
    {
        public int UserId { get; set; }
        public string IndustryType { get; set; }
        public string ManualTaxType { get; set; }
        public decimal TransactionAmount { get; set; }
        /// <summary>
        /// StateTax, MunicipalTax and ServiceTax are double here but decimal in the response.
        /// Copying across therefore needs an explicit cast, and that cast throws OverflowException
        /// for NaN, infinity or out-of-range values.
        /// </summary>
        public double StateTax { get; set; }
        public double MunicipalTax { get; set; }
        public double ServiceTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal ReducedStateTaxAmount { get; set; }
        public decimal FoodTransactionAmount { get; set; }
    }

    public class UserTaxCalculationResponse
    {
        public int UserId { get; set; }
        public string IndustryType { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal ServiceTaxAmount { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
    }
}
