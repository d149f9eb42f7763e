/*
 * Holds a discount row tied to an invoice id: the Discount text, nullable decimal Price and
 * amount, and the dollarOrPercent flag.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileOrderDiscount
    {
        public int ID { get; set; }
        public string Discount { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<decimal> amount { get; set; }
        /// <summary>
        /// Plain bool, so an unset flag reads false.
        /// </summary>
        public bool dollarOrPercent { get; set; }
    }
}
