/*
 * Bundles the merchant, terminal and device settings for a payment device in one object. It covers
 * processor and merchant ids, login and API key strings, display and address text, and many
 * behaviour flags for printing, tips, signatures, PIN, store-and-forward, QR codes and WhatsApp.
 * Most settings are strings or plain bools, so an unset flag reads as false and an unset string as
 * null.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Blepayment
    {
        public string ProcessorName { get; set; }
        public string MerchantId { get; set; }
        public int UserId { get; set; }
        public string DeviceType { get; set; }
        public string MasterDeviceId { get; set; }
        public string TerminalId { get; set; }
        public string MerchantAPIKey { get; set; }
        public string DeviceID { get; set; }
        public string Language { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Username and Password are plain string properties held alongside the other settings.
        /// </summary>
        public string Password { get; set; }
        public string MerchantName { get; set; }
        public string DisplayName { get; set; }
        public string DeviceModel { get; set; }
        public string DefaultDevice { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// DisplayTipOnPin and DefaultDevice are strings, not bools, so code reading them compares
        /// text.
        /// </summary>
        public string DisplayTipOnPin { get; set; }
        public string Title { get; set; }
        public bool EnablePrint { get; set; }
        public bool IsAllowCardNotPresent { get; set; }
        public bool IsAllowDuplicateTransaction { get; set; }
        public bool IsEbtactive { get; set; }
        public string Logo { get; set; }
        public bool IsAcceptStoreAndForwardPayments { get; set; }
        public bool IsCashReceivedEnabled { get; set; }
        public string ECommerceTerminalID { get; set; }
        public bool IsEnableMPDSurcharge { get; set; }
        public string ICCDeviceType { get; set; }
        public bool IsSignRequired { get; set; }
        public bool IsPinRequired { get; set; }
        public bool IsEmailReceiptRequired { get; set; }
        public bool IsMaskedCard { get; set; }
        public bool IsManualEntry { get; set; }
        /// <summary>
        /// IPAddress and IPAddressValue form a pair, as do MobilePaymentAPIKey and
        /// MobilePaymentAPIKeyValue and DomainNameKey and DomainNameValue. Each pair is two
        /// separate strings.
        /// </summary>
        public string IPAddress { get; set; }
        public string IPAddressValue { get; set; }
        public bool IsQRCode { get; set; }
        public string MobilePaymentAPIKey { get; set; }
        public string MobilePaymentAPIKeyValue { get; set; }
        public string VersionInfo { get; set; }
        public string DomainNameKey { get; set; }
        public string DomainNameValue { get; set; }
        public string NiceName { get; set; }
        public string SerialNumber { get; set; }
        public string MobileDeviceType { get; set; }
        /// <summary>
        /// StoreAndFwd and StoreAndFwdKey are both bools, and StoreAndFwdKey holds no text key.
        /// </summary>
        public bool StoreAndFwd { get; set; }
        public bool StoreAndFwdKey { get; set; }
        public string MobilePaymentDisplayName { get; set; }
        public string TerminalKeyValue { get; set; }
        public bool IsEnableStoreForwardManageOpt { get; set; }
        public string OfflineTerminalID { get; set; }
        /// <summary>
        /// CardPaymentMinAmount and OfflinePaymentMinAmount are strings, so they must be parsed
        /// before any numeric comparison.
        /// </summary>
        public string CardPaymentMinAmount { get; set; }
        public string OfflinePaymentMinAmount { get; set; }
        public string DevicePromptMsg { get; set; }
        public bool EnableWhatsApp { get; set; }
        public bool IsSaleCompletion { get; set; }
        /// <summary>
        /// IsWifi is the only nullable flag here, so it can be unknown.
        /// </summary>
        public bool? IsWifi { get; set; }
        public bool IsMPDPaymentPasscode { get; set; }
        public bool IsPrintInstantTip { get; set; }
        public bool IsPrintTip { get; set; }
        public string ProgramGuideVersion { get; set; }
        public string MerchantType { get; set; }
        public string ConfigurationID { get; set; }
        public string ContactId { get; set; }
    }
}
