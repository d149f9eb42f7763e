/*
 * Describes a user account: merchant and terminal ids, personal and contact details, tax settings
 * and audit fields. The class is a data contract, and every property carries DataMember, so a
 * DataContractSerializer writes and reads all of them. Tax rates are doubles, and IsSplitingTax is
 * the only nullable flag.
 */
using System;
using System.Runtime.Serialization;

namespace CashService.TransactionEntities
{
    [DataContract]
    public class UserDetails
    {
        [DataMember]
        public int UserId { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public int? SecurityCodeID { get; set; }
        [DataMember]
        public string MerchantId { get; set; }
        [DataMember]
        public string TerminalID { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string MiddleName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string EmailId { get; set; }
        [DataMember]
        public string MerchantZipCode { get; set; }
        [DataMember]
        public string CountryCode { get; set; }
        [DataMember]
        public string CurrencyCode { get; set; }
        /// <summary>
        /// SystemTrace is a plain int, so it reads 0 until set.
        /// </summary>
        [DataMember]
        public int SystemTrace { get; set; }
        [DataMember]
        public bool IsAdmin { get; set; }
        [DataMember]
        public string SellerID { get; set; }
        [DataMember]
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// MunicipalTaxs, SaleTax and ServiceTax are double, unlike the decimal amounts in the
        /// transaction classes, so moving values between them needs an explicit conversion.
        /// </summary>
        [DataMember]
        public double MunicipalTaxs { get; set; }
        [DataMember]
        public double SaleTax { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are nullable, while CreatedBy and ModifiedBy are strings.
        /// </summary>
        [DataMember]
        public DateTime? CreatedOn { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public DateTime? ModifiedOn { get; set; }
        [DataMember]
        public string ModifiedBy { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
        [DataMember]
        public bool? IsSplitingTax { get; set; }
        [DataMember]
        public double ServiceTax { get; set; }
        [DataMember]
        public bool IsServiceTax { get; set; }
    }
}
