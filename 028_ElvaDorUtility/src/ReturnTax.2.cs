/*
 * Computes the state sales tax for a transaction as an amount plus a percent, always taxing only
 * the non-food part. Auto-calculation, or a manual state tax that is zero or less, uses the user's
 * SaleTax rate. Otherwise the request's StateTax is used, and manual type "A" reads it as a fixed
 * amount.
 */
using System;
using System.Net.Mail;
using System.Collections.Concurrent;
using System.Net.Configuration;
using System.Drawing.Drawing2D;
using Microsoft.Web.Administration;
using System.Xml.Serialization;

namespace ElvaDor.Utility
{
    public partial class ReturnTax
    {
        public static StateTaxModel GetStateTax(dynamic objTransRequest, dynamic objUserDetail, double amtBeforeTax)
        {
            StateTaxModel objStateTax = new StateTaxModel();

            if (objUserDetail.IsTaxAutoCalculate)
            {
                // Food is excluded from the taxable base: amtBeforeTax 110, food 10, SaleTax 8
                // gives 100 * 8 / 100 = 8.
                objStateTax.salesTaxAmount = (amtBeforeTax - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) * objUserDetail.SaleTax / 100;
                objStateTax.stateTaxPercent = Convert.ToDecimal(objUserDetail.SaleTax);
            }
            else
            {
                if (objTransRequest.StateTax > 0)
                {
                    double stateTax = (double)objTransRequest.StateTax;

                    if (objTransRequest.ManualTaxType.Equals("A"))
                    {
                        // Skipping a zero or negative non-food base avoids dividing by zero or
                        // getting a negative percent below.
                        if ((Convert.ToDouble(objTransRequest.TransactionAmount) - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) > 0)
                        {
                            objStateTax.salesTaxAmount = stateTax;
                            // Back-derives the rate from TransactionAmount, not amtBeforeTax: tax
                            // 5, transaction 60, food 10 gives 5 * 100 / 50 = 10.00.
                            objStateTax.stateTaxPercent = Convert.ToDecimal(Math.Round(stateTax * 100 / (Convert.ToDouble(objTransRequest.TransactionAmount) - Convert.ToDouble(objTransRequest.FoodTransactionAmount)), 2, MidpointRounding.AwayFromZero));
                        }
                        else
                        {
                            objStateTax.salesTaxAmount = 0;
                            objStateTax.stateTaxPercent = 0;
                        }
                    }
                    else
                    {
                        // Any manual type other than "A" treats StateTax as a percent.
                        objStateTax.salesTaxAmount = CalculateTaxes(amtBeforeTax - Convert.ToDouble(objTransRequest.FoodTransactionAmount), stateTax);
                        objStateTax.stateTaxPercent = Convert.ToDecimal(stateTax);

                    }

                }
                else
                {
                    objStateTax.salesTaxAmount = CalculateTaxes(amtBeforeTax - Convert.ToDouble(objTransRequest.FoodTransactionAmount), Convert.ToDouble(objUserDetail.SaleTax));
                    objStateTax.stateTaxPercent = Convert.ToDecimal(objUserDetail.SaleTax);

                }
            }

            return objStateTax;
        }
    }
}
