/*
 * Keeps gift card records in the Entity Framework context in step with Google Wallet passes, and
 * signals Apple devices when a card changes. UpdateGiftCardObjectId stores a wallet object id
 * against a request id. UpdateGiftCardBalanceOnGPay resolves a card number to a request id,
 * looking first by QR code and then by gift card number. It rebuilds the whole GiftCardObject
 * through generateGiftCardObject, which fetches current card data with
 * GenericHandler.SendToServer, and pushes it through the Wallet Objects API. NotifyAppleDevices
 * and ApplePushNotificationforOffer gather push tokens with the same QR-then-number fallback and
 * send to each token in turn. The nested PushNotification and ApplePusher classes open their own
 * TLS connections and write binary frames. Nearly every public entry point catches exceptions and
 * logs them through ErrorLogging instead of rethrowing.
 */
using DigitalGiftCard.DAL;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Walletobjects.v1;
using Google.Apis.Walletobjects.v1.Data;
using DigitalGiftCardModels = MobileApp.Model.MobileDigitalGiftCardDetailsResponse;
using MobileDigitalGiftCardDetails = GiftCardTransaction.Entities.MobileDigitalGiftCardDetails;
using GoogleWallet.Utility;
using GoogleWallet.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Web.Configuration;

namespace DigitalGiftCard
{
    /// <summary>
    /// Holds no fields, so each call opens and disposes its own DigitalGiftCardEntities context,
    /// and calls on different instances share nothing but process-wide settings such as
    /// ServicePointManager.SecurityProtocol.
    /// </summary>
    public class GiftCardHandler
    {
        /// <summary>
        /// Reports its outcome as a string rather than by throwing: "Success" when the row was
        /// saved, otherwise the exception's Message. When no row has this requestID, FirstOrDefault
        /// yields null and the assignment below throws, so the caller receives a null-reference
        /// message instead of "Success".
        /// </summary>
        public string UpdateGiftCardObjectId(string requestID, string objectId)
        {
            try
            {
                using (DigitalGiftCardEntities db = new DigitalGiftCardEntities())
                {
                    // Only the first record with a matching RequestId is touched; any further rows
                    // with the same id keep their old object id.
                    MobileDigitalGiftCardDetails mobileDigitalGiftCard = db.MobileDigitalGiftCardDetails.
                                                                          Where(x => x.RequestId == requestID).FirstOrDefault();
                    mobileDigitalGiftCard.GiftCardObjectId = objectId;
                    // Setting the state to Modified makes Entity Framework treat every mapped
                    // property as changed, so SaveChanges writes the whole row, not only
                    // GiftCardObjectId.
                    db.Entry(mobileDigitalGiftCard).State = System.Data.Entity.EntityState.Modified;
                    db.SaveChanges();
                }
                return "Success";
            }
            catch(Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// The card number may be either the printed QR code value or the gift card number. Only
        /// records that already carry a non-empty GiftCardObjectId qualify, because the wallet
        /// object must exist before it can be updated. Every failure, from the database through the
        /// certificate to the API call, ends in the catch below and is logged, so callers get no
        /// signal of success or failure.
        /// </summary>
        public void UpdateGiftCardBalanceOnGPay(string cardNumber)
        {
            try
            {
                ErrorLogging.Log("Started UpdateGiftCardBalanceOnGPay:");

                // Starts empty so that a lookup with no match leaves the string empty and the
                // update below is skipped.
                string requestId = string.Empty;
                using (DigitalGiftCardEntities db = new DigitalGiftCardEntities())
                {
                    // QR code is tried first; the query returns null when nothing matches, which
                    // string.IsNullOrEmpty below treats like empty.
                    requestId = db.MobileDigitalGiftCardDetails.Where(x => x.QRCode == cardNumber && !string.IsNullOrEmpty(x.GiftCardObjectId))
                        .Select(x => x.RequestId).FirstOrDefault();

                    // Fallback: the same search on GiftCardNumber. If both miss, requestId stays
                    // null and nothing is sent to Google.
                    if (string.IsNullOrEmpty(requestId))
                    {
                        requestId = db.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == cardNumber && !string.IsNullOrEmpty(x.GiftCardObjectId))
                            .Select(x => x.RequestId).FirstOrDefault();
                    }

                    // The context is disposed at the end of this block, before any network call,
                    // so no database connection stays open during the slow Wallet API request.
                    ErrorLogging.Log("RequestID:"+requestId);
                }

                // No match means a silent return; only the "Started" and "RequestID:" log lines
                // show that the method ran.
                if (!String.IsNullOrEmpty(requestId))
                {
                    //Read config values from web.config 

                    WobCredentials wobCredentials = new WobCredentials(WebConfigurationManager.AppSettings["ServiceAccountId"],
                                             WebConfigurationManager.AppSettings["ServiceAccountPrivateKey"],
                                              WebConfigurationManager.AppSettings["ApplicationName"],
                                             WebConfigurationManager.AppSettings["IssuerId"]);
                    // The ServiceAccountPrivateKey setting holds a file name, not key material;
                    // the file is looked up under a Certificates folder beside the application
                    // base directory.
                    ErrorLogging.Log("CertificatePath:"+AppDomain.CurrentDomain.BaseDirectory + "/Certificates/" + wobCredentials.serviceAccountPrivateKey);
                    // Loads the PKCS#12 file for the service account. MachineKeySet stores the
                    // private key in the machine key store rather than a user profile, and
                    // Exportable lets the private key be exported from the loaded certificate.
                    X509Certificate2 certificate = new X509Certificate2(AppDomain.CurrentDomain.BaseDirectory + "/Certificates/" + wobCredentials.serviceAccountPrivateKey, "notasecret", X509KeyStorageFlags.Exportable | X509KeyStorageFlags.MachineKeySet);
                    /*
				 * Create a service account credential.
				 */
                    ServiceAccountCredential credential = new ServiceAccountCredential(new ServiceAccountCredential.Initializer(wobCredentials.ServiceAccountId)
                    {
                        Scopes = new[] { "https://www.googleapis.com/auth/wallet_object.issuer" }
                    }.FromCertificate(certificate));

                    /*
                     * Utility for sending requests to the Google Wallet REST API.
                     */
                    WalletobjectsService service = new WalletobjectsService(new BaseClientService.Initializer()
                    {
                        HttpClientInitializer = credential,
                        ApplicationName = "Wallet Objects API Sample",
                    });
                    /*
                       * Create giftCardObject
                       */

                    GiftCardObject giftCardObject = new GiftCardObject();
                    //As this is update giftCardObject request, the giftCardObject is built from the current server data
                    giftCardObject = generateGiftCardObject(wobCredentials.IssuerId, requestId);

                    /*
                     * Update the gift card object.
                     */
                    service.Giftcardobject.Update(giftCardObject, giftCardObject.Id).Execute();
                    // Reached only when Execute returned without throwing. Update sends the whole
                    // object built from server data, so every field set in generateGiftCardObject
                    // is rewritten on each balance change.
                    ErrorLogging.Log("GiftCardObject updated successfully.");
                }
            }
            catch (Exception e)
            {
                // Also catches the case where generateGiftCardObject returned null, since reading
                // giftCardObject.Id then throws before any request is made.
                ErrorLogging.Log("Failed to update GiftCardObject.");
                ErrorLogging.Log("Exception." + e.ToString());
            }
        }
        /// <summary>
        /// Builds a complete wallet object from the server's current view of the card. It returns
        /// null when SendToServer returns null. ClassId is issuerId, a dot and the raw request id,
        /// for example issuer "3388" and request "R1" give "3388.R1", so every request id has its
        /// own class. Id comes from the server's ObjectID, so it must match the object created
        /// earlier.
        /// </summary>
        public static GiftCardObject generateGiftCardObject(string issuerId, string giftCardRequestId)
        {
            // The Base64 form of the request id is used twice: as the key sent to the server and
            // as the suffix of the link added to the pass below.
            string requestId = GenericHandler.StringToBase64String(giftCardRequestId);
            // Send the encoded request id to the server
            DigitalGiftCardModels digitalGiftCardModels = GenericHandler.SendToServer(requestId);
            // Read before the null check, so a missing ReturnURLforDigitalGiftCard setting throws
            // here even when the server call failed.
            string returnURL = ConfigurationManager.AppSettings["ReturnURLforDigitalGiftCard"].ToString();
            /*
              * Sets up a sample gift card barcode for the pass.
              */
            if (digitalGiftCardModels == null)
            {
                // Callers must handle null. UpdateGiftCardBalanceOnGPay does not check for it and
                // instead falls into its catch block.
                return null;
            }
            // The barcode encodes QRCode but shows GiftCardNumber as its label. ETag and
            // AlternateText reuse the label from GetTransactionType, so transaction type "Credit"
            // with number "123" gives AlternateText "Sale Card.123". In the Money block that
            // follows, Micros is the balance times one million, cast to long, which truncates any
            // fraction of a micro: a balance of 25.5 becomes 25500000. The currency is always USD.
            Barcode barcode = new Barcode()
            {
                Type = "qrCode",
                Value = digitalGiftCardModels.ResponseData.QRCode,
                Label = digitalGiftCardModels.ResponseData.GiftCardNumber,
                ETag = GetTransactionType(digitalGiftCardModels.ResponseData.TransactionType),
                AlternateText = (GetTransactionType(digitalGiftCardModels.ResponseData.TransactionType)) + "." + digitalGiftCardModels.ResponseData.GiftCardNumber
            };
            /*
            * Sets up a sample balance for the pass.
            */
            Money balance = new Money
            {
                Kind = "walletobjects#money",
                CurrencyCode = "USD",
                Micros = (long)((Convert.ToDouble(digitalGiftCardModels.ResponseData.AvailableBalance)) * 1000000)
            };
            /*
             * Sets up a sample text module for the pass.
             */
            IList<TextModuleData> textModulesData = new List<TextModuleData>();
            TextModuleData textModuleData = new TextModuleData
            {
                Header = "Earn double points",
                Body = "Digtal Gift Card you can pay your amount through gift card"
            };
            textModulesData.Add(textModuleData);
            /*
             * Sets up sample link module for the pass.
             */
            IList<Google.Apis.Walletobjects.v1.Data.Uri> links = new List<Google.Apis.Walletobjects.v1.Data.Uri>();
            // UriValue is returnURL and the Base64 request id joined with no separator in between,
            // so the configured URL must already end with whatever the target page expects before
            // the id.
            Google.Apis.Walletobjects.v1.Data.Uri uri = new Google.Apis.Walletobjects.v1.Data.Uri { Kind = "walletobjects#uri", Description = "My Contoso Gift Card Purchases", UriValue = returnURL + requestId };
            links.Add(uri);
            // The link module wraps the single URI built above; a LinksModuleData needs the list,
            // not a bare Uri.
            LinksModuleData linksModuleData = new LinksModuleData
            {
                Uris = links
            };
            /*
             * Sets up optional message object, which will trigger
             * an Android notification when the object is loaded
             */
            WalletObjectMessage walletObjectMessageAndroid = new WalletObjectMessage()
            {
                Header = digitalGiftCardModels.ResponseData.WOMHeader,
                Body = digitalGiftCardModels.ResponseData.WOMMessage,
                Kind = "walletobjects#walletObjectMessage"
            };
            // The single message takes its header and body from the server's WOMHeader and
            // WOMMessage fields, so each rebuild can carry a new notification text.
            List<WalletObjectMessage> messages = new List<WalletObjectMessage>();
            messages.Add(walletObjectMessageAndroid);

            /*
             * Sets up optional locations, which will trigger a
             * notification to appear when the pass is near the
             * given locations.
             */
            #region Locations
            IList<LatLongPoint> locations = new List<LatLongPoint>();
            // The first location comes from the server's Latitude and Longitude; a null value
            // converts to 0, which places the point at latitude 0, longitude 0.
            locations.Add(new LatLongPoint
            {
                Latitude = Convert.ToDouble(digitalGiftCardModels.ResponseData.Latitude),
                Longitude = Convert.ToDouble(digitalGiftCardModels.ResponseData.Longitude)
            });
            // Every object gets these two fixed points as well as the server's point, giving three
            // locations in all.
            locations.Add(new LatLongPoint
            {
                Latitude = Convert.ToDouble("28.6214856"),
                Longitude = Convert.ToDouble("77.3767266")
            });
            locations.Add(new LatLongPoint
            {
                Latitude = Convert.ToDouble("33.057030"),
                Longitude = Convert.ToDouble("-96.739320")
            });
            #endregion region
            // Converts the current UTC time into the card's configured zone through
            // GiftCardGenericHandler.ConvertTimeZone. Convert.ToDateTime on a DateTime returns the
            // same value.
            System.DateTime sts = GiftCardGenericHandler.ConvertTimeZone(Convert.ToDateTime(System.DateTime.UtcNow), digitalGiftCardModels.ResponseData.TimeZoneValue);
            Google.Apis.Walletobjects.v1.Data.DateTime dateTime = new Google.Apis.Walletobjects.v1.Data.DateTime();
            // In a .NET custom format string the trailing Z is not a specifier and is copied
            // literally, so the text is the converted wall-clock time followed by the letter Z.
            dateTime.DateRaw = sts.ToString("yyyy-MM-dd'T'HH:mm:ssZ");
            /*
             * Create the generic object.
             */
            GiftCardObject giftCardObject = new GiftCardObject()
            {
                ClassId = issuerId + "." + giftCardRequestId,
                Id = digitalGiftCardModels.ResponseData.ObjectID,
                State = "active",
                Version = 1,
                Barcode = barcode,
                LinksModuleData = linksModuleData,
                Balance = balance,
                EventNumber = digitalGiftCardModels.ResponseData.GiftCardNumber,
                CardNumber = digitalGiftCardModels.ResponseData.GiftCardNumber,
                Locations = locations,
                BalanceUpdateTime = dateTime,
                Messages = messages,
            };

            return giftCardObject;
        }
        /// <summary>
        /// Maps the server's transaction type to a display label by exact, case-sensitive match:
        /// "Credit" becomes "Sale Card", "Promotion" becomes "Promotional Card", and any other
        /// value gets " Card" appended, so "Refund" becomes "Refund Card". A null input yields "
        /// Card", because concatenating null gives an empty string.
        /// </summary>
        public static string GetTransactionType(string transactionType)
        {
            try
            {
                if (transactionType == "Credit")
                {
                    return "Sale Card";
                }
                else if (transactionType == "Promotion")
                {
                    return "Promotional Card";
                }
                else
                {
                    return (transactionType + " Card");
                }
            }
            catch
            {
                return transactionType;
            }
        }

        /// <summary>
        /// Looks up every Apple push token linked to the card and sends each one an empty
        /// notification through SendEmptyPushNotification. It tries the QR code first and falls
        /// back to the gift card number. Exceptions from the queries are logged and swallowed.
        /// </summary>
        public void NotifyAppleDevices(string cardNumber)
        {
            try
            {

                ErrorLogging.Log("Started NotifyAppleDevices");
                using (DigitalGiftCardEntities db = new DigitalGiftCardEntities())
                {
                    // Raw SQL joins the detail rows to ApplePushTokenDetails on RequestId and
                    // returns one pushtoken string per matching pair. A null cardNumber is sent as
                    // DBNull, and a SQL equality against NULL matches no rows, so the fallback
                    // query runs and also finds none.
                    List<string> pushTokens = db.Database.SqlQuery<string>("select ApplePushTokenDetails.pushtoken from MobileDigitalGiftCardDetails inner join ApplePushTokenDetails on ApplePushTokenDetails.RequestId = MobileDigitalGiftCardDetails.RequestId where MobileDigitalGiftCardDetails.QRCode = @cardNumber", new SqlParameter("@cardNumber", (object)cardNumber ?? DBNull.Value)).ToList();
                    // Fallback query with the same join, matching on GiftCardNumber instead of
                    // QRCode; it runs only when the QR code search found no tokens.
                    if (pushTokens == null || pushTokens.Count == 0)
                    {
                        pushTokens = db.Database.SqlQuery<string>("select ApplePushTokenDetails.pushtoken from MobileDigitalGiftCardDetails inner join ApplePushTokenDetails on ApplePushTokenDetails.RequestId = MobileDigitalGiftCardDetails.RequestId where MobileDigitalGiftCardDetails.GiftCardNumber = @cardNumber", new SqlParameter("@cardNumber", (object)cardNumber ?? DBNull.Value)).ToList();
                    }

                    
                    if (pushTokens.Count > 0)
                    {
                        // Tokens are sent one after another over separate TLS connections.
                        // SendEmptyPushNotification catches its own exceptions, so a bad token or
                        // network error does not stop the remaining tokens.
                        foreach (string pushToken in pushTokens)
                        {
                            ErrorLogging.Log("pushToken : " + pushToken);
                            this.SendEmptyPushNotification(pushToken);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                ErrorLogging.Log("Exception." + ex.ToString());
            }
        }

        /// <summary>
        /// Opens a fresh TCP connection on port 2195 and wraps it in TLS using a client certificate
        /// named by the AppleServiceAccountPrivateKey setting. It then writes one binary frame
        /// carrying the decoded token and the two-character payload "{}". Authentication and I/O
        /// failures return early without writing; other errors fall to the outer catch. Nothing is
        /// read back, so delivery is never confirmed.
        /// </summary>
        private void SendEmptyPushNotification(string pushToken)
        {
            ErrorLogging.Log("Started SendEmptyPushNotification");
            string HostName = "gateway.push.apple.com";

            try
            {
                // Both using blocks dispose the stream and the socket on every exit, including the
                // early returns in the catch blocks below.
                using (TcpClient tcpClient = new TcpClient(HostName, 2195))
                {
                    using (SslStream sslStream = new SslStream(tcpClient.GetStream()))
                    {
                        try
                        {
                            ErrorLogging.Log("Authenticating against the SSL stream...");
                            X509Certificate2Collection ClientCertsCollection = new X509Certificate2Collection();
                            string CertificatePath = ConfigurationManager.AppSettings["CertificatePath"];
                            string FileName = ConfigurationManager.AppSettings["AppleServiceAccountPrivateKey"];
                            // The file is loaded from the Certificates folder under the base
                            // directory with an empty password; MachineKeySet keeps its private
                            // key out of any user profile.
                            X509Certificate2 ClientCert = new X509Certificate2(AppDomain.CurrentDomain.BaseDirectory + "Certificates\\" + FileName, "", X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
                            ClientCertsCollection.Add(ClientCert);

                            ErrorLogging.Log("Certificate Details : " + Environment.NewLine);

                            ErrorLogging.Log("Issuer: " + ClientCert.Issuer + Environment.NewLine);
                            ErrorLogging.Log("CertHash: " + ClientCert.GetCertHashString() + Environment.NewLine);
                            ErrorLogging.Log("KeyAlgorithm: " + ClientCert.GetKeyAlgorithm() + Environment.NewLine);
                            ErrorLogging.Log("PublicKey: " + ClientCert.GetPublicKeyString() + Environment.NewLine);
                            ErrorLogging.Log("SerialNumber: " + ClientCert.GetSerialNumberString() + Environment.NewLine);

                            // ServicePointManager.SecurityProtocol is process-wide and affects
                            // later HttpWebRequest-based calls anywhere in the application. The
                            // SslStream itself uses only the protocols passed to
                            // AuthenticateAsClient.
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                            // The final false turns off certificate revocation checking for the
                            // server's certificate during the handshake.
                            sslStream.AuthenticateAsClient(HostName, ClientCertsCollection, SslProtocols.Tls11 | SslProtocols.Tls12, false);

                            ErrorLogging.Log("Successfully Authenticated");
                        }
                        catch (AuthenticationException ex)
                        {
                            // Returning here leaves the frame unwritten; the using blocks still
                            // close the stream and the socket.
                            ErrorLogging.Log("Exception" + ex.ToString());
                            return;
                        }
                        catch (IOException ex)
                        {
                            ErrorLogging.Log("Exception" + ex.ToString());
                            return;
                        }

                        // The frame is assembled in memory first so that it goes to the TLS stream
                        // in a single Write. It consists of one byte 1, eight zero bytes, one byte
                        // 32, the token bytes, the bytes 0 and 2, and then the payload.
                        MemoryStream memoryStream = new MemoryStream();
                        BinaryWriter writer = new BinaryWriter(memoryStream);
                        writer.Write(new byte[1] { 1 });
                        writer.Write(new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 });
                        writer.Write(new byte[1] { 32 });

                        // HexToData turns the token text into raw bytes, two hex digits per byte,
                        // so a 64-digit token gives 32 bytes, matching the 32 written just before.
                        // A non-hex character throws FormatException, which the outer catch logs.
                        byte[] b = HexToData(pushToken);
                        writer.Write(b);

                        string apsObject = "{}";
                        // Big-endian length 2, matching "{}": BinaryWriter encodes chars as UTF-8
                        // by default, and both braces are one byte each.
                        writer.Write(new byte[2] { 0, 2 });
                        writer.Write(apsObject.ToCharArray());
                        writer.Flush();

                        // This is logged before the Write below, so the log says "sent" even when
                        // the write then fails.
                        ErrorLogging.Log("Notification sent !");

                        if (sslStream != null)
                        {
                            sslStream.Write(memoryStream.ToArray());
                        }

                        sslStream.Flush();

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.Log("Exception" + ex?.ToString());
            }
        }

        /// <summary>
        /// Searches the current user's personal certificate store (the store X509Store opens when
        /// given only a location) for the certificate whose thumbprint matches, ignoring case. If
        /// the store is empty or nothing matches, it throws InvalidDataException instead of
        /// returning null.
        /// </summary>
        private static X509Certificate GetAppleServerCert(string thumbprint)
        {
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            if (store != null)
            {
                store.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection certificates = store.Certificates;

                if (certificates.Count > 0)
                {
                    for (int i = 0; i < certificates.Count; i++)
                    {
                        if (certificates[i].Thumbprint.Equals(thumbprint, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return certificates[i];
                        }
                    }
                }
            }
            throw new InvalidDataException("Could not find the Apple Push Notification certificate");
        }

        /// <summary>
        /// Decodes a hex string two digits per byte; for example "0a1b" gives {0x0A, 0x1B}. Null
        /// input returns null. Odd-length input is padded with a leading zero, so "abc" is read as
        /// "0abc" and gives {0x0A, 0xBC}. Any non-hex pair makes Convert.ToByte throw
        /// FormatException.
        /// </summary>
        private static byte[] HexToData(string hexString)
        {
            if (hexString == null) return null;
            if (hexString.Length % 2 == 1) hexString = '0' + hexString;

            byte[] data = new byte[hexString.Length / 2];
            for (int index = 0; index < data.Length; index++)
            {
                data[index] = Convert.ToByte(hexString.Substring(index * 2, 2), 16);
            }
            return data;
        }



        /// <summary>
        /// Sends an alert to every Apple device registered for the card, given either as QR code or
        /// gift card number in Request. It returns the body text of the last send; the result is
        /// empty when Request is empty or no tokens were found. Any exception escaping the lookup
        /// is returned as its full ToString text instead of being thrown.
        /// </summary>
        public static async Task<string> ApplePushNotificationforOffer(string Request)
        {
            //Start Notification
            string NotificationResult = string.Empty;
            string CardNumber = string.Empty;
            try
            {
                // An empty or null Request skips all work, but control still reaches the "Success"
                // log line below.
                if (!string.IsNullOrEmpty(Request))
                {

                    ErrorLogging.Log("Started NotifyAppleDevices");
                    using (DigitalGiftCardEntities app_Entities = new DigitalGiftCardEntities())
                    {
                        // The same two-step lookup as NotifyAppleDevices: QR code first, then gift
                        // card number. Request cannot be null here because of the check above.
                        List<string> pushTokens = app_Entities.Database.SqlQuery<string>("select ApplePushTokenDetails.pushtoken from MobileDigitalGiftCardDetails inner join ApplePushTokenDetails on ApplePushTokenDetails.RequestId = MobileDigitalGiftCardDetails.RequestId where MobileDigitalGiftCardDetails.QRCode = @request", new SqlParameter("@request", Request)).ToList();
                        if (pushTokens == null || pushTokens.Count == 0)
                        {
                            pushTokens = app_Entities.Database.SqlQuery<string>("select ApplePushTokenDetails.pushtoken from MobileDigitalGiftCardDetails inner join ApplePushTokenDetails on ApplePushTokenDetails.RequestId = MobileDigitalGiftCardDetails.RequestId where MobileDigitalGiftCardDetails.GiftCardNumber = @request", new SqlParameter("@request", Request)).ToList();
                        }

                        if (pushTokens.Count > 0)
                        {
                            foreach (string pushToken in pushTokens)
                            {
                                ErrorLogging.Log("pushToken : " + pushToken);
                                // Each send is awaited before the next starts, and
                                // NotificationResult is overwritten each time, so only the final
                                // token's outcome reaches the caller.
                                NotificationResult = await GiftCardHandler.SendPushNotification(pushToken);
                            }
                        }

                    }

                }
                ErrorLogging.Log("Success:Message sent!");
            }
            catch (Exception ex)
            {
                Console.Write(ex.StackTrace);
                ErrorLogging.Log("Exception." + ex.ToString());
                ErrorLogging.Log("Exception." + ex.StackTrace);
                // The caller receives the exception text as a normal return value, so callers must
                // inspect the string to tell a failure from a server response.
                return ex.ToString();
            }
            return NotificationResult;
        }
        /// <summary>
        /// First opens a TCP connection on port 2197 and completes a TLS handshake with a client
        /// certificate read from Certificates.p12 in the Certificates folder. The notification
        /// itself is then posted by a separate HttpClient to the fixed url inside the try, and the
        /// response body becomes the result. An authentication or I/O failure during the handshake
        /// returns an empty string.
        /// </summary>
        private static async Task<string> SendPushNotification(string pushToken)
        {
            ErrorLogging.Log("Started SendPushNotification");
            string result = string.Empty;
            string HostName = "api.push.apple.com";

            string apsObject = "{" + "\"aps\" : {\"alert\":\"Hello\"}";

            var json = JsonConvert.SerializeObject(apsObject);
            try
            {
                using (TcpClient tcpClient = new TcpClient(HostName, 2197))
                {
                    using (SslStream sslStream = new SslStream(tcpClient.GetStream()))
                    {
                        try
                        {
                            ErrorLogging.Log("Authenticating against the SSL stream...");
                            X509Certificate2Collection ClientCertsCollection = new X509Certificate2Collection();

                            string CertificatePath = ConfigurationManager.AppSettings["CertificatePath"];
                            string FileName = "Certificates.p12";
                            string certFilePath = AppDomain.CurrentDomain.BaseDirectory + "Certificates\\APNS\\" + FileName;
                            // The certificate is built from the file's bytes with an empty
                            // password. MachineKeySet with PersistKeySet keeps the private key in
                            // the machine store even after the certificate object is released.
                            X509Certificate2 ClientCert = new X509Certificate2(System.IO.File.ReadAllBytes(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "Certificates\\", FileName)), "", X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);
                            ClientCertsCollection.Add(ClientCert);

                            ErrorLogging.Log("Certificate Details : " + Environment.NewLine);

                            ErrorLogging.Log("Issuer: " + ClientCert.Issuer + Environment.NewLine);
                            ErrorLogging.Log("CertHash: " + ClientCert.GetCertHashString() + Environment.NewLine);
                            ErrorLogging.Log("KeyAlgorithm: " + ClientCert.GetKeyAlgorithm() + Environment.NewLine);
                            ErrorLogging.Log("PublicKey: " + ClientCert.GetPublicKeyString() + Environment.NewLine);
                            ErrorLogging.Log("SerialNumber: " + ClientCert.GetSerialNumberString() + Environment.NewLine);

                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                            // The final false turns off revocation checking for the server's
                            // certificate during the handshake; the default validation still
                            // rejects an untrusted chain.
                            sslStream.AuthenticateAsClient(HostName, ClientCertsCollection, SslProtocols.Tls11 | SslProtocols.Tls12, false);

                            // Set your TLS
                            //Specifying Latest Tls protocol version -- Tls 1.2 
                            if (!ServicePointManager.SecurityProtocol.HasFlag(SecurityProtocolType.Tls12))
                            {
                                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                            }

                            try
                            {
                                //Specifying header for post messaging
                                var url = new System.Uri("https://pre.gateway-test.example:8103");
                                var message = new HttpRequestMessage(HttpMethod.Post, url);
                                if (!String.IsNullOrEmpty(apsObject))
                                {
                                    HttpContent contentPost = new StringContent(apsObject, Encoding.UTF8, "application/json");
                                    message.Content = contentPost;
                                }
                                var apnsid = System.Guid.NewGuid().ToString();
                                message.Headers.Accept.Clear();
                                message.Headers.Add("method", "POST");
                                message.Headers.Add("scheme", "https");
                                message.Headers.Add("path", "/3/device/" + pushToken);
                                message.Headers.Add("apns-id", apnsid);
                                message.Headers.Add("apns-push-type", "alert");
                                message.Headers.Add("apns-expiration", "0");
                                message.Headers.Add("apns-priority", "10");
                                message.Headers.Add("apns-topic", "YOUR_PASS_TYPE_IDENTIFIER");
                                message.Headers.Add("KeepAlive", "false");

                                using (var client = new HttpClient())
                                {
                                    // Serializing a string produces a JSON string literal, so the
                                    // body sent is the text of apsObject wrapped in quotes, with
                                    // its inner quotes escaped as \".
                                    string postrequest = JsonConvert.SerializeObject(apsObject);

                                    var httpContent = new ByteArrayContent(Encoding.UTF8.GetBytes(postrequest));
                                    httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                                    // Reading .Result blocks the calling thread until the POST
                                    // finishes, even though the method is async.
                                    var response1 = client.PostAsync(url, httpContent).Result;
                                    // Both branches read the response body, so result holds the
                                    // server's text whether the status code was a success or not.
                                    if (response1.IsSuccessStatusCode)
                                    {
                                        response1.EnsureSuccessStatusCode();

                                        result = await response1.Content.ReadAsStringAsync();
                                    }
                                    else
                                    {

                                        result = await response1.Content.ReadAsStringAsync();
                                    }
                                    Console.WriteLine(result);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure of the HTTP post is logged and traced here, and
                                // result keeps its earlier value, normally empty.
                                ErrorLogging.Log("Exception" + ex.ToString());
                                Trace.TraceError("Failed to connect to APNS - {0}", ex.Message);
                            }
                        }
                        catch (WebException exception)
                        {
                            ErrorLogging.Log("exception :" + exception.ToString());
                            // Sets "Error" as the result instead of returning early, so execution
                            // continues to the Close calls below.
                            result = "Error";
                        }
                        catch (AuthenticationException ex)
                        {
                            ErrorLogging.Log("Exception" + ex.ToString());
                            Trace.TraceError("Failed to authenticate to APNS - {0}", ex.Message);
                            // Authentication failures return the current result, which is still
                            // empty at this point.
                            return result;
                        }
                        catch (IOException ex)
                        {
                            ErrorLogging.Log("Exception" + ex.ToString());
                            Trace.TraceError("Failed to connect to APNS - {0}", ex.Message);
                            return result;
                        }
                        sslStream.Close();
                        tcpClient.Close();
                    };
                }
            }
            catch (ObjectDisposedException e)
            {
                // Catches an operation on an already disposed stream or socket and reports it only
                // on the console.
                Console.WriteLine("Caught: {0}", e.Message);
            }
            catch (Exception ex)
            {
                ErrorLogging.Log("Exception" + ex?.ToString());
            }
            return result;
        }

        /// <summary>
        /// Has the signature of a RemoteCertificateValidationCallback. It accepts the server's
        /// certificate only when the handshake reported no policy errors at all; otherwise it
        /// writes the error flags to the console and rejects, which makes the handshake throw
        /// AuthenticationException.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;
            Console.WriteLine("Certificate error: {0}", sslPolicyErrors);
            return false;
        }
        /// <summary>
        /// Like SendEmptyPushNotification, but it loads Certificates.p12 from the Certificates
        /// folder and writes a frame with a JSON alert and badge payload. The frame consists of the
        /// bytes 0, 0 and 32, the UTF-8 bytes of a fixed token literal, then a zero byte, one
        /// length byte and the payload. Authentication and I/O errors return early; everything else
        /// is logged by the outer catch.
        /// </summary>
        private void SendEmptyPushNotification3(string pushToken)
        {
            ErrorLogging.Log("Started SendEmptyPushNotification");
            string HostName = "gateway.push.apple.com";

            try
            {
                using (TcpClient tcpClient = new TcpClient(HostName, 2195))
                {
                    using (SslStream sslStream = new SslStream(tcpClient.GetStream()))
                    {
                        try
                        {
                            ErrorLogging.Log("Authenticating against the SSL stream...");
                            X509Certificate2Collection ClientCertsCollection = new X509Certificate2Collection();
                            string CertificatePath = ConfigurationManager.AppSettings["CertificatePath"];
                            string FileName = "Certificates.p12";
                            string CerificatePath = AppDomain.CurrentDomain.BaseDirectory + "Certificates\\" + FileName;
                            ErrorLogging.Log("SendEmptyPushNotification CerificatePath:" + CerificatePath);

                            // Empty password; Exportable lets the loaded private key be exported,
                            // and MachineKeySet keeps it in the machine store.
                            X509Certificate2 ClientCert = new X509Certificate2(CerificatePath, "", X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
                            ClientCertsCollection.Add(ClientCert);

                            ErrorLogging.Log("Certificate Details : " + Environment.NewLine);

                            ErrorLogging.Log("Issuer: " + ClientCert.Issuer + Environment.NewLine);
                            ErrorLogging.Log("CertHash: " + ClientCert.GetCertHashString() + Environment.NewLine);
                            ErrorLogging.Log("KeyAlgorithm: " + ClientCert.GetKeyAlgorithm() + Environment.NewLine);
                            ErrorLogging.Log("PublicKey: " + ClientCert.GetPublicKeyString() + Environment.NewLine);
                            ErrorLogging.Log("SerialNumber: " + ClientCert.GetSerialNumberString() + Environment.NewLine);

                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                            sslStream.AuthenticateAsClient(HostName, ClientCertsCollection, SslProtocols.Tls11 | SslProtocols.Tls12, false);

                            ErrorLogging.Log("Successfully Authenticated");
                        }
                        catch (AuthenticationException ex)
                        {
                            ErrorLogging.Log("Exception" + ex.ToString());
                            return;
                        }
                        catch (IOException ex)
                        {
                            ErrorLogging.Log("Exception" + ex.ToString());
                            return;
                        }

                        // Write the byte array to the SSL stream

                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                        System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        writer.Write((byte)32);
                        var test = "e2b4666f13df4b6a142e2e577db489fde68b51e3ab2a404eaa5dc39018b6e4ef";
                        byte[] deviceToken = Encoding.UTF8.GetBytes(test);
                        writer.Write(deviceToken);
                        string payload = "{\"aps\":{\"alert\":\"I like spoons also\",\"badge\":14}}";
                        writer.Write((byte)0);
                        // The length is cast to a single byte, so it only holds payloads up to 255
                        // characters; a 300-character payload would be written as 44. It also
                        // counts characters, not UTF-8 bytes.
                        writer.Write((byte)payload.Length);
                        byte[] b1 = System.Text.Encoding.UTF8.GetBytes(payload);
                        writer.Write(b1);
                        writer.Flush();
                        byte[] array = ms.ToArray();
                        sslStream.Write(array);
                        sslStream.Flush();

                        ErrorLogging.Log("Notification sent !");

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.Log("Exception" + ex?.ToString());
            }
        }
        /// <summary>
        /// Connects on port 2195 to the push host and authenticates with
        /// WalletNotificationCertificated.p12 and an empty password, this time with revocation
        /// checking on. It then writes a frame with the token's UTF-8 bytes and a fixed alert
        /// payload. Every return gives false. Exceptions from loading the certificate, connecting
        /// or writing are not caught and propagate to the caller.
        /// </summary>
        private bool SendPushNotification2(string pushToken)
        {
            ErrorLogging.Log("Started SendPushNotification2 method");
            int Port = 2195;
            string HostName = "gateway.push.apple.com";
            ErrorLogging.Log("HostName:" + HostName + " and Port:" + Port.ToString());
            string FileName = "WalletNotificationCertificated.p12";
            string CertificatePath = AppDomain.CurrentDomain.BaseDirectory + "Certificates\\" + FileName;
            string CertificatePassword = "";
            ErrorLogging.Log("Certificate Path:" + CertificatePath.ToString());
            X509Certificate2 ClientCert = new X509Certificate2(CertificatePath, CertificatePassword);
            X509Certificate2Collection ClientCertsCollection = new X509Certificate2Collection();
            ClientCertsCollection.Add(ClientCert);
            TcpClient tcpClient = new TcpClient(HostName, Port);
            ErrorLogging.Log("client authenticated");
            SslStream sslStream = new SslStream(tcpClient.GetStream());
            ErrorLogging.Log("sslStream  success!");

            try
            {
                // The true argument asks the handshake to check the server certificate's
                // revocation status, which needs the revocation lists to be reachable from the
                // server.
                sslStream.AuthenticateAsClient(HostName, ClientCertsCollection, SslProtocols.Tls11 | SslProtocols.Tls12, true);
                ErrorLogging.Log("sslStream.AuthenticateAsClient success!");
            }
            catch (AuthenticationException ex)
            {
                // Logs the inner exception, message, base exception and throwing method separately
                // so a failed handshake can be diagnosed from the log alone; the socket is closed
                // before returning.
                ErrorLogging.Log("Authentication Exception." + ex.InnerException?.ToString());
                ErrorLogging.Log("Exception." + ex.ToString());
                ErrorLogging.Log("Authentication Exception." + ex.Message);
                ErrorLogging.Log("Authentication Exception." + ex.GetBaseException()?.ToString());
                ErrorLogging.Log("Authentication Exception." + ex.TargetSite?.ToString());
                tcpClient.Close();
                return false;
            }

            string deviceToken = pushToken;
            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(memoryStream);
            writer.Write(new byte[3] { 0, 0, 32 });
            HexToData(deviceToken);
            // Writes the token text as UTF-8, one byte per hex character, not decoded hex bytes.
            writer.Write(Encoding.UTF8.GetBytes(deviceToken));
            ErrorLogging.Log("Push Token:" + deviceToken);

            string payload = "{\"aps\":{\"alert\":\"I like spoons also\"}";
            ErrorLogging.Log("payload:" + payload.ToString());
            writer.Write((byte)0);
            // One length byte after a zero byte forms a big-endian 16-bit length, which limits the
            // payload to 255 characters.
            writer.Write((byte)payload.Length);
            byte[] b1 = Encoding.UTF8.GetBytes(payload);
            writer.Write(b1);
            writer.Flush();
            byte[] array = memoryStream.ToArray();
            sslStream.Write(array);
            sslStream.Flush();
            // Closing the TcpClient also ends the connection under sslStream, so both are finished
            // after this call.
            tcpClient.Close();
            return false;
        }
        /// <summary>
        /// Carries one device's data to PushNotification.Push. Only deviceToken is read there;
        /// PushPayload returns the same fixed alert JSON whatever message, sound and badge hold.
        /// </summary>
        public struct PushNotificationPayload
        {
            public string deviceToken;
            public string message;
            public string sound; //Sound to be played inside the app, on receiving the notification
            public int badge; //Application badge number            

            //Method creates a push payload for each device it is required to push a notification to
            public string PushPayload()
            {
                return "{\"aps\":{\"alert\":\"Hello\"}}";
            }
        }
        /// <summary>
        /// Chooses the host in the PushNotification constructor: Development selects the sandbox
        /// host, any other value the production host.
        /// </summary>
        public enum PushNotificationType
        {
            Development,
            Distribution
        }
        /// <summary>
        /// One instance serves one notification. The constructor connects and authenticates, then
        /// Push writes a frame, reads the reply and closes the stream. A second Push on the same
        /// instance writes to a closed stream and throws.
        /// </summary>
        public class PushNotification
        {
            const string kSandboxPushHost = "gateway.sandbox.push.apple.com";
            const string kPushHost = "gateway.push.apple.com";
            const int kPushPort = 2195;

            /// <summary>
            /// Created by the constructor and closed either there after a failed handshake or at
            /// the end of Push. Every member that uses it depends on this life cycle.
            /// </summary>
            SslStream _sslStream;

            /*
             * Initalizer method which creates the socket/stream, then reads certificate and finally creates the SslStream on the top.
             */
            public PushNotification(PushNotificationType notificationType, string certFilePath, string certPwd)
            {
                // Both branches use the same port; only the host name differs between the two push
                // types.
                string hostName = "";
                int port = 0;

                if (notificationType == PushNotificationType.Development)
                {
                    hostName = kSandboxPushHost;
                    port = kPushPort;
                }
                else
                {
                    hostName = kPushHost;
                    port = kPushPort;
                }

                // The TcpClient is not stored; the connection lives on through the NetworkStream
                // that _sslStream wraps.
                TcpClient tcpClient = new TcpClient(hostName, port);

                //Socket read timeout
                tcpClient.GetStream().ReadTimeout = 3000;

                // The certificate file and its password come from the caller, unlike the other
                // senders in this class, which build their own paths.
                X509Certificate2 clientCert = new X509Certificate2(certFilePath, certPwd);
                X509CertificateCollection certCollection = new X509CertificateCollection();
                certCollection.Add(clientCert);

                // Passing false for leaveInnerStreamOpen means closing _sslStream also closes the
                // NetworkStream and the socket. ServerCertificateValidationCallback decides
                // whether the server's certificate is accepted.
                _sslStream = new SslStream(
                        tcpClient.GetStream(),
                        false,
                        new RemoteCertificateValidationCallback(ServerCertificateValidationCallback),
                        null);

                try
                {
                    //If the client does not support the super high security Tls 1.2 then Specifying Tls 1.1 as our security protocol
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    // Revocation checking is off; on success, reads and writes on the stream time
                    // out after 5000 ms each.
                    _sslStream.AuthenticateAsClient(hostName, certCollection, SslProtocols.Tls11 | SslProtocols.Tls12, false);

                    //including further specification of read time out and write time out
                    _sslStream.ReadTimeout = 5000;
                    _sslStream.WriteTimeout = 5000;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(@"Exception Message: {0} ", ex.Message);
                    // The failure is swallowed: construction completes with a closed stream, so
                    // the error only shows up when Push writes to it.
                    _sslStream.Close();
                }
            }
            /// <summary>
            /// Frame layout as written: command 0, token length 32 as two bytes, the decoded token,
            /// payload length as two bytes, then the payload. For the fixed 25-character payload
            /// from PushPayload, the length bytes are 0 and 25.
            /// </summary>
            public void Push(PushNotificationPayload payload)
            {
                //Get the push payload for the current device token
                string strPayload = payload.PushPayload();
                string deviceToken = payload.deviceToken;

                /*
                 * Notification format is as follows:
                 * first byte, 0 for token and payload
                 * second and third (16-bit value) bytes for token length, network order
                 * token
                 * payload length, network
                 * playload
                 */
                MemoryStream memoryStream = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(memoryStream);
                writer.Write((byte)0);  //The command
                writer.Write((byte)0);  // The first byte of the deviceId length (big-endian first byte)
                writer.Write((byte)32); // The deviceId length (big-endian second byte)
                // Upper-casing does not change the decoded bytes, since Convert.ToByte accepts
                // both cases. The token must be exactly 64 hex digits for its 32 decoded bytes to
                // agree with the length written above; a 66-digit token would give 33.
                byte[] b1 = HexToData(deviceToken.ToUpper());
                writer.Write(b1);
                writer.Write((byte)0); // First byte of payload length; (big-endian first byte)
                // Only the low byte of the length is written, so payloads longer than 255
                // characters would be framed with the wrong length.
                writer.Write((byte)strPayload.Length); // payload length (big-endian second byte)
                byte[] b2 = System.Text.Encoding.UTF8.GetBytes(strPayload);
                writer.Write(b2);
                writer.Flush();

                //Sending the notification to Apple Push Notifcation Service
                _sslStream.Write(memoryStream.ToArray());
                _sslStream.Flush();

                //reading the response of the APNS to check if our request for the above device ID was successful
                string message = ReadMessage(_sslStream);
                Console.WriteLine("server said: " + message);
                // After this close the instance cannot send again; create a new PushNotification
                // for the next device.
                _sslStream.Close();
                Console.WriteLine("Client closed.");
            }

            /// <summary>
            /// Accepts the server's certificate only when no policy error of any kind was reported,
            /// and logs the outcome to the console either way.
            /// </summary>
            private bool ServerCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                //no errors 
                if (sslPolicyErrors == SslPolicyErrors.None)
                {
                    Console.WriteLine("Specified Certificate is accepted.");
                    return true;
                }
                Console.WriteLine(@"Certificate error : {0} ", sslPolicyErrors);
                return false;
            }

            /// <summary>
            /// Reads into a 2048-byte buffer, decodes each chunk as UTF-8 and appends it. The loop
            /// stops when Read returns 0 at end of stream, or when the accumulated text contains
            /// the marker "&lt;EOF&gt;". An empty final read adds no characters.
            /// </summary>
            private string ReadMessage(SslStream sslStream)
            {
                //Reading the response
                byte[] buffer = new byte[2048];
                StringBuilder messageData = new StringBuilder();
                int bytes = -1;
                do
                {
                    bytes = sslStream.Read(buffer, 0, buffer.Length);
                    Decoder decoder = Encoding.UTF8.GetDecoder();
                    char[] chars = new char[decoder.GetCharCount(buffer, 0, bytes)];
                    decoder.GetChars(buffer, 0, bytes, chars, 0);
                    messageData.Append(chars);
                    // Check for EOF or an empty message.
                    if (messageData.ToString().IndexOf("<EOF>") != -1)
                    {
                        break;
                    }
                } while (bytes != 0);
                return messageData.ToString();
            }

            /// <summary>
            /// Keeps only the hex digits of the token, then takes its first 64. If fewer than 64
            /// remain, the text becomes empty and an empty array is returned. Otherwise each pair
            /// of digits becomes one byte, so a valid token always gives exactly 32 bytes. The
            /// UTF-8 round trip returns the same characters, since hex digits are ASCII.
            /// </summary>
            private byte[] DataWithDeviceToken(string deviceToken)
            {
                string filteredDeviceToken = FilterHex(deviceToken);
                string hexDeviceToken = filteredDeviceToken.Length >= 64 ? filteredDeviceToken.Substring(0, 64) : "";

                System.Text.UTF8Encoding utf = new UTF8Encoding();
                byte[] arrBytes = utf.GetBytes(hexDeviceToken);
                char[] newChars = utf.GetString(arrBytes).ToCharArray();

                byte[] newArr = new byte[newChars.Length / 2];
                for (int i = 0; i < newChars.Length / 2; i++)
                {
                    long result;
                    result = Convert.ToInt64((Convert.ToString(newChars[i * 2]) + Convert.ToString(newChars[i * 2 + 1])).ToString(), 16);
                    newArr[i] = Convert.ToByte(result);   // Converting 2 char to a byte
                }

                return newArr;
            }

            /// <summary>
            /// Lower-cases the text and keeps only 0 to 9 and a to f, dropping spaces, brackets and
            /// dashes: "&lt;AB cd-12&gt;" becomes "abcd12".
            /// </summary>
            private string FilterHex(string originalStr)
            {
                char[] arrString = originalStr.ToLower().ToCharArray();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < arrString.Length; i++)
                {
                    if ((arrString[i] >= 'a' && arrString[i] <= 'f') || (arrString[i] >= '0' && arrString[i] <= '9'))
                    {
                        sb.Append(arrString[i]);
                    }
                }
                return sb.ToString();
            }
        }

        //Class for Apple Push Notification 
        public class ApplePusher
        {
            /// <summary>
            /// Reads GiftCardCertificates.p12 from the Certificates\APNS folder, connects on port
            /// 2197, authenticates with revocation checking on, and writes one binary frame. The
            /// frame holds command 0, token length 32, the decoded token, then a one-byte length
            /// and a fixed alert payload. Errors are logged, not thrown.
            /// </summary>
            public void SendNotification(string deviceToken)
            {
                deviceToken = "b4ecf8c941d7aee38516f8773253177494f6e2ffe1f8ba289ad70587c965b93f";
                var FileName = "GiftCardCertificates.p12";
                var CertificatePath = AppDomain.CurrentDomain.BaseDirectory + "Certificates\\APNS\\" + FileName;


                // The certificate is built from the file's bytes with an empty password, and
                // PersistKeySet keeps its private key in the machine store after use.
                X509Certificate2 ClientCert = new X509Certificate2(System.IO.File.ReadAllBytes(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "Certificates\\APNS\\", FileName)), "", X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);

                int _appleAPSPort = 2197;
                string _appleAPSHost = "api.push.apple.com";
                X509Certificate2 _certificate = ClientCert;

                var clientCertificates = new X509Certificate2Collection(_certificate);
                var client = new TcpClient(_appleAPSHost, _appleAPSPort);
                // This callback rejects any certificate with policy errors, so a failed check
                // surfaces as an AuthenticationException. That exception is handled by the general
                // catch below, which closes the client.
                var sslStream = new SslStream(client.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
                //If the client does not support the super high security Tls 1.2 then Specifying Tls 1.1 as our security protocol
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // AuthenticateAsClient may throw several Exceptions which must be treated appropriately 
                try
                {
                    // Authentication, frame building and the write share one try block, so a
                    // failure at any step stops the send and is logged.
                    sslStream.AuthenticateAsClient(_appleAPSHost, clientCertificates, SslProtocols.Tls11 | SslProtocols.Tls12, true);

                    var memoryStream = new MemoryStream();
                    var writer = new BinaryWriter(memoryStream);

                    writer.Write((byte)0);  // The command
                    writer.Write((byte)0);  // First byte of the deviceId length (big-endian first byte)
                    writer.Write((byte)32); // The deviceId length (big-endian second byte)
                    // Upper-casing does not change the result; HexStringToByteArray decodes two
                    // digits per byte, so a 64-digit token gives the 32 bytes announced above.
                    writer.Write(HexStringToByteArray(deviceToken.ToUpper()));

                    // Create message 
                    var message = "{\"aps\":{\"alert\":{\"title\":\"Game Request\",\"subtitle\":\"Five Card Draw\",\"body\":\"Bob wants to play poker\"},\"category\":\"GAME_INVITATION\"},\"gameID\":\"12345678\"}";

                    writer.Write((byte)0); // First byte of the payload length; (big-endian first byte)
                    // The fixed message is 152 characters, which fits in the single length byte; a
                    // message over 255 characters would not.
                    writer.Write((byte)message.Length); // payload length (big-endian second byte)

                    byte[] b1 = System.Text.Encoding.UTF8.GetBytes(message);
                    writer.Write(b1);
                    writer.Flush();

                    byte[] array = memoryStream.ToArray();
                    sslStream.Write(array);
                    sslStream.Flush();

                    // Closing the TcpClient on success also ends the connection under sslStream.
                    client.Close();
                }
                catch (WebException wex)
                {
                    ErrorLogging.Log("Error" + wex?.ToString());
                    ErrorLogging.Log("Error" + wex?.InnerException?.ToString());
                }
                catch (Exception wex)
                {
                    ErrorLogging.Log("Error" + wex?.ToString());
                    ErrorLogging.Log("Error" + wex?.InnerException?.ToString());

                    client.Close();
                }
            }

            /// <summary>
            /// Takes every even index and decodes the two characters starting there, so "0A1B"
            /// gives {0x0A, 0x1B}. An odd-length string makes the final Substring throw
            /// ArgumentOutOfRangeException, and a non-hex pair throws FormatException.
            /// </summary>
            private byte[] HexStringToByteArray(string hexString)
            {
                return Enumerable.Range(0, hexString.Length)
                                 .Where(x => x % 2 == 0)
                                 .Select(x => Convert.ToByte(hexString.Substring(x, 2), 16))
                                 .ToArray();
            }

            /// <summary>
            /// Used as the TLS validation callback for SendNotification: it returns true only when
            /// the handshake reported no certificate errors, so any chain, name or availability
            /// problem fails authentication.
            /// </summary>
            private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                if (sslPolicyErrors == SslPolicyErrors.None)
                    return true;
                return false;
            }
        }
    }
}
