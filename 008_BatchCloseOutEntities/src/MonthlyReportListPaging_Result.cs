/*
 * Holds one row of a paged authorization report. Apart from TotalRecord and CreatedDate, every
 * field is a string, so dates, times and amounts arrive as text and must be parsed before sorting
 * or arithmetic.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MonthlyReportListPaging_Result
    {
        public Nullable<int> TotalRecord { get; set; }
        public string LocationID { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        public string AuthorizationDate { get; set; }
        public string ExternalMID { get; set; }
        public string DBAName { get; set; }
        public string CardholderNumber { get; set; }
        public string AuthorizationTime { get; set; }
        public string CardType { get; set; }
        /// <summary>
        /// Because AuthorizationAmount is a string, values compare as text: in ordinal order 9.00
        /// sorts after 12.50, since '9' is greater than '1'.
        /// </summary>
        public string AuthorizationAmount { get; set; }
        public string AuthorizationCode { get; set; }
        public string AuthorizationTransactionType { get; set; }
        public string InternalResponse { get; set; }
        public string ExpirationDate { get; set; }
        public string AddressVerificationService { get; set; }
        public string OriginalAuthorizationResponse { get; set; }
        public string OriginalAuthorizationResponseDescription { get; set; }
        public string IssuerName { get; set; }
        public string VisaTransactionID { get; set; }
        public string MasterCardBanknetReferenceNumber { get; set; }
        public string BINICA { get; set; }
        public string AccountUpdaterIndicator { get; set; }
        /// <summary>
        /// The five FeeName and CapIndicator pairs are numbered properties rather than a
        /// collection, so a sixth fee would need new properties.
        /// </summary>
        public string FeeName1 { get; set; }
        public string CapIndicator1 { get; set; }
        public string FeeName2 { get; set; }
        public string CapIndicator2 { get; set; }
        public string FeeName3 { get; set; }
        public string CapIndicator3 { get; set; }
        public string FeeName4 { get; set; }
        public string CapIndicator4 { get; set; }
        public string FeeName5 { get; set; }
        public string CapIndicator5 { get; set; }
        /// <summary>
        /// CreatedDate is the one DateTime here and it is nullable; unlike AuthorizationDate, it is
        /// typed rather than text.
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
