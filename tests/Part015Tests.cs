using EMVRestaurant.Business;
using EMVRestaurant.TransactionEntities.Bit63_Tables;
using PelbeTo.Utility;
using Xunit;

namespace Gateway.Tests
{
    // Part 015 (PelbeTo): restaurant split payment by person (no host needed).
    public class Part015Tests
    {
        private static SplitPaymentRequest Bill(decimal amount, decimal tip, int persons)
        {
            return new SplitPaymentRequest { UserId = 7, TransactionAmount = amount, TipAmount = tip, FoodAmount = 30m, NumberOfPerson = persons };
        }

        [Fact]
        public void SplitByPerson_TaxAddedOnTop_SharesEachPartEqually()
        {
            var r = new PartialPayment().SplitByPersonTaxCalculation(Bill(100m, 9m, 3), 10.5m, 1.5m, 0m, 3m, "ORD1", false);

            Assert.Equal("00", r.StatusCode);
            Assert.Equal("ORD1", r.OrderId);
            Assert.Equal(7, r.UserId);
            Assert.Equal(33.33m, r.TransactionAmount);
            Assert.Equal(3.5m, r.StateTaxAmount);
            Assert.Equal(0.5m, r.MunicipalTaxAmount);
            Assert.Equal(1m, r.ServiceTaxAmount);
            Assert.Equal(3m, r.TipAmount);
            Assert.Equal(10m, r.FoodAmount);
            // the person's total is the sum of that person's rounded parts
            Assert.Equal(33.33m + 3.5m + 0.5m + 1m + 3m, r.TotalAmount);
        }

        [Fact]
        public void SplitByPerson_BackwardTax_TakesTaxesOutOfTheAmount()
        {
            // the amount already includes the 15.00 of taxes: 115 - 15 = 100 net, split in two
            var r = new PartialPayment().SplitByPersonTaxCalculation(Bill(115m, 0m, 2), 10m, 5m, 0m, 0m, "ORD2", true);

            Assert.Equal(50m, r.TransactionAmount);
            Assert.Equal(5m, r.StateTaxAmount);
            Assert.Equal(2.5m, r.MunicipalTaxAmount);
            Assert.Equal(57.5m, r.TotalAmount);
        }

        [Fact]
        public void SplitByPerson_RoundsHalfCentsAwayFromZero()
        {
            // 0.05 tax for 2 persons is 0.025 each: rounded away from zero to 0.03
            var r = new PartialPayment().SplitByPersonTaxCalculation(Bill(10m, 0m, 2), 0.05m, 0m, 0m, 0m, "ORD3", false);

            Assert.Equal(0.03m, r.StateTaxAmount);
            Assert.Equal(5m, r.TransactionAmount);
        }

        [Fact]
        public void Bit63_RestaurantSdTable_EmptyRendersAsIdOnly_AndSetTagsCarryLengths()
        {
            var send = new PelbeTo.Business.SendTransaction();

            // nothing set: only "SD" with its length prefix, which the contactless builder leaves out
            Assert.Equal("|00|02SD", send.SetTableProperties(new TableSD()));

            // DC is text with a 3-digit length; LN is zero-padded to 8 digits, each digit hex-encoded
            var sd = new TableSD { DC = "C", LN = "5" };
            Assert.Equal("|00|21SDLN|30|30|38|30|30|30|30|30|30|30|35DC001C", send.SetTableProperties(sd));
        }

        [Theory]
        [InlineData(1, "CreditSale")]
        [InlineData(8, "DebitrefundRequest")]
        [InlineData(13, "Cash")]
        [InlineData(99, "")]
        public void StoredTransactionType_MapsToMessageTypeName(int stored, string expected)
        {
            Assert.Equal(expected, GenericHandler.GetTransactionTypeString(stored));
        }
    }
}
