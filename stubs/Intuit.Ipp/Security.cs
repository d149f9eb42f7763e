// Stand-in for Intuit.Ipp.Security (QuickBooks SDK, not on NuGet): carries the OAuth2 bearer token for requests.
namespace Intuit.Ipp.Security
{
    public interface IRequestValidator
    {
    }

    public class OAuth2RequestValidator : IRequestValidator
    {
        public OAuth2RequestValidator(string accessToken)
        {
            AccessToken = accessToken;
        }

        public string AccessToken { get; }
    }
}
