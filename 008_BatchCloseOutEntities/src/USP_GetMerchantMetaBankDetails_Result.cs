/*
 * Holds one row of merchant name, address, code and sale totals as settable properties with no
 * behavior.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class USP_GetMerchantMetaBankDetails_Result
    {
        public string CreditMerchantID { get; set; }
        public string Legal_Name { get; set; }
        public string Address { get; set; }
        public string Buss_City { get; set; }
        public string Buss_State { get; set; }
        public string MerchantZip { get; set; }
        public string Country { get; set; }
        public string SIC_Code { get; set; }
        public string UserMerchantID { get; set; }
        /// <summary>
        /// UserId and IsActive are non-nullable, so an unassigned instance reads 0 and false rather
        /// than null.
        /// </summary>
        public int UserId { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// With TotalSale null and TotalRefundVoid 5.0, plain subtraction gives null, while
        /// subtracting the two GetValueOrDefault() results gives -5.0.
        /// </summary>
        public Nullable<double> TotalSale { get; set; }
        public Nullable<double> TotalRefundVoid { get; set; }
    }
}
