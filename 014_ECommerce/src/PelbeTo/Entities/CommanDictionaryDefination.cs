namespace PelbeTo.Entities
{
    #region AccountType
    /// <summary>
    /// Defines the <see cref="AccountType" />.
    /// </summary>
    public class AccountType
    {
        /// <summary>
        /// Gets the DefaultAccountCrAndCheckOnly.
        /// </summary>
        public static string DefaultAccountCrAndCheckOnly
        {
            get { return "00"; }
        }
        /// <summary>
        /// Gets the SavingsAccount.
        /// </summary>
        public static string SavingsAccount
        {
            get { return "10"; }
        }
        /// <summary>
        /// Gets the CheckingAccount.
        /// </summary>
        public static string CheckingAccount
        {
            get { return "20"; }
        }
        /// <summary>
        /// Gets the DefaultAccountDebitOnly.
        /// </summary>
        public static string DefaultAccountDebitOnly
        {
            get { return "90"; }
        }
        /// <summary>
        /// Gets the CashBenefitsAccEBTOnly.
        /// </summary>
        public static string CashBenefitsAccEBTOnly
        {
            get { return "96"; }
        }
        /// <summary>
        /// Gets the FoodStampsAccEBTOnly.
        /// </summary>
        public static string FoodStampsAccEBTOnly
        {
            get { return "98"; }
        }
        /// <summary>
        /// Gets the ForcePostTransactionDrOnly.
        /// </summary>
        public static string ForcePostTransactionDrOnly
        {
            get { return "46"; }
        }
    }
    #endregion

    #region ACITable
    /// <summary>
    /// Defines the <see cref="ACITable" />.
    /// </summary>
    public static class ACITable
    {
        /// <summary>
        /// Gets the CardPresent.
        /// </summary>
        public static string CardPresent
        {
            get { return "A"; }
        }
        /// <summary>
        /// Gets the CardWMerchantNameLoc.
        /// </summary>
        public static string CardWMerchantNameLoc
        {
            get { return "E"; }
        }
        /// <summary>
        /// Gets the CardHolderActivatedSelfServiceTerminal.
        /// </summary>
        public static string CardHolderActivatedSelfServiceTerminal
        {
            get { return "C"; }
        }
        /// <summary>
        /// Gets the CardAbsent.
        /// </summary>
        public static string CardAbsent
        {
            get { return "V"; }
        }
        /// <summary>
        /// Gets the MagneticStripeReadError.
        /// </summary>
        public static string MagneticStripeReadError
        {
            get { return "K"; }
        }
        /// <summary>
        /// Gets the CardAbsentAVSNotReqrd.
        /// </summary>
        public static string CardAbsentAVSNotReqrd
        {
            get { return "R"; }
        }
        /// <summary>
        /// Gets the TransactionWithoutCPS.
        /// </summary>
        public static string TransactionWithoutCPS
        {
            get { return "T"; }
        }
        /// <summary>
        /// Gets the CNP_PrefCustParticipation.
        /// </summary>
        public static string CNP_PrefCustParticipation
        {
            get { return "P"; }
        }
        /// <summary>
        /// Gets the CNP_AddrVerifNotReqrd.
        /// </summary>
        public static string CNP_AddrVerifNotReqrd
        {
            get { return "R"; }
        }
        /// <summary>
        /// Gets the CNP_3DSecureAttempt.
        /// </summary>
        public static string CNP_3DSecureAttempt
        {
            get { return "S"; }
        }
        /// <summary>
        /// Gets the IncrementalAuthorization.
        /// </summary>
        public static string IncrementalAuthorization
        {
            get { return "I"; }
        }
        /// <summary>
        /// Gets the CNP_AccountFunding.
        /// </summary>
        public static string CNP_AccountFunding
        {
            get { return "F"; }
        }
        /// <summary>
        /// Gets the CNP_3DSecure.
        /// </summary>
        public static string CNP_3DSecure
        {
            get { return "U"; }
        }
        /// <summary>
        /// Gets the CNP_Non3DSecure.
        /// </summary>
        public static string CNP_Non3DSecure
        {
            get { return "W"; }
        }
        /// <summary>
        /// Gets the NotCustomPaymentServiceTrans.
        /// </summary>
        public static string NotCustomPaymentServiceTrans
        {
            get { return "N"; }
        }
    }
    #endregion

    #region AdditionalPOSInfo
    /// <summary>
    /// Defines the <see cref="AdditionalPOSInfo" />.
    /// </summary>
    public static class AdditionalPOSInfo
    {
        /// <summary>
        /// Gets the Unspecified.
        /// </summary>
        public static string Unspecified
        {
            get { return "0"; }
        }
        /// <summary>
        /// Gets the LimitedAmtTerminal.
        /// </summary>
        public static string LimitedAmtTerminal
        {
            get { return "1"; }
        }
        /// <summary>
        /// Gets the UnattendedTerminalATM.
        /// </summary>
        public static string UnattendedTerminalATM
        {
            get { return "2"; }
        }
        /// <summary>
        /// Gets the UnattendedTerminalMannual.
        /// </summary>
        public static string UnattendedTerminalMannual
        {
            get { return "3"; }
        }
        /// <summary>
        /// Gets the ElectronicCashReg.
        /// </summary>
        public static string ElectronicCashReg
        {
            get { return "4"; }
        }
        /// <summary>
        /// Gets the DialTerminal.
        /// </summary>
        public static string DialTerminal
        {
            get { return "7"; }
        }
        /// <summary>
        /// Gets the Unknown.
        /// </summary>
        public static string Unknown
        {
            get { return "0"; }
        }
        /// <summary>
        /// Gets the TerminalNotUsed.
        /// </summary>
        public static string TerminalNotUsed
        {
            get { return "1"; }
        }
        /// <summary>
        /// Gets the ReadMagneticStripe.
        /// </summary>
        public static string ReadMagneticStripe
        {
            get { return "2"; }
        }
        /// <summary>
        /// Gets the ReadICCard.
        /// </summary>
        public static string ReadICCard
        {
            get { return "5"; }
        }
        /// <summary>
        /// Gets the ReadContactlessChip.
        /// </summary>
        public static string ReadContactlessChip
        {
            get { return "6"; }
        }
        /// <summary>
        /// Gets the ReadContactlessMagneticStripe.
        /// </summary>
        public static string ReadContactlessMagneticStripe
        {
            get { return "7"; }
        }
        /// <summary>
        /// Gets the mPOSAcceptanceMobileDevice.
        /// </summary>
        public static string mPOSAcceptanceMobileDevice
        {
            get { return "9"; }
        }
    }
    #endregion

    #region CountryCodes
    /// <summary>
    /// Defines the <see cref="CountryCodes" />.
    /// </summary>
    public static class CountryCodes
    {
        /// <summary>
        /// Gets the PuertoRico.
        /// </summary>
        public static string PuertoRico
        {
            get { return "PRI"; }
        }
        /// <summary>
        /// Gets the Canada.
        /// </summary>
        public static string Canada
        {
            get { return "CAN"; }
        }
        /// <summary>
        /// Gets the UnitedStates.
        /// </summary>
        public static string UnitedStates
        {
            get { return "USA"; }
        }
        /// <summary>
        /// Gets the Mexico.
        /// </summary>
        public static string Mexico
        {
            get { return "MEX"; }
        }
        /// <summary>
        /// Gets the India.
        /// </summary>
        public static string India
        {
            get { return "IND"; }
        }
    }
    #endregion

    #region Currency
    /// <summary>
    /// Defines the <see cref="CurrencyCode" />.
    /// </summary>
    public static class CurrencyCode
    {
        private const string us = "840";
        private const string canada = "124";
        private const string mexico = "484";

        private const string australia = "036";

        public static string US
        {
            get { return us; }
        }

        public static string Canada
        {
            get { return canada; }
        }

        public static string Mexico
        {
            get { return mexico; }
        }

        public static string Australia
        {
            get { return australia; }
        }
    }
    #endregion

    #region MerchantCategoryCode
    /// <summary>
    /// Credit and debit return the same code for retail ("5999") and for restaurant ("5812").
    /// Keeping both names lets the two differ later without changing callers.
    /// </summary>
    public static class MerchantCategoryCode
    {
        public static string CreditRetail
        {
            get { return "5999"; }
        }
        public static string DebitRetail
        {
            get { return "5999"; }
        }
        public static string CreditRestaurant
        {
            get { return "5812"; }
        }
        public static string DebitRestaurant
        {
            get { return "5812"; }
        }

        public static string DebitECommerce
        {
            get { return "5968"; }
        }
    }
    #endregion

    #region PINCapability
    /// <summary>
    /// Defines the <see cref="PINCapability" />.
    /// </summary>
    public static class PINCapability
    {
        /// <summary>
        /// Gets the Unknown.
        /// </summary>
        public static string Unknown
        {
            get
            {
                return "0";
            }
        }
        /// <summary>
        /// Gets the AcceptPIN.
        /// </summary>
        public static string AcceptPIN
        {
            get
            {
                return "1";
            }
        }
        /// <summary>
        /// Gets the PINNotAllowed.
        /// </summary>
        public static string PINNotAllowed
        {
            get
            {
                return "2";
            }
        }
        /// <summary>
        /// Gets the PINpadDown.
        /// </summary>
        public static string PINpadDown
        {
            get
            {
                return "8";
            }
        }
        /// <summary>
        /// Gets the PINVerified.
        /// </summary>
        public static string PINVerified
        {
            get
            {
                return "9";
            }
        }
    }
    #endregion

    #region POSConditionCode
    /// <summary>
    /// Defines the <see cref="POSConditionCode" />.
    /// </summary>
    public static class POSConditionCode
    {
        /// <summary>
        /// Gets the Normal.
        /// </summary>
        public static string Normal
        {
            get
            {
                return "00";
            }
        }
        /// <summary>
        /// Gets the CustomerNotPresent.
        /// </summary>
        public static string CustomerNotPresent
        {
            get
            {
                return "01";
            }
        }
        /// <summary>
        /// Gets the CardholderSuspicious.
        /// </summary>
        public static string CardholderSuspicious
        {
            get
            {
                return "03";
            }
        }
        /// <summary>
        /// Gets the RecurringTransaction.
        /// </summary>
        public static string RecurringTransaction
        {
            get
            {
                return "04";
            }
        }
        /// <summary>
        /// Gets the CustomerPresentCardNot.
        /// </summary>
        public static string CustomerPresentCardNot
        {
            get
            {
                return "05";
            }
        }
        /// <summary>
        /// Gets the VoiceResponse.
        /// </summary>
        public static string VoiceResponse
        {
            get
            {
                return "07";
            }
        }
        /// <summary>
        /// Gets the MailOrder.
        /// </summary>
        public static string MailOrder
        {
            get
            {
                return "08";
            }
        }
        /// <summary>
        /// Gets the CustomerIDVerified.
        /// </summary>
        public static string CustomerIDVerified
        {
            get
            {
                return "10";
            }
        }
        /// <summary>
        /// Gets the CardVerificationRequest.
        /// </summary>
        public static string CardVerificationRequest
        {
            get
            {
                return "51";
            }
        }
        /// <summary>
        /// Gets the AddressVerification.
        /// </summary>
        public static string AddressVerification
        {
            get
            {
                return "52";
            }
        }
        /// <summary>
        /// Gets the Ecomerce.
        /// </summary>
        public static string Ecomerce
        {
            get
            {
                return "59";
            }
        }
        /// <summary>
        /// Gets the CardPresent.
        /// </summary>
        public static string CardPresent
        {
            get
            {
                return "71";
            }
        }
    }
    #endregion

    #region POSEntryMode
    /// <summary>
    /// Defines the <see cref="POSEntryMode" />.
    /// </summary>
    public static class POSEntryMode
    {
        /// <summary>
        /// Gets the Unknown.
        /// </summary>
        public static string Unknown
        {
            get
            {
                return "00";
            }
        }
        /// <summary>
        /// Gets the ManualEntry.
        /// </summary>
        public static string ManualEntry
        {
            get
            {
                return "01";
            }
        }
        /// <summary>
        /// Gets the OCRCodeRead.
        /// </summary>
        public static string OCRCodeRead
        {
            get
            {
                return "04";
            }
        }
        /// <summary>
        /// Gets the ICReadCVVReliable.
        /// </summary>
        public static string ICReadCVVReliable
        {
            get
            {
                return "05";
            }
        }
        /// <summary>
        /// Gets the Contactless.
        /// </summary>
        public static string Contactless
        {
            get
            {
                return "07";
            }
        }
        /// <summary>
        /// Gets the MobileDevice.
        /// </summary>
        public static string MobileDevice
        {
            get
            {
                return "82";
            }
        }
        /// <summary>
        /// Gets the MagneticStripe.
        /// </summary>
        public static string MagneticStripe
        {
            get
            {
                return "90";
            }
        }
        /// <summary>
        /// Gets the ContactlessMagneticStripe.
        /// </summary>
        public static string ContactlessMagneticStripe
        {
            get
            {
                return "91";
            }
        }
        /// <summary>
        /// Gets the ICReadCVVUnreliable.
        /// </summary>
        public static string ICReadCVVUnreliable
        {
            get
            {
                return "95";
            }
        }
    }
    #endregion

    #region TransactionType
    /// <summary>
    /// Defines the <see cref="TransactionType" />.
    /// </summary>
    public static class TransactionType
    {
        /// <summary>
        /// Gets the Sales.
        /// </summary>
        public static string Sales
        {
            get { return "00"; }
        }
        /// <summary>
        /// Gets the Withdrawal.
        /// </summary>
        public static string Withdrawal
        {
            get { return "01"; }
        }
        /// <summary>
        /// Gets the AdjustmentReturn.
        /// </summary>
        public static string AdjustmentReturn
        {
            get { return "02"; }
        }
        /// <summary>
        /// Gets the CheckVerification.
        /// </summary>
        public static string CheckVerification
        {
            get { return "04"; }
        }
        /// <summary>
        /// Gets the PurchaseWCashBack.
        /// </summary>
        public static string PurchaseWCashBack
        {
            get { return "09"; }
        }
        /// <summary>
        /// Gets the ReturnRefund.
        /// </summary>
        public static string ReturnRefund
        {
            get { return "20"; }
        }
        /// <summary>
        /// Gets the Payment.
        /// </summary>
        public static string Payment
        {
            get { return "21"; }
        }
        /// <summary>
        /// Gets the PaymentReversal.
        /// </summary>
        public static string PaymentReversal
        {
            // PaymentReversal and AdjustmentOfSale both return "22", so the value alone cannot
            // tell them apart.
            get { return "22"; }
        }
        /// <summary>
        /// Gets the AdjustmentOfSale.
        /// </summary>
        public static string AdjustmentOfSale
        {
            get { return "22"; }
        }
        /// <summary>
        /// Gets the LoadPreCardAcc.
        /// </summary>
        public static string LoadPreCardAcc
        {
            get { return "28"; }
        }
        /// <summary>
        /// Gets the AvailableFundInquiry.
        /// </summary>
        public static string AvailableFundInquiry
        {
            get { return "30"; }
        }
        /// <summary>
        /// Gets the BalInquiryPreCards.
        /// </summary>
        public static string BalInquiryPreCards
        {
            get { return "31"; }
        }
        /// <summary>
        /// Gets the CaptureOnly.
        /// </summary>
        public static string CaptureOnly
        {
            get { return "45"; }
        }
        /// <summary>
        /// Gets the BillPayment.
        /// </summary>
        public static string BillPayment
        {
            get { return "50"; }
        }
        /// <summary>
        /// Gets the ActivatePreCardAcc.
        /// </summary>
        public static string ActivatePreCardAcc
        {
            get { return "72"; }
        }
        /// <summary>
        /// Gets the DebitKeyExchange.
        /// </summary>
        public static string DebitKeyExchange
        {
            get { return "90"; }
        }
    }
    #endregion
}
