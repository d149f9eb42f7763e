/*
 * Holds card number data together with its data type and key identifier.
 */
namespace SolbeLix
{
    public class CardNumberInfo
    {
        public string CardDataType { get; set; }
        public string CardNumberData { get; set; }
        public string KeyID { get; set; }
    }
}
