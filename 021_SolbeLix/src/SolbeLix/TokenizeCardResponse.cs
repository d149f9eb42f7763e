/*
 * Holds the tokenization result: the card token with the card's country, type, product, zip, hash,
 * last four digits, BIN and expiration, the CVN and AVS results, a response code and error fields,
 * all as strings.
 */
namespace SolbeLix
{
    public class TokenizeCardResponse
    {
        public string CardToken { get; set; }
        public string CountryCode { get; set; }
        public string CardType { get; set; }
        public string CardProduct { get; set; }
        public string CardZip { get; set; }
        public string CardHash { get; set; }
        public string CardLast4 { get; set; }
        public string CardBIN { get; set; }
        public string CardExpiration { get; set; }
        public string CVN { get; set; }
        public string AVS { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }

    }

}
