/*
 * Works out a transaction's municipal tax as both an amount and a percent. A positive tax on the
 * request overrides the user's stored rate. The taxable base excludes the food amount unless
 * IsTaxApplyOnFood is set.
 */
using System;

namespace ElvaDor.Utility
{
    public partial class ReturnTax
    {
        public static MunicipalTaxModel GetMunicipalTax(dynamic objTransRequest,dynamic objUserDetail, double amtBeforeTax)
        {
            MunicipalTaxModel res = new MunicipalTaxModel();
            if (objTransRequest.MunicipalTax > 0)
            {
                double municipalTax = (double)objTransRequest.MunicipalTax;
                // With type "A" the request value is already an amount, so only the percent is
                // derived.
                if (objTransRequest.ManualTaxType.Equals("A"))
                {
                    res.MunicipalTaxAmount = municipalTax;
                    // With tax 5, transaction 120, food 20 and food excluded, the percent is
                    // 5*100/(120-20) = 5.00.
                    res.MunicipalTaxPercent = IsTaxApplyOnFood ? Convert.ToDecimal(Math.Round((municipalTax * 100) / Convert.ToDouble(objTransRequest.TransactionAmount), 2, MidpointRounding.AwayFromZero)) : Convert.ToDecimal(Math.Round((municipalTax * 100) / (Convert.ToDouble(objTransRequest.TransactionAmount) - Convert.ToDouble(objTransRequest.FoodTransactionAmount)), 2, MidpointRounding.AwayFromZero));
                }
                else 
                {
                    // Any other type treats the request value as a rate applied to amtBeforeTax.
                    res.MunicipalTaxAmount = IsTaxApplyOnFood ? CalculateTaxes(amtBeforeTax, municipalTax) : CalculateTaxes(amtBeforeTax - Convert.ToDouble(objTransRequest.FoodTransactionAmount), municipalTax);
                    res.MunicipalTaxPercent = Convert.ToDecimal(municipalTax);
                }
            }
            else
            {
                // A zero or negative request tax falls back to the user's MunicipalTaxs rate.
                res.MunicipalTaxAmount = IsTaxApplyOnFood ? CalculateTaxes(amtBeforeTax, Convert.ToDouble(objUserDetail.MunicipalTaxs)) : CalculateTaxes(amtBeforeTax - Convert.ToDouble(objTransRequest.FoodTransactionAmount), Convert.ToDouble(objUserDetail.MunicipalTaxs));
                res.MunicipalTaxPercent = Convert.ToDecimal(objUserDetail.MunicipalTaxs);
            }
            return res;
        }
    }
}
