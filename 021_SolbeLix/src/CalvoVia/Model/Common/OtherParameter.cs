/*
 * Carries the bookkeeping values that travel with a transaction: invoice number, user and
 * reference ids, industry, card type and issuer. The authorize, refund and reverse subclasses each
 * declare the same three card fields themselves instead of inheriting them from the base. Only the
 * reverse variant adds an Amount, held as a whole-number int.
 */
namespace CalvoVia.Model.Common
{
    public class OtherParameter
    {
        public string InvoiceNumber { get; set; }
        public int UserId { get; set; }
        public string IndustryType { get; set; }
        public int ReferenceId { get; set; }
        public string CardType { get; set; }
        public string CardIssuer { get; set; }
    }

    public class OtherParameterIPDAuthorize : OtherParameter
    {
        public string CardNumber { get; set; }
        public string CardDataType { get; set; }
        public string CardNumberLastDigit { get; set; }
    }

    public class OtherParameterRefund : OtherParameter
    {
        public string CardNumber { get; set; }
        public string CardDataType { get; set; }
        public string CardNumberLastDigit { get; set; }
    }

    public class OtherParameterReverse : OtherParameter
    {
        public string CardNumber { get; set; }
        public string CardDataType { get; set; }
        public string CardNumberLastDigit { get; set; }
        public int Amount { get; set; }
    }
}
