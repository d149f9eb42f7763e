using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Web;
using Xunit;

namespace Gateway.Tests
{
    // The start: the console host opens the ElvaDor service and answers JSON POSTs over HTTP.
    public class HostTests
    {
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
                Assert.StartsWith("M100|T200|", ParadigmGateway.Business.EncryptManager.Decrypt(token));
            }
        }
    }
}
