/*
 * Maps one row of ACH fee pricing for a boarding reference and a user, with each fee held as a
 * non-nullable decimal.
 */
namespace EMVRestaurant.Entities_Retail
{
    using System;
    
    public partial class tblACHProfitStarPricing
    {
        public int ID { get; set; }
        /// <summary>
        /// BoardingRefID matches tblACHProfitStarDetail.BoardingRefId by value only; no navigation
        /// property joins the two tables.
        /// </summary>
        public string BoardingRefID { get; set; }
        public string UserId { get; set; }
        public string ACHDiscountType { get; set; }
        /// <summary>
        /// An unset fee reads as 0, so a zero fee and a missing fee look the same.
        /// </summary>
        public decimal TransFee { get; set; }
        public decimal DiscountRate { get; set; }
        public decimal Check21Adjust { get; set; }
        public decimal AuthReviewFee { get; set; }
        public decimal FalureToNotify { get; set; }
        public decimal CorrectionOfDuplicate { get; set; }
        public decimal ReturnAgainst { get; set; }
        public decimal DebitBlock { get; set; }
        public decimal ManualUnderwriting { get; set; }
        public decimal ACHReturn { get; set; }
        public decimal Representment { get; set; }
        public decimal RepresentmentCollectedStateFee { get; set; }
        public decimal UnauthorizedReturns { get; set; }
        /// <summary>
        /// The create and update times are nullable here, unlike the required CreateDateTime in
        /// tblACHProfitStarDetail.
        /// </summary>
        public Nullable<System.DateTime> CreateDateTime { get; set; }
        public Nullable<System.DateTime> UpdateDateTime { get; set; }
        public string ApplicationName { get; set; }
        public decimal ReturnedCheckFeeAmount { get; set; }
    }
}
