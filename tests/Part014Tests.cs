/*
 * Runs gateway reply and ISO 8583 building and reading without any processor or database. It
 * checks the ampersand-separated error reply and a request that names no function. It also checks
 * element encoding with its bitmap, the length prefix of a bit-63 table, and the split of a bit-63
 * reply into tables.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using ParadigmGateway.Business;
using ParadigmGateway.Entities;
using Xunit;

namespace Gateway.Tests
{
    // Part 014: ECommerce (card-not-present) requests enter through ECommerceHandleRequest and go
    // through ParseXmlNAction to First Data Datawire; the EF context ECommerceEntities is SQL
    // Server, so the jobs are followed up to the database / processor call.
    public class Part014Tests
    {
        public Part014Tests()
        {
            // The invariant culture keeps amount formatting, such as 10.5, independent of the
            // machine's regional settings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void ErrorReplyCarriesCodeAndMessageInSeventeenFields()
        {
            string reply = new ParseXmlNAction().ErrorFormatResponse("05", "Declined");

            string[] fields = reply.Split('&');
            // The reply has seventeen fields, R00 to R16: the code goes in R00 and the message in
            // R01, and R16 is present with no value.
            Assert.Equal(17, fields.Length);
            Assert.Equal("R00=05", fields[0]);
            Assert.Equal("R01=Declined", fields[1]);
            Assert.Equal("R16=", fields[16]);
        }

        [Fact]
        public void RequestThatNamesNoFunctionGetsTheErrorReplyNotAnException()
        {
            string reply = new ECommerceHandleRequest().ProcessRequest("pay 10 dollars");

            Assert.StartsWith("R00=", reply);
        }

        [Fact]
        public void IsoMessageElementsComeOutSortedInDatawireFormWithTheirBitmap()
        {
            var send = new PelbeTo.Business.SendTransaction();
            var entities = new Iso8583TransactionEntities { AmountOfTransaction = "10.5", ProcessingCode = "000000" };

            var elements = send.FillData(entities);

            Assert.Equal(new[] { 3, 4 }, elements.Keys.Select(k => k.ElementID).ToArray());
            // The elements come back ordered by element number. The six-digit processing code
            // becomes three pipe-prefixed digit pairs, and 10.5 becomes the twelve digits
            // 000000001050, written as six pairs.
            Assert.Equal("|00|00|00", elements.Values.First());
            Assert.Equal("|00|00|00|00|10|50", elements.Values.Last());
            // Elements 3 and 4 set the third and fourth bits, so the first hex digit is 3 (binary
            // 0011) and every other digit is 0.
            Assert.Equal("3000000000000000", send.SetBitmap(elements));
        }

        [Fact]
        public void Bit63TableGetsItsLengthPrefixInDatawireForm()
        {
            string table = new PelbeTo.Business.SendTransaction().SetTableProperties(new Table68());

            // The leading |00|05 counts the five pipe-prefixed bytes that follow it.
            Assert.Equal("|00|05|36|38|32|31|31", table);
        }

        [Fact]
        public void Bit63ReplySplitsIntoTablesByTheirAsciiIds()
        {
            // Each table starts with a four-digit length that counts its id bytes and data. Here
            // 0003 covers two id bytes and one data byte, and 0004 covers two and two, with the
            // data left in hex.
            var tables = PelbeTo.Business.ResponseHandler.SetBit63TablesResponse("0003313441" + "0004534B4142");

            Assert.Equal("41", tables["14"]);
            Assert.Equal("4142", tables["SK"]);
        }
    }
}
