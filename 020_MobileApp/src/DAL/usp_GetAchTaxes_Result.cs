/*
 * Carries one row of tax and tip amounts. All are non-nullable decimals except ServiceTax, a
 * string that must be parsed before it can be added to the others.
 */
namespace MobileApp.DAL
{
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_GetAchTaxes_Result
    {
        public decimal StateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public string ServiceTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public decimal CustomTax { get; set; }
        public decimal TipAmount { get; set; }
    }

}
