/*
 * Builds ACH check packets with Terminal and Creator and checks the XML shape. This covers the
 * root, transaction, merchant and packet elements, and which account, name and identity elements
 * appear for each SEC code, token and identity setting. It also covers the failed response when
 * the gateway is not reached and ACH history without its database.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using ACHTrnGateway;
using ACHTrnGateway.Entity;
using WCFRetailApi.TransactionEntities.Request_Response;
using Xunit;

namespace Gateway.Tests
{
    // Part 002: the ACH check request packets that go to the AuthGateway, and ACH history.
    public class Part002Tests
    {
        /// <summary>
        /// RUN_IDENTITY_VERIFICATION is a string here, so the flag is written as "True" or "False".
        /// </summary>
        private static TerminalInfoResponse.TERMINAL_SETTINGS Settings(string secCode, bool identity)
        {
            return new TerminalInfoResponse.TERMINAL_SETTINGS { TERMINAL_ID = "1001", SEC_CODE = secCode, RUN_IDENTITY_VERIFICATION = identity ? "True" : "False" };
        }

        /// <summary>
        /// With no token given, the account is described by routing, account and check numbers.
        /// </summary>
        private static Consumer Check(string identifier, string token = null)
        {
            return new Consumer
            {
                REQUEST_ID = "77", TRANSACTION_ID = "88", IDENTIFIER = identifier, TOKEN = token,
                ROUTING_NUMBER = "021000021", ACCOUNT_NUMBER = "123456789", ACCOUNT_TYPE = "Checking", CHECK_NUMBER = "1050",
                FIRST_NAME = "Ann", LAST_NAME = "Lee", COMPANY_NAME = "Acme", ADDRESS1 = "1 Main St", CITY = "Austin",
                STATE = CCD.DebitCredit.statesandprovinces.TX, DL_STATE = "TX", ZIP = "73301", PHONE_NUMBER = "5125550100",
                DOB_YEAR = "1980", CHECK_AMOUNT = 12.50m
            };
        }

        // Builds the packet as Terminal.ProcessRequest does: identifier and account type first, then the builder.
        private static XElement Packet(TerminalInfoResponse.TERMINAL_SETTINGS settings, Consumer info)
        {
            var terminal = new Terminal(1001);
            // Both helpers take info and settings by ref, so whatever they change is what
            // GetXMLPacket sees.
            terminal.SetIdentitifier(ref info, ref settings);
            terminal.SetAccountType(ref info, ref settings);
            return XElement.Parse(new Creator().GetXMLPacket(settings, info));
        }

        [Fact]
        public void PpdCheckBecomesAnAuthGatewayPacketForTheTerminal()
        {
            XElement root = Packet(Settings("PPD", false), Check("R"));

            Assert.Equal("AUTH_GATEWAY", root.Name.LocalName);
            Assert.Equal("77", (string)root.Attribute("REQUEST_ID"));
            XElement transaction = root.Element("TRANSACTION");
            Assert.Equal("88", (string)transaction.Element("TRANSACTION_ID"));
            Assert.Equal("1001", (string)transaction.Element("MERCHANT").Element("TERMINAL_ID"));
            XElement packet = transaction.Element("PACKET");
            Assert.Equal("R", (string)packet.Element("IDENTIFIER"));
            // Checks the values and their order; the next line checks the element names in the
            // same order.
            Assert.Equal(new[] { "021000021", "123456789", "Checking" }, packet.Element("ACCOUNT").Elements().Select(e => e.Value));
            Assert.Equal(new[] { "ROUTING_NUMBER", "ACCOUNT_NUMBER", "ACCOUNT_TYPE" }, packet.Element("ACCOUNT").Elements().Select(e => e.Name.LocalName));
            Assert.Equal("Ann", (string)packet.Element("CONSUMER").Element("FIRST_NAME"));
            Assert.Equal("TX", (string)packet.Element("CONSUMER").Element("STATE"));
            // The decimal 12.50m is written with both of its decimal places.
            Assert.Equal("12.50", (string)packet.Element("CHECK").Element("CHECK_AMOUNT"));
        }

        /// <summary>
        /// Rows give the SEC code, identifier, token, identity flag, the expected ACCOUNT children
        /// in order (space-separated) and the name element. For example, WEB with a token carries
        /// TOKEN alone, TEL with a token adds CHECK_NUMBER, and CCD uses COMPANY_NAME.
        /// </summary>
        [Theory]
        [InlineData("WEB", "A", "tok-1", true, "TOKEN", "FIRST_NAME")]
        [InlineData("TEL", "F", null, false, "ROUTING_NUMBER ACCOUNT_NUMBER CHECK_NUMBER ACCOUNT_TYPE", "FIRST_NAME")]
        [InlineData("TEL", "V", "tok-1", false, "TOKEN CHECK_NUMBER", "FIRST_NAME")]
        [InlineData("CCD", "V", null, true, "ROUTING_NUMBER ACCOUNT_NUMBER ACCOUNT_TYPE", "COMPANY_NAME")]
        [InlineData("PPD", "F", "tok-1", false, "TOKEN", "FIRST_NAME")]
        public void TheBuilderFollowsCodeTokenAndIdentitySetting(string secCode, string identifier, string token, bool identity, string accountElements, string nameElement)
        {
            XElement packet = Packet(Settings(secCode, identity), Check(identifier, token)).Element("TRANSACTION").Element("PACKET");

            Assert.Equal(identifier, (string)packet.Element("IDENTIFIER"));
            Assert.Equal(accountElements.Split(' '), packet.Element("ACCOUNT").Elements().Select(e => e.Name.LocalName));
            XElement consumer = packet.Element("CONSUMER");
            Assert.NotNull(consumer.Element(nameElement));
            // DOB_YEAR is expected under IDENTITY only when identity is on. The null-conditional
            // gives null when IDENTITY is absent, so a missing block passes the false rows.
            Assert.Equal(identity ? "1980" : null, (string)consumer.Element("IDENTITY")?.Element("DOB_YEAR"));
        }

        [Fact]
        public void AnUnknownOrLowerCaseCodeIsRefused()
        {
            // The SEC code is matched exactly: an unsupported code and a lower-case "ppd" both
            // throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new Creator().GetXMLPacket(Settings("ARC", false), Check("R")));
            Assert.Throws<ArgumentException>(() => new Creator().GetXMLPacket(Settings("ppd", false), Check("R")));
        }

        [Fact]
        public void ACheckTheGatewayNeverTookGetsTheFailedResponse()
        {
            var terminal = new Terminal(1001);
            // Settings come from this XML rather than from an object, which is the path
            // ProcessRequest uses.
            terminal.FromXMLtoClass("<TERMINAL_SETTINGS><TERMINAL_ID>1001</TERMINAL_ID><SEC_CODE>PPD</SEC_CODE><RUN_IDENTITY_VERIFICATION>False</RUN_IDENTITY_VERIFICATION></TERMINAL_SETTINGS>");
            Consumer info = Check("R");

            // ProcessRequest returns XML and FromXMLtoResult parses it. The response echoes the
            // request id, carries exactly one failed validation message and one exception, and has
            // no authorization message.
            RESPONSE response = terminal.FromXMLtoResult(terminal.ProcessRequest(info));

            Assert.Equal(info.REQUEST_ID, response.REQUEST_ID);
            Assert.Equal("Failed", response.VALIDATION_MESSAGE.Single().RESULT);
            Assert.StartsWith("Supplied parameters are not correct", response.EXCEPTION.Single().MESSAGE);
            Assert.Null(response.AUTHORIZATION_MESSAGE);
        }

        [Fact]
        public void HistoryWithoutItsDatabaseIsAnEmptyList()
        {
            // Dates are day-first. Without a database, the call gives an empty list rather than
            // throwing.
            var request = new TransactionHistoryRequest { UserID = 5, FromDate = "31/01/2024", ToDate = "28/02/2024" };
            Assert.Empty(new ACHGateway().GetTransactionHistory(request));
        }
    }
}
