/*
 * Computes the service tax amount and percent for a transaction. The request's own rate is used
 * when it is positive and AllowServiceTax is set; otherwise the user detail's rate is used. Food
 * amounts are excluded from the base unless IsTaxApplyOnFood is set.
 */
using System;

namespace ElvaDor.Utility
{
    public partial class ReturnTax
    {
        public static ServiceTaxModel GetServiceTax(dynamic objTransRequest, dynamic objUserDetail, double amtBeforeTax)
        {
            ServiceTaxModel service = new ServiceTaxModel();

            var tax = (double)objTransRequest.ServiceTax;

            if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
            {
                // The food amount is removed from the base first, so 100 with 30 food taxes 70.
                service.ServiceTaxAmount = !IsTaxApplyOnFood
                    ? CalculateTaxes((amtBeforeTax - Convert.ToDouble(objTransRequest.FoodTransactionAmount)), tax)
                    : CalculateTaxes(amtBeforeTax, tax);

                service.ServiceTaxPercent = Convert.ToDecimal(objTransRequest.ServiceTax);
            }

            else
            {
                
                // Fallback path with the same base rule.
                service.ServiceTaxAmount = !IsTaxApplyOnFood
                    ? CalculateTaxes((amtBeforeTax - Convert.ToDouble(objTransRequest.FoodTransactionAmount)), objUserDetail.ServiceTax)
                    : CalculateTaxes(amtBeforeTax, objUserDetail.ServiceTax);

                service.ServiceTaxPercent = Convert.ToDecimal(objUserDetail.ServiceTax);
                
            }


            return service;
        }
    }
}
