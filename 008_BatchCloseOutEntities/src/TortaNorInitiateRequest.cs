/*
 * Holds one set of TortaNor initiate request values: card data type, key ID, currency code and
 * transaction type strings, with a nullable IsActive flag.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TortaNorInitiateRequest
    {
        public string CNI_CardDataType { get; set; }
        public string CNI_KeyID { get; set; }
        public string CurrencyCode { get; set; }
        public string TransType { get; set; }
        public int Id { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
