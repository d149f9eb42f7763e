/*
 * Merchant configuration: account name, back-end and front-end MIDs, MCC, closing time, gateway
 * API, token type, debit key code, feature flags, the terminal ID check date, and mid and tid.
 * Apart from mid and tid, its fields match fields of tbl_CloverMerchantInformation by name and
 * type.
 */
using System;

namespace CashService.TransactionEntities
{
    public class MerchantInfoConfigurationModel
    {
        public string AccountName { get; set; }
        public string AcquiringBackEnd { get; set; }
        public string AuthorizationFrontEnd { get; set; }
        public string BackendMID { get; set; }
        /// <summary>
        /// CheckTerminalIDDate and all the bool? flags may be null, so readers must handle a
        /// missing value.
        /// </summary>
        public DateTime? CheckTerminalIDDate { get; set; }
        public string ClosingTime { get; set; }
        public string DebitKeyCode { get; set; }
        public string FrontendMID { get; set; }
        public string MCC { get; set; }
        public string NewBatchCloseEnabled { get; set; }
        public string PaymentGatewayApi { get; set; }
        public bool? Production { get; set; }
        public bool? SupportsMultiPayToken { get; set; }
        public bool? SupportsNakedCredit { get; set; }
        public bool? SupportsTipAdjust { get; set; }
        public bool? SupportsTipping { get; set; }
        public string TokenType { get; set; }
        /// <summary>
        /// mid and tid are lower-case and have no field of the same name in
        /// tbl_CloverMerchantInformation.
        /// </summary>
        public string mid { get; set; }
        public bool? supportsPreauthOverage { get; set; }
        public string tid { get; set; }
    }
}
