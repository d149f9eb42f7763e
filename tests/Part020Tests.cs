/*
 * Runs the mobile back end's upload parsing and dashboard rules in full. It also shows two data
 * jobs reporting a failed database call through their status code. MultipartParser reads a whole
 * multipart body from a stream and exposes the text fields, file name and file bytes, or the raw
 * bytes when it finds no boundary. DLDetails supplies the dashboard period start and tender name
 * as static helpers.
 */
using System;
using System.IO;
using System.Text;
using MobileApp.DAL;
using MobileApp.Model;
using MobileApp.Utility;
using Xunit;

namespace Gateway.Tests
{
    // Part 020: the mobile app back end (invoices, sales history, dashboard, uploads). Its data
    // lives in SQL Server (MobileApp_Entities), so the data jobs are followed up to the database
    // call; the upload parsing and the dashboard rules run here in full.
    public class Part020Tests
    {
        private static MultipartParser Parse(string body)
        {
            // Parsing happens when the parser is constructed; the tests only read its results.
            return new MultipartParser(new MemoryStream(Encoding.UTF8.GetBytes(body)));
        }

        [Fact]
        public void AttachmentUploadBodyGivesTheReferenceFieldAndTheFile()
        {
            // The --XyZ line separates a text field from a file part, and the last boundary ends
            // with -- to close the body.
            string body = "--XyZ\r\n"
                + "Content-Disposition: form-data; name=\"ReferenceID\"\r\n\r\n"
                + "INV123\r\n"
                + "--XyZ\r\n"
                + "Content-Disposition: form-data; name=\"file\"; filename=\"receipt.pdf\"\r\n"
                + "Content-Type: application/pdf\r\n\r\n"
                + "%PDF-1\r\nline2\r\n"
                + "--XyZ--\r\n";

            MultipartParser parser = Parse(body);

            Assert.True(parser.Success);
            Assert.Equal("ReferenceID", parser.MyContents[0].PropertyName);
            Assert.Equal("INV123", parser.MyContents[0].StringData);
            Assert.Equal("receipt.pdf", parser.Filename);
            // The CRLF before the next boundary is dropped, while the CRLF inside the file content
            // is kept.
            Assert.Equal("%PDF-1\r\nline2", Encoding.UTF8.GetString(parser.FileContents));
        }

        [Fact]
        public void BodyWithoutBoundaryIsNotParsedButKeptAsRawData()
        {
            MultipartParser parser = Parse("just some bytes");

            // Without a boundary nothing is parsed: Success is false, FileContents is null and the
            // bytes remain in requestData.
            Assert.False(parser.Success);
            Assert.Null(parser.FileContents);
            Assert.Equal("just some bytes", Encoding.UTF8.GetString(parser.requestData));
        }

        [Theory]
        [InlineData(1, "2024-03-09")]   // last 7 days
        [InlineData(2, "2024-03-01")]   // this month
        [InlineData(3, "2024-01-01")]   // this year
        [InlineData(0, "2024-03-15")]   // today
        public void DashboardPeriodStartsWhereTheFilterValueSays(int dataFilterValue, string expected)
        {
            // From 15 March 2024 at 14:30, filter 1 goes back six days to 9 March, so the span
            // including today is seven days. Filters 2 and 3 give the first of the month and of
            // the year, and 0 gives today; every start is at midnight.
            DateTime start = DLDetails.DashboardPeriodStart(dataFilterValue, new DateTime(2024, 3, 15, 14, 30, 0));

            Assert.Equal(DateTime.Parse(expected), start);
        }

        [Theory]
        [InlineData("Cash", null, "Cash")]
        [InlineData("giftcard", "Credit", "GiftCard")]
        [InlineData("ChequeScan", null, "Check")]
        [InlineData("emv", "Debit", "Debit")]
        [InlineData("emv", "Credit", "Credit")]
        public void DashboardCountsEachPaymentUnderItsTender(string tenderType, string paymentMode, string expected)
        {
            // The tender decides the bucket except for emv, where the payment mode (Debit or
            // Credit) is used instead. giftcard and ChequeScan map to GiftCard and Check.
            Assert.Equal(expected, DLDetails.DashboardTender(tenderType, paymentMode));
        }

        [Fact]
        public void SubscriptionDetailStopsAtTheMobileDatabaseWithTheFailedCode()
        {
            SubscriptionDetailsResponse response = new DLDetails().GetDashboardSubscriptionDetail(42);

            // The failed database call is reported through the failed status code with no data,
            // not as an exception.
            Assert.Equal(MobileAppStaticValue.statusCodeFailed, response.StatusCode);
            Assert.Null(response.ResponseData);
        }

        [Fact]
        public void SaleHistoryStopsAtTheMobileDatabaseWithTheFailedCode()
        {
            CashSaleListResponse response = new DLDetails().GetSaleHistoryList(new CashSaleRequest { LoggedInUserName = "merchant@example.com", RowCount = 5 });

            Assert.Equal(MobileAppStaticValue.statusCodeFailed, response.StatusCode);
            // Sale history reports its database failure the same way, with the failed code and no
            // data.
            Assert.Null(response.ResponseData);
        }
    }
}
