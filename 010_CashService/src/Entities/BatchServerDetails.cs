/*
 * Holds one employee's counts and totals within a batch, using the same categories as BatchDetails
 * but per employee. BatchDetailsId is a nullable int, and BatchDetails is a virtual navigation
 * property to the parent summary.
 */
namespace CashService.Entities
{
    using System;
    
    public class BatchServerDetails
    {
        public int BatchServerDetailsId { get; set; }
        public Nullable<int> BatchDetailsId { get; set; }
        /// <summary>
        /// EmployeeId is text, so ids compare as strings.
        /// </summary>
        public string EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public Nullable<int> ServerrefundsCount { get; set; }
        public Nullable<decimal> Serverrefundstotal { get; set; }
        public Nullable<int> ServerrgiftCardCashOutsCount { get; set; }
        public Nullable<decimal> ServergiftCardCashOutstotal { get; set; }
        public Nullable<int> ServertipsCount { get; set; }
        public Nullable<decimal> Servertipstotal { get; set; }
        /// <summary>
        /// Each count pairs with the total on the following line; both are nullable and neither is
        /// derived from the other.
        /// </summary>
        public Nullable<int> ServernetundsCount { get; set; }
        public Nullable<decimal> Servernetundstotal { get; set; }
        public Nullable<int> ServerrgiftCardLoadsCount { get; set; }
        public Nullable<decimal> ServergiftCardLoadstotal { get; set; }
        public Nullable<int> ServertaxCount { get; set; }
        public Nullable<decimal> Servertaxtotal { get; set; }
        public Nullable<int> ServersalesCount { get; set; }
        public Nullable<decimal> Serversalesundstotal { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    
        public virtual BatchDetails BatchDetails { get; set; }
    }
}
