// Modules that ParadigmGateway calls and that are not in the repository (no part holds their code).
// Each member the service calls is here; none of them can do its work without the missing module,
// so each fails with NotSupportedException, which the calling operation catches and logs.
using System;

namespace ElvaDor
{
    /// <summary>Retail split/partial payment calculations (not in the repository).</summary>
    public class SplitPaymentRetail
    {
        private const string Missing = "The retail split-payment module (SplitPaymentRetail) is not in the repository.";
        public GiftCardTransaction.Model.CalculateTaxResponse CalculatedTax(GiftCardTransaction.Model.CalculateTaxRequest request) { throw new NotSupportedException(Missing); }
        public SaveOrderIdResponse SaveInTransactionOrderIdDetailsRetail(SaveOrderIdRequest request) { throw new NotSupportedException(Missing); }
        public SplitPaymentResponseRetail SplitPaymentInRetail(SplitPaymentRequestRetail request) { throw new NotSupportedException(Missing); }
        public GiftCardTransaction.Model.TotalAmountResponseRetail CalculateTotalInRetail(SplitPaymentRequestRetail request) { throw new NotSupportedException(Missing); }
    }

    /// <summary>Clover batch close-out and Clover transaction records (not in the repository).</summary>
    public class BatchData
    {
        private const string Missing = "The Clover batch module (BatchData) is not in the repository.";
        public ResponseMassage CloverBatchCloseOut(string MerchantID, string CloverMerchantID, string AccessToken, string TerminalID, string PayoutMode) { throw new NotSupportedException(Missing); }
        public CashService.TransactionEntities1.StatusResponse SaveCloverTransactionDetails(string MerchantId, string PaymentId, string OrderId, string AccessToken, CashService.TransactionEntities1.Note noteData, string app_type, string RefundId, string CloverMerchantID, string PaymentType, string TerminalID) { throw new NotSupportedException(Missing); }
        public CashService.TransactionEntities1.StatusResponse SaveCloverTipDetails(string OrderId, string PaymentId, decimal TipAmount) { throw new NotSupportedException(Missing); }
    }

    /// <summary>Apple Pay token decryption (not in the repository).</summary>
    public class ApplePayDecrypt
    {
        private readonly ECommerce.Business.ApplePayRequest request;
        public ApplePayDecrypt(ECommerce.Business.ApplePayRequest request) { this.request = request; }
        public string Decrypt() { throw new NotSupportedException("The Apple Pay decryption module (ApplePayDecrypt) is not in the repository."); }
    }
}

namespace CashService.Business
{
    /// <summary>Instant-funding settings (not in the repository).</summary>
    public class UpdateInstantFundingDetails
    {
        private const string Missing = "The instant-funding module (UpdateInstantFundingDetails) is not in the repository.";
        public CashService.TransactionEntities.InstantFundResponse UpdateInstantFundingData(CashService.TransactionEntities.InstantfundingRequest request) { throw new NotSupportedException(Missing); }
        public CashService.TransactionEntities.GetInstantFundingResponse UpdateInstantFundingAccountDetail(CashService.TransactionEntities.InstantfundingAccountDetailRequest request) { throw new NotSupportedException(Missing); }
        public CashService.TransactionEntities.GetInstantFundingTimeZoneResponse GetInstantFundingTimeZone(CashService.TransactionEntities.InstantFundingTimeZoneRequest request) { throw new NotSupportedException(Missing); }
    }
}

namespace PayeezyTransaction
{
    /// <summary>Payeezy (First Data) REST transactions (not in the repository).</summary>
    public class PayeezyHandleRequest
    {
        private const string Missing = "The Payeezy module (PayeezyHandleRequest) is not in the repository.";
        public string ProcessTransaction(PayeezyTransaction.Model.PayeezyRequest request) { throw new NotSupportedException(Missing); }
        public string ProcessPayeezyRecurringTransaction(PayeezyTransaction.Model.PayeezyRecurringRequest request) { throw new NotSupportedException(Missing); }
        public string ProcessVoidRefundTransaction(PayeezyTransaction.Model.PayeezyRefundRequest request) { throw new NotSupportedException(Missing); }
    }
}

namespace GooglePay.PaymentDataCryptography
{
    /// <summary>Source of Google's signing keys (not in the repository).</summary>
    public class GoogleKeyProvider
    {
        public bool IsTest { get; private set; }
        public GoogleKeyProvider(bool isTest) { IsTest = isTest; }
    }

    /// <summary>Google Pay payment-token decryption (not in the repository).</summary>
    public class PaymentMethodTokenRecipient
    {
        private readonly System.Collections.Generic.List<string> privateKeys = new System.Collections.Generic.List<string>();
        public PaymentMethodTokenRecipient(string recipientId, GoogleKeyProvider keyProvider) { }
        public void AddPrivateKey(string privateKey) { privateKeys.Add(privateKey); }
        public string Unseal(string sealedMessage) { throw new NotSupportedException("The Google Pay decryption module (PaymentMethodTokenRecipient) is not in the repository."); }
    }
}

namespace VisaAcceptanceCloud.BAL
{
    /// <summary>Visa Acceptance Cloud merchant/device enrolment (not in the repository).</summary>
    public class BLaddVisaAcceptanceDetail
    {
        private const string Missing = "The Visa Acceptance Cloud module (BLaddVisaAcceptanceDetail) is not in the repository.";
        public VisaAcceptanceCloud.Model.CreateMerchantProfileResponse GetMerchantVACData(VisaAcceptanceCloud.Model.VisaAcceptanceCloudRequest request) { throw new NotSupportedException(Missing); }
        public VisaAcceptanceCloud.Model.VACDeviceEnrollmentResponse VACDeviceEnrollment(VisaAcceptanceCloud.Model.VACDeviceEnrollmentRequest request) { throw new NotSupportedException(Missing); }
    }
}
