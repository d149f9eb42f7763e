/*
 * Holds one tax definition. Rate is a double?, and IsDefaultTax is an int rather than a bool, so
 * callers compare it to a number.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_GetTaxDetails_Result
    {
        public int TaxId { get; set; }
        public string Name { get; set; }
        public Nullable<double> Rate { get; set; }
        public string CountryName { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public int IsDefaultTax { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
