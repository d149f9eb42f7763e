/*
 * Customer-related members of the invoice-details result: a nullable CustomerId and the WhatsApp
 * contact strings.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class USP_GetInvoiceDetails_Result
    {
        public Nullable<int> CustomerId { get; set; }
        public string CountryCodeKeyValue { get; set; }
        public string WhatsappNumber { get; set; }
    }
}
