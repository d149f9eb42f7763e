namespace GiftCardTransaction.Model.GiftCardStructureAndEnum
{
    /// <summary>
    /// Function codes of the gift card request (the value of its first tag), by the parsed form
    /// FillData builds. The numbers are the 700 range of ParadigmGateway.Utility.EncodedFunction.
    /// </summary>
    public enum FunctionCode
    {
        LOAD_CODE = 700,
        REDEEM_CODE = 701,
        TENDER_REDEEM_CODE = 702,
        TRANSACTION_REPORT_CODE = 703,
        TENDER_RESUME_TRANSACTION = 704,
        INCREMENT_REDEEM_CODE = 705,
        CARD_VALIDATION_CODE = 706,
        BALANCE_CODE = 707
    }

    /// <summary>
    /// The same function codes by the job ParseNSendRequest does for each.
    /// </summary>
    public enum eGiftCardFunctionCode
    {
        GiftCardLoadBalance = 700,
        GiftCardBalanceEnquiry = 701,
        GiftCardRedemption = 702,
        GiftCardReport = 703,
        GiftCardReset = 704,
        GiftCardOfferEnquiry = 705,
        GiftCardOfferRedeem = 706,
        GiftCardVerifiTokenise = 707
    }

    /// <summary>
    /// Kind of load asked for by a load request (its GiftLoadRequestType tag).
    /// </summary>
    public enum GiftCardRequestType
    {
        Load = 1,
        Refund = 2,
        Promotional = 3
    }

    /// <summary>
    /// SuccessResponseClass.Type values: 1 and 2 are read by CreateSuccessResponseGiftCard1
    /// (offer applied, message), 5 by CreateSuccessResponseGiftCard (offer redeemed with an
    /// amount still to pay).
    /// </summary>
    public enum SuccessTypeResponse
    {
        OfferApplied = 1,
        CardAlreadyRedeemed = 2,
        RemainingPaidAmount = 5
    }

    /// <summary>
    /// How a digital gift card is sent (DigitalGiftCardRequest.SendVia, compared by name without
    /// case): SMS, e-mail, WhatsApp, or a mix: W = WhatsApp, E = e-mail, T = text message.
    /// </summary>
    public enum MessageLog
    {
        sms,
        email,
        Whatsapp,
        WT,
        WET,
        ET,
        WE
    }

    /// <summary>
    /// Gift card account number and id of a merchant.
    /// </summary>
    public class GiftCardMerchantAccountNumber
    {
        public string AccountNumber { get; set; }
        public int AccountId { get; set; }
    }
}
