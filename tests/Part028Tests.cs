using System;
using ElvaDor.Utility;
using Xunit;

namespace Gateway.Tests
{
    // Part 028: the shared tax back-out and tax pieces (used by 001, 004-006, 014-016), the S3 upload that 027
    // calls (its host-free failure path), and order numbers. ResetAppPool is not run here: under Mono, touching
    // System.Web.Hosting.HostingEnvironment empties ConfigurationManager.AppSettings for the whole test process.
    public class Part028Tests
    {
        // The request and merchant shapes that 004-006 hand to ReturnTax as dynamic.
        public class TaxRequest
        {
            public string TransactionAmount { get; set; }
            public decimal FoodTransactionAmount { get; set; }
            public string ManualTaxType { get; set; }
            public decimal StateTax { get; set; }
            public double MunicipalTax { get; set; }
            public double? ServiceTax { get; set; }
            public bool AllowServiceTax { get; set; }
            public decimal ReducedStateTax { get; set; }
        }

        public class TaxUser
        {
            public bool? IsTaxAutoCalculate { get; set; }
            public double SaleTax { get; set; }
            public double MunicipalTaxs { get; set; }
            public double ServiceTax { get; set; }
            public decimal ReducedStateTax { get; set; }
        }

        [Fact]
        public void TaxIsBackedOutOfAnInclusiveTotal()
        {
            // 110 with 10% service: price 100; state 10.5 and municipal 1 come out of 100 / 1.115.
            double[] t = CalculateTaxes.calculateTaxForNonFoodAmount(10, 1, 10.5, 110);
            Assert.Equal(new[] { 9.42, 0.90, 10.0, 0.0, 89.69, 0.0 }, t);

            // Without service tax the whole total is the inclusive amount; the service rate is ignored.
            double[] n = CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(10, 1, 10.5, 111.5);
            Assert.Equal(new[] { 10.5, 1.0, 0.0, 0.0, 100.0, 0.0 }, n);
        }

        [Fact]
        public void MixedSaleTaxesOnlyTheNonFoodPart()
        {
            double[] t = CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(0, 0, 10, 210, 0, 100);
            Assert.Equal(10.0, t[0]);
            Assert.Equal(0.0, t[3]);
            Assert.Equal(200.0, t[4]);
            Assert.Equal(100.0, t[5]);
        }

        [Theory]
        [InlineData(true, 0, "100", 20, "P", 8.0, 10.0)]     // merchant's automatic rate on the amount less food
        [InlineData(false, 5, "100", 20, "A", 5.0, 6.25)]    // fixed amount: percent derived from the non-food part
        [InlineData(false, 5, "20", 20, "A", 0.0, 0.0)]      // food covers the total: no division by zero
        [InlineData(false, 8.25, "19.99", 0, "P", 1.65, 8.25)] // entered rate, rounded half away from zero
        [InlineData(false, 0, "100", 0, "P", 7.0, 7.0)]      // nothing entered: merchant's rate
        public void StateTaxFollowsItsSource(bool auto, double stateTax, string amount, double food, string type, double expectedAmount, double expectedPercent)
        {
            var req = new TaxRequest { TransactionAmount = amount, FoodTransactionAmount = (decimal)food, ManualTaxType = type, StateTax = (decimal)stateTax };
            var user = new TaxUser { IsTaxAutoCalculate = auto, SaleTax = auto ? 10 : 7 };

            StateTaxModel r = ReturnTax.GetStateTax(req, user, Convert.ToDouble(amount));

            Assert.Equal(expectedAmount, r.salesTaxAmount, 6);
            Assert.Equal((decimal)expectedPercent, r.stateTaxPercent);
        }

        [Fact]
        public void ReducedTaxOnFoodIsDerivedOrLeftUnset()
        {
            var user = new TaxUser { IsTaxAutoCalculate = false, ReducedStateTax = 0 };
            var fixedAmount = new TaxRequest { FoodTransactionAmount = 10m, ReducedStateTax = 0.80m, ManualTaxType = "A" };

            ReduceTaxModel r = ReturnTax.GetReduceTax(fixedAmount, user);
            Assert.Equal(0.8, r.reducedTaxAmount, 6);
            Assert.Equal(8.0, r.reducedTaxPercentage, 6);

            ReduceTaxModel none = ReturnTax.GetReduceTax(new TaxRequest { FoodTransactionAmount = 10m, ManualTaxType = "P" }, user);
            Assert.Equal(0.0, none.reducedTaxAmount);
            Assert.Equal(0.0, none.reducedTaxPercentage);
        }

        [Fact]
        public void ServiceAndMunicipalRatesFromTheRequestOverrideTheMerchant()
        {
            var user = new TaxUser { ServiceTax = 10, MunicipalTaxs = 3 };

            var allowed = ReturnTax.GetServiceTax(new TaxRequest { ServiceTax = 5, AllowServiceTax = true }, user, 50);
            Assert.Equal(2.5, allowed.ServiceTaxAmount, 6);
            var notAllowed = ReturnTax.GetServiceTax(new TaxRequest { ServiceTax = 5, AllowServiceTax = false }, user, 50);
            Assert.Equal(5.0, notAllowed.ServiceTaxAmount, 6);
            Assert.Equal(10m, notAllowed.ServiceTaxPercent);

            var entered = ReturnTax.GetMunicipalTax(new TaxRequest { MunicipalTax = 5, ManualTaxType = "A", TransactionAmount = "200" }, user, 200);
            Assert.Equal(5.0, entered.MunicipalTaxAmount, 6);
            Assert.Equal(2.5m, entered.MunicipalTaxPercent);
            var merchant = ReturnTax.GetMunicipalTax(new TaxRequest { ManualTaxType = "P", TransactionAmount = "200" }, user, 200);
            Assert.Equal(6.0, merchant.MunicipalTaxAmount, 6);
        }

        [Fact]
        public void S3UploadOfContentThatIsNotBase64FailsWithFalse()
        {
            Assert.False(S3Bucket.sendMyFileToS3("not base64 content!", "", "file.txt"));
        }

        [Fact]
        public void OrderNumberWrapsTheTraceAbove999999()
        {
            Assert.Equal("00004542", Miscellaneous.GetOrderNumber(42, "T12345"));
            Assert.Equal("0000451", Miscellaneous.GetOrderNumber(1000000, "T12345"));
        }
    }
}
