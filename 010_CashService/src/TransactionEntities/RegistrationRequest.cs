/*
 * Input for registering a merchant user or, with IsUpdateRequest set, updating one: login and
 * token, names and contact details, device, merchant identity and address, terminal and seller
 * IDs, tax switches and rates, and audit names.
 */
using System;

namespace CashService.TransactionEntities
{
    public class RegistrationRequest
    {
        public string Address { get; set; }
        /// <summary>
        /// ControlNumber and the merchant city, name, number, state, tax ID and zip fields match
        /// string fields of TelnoTorInfo by name.
        /// </summary>
        public string ControlNumber { get; set; }
        public string CountryCode { get; set; }
        public string CreatedBy { get; set; }
        public string CurrencyCode { get; set; }
        public string DeviceType { get; set; }
        public string EmailId { get; set; }
        public string FirstName { get; set; }
        public bool IsServiceTax { get; set; }
        /// <summary>
        /// IsSplittingofTaxes is the only nullable field; the other bools default to false.
        /// </summary>
        public Nullable<bool> IsSplittingofTaxes { get; set; }
        public bool IsTaxesEnable { get; set; }
        public bool IsUpdateRequest { get; set; }
        public string LastName { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantId { get; set; }
        public string MerchantName { get; set; }
        public string MerchantNumber { get; set; }
        public string MerchantState { get; set; }
        public string MerchantTaxID { get; set; }
        public string MerchantZip { get; set; }
        /// <summary>
        /// MerchantZipCode is a separate field from MerchantZip and matches User.MerchantZipCode by
        /// name.
        /// </summary>
        public string MerchantZipCode { get; set; }
        public string MiddleName { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// MunicipalTax, SaleTax and ServiceTax are double, like the rates in User, where the
        /// municipal field is named MunicipalTaxs.
        /// </summary>
        public double MunicipalTax { get; set; }
        public string Password { get; set; }
        public double SaleTax { get; set; }
        public string SellerID { get; set; }
        public double ServiceTax { get; set; }
        public string TerminalId { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string UserToken { get; set; }
    }
}
