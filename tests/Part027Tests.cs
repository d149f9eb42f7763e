/*
 * Exercises parts of ElvaDor that run without a host: EncryptionMgr's IV-prefixed encryption, the
 * e-commerce token, ACH XML parsing, the upload folder, HMAC-SHA1 signing and the debit network
 * check. Each test builds what it needs, and the upload test clears its folder first.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Gateway.Tests
{
    // Part 027: the ElvaDor service class ParadigmGateway and its helpers, for the jobs that run without a host.
    public class Part027Tests
    {
        [Fact]
        public void EncryptionMgrRoundTripsWithAFreshIvEachTime()
        {
            string first = ElvaDor.EncryptionMgr.Encrypt("4111111111111111|1225");
            string second = ElvaDor.EncryptionMgr.Encrypt("4111111111111111|1225");

            // Two encryptions of the same text differ because each carries its own IV, yet both
            // decrypt back to the input.
            Assert.NotEqual(first, second);
            Assert.True(ElvaDor.EncryptionMgr.IsBase64(first));
            Assert.Equal("4111111111111111|1225", ElvaDor.EncryptionMgr.Decrypt(first));
            Assert.Equal("4111111111111111|1225", ElvaDor.EncryptionMgr.Decrypt(second));
        }

        [Fact]
        public void EncryptionMgrGivesNoTextForDataWithoutAnIvHeader()
        {
            // Three bytes cannot hold the four-byte IV length: Decrypt logs the fault and returns null.
            Assert.Null(ElvaDor.EncryptionMgr.Decrypt("AAAA"));
            // Three characters cannot be a whole Base64 string, whose length is a multiple of
            // four.
            Assert.False(ElvaDor.EncryptionMgr.IsBase64("AAA"));
        }

        [Fact]
        public void EcommerceTokenCarriesMerchantTerminalAndNextDay()
        {
            var gateway = new ElvaDor.ParadigmGateway();
            var resp = gateway.TokenforEcommerceTransaction(new EMVRetail.TransactionBuilder.TokenReq { MerchantId = "000000000012345", TerminalId = "T1" });

            // The token is decrypted with ParadigmGateway.Business.EncryptManager, not
            // EncryptionMgr. It splits on '|' into merchant, terminal, an unchecked third field,
            // an expiry one UTC day ahead and the text "User".
            string[] parts = global::ParadigmGateway.Business.EncryptManager.Decrypt(resp.Token).Split('|');
            Assert.Equal("000000000012345", parts[0]);
            Assert.Equal("T1", parts[1]);
            Assert.Equal(DateTime.UtcNow.AddDays(1).Date, Convert.ToDateTime(parts[3]).Date);
            Assert.Equal("User", parts[4]);
        }

        [Fact]
        public void AchProcessorXmlAnswerIsReadIntoTheResponseModel()
        {
            var gateway = new ElvaDor.ParadigmGateway();
            var model = gateway.ProcessACHRequestConvertXml(
                "<RESPONSE><REQUEST_ID>7781</REQUEST_ID><AUTHORIZATION_MESSAGE>APPROVED</AUTHORIZATION_MESSAGE><VALIDATION_MESSAGE>Valid</VALIDATION_MESSAGE></RESPONSE>");

            Assert.Equal("7781", model.REQUEST_ID);
            Assert.Equal("APPROVED", model.AUTHORIZATION_MESSAGE);
            Assert.Equal("Valid", model.VALIDATION_MESSAGE);
        }

        [Fact]
        public void UploadToFolderWritesTheBytesToADatedLogFile()
        {
            // App.config: FileUploadPath = Uploads027/
            Directory.CreateDirectory("Uploads027");
            // Old files are removed so that Single() finds only the file written by this run.
            foreach (var old in Directory.GetFiles("Uploads027")) File.Delete(old);
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes("device log line");

            string message = new ElvaDor.ParadigmGateway().UploadToFolder(bytes);

            // The success message keeps its trailing space.
            Assert.Equal("Your file has been uploaded ", message);
            string written = Directory.GetFiles("Uploads027", "LogFile_*.txt").Single();
            Assert.Equal(bytes, File.ReadAllBytes(written));
        }

        [Fact]
        public void HmacSha1SignatureIsBase64OfTheDigest()
        {
            // The result is the Base64 of the 20-byte HMAC-SHA1 digest of the message, keyed by
            // "key".
            Assert.Equal("3nybhbi3iqa8ino29wqQcBydtNk=", ElvaDor.ParadigmGateway.HMACSHA1("key", "The quick brown fox jumps over the lazy dog"));
        }

        [Theory]
        [InlineData("02", true)]
        [InlineData("01", false)]
        public void DebitNetworkCodesAreRecognised(string bit, bool isDebit)
        {
            // Here "02" counts as a debit network code and "01" does not.
            Assert.Equal(isDebit, ElvaDor.WCFStaticValue.IfDebitNetwork(bit));
        }
    }
}
