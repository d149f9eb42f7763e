using System;

namespace COFandRecurringShedule.Models
{
    /// <summary>
    /// Sale amounts as decimals: subtotal, three taxes and total, none derived here.
    /// </summary>
    public class PaymentInfo
    {
        public decimal SubTotal { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal ReducedSatateTax { get; set; }
        public decimal TotalAmount { get; set; }
    }
}
