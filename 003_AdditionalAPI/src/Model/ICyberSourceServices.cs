/*
 * Declares contracts for CyberSource payment work: an internal service interface for tokens,
 * request building, HTTP posting and decoding, and a public handler interface.
 */
namespace AdditionalAPI.Model
{
    internal interface ICyberSourceServices
    {

        TokenJWTResponse GenerateJWTToken(string apiKey, string apiIdentifier, string orgUnitId);

        string GenerateAuthorizationRequest(CyberSource CyberSourceRequestData);

        string GenerateValidation(CyberSource CyberSourceRequestData);

        string CyberSourceAPI(string Request, string TargetURL);

        string DecodeTocken(string JWTToken);
    }

    public interface IHandler
    {
        /// <summary>
        /// Passing CyberSource by ref lets an implementation replace the caller's object.
        /// </summary>
        TokenJWTResponse JWTToken(ref CyberSource cyberSource, string apiKey, string apiIdentifier, string orgUnitId);
        string PaymentProcess(ref CyberSource cyberSource, string AuthUrl, string ValUrl);
    }
}
