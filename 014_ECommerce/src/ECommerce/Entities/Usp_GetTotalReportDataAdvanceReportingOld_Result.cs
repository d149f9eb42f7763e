/*
 * Holds one transaction's card issuer, transaction type and amount breakdown as settable
 * properties with no logic of its own.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    /// <summary>
    /// It shares no base type with the two classes of identical shape here, so an edit to these
    /// members is not carried over to them.
    /// </summary>
    public class Usp_GetTotalReportDataAdvanceReportingOld_Result
    {
        #region Default Constructor
        public Usp_GetTotalReportDataAdvanceReportingOld_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public int TransactionID { get; set; }
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> SalesAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        /// <summary>
        /// CashBack is the only non-nullable amount, so it reads 0 when unset, while the other
        /// amounts read null.
        /// </summary>
        public double CashBack { get; set; }
        public Nullable<double> SubTotal { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        #endregion
    }
    #endregion
}
