/*
 * Holds a sale's tax values, totals, merchant id, customer email, invoice and receipt numbers, and
 * payment status as settable properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredRegion

    using System;

    #endregion

    #region AuthoredClasses

    public class usp_Get_MobileCashSaleDetail_Result
    {
        #region Default Constructor

        public usp_Get_MobileCashSaleDetail_Result()
        {
        }

        #endregion

        #region Public Properties

        public Nullable<double> TaxPercentage { get; set; }

        public Nullable<double> TaxAmount { get; set; }

        public string MerchantId { get; set; }

        public string CustomerEmailId { get; set; }

        /// <summary>
        /// Every amount is a nullable double, so each can be null, and nothing here derives
        /// TotalAmount from SubTotalAmount plus TaxAmount.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }

        public Nullable<double> SubTotalAmount { get; set; }

        public string InvoiceNumber { get; set; }

        public string RecieptNumber { get; set; }

        public string PaymentStatus { get; set; }

        #endregion
    }
    #endregion
}
