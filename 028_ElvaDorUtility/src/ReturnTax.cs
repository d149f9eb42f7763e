/*
 * Works out the reduced state tax on a transaction's food amount and returns both the tax amount
 * and its rate. The rate comes from the user when auto-calculation is on, else from the request's
 * manual value, else from the user's stored rate.
 */
using System;

namespace ElvaDor.Utility
{
    public partial class ReturnTax
    {
        public static ReduceTaxModel GetReduceTax(dynamic objTransRequest, dynamic objUserDetail)
        {
            ReduceTaxModel objTaxResponse = new ReduceTaxModel();
            // Auto-calculation outranks any manual tax on the request.
            if (objUserDetail.IsTaxAutoCalculate && objTransRequest.FoodTransactionAmount > 0)
            {
                objTaxResponse.reducedTaxAmount = CalculateTaxes(Convert.ToDouble(objTransRequest.FoodTransactionAmount), Convert.ToDouble(objUserDetail.ReducedStateTax));
                objTaxResponse.reducedTaxPercentage = Convert.ToDouble(objUserDetail.ReducedStateTax);
            }
            else if (objTransRequest.ReducedStateTax > 0 && Convert.ToDouble(objTransRequest.FoodTransactionAmount) > 0)
            {
                // Type "A" treats ReducedStateTax as a fixed amount; any other type treats it as a
                // rate.
                if (objTransRequest.ManualTaxType.Equals("A"))
                {
                    objTaxResponse.reducedTaxAmount = Convert.ToDouble(objTransRequest.ReducedStateTax);
                    // The rate is derived from the amount: a tax of 5 on food of 50 gives 5*100/50
                    // = 10.
                    objTaxResponse.reducedTaxPercentage = Convert.ToDouble(objTransRequest.ReducedStateTax * 100) / Convert.ToDouble(objTransRequest.FoodTransactionAmount);
                }
                else
                {
                    objTaxResponse.reducedTaxAmount = CalculateTaxes(Convert.ToDouble(objTransRequest.FoodTransactionAmount), Convert.ToDouble(objTransRequest.ReducedStateTax));
                    objTaxResponse.reducedTaxPercentage = Convert.ToDouble(objTransRequest.ReducedStateTax);
                }
            }
            else
            {
                // Every branch needs a positive food amount, so a zero amount returns the model
                // without setting either value.
                if (objUserDetail.ReducedStateTax > 0 && Convert.ToDouble(objTransRequest.FoodTransactionAmount) > 0)
                {
                    objTaxResponse.reducedTaxAmount = CalculateTaxes(Convert.ToDouble(objTransRequest.FoodTransactionAmount), Convert.ToDouble(objUserDetail.ReducedStateTax));
                    objTaxResponse.reducedTaxPercentage = Convert.ToDouble(objUserDetail.ReducedStateTax);
                }
            }
            return objTaxResponse;
        }
    }
}
