/*
 * Combines a merchant user's contact, account, token and terminal data with tax settings in one
 * model. The first block mirrors GetGiftCradUserDetails_Result up to TerminalId, and the tax block
 * mirrors GetBelviriaUserDetailByIndustry_Result.
 */
using System;

namespace GiftCardTransaction.Model
{
    public class UserDetailsModel
    {
        public int userid { get; set; }
        public string Merchantname { get; set; }
        public string MerchantLastname { get; set; }
        public string Phonenumber { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Address { get; set; }
        public string MID { get; set; }
        public string MerchantType { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public string SecondaryAccountNumber { get; set; }
        public bool? TokenStatus { get; set; }
        public DateTime? TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public string password { get; set; }
        public string TerminalId { get; set; }

        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// Municipal Tax
        /// </summary>
        public double? MunicipalTaxs { get; set; }
        /// <summary>
        /// Sale Tax
        /// </summary>
        public double? SaleTax { get; set; }
        public bool IsServiceTax { get; set; }
        /// <summary>
        /// MunicipalTaxs, SaleTax and ServiceTax are nullable doubles here but plain doubles in the
        /// industry result, so values copy in without conversion, while code reading them here must
        /// handle null.
        /// </summary>
        public double? ServiceTax { get; set; }
        public bool? IsTaxAutoCalculate { get; set; }
        public decimal ReducedStateTax { get; set; }
    }
}
