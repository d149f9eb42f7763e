/*
 * Starts the ElvaDor web host on a free loopback port and posts JSON to two of its operations.
 * Each test opens its own host in a using block, so the listener closes even when an assert fails.
 */
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Web;
using Xunit;

namespace Gateway.Tests
{
    // The start: the console host opens the ElvaDor service and answers JSON POSTs over HTTP.
    public class HostTests
    {
        /// <summary>
        /// Binding port 0 lets the OS pick a free port. The port is read back and the listener is
        /// stopped so the host can bind that port.
        /// </summary>
        private static string FreeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        private static string Post(string address, string operation, string json)
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(address + operation, "POST", json);
            }
        }

        [Fact]
        public void CreateTokenAnswersATokenOfTheMerchantAndTerminal()
        {
            string address = FreeAddress();
            using (WebServiceHost host = ElvaDorHost.Program.Open(address))
            {
                string reply = Post(address, "CreateToken", "{\"MerchantId\":\"M100\",\"TerminalId\":\"T200\"}");
                string token = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<EMVRetail.TransactionBuilder.TokenResp>(reply).Token;
                // The token decrypts to the merchant id and terminal id, each followed by a bar,
                // then more text this test does not check.
                Assert.StartsWith("M100|T200|", ParadigmGateway.Business.EncryptManager.Decrypt(token));
            }
        }

        [Fact]
        public void DecryptedTLVDataDecryptsTheCardDataWithTheChipKey()
        {
            // BDKValueCHIP in the test App.config; type 1 is a chip read.
            const string ksn = "FFFF9876543210E00001";
            byte[] tlv = { 0x5A, 0x08, 0x41, 0x11, 0x11, 0x11, 0x11, 0x11, 0x11, 0x11, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // BitConverter.ToString writes bytes as "5A-08-…". Removing the dashes gives the plain
            // uppercase hex the service takes in ICData.
            string cipher = System.BitConverter.ToString(DukptNet.Dukpt.Encrypt(System.Configuration.ConfigurationManager.AppSettings["BDKValueCHIP"], ksn, tlv)).Replace("-", "");
            string address = FreeAddress();
            using (WebServiceHost host = ElvaDorHost.Program.Open(address))
            {
                string reply = Post(address, "DecryptedTLVData", "{\"ICData\":\"" + cipher + "\",\"KSNValue\":\"" + ksn + "\",\"Type\":1}");
                Assert.Contains("\"StatusCode\":\"00\"", reply);
                // The reply must hold the first ten tlv bytes in hex: the tag, its length and its
                // eight value bytes. The trailing zeros are not checked.
                Assert.Contains("5A084111111111111111", reply);
            }
        }
    }
}
