/*
 * Holds one user's account details, merchant location and tax rates as a non-partial class of
 * plain auto-properties.
 */
using System;
namespace MobileApp.DAL
{
    public class VUserDetails
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailID { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public bool isActive { get; set; }
        public bool IsAdmin { get; set; }
        /// <summary>
        /// MunicipalTaxs, Saletax and Servicetax are non-nullable doubles, so a missing rate reads
        /// as 0 rather than null. The class does not say whether a value is a percentage or a
        /// fraction.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double Saletax { get; set; }
        public double Servicetax { get; set; }
        public string MerchantName { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantState { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string DevicePIN { get; set; }
    }
}
