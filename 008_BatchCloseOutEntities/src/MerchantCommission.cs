/*
 * Holds one commission record with every field kept as text, including amounts, rates and dates.
 * Each money value is split into a sign string and an amount string. To get a number, a caller has
 * to parse the amount and apply its sign.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantCommission
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string ClientNumber { get; set; }
        /// <summary>
        /// LoadDate is text, unlike CreatedOn, which is a nullable DateTime.
        /// </summary>
        public string LoadDate { get; set; }
        public string ItemDescription { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        public string CalculatedFXRate { get; set; }
        public string Slips { get; set; }
        public string AccountCurrencyNetSign { get; set; }
        /// <summary>
        /// Net, gross, card and commission amounts each pair with the sign field just before them,
        /// for example AccountCurrencyNetSign with AccountCurrencyNetAmount.
        /// </summary>
        public string AccountCurrencyNetAmount { get; set; }
        public string AccountCurrencyGrossSign { get; set; }
        public string AccountCurrencyGrossAmount { get; set; }
        public string CardSign { get; set; }
        public string CardAmount { get; set; }
        public string MerchantAccountCurrencyCode { get; set; }
        public string MerchantCommissionSign { get; set; }
        public string MerchantCommissionAmount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
