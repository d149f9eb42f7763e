/*
 * Carries one report row as settable properties. Amounts, counts and the Date field are strings,
 * while only CreatedDate and ModifiedDate are typed dates.
 */
namespace BatchCloseOut.Entities
{
    using System;

    public partial class UploadReportListPaging_Result
    {
        /// <summary>
        /// Nullable, so a row can carry no total, and reading Value then throws.
        /// </summary>
        public Nullable<int> TotalRecord { get; set; }
        public string SubMidId { get; set; }
        public string DBA { get; set; }
        public string PFId { get; set; }
        public string FSC { get; set; }
        public string Descriptor { get; set; }
        public string PlanCode { get; set; }
        public string Amount { get; set; }
        public string StatementDescriptor { get; set; }
        public string Detail { get; set; }
        public string TransactionCount { get; set; }
        public string TransactionAmount { get; set; }
        public string Date { get; set; }
        public string PFAC { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
