/*
 * Computes restaurant bill taxes and tracks partial and per-guest split payments against an order,
 * storing progress in the TransactionOrderIdDetails and SplitPaymentDetails tables through
 * EMVRestParadigmDataContext. CalculatedTax handles a partial payment: it finds the merchant by
 * merchant and terminal id and gets tax percentages from one of three sources, a guest's split
 * row, the saved rows of an existing order, or a fresh tax computation for a new order. It then
 * hands them to TaxNotSubmittedCalculation, which divides the paid amount into state, municipal,
 * reduced state and service tax and updates the remaining balances. SplitPayment computes the
 * whole bill's taxes once, divides them per guest through SplitByPersonTaxCalculation and stores
 * one row per guest, which later CalculatedTax calls read back. SystemTraceOrderId issues order
 * ids from a counter row shared by all callers, and CalculateTotalAmount repeats only the tax step
 * to quote a formatted total.
 */
using System;
using System.Data.Entity.Validation;
using System.Linq;
using EMVRestaurant.Entities;
using ParadigmGateway.Entities;
using System.Web.Script.Serialization;
using ParadigmGateway.Utility;
using System.Configuration;
using ElvaDor.Utility;
using System.Text;
namespace EMVRestaurant.Business
{
    /// <summary>
    /// Has no instance fields. Every method opens its own data context and commits its own changes,
    /// so the order in which rows are written depends on which public method the caller uses. The
    /// static IsTaxApplyOnFood flag is the only state shared between calls.
    /// </summary>
    public class PartialPayment
    {
      /// <summary>
      /// Read once, when the type is first used. Convert.ToBoolean returns false for a missing key.
      /// TaxNotSubmittedCalculation reads it twice. When true, municipal tax is charged on the
      /// whole partial amount instead of only its non-food share. It also allows reduced state tax
      /// on the food share when taxes are backed out of the amount.
      /// </summary>
      static bool IsTaxApplyOnFood = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTaxApplyOnFood"]);
        /// <summary>
        /// Tax calculater on object transcation amount.
        /// </summary>
        /// <param name="objCalculatedTax"></param>
        /// <returns></returns>
        public PartialPaymentResponse CalculatedTax(PartialPaymentRequest objCalculatedTax)
        {

            // Builds the response for one payment of PartialAmount against an order. Any exception
            // below is caught and logged, and the caller gets back the response as it stood at
            // that moment. No error status is set on that path, so StatusCode can be left empty.
            ErrorLogging.LogInfo("Entered Restaurant CalculatedTax Method");
            // The request is logged before the method changes it. UserId and IsTaxEnable are set
            // below, and TaxNotSubmittedCalculation may rewrite PartialAmount and
            // TransactionAmount, so later log lines can show different request values.
            ErrorLogging.LogInfo("Restaurant Requst Partial Payment : objCalculatedTax" + new JavaScriptSerializer().Serialize(objCalculatedTax));

            // The split branch is the only place this is read, and it first overwrites the value
            // from the guest's stored food and transaction amounts.
            decimal nonFoodAmount = objCalculatedTax.TransactionAmount - objCalculatedTax.FoodAmount;
            // The four tax amounts start at zero and remain zero on the existing-order path.
            // TaxNotSubmittedCalculation reads them only when the request has no OrderId.
            // Otherwise it works only from the percentages already placed on the response.
            decimal StatetaxAmount = new decimal(0.00);
            decimal MunicipalTaxAmount = new decimal(0.00);
            decimal ReducedStateTaxAmount = new decimal(0.00);
            decimal ServiceTax = new decimal(0.00);
            // ForwardTax true means tax is added on top of the transaction amount. Only the
            // automatic tax calculation for a new order turns it off, together with setting the
            // backward flag.
            bool ForwardTax = true;
            // Becomes true only when the guest's split row is used. TaxNotSubmittedCalculation
            // then treats an exact match of the remaining transaction amount as a completed
            // payment and forces IsBackwardSplitting to 1.
            bool IsSplit = false;
            int userId = 0;
            PartialPaymentResponse objcalculateTaxResponse = new PartialPaymentResponse();
            // Used only on the new-order path, to pass the request's amounts and tax rates to
            // ReturnTax.
            ParadigmGateway.Entities.TransactionRequest objtxnRequest = new ParadigmGateway.Entities.TransactionRequest();
            try
            {
                using (EMVRestParadigmDataContext db = new EMVRestParadigmDataContext())
                {
                    // The merchant is found by merchant id and terminal id together, and the first
                    // match is used. When none matches, the method skips all calculation and
                    // returns the zero-filled response built at the end.
                    User merchant = db.User.Where(x => x.CreditMerchantID == objCalculatedTax.MerchantId && x.CreditTerminalID == objCalculatedTax.TerminalId).FirstOrDefault();
                    // Forced to true, so whether tax is charged depends only on the merchant's
                    // flags checked below. The caller's value has no effect.
                    objCalculatedTax.IsTaxEnable = true;
                    if (!object.Equals(merchant, null))
                    {
                        userId = merchant.UserId;
                        // Stored on the request so that TaxNotSubmittedCalculation copies the
                        // merchant's id onto the response and, from there, onto any saved row.
                        objCalculatedTax.UserId = userId;
                        // The first two lookups choose the branch. Any row for the order means the
                        // order already has saved calculations. The person-specific row shows
                        // whether this guest has one yet.
                        TransactionOrderIdDetails objTransactionOrderIdDetails = db.TransactionOrderIdDetails.Where(x => x.OrderId == objCalculatedTax.OrderId).FirstOrDefault();
                        TransactionOrderIdDetails objTransactionOrderIdDetailsPersonBased = db.TransactionOrderIdDetails.Where(x => x.OrderId == objCalculatedTax.OrderId && x.Person == objCalculatedTax.Person).FirstOrDefault();
                        // Exists only after SplitPayment has divided this order by person. It
                        // holds the guest's share of transaction, food, tip and each tax.
                        SplitPaymentDetails objSplitsTaxDetais = db.SplitPaymentDetails.Where(x => x.OrderId == objCalculatedTax.OrderId && x.Person == objCalculatedTax.Person).FirstOrDefault();
                        bool IsTaxSubmittedFalse = false;
                        bool IsGuestAmountPaid = false;
                        ErrorLogging.LogInfo("Table TransactionOrderIdDetails Response Partial Payment : IsOrderIdexist" + new JavaScriptSerializer().Serialize(objTransactionOrderIdDetails));

                        //condition apply for check already calculation is there or not
                        if (objSplitsTaxDetais != null && (objTransactionOrderIdDetails == null || objTransactionOrderIdDetailsPersonBased == null))
                        {
                            // Reached when the guest has a split share but the order, or this
                            // guest, has no TransactionOrderIdDetails row yet. The guest's share
                            // becomes both the total and the remaining amount, because nothing has
                            // been paid against it.
                            objcalculateTaxResponse.TotalAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestAmount), 2, MidpointRounding.AwayFromZero);
                            // Gives the food share of the guest's transaction amount. For example,
                            // a guest transaction of 20.00 with 15.00 food gives 75.00 here and
                            // 25.00 as NonFoodPercentage.
                            objcalculateTaxResponse.FoodPercentage = Math.Round((((Convert.ToDecimal(objSplitsTaxDetais.GuestFoodAmount)) * 100) / Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount)), 2, MidpointRounding.AwayFromZero);
                            nonFoodAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount) - Convert.ToDecimal(objSplitsTaxDetais.GuestFoodAmount);
                            objcalculateTaxResponse.NonFoodPercentage = Math.Round(((nonFoodAmount) * 100) / Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount), 2, MidpointRounding.AwayFromZero);
                            objcalculateTaxResponse.RemainingAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestAmount), 2, MidpointRounding.AwayFromZero);
                            objcalculateTaxResponse.TransactionAmountRemaining = Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount);
                            objcalculateTaxResponse.TransactionAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount);
                            // The stored tax amounts are rounded to cents before being turned back
                            // into rates below.
                            StatetaxAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestStateTaxA), 2, MidpointRounding.AwayFromZero);
                            MunicipalTaxAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestMunicipalTaxA), 2, MidpointRounding.AwayFromZero);
                            ReducedStateTaxAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestReducedStateTaxA), 2, MidpointRounding.AwayFromZero);

                            ServiceTax = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestServiceTaxA), 2, MidpointRounding.AwayFromZero);
                            // State tax is converted to a rate over the non-food part only. For
                            // example, 0.35 state tax on a 20.00 share with 15.00 food is 0.35 ×
                            // 100 / 5.00 = 7.00 percent.
                            objcalculateTaxResponse.StateTaxPercentage = Math.Round(((StatetaxAmount * 100) / (Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount) - Convert.ToDecimal(objSplitsTaxDetais.GuestFoodAmount))), 2, MidpointRounding.AwayFromZero);
                            // Municipal and service tax are turned into rates over the whole guest
                            // transaction amount. Reduced state tax uses the food amount as its
                            // base and is set to zero when the guest has no food.
                            objcalculateTaxResponse.MunicipalTaxPercentage = Math.Round(((MunicipalTaxAmount * 100) / Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount)), 2, MidpointRounding.AwayFromZero);
                            objcalculateTaxResponse.ReducedStateTaxPercentage = (Convert.ToDecimal(objSplitsTaxDetais.GuestFoodAmount) == (decimal)00.00) ? 0.00M : Math.Round(((ReducedStateTaxAmount * 100) / Convert.ToDecimal(objSplitsTaxDetais.GuestFoodAmount)), 2, MidpointRounding.AwayFromZero);
                            objcalculateTaxResponse.ServiceTaxPercentage = Math.Round(((ServiceTax * 100) / Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount)), 2, MidpointRounding.AwayFromZero);
                            objcalculateTaxResponse.TipAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestTipAmount);


                            // The result is passed to TaxNotSubmittedCalculation as its
                            // BackwardTax argument. When the request has an OrderId, its only
                            // effect there is on the reduced state tax share, which is then
                            // charged only if IsTaxApplyOnFood is set.
                            if (merchant.IsTaxAutoCalculate.GetValueOrDefault(false) == true && objCalculatedTax.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
                            {
                                IsTaxSubmittedFalse = true;
                            }
                            else
                            {
                                IsTaxSubmittedFalse = false;
                            }
                            IsSplit = true;
                            // Exact decimal equality: the guest is paying the whole share at once.
                            // For example, GuestAmount 25.50 with PartialAmount 25.50 qualifies,
                            // but 25.49 does not. In that case the backward flag is cleared.
                            if (Convert.ToDecimal(objSplitsTaxDetais.GuestAmount) == objCalculatedTax.PartialAmount)
                            {
                                IsGuestAmountPaid = true;
                                IsTaxSubmittedFalse = false;
                            }
                            // The call changes and returns the same response object. The tax
                            // amounts passed here are the guest's stored amounts.
                            objcalculateTaxResponse = TaxNotSubmittedCalculation(objCalculatedTax, objcalculateTaxResponse, StatetaxAmount, MunicipalTaxAmount, ReducedStateTaxAmount, ServiceTax, ForwardTax, IsTaxSubmittedFalse, IsSplit);
                            ErrorLogging.LogInfo("IsTaxSubmittedFalseAndOrderIdNotNull Response Partial Payment : objcalculateTaxResponse" + new JavaScriptSerializer().Serialize(objcalculateTaxResponse));
                            ErrorLogging.LogInfo("Split payment by person and then split by amount with complete payment");
                            // When the whole share is paid, the proportional tax figures from
                            // TaxNotSubmittedCalculation are replaced with the guest's stored
                            // amounts. This makes the tax recorded for the guest equal the split
                            // exactly, with no rounding drift from re-dividing by percentages.
                            if (IsGuestAmountPaid == true)
                            {
                                objcalculateTaxResponse.TotalPartialAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestAmount), 2, MidpointRounding.AwayFromZero);
                                objcalculateTaxResponse.ActualPartialAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount);
                                objcalculateTaxResponse.PartialStateTaxAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestStateTaxA), 2, MidpointRounding.AwayFromZero);
                                objcalculateTaxResponse.PartialReducedStateTaxAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestReducedStateTaxA), 2, MidpointRounding.AwayFromZero);
                                objcalculateTaxResponse.PartialMunicipalTaxAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestMunicipalTaxA), 2, MidpointRounding.AwayFromZero);
                                objcalculateTaxResponse.PartialServiceTaxAmount = Math.Round(Convert.ToDecimal(objSplitsTaxDetais.GuestServiceTaxA), 2, MidpointRounding.AwayFromZero);
                                objcalculateTaxResponse.IsBackwardSplitting = 0;
                            }
                        }
                        else
                        {


                            // Covers an order that already has TransactionOrderIdDetails rows, and
                            // also a brand-new order. The new-order case is detected when no row
                            // exists for the OrderId.
                            ErrorLogging.LogInfo("Table TransactionOrderIdDetails Response Partial Payment : IsOrderIdexist" + new JavaScriptSerializer().Serialize(objTransactionOrderIdDetails));

                            if (objTransactionOrderIdDetails != null)
                            {
                                // objpreviousPersonDetails is the most recent row of any kind by
                                // CreatedDateTime. objAllPersonsDetails is the most recent row
                                // with no transaction id. CalculatedTax saves its own initial
                                // calculation rows with a null TransactionId, so that is the row
                                // being looked for.
                                TransactionOrderIdDetails objpreviousPersonDetails = db.TransactionOrderIdDetails.Where(x => x.OrderId == objCalculatedTax.OrderId).OrderByDescending(x => x.CreatedDateTime).FirstOrDefault();
                                TransactionOrderIdDetails objAllPersonsDetails = db.TransactionOrderIdDetails.Where(x => x.OrderId == objCalculatedTax.OrderId && x.TransactonId == null).OrderByDescending(x => x.CreatedDateTime).FirstOrDefault();
                                if (!object.Equals(objpreviousPersonDetails, null))
                                {
                                    // Totals and tax percentages come from the calculation row
                                    // when one exists, so later payments use the rates fixed when
                                    // the order was first calculated. The latest row is the
                                    // fallback.
                                    if (!object.Equals(objAllPersonsDetails, null))
                                    {
                                        objcalculateTaxResponse.TotalAmount = objAllPersonsDetails.TotalAmount;
                                        objcalculateTaxResponse.TransactionAmount = Convert.ToDecimal(objAllPersonsDetails.TransactionAmount);
                                        objcalculateTaxResponse.StateTaxPercentage = Convert.ToDecimal(objAllPersonsDetails.StateTax);
                                        objcalculateTaxResponse.MunicipalTaxPercentage = Convert.ToDecimal(objAllPersonsDetails.MunicipalTax);
                                        objcalculateTaxResponse.ReducedStateTaxPercentage = Convert.ToDecimal(objAllPersonsDetails.ReducedStateTax);
                                        objcalculateTaxResponse.ServiceTaxPercentage = Convert.ToDecimal(objAllPersonsDetails.ServiceTaxPercentage);
                                        objcalculateTaxResponse.FoodPercentage = Convert.ToDecimal(objAllPersonsDetails.FoodPercentage);
                                        objcalculateTaxResponse.NonFoodPercentage = Convert.ToDecimal(objAllPersonsDetails.NonFoodPercentage);
                                    }
                                    else
                                    {
                                        objcalculateTaxResponse.TotalAmount = objpreviousPersonDetails.TotalAmount;
                                        objcalculateTaxResponse.TransactionAmount = Convert.ToDecimal(objpreviousPersonDetails.TransactionAmount);
                                        objcalculateTaxResponse.StateTaxPercentage = Convert.ToDecimal(objpreviousPersonDetails.StateTax);
                                        objcalculateTaxResponse.MunicipalTaxPercentage = Convert.ToDecimal(objpreviousPersonDetails.MunicipalTax);
                                        objcalculateTaxResponse.ReducedStateTaxPercentage = Convert.ToDecimal(objpreviousPersonDetails.ReducedStateTax);
                                        objcalculateTaxResponse.ServiceTaxPercentage = Convert.ToDecimal(objpreviousPersonDetails.ServiceTaxPercentage);
                                        objcalculateTaxResponse.FoodPercentage = Convert.ToDecimal(objpreviousPersonDetails.FoodPercentage);
                                        objcalculateTaxResponse.NonFoodPercentage = Convert.ToDecimal(objpreviousPersonDetails.NonFoodPercentage);
                                    }

                                    // For a sub-partial payment, the remaining amount is
                                    // recomputed from what this person has actually paid. For
                                    // example, a total of 60.00 with paid rows of 20.00 and 15.00
                                    // leaves 25.00. TaxNotSubmittedCalculation then subtracts the
                                    // current PartialAmount from that.
                                    if (objCalculatedTax.IsSubPartial)
                                    {
                                        var totalsum = db.TransactionOrderIdDetails.Where(x => x.OrderId == objCalculatedTax.OrderId && x.TransactonId != null && x.Person == objCalculatedTax.Person)
                                            .ToList().Sum(x => x.TotalPartialAmount);
                                        if (!object.Equals(totalsum, null))
                                        {
                                            decimal totalremaing = Convert.ToDecimal(totalsum);
                                            objcalculateTaxResponse.RemainingAmount = objpreviousPersonDetails.TotalAmount - totalremaing;
                                            // When the latest row has no non-taxable total, the
                                            // non-taxable remaining amount is reported as zero
                                            // instead of being reduced by the payments.
                                            objcalculateTaxResponse.RemainingAmountNT = (Convert.ToDecimal(objpreviousPersonDetails.TotalAmountNT) == (decimal)00.00) ? 0.00M :
                                                Convert.ToDecimal(objpreviousPersonDetails.TotalAmountNT) - totalremaing;
                                        }
                                        else
                                        {
                                            // Without a sum, the remaining figures are taken as
                                            // stored on the latest row. The same happens for
                                            // ordinary partial payments in the branch below.
                                            objcalculateTaxResponse.RemainingAmount = objpreviousPersonDetails.RemainingAmount;
                                            objcalculateTaxResponse.RemainingAmountNT = (Convert.ToDecimal(objpreviousPersonDetails.TotalAmountNT) == (decimal)00.00) ? 0.00M :
                                               Convert.ToDecimal(objpreviousPersonDetails.RemainingAmountNT);
                                        }

                                    }
                                    else
                                    {
                                        objcalculateTaxResponse.RemainingAmount = objpreviousPersonDetails.RemainingAmount;
                                        objcalculateTaxResponse.RemainingAmountNT = (Convert.ToDecimal(objpreviousPersonDetails.TotalAmountNT) == (decimal)00.00) ? 0.00M :
                                            Convert.ToDecimal(objpreviousPersonDetails.RemainingAmountNT);
                                    }
                                    // Transaction-amount progress and tip always come from the
                                    // latest row, even when totals and rates came from the
                                    // calculation row.
                                    objcalculateTaxResponse.TransactionAmountRemaining = Convert.ToDecimal(objpreviousPersonDetails.TransactionAmountRemaining);
                                    objcalculateTaxResponse.TipAmount = Convert.ToDecimal(objpreviousPersonDetails.TipAmount);


                                    // Same flag rule as the split branch, used as BackwardTax.
                                    // IsSplit stays false here, and the zero tax amounts are not
                                    // used because OrderId is set.
                                    if (merchant.IsTaxAutoCalculate.GetValueOrDefault(false) == true && objCalculatedTax.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
                                    {
                                        IsTaxSubmittedFalse = true;
                                    }
                                    else
                                    {
                                        IsTaxSubmittedFalse = false;
                                    }
                                    objcalculateTaxResponse = TaxNotSubmittedCalculation(objCalculatedTax, objcalculateTaxResponse, StatetaxAmount, MunicipalTaxAmount, ReducedStateTaxAmount, ServiceTax, ForwardTax, IsTaxSubmittedFalse, IsSplit);
                                    ErrorLogging.LogInfo("IsOrderIdexist Response Partial Payment : objcalculateTaxResponse" + new JavaScriptSerializer().Serialize(objcalculateTaxResponse));
                                }


                            }
                            else
                            {
                                // Reached when no TransactionOrderIdDetails row exists for the
                                // request's OrderId. The request's amounts and manual tax settings
                                // are copied into the gateway request format expected by ReturnTax
                                // and the tax helpers.
                                objCalculatedTax.IsTaxEnable = true;// used for manual order
                                objtxnRequest.TransactionAmount = Convert.ToDouble(objCalculatedTax.TransactionAmount);
                                objtxnRequest.FoodTransactionAmount = objCalculatedTax.FoodAmount;
                                objtxnRequest.StateTax = Convert.ToDouble(objCalculatedTax.StateTax);
                                objtxnRequest.ManualTaxType = objCalculatedTax.TaxType;
                                objtxnRequest.MunicipalTax = Convert.ToDouble(objCalculatedTax.MunicipalTax);
                                objtxnRequest.ReducedStateTax = objCalculatedTax.ReducedStateTax;
                                objtxnRequest.ServiceTax = Convert.ToDouble(objCalculatedTax.ServiceTax);
                                objtxnRequest.AllowServiceTax = objCalculatedTax.IsServiceTax;

                                // With merchant taxes enabled and loto generation allowed,
                                // ReturnTax supplies each tax amount together with the rate it
                                // used. The rate goes on the response so that
                                // TaxNotSubmittedCalculation can divide later payments by it.
                                if (merchant.IsTaxesEnables && objCalculatedTax.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
                                {

                                    var stateTax = ReturnTax.GetStateTax(objtxnRequest, merchant, objtxnRequest.TransactionAmount);
                                    StatetaxAmount = Convert.ToDecimal(stateTax.salesTaxAmount);
                                    objcalculateTaxResponse.StateTaxPercentage = stateTax.stateTaxPercent;

                                    var muniTax = ReturnTax.GetMunicipalTax(objtxnRequest, merchant, objtxnRequest.TransactionAmount);
                                    MunicipalTaxAmount = Convert.ToDecimal(muniTax.MunicipalTaxAmount);
                                    objcalculateTaxResponse.MunicipalTaxPercentage = muniTax.MunicipalTaxPercent;

                                    var reduceTax = ReturnTax.GetReduceTax(objtxnRequest, merchant);
                                    ReducedStateTaxAmount = Convert.ToDecimal(reduceTax.reducedTaxAmount);
                                    objcalculateTaxResponse.ReducedStateTaxPercentage = Convert.ToDecimal(reduceTax.reducedTaxPercentage);
                                }

                                // For a service-tax merchant, a positive rate in the request is
                                // used only when the request also allows service tax. Otherwise
                                // the merchant's configured rate is used. For example, 50.00 at 8
                                // percent gives a ServiceTax of 4.00 through CalculateTaxes.
                                if (merchant.IsServiceTax)
                                {
                                    if (objtxnRequest.ServiceTax > 0.0 && objtxnRequest.AllowServiceTax)
                                    {
                                        ServiceTax = Convert.ToDecimal(CalculateTaxes(Convert.ToDouble(objCalculatedTax.TransactionAmount), Convert.ToDouble(objtxnRequest.ServiceTax)));
                                        objcalculateTaxResponse.ServiceTaxPercentage = Convert.ToDecimal(objtxnRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        ServiceTax = Convert.ToDecimal(CalculateTaxes(Convert.ToDouble(objCalculatedTax.TransactionAmount), Convert.ToDouble(merchant.ServiceTax)));
                                        objcalculateTaxResponse.ServiceTaxPercentage = Convert.ToDecimal(merchant.ServiceTax);
                                    }
                                }
                                // Automatic calculation overrides every amount computed above. The
                                // helper is chosen first by whether the merchant charges service
                                // tax and then by the food mix: no food, all food (an exact double
                                // comparison of the amount and the food amount), or both.
                                if (merchant.IsTaxAutoCalculate.GetValueOrDefault(false) == true && objCalculatedTax.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
                                {
                                    double[] retTax = new double[6];
                                    if (!merchant.IsServiceTax)
                                    {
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

                                    // Slots 0 to 3 of the helper's array are read as state,
                                    // municipal, service and reduced state tax. The remaining
                                    // slots of the six-element array are not read.
                                    StatetaxAmount = Convert.ToDecimal(retTax[0]);
                                    MunicipalTaxAmount = Convert.ToDecimal(retTax[1]);
                                    ServiceTax = Convert.ToDecimal(retTax[2]);
                                    ReducedStateTaxAmount = retTax[3] == 00.00 ? 0.00M : Convert.ToDecimal(retTax[3]);


                                    // The response rates come straight from the merchant
                                    // configuration, not from the helper. They are the rates later
                                    // payments on this order will be divided by.
                                    objcalculateTaxResponse.StateTaxPercentage = Convert.ToDecimal(merchant.SaleTax);
                                    objcalculateTaxResponse.MunicipalTaxPercentage = Convert.ToDecimal(merchant.MunicipalTaxs);
                                    objcalculateTaxResponse.ReducedStateTaxPercentage = Convert.ToDecimal(merchant.ReducedStateTax);
                                    objcalculateTaxResponse.ServiceTaxPercentage = Convert.ToDecimal(merchant.ServiceTax);

                                    // The auto-calculated taxes are treated as already included in
                                    // TransactionAmount. TaxNotSubmittedCalculation therefore
                                    // subtracts them from the amount instead of adding them on
                                    // top.
                                    IsTaxSubmittedFalse = true;
                                    ForwardTax = false;
                                }

                                // If the request has no OrderId, this call also allocates a new
                                // order id and puts it on the response, and the saved row below
                                // uses it.
                                objcalculateTaxResponse = TaxNotSubmittedCalculation(objCalculatedTax, objcalculateTaxResponse, StatetaxAmount, MunicipalTaxAmount, ReducedStateTaxAmount, ServiceTax, ForwardTax, IsTaxSubmittedFalse, IsSplit);
                                ErrorLogging.LogInfo(" Tax Calculation Taxes Applicable As Per Database Response Partial Payment : objcalculateTaxResponse" + new JavaScriptSerializer().Serialize(objcalculateTaxResponse));


                                // Saves the initial calculation as a row with a null TransactionId
                                // and type Service. The existing-order branch of later calls looks
                                // for exactly this row to reuse the order's totals and rates.
                                SaveOrderIdRequestRest objsaveTransaction = new SaveOrderIdRequestRest();
                                SaveOrderIdResponseRest objsaveOrderIdResponse = new SaveOrderIdResponseRest();
                                objsaveTransaction.OrderId = objcalculateTaxResponse.OrderId;
                                objsaveTransaction.UserId = objcalculateTaxResponse.UserId;
                                objsaveTransaction.TransactionAmount = objcalculateTaxResponse.TransactionAmount;
                                objsaveTransaction.TransactionId = null;
                                objsaveTransaction.NonFoodPercentage = objcalculateTaxResponse.NonFoodPercentage;
                                objsaveTransaction.FoodPercentage = objcalculateTaxResponse.FoodPercentage;
                                objsaveTransaction.ActualPartialAmount = objcalculateTaxResponse.ActualPartialAmount;
                                objsaveTransaction.TotalAmount = objcalculateTaxResponse.TotalAmount;
                                objsaveTransaction.TotalAmountNT = objcalculateTaxResponse.TotalAmountNT;
                                objsaveTransaction.MunicipalTaxPercentage = objcalculateTaxResponse.MunicipalTaxPercentage;
                                objsaveTransaction.StateTaxPercentage = objcalculateTaxResponse.StateTaxPercentage;
                                objsaveTransaction.ReducedStateTaxPercentage = objcalculateTaxResponse.ReducedStateTaxPercentage;
                                objsaveTransaction.ServiceTaxPercentage = objcalculateTaxResponse.ServiceTaxPercentage;
                                objsaveTransaction.PartialStateTaxAmount = objcalculateTaxResponse.PartialStateTaxAmount;
                                objsaveTransaction.PartialReducedStateTaxAmount = objcalculateTaxResponse.PartialReducedStateTaxAmount;
                                objsaveTransaction.PartialMunicipalTaxAmount = objcalculateTaxResponse.PartialMunicipalTaxAmount;
                                objsaveTransaction.PartialServiceTaxAmount = objcalculateTaxResponse.PartialServiceTaxAmount;
                                objsaveTransaction.TotalPartialAmount = objcalculateTaxResponse.TotalPartialAmount;
                                objsaveTransaction.RemainingAmount = Convert.ToDecimal(objcalculateTaxResponse.RemainingAmount);
                                objsaveTransaction.RemainingAmountNT = objcalculateTaxResponse.RemainingAmountNT;
                                objsaveTransaction.TipAmount = objcalculateTaxResponse.TipAmount;
                                objsaveTransaction.Person = objcalculateTaxResponse.Person;
                                objsaveTransaction.TransactionAmountRemaining = objcalculateTaxResponse.TransactionAmountRemaining;
                                objsaveTransaction.TransactionType = "Service";
                                objsaveTransaction.TenderType = null;
                                // The save result is only logged. The response returned to the
                                // caller is not changed by a failed save.
                                objsaveOrderIdResponse = SaveInTransactionOrderIdDetails(objsaveTransaction);
                                ErrorLogging.LogInfo("SaveInTransactionOrderIdDetails method Response Partial Payment : objsaveOrderIdResponse" + new JavaScriptSerializer().Serialize(objsaveOrderIdResponse));
                            }

                        }

                    }
                    else
                    {
                        // Unknown merchant: amounts and rates are zeroed, and Status echoes the
                        // request's UserId. StatusCode is left unset.
                        objcalculateTaxResponse.UserId = objCalculatedTax.UserId;
                        objcalculateTaxResponse.TotalAmount = 0.00m;
                        objcalculateTaxResponse.RemainingAmount = 0.00m;
                        objcalculateTaxResponse.ActualPartialAmount = 0.00m;
                        objcalculateTaxResponse.PartialStateTaxAmount = 0.00m;
                        objcalculateTaxResponse.PartialMunicipalTaxAmount = 0.00m;
                        objcalculateTaxResponse.PartialReducedStateTaxAmount = 0.00m;
                        objcalculateTaxResponse.StateTaxPercentage = 0.00m;
                        objcalculateTaxResponse.MunicipalTaxPercentage = 0.00m;
                        objcalculateTaxResponse.ReducedStateTaxPercentage = 0.00m;
                        objcalculateTaxResponse.TaxType = objCalculatedTax.TaxType;
                        objcalculateTaxResponse.Status = "User Id Donot exists in user Table" + objCalculatedTax.UserId.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Database and calculation errors all end here. The method still logs its exit and
                // returns the response as it stood at the failure.
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Existing Restaurant CalculatedTax Method");
            return objcalculateTaxResponse;

        }

        /// <summary>
        /// Returns percentage of amount rounded to cents, away from zero on a midpoint. Used for
        /// service tax on the full transaction amount.
        /// </summary>
        private static double CalculateTaxes(double amount, double percentage)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder stringTrace = new StringBuilder();
            stringTrace.Append("amount : "); stringTrace.Append(amount);
            stringTrace.Append(Environment.NewLine);
            stringTrace.Append("percentage : "); stringTrace.Append(percentage);
            stringTrace.Append(Environment.NewLine);
            // Records the inputs in a start trace. The matching end trace is written only when the
            // calculation finishes without an exception.
            GenericHandler.CreateFunctionStartTrace(methodName, stringTrace.ToString());
            double result = 0;
            try
            {
                // Example: 37.45 at 7 percent gives 2.6215, which rounds to 2.62. A value of 2.625
                // would round to 2.63.
                result = (percentage * amount) / 100;
                result = Math.Round(result, 2, MidpointRounding.AwayFromZero);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // On an exception the logged result is the initial 0, so the caller receives no
                // tax rather than an error.
                ErrorLogging.LogError(ex);
            }
            return result;
        }
        /// <summary>
        ///  Payment is complete for Order id given tax amount will be 0.00
        /// </summary>
        /// <param name="objCalculatedTax"></param>
        /// <param name="objcalculateTaxResponse"></param>
        /// <param name="StateTaxAmount"></param>
        /// <param name="MunicipalTaxAmount"></param>
        /// <param name="ReducedStateTaxAmount"></param>
        /// <param name="ServiceTax"></param>
        /// <param name="ForwardTax"></param>
        /// <param name="BackwardTax"></param>
        /// <param name="IsSplit"></param>
        /// <returns></returns>
        public PartialPaymentResponse TaxNotSubmittedCalculation(PartialPaymentRequest objCalculatedTax, PartialPaymentResponse objcalculateTaxResponse
            , decimal StateTaxAmount, decimal MunicipalTaxAmount, decimal ReducedStateTaxAmount, decimal ServiceTax
            , bool ForwardTax, bool BackwardTax, bool IsSplit)
        {
            // Fills and returns the response passed in, based on the partial payment in the
            // request. For a new order it sets totals, percentages and a new order id. For an
            // existing order it reduces the stored remaining balances. It then divides
            // PartialAmount into tax shares and sets the completion status, and it may change the
            // request's PartialAmount and TransactionAmount along the way.
            ErrorLogging.LogInfo("Entering Restaurant TaxNotSubmittedCalculation Method");
            decimal TotalTaxAmount = new decimal(0.00);
            decimal calculatePartialStateTax = new decimal(0.00);
            decimal partialAmountForNonFood = new decimal(0.00);
            // The non-food part of the request's amount. The backward branch recomputes it after
            // the taxes are taken out.
            decimal nonFoodAmount = (objCalculatedTax.TransactionAmount - objCalculatedTax.FoodAmount);
            bool IsPaymentCompleted = false;
            bool IsAmountSettled = false;
            try
            {
                // The request's IsBackwardSplitting is only a starting value; several branches
                // below overwrite it.
                objcalculateTaxResponse.IsBackwardSplitting = objCalculatedTax.IsBackwardSplitting;
                objcalculateTaxResponse.UserId = objCalculatedTax.UserId;
                // Holds the payment as requested. Even if PartialAmount is reduced later for
                // exceeding the remaining balance, this keeps the original value, and
                // ActualPartialAmount is derived from it.
                objcalculateTaxResponse.TotalPartialAmount = objCalculatedTax.PartialAmount;
                // New order: a null OrderId means the totals come from the tax amounts passed in,
                // not from stored rows.
                if (objCalculatedTax.OrderId == null)
                {
                    // All four tax amounts summed and rounded to cents. Used only in this branch.
                    TotalTaxAmount = Math.Round((StateTaxAmount + MunicipalTaxAmount + ReducedStateTaxAmount + ServiceTax), 2, MidpointRounding.AwayFromZero);
                    ErrorLogging.LogInfo("Partial Payment Restaurant : TaxNotSubmittedCalculation Total Tax Amount" + TotalTaxAmount.ToString());
                    // Forward tax is added on top. For example, a transaction of 100.00 with 6.00
                    // total tax and 5.00 tip gives a TotalAmount of 111.00, while
                    // TransactionAmount stays 100.00.
                    if (ForwardTax == true)
                    {
                        objcalculateTaxResponse.TotalAmount = Math.Round((objCalculatedTax.TransactionAmount + TotalTaxAmount + objCalculatedTax.TipAmount), 2, MidpointRounding.AwayFromZero);
                        objcalculateTaxResponse.TransactionAmount = Math.Round(objCalculatedTax.TransactionAmount, 2, MidpointRounding.AwayFromZero);
                        // Non-taxable items are added only to the NT total. The NT remaining is
                        // that total minus the payment.
                        if (objCalculatedTax.IsNontaxable)
                        {
                            objcalculateTaxResponse.TotalAmountNT = Math.Round(objcalculateTaxResponse.TotalAmount + objCalculatedTax.NonTaxableAmount, 2, MidpointRounding.AwayFromZero);
                            objcalculateTaxResponse.RemainingAmountNT = Math.Round(Convert.ToDecimal(objcalculateTaxResponse.TotalAmountNT - objCalculatedTax.PartialAmount), 2, MidpointRounding.AwayFromZero);
                            objcalculateTaxResponse.NonTaxableAmount = Math.Round(objCalculatedTax.NonTaxableAmount, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    // Backward tax is taken out of the amount. For example, 106.00 with 6.00 tax
                    // and no tip gives a TotalAmount of 106.00 and a TransactionAmount of 100.00.
                    // The request is rewritten with the net 100.00 so that the food percentages
                    // below use the net base.
                    if (BackwardTax == true)
                    {
                        objcalculateTaxResponse.TotalAmount = Math.Round((objCalculatedTax.TransactionAmount + objCalculatedTax.TipAmount), 2, MidpointRounding.AwayFromZero);
                        objcalculateTaxResponse.TransactionAmount = Math.Round((objCalculatedTax.TransactionAmount - TotalTaxAmount), 2, MidpointRounding.AwayFromZero);
                        objCalculatedTax.TransactionAmount = objcalculateTaxResponse.TransactionAmount;
                        if (objCalculatedTax.IsNontaxable)
                        {
                            objcalculateTaxResponse.TotalAmountNT = Math.Round(objcalculateTaxResponse.TotalAmount + objCalculatedTax.NonTaxableAmount, 2, MidpointRounding.AwayFromZero);
                            objcalculateTaxResponse.RemainingAmountNT = Math.Round(Convert.ToDecimal(objcalculateTaxResponse.TotalAmountNT - objCalculatedTax.PartialAmount), 2, MidpointRounding.AwayFromZero);
                            objcalculateTaxResponse.NonTaxableAmount = Math.Round(objCalculatedTax.NonTaxableAmount, 2, MidpointRounding.AwayFromZero);
                        }
                        nonFoodAmount = (objcalculateTaxResponse.TransactionAmount - objCalculatedTax.FoodAmount);
                    }
                    // A new order is always marked as backward splitting, and SystemTraceOrderId
                    // moves the shared counter each time this runs.
                    objcalculateTaxResponse.IsBackwardSplitting = 1;
                    objcalculateTaxResponse.OrderId = SystemTraceOrderId();
                    // The food and non-food shares of the (possibly netted) transaction amount.
                    // For example, 40.00 food of 100.00 gives 40.00 and 60.00. A zero transaction
                    // amount makes this decimal division throw, and the catch below records the
                    // failure in Status.
                    objcalculateTaxResponse.FoodPercentage = Math.Round(((objCalculatedTax.FoodAmount * 100) / (objCalculatedTax.TransactionAmount)), 2, MidpointRounding.AwayFromZero);
                    objcalculateTaxResponse.NonFoodPercentage = Math.Round(((nonFoodAmount * 100) / objCalculatedTax.TransactionAmount), 2, MidpointRounding.AwayFromZero);
                    //Partial Payment Value
                    objcalculateTaxResponse.RemainingAmount = Math.Round(Convert.ToDecimal(objcalculateTaxResponse.TotalAmount - objCalculatedTax.PartialAmount), 2, MidpointRounding.AwayFromZero);
                    // Both branches compute the same difference. They differ only in marking the
                    // payment complete when the payment equals the whole transaction amount.
                    if (objcalculateTaxResponse.TransactionAmount == objcalculateTaxResponse.TotalPartialAmount)
                    {
                        objcalculateTaxResponse.TransactionAmountRemaining = Math.Round(objcalculateTaxResponse.TransactionAmount - objcalculateTaxResponse.TotalPartialAmount, 2, MidpointRounding.AwayFromZero);
                        IsPaymentCompleted = true;
                    }
                    else
                    {
                        objcalculateTaxResponse.TransactionAmountRemaining = Math.Round(objcalculateTaxResponse.TransactionAmount - objcalculateTaxResponse.TotalPartialAmount, 2, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Existing order: the remaining figures already on the response, filled by the
                    // caller from stored rows, are reduced by this payment.
                    objcalculateTaxResponse.OrderId = objCalculatedTax.OrderId;
                    // A null or zero remaining amount becomes 0.00. Otherwise the payment is
                    // subtracted: 25.00 remaining with a 10.00 payment leaves 15.00.
                    objcalculateTaxResponse.RemainingAmount = (!string.IsNullOrEmpty(Convert.ToString(objcalculateTaxResponse.RemainingAmount)) && objcalculateTaxResponse.RemainingAmount != 0.00M) ?
                        objcalculateTaxResponse.RemainingAmount - objCalculatedTax.PartialAmount : 0.00M;
                    // The NT remaining is reduced only when the request is flagged non-taxable.
                    // Otherwise it is reset to zero.
                    if (objCalculatedTax.IsNontaxable)
                    {
                        objcalculateTaxResponse.RemainingAmountNT = objcalculateTaxResponse.RemainingAmountNT - objCalculatedTax.PartialAmount;
                    }
                    else
                    {
                        objcalculateTaxResponse.RemainingAmountNT = 0.00M;
                    }
                    // A payment that exactly clears the remaining transaction amount is treated as
                    // completing a split share when IsSplit is set, or as settling the amount
                    // otherwise. Any other amount is simply subtracted, and backward splitting is
                    // cleared.
                    if (objcalculateTaxResponse.TransactionAmountRemaining == objcalculateTaxResponse.TotalPartialAmount && IsSplit == true)
                    {
                        objcalculateTaxResponse.TransactionAmountRemaining = (!string.IsNullOrEmpty(Convert.ToString(objcalculateTaxResponse.TransactionAmountRemaining)) && (objcalculateTaxResponse.TransactionAmountRemaining != 00.00m) ?
                            (objcalculateTaxResponse.TransactionAmountRemaining - objcalculateTaxResponse.TotalPartialAmount) : 0.00M);
                        IsPaymentCompleted = true;
                        objcalculateTaxResponse.IsBackwardSplitting = 1;
                    }
                    else if (objcalculateTaxResponse.TransactionAmountRemaining == objcalculateTaxResponse.TotalPartialAmount)
                    {
                        objcalculateTaxResponse.TransactionAmountRemaining = (!string.IsNullOrEmpty(Convert.ToString(objcalculateTaxResponse.TransactionAmountRemaining)) && (objcalculateTaxResponse.TransactionAmountRemaining != 00.00m) ?
                           (objcalculateTaxResponse.TransactionAmountRemaining - objcalculateTaxResponse.TotalPartialAmount) : 0.00M);
                        IsAmountSettled = true;
                    }
                    else
                    {
                        objcalculateTaxResponse.TransactionAmountRemaining = (!string.IsNullOrEmpty(Convert.ToString(objcalculateTaxResponse.TransactionAmountRemaining)) && (objcalculateTaxResponse.TransactionAmountRemaining != 00.00m) ?
                          (objcalculateTaxResponse.TransactionAmountRemaining - objcalculateTaxResponse.TotalPartialAmount) : 0.00M);
                        objcalculateTaxResponse.IsBackwardSplitting = 0;
                    }
                    // A split share always ends marked as backward splitting, whichever case above
                    // applied.
                    if (IsSplit)
                    {
                        objcalculateTaxResponse.IsBackwardSplitting = 1;
                    }
                }
                // An overpayment is pulled back to what was left. For example, a remaining 30.00
                // against a payment of 35.00 gives -5.00, so PartialAmount becomes 30.00 before
                // the tax shares are computed.
                if (objcalculateTaxResponse.TransactionAmountRemaining < decimal.Zero)
                {
                    objCalculatedTax.PartialAmount = Math.Round(Convert.ToDecimal(objCalculatedTax.PartialAmount + objcalculateTaxResponse.TransactionAmountRemaining), 2, MidpointRounding.AwayFromZero);
                }
                // partialAmountForNonFood holds the payment times FoodPercentage, and
                // calculatePartialStateTax holds the payment times NonFoodPercentage. For example,
                // a 50.00 payment at 40/60 gives 20.00 and 30.00.
                partialAmountForNonFood = Math.Round(objCalculatedTax.PartialAmount * objcalculateTaxResponse.FoodPercentage / 100, 2, MidpointRounding.AwayFromZero);
                calculatePartialStateTax = Math.Round(objCalculatedTax.PartialAmount * objcalculateTaxResponse.NonFoodPercentage / 100, 2, MidpointRounding.AwayFromZero);
                // State tax is charged on the non-food share only. Continuing the example, 30.00
                // at 7 percent gives 2.10.
                objcalculateTaxResponse.PartialStateTaxAmount = Math.Round(calculatePartialStateTax * objcalculateTaxResponse.StateTaxPercentage / 100, 2, MidpointRounding.AwayFromZero);
                // The configured flag chooses the municipal base. At 1 percent, the 50.00 example
                // gives 0.50 on the whole payment, or 0.30 on the non-food share.
                objcalculateTaxResponse.PartialMunicipalTaxAmount = (IsTaxApplyOnFood == true ? Math.Round(objCalculatedTax.PartialAmount * objcalculateTaxResponse.MunicipalTaxPercentage / 100, 2, MidpointRounding.AwayFromZero)
                                                                                              : Math.Round(calculatePartialStateTax * objcalculateTaxResponse.MunicipalTaxPercentage / 100, 2, MidpointRounding.AwayFromZero));
                // Under backward tax, reduced state tax on the food share is charged only when
                // IsTaxApplyOnFood is set. Otherwise it is always charged on the food share.
                if (BackwardTax == true)
                {
                    objcalculateTaxResponse.PartialReducedStateTaxAmount =
                        (IsTaxApplyOnFood == true ? Math.Round(partialAmountForNonFood * objcalculateTaxResponse.ReducedStateTaxPercentage / 100, 2, MidpointRounding.AwayFromZero) : 0.00M);
                }
                else
                    objcalculateTaxResponse.PartialReducedStateTaxAmount = Math.Round(partialAmountForNonFood * objcalculateTaxResponse.ReducedStateTaxPercentage / 100, 2, MidpointRounding.AwayFromZero);

                // Service tax is charged on the whole payment, food or not.
                objcalculateTaxResponse.PartialServiceTaxAmount = Math.Round(objCalculatedTax.PartialAmount * objcalculateTaxResponse.ServiceTaxPercentage / 100, 2, MidpointRounding.AwayFromZero);
                // Complete means the relevant remaining balance is exactly zero: the taxable
                // balance for taxable requests, the NT balance for non-taxable ones. Both outcomes
                // return StatusCode 00.
                if ((objcalculateTaxResponse.RemainingAmount == 0.00m && objCalculatedTax.IsNontaxable == false) ||
                   (objcalculateTaxResponse.RemainingAmountNT == (00.00m) && objCalculatedTax.IsNontaxable == true))
                {
                    objcalculateTaxResponse.StatusCode = "00";
                    objcalculateTaxResponse.Status = "Payment Complete for :" + objcalculateTaxResponse.OrderId;
                    objcalculateTaxResponse.IsPaymentCompleted = 1;
                }
                else
                {
                    objcalculateTaxResponse.StatusCode = "00";
                    objcalculateTaxResponse.Status = "Pass for :" + objcalculateTaxResponse.OrderId;
                    objcalculateTaxResponse.IsPaymentCompleted = 0;
                }

                // The tax shares computed above are zeroed in two cases. The first is unless the
                // request is not flagged IsPartial and there is either a remaining transaction
                // amount or a completed or settled payment, which means a request flagged
                // IsPartial always gets zero tax shares here. The second is a non-taxable request
                // whose RemainingAmount went negative, which is also clamped to zero.
                if (!(((objcalculateTaxResponse.TransactionAmountRemaining != decimal.Zero) || IsPaymentCompleted || IsAmountSettled) && !objCalculatedTax.IsPartial) ||
                  (objcalculateTaxResponse.RemainingAmount < decimal.Zero && objCalculatedTax.IsNontaxable == true))
                {
                    if (objcalculateTaxResponse.RemainingAmount < decimal.Zero && objCalculatedTax.IsNontaxable == true)
                        objcalculateTaxResponse.RemainingAmount = 0.00m;
                    objcalculateTaxResponse.PartialStateTaxAmount = 0.00m;
                    objcalculateTaxResponse.PartialMunicipalTaxAmount = 0.00m;
                    objcalculateTaxResponse.PartialReducedStateTaxAmount = 0.00m;
                    objcalculateTaxResponse.PartialServiceTaxAmount = 0.00m;
                }
                // A negative remaining transaction amount is reported as zero, after it was used
                // above to reduce the payment.
                if (objcalculateTaxResponse.TransactionAmountRemaining < decimal.Zero)
                {
                    objcalculateTaxResponse.TransactionAmountRemaining = 0.00M;
                }

                // A payment larger than the relevant remaining balance is rejected with StatusCode
                // 03. All tax shares and the request's PartialAmount are zeroed. The message shows
                // the NT remaining when the taxable remaining is zero.
                if (objcalculateTaxResponse.RemainingAmount < decimal.Zero && objCalculatedTax.IsNontaxable == false || (objcalculateTaxResponse.RemainingAmountNT < decimal.Zero && objCalculatedTax.IsNontaxable == true))
                {
                    objcalculateTaxResponse.StatusCode = "03";
                    objcalculateTaxResponse.Status = "Partial Amount exceeded Remaining Amount :" + (objcalculateTaxResponse.RemainingAmount == 0.00M ? objcalculateTaxResponse.RemainingAmountNT : objcalculateTaxResponse.RemainingAmount);
                    objcalculateTaxResponse.PartialStateTaxAmount = 0.00M;
                    objcalculateTaxResponse.PartialMunicipalTaxAmount = 0.00M;
                    objcalculateTaxResponse.PartialReducedStateTaxAmount = 0.00M;
                    objcalculateTaxResponse.PartialServiceTaxAmount = 0.00M;
                    objCalculatedTax.PartialAmount = 0.00M;
                    objcalculateTaxResponse.IsBackwardSplitting = 0;

                }
                // The payment minus its tax shares. For example, 50.00 less 2.10 state, 0.30
                // municipal and 0.80 reduced state tax gives 46.80. Because TotalPartialAmount
                // keeps the requested amount, a rejected payment reports its full amount here.
                objcalculateTaxResponse.ActualPartialAmount = Math.Round(objcalculateTaxResponse.TotalPartialAmount -
                        (objcalculateTaxResponse.PartialStateTaxAmount +
                        objcalculateTaxResponse.PartialMunicipalTaxAmount +
                        objcalculateTaxResponse.PartialReducedStateTaxAmount +
                        objcalculateTaxResponse.PartialServiceTaxAmount), 2, MidpointRounding.AwayFromZero);
                objcalculateTaxResponse.TaxType = objCalculatedTax.TaxType;
                objcalculateTaxResponse.TipAmount = objCalculatedTax.TipAmount == 00.00M ? 00.00M : objCalculatedTax.TipAmount;
                objcalculateTaxResponse.Person = objCalculatedTax.Person;
                // On completion, totals across all payments are read back from the database. The
                // transaction amount is then recomputed as TotalAmount minus those taxes and the
                // tip.
                if (objcalculateTaxResponse.IsPaymentCompleted == 1)
                {
                    PartialPaymentResponse result = GetCompletedTransactionDetails(objCalculatedTax.OrderId, objCalculatedTax.Person);
                    // P means a split row exists. The guest's stored tax amounts are then the full
                    // totals, and this payment's shares are not added again.
                    if (result.StatusCode == "P")
                    {
                        objcalculateTaxResponse.TotalMunicipalTax = result.TotalMunicipalTax;
                        objcalculateTaxResponse.TotalReducedStateTax = result.TotalReducedStateTax;
                        objcalculateTaxResponse.TotalServicetax = result.TotalServicetax;
                        objcalculateTaxResponse.TotalStateTax = result.TotalStateTax;
                        objcalculateTaxResponse.TotalTip = result.TotalTip;
                        objcalculateTaxResponse.TransactionAmount = objcalculateTaxResponse.TotalAmount
                            - (objcalculateTaxResponse.TotalMunicipalTax + objcalculateTaxResponse.TotalReducedStateTax + objcalculateTaxResponse.TotalServicetax
                            + objcalculateTaxResponse.TotalStateTax + objcalculateTaxResponse.TotalTip);
                    }
                    else
                    {
                        // Otherwise the totals come from previous rows through the
                        // stored-procedure path, or default values when nothing is found, and this
                        // payment's shares are added on top.
                        objcalculateTaxResponse.TotalMunicipalTax = result.TotalMunicipalTax + objcalculateTaxResponse.PartialMunicipalTaxAmount;
                        objcalculateTaxResponse.TotalReducedStateTax = result.TotalReducedStateTax + objcalculateTaxResponse.PartialReducedStateTaxAmount;
                        objcalculateTaxResponse.TotalServicetax = result.TotalServicetax + objcalculateTaxResponse.PartialServiceTaxAmount;
                        objcalculateTaxResponse.TotalStateTax = result.TotalStateTax + objcalculateTaxResponse.PartialStateTaxAmount;
                        objcalculateTaxResponse.TotalTip = result.TotalTip;
                        objcalculateTaxResponse.TransactionAmount = objcalculateTaxResponse.TotalAmount
                             - (objcalculateTaxResponse.TotalMunicipalTax + objcalculateTaxResponse.TotalReducedStateTax + objcalculateTaxResponse.TotalServicetax
                             + objcalculateTaxResponse.TotalStateTax + objcalculateTaxResponse.TotalTip);

                    }

                }

            }
            catch (Exception ex)
            {
                // An exception keeps whatever was computed so far and adds a Status naming the
                // order. The response is still returned.
                objcalculateTaxResponse.Status = "Issue Encountered " + objcalculateTaxResponse.OrderId;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("TaxNotSubmittedCalculation method Response Partial Payment : objcalculateTaxResponse" + new JavaScriptSerializer().Serialize(objcalculateTaxResponse));
            ErrorLogging.LogInfo("Existing Restaurant TaxNotSubmittedCalculation Method");
            return objcalculateTaxResponse;
        }

        /// <summary>
        /// Save partial payment information in a database table.
        /// </summary>
        /// <param name="objsaveTransaction"></param>
        /// <returns></returns>
        public SaveOrderIdResponseRest SaveInTransactionOrderIdDetails(SaveOrderIdRequestRest objsaveTransaction)
        {
            // Inserts one TransactionOrderIdDetails row and reports the balance still left for
            // that order and person. Every outcome returns a response object. Failures are
            // reported as Result Failed and ResponseCode 03 rather than thrown.
            ErrorLogging.LogInfo("Entering Restaurant SaveInTransactionOrderIdDetails Method");
            ErrorLogging.LogInfo("Request Restaurant SaveInTransactionOrderIdDetails method Partial Payment : objsaveTransaction" + new JavaScriptSerializer().Serialize(objsaveTransaction));
            SaveOrderIdResponseRest objSaveresponse = new SaveOrderIdResponseRest();
            // A missing order id is replaced with the next counter value before saving. The new id
            // is returned on the response, so the caller can learn it from there.
            if (string.IsNullOrEmpty(objsaveTransaction.OrderId))
            {
                objsaveTransaction.OrderId = SystemTraceOrderId();
            }
            try
            {
                using (EMVRestParadigmDataContext Db = new EMVRestParadigmDataContext())
                {
                    // The request's tax percentages are stored in the StateTax, MunicipalTax and
                    // ReducedStateTax columns, and CalculatedTax later reads those columns back as
                    // percentages. CreatedDateTime uses local time, and the existing-order branch
                    // orders rows by it to find the latest one.
                    TransactionOrderIdDetails objtransaction = new TransactionOrderIdDetails()
                    {
                        OrderId = objsaveTransaction.OrderId,
                        TransactonId = objsaveTransaction.TransactionId,
                        TotalAmount = objsaveTransaction.TotalAmount,
                        TransactionAmount = objsaveTransaction.TransactionAmount,
                        RemainingAmount = objsaveTransaction.RemainingAmount,
                        TotalAmountNT = objsaveTransaction.TotalAmountNT,
                        RemainingAmountNT = objsaveTransaction.RemainingAmountNT,
                        StateTax = objsaveTransaction.StateTaxPercentage,
                        MunicipalTax = objsaveTransaction.MunicipalTaxPercentage,
                        ReducedStateTax = objsaveTransaction.ReducedStateTaxPercentage,
                        TotalPartialAmount = objsaveTransaction.TotalPartialAmount,
                        ActualPartialAmount = objsaveTransaction.ActualPartialAmount,
                        PartialStateTaxAmount = objsaveTransaction.PartialStateTaxAmount,
                        PartialMunicipalTaxAmount = objsaveTransaction.PartialMunicipalTaxAmount,
                        PartialReducedStateTaxAmount = objsaveTransaction.PartialReducedStateTaxAmount,
                        FoodPercentage = objsaveTransaction.FoodPercentage,
                        NonFoodPercentage = objsaveTransaction.NonFoodPercentage,
                        ServiceTaxPercentage = objsaveTransaction.ServiceTaxPercentage,
                        TaxableAmount = objsaveTransaction.TaxableAmount,
                        CreatedDateTime = DateTime.Now,
                        UserId = objsaveTransaction.UserId,
                        TenderType = objsaveTransaction.TenderType,
                        PartialServiceTaxAmount = objsaveTransaction.PartialServiceTaxAmount,
                        TransactionAmountRemaining = objsaveTransaction.TransactionAmountRemaining,
                        Person = objsaveTransaction.Person,
                        Transactiontype = objsaveTransaction.TransactionType,
                        TipAmount = objsaveTransaction.TipAmount,
                    };
                    ErrorLogging.LogInfo("Date saving in TransactionOrderIdDetails table Partial Payment : entity" + new JavaScriptSerializer().Serialize(objtransaction));
                    Db.TransactionOrderIdDetails.Add(objtransaction);
                    // The row is committed before the sum below, so a row that carries a
                    // transaction id is already included in the total paid.
                    Db.SaveChanges();
                    objSaveresponse.Result = "Success";
                    objSaveresponse.ResponseCode = "00";
                    objSaveresponse.OrderId = objsaveTransaction.OrderId;
                    // The amounts paid by this person, taken from rows that have transaction ids,
                    // are subtracted from the new row's total. For example, a total of 40.00 with
                    // payments of 15.00 and 10.00 returns 15.00.
                    var totalsum = Db.TransactionOrderIdDetails.Where(x => x.OrderId == objSaveresponse.OrderId && x.TransactonId != null && x.Person == objtransaction.Person)
                        .ToList().Sum(x => x.TotalPartialAmount);
                    if (!object.Equals(totalsum, null))
                    {
                        decimal totalremaing = Convert.ToDecimal(totalsum);
                        objSaveresponse.RemainingAmount = objtransaction.TotalAmount - totalremaing;
                        objSaveresponse.RemainingAmountNT = (Convert.ToDecimal(objtransaction.TotalAmountNT) == (decimal)00.00) ? 0.00M :
                            Convert.ToDecimal(objtransaction.TotalAmountNT) - totalremaing;
                    }
                    else
                    {
                        // Without a sum, the remaining figures stored on the row are returned
                        // unchanged, with 0.00 when the stored value is zero.
                        objSaveresponse.RemainingAmount = Convert.ToDecimal(objtransaction.RemainingAmount) == (decimal)00.00 ? 0.00M : Convert.ToDecimal(objtransaction.RemainingAmount);
                        objSaveresponse.RemainingAmountNT = Convert.ToDecimal(objtransaction.RemainingAmountNT) == (decimal)00.00 ? 0.00M :
                            Convert.ToDecimal(objtransaction.RemainingAmountNT);
                    }

                }
            }
            catch (DbEntityValidationException ex)
            {
                // Each entity validation failure is written to the console with its property and
                // message, and the exception is also logged, before the failed response is built.
                foreach (var entityValidationErrors in ex.EntityValidationErrors)
                {
                    Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                    entityValidationErrors.Entry.Entity.GetType().Name, entityValidationErrors.Entry.State);
                    foreach (var validationError in entityValidationErrors.ValidationErrors)
                    {
                        Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"", validationError.PropertyName, validationError.ErrorMessage);
                    }
                }
                objSaveresponse.Result = "Failed";
                objSaveresponse.ResponseCode = "03";
                objSaveresponse.RemainingAmount = 0.00M;
                objSaveresponse.RemainingAmountNT = 0.00M;
                ErrorLogging.LogError(ex);
            }
            catch (Exception ex)
            {
                objSaveresponse.Result = "Failed";
                objSaveresponse.ResponseCode = "03";
                objSaveresponse.RemainingAmount = 0.00M;
                objSaveresponse.RemainingAmountNT = 0.00M;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Response Restaurant SaveInTransactionOrderIdDetails method Partial Payment : result" + objSaveresponse.Result);
            ErrorLogging.LogInfo("Entering Restaurant SaveInTransactionOrderIdDetails Method");
            return objSaveresponse;
        }
        /// <summary>
        /// OrderId saved in Auto configuration table .
        /// </summary>
        /// <returns></returns>
        public string SystemTraceOrderId()
        {
            // Returns the next order id as a string from the counter in the first
            // AutoConfiguration row, and saves the incremented value. Any failure is logged,
            // including a missing configuration row, which fails as soon as its OrderId is read,
            // and the method then returns an empty string.
            string systemtraceOrderId = "";
            int orderid = 0;
            try
            {
                using (EMVRestParadigmDataContext Db = new EMVRestParadigmDataContext())
                {
                    AutoConfiguration autoconfig = Db.AutoConfiguration.FirstOrDefault();
                    // The counter wraps after six digits. A stored 999999 becomes 1000000 and is
                    // reset to 1, so ids run from 1 to 999999.
                    orderid = Convert.ToInt32(autoconfig.OrderId) + 1;
                    if (orderid > 999999)
                        orderid = 1;
                    systemtraceOrderId = orderid.ToString();
                    if (!object.Equals(autoconfig, null))
                    {
                        autoconfig.OrderId = orderid;
                        Db.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return systemtraceOrderId;
        }
        /// <summary>
        /// Divides an order by person. If this person already has a split row, the stored share is
        /// returned, with a personal tip added first when IsFullTip is false. Otherwise taxes for
        /// the whole bill are computed, divided equally by NumberOfPerson and saved as one
        /// SplitPaymentDetails row for each person under a newly generated order id.
        /// </summary>
        public SplitPaymentResponse SplitPayment(SplitPaymentRequest objsplitrequest)
        {
            ParadigmGateway.Entities.TransactionRequest objtxnRequest = new ParadigmGateway.Entities.TransactionRequest();
            SplitPaymentResponse objsplitreponse = new SplitPaymentResponse();
            try
            {
                ErrorLogging.LogInfo("Entered Restaurant SplitPayment Method");
                ErrorLogging.LogInfo("Restaurant Request Split Payment : objsplitrequest" + new JavaScriptSerializer().Serialize(objsplitrequest));
                decimal StatetaxAmount = new decimal(0.00);
                decimal MunicipalTaxAmount = new decimal(0.00);
                decimal ReducedStateTaxAmount = new decimal(0.00);
                decimal ServiceTax = new decimal(0.00);
                decimal totalBillAmount = new decimal(0.00);
                bool BackwardTax = false;
                decimal calculatePersonTip = new decimal(0.00);
                decimal calculatePersonAmount = new decimal(0.00);

                string systrace = string.Empty;
                int userId = 0;
                using (EMVRestParadigmDataContext Db = new EMVRestParadigmDataContext())
                {
                    // The merchant is matched on merchant and terminal id, as in CalculatedTax.
                    // With no match, the response returns zero amounts and StatusCode 03.
                    User merchant = Db.User.Where(x => x.CreditMerchantID == objsplitrequest.MerchantId && x.CreditTerminalID == objsplitrequest.TerminalId).FirstOrDefault();
                    if (!object.Equals(merchant, null))
                    {
                        userId = merchant.UserId;
                        objsplitrequest.UserId = userId;
                        // Only the requesting person's row is checked to decide whether the order
                        // has already been split.
                        SplitPaymentDetails objsplitdetailsperson = Db.SplitPaymentDetails.Where(x => x.OrderId == objsplitrequest.OrderId && x.Person == objsplitrequest.Person).FirstOrDefault();
                        ErrorLogging.LogInfo("Table TransactionOrderIdDetails Response Partial Payment : IsOrderIdexist" + new JavaScriptSerializer().Serialize(objsplitdetailsperson));
                        if (!object.Equals(objsplitdetailsperson, null))
                        {
                            // When the tip is not shared, this person's PersonTipAmount is added
                            // to both the bill total and this guest's amount. For example, a
                            // stored guest amount of 30.00 plus a 4.00 tip gives 34.00.
                            if (objsplitrequest.IsFullTip == false)
                            {
                                totalBillAmount = Convert.ToDecimal(objsplitdetailsperson.TotalAmount) + objsplitrequest.PersonTipAmount;
                                calculatePersonAmount = Math.Round(Convert.ToDecimal(objsplitdetailsperson.GuestAmount) + objsplitrequest.PersonTipAmount, 2, MidpointRounding.AwayFromZero);
                                calculatePersonTip = Math.Round(objsplitrequest.PersonTipAmount, 2, MidpointRounding.AwayFromZero);
                                // Every person's row for the order gets the new bill total, so all
                                // rows agree on TotalAmount after the personal tip is added.
                                var objts = Db.SplitPaymentDetails.Where(x => x.OrderId == objsplitrequest.OrderId).ToList();
                                foreach (var person in objts)
                                {
                                    person.TotalAmount = totalBillAmount;
                                }
                                if (!object.Equals(objsplitdetailsperson, null))
                                {
                                    objsplitdetailsperson.GuestAmount = calculatePersonAmount;
                                    objsplitdetailsperson.GuestTipAmount = calculatePersonTip;
                                    objsplitdetailsperson.PersonTipAmount = calculatePersonTip;
                                }
                                // One SaveChanges commits the updated totals for all rows and the
                                // guest's new amount and tip together.
                                Db.SaveChanges();
                            }
                            // The row is read again after the save, so the response shows the
                            // stored share, including any tip just added.
                            SplitPaymentDetails objSplitsTaxDetais = Db.SplitPaymentDetails.Where(x => x.OrderId == objsplitrequest.OrderId && x.Person == objsplitrequest.Person).FirstOrDefault();
                            objsplitreponse.UserId = objsplitrequest.UserId;
                            objsplitreponse.OrderId = objsplitrequest.OrderId;
                            objsplitreponse.TotalAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestAmount);
                            objsplitreponse.StateTaxAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestStateTaxA);
                            objsplitreponse.ReducedStateTaxAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestReducedStateTaxA);
                            objsplitreponse.MunicipalTaxAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestMunicipalTaxA);
                            objsplitreponse.ServiceTaxAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestServiceTaxA);
                            objsplitreponse.StatusCode = "00";
                            objsplitreponse.TransactionAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestTransactionAmount);
                            objsplitreponse.TipAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestTipAmount);
                            objsplitreponse.FoodAmount = Convert.ToDecimal(objSplitsTaxDetais.GuestFoodAmount);
                        }
                        else
                        {
                            // A new split uses the same three-stage tax computation as a new order
                            // in CalculatedTax. The difference is that the rates are written back
                            // onto the request, because the request's values are what each saved
                            // row stores.
                            objsplitrequest.IsTaxEnable = true;
                            objtxnRequest.TransactionAmount = Convert.ToDouble(objsplitrequest.TransactionAmount);
                            objtxnRequest.FoodTransactionAmount = objsplitrequest.FoodAmount;
                            objtxnRequest.StateTax = Convert.ToDouble(objsplitrequest.StateTax);
                            objtxnRequest.ManualTaxType = objsplitrequest.TaxType;
                            objtxnRequest.MunicipalTax = Convert.ToDouble(objsplitrequest.MunicipalTax);
                            objtxnRequest.ReducedStateTax = objsplitrequest.ReducedStateTax;
                            objtxnRequest.ServiceTax = Convert.ToDouble(objsplitrequest.ServiceTax);
                            objtxnRequest.AllowServiceTax = objsplitrequest.IsServiceTax;
                            // A fresh order id is always taken here, even when the request already
                            // has an OrderId. The saved rows use the new id.
                            systrace = SystemTraceOrderId();
                            if (merchant.IsTaxesEnables && objsplitrequest.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
                            {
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
                                if (objtxnRequest.ServiceTax > 0.0 && objtxnRequest.AllowServiceTax)
                                {
                                    ServiceTax = Convert.ToDecimal(CalculateTaxes(Convert.ToDouble(objsplitrequest.TransactionAmount), Convert.ToDouble(objtxnRequest.ServiceTax)));
                                    objsplitrequest.ServiceTax = Convert.ToDecimal(objtxnRequest.ServiceTax);
                                }
                                else
                                {
                                    ServiceTax = Convert.ToDecimal(CalculateTaxes(Convert.ToDouble(objsplitrequest.TransactionAmount), Convert.ToDouble(merchant.ServiceTax)));
                                    objsplitrequest.ServiceTax = Convert.ToDecimal(merchant.ServiceTax);
                                }
                            }
                            // Automatic calculation takes the taxes out of the amount
                            // (BackwardTax). A reduced state or service rate from the merchant is
                            // stored only when the matching computed amount is non-zero. Otherwise
                            // the earlier rate is kept.
                            if (merchant.IsTaxAutoCalculate.GetValueOrDefault(false) == true && objsplitrequest.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
                            {
                                double[] retTax = new double[6];
                                if (!merchant.IsServiceTax)
                                {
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
                                StatetaxAmount = Convert.ToDecimal(retTax[0]);
                                MunicipalTaxAmount = Convert.ToDecimal(retTax[1]);
                                ServiceTax = Convert.ToDecimal(retTax[2]);
                                ReducedStateTaxAmount = retTax[3] == 00.00 ? 0.00M : Convert.ToDecimal(retTax[3]);
                                objsplitrequest.StateTax = Convert.ToDecimal(merchant.SaleTax);
                                objsplitrequest.MunicipalTax = Convert.ToDecimal(merchant.MunicipalTaxs);
                                objsplitrequest.ReducedStateTax = ReducedStateTaxAmount == decimal.Zero ? objsplitrequest.ReducedStateTax : Convert.ToDecimal(merchant.ReducedStateTax);
                                objsplitrequest.ServiceTax = ServiceTax == decimal.Zero ? objsplitrequest.ServiceTax : Convert.ToDecimal(merchant.ServiceTax);
                                BackwardTax = true;
                            }
                            // The bill total here includes the whole-bill tip. Backward tax leaves
                            // it at amount plus tip, because the taxes are already inside the
                            // amount. The split rows store this figure as TotalAmount.
                            if (BackwardTax)
                            {
                                totalBillAmount = Math.Round(objsplitrequest.TransactionAmount + objsplitrequest.TipAmount, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                totalBillAmount = Math.Round(objsplitrequest.TransactionAmount + StatetaxAmount + MunicipalTaxAmount
                                                  + ReducedStateTaxAmount + ServiceTax + objsplitrequest.TipAmount, 2, MidpointRounding.AwayFromZero);
                            }
                            // Under backward tax, this call also rewrites the request's
                            // TransactionAmount to the net amount, so each saved row stores the
                            // net figure, not the amount that was sent.
                            objsplitreponse = SplitByPersonTaxCalculation(objsplitrequest, StatetaxAmount, MunicipalTaxAmount, ReducedStateTaxAmount, ServiceTax, systrace, BackwardTax);
                            ErrorLogging.LogInfo("Split by person Tax Calculation Response : objsplitreponse" + new JavaScriptSerializer().Serialize(objsplitreponse));
                            try
                            {
                                using (EMVRestParadigmDataContext Db2 = new EMVRestParadigmDataContext())
                                {
                                    // Persons are numbered from 1 to NumberOfPerson, and every row
                                    // gets the same equal share from the split calculation.
                                    for (int i = 1; i <= objsplitrequest.NumberOfPerson; i++)
                                    {
                                        calculatePersonAmount = objsplitreponse.TotalAmount;
                                        calculatePersonTip = objsplitreponse.TipAmount;
                                        // Only the requesting person gets the personal tip. The
                                        // bill total grows at that person's number, so rows
                                        // written for lower-numbered persons keep the total
                                        // without it and rows from that person onward include it.
                                        if (i == objsplitrequest.Person && objsplitrequest.IsFullTip == false)
                                        {
                                            totalBillAmount = Math.Round(totalBillAmount + objsplitrequest.PersonTipAmount, 2, MidpointRounding.AwayFromZero);
                                            calculatePersonAmount = Math.Round(objsplitreponse.TotalAmount + objsplitrequest.PersonTipAmount, 2, MidpointRounding.AwayFromZero);
                                            calculatePersonTip = Math.Round(objsplitrequest.PersonTipAmount, 2, MidpointRounding.AwayFromZero);
                                        }

                                        // Each row holds both the whole-order figures (amount,
                                        // rates, tip, guest count) and this guest's share (Guest
                                        // fields), which CalculatedTax and
                                        // GetCompletedTransactionDetails read later.
                                        SplitPaymentDetails objsplittax = new SplitPaymentDetails()
                                        {
                                            OrderId = objsplitreponse.OrderId,
                                            TotalAmount = totalBillAmount,
                                            TransactionAmount = objsplitrequest.TransactionAmount,
                                            StateTax = objsplitrequest.StateTax,
                                            MunicipalTax = objsplitrequest.MunicipalTax,
                                            ReducedStateTax = objsplitrequest.ReducedStateTax,
                                            ServiceTax = objsplitrequest.ServiceTax,
                                            GuestStateTaxA = objsplitreponse.StateTaxAmount,
                                            GuestMunicipalTaxA = objsplitreponse.MunicipalTaxAmount,
                                            GuestReducedStateTaxA = objsplitreponse.ReducedStateTaxAmount,
                                            GuestServiceTaxA = objsplitreponse.ServiceTaxAmount,
                                            UserId = objsplitrequest.UserId,
                                            TaxType = objsplitrequest.TaxType,
                                            TipAmount = objsplitrequest.TipAmount,
                                            GuestTipAmount = calculatePersonTip,
                                            Guests = objsplitrequest.NumberOfPerson,
                                            GuestAmount = calculatePersonAmount,
                                            CreatedOn = DateTime.Now,
                                            GuestTransactionAmount = objsplitreponse.TransactionAmount,
                                            FoodAmount = objsplitrequest.FoodAmount,
                                            GuestFoodAmount = objsplitreponse.FoodAmount,
                                            Person = i,
                                            PersonTipAmount = calculatePersonTip,
                                            IsFullTip = objsplitrequest.IsFullTip,
                                        };
                                        ErrorLogging.LogInfo("Date saving in SplitPaymentDetails table Partial Payment : entity for MerchantId " + objsplitrequest.UserId + new JavaScriptSerializer().Serialize(objsplittax));
                                        Db2.SplitPaymentDetails.Add(objsplittax);
                                        // Each person's row is committed on its own. If a later
                                        // insert fails, the rows already saved stay in the table,
                                        // and the error is logged without changing the response's
                                        // status.
                                        Db2.SaveChanges();
                                    }
                                }
                                // After insertion, the response takes the requesting person's tip
                                // and guest amount from the stored row, so a personal tip is
                                // reflected in what is returned.
                                SplitPaymentDetails objcollect = Db.SplitPaymentDetails.Where(x => x.OrderId == objsplitreponse.OrderId && x.Person == objsplitrequest.Person).FirstOrDefault();
                                if (!object.Equals(objcollect, null))
                                {
                                    objsplitreponse.TipAmount = Convert.ToDecimal(objcollect.GuestTipAmount);
                                    objsplitreponse.TotalAmount = Convert.ToDecimal(objcollect.GuestAmount);
                                }
                            }
                            catch (DbEntityValidationException ex)
                            {
                                // Validation failures are printed to the console and logged. The
                                // response still carries the computed split with StatusCode 00.
                                foreach (var entityValidationErrors in ex.EntityValidationErrors)
                                {
                                    Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                                    entityValidationErrors.Entry.Entity.GetType().Name, entityValidationErrors.Entry.State);
                                    foreach (var validationError in entityValidationErrors.ValidationErrors)
                                    {
                                        Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"", validationError.PropertyName, validationError.ErrorMessage);
                                    }
                                }
                                ErrorLogging.LogError(ex);
                            }
                            catch (Exception ex)
                            {
                                ErrorLogging.LogError(ex);
                            }
                        }
                    }
                    else
                    {
                        // Unknown merchant: all shares are zero, the requested transaction amount
                        // is echoed, and StatusCode is 03.
                        objsplitreponse.UserId = objsplitrequest.UserId;
                        objsplitreponse.TotalAmount = 0.00M;
                        objsplitreponse.StateTaxAmount = 0.00M;
                        objsplitreponse.MunicipalTaxAmount = 0.00M;
                        objsplitreponse.ReducedStateTaxAmount = 0.00M;
                        objsplitreponse.ServiceTaxAmount = 0.00M;
                        objsplitreponse.TipAmount = 0.00M;
                        objsplitreponse.StatusCode = "03";
                        objsplitreponse.TransactionAmount = objsplitrequest.TransactionAmount;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception before or during the split calculation returns the response as
                // built so far, with no status set here.
                ErrorLogging.LogError(ex);
            }
            return objsplitreponse;
        }
        /// <summary>
        /// Quotes the bill total using the same tax rules as a new split, but saves nothing and
        /// takes no order id. The total is returned as a string formatted to two decimals.
        /// </summary>
        public TotalAmountResponse CalculateTotalAmount(SplitPaymentRequest objsplitrequest)
        {
            ParadigmGateway.Entities.TransactionRequest objtxnRequest = new ParadigmGateway.Entities.TransactionRequest();
            TotalAmountResponse objtotalamountreponse = new TotalAmountResponse();
            try
            {
                decimal StatetaxAmount = new decimal(0.00);
                decimal MunicipalTaxAmount = new decimal(0.00);
                decimal ReducedStateTaxAmount = new decimal(0.00);
                decimal ServiceTax = new decimal(0.00);
                decimal totalBillAmount = new decimal(0.00);
                bool BackwardTax = false;
                using (EMVRestParadigmDataContext Db = new EMVRestParadigmDataContext())
                {
                    // The merchant is looked up by UserId here, not by merchant and terminal id.
                    // An unknown user leaves the total at zero, which is still formatted and
                    // returned.
                    User merchant = Db.User.Where(x => x.UserId == objsplitrequest.UserId).FirstOrDefault();
                    if (!object.Equals(merchant, null))
                    {
                        objsplitrequest.IsTaxEnable = true;
                        objtxnRequest.TransactionAmount = Convert.ToDouble(objsplitrequest.TransactionAmount);
                        objtxnRequest.FoodTransactionAmount = objsplitrequest.FoodAmount;
                        objtxnRequest.StateTax = Convert.ToDouble(objsplitrequest.StateTax);
                        objtxnRequest.ManualTaxType = objsplitrequest.TaxType;
                        objtxnRequest.MunicipalTax = Convert.ToDouble(objsplitrequest.MunicipalTax);
                        objtxnRequest.ReducedStateTax = objsplitrequest.ReducedStateTax;
                        objtxnRequest.ServiceTax = Convert.ToDouble(objsplitrequest.ServiceTax);
                        objtxnRequest.AllowServiceTax = objsplitrequest.IsServiceTax;
                        // ReturnTax supplies the tax amounts and rates when merchant taxes and
                        // loto generation are enabled. The rates written back onto the request
                        // only affect the caller's copy of the request.
                        if (merchant.IsTaxesEnables && objsplitrequest.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
                        {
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
                            if (objtxnRequest.ServiceTax > 0.0 && objtxnRequest.AllowServiceTax)
                            {
                                ServiceTax = Convert.ToDecimal(CalculateTaxes(Convert.ToDouble(objsplitrequest.TransactionAmount), Convert.ToDouble(objtxnRequest.ServiceTax)));
                                objsplitrequest.ServiceTax = Convert.ToDecimal(objtxnRequest.ServiceTax);
                            }
                            else
                            {
                                ServiceTax = Convert.ToDecimal(CalculateTaxes(Convert.ToDouble(objsplitrequest.TransactionAmount), Convert.ToDouble(merchant.ServiceTax)));
                                objsplitrequest.ServiceTax = Convert.ToDecimal(merchant.ServiceTax);
                            }
                        }
                        // Automatic calculation replaces the amounts with the helper's results and
                        // switches to backward tax, so the quoted total is just the amount plus
                        // the tip.
                        if (merchant.IsTaxAutoCalculate.GetValueOrDefault(false) == true && objsplitrequest.IsTaxEnable && merchant.IsAllowLotoGeneration.GetValueOrDefault(false))
                        {
                            double[] retTax = new double[6];
                            if (!merchant.IsServiceTax)
                            {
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
                            StatetaxAmount = Convert.ToDecimal(retTax[0]);
                            MunicipalTaxAmount = Convert.ToDecimal(retTax[1]);
                            ServiceTax = Convert.ToDecimal(retTax[2]);
                            ReducedStateTaxAmount = retTax[3] == 00.00 ? 0.00M : Convert.ToDecimal(retTax[3]);
                            objsplitrequest.StateTax = Convert.ToDecimal(merchant.SaleTax);
                            objsplitrequest.MunicipalTax = Convert.ToDecimal(merchant.MunicipalTaxs);
                            objsplitrequest.ReducedStateTax = ReducedStateTaxAmount == decimal.Zero ? objsplitrequest.ReducedStateTax : Convert.ToDecimal(merchant.ReducedStateTax);
                            objsplitrequest.ServiceTax = ServiceTax == decimal.Zero ? objsplitrequest.ServiceTax : Convert.ToDecimal(merchant.ServiceTax);
                            BackwardTax = true;
                        }
                        if (BackwardTax)
                        {
                            totalBillAmount = Math.Round(objsplitrequest.TransactionAmount + objsplitrequest.TipAmount, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // Forward tax total. For example, 100.00 with 4.00 state, 2.00
                            // municipal and 1.00 service tax and a 10.00 tip quotes 117.00.
                            totalBillAmount = Math.Round(objsplitrequest.TransactionAmount + StatetaxAmount + MunicipalTaxAmount
                                              + ReducedStateTaxAmount + ServiceTax + objsplitrequest.TipAmount, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                }
                // Formatting happens outside the data context. An exception before this point
                // leaves TotalAmount unset on the returned response.
                objtotalamountreponse.TotalAmount = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, totalBillAmount);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objtotalamountreponse;
        }
        /// <summary>
        /// Divides the bill into equal per-person shares, each rounded to cents on its own. Under
        /// backward tax it changes the request's TransactionAmount to the net amount. A
        /// NumberOfPerson of zero makes the decimal division throw, which is logged, and the method
        /// returns an empty response.
        /// </summary>
        public SplitPaymentResponse SplitByPersonTaxCalculation(SplitPaymentRequest Request, decimal StatetaxAmount, decimal MunicipalTaxAmount, decimal ReducedStateTaxAmount
            , decimal ServiceTax, string OrderId, bool BackwardTax)
        {
            decimal TotalBillAmount = new decimal(0.00);
            SplitPaymentResponse objsplitresponse = new SplitPaymentResponse();
            try
            {
                if (BackwardTax == true)
                {
                    // With backward tax, the total is amount plus tip and the taxes are taken out
                    // of the amount. For example, 107.00 with 7.00 tax leaves a net 100.00, which
                    // is written back to the request.
                    TotalBillAmount = Math.Round(Request.TransactionAmount + Request.TipAmount, 2, MidpointRounding.AwayFromZero);
                    Request.TransactionAmount = Math.Round((Request.TransactionAmount - (StatetaxAmount + MunicipalTaxAmount + ReducedStateTaxAmount + ServiceTax)), 2, MidpointRounding.AwayFromZero);
                    objsplitresponse.TransactionAmount = Math.Round(Request.TransactionAmount / Request.NumberOfPerson, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // With forward tax, the taxes and tip are added on top of the amount to form
                    // the total.
                    TotalBillAmount = Math.Round(Request.TransactionAmount + StatetaxAmount + MunicipalTaxAmount + ReducedStateTaxAmount + ServiceTax + Request.TipAmount, 2, MidpointRounding.AwayFromZero);
                    objsplitresponse.TransactionAmount = Math.Round((Request.TransactionAmount) / Request.NumberOfPerson, 2, MidpointRounding.AwayFromZero);
                }
                // This first per-person total is replaced below by the sum of the rounded shares.
                objsplitresponse.TotalAmount = Math.Round((TotalBillAmount) / Request.NumberOfPerson, 2, MidpointRounding.AwayFromZero);
                objsplitresponse.StateTaxAmount = Math.Round(StatetaxAmount / Request.NumberOfPerson, 2, MidpointRounding.AwayFromZero);
                objsplitresponse.MunicipalTaxAmount = Math.Round(MunicipalTaxAmount / Request.NumberOfPerson, 2, MidpointRounding.AwayFromZero);
                objsplitresponse.ReducedStateTaxAmount = Math.Round(ReducedStateTaxAmount / Request.NumberOfPerson, 2, MidpointRounding.AwayFromZero);
                objsplitresponse.ServiceTaxAmount = Math.Round(ServiceTax / Request.NumberOfPerson, 2, MidpointRounding.AwayFromZero);
                objsplitresponse.FoodAmount = Math.Round(Request.FoodAmount / Request.NumberOfPerson, 2, MidpointRounding.AwayFromZero);
                objsplitresponse.TipAmount = Math.Round(Request.TipAmount / Request.NumberOfPerson, 2, MidpointRounding.AwayFromZero);
                // The share total is rebuilt from the rounded parts, so equal shares may not add
                // up to the bill. For example, 100.00 with 4.00 state, 2.00 municipal, 1.00
                // service and a 10.00 tip split three ways gives 33.33 + 1.33 + 0.67 + 0.33 + 3.33
                // = 38.99, not 117.00 / 3 = 39.00.
                objsplitresponse.TotalAmount = objsplitresponse.TransactionAmount + objsplitresponse.StateTaxAmount + objsplitresponse.MunicipalTaxAmount
                    + objsplitresponse.ReducedStateTaxAmount + objsplitresponse.ServiceTaxAmount + objsplitresponse.TipAmount;
                objsplitresponse.StatusCode = "00";
                objsplitresponse.UserId = Request.UserId;
                objsplitresponse.OrderId = OrderId;
                // Always 0 on this result. The response carries the order id chosen by the caller.
                objsplitresponse.IsBackwardSplitting = 0;

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objsplitresponse;
        }
        /// <summary>
        /// Collects a person's tax and tip totals once their payment is complete. It returns
        /// StatusCode P when a split row exists, A when only TransactionOrderIdDetails rows exist
        /// for that person, and an empty response with no status when neither is found.
        /// </summary>
        public PartialPaymentResponse GetCompletedTransactionDetails(string orderId, int Person)
        {
            PartialPaymentResponse objresult = new PartialPaymentResponse();
            using (EMVRestParadigmDataContext Db = new EMVRestParadigmDataContext())
            {
                // The first row saved for the order, by Id, supplies the tip on the A path. The
                // person-specific row only decides whether that path is taken.
                EMVRestaurant.Entities.TransactionOrderIdDetails TransactionOrderIdDetails = Db.TransactionOrderIdDetails.Where(x => x.OrderId == orderId).OrderBy(x => x.Id).FirstOrDefault();
                EMVRestaurant.Entities.TransactionOrderIdDetails collectpreviousTransactionOrderIdDetails = Db.TransactionOrderIdDetails.Where(x => x.OrderId == orderId && x.Person == Person).FirstOrDefault();
                SplitPaymentDetails objSplitPaymentDetails = Db.SplitPaymentDetails.Where(x => x.OrderId == orderId && x.Person == Person).FirstOrDefault();
                ErrorLogging.LogInfo("Table TransactionOrderIdDetails Response Partial Payment : IsOrderIdexist" + new JavaScriptSerializer().Serialize(TransactionOrderIdDetails));
                // For a split guest, the totals are the guest's stored tax shares and personal
                // tip. TaxNotSubmittedCalculation uses them without adding the current payment
                // again.
                if (!object.Equals(objSplitPaymentDetails, null))
                {
                    objresult.TotalTip = objSplitPaymentDetails.PersonTipAmount;
                    objresult.TotalStateTax = Convert.ToDecimal(objSplitPaymentDetails.GuestStateTaxA);
                    objresult.TotalServicetax = Convert.ToDecimal(objSplitPaymentDetails.GuestServiceTaxA);
                    objresult.TotalReducedStateTax = Convert.ToDecimal(objSplitPaymentDetails.GuestReducedStateTaxA);
                    objresult.TotalMunicipalTax = Convert.ToDecimal(objSplitPaymentDetails.GuestMunicipalTaxA);
                    objresult.StatusCode = "P";
                }
                else if (!object.Equals(collectpreviousTransactionOrderIdDetails, null))
                {
                    // The stored procedure's first row gives the tax totals for the order and
                    // person. TaxNotSubmittedCalculation adds the current payment's tax shares to
                    // these.
                    var records = Db.USP_FinalReceiptDataForSplitFunctionality(orderId, Person).FirstOrDefault();
                    objresult.TotalTip = Convert.ToDecimal(TransactionOrderIdDetails.TipAmount);
                    objresult.TotalStateTax = Convert.ToDecimal(records.TStateTax);
                    objresult.TotalServicetax = Convert.ToDecimal(records.TServiceTax);
                    objresult.TotalReducedStateTax = Convert.ToDecimal(records.TReduceStateTax);
                    objresult.TotalMunicipalTax = Convert.ToDecimal(records.TMuniTax);
                    objresult.StatusCode = "A";
                }
            }
            // The data context is disposed before returning. The response holds plain values only,
            // so the caller has nothing left to release.
            return objresult;
        }
    }
}
