/*
 * Payer authentication runs in two signed posts through CyberSourceAPI.
 * GenerateAuthorizationRequest produces the enrollment JSON first. After the ACS step,
 * GenerateValidation produces the validation JSON from the same CyberSource object plus the
 * enrollment reply values. Both bodies take their card fields from the shared Card helper, so the
 * card is sent identically each time. GenerateJWTToken and DecodeTocken stand apart from the
 * signed calls. No state is kept between calls, and the signing settings are read from
 * configuration on every post.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace AdditionalAPI.Model
{
    /// <summary>
    /// Builds the payer authentication requests (Enrollment, Validation), signs and posts them,
    /// and makes and reads the Cardinal Cruise JWTs. Requests are signed with the HTTP signature
    /// scheme: key id and shared secret from CyberSourceKeyId and CyberSourceSecretKey, merchant
    /// from CyberSourceMerchantID.
    /// </summary>
    internal class CyberSourceServices : ICyberSourceServices
    {
        /// <summary>
        /// Builds the JWT by hand. The header and the claims are each serialized to JSON and
        /// base64url-encoded, and the two parts are signed with HMAC-SHA256 keyed by the UTF-8
        /// bytes of apiKey.
        /// </summary>
        public TokenJWTResponse GenerateJWTToken(string apiKey, string apiIdentifier, string orgUnitId)
        {
            // Whole seconds since the Unix epoch; the cast drops the fraction, so 12.9 seconds
            // becomes 12.
            long issuedAt = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            string jwtId = Guid.NewGuid().ToString();
            string header = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { alg = "HS256", typ = "JWT" })));
            // exp is iat plus 7200 seconds, so the token lasts two hours. The jti is a fresh GUID
            // and is also returned as JWTId, which lets the caller match the token to later
            // replies.
            string claims = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { jti = jwtId, iat = issuedAt, exp = issuedAt + 7200, iss = apiIdentifier, OrgUnitId = orgUnitId })));
            string signature;
            // A null apiKey is replaced by an empty string, so the HMAC is still computed rather
            // than throwing.
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(apiKey ?? string.Empty)))
            {
                // The signature covers the text of the two encoded parts joined by a dot, not the
                // raw JSON.
                signature = Base64Url(hmac.ComputeHash(Encoding.UTF8.GetBytes(header + "." + claims)));
            }
            return new TokenJWTResponse { JWT = header + "." + claims + "." + signature, JWTId = jwtId };
        }

        /// <summary>
        /// The nested objects mirror the enrollment JSON shape. merchantName fills both
        /// requestorName and merchantInformation.merchantName.
        /// </summary>
        public string GenerateAuthorizationRequest(CyberSource CyberSourceRequestData)
        {
            Enrollment enrollment = new Enrollment
            {
                clientReferenceInformation = new AClientReferenceInformation { code = CyberSourceRequestData.OrderNumber },
                orderInformation = new AOrderInformation
                {
                    amountDetails = new AAmountDetails { totalAmount = CyberSourceRequestData.amount, currency = CyberSourceRequestData.currency },
                    billTo = new ABillTo
                    {
                        firstName = CyberSourceRequestData.firstName,
                        lastName = CyberSourceRequestData.lastName,
                        address1 = CyberSourceRequestData.address1,
                        address2 = CyberSourceRequestData.address2,
                        buildingNumber = CyberSourceRequestData.buildingNumber,
                        district = CyberSourceRequestData.district,
                        locality = CyberSourceRequestData.locality,
                        administrativeArea = CyberSourceRequestData.administrativeArea,
                        postalCode = CyberSourceRequestData.postalCode,
                        country = CyberSourceRequestData.country,
                        phoneNumber = CyberSourceRequestData.phoneNumber,
                        company = CyberSourceRequestData.company,
                        email = CyberSourceRequestData.email
                    }
                },
                paymentInformation = new APaymentInformation { card = Card(CyberSourceRequestData) },
                buyerInformation = new AbuyerInformation { mobilePhone = CyberSourceRequestData.mobilePhone },
                consumerAuthenticationInformation = new AConsumerAuthenticationInformation
                {
                    transactionMode = CyberSourceRequestData.transactionMode,
                    mcc = CyberSourceRequestData.MccCode,
                    messageCategory = CyberSourceRequestData.messageCategory,
                    npaCode = CyberSourceRequestData.npaCode,
                    overridePaymentMethod = CyberSourceRequestData.overridePaymentMethod,
                    productCode = CyberSourceRequestData.productCode,
                    requestorId = CyberSourceRequestData.requestorId,
                    requestorName = CyberSourceRequestData.merchantName,
                    referenceId = CyberSourceRequestData.referenceID
                },
                merchantInformation = new AMerchantInformation { merchantName = CyberSourceRequestData.merchantName },
                acquirerInformation = new AAcquirerInformation { acquirerBin = CyberSourceRequestData.acquirerBin, merchantId = CyberSourceRequestData.MID }
            };
            // Ignoring nulls means unset optional fields are left out of the body entirely instead
            // of being sent as null.
            return JsonConvert.SerializeObject(enrollment, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        /// <summary>
        /// Call this only after the enrollment reply's authenticationTransactionID and ACSData are
        /// stored; if either is null, it is silently omitted from the body.
        /// </summary>
        public string GenerateValidation(CyberSource CyberSourceRequestData)
        {
            ACard card = Card(CyberSourceRequestData);
            Validation validation = new Validation
            {
                clientReferenceInformation = new VClientReferenceInformation { code = CyberSourceRequestData.OrderNumber },
                orderInformation = new VOrderInformation { amountDetails = new VAmountDetails { totalAmount = CyberSourceRequestData.amount, currency = CyberSourceRequestData.currency } },
                paymentInformation = new VPaymentInformation { card = new VCard { type = card.type, number = card.number, expirationMonth = card.expirationMonth, expirationYear = card.expirationYear } },
                consumerAuthenticationInformation = new VConsumerAuthenticationInformation
                {
                    authenticationTransactionId = CyberSourceRequestData.payerAuthEnrollReply_authenticationTransactionID,
                    signedPares = CyberSourceRequestData.ACSData
                }
            };
            return JsonConvert.SerializeObject(validation, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        /// <summary>
        /// Returns the response body as text. This happens on success and also when the service
        /// refuses the request with a body. A WebException that has no response, such as a
        /// connection failure, is not caught and reaches the caller.
        /// </summary>
        public string CyberSourceAPI(string Request, string TargetURL)
        {
            Uri target = new Uri(TargetURL);
            string merchantId = ConfigurationManager.AppSettings["CyberSourceMerchantID"];
            string keyId = ConfigurationManager.AppSettings["CyberSourceKeyId"];
            string secretKey = ConfigurationManager.AppSettings["CyberSourceSecretKey"];
            DateTime now = DateTime.UtcNow;
            // Formatted in RFC 1123 form. The same now value sets the Date header below, so the
            // signed date matches the date that is sent.
            string date = now.ToString("r");
            string digest;
            using (var sha = SHA256.Create())
            {
                // The digest hashes the exact UTF-8 bytes of Request. The body written below uses
                // the same encoding, so body and digest agree.
                digest = "SHA-256=" + Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(Request)));
            }
            // The lines must appear in the same order as the headers list in the Signature header:
            // host, date, (request-target), digest, v-c-merchant-id. They are joined by \n with no
            // trailing newline. Any mismatch makes the service reject the signature.
            string signatureText = "host: " + target.Authority + "\n"
                + "date: " + date + "\n"
                + "(request-target): post " + target.PathAndQuery + "\n"
                + "digest: " + digest + "\n"
                + "v-c-merchant-id: " + merchantId;
            string signature;
            // The secret is base64-decoded before use as the HMAC key, so a value that is not
            // valid base64 throws FormatException.
            using (var hmac = new HMACSHA256(Convert.FromBase64String(secretKey ?? string.Empty)))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(signatureText)));
            }

            // This setting is process-wide and limits every later connection in the process to TLS
            // 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var webRequest = (HttpWebRequest)WebRequest.Create(target);
            webRequest.Method = "POST";
            webRequest.ContentType = "application/json";
            webRequest.Date = now;
            webRequest.Headers.Add("v-c-merchant-id", merchantId);
            webRequest.Headers.Add("Digest", digest);
            webRequest.Headers.Add("Signature", "keyid=\"" + keyId + "\", algorithm=\"HmacSHA256\", headers=\"host date (request-target) digest v-c-merchant-id\", signature=\"" + signature + "\"");
            byte[] body = Encoding.UTF8.GetBytes(Request);
            // The length is in bytes, not characters, so multi-byte UTF-8 text is counted
            // correctly.
            webRequest.ContentLength = body.Length;
            using (Stream stream = webRequest.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            HttpWebResponse webResponse;
            try
            {
                webResponse = (HttpWebResponse)webRequest.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // A refused request still carries the service's JSON answer (status and reason).
                webResponse = (HttpWebResponse)ex.Response;
            }
            using (webResponse)
            using (var reader = new StreamReader(webResponse.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The claims part of a JWT as JSON text; the signature is not checked.
        /// </summary>
        public string DecodeTocken(string JWTToken)
        {
            // Takes the second dot-separated part and restores the standard base64 alphabet. A
            // token with no dot throws IndexOutOfRangeException.
            string claims = JWTToken.Split('.')[1].Replace('-', '+').Replace('_', '/');
            // Pads the length up to a multiple of 4. A length of 10 gets (4 - 2) % 4 = 2 '='
            // characters, making 12, while a length of 12 gets (4 - 0) % 4 = 0.
            claims = claims.PadRight(claims.Length + (4 - claims.Length % 4) % 4, '=');
            return Encoding.UTF8.GetString(Convert.FromBase64String(claims));
        }

        /// <summary>
        /// Shared by both request builders so that enrollment and validation send the same card
        /// type, number and expiry.
        /// </summary>
        private static ACard Card(CyberSource data)
        {
            return new ACard { type = data.CardType, number = data.creditCardNumber, expirationMonth = data.expityMonth, expirationYear = data.expityYear };
        }

        private static string Base64Url(byte[] data)
        {
            // Base64url form: trailing '=' padding removed, '+' replaced by '-' and '/' replaced
            // by '_'.
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
