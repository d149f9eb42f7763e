/*
 * Checks batch closing in two ways. CreateBatchOnRisk runs end to end and meets the missing
 * database, while the static helpers SelectBatchTransactions and CreateBatchDetail get in-memory
 * open-batch rows built by Open. Request and Open have defaults that match each other (user 7,
 * terminal T1, the same merchant with and without padding), so each test overrides only the field
 * it is about.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BatchCloseOut.Business;
using BatchCloseOut.Entities;
using BatchCloseOut.Model;
using Xunit;

namespace Gateway.Tests
{
    // Part 008 BatchCloseOutEntities: CreateBatchOnRisk (called by 027) closes a terminal's open
    // transactions into a risk batch. The database part needs SQL Server; the selection and the
    // batch totals are checked without it.
    public class Part008Tests
    {
        /// <summary>
        /// The merchant id is zero-padded to 15 characters while Open defaults to "12345", so the
        /// two match only if selection ignores the padding.
        /// </summary>
        private static BatchRequest Request(string merchantID = "000000000012345", string terminalID = "T1")
        {
            return new BatchRequest { UserId = 7, EmailId = "ops@example.com", MerchantID = merchantID, TerminalID = terminalID, PayoutMode = "ACH" };
        }

        /// <summary>
        /// TransactionType follows isRefund ("R" for a refund, "S" otherwise), and RefundAmount
        /// stays null unless it is given.
        /// </summary>
        private static sp_OpenBatchDetail_Result Open(long id, double amount, string merchantID = "12345", string terminalID = "T1", bool isRefund = false, bool isVoid = false, double? refundAmount = null, string status = "Approved")
        {
            return new sp_OpenBatchDetail_Result { TransactionID = id, UserId = 7, MerchantID = merchantID, TerminalID = terminalID, TransactionAmount = amount, IsRefund = isRefund, IsVoid = isVoid, RefundAmount = refundAmount, TransactionStatus = status, TransactionType = isRefund ? "R" : "S" };
        }

        // Job: with no SQL Server behind BatchManagmentEntity the call reaches the database and
        // answers with the code's own failure response instead of throwing.
        [Fact]
        public void CreateBatchOnRisk_ReachesDatabase_AndAnswersFailed()
        {
            // A database failure is returned as status code 04 with an empty BatchID instead of
            // being thrown.
            BatchResponseNew response = new BatchManagment().CreateBatchOnRisk(Request());

            Assert.Equal("Failed", response.Status);
            Assert.Equal("04", response.StatusCode);
            Assert.NotEqual(string.Empty, response.Message);
            Assert.Equal(string.Empty, response.BatchID);
        }

        [Fact]
        public void CreateBatchOnRisk_WithoutTerminal_FailsBeforeDatabase()
        {
            // A terminal id of one space gives code 03, not 04, so the terminal check runs before
            // any database access.
            BatchResponseNew response = new BatchManagment().CreateBatchOnRisk(Request(terminalID: " "));

            Assert.Equal("Failed", response.Status);
            Assert.Equal("03", response.StatusCode);
        }

        [Fact]
        public void SelectBatchTransactions_KeepsRequestedTerminal_PaddingIgnored_DropsVoidAndDeclined()
        {
            // Rows 1 and 2 differ only in merchant padding. Row 3 has another terminal, row 4
            // another merchant, row 5 is void and row 6 is declined.
            var open = new List<sp_OpenBatchDetail_Result>
            {
                Open(1, 10),
                Open(2, 20, merchantID: "000000000012345"),
                Open(3, 30, terminalID: "T2"),
                Open(4, 40, merchantID: "99999"),
                Open(5, 50, isVoid: true),
                Open(6, 60, status: "Declined"),
            };

            List<sp_OpenBatchDetail_Result> selected = BatchManagment.SelectBatchTransactions(Request(), open);

            // The comparison is ordered, so the selection must also keep the input order.
            Assert.Equal(new long[] { 1, 2 }, selected.Select(x => x.TransactionID).ToArray());
        }

        [Fact]
        public void CreateBatchDetail_SumsSalesLessRefunds_AndLinksEveryTransaction()
        {
            var user = new User { UserId = 7, FirstName = "Ann", LastName = "Lee", EmailId = "ann@example.com", Phone = "555" };
            var transactions = new[]
            {
                Open(1, 100.50),
                Open(2, 20.25),
                Open(3, 15, isRefund: true, refundAmount: 5),
                Open(4, 10, isRefund: true),
            };
            DateTime now = new DateTime(2025, 1, 2, 3, 4, 5);

            // 9001 is the batch id that every detail row must carry.
            BatchDetail batch = BatchManagment.CreateBatchDetail(Request(), user, 9001, transactions, now);

            // Sales are the non-refund rows only: 100.50 + 20.25 = 120.75.
            Assert.Equal(120.75m, batch.SaleAmount);
            // The refund rows carry TransactionAmount 15 and 10, which would sum to 25, so the
            // refund total of 15 is not a plain sum of TransactionAmount. The net total is 120.75
            // − 15 = 105.75.
            Assert.Equal(15m, batch.RefundAmount);
            Assert.Equal(105.75m, batch.TotalAmount);
            Assert.Equal("ACH", batch.BatchPaymentMode);
            Assert.Equal("ops@example.com", batch.EmailID);
            Assert.Equal("Ann Lee", batch.MerchantName);
            Assert.Equal("555", batch.PhoneNumber);
            Assert.Equal(4, batch.BatchTransactionDetails.Count);
            // Each detail holds both the numeric batch id and a reference to the same BatchDetail
            // instance.
            Assert.All(batch.BatchTransactionDetails, d => { Assert.Equal(9001L, d.BatchID); Assert.Same(batch, d.BatchDetail); });
            // TransactionID is stored as text ("3" for id 3), and the details keep the input
            // order.
            Assert.Equal("3", batch.BatchTransactionDetails.ElementAt(2).TransactionID);
        }
    }
}
