/*
 * Gathers the values returned for a gift card transaction or offer check. These are amounts, tax
 * parts, tip, trace and transaction ids, remaining and approved amounts, and discount and offer
 * details.
 */
namespace GiftCardTransaction.Model
{
    public class SuccessResponseClass
    {
        /// <summary>
        /// All money fields here are decimal, unlike the double amounts in
        /// TransactionResponseModel, so copying between the two needs explicit casts.
        /// </summary>
        public decimal AssignedAmount { get; set; }
        public decimal TransactionAmount { get; set; }
        public int Type { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal StateTax { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal TotalAmount { get; set; }
        public string MerchantType { get; set; }
        public string Transactiontype { get; set; }
        public decimal TipAmount { get; set; }
        public bool IsTip { get; set; }
        public int ServerId { get; set; }
        public string IVULottoNumber { get; set; }
        public bool IsBalanceEnquiry { get; set; }
        public int Systemtrace { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public int TransactionId { get; set; }
        public decimal RemainingPaidAmount { get; set; }
        public decimal ApprovedAmount { get; set; }
        public decimal AmountToPaid { get; set; }
        public decimal DiscountAmount { get; set; }
        public string OfferStatus { get; set; }
        /// <summary>
        /// IsRedeemed, IsPercentage and IsSocialorGiftCardOffer are strings, not bools, so tests
        /// must compare text rather than use them as conditions.
        /// </summary>
        public string IsRedeemed { get; set; }
        public string StrgMsg { get; set; }
        public decimal MaxDiscount { get; set; }
        public string IsPercentage { get; set; }
        public string DiscountType { get; set; }
        public decimal MinimumOrder { get; set; }
        public string IsSocialorGiftCardOffer { get; set; }
    }
}
