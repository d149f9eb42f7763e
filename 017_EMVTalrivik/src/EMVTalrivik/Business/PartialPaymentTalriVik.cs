/*
 * Computes the bill total of a ticket-only request for one merchant. CalculateTotalAmountTalriVik
 * loads the merchant User by the request's UserId and formats the result of CalculateTotalBill.
 * CalculateTotalBill copies the request into a gateway TransactionRequest for ReturnTax, adds
 * forward taxes and service tax, and with automatic tax calculation replaces these amounts with
 * the results of ElvaDor.Utility.CalculateTaxes. Along the way it writes the applied tax rates
 * back into the caller's request object, so the request is changed by the call. CalculateTaxes is
 * the private percent helper, rounded to cents.
 */
using System;
using System.Linq;
using System.Text;
using EMVTalrivik.Entities;
using ParadigmGateway.Utility;
using ElvaDor.Utility;

namespace EMVTalrivik.Business
{
    /// <summary>
    /// Ticket-only (TalriVik) bill totals: the same tax rules as the restaurant split payment, read
    /// against the ticket database.
    /// </summary>
    public class PartialPaymentTalriVik
    {
        /// <summary>
        /// Total of the ticket for the merchant in the request (UserId): amount, taxes and tip,
        /// formatted with two decimals. An unknown merchant leaves TotalAmount unset; an exception
        /// is logged and also leaves it unset.
        /// </summary>
        public TotalAmountTicketResponse CalculateTotalAmountTalriVik(SplitPaymentTicketRequest objsplitrequest)
        {
            TotalAmountTicketResponse objtotalamountreponse = new TotalAmountTicketResponse();
            try
            {
                // The context is disposed when the block ends, so the merchant row is only used
                // inside it.
                using (EMVTicketParadigmDataContext Db = new EMVTicketParadigmDataContext())
                {
                    User merchant = Db.User.Where(x => x.UserId == objsplitrequest.UserId).FirstOrDefault();
                    if (!object.Equals(merchant, null))
                    {
                        // The merchant entity is passed on as loaded, and CalculateTotalBill reads
                        // all of its tax flags and rates from it.
                        objtotalamountreponse.TotalAmount = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, CalculateTotalBill(merchant, objsplitrequest));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Returned in every case, so callers must treat a null TotalAmount as "no total".
            return objtotalamountreponse;
        }

        /// <summary>
        /// Bill total for one merchant. Taxes entered on the request (TaxType "A" = amounts, else
        /// rates) apply when the merchant has taxes and lottery generation on; the merchant's service
        /// tax applies when it is enabled. With automatic tax calculation the amount already holds the
        /// taxes (backward tax), so only the tip is added.
        /// </summary>
        public decimal CalculateTotalBill(User merchant, SplitPaymentTicketRequest objsplitrequest)
        {
            // This object exists only to feed the ReturnTax calls, which take a gateway
            // TransactionRequest rather than the ticket request.
            ParadigmGateway.Entities.TransactionRequest objtxnRequest = new ParadigmGateway.Entities.TransactionRequest();
            decimal StatetaxAmount = new decimal(0.00);
            decimal MunicipalTaxAmount = new decimal(0.00);
            decimal ReducedStateTaxAmount = new decimal(0.00);
            decimal ServiceTax = new decimal(0.00);
            decimal totalBillAmount = new decimal(0.00);
            bool BackwardTax = false;

            // Forced on, so the tax branches below depend only on the merchant's flags. The
            // caller's request keeps this value after the call.
            objsplitrequest.IsTaxEnable = true;
            objtxnRequest.TransactionAmount = Convert.ToDouble(objsplitrequest.TransactionAmount);
            objtxnRequest.FoodTransactionAmount = objsplitrequest.FoodAmount;
            objtxnRequest.StateTax = Convert.ToDouble(objsplitrequest.StateTax);
            objtxnRequest.ManualTaxType = objsplitrequest.TaxType;
            objtxnRequest.MunicipalTax = Convert.ToDouble(objsplitrequest.MunicipalTax);
            objtxnRequest.ReducedStateTax = objsplitrequest.ReducedStateTax;
            objtxnRequest.ServiceTax = Convert.ToDouble(objsplitrequest.ServiceTax);
            objtxnRequest.AllowServiceTax = objsplitrequest.IsServiceTax;
            // Forward taxes need three things: merchant taxes enabled, the request flag (always
            // true here), and lottery generation switched on, where null counts as off.
            if (merchant.IsTaxesEnables && objsplitrequest.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
            {
                // Each ReturnTax call returns an amount and a rate. The amount is kept for the
                // total and the rate overwrites the request field, so the caller sees the rate
                // actually applied.
                var stateTax = ReturnTax.GetStateTax(objtxnRequest, merchant, objtxnRequest.TransactionAmount);
                StatetaxAmount = Convert.ToDecimal(stateTax.salesTaxAmount);
                objsplitrequest.StateTax = Convert.ToDecimal(stateTax.stateTaxPercent);
                var muniTax = ReturnTax.GetMunicipalTax(objtxnRequest, merchant, objtxnRequest.TransactionAmount);
                MunicipalTaxAmount = Convert.ToDecimal(muniTax.MunicipalTaxAmount);
                objsplitrequest.MunicipalTax = Convert.ToDecimal(muniTax.MunicipalTaxPercent);
                var reduceTax = ReturnTax.GetReduceTax(objtxnRequest, merchant);
                ReducedStateTaxAmount = Convert.ToDecimal(reduceTax.reducedTaxAmount);
                objsplitrequest.ReducedStateTax = Convert.ToDecimal(reduceTax.reducedTaxPercentage);
            }
            if (merchant.IsServiceTax)
            {
                // A positive service rate sent with the request and allowed by IsServiceTax wins.
                // Otherwise the merchant's own rate is used.
                if (objtxnRequest.ServiceTax > 0.0 && objtxnRequest.AllowServiceTax)
                {
                    // Example: an amount of 50 at a rate of 10 gives 5.00.
                    ServiceTax = Convert.ToDecimal(CalculateTaxes(Convert.ToDouble(objsplitrequest.TransactionAmount), Convert.ToDouble(objtxnRequest.ServiceTax)));
                    objsplitrequest.ServiceTax = Convert.ToDecimal(objtxnRequest.ServiceTax);
                }
                else
                {
                    ServiceTax = Convert.ToDecimal(CalculateTaxes(Convert.ToDouble(objsplitrequest.TransactionAmount), Convert.ToDouble(merchant.ServiceTax)));
                    objsplitrequest.ServiceTax = Convert.ToDecimal(merchant.ServiceTax);
                }
            }
            // When this branch runs, it overwrites every tax amount computed above, so forward
            // results are kept only when automatic calculation is off.
            if (merchant.IsTaxAutoCalculate.GetValueOrDefault(false) == true && objsplitrequest.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
            {
                // Only the first four slots are read below: state, municipal, service and reduced
                // state tax amounts.
                double[] retTax = new double[6];
                // With the merchant's service tax off, 0 is passed as the service rate, so slot 2
                // is expected to come back as zero.
                if (!merchant.IsServiceTax)
                {
                    // The split follows the food amount. Zero food means non-food only, food equal
                    // to the whole amount means food only, and anything between means mixed. The
                    // equality is an exact double comparison.
                    if (objtxnRequest.FoodTransactionAmount == decimal.Zero)
                    {
                        //non food case
                        retTax = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, merchant.MunicipalTaxs, merchant.SaleTax, objtxnRequest.TransactionAmount);
                    }
                    else if ((objtxnRequest.TransactionAmount - Convert.ToDouble(objtxnRequest.FoodTransactionAmount)) == 0)
                    {
                        //food case
                        retTax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, merchant.MunicipalTaxs, Convert.ToDouble(merchant.ReducedStateTax), Convert.ToDouble(objtxnRequest.FoodTransactionAmount));
                    }
                    else
                    {
                        //for food and non food.
                        retTax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, merchant.MunicipalTaxs, merchant.SaleTax
                            , objtxnRequest.TransactionAmount, Convert.ToDouble(merchant.ReducedStateTax), Convert.ToDouble(objtxnRequest.FoodTransactionAmount));
                    }
                }
                else
                {
                    if (objtxnRequest.FoodTransactionAmount == decimal.Zero)
                    {
                        //non food case
                        retTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(merchant.ServiceTax, merchant.MunicipalTaxs
                            , merchant.SaleTax, objtxnRequest.TransactionAmount);
                    }
                    else if ((objtxnRequest.TransactionAmount - Convert.ToDouble(objtxnRequest.FoodTransactionAmount)) == 0)
                    {
                        //food case
                        retTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(merchant.ServiceTax, merchant.MunicipalTaxs
                           , Convert.ToDouble(merchant.ReducedStateTax), Convert.ToDouble(objtxnRequest.FoodTransactionAmount));
                    }
                    else
                    {
                        //for food and non food.
                        retTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(merchant.ServiceTax, merchant.MunicipalTaxs
                            , merchant.SaleTax, objtxnRequest.TransactionAmount, Convert.ToDouble(merchant.ReducedStateTax), Convert.ToDouble(objtxnRequest.FoodTransactionAmount));
                    }
                }
                // These replace the forward amounts. With BackwardTax set they are not added to
                // the total, but they set which rates are written back below.
                StatetaxAmount = Convert.ToDecimal(retTax[0]);
                MunicipalTaxAmount = Convert.ToDecimal(retTax[1]);
                ServiceTax = Convert.ToDecimal(retTax[2]);
                ReducedStateTaxAmount = retTax[3] == 00.00 ? 0.00M : Convert.ToDecimal(retTax[3]);
                objsplitrequest.StateTax = Convert.ToDecimal(merchant.SaleTax);
                objsplitrequest.MunicipalTax = Convert.ToDecimal(merchant.MunicipalTaxs);
                // The reduced and service rates are only taken from the merchant when their
                // computed amount is non-zero. Otherwise the request keeps its earlier rate.
                objsplitrequest.ReducedStateTax = ReducedStateTaxAmount == decimal.Zero ? objsplitrequest.ReducedStateTax : Convert.ToDecimal(merchant.ReducedStateTax);
                objsplitrequest.ServiceTax = ServiceTax == decimal.Zero ? objsplitrequest.ServiceTax : Convert.ToDecimal(merchant.ServiceTax);
                BackwardTax = true;
            }
            if (BackwardTax)
            {
                // Here the amount already contains the taxes, so only the tip is added. Example:
                // 10.00 + 2.00 gives 12.00.
                totalBillAmount = Math.Round(objsplitrequest.TransactionAmount + objsplitrequest.TipAmount, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Example: 100 + 6 state + 1 municipal + 0 reduced + 5 service + 2 tip gives
                // 114.00. A value such as 10.005 rounds away from zero to 10.01.
                totalBillAmount = Math.Round(objsplitrequest.TransactionAmount + StatetaxAmount + MunicipalTaxAmount
                                  + ReducedStateTaxAmount + ServiceTax + objsplitrequest.TipAmount, 2, MidpointRounding.AwayFromZero);
            }
            return totalBillAmount;
        }

        /// <summary>
        /// Returns percentage of amount rounded to two decimals, or 0 if an exception is logged.
        /// </summary>
        private static double CalculateTaxes(double amount, double percentage)
        {
            // The method name is read by reflection so that the start and end traces carry it.
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder stringTrace = new StringBuilder();
            stringTrace.Append("amount : "); stringTrace.Append(amount);
            stringTrace.Append(Environment.NewLine);
            stringTrace.Append("percentage : "); stringTrace.Append(percentage);
            stringTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, stringTrace.ToString());
            double result = 0;
            try
            {
                result = (percentage * amount) / 100;
                // Example: 19.99 at 8.25 percent is 1.649175, which rounds to 1.65.
                result = Math.Round(result, 2, MidpointRounding.AwayFromZero);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return result;
        }
    }
}
