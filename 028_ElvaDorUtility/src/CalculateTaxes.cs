/*
 * Backs tax amounts out of tax-inclusive totals for non-food, food and mixed sales, with or
 * without a service tax. Each method returns a new six-slot array: 0 state tax on non-food, 1
 * municipal tax, 2 service tax, 3 reduced state tax on food, 4 pre-tax base, 5 food base where
 * filled. Any service tax is stripped first, and state and municipal taxes are then backed out of
 * what remains. The IsTaxApplyOnFood setting decides how food amounts are split.
 */
using System;
using System.Configuration;

namespace ElvaDor.Utility
{
    public static class CalculateTaxes
    {
        /// <summary>
        /// Read once when the class is first used. A missing key gives false. Text other than true
        /// or false makes Convert.ToBoolean throw, so the type fails to initialize.
        /// </summary>
        private static readonly bool IsTaxApplyOnFood = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTaxApplyOnFood"]);
        /// <summary>
        /// Rates are percentages, such as 10 for 10%. Example: total 110, service 10, state 6,
        /// municipal 4 gives price 100 and service tax 10. The base is then 100 / 1.10 = 90.909...,
        /// giving state tax 5.45, municipal tax 3.64 and base 90.91.
        /// </summary>
        public static double[] calculateTaxForNonFoodAmount(double serviceTax, double municipalTax, double stateTax, double TotalTransactionAmount)
        {
            Double[] taxArry = new double[6];
            Double price = TotalTransactionAmount / (1 + (serviceTax / 100));
            Double service_tax = (price * serviceTax) / 100;
            // Dividing by the combined rate puts both taxes on the same base, so base plus both
            // taxes equals the price.
            Double withTax = price / (1 + ((stateTax + municipalTax) / 100));
            Double state_Tax = (withTax * stateTax) / 100;
            Double municipal_Tax = (withTax * municipalTax) / 100;
            // Rounds to cents with halves going away from zero, not to even as plain Math.Round
            // does.
            taxArry[0] = Math.Round(state_Tax, 2, MidpointRounding.AwayFromZero); ;
            taxArry[1] = Math.Round(municipal_Tax, 2, MidpointRounding.AwayFromZero);
            taxArry[2] = Math.Round(service_tax, 2, MidpointRounding.AwayFromZero);
            // There is no food portion here, so the reduced state tax slot and the food base slot
            // are zero.
            taxArry[3] = 0;
            taxArry[4] = Math.Round(withTax, 2, MidpointRounding.AwayFromZero);
            taxArry[5] = 0;
            return taxArry;
        }

        /// <summary>
        /// The service tax step is the same as for non-food, but state tax uses reducedStateTax and
        /// goes into slot 3, while slot 0 is zero.
        /// </summary>
        public static double[] calculateTaxForFoodAmount(double serviceTax, double municipalTax, double reducedStateTax, double TotalTransactionAmount)
        {
            Double[] taxArry = new double[6];
            Double price = TotalTransactionAmount / (1 + (serviceTax / 100));
            Double service_tax = (price * serviceTax) / 100;
            // With IsTaxApplyOnFood on, both the reduced state and municipal rates are backed out
            // and reported. With it off, the divisor holds only the reduced state rate, and the
            // state and municipal slots come out zero.
            Double withTax = IsTaxApplyOnFood ? price / (1 + ((reducedStateTax + municipalTax) / 100)) : price / (1 + ((reducedStateTax) / 100));
            Double state_Tax = IsTaxApplyOnFood ? (withTax * reducedStateTax) / 100 : 0.0;
            Double municipal_Tax = (withTax * municipalTax) / 100;

            taxArry[0] = 0;
            taxArry[1] = IsTaxApplyOnFood ? Math.Round(municipal_Tax, 2, MidpointRounding.AwayFromZero) : 0;
            taxArry[2] = Math.Round(service_tax, 2, MidpointRounding.AwayFromZero);
            taxArry[3] = Math.Round(state_Tax, 2, MidpointRounding.AwayFromZero);
            taxArry[4] = Math.Round(withTax, 2, MidpointRounding.AwayFromZero);
            taxArry[5] = 0;

            return taxArry;
        }

        /// <summary>
        /// Splits the total into non-food and food parts and applies each single-category formula,
        /// with one shared service rate. It then adds up the municipal, service and base figures.
        /// </summary>
        public static double[] calculateTaxForNonFoodAndFoodAmount(double serviceTax, double municipalTax, double stateTax, double TotalTransactionAmount, double reducedStateTax, double FoodTransactionAmount)
        {
            Double[] taxArry = new double[6];
            // FoodTransactionAmount is treated as part of TotalTransactionAmount, so a food amount
            // above the total makes the non-food figures negative.
            Double nonFoodAmt = TotalTransactionAmount - FoodTransactionAmount;
            Double priceNonFood = nonFoodAmt / (1 + (serviceTax / 100));
            Double service_taxNonFood = (priceNonFood * serviceTax) / 100;
            Double withTaxNonFood = priceNonFood / (1 + ((stateTax + municipalTax) / 100));
            Double state_TaxNonFood = (withTaxNonFood * stateTax) / 100;
            Double municipal_TaxNonFood = (withTaxNonFood * municipalTax) / 100;

            Double priceFood = FoodTransactionAmount / (1 + (serviceTax / 100));
            Double service_taxFood = (priceFood * serviceTax) / 100;
            Double withTaxFood = IsTaxApplyOnFood ? priceFood / (1 + ((reducedStateTax + municipalTax) / 100)) : priceFood / (1 + ((reducedStateTax) / 100));
            Double state_TaxFood = IsTaxApplyOnFood ? (withTaxFood * reducedStateTax) / 100 : 0.0;
            Double municipal_TaxFood = (withTaxFood * municipalTax) / 100;

            // Math.Round without a MidpointRounding argument rounds halves to even here. Sums are
            // formed before rounding.
            taxArry[0] = Math.Round(state_TaxNonFood, 2);
            taxArry[1] = IsTaxApplyOnFood ? Math.Round(municipal_TaxNonFood + municipal_TaxFood, 2) : Math.Round(municipal_TaxNonFood, 2);
            taxArry[2] = Math.Round(service_taxNonFood + service_taxFood, 2);
            taxArry[3] = Math.Round(state_TaxFood, 2);
            taxArry[4] = Math.Round(withTaxNonFood + withTaxFood, 2);
            taxArry[5] = Math.Round(withTaxFood, 2);

            return taxArry;
        }

        /// <summary>
        /// No service tax is stripped. State and municipal taxes come straight off the total: total
        /// 110 with state 6 and municipal 4 gives base 100, state 6 and municipal 4.
        /// </summary>
        public static double[] calculateTaxServiceTaxDisabledForNonFoodAmount(double serviceTax, double municipalTax, double stateTax, double TotalTransactionAmount)
        {
            Double[] taxArry = new double[6];
            Double withTax = TotalTransactionAmount / (1 + ((stateTax + municipalTax) / 100));
            Double state_Tax = (withTax * stateTax) / 100;
            Double municipal_Tax = (withTax * municipalTax) / 100;
            taxArry[0] = Math.Round(state_Tax, 2, MidpointRounding.AwayFromZero);
            taxArry[1] = Math.Round(municipal_Tax, 2, MidpointRounding.AwayFromZero);
            taxArry[2] = 0;
            taxArry[3] = 0;
            taxArry[4] = Math.Round(withTax, 2, MidpointRounding.AwayFromZero);
            taxArry[5] = 0;
            return taxArry;
        }

        /// <summary>
        /// Food version of the method above. The IsTaxApplyOnFood flag works as in
        /// calculateTaxForFoodAmount.
        /// </summary>
        public static double[] calculateTaxIsServiceTaxDisabledForFoodAmount(double serviceTax, double municipalTax, double reducedStateTax, double TotalTransactionAmount)
        {
            Double[] taxArry = new double[6];
            Double withTax = IsTaxApplyOnFood ? TotalTransactionAmount / (1 + ((reducedStateTax + municipalTax) / 100)) : TotalTransactionAmount / (1 + ((reducedStateTax) / 100));
            Double state_Tax = IsTaxApplyOnFood ? (withTax * reducedStateTax) / 100 : 0.0;
            Double municipal_Tax = (withTax * municipalTax) / 100;

            taxArry[0] = 0;
            taxArry[1] = IsTaxApplyOnFood ? Math.Round(municipal_Tax, 2, MidpointRounding.AwayFromZero) : 0;
            taxArry[2] = 0;
            taxArry[3] = Math.Round(state_Tax, 2, MidpointRounding.AwayFromZero);
            taxArry[4] = Math.Round(withTax, 2, MidpointRounding.AwayFromZero);
            // Slot 5 holds the unrounded food base; slot 4 holds the same value rounded to cents.
            taxArry[5] = withTax;
            return taxArry;
        }

        public static double[] calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(double serviceTax, double municipalTax, double stateTax, double TotalTransactionAmount, double reducedStateTax, double FoodTransactionAmount)
        {
            Double[] taxArry = new double[6];
            Double nonFoodAmt = TotalTransactionAmount - FoodTransactionAmount;
            Double withTaxNonFood = nonFoodAmt / (1 + ((stateTax + municipalTax) / 100));
            Double state_TaxNonFood = (withTaxNonFood * stateTax) / 100;
            Double municipal_TaxNonFood = (withTaxNonFood * municipalTax) / 100;

            Double withTaxFood = IsTaxApplyOnFood ? FoodTransactionAmount / (1 + ((reducedStateTax + municipalTax) / 100)) : FoodTransactionAmount / (1 + ((reducedStateTax) / 100));
            Double state_TaxFood = IsTaxApplyOnFood ? (withTaxFood * reducedStateTax) / 100 : 0.0;
            Double municipal_TaxFood = (withTaxFood * municipalTax) / 100;

            // Nothing is rounded in this method, so every slot holds a full-precision double.
            taxArry[0] = state_TaxNonFood;
            taxArry[1] = IsTaxApplyOnFood ? municipal_TaxNonFood + municipal_TaxFood : municipal_TaxNonFood;
            taxArry[2] = 0;
            taxArry[3] = state_TaxFood;
            taxArry[4] = withTaxNonFood + withTaxFood;
            taxArry[5] = withTaxFood;

            return taxArry;
        }
    }
}
