/*
 * Holds one employee's counts and totals within a batch as paired nullable fields, with each count
 * an int and each total a decimal. A null marks a figure as absent rather than zero.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;    public class BatchServerDetail
    {
        public int BatchServerDetailsId { get; set; }
        /// <summary>
        /// BatchDetailsId is nullable, so a row may exist without a BatchDetailsId value.
        /// </summary>
        public Nullable<int> BatchDetailsId { get; set; }
        public string EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public Nullable<int> ServerrefundsCount { get; set; }
        public Nullable<decimal> Serverrefundstotal { get; set; }
        public Nullable<int> ServerrgiftCardCashOutsCount { get; set; }
        public Nullable<decimal> ServergiftCardCashOutstotal { get; set; }
        public Nullable<int> ServertipsCount { get; set; }
        public Nullable<decimal> Servertipstotal { get; set; }
        public Nullable<int> ServernetundsCount { get; set; }
        public Nullable<decimal> Servernetundstotal { get; set; }
        public Nullable<int> ServerrgiftCardLoadsCount { get; set; }
        public Nullable<decimal> ServergiftCardLoadstotal { get; set; }
        public Nullable<int> ServertaxCount { get; set; }
        public Nullable<decimal> Servertaxtotal { get; set; }
        public Nullable<int> ServersalesCount { get; set; }
        public Nullable<decimal> Serversalesundstotal { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
