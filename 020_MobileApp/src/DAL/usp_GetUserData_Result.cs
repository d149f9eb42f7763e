/*
 * Four fields: a category code string and three nullable values, namely two flags and a decimal.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetUserData_Result
    {
        public string MerchantCategoryCode { get; set; }
        public Nullable<bool> Is3dSecure { get; set; }
        public Nullable<bool> IsDiscountApply { get; set; }
        public Nullable<decimal> ActualDiscount { get; set; }
    }
}
