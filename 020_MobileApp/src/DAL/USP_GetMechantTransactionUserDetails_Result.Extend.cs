/*
 * Holds one record of merchant, terminal, device and user settings as plain get/set properties,
 * with no logic of its own. Every member is an auto-property, so a new instance starts with null
 * strings, zero ints and false bools until a caller assigns them. Flags come in two forms:
 * IspaymentActive is an int, while the later switches are bool, so callers test them differently.
 */
namespace MobileApp.DAL
{
    public class USP_GetMechantTransactionUserDetails_Result
    {
        
        public int UserId { get; set; }

        
        public string CreditMerchantID { get; set; }

        
        public string CreditTerminalID { get; set; }

        
        public string EmailId { get; set; }

        public string DeviceType { get; set; }

        /// <summary>
        /// Stored as an int, not a bool, so any check on it is a numeric comparison, and an unset
        /// instance reads 0.
        /// </summary>
        public int IspaymentActive { get; set; }  

        public string ProcessorName { get; set; }
        public string MerchantId { get; set; }
        public string MasterDeviceId { get; set; }
        public string TerminalId { get; set; }
        public string MerchantAPIKey { get; set; }
        public string DeviceID { get; set; }
        public string Language { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string MerchantName { get; set; }
        public string DisplayName { get; set; }
        public string Model { get; set; }
        public string DefaultDevice { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string EmailAddress { get; set; }
        public string DisplayTipOnPin { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// The bool switches from here down are non-nullable, so an unassigned record reads every
        /// one of them as false.
        /// </summary>
        public bool EnableCustomerReceiptPrint { get; set; }
        public bool IsAllowCardNotPresent { get; set; }
        public bool IsAllowDuplicateTransaction { get; set; }
        public bool IsEbtactive { get; set; }
        public string Logo { get; set; }
        public bool IsAcceptStoreAndForwardPayments { get; set; }
        public bool IsCashReceivedEnabled { get; set; }
        public string ECommerceTerminalID { get; set; }
        public bool IsSignRequired { get; set; }
        public bool IsPinRequired { get; set; }
        public bool IsEmailReceiptRequired { get; set; }
        public bool IsMaskedCard { get; set; }
        public bool EnableWhatsapp { get; set; }
        public bool IsSaleCompletion { get; set; }
        public bool IsPrintInstantTip { get; set; }
        public bool IsPrintTip { get; set; }
        public string ProgramGuideVersion { get; set; }
        public string MerchantBusinessType { get; set; }
        public string ConfigurationID { get; set; }
        public string ContactId { get; set; }
    }
}
