/*
 * Holds card details returned for a card number: scheme, type, brand, prepaid flag, country, bank,
 * and a nested Number with its length and luhn flag.
 */
namespace CalvoVia.Model.CardNumberDetail
{
    public class CardNumberDetailResponseModel
    {
        public Number number { get; set; }
        public string scheme { get; set; }
        public string type { get; set; }
        public string brand { get; set; }
        public bool prepaid { get; set; }
        public Country country { get; set; }
        public Bank bank { get; set; }
    }

    public class Number
    {
        public int length { get; set; }
        public bool luhn { get; set; }
    }
}
