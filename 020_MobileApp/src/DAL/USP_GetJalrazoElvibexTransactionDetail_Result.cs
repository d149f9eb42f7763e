namespace MobileApp.DAL
{
    public partial class USP_GetJalrazoElvibexTransactionDetail_Result
    {
        /// <summary>
        /// Row shape for USP_GetJalrazoElvibexTransactionDetail; apart from the id, amounts and dates are
        /// text.
        /// </summary>
        public int RCDRecordId { get; set; }
        public string ElvibexSellerId { get; set; }
        public string CreditTerminalID { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        public string TLRR_CM_NUMBER { get; set; }
        public string TLRR_SE_REF_POA { get; set; }
        /// <summary>
        /// Text, so parse it before doing arithmetic.
        /// </summary>
        public string TLRR_ROC_AMOUNT { get; set; }
        public string Mediator_Charged_Fee { get; set; }
        public string CreatedOn { get; set; }
    }
}
