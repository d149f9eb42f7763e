using System;
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Messageformatter;
using Com.Prirevia.Ips.Processor;
using Xunit;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace Gateway.Tests
{
    // 007 COMPrireviaIps: GCAG ISO 8583 authorization formatter and its HTTPS/TCP client.
    public class Part007Tests
    {
        private static RequestISOMessage NewAuthRequest(string pan)
        {
            var req = new RequestISOMessage();
            var p = req.AuthorizationRequestProperties;
            p.MessageTypeIdentifier = MessageTypes.AUTH_MESSAGE_REQUEST;
            p.PrimaryAccountNumber.Append(pan);
            p.ProcessingCode = ProcessingCodes.CARD_AUTH;
            p.AmountTransaction = "000000001000";
            p.SystemTraceAuditNumber = "123456";
            p.LocalTransactionDateAndTime = "250101120000";
            p.CardExpirationDate = "2712";
            p.MerchantLocationCountryCode = CountryCodes.USA;
            p.FunctionCode = FunctionCodes.AUTH_REQUEST;
            p.MessageReasonCode = messageReasonCode.messageReasonCode_1900;
            p.CardAcceptorBusinessCode = BusinessCode.MiscellaneousGeneralMerchandise;
            p.CardAcceptorTerminalId = "TERM0001";
            p.CardAcceptorIdCode = "1234567890";
            p.TransactionCurrencyCode = CurrencyCodes.USDollar;
            return req;
        }

        // Job: build the ISO 8583 1100 request as hex and send it. No GCAG host is reachable here,
        // so the send ends in the code's own failure reply, and the built request is kept.
        [Fact]
        public void CreateAndSend_BuildsEbcdicHexRequest_AndReportsFailedHost()
        {
            var processor = new AuthorizationProcessor();
            ResponseISOMessage resp = processor.CreateAndSendAuthorizationRequest(NewAuthRequest("378282246310005"));

            Assert.NotEmpty(resp.AuthorizationResponseProperties.ValidationErrors);
            // MTI "1100" in EBCDIC, then the primary bitmap: bits 2-4, 11, 12, 14, 19, 24-26, 41, 42, 49.
            Assert.StartsWith("F1F1F0F0", processor.Request);
            Assert.Equal("703421C000C08000", processor.Request.Substring(8, 16));
            // PAN: LL "15" then the 15 digits, all EBCDIC.
            Assert.Contains("F1F5F3F7F8F2F8F2F2F4F6F3F1F0F0F0F5", processor.Request);
            // Terminal id (bit 41) as EBCDIC text, then the card acceptor id (bit 42) left-justified
            // to 15 with EBCDIC spaces, then currency 840 (bit 49).
            Assert.EndsWith("E3C5D9D4F0F0F0F1" + "F1F2F3F4F5F6F7F8F9F0" + "4040404040" + "F8F4F0", processor.Request);
        }

        // Job: validate a request before sending. A card number failing the Luhn check is refused
        // with its own error code.
        [Fact]
        public void Validate_RejectsPanFailingMod10()
        {
            var resp = new ResponseISOMessage();
            bool ok = new AuthorizationProcessor().ValidateAuthorizationRequest(NewAuthRequest("378282246310006"), resp);

            Assert.False(ok);
            Assert.Contains(AuthErrorCodes.ErrorCodePrimaryAccountNumberMod10, resp.AuthorizationResponseProperties.ValidationErrors);
        }

        [Theory]
        [InlineData("37828224631", "Length")]        // fewer than 13 digits
        [InlineData("378282246310005", null)]         // valid Amex test number: no PAN error
        public void Validate_PanBranches(string pan, string expectedErrorPart)
        {
            var resp = new ResponseISOMessage();
            new AuthorizationProcessor().ValidateAuthorizationRequest(NewAuthRequest(pan), resp);

            var panErrors = resp.AuthorizationResponseProperties.ValidationErrors.FindAll(e => e.StartsWith("Primary Account Number"));
            if (expectedErrorPart == null)
                Assert.Empty(panErrors);
            else
                Assert.Contains(panErrors, e => e == AuthErrorCodes.ErrorCodePrimaryAccountNumberLength);
        }

        // Job: the POS data code mappers used by 004-006 turn a message character into its enum
        // and back; an unknown character maps to Error rather than to the default.
        [Fact]
        public void PosDataMappers_RoundTripCharacters_AndFlagUnknown()
        {
            Assert.Equal(CardDataInputMode.Manually_entered_or_keyed_transaction_with_keyed_CID_4DBC_4CSC, GetCardDataInputMode("S"));
            Assert.Equal("S", GetCardDataInputMode(CardDataInputMode.Manually_entered_or_keyed_transaction_with_keyed_CID_4DBC_4CSC));
            Assert.Equal(CardDataInputMode.Error, GetCardDataInputMode("s"));
        }

        // Job: the digital gateway (AAV) variant forces its fixed request values before validating.
        [Fact]
        public void DigitalGatewayValidation_ForcesFixedAavValues()
        {
            var req = NewAuthRequest("378282246310005");
            req.AuthorizationRequestProperties.ProcessingCode = ProcessingCodes.CARD_AUTH;
            try
            {
                new AuthorizationProcessor().ValidateAuthorizationRequest(req, new ResponseISOMessage(), ExecutionType.DigitalGatewayMerchSoln);
            }
            finally
            {
                PropertyReader.DigitalGateWayRequest = false; // process-wide flag the call leaves on
            }

            Assert.Equal(ProcessingCodes.CARD_AAV, req.AuthorizationRequestProperties.ProcessingCode);
            Assert.Equal("000000000000", req.AuthorizationRequestProperties.AmountTransaction);
            Assert.Equal("0000S0100000", req.AuthorizationRequestProperties.PosDataCode.PosData);
            Assert.Equal(CardDataInputMode.Manual_no_terminal, req.AuthorizationRequestProperties.PosDataCode.CardDataInputMode);
        }
    }
}
