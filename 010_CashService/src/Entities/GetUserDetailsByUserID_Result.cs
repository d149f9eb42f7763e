/*
 * One user detail row: names, address, merchant ZIP code, system trace, tax rates, and flags for
 * taxes, service tax and tax splitting.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class GetUserDetailsByUserID_Result
    {
        public string Address { get; set; }
        public string FirstName { get; set; }
        public bool IsServiceTax { get; set; }
        public Nullable<bool> IsSplitingTax { get; set; }
        public bool IsTaxesEnables { get; set; }
        public string LastName { get; set; }
        public string MerchantZipCode { get; set; }
        public double MunicipalTaxs { get; set; }
        /// <summary>
        /// ReducedStateTax is a decimal while the other rates are doubles, so combining them needs
        /// a conversion.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public double SaleTax { get; set; }
        public double ServiceTax { get; set; }
        public int SystemTrace { get; set; }
        public int UserId { get; set; }
    }
}
