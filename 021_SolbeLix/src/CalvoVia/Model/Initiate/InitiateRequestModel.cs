/*
 * Holds card data type, key id, currency and transaction type as text, plus an IsActive flag.
 */
namespace CalvoVia.Model.Initiate
{
    public class InitiateRequestModel
    {
        public string CNI_CardDataType { get; set; }
        public string CNI_KeyID { get; set; }
        public string CurrencyCode { get; set; }
        public string TransType { get; set; }
        public bool IsActive { get; set; }
    }
}
