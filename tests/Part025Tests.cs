using System;
using System.Collections.Generic;
using DraviVex.BusinessLayer;
using DraviVex.DataAccessLayer;
using DraviVex.Models;
using DraviVex.Utility;
using Xunit;

namespace Gateway.Tests
{
    /// <summary>Part 025 (DraviVex): Ixdara invoices and receipts.</summary>
    public class Part025Tests
    {
        // Reprint job: reaches the IxdaRaEntities database and reports the code's own "not found" failure.
        [Fact]
        public void Reprint_WithoutDatabase_ReturnsInvoiceNotFound()
        {
            var response = new BLIxdaraDetail().IxdaRaReprintInvoice(new IxdaRaReprint { UserId = 1, InvoiceNumber = "123456", Type = "Retail" });
            Assert.Equal("03", response.StatusCode);
            Assert.Equal("Failed", response.Status);
            Assert.Equal("Invoice not found", response.Message);
        }

        // Update-payment job: a database failure is answered with "error".
        [Fact]
        public void UpdateInvoicePayment_WithoutDatabase_ReturnsError()
        {
            string status = new BLIxdaraDetail().ixdaraUpdateInvoicePayment("123456", "Success", "CreditCard", "Credit", "4111", "Retail", "1.00", "10.00", "1");
            Assert.Equal("error", status);
        }

        // Send-receipt job: the receipt link carries "TransactionID/AppName" as UTF-8 Base64.
        [Fact]
        public void Base64Encode_EncodesReceiptToken()
        {
            Assert.Equal("MTIzL0l4ZGFyYQ==", new BLIxdaraDetail().Base64Encode("123/Ixdara"));
        }

        // Save-invoice job: the invoice record built from the request.
        [Fact]
        public void SetInvoiceDetailsValue_FillsDefaults()
        {
            var request = new IxdaRaInvoiceDetailsRequest
            {
                InvoiceNumber = "654321",
                SubTotalAmount = 10.0,
                CustomerInfo = new ixdaRaCustomerInformation { FirstName = "Ana" },
                UserID = 7,
                Discount = 0
            };
            var invoice = IxdaraGenericHandler.ixdaraSetInvoiceDetailsValue(request);
            Assert.Equal("654321", invoice.InvoiceNumber);
            Assert.Equal(10.0, invoice.SubTotalAmount);
            Assert.Equal(0, invoice.TotalAmount);
            Assert.Equal("Ana", invoice.CustomerFirstName);
            Assert.Equal(string.Empty, invoice.CustomerLastName);
            Assert.Equal(7, invoice.UserId);
            Assert.Equal(0m, invoice.Discount);
            Assert.Equal(DateTime.Now.Date, invoice.DueDate.Value.Date);
        }

        // Tax rules: taxes added on top of the amount.
        [Fact]
        public void CalculateTaxAmountForRetail_AddsTaxes()
        {
            var tax = new UserTax { IsTaxesEnables = 1, IsTaxAutoCalculate = 0, MunicipalTax = 1, SaleTax = 10.5 };
            tax = new DLIxdaraDetail().CalculateTaxAmountForRetail(tax, 100m, 0m);
            Assert.Equal(1.00m, tax.MuncipalTaxAmount);
            Assert.Equal(10.50m, tax.StateTaxAmount);
            Assert.Equal(111.50m, tax.TotalAmount);
        }

        // Tax rules: taxes already included in the amount are split out of it.
        [Fact]
        public void CalculateTaxAmountForRetail_AutoCalculate_SplitsIncludedTax()
        {
            var tax = new UserTax { IsTaxesEnables = 1, IsTaxAutoCalculate = 1, MunicipalTax = 1, SaleTax = 10.5 };
            tax = new DLIxdaraDetail().CalculateTaxAmountForRetail(tax, 111.50m, 0m);
            Assert.Equal(100.00m, tax.SubTotalAmount);
            Assert.Equal(1.00m, tax.MuncipalTaxAmount);
            Assert.Equal(10.50m, tax.StateTaxAmount);
            Assert.Equal(111.50m, tax.TotalAmount);
        }

        // Tax rules: taxes disabled leave the amount untaxed.
        [Fact]
        public void CalculateTaxAmountForRetail_TaxesDisabled_NoTax()
        {
            var tax = new UserTax { IsTaxesEnables = 0, IsTaxAutoCalculate = 0, MunicipalTax = 1, SaleTax = 10.5 };
            tax = new DLIxdaraDetail().CalculateTaxAmountForRetail(tax, 50m, 0m);
            Assert.Equal(0m, tax.StateTaxAmount);
            Assert.Equal(50m, tax.TotalAmount);
        }

        // Void/refund job: the card request sent to the gateway marks a void (2) and a refund (3) differently.
        [Theory]
        [InlineData(2, "S42=507&")]
        [InlineData(3, "S42=506&")]
        public void VoidRefundRequest_TalriVik_CarriesMessageType(int messageType, string expected)
        {
            var request = IxdaraGenericHandler.SetTransactionRequestValueForCardTransaction(new IxdaRaVoid
            {
                UserId = 5, MerchantId = "M1", TerminalId = "T1", InvoiceNumber = "111222", MessageType = messageType, SystemTrace = 42, Type = "TalriVik"
            });
            string formatted = IxdaraGenericHandler.GetFormattedTransactionRequest(request, true);
            Assert.StartsWith("S00=204&", formatted);
            Assert.Contains("S08=42&", formatted);
            Assert.Contains("S16=111222&", formatted);
            Assert.Contains(expected, formatted);
            Assert.Contains("S43=M1&S44=T1&", formatted);
        }

        // Invoice and receipt numbers come from six random digits without a leading zero.
        [Fact]
        public void Get6Digits_IsSixDigitsWithoutLeadingZero()
        {
            string digits = new DLIxdaraDetail().Get6Digits();
            Assert.Matches("^[1-9][0-9]{5}$", digits);
        }
    }
}
