// Stand-in for Intuit.Ipp.OAuth2PlatformClient (QuickBooks SDK, not on NuGet): the refresh-token grant as one HTTP POST to the token URL named by appSettings["QuickBooksTokenEndpoint"].
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Intuit.Ipp.OAuth2PlatformClient
{
    /// <summary>
    /// OAuth2 client for the accounting company's token service; only the refresh grant is used.
    /// </summary>
    public class OAuth2Client
    {
        private static readonly HttpClient httpClient = new HttpClient();

        public OAuth2Client(string clientID, string clientSecret, string redirectURI, string environment)
        {
            this.clientID = clientID;
            this.clientSecret = clientSecret;
        }

        private readonly string clientID;
        private readonly string clientSecret;

        /// <summary>
        /// Exchanges a refresh token for a new access/refresh token pair (client credentials sent as Basic auth).
        /// </summary>
        public async Task<TokenResponse> RefreshTokenAsync(string refreshToken)
        {
            string tokenEndpoint = ConfigurationManager.AppSettings["QuickBooksTokenEndpoint"];
            if (string.IsNullOrWhiteSpace(tokenEndpoint))
            {
                throw new InvalidOperationException("appSettings key QuickBooksTokenEndpoint is not set.");
            }
            using HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, tokenEndpoint);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(clientID + ":" + clientSecret)));
            request.Content = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "refresh_token" },
                { "refresh_token", refreshToken ?? string.Empty }
            });
            using HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false);
            string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return TokenResponse.FromJson(response.IsSuccessStatusCode, body);
        }
    }

    /// <summary>
    /// Token service answer; after an error answer the tokens are left empty.
    /// </summary>
    public class TokenResponse
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public long AccessTokenExpiresIn { get; set; }
        public long RefreshTokenExpiresIn { get; set; }

        internal static TokenResponse FromJson(bool success, string body)
        {
            TokenResponse tokenResponse = new TokenResponse();
            if (success && !string.IsNullOrWhiteSpace(body))
            {
                JObject json = JObject.Parse(body);
                tokenResponse.AccessToken = (string)json["access_token"];
                tokenResponse.RefreshToken = (string)json["refresh_token"];
                tokenResponse.AccessTokenExpiresIn = (long?)json["expires_in"] ?? 0;
                tokenResponse.RefreshTokenExpiresIn = (long?)json["x_refresh_token_expires_in"] ?? 0;
            }
            return tokenResponse;
        }
    }
}
