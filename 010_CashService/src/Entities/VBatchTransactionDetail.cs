/*
 * A partial class with properties only for one transaction in a batch. It repeats merchant and
 * batch fields alongside card, bank, entry mode and settlement details.
 */
namespace CashService.Entities
{
    using System;
    
    public partial class VBatchTransactionDetail
    {
        public int ID { get; set; }
        public string TransactionID { get; set; }
        /// <summary>
        /// UserId is nullable here but not in VBatchDetail.
        /// </summary>
        public Nullable<int> UserId { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// BatchID is a long, matching VBatchDetail.BatchID.
        /// </summary>
        public long BatchID { get; set; }
        public int MCCCode { get; set; }
        public string IndustryType { get; set; }
        public System.DateTime BatchDateTime { get; set; }
        public string TransactionType { get; set; }
        public Nullable<int> EntryModeID { get; set; }
        /// <summary>
        /// IsKeyed, Keyed and IsKeyedPlan are strings, not bools, so they are compared as text.
        /// </summary>
        public string IsKeyed { get; set; }
        public string PaymentMode { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amount is a non-nullable decimal, unlike the nullable amounts in VBatchDetail.
        /// </summary>
        public decimal Amount { get; set; }
        public string AuthCode { get; set; }
        public System.DateTime FundedDate { get; set; }
        public System.DateTime TransactionDateTime { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string BatchRemarks { get; set; }
        public string BatchStatus { get; set; }
        public bool IsPayOut { get; set; }
        public string PaymentType { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// SystemTrace is a string here but an int in USP_GetUserDetailsForCash_Result.
        /// </summary>
        public string SystemTrace { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// As in VBatchDetail, ModifiedBy is a nullable date-time, not a name.
        /// </summary>
        public Nullable<System.DateTime> ModifiedBy { get; set; }
        public string EventType_ACH { get; set; }
        public string AVS_Flag { get; set; }
        public string MerchantAddress { get; set; }
        public bool IsChargeback { get; set; }
        public string PhoneNumber { get; set; }
        public string SE_Number { get; set; }
        public string Zendesk_TicketID { get; set; }
        public string Source { get; set; }
        public string PlanCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string PCTerminalCapability { get; set; }
        /// <summary>
        /// Nullable flags like this one can be null as well as true or false.
        /// </summary>
        public Nullable<bool> PinlessIndicator { get; set; }
        public string SettlementStatus_ACHPS { get; set; }
        public string Keyed { get; set; }
        public string NetworkID { get; set; }
        public string Non_SwipedIndicator_Tiler { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
        public Nullable<int> GiactId { get; set; }
        /// <summary>
        /// The Encripted account and routing fields sit beside the plain AccountNumber and
        /// RoutingNumber, and nothing in this class keeps them in step.
        /// </summary>
        public string EncriptedAccNumber { get; set; }
        public string EncriptedRoutingNumber { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public string EmailID { get; set; }
        public Nullable<bool> IsPinDebitFlag { get; set; }
        public Nullable<bool> IsSignatureDebit { get; set; }
        public string IsKeyedPlan { get; set; }
        public Nullable<bool> IsHappyMoney { get; set; }
    }
}
