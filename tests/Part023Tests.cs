using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Gateway.Tests
{
    // Part 023: the POS ticket client. NorbeLorURL in the test App.config names a loopback listener
    // that stands in for the POS API; there is no SQL Server, so the jobs stop at their database step.
    public class Part023Tests
    {
        [Fact]
        public void GetTicketDetailsAsksThePosForTheTicketThenStopsAtTheDatabase()
        {
            string requested = null, user = null;
            using (var pos = new HttpListener())
            {
                pos.Prefixes.Add(ConfigurationManager.AppSettings["NorbeLorURL"]);
                pos.Start();
                Task.Run(() =>
                {
                    HttpListenerContext context = pos.GetContext();
                    requested = context.Request.Url.AbsolutePath;
                    user = context.Request.Headers["username"];
                    byte[] body = Encoding.UTF8.GetBytes("{\"code\":200,\"status\":\"success\",\"message\":\"ok\"}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                // With no STAN the ticket comes from the POS; saving it needs the database.
                Assert.ThrowsAny<Exception>(() => new NorbeLor.Model.NorbeLor().GetTicketDetails("LOC1", "pos-user", "T77", "key", null));
            }
            Assert.Equal("/pos/LOC1/tickets/T77", requested);
            Assert.Equal("pos-user", user);
        }

        [Fact]
        public void CreateTicketChecksTheUserInTheDatabaseFirst()
        {
            Assert.ThrowsAny<Exception>(() => new NorbeLor.Model.NorbeLor().CreateTicket("u", "k", "1", "2", "3", "t", "4"));
        }
    }
}
