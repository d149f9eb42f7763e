/*
 * Checks the CAP key download parts that need no host. CreateCapsKeyRequest builds a request from
 * a block index, the terminal data and a stored creation date. FillISO8583Response parses a
 * processor reply taken from an XML Payload element, and GetFunctionCode reads an XML request.
 * SendCAPRequest runs with no key store present. xUnit creates a new instance for each test, so
 * the constructor sets the culture before every test.
 */
using System;
using System.Globalization;
using System.Threading;
using EMVRetail.Business;
using ParadigmGateway.Business;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using Xunit;

namespace Gateway.Tests
{
    // Part 009: EMV CAP public-key download from the processor (function codes 800 request /
    // 810 download). The ISO 8583 request is built and the processor reply parsed without a host;
    // the key store is the SQL Server context CAPKeyParadigmDataContext.
    public class Part009Tests
    {
        // 128-bit bitmap: bits 1 (second bitmap), 3, 11, 24, 41, 42, 63 and 70 (network info code).
        private const string CapKeyBitmap = "|A0|20|01|00|00|C0|00|02|04|00|00|00|00|00|00|00";

        public Part009Tests()
        {
            // The invariant culture keeps any culture-dependent formatting inside the builders the
            // same on every machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        private static Iso8583TransactionEntities Terminal()
        {
            // The two six-digit fields appear in the expected request as three bytes each
            // ("930000" as |93|00|00), while TerminalId and MerchantId appear as plain text.
            return new Iso8583TransactionEntities
            {
                ProcessingCode = "930000",
                SystemTrace = "000123",
                TerminalId = "TERM0001",
                MerchantId = "MERCHANT0000001"
            };
        }

        [Fact]
        public void FirstCapKeyBlockRequestCarriesFileTableF1AndBlockOne()
        {
            // Block index 0 with an empty stored creation date.
            string request = new CapsKeyFirstData().CreateCapsKeyRequest(0, Terminal(), string.Empty).ToString();

            string expected = CapKeyBitmap
                + "|93|00|00" + "|00|01|23" + "|00|01" + "TERM0001" + "MERCHANT0000001"
                + "|00|41"
                + "|00|24|46|31" + "00000000" + "000000" + "00000" + "|3E|30" + "R"
                + "|00|13|46|42" + "0001" + "0000000"
                + "|09|40";
            Assert.Equal(expected, request);
        }

        [Fact]
        public void LaterBlockRequestHasNoF1AndAsksForItsOffset()
        {
            // Index 2 asks for block 0003 at offset 0000512, while index 0 asks for block 0001 at
            // offset 0000000, so the block number is the index plus one.
            string request = new CapsKeyFirstData().CreateCapsKeyRequest(2, Terminal(), "03152024101500").ToString();

            Assert.DoesNotContain("|46|31", request);
            Assert.EndsWith("|00|15|00|13|46|42" + "0003" + "0000512" + "|09|40", request);
        }

        [Fact]
        public void StoredCreationDateShorterThanDateAndTimeIsRejected()
        {
            // The message is compared exactly, so it must match the code's text character for
            // character.
            var ex = Assert.Throws<Exception>(() => new CapsKeyFirstData().CreateCapsKeyRequest(0, Terminal(), "0315"));

            Assert.Equal("Error in setting addtional data for bit 63.", ex.Message);
        }

        [Fact]
        public void ProcessorReplyIsSplitIntoResponseCodeAndBit63()
        {
            // 0810, bitmap with bits 39 and 63; response code "00" in ASCII, bit 63 of 5 bytes.
            string xml = "<Response><Payload>|08|10|00|00|00|00|02|00|00|02" + "00" + "|00|05|46|42|41|42|43</Payload></Response>";

            ISO8583Response reply = new ResponseHandler().FillISO8583Response(xml);

            Assert.Equal("0810", reply.ResponseMessageID);
            Assert.Equal("00", reply.ResponseCode);
            // Bit 63 comes back as the hex text of its five bytes, without the |00|05 length
            // prefix.
            Assert.Equal("4642414243", reply.FDPrivateUsageData63);
            Assert.Equal("FBABC", new SendTransaction().ConvertHexToAscii(reply.FDPrivateUsageData63));
        }

        [Fact]
        public void FunctionCodeIsReadFromXmlRequest()
        {
            Assert.Equal(810, ParseXmlNAction.GetFunctionCode("<Request><FunctionCode>810</FunctionCode><UserID>1</UserID></Request>"));
        }

        [Fact]
        public void CapKeyRequestWithoutKeyStoreGivesTheCode05Reply()
        {
            // The failure is returned as an R00=05 tag reply and not thrown.
            string reply = new SendTransaction().SendCAPRequest(1, MessageType.Capkey, Terminal());

            Assert.StartsWith("R00=05&", reply);
        }
    }
}
