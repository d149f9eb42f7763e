using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold advanced report of authentication and capture sales.
    /// </summary>
    public class AdvanceReportAuthCapture_Result
    {
        /// <summary>
        /// Nullable trace, unlike ElvibexDetailReportData_Result, where it is required.
        /// </summary>
        public int? SystemTrace { get; set; }

        public DateTime? TransactionDateTime { get; set; }

        public string CardIssuerName { get; set; }

        public string TransactionType { get; set; }

        public string CardNumberDigits { get; set; }

        /// <summary>
        /// Total is a double, while the tax fields are decimal, so mixing them needs an explicit
        /// conversion.
        /// </summary>
        public double? Total { get; set; }

        public decimal? ReducedStateTax { get; set; }

        public decimal? MunicipalTax { get; set; }

        public decimal? ServiceTax { get; set; }

        public decimal? SalesTax { get; set; }

        public decimal? TipAmonut { get; set; }

        public decimal? FoodTransactionAmount { get; set; }
    }
}
