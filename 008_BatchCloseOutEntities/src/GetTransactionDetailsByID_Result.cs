/*
 * Holds one transaction's full detail: identifiers, taxable and non-taxable amounts, each tax with
 * its percentage, settlement and batch info, app version and source address, and IVU fields. No
 * member computes anything from another.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionDetailsByID_Result
    {
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        public string CloverGeneratedId { get; set; }
        /// <summary>
        /// Amounts mix types: taxable and non-taxable parts are nullable decimals, while taxes and
        /// TotalAmount are nullable doubles. Checking a total against its parts therefore needs
        /// casts between the two types.
        /// </summary>
        public Nullable<decimal> TaxableAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<decimal> NonTaxableAmount { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }

        public Nullable<decimal> StateTaxPercent { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        /// <summary>
        /// Unlike the other percentages, ServiceTaxPercent is non-nullable and reads 0 when unset,
        /// and so does FoodTransactionAmount further down.
        /// </summary>
        public decimal ServiceTaxPercent { get; set; }
        public Nullable<bool> IsSettled { get; set; }
        public Nullable<int> Transactionfrom { get; set; }
        public string AppVersionName { get; set; }
        public string AppVersionNumber { get; set; }
        public string IPAddress { get; set; }
        public Nullable<int> BatchNo { get; set; }
        public Nullable<System.DateTime> BatchDate { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }

        public string IVUNumber { get; set; }
        public string IVUDrawInfo { get; set; }



    }
}
