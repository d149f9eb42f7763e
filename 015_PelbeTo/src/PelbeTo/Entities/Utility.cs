/*
 * Groups fixed string codes used when building payment messages, each exposed as a static
 * read-only property that returns a literal. Returning strings keeps leading zeros such as "00" or
 * "036", so values compare as text. Several classes repeat a value under different names, so a
 * value alone does not always tell which name produced it.
 */
namespace PelbeTo.Entities
{
    /// <summary>
    /// Not a static class, unlike the others here, so it can be instantiated, though all its
    /// members are static and an instance carries no data.
    /// </summary>
    public class AccountType
    {
        public static string DefaultAccountCrAndCheckOnly { get { return "00"; } }
        public static string SavingsAccount { get { return "10"; } }
        public static string CheckingAccount { get { return "20"; } }
        public static string DefaultAccountDebitOnly { get { return "90"; } }
        public static string CashBenefitsAccEBTOnly { get { return "96"; } }
        public static string FoodStampsAccEBTOnly { get { return "98"; } }
        public static string ForcePostTransactionDrOnly { get { return "46"; } }
    }
    /// <summary>
    /// Single-letter codes; CardAbsentAVSNotReqrd and CNP_AddrVerifNotReqrd both return "R", so
    /// either name yields the same value.
    /// </summary>
    public static class ACITable
    {
        public static string CardPresent { get { return "A"; } }
        public static string CardWMerchantNameLoc { get { return "E"; } }
        public static string CardHolderActivatedSelfServiceTerminal { get { return "C"; } }
        public static string CardAbsent { get { return "V"; } }
        public static string MagneticStripeReadError { get { return "K"; } } // Fallback Transaction       
        public static string CardAbsentAVSNotReqrd { get { return "R"; } } // Do not do AVS 
        public static string TransactionWithoutCPS { get { return "T"; } }
        public static string CNP_PrefCustParticipation { get { return "P"; } }
        public static string CNP_AddrVerifNotReqrd { get { return "R"; } }
        public static string CNP_3DSecureAttempt { get { return "S"; } }
        public static string IncrementalAuthorization { get { return "I"; } }
        public static string CNP_AccountFunding { get { return "F"; } }
        public static string CNP_3DSecure { get { return "U"; } }
        public static string CNP_Non3DSecure { get { return "W"; } }
        public static string NotCustomPaymentServiceTrans { get { return "N"; } }
    }


    /// <summary>
    /// Holds two code sets under one class, terminal kinds first and reading methods from Unknown
    /// on, so values such as "0", "1", "2" and "7" each appear under two names.
    /// </summary>
    public static class AdditionalPOSInfo
    {
        public static string Unspecified { get { return "0"; } }
        public static string LimitedAmtTerminal { get { return "1"; } }
        public static string UnattendedTerminalATM { get { return "2"; } }
        public static string UnattendedTerminalMannual { get { return "3"; } }
        public static string ElectronicCashReg { get { return "4"; } }
        public static string DialTerminal { get { return "7"; } }
        public static string Unknown { get { return "0"; } }
        public static string TerminalNotUsed { get { return "1"; } }
        public static string ReadMagneticStripe { get { return "2"; } } // Or Fallback
        public static string ReadICCard { get { return "5"; } }
        public static string ReadContactlessChip { get { return "6"; } }
        public static string ReadContactlessMagneticStripe { get { return "7"; } }
        public static string mPOSAcceptanceMobileDevice { get { return "9"; } }
    }
    /// <summary>
    /// Three-letter ISO 3166 alpha-3 codes; the numeric codes in the trailing comments are not what
    /// the properties return.
    /// </summary>
    public static class CountryCodes
    {
        public static string PuertoRico { get { return "PRI"; } } // ISO 3166: 660
        public static string Canada { get { return "CAN"; } } // ISO 3166: 124
        public static string UnitedStates { get { return "USA"; } } // ISO 3166: 840
        public static string Mexico { get { return "MEX"; } }
        public static string India { get { return "IND"; } }
    }
    /// <summary>
    /// Numeric ISO 4217 codes kept as strings in private constants, so leading zeros survive:
    /// Australia's "036" would become 36 as an int.
    /// </summary>
    public static class CurrencyCode
    {
        private const string us = "840";
        private const string canada = "124";
        private const string mexico = "484";
        private const string australia = "036";
        public static string US { get { return us; } }
        public static string Canada { get { return canada; } }
        public static string Mexico { get { return mexico; } }
        public static string Australia { get { return australia; } }
    }
    /// <summary>
    /// Credit and debit share one code for retail and one for restaurant, so the code alone does
    /// not say which card kind applies; only e-commerce has a debit entry.
    /// </summary>
    public static class MerchantCategoryCode
    {
        public static string CreditRetail { get { return "5999"; } }
        public static string DebitRetail { get { return "5999"; } }
        public static string CreditRestaurant { get { return "5812"; } }
        public static string DebitRestaurant { get { return "5812"; } }
        public static string DebitECommerce { get { return "5968"; } }
    }
    public static class PINCapability
    {
        public static string Unknown { get { return "0"; } }
        public static string AcceptPIN { get { return "1"; } }
        public static string PINNotAllowed { get { return "2"; } }
        public static string PINpadDown { get { return "8"; } } // Or Fallback
        public static string PINVerified { get { return "9"; } }
    }
    /// <summary>
    /// Two-digit codes, so Normal is "00" and compares unequal to "0".
    /// </summary>
    public static class POSConditionCode
    {
        public static string Normal { get { return "00"; } }
        public static string CustomerNotPresent { get { return "01"; } }
        public static string CardholderSuspicious { get { return "03"; } }
        public static string RecurringTransaction { get { return "04"; } }
        public static string CustomerPresentCardNot { get { return "05"; } }
        public static string VoiceResponse { get { return "07"; } }
        public static string MailOrder { get { return "08"; } }
        public static string CustomerIDVerified { get { return "10"; } }
        public static string CardVerificationRequest { get { return "51"; } }
        public static string AddressVerification { get { return "52"; } }
        public static string Ecomerce { get { return "59"; } }
        public static string CardPresent { get { return "71"; } }
    }
    /// <summary>
    /// Two-digit entry mode codes; the two IC read codes differ only in whether CVV is marked
    /// reliable, "05" or "95".
    /// </summary>
    public static class POSEntryMode
    {
        public static string Unknown { get { return "00"; } }
        public static string ManualEntry { get { return "01"; } }
        public static string OCRCodeRead { get { return "04"; } } // Over the counter Code Read
        public static string ICReadCVVReliable { get { return "05"; } }
        public static string Contactless { get { return "07"; } }
        public static string MobileDevice { get { return "82"; } }
        public static string MagneticStripe { get { return "90"; } }
        public static string ContactlessMagneticStripe { get { return "91"; } }
        public static string ICReadCVVUnreliable { get { return "95"; } }
    }
    public static class TransactionType
    {
        public static string Sales { get { return "00"; } } // Default Debit and Credit both allowed
        public static string Withdrawal { get { return "01"; } } // Only Debit 
        public static string AdjustmentReturn { get { return "02"; } } // Only Debit 
        public static string CheckVerification { get { return "04"; } }
        public static string PurchaseWCashBack { get { return "09"; } }
        public static string ReturnRefund { get { return "20"; } }
        public static string Payment { get { return "21"; } }
        /// <summary>
        /// PaymentReversal and AdjustmentOfSale both return "22", so code that branches on the
        /// value cannot tell them apart.
        /// </summary>
        public static string PaymentReversal { get { return "22"; } }
        public static string AdjustmentOfSale { get { return "22"; } }
        public static string LoadPreCardAcc { get { return "28"; } }
        public static string AvailableFundInquiry { get { return "30"; } }
        public static string BalInquiryPreCards { get { return "31"; } }
        public static string CaptureOnly { get { return "45"; } }
        public static string BillPayment { get { return "50"; } }
        public static string ActivatePreCardAcc { get { return "72"; } }
        public static string DebitKeyExchange { get { return "90"; } }
    }
}
