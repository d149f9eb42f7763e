/*
 * Card-on-file record keyed by COFId that ties a user and merchant to a mobile number, postal code
 * and stored card fields.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class CardONFileInfo
    {
        public int COFId { get; set; }
        public int UserId { get; set; }
        public string MerchantId { get; set; }
        public string MobileNumber { get; set; }
        public string PostalCode { get; set; }
        public string CardNumber { get; set; }
        public string PrimaryAccountNumber { get; set; }
    }
}
