/*
 * Holds message data in plain, changeable string containers: one response class with explicit
 * backing fields, a customer-detail request class whose property names begin with an underscore,
 * and several small auto-property groups for name and location, national-use, point-of-service,
 * request national-use and security-control values. No type here parses, validates, formats or
 * converts anything. Each setter stores the given string and each getter returns it unchanged, so
 * null, empty or overlong values pass straight through. The types do not refer to one another, so
 * the code that fills, copies or reads them decides field lengths, order and which values are
 * required. None declares a constructor, so every property starts out null.
 */
namespace ElvibexCertification.Model
{
    /// <summary>
    /// Every property is a get and set pair over its own private field, so it behaves like an
    /// auto-property. Several pairs look alike but have separate storage: AmountTransaction and
    /// TransactionAmount, SystemTraceAuditNumber and MerchantSystemTraceAuditNumber, transAprvCd
    /// and ApprovalCode. Setting one of a pair leaves the other null or at its old value, so code
    /// that reads a response must use the same property that the filling code wrote.
    /// </summary>
    public class Elvibex_Response
    {
        /// <summary>
        /// _tranAmt backs AmountTransaction, not TransactionAmount, which has its own
        /// _TransactionAmount field further down. The short names _sysTraceAudNbr and _transAprvCd
        /// likewise back SystemTraceAuditNumber and transAprvCd, so renaming a field means updating
        /// exactly one property.
        /// </summary>
        private string _tranAmt;
        private string _sysTraceAudNbr;
        private string _transAprvCd;
        private string _ActionCode;
        private string _TransactionMessage;
        private string _MessageTypeID;
        private string _PrimaryAccountNumber;
        private string _ProcessingCode;
        private string _TransactionAmount;
        private string _MerchantSystemTraceAuditNumber;
        private string _DateAndTime;
        private string _SettlementDate;
        private string _DateTimeTransmission;
        private string _AmountOriginal;
        private string _AcquirerReferenceData;
        private string _Acquiringinstitutionidentificationcode;
        private string _PrimaryAccountNumberExtended;
        private string _RetrivalReferenceNumber;
        private string _ApprovalCode;
        private string _CardAcceptorTreminalIdentification;
        private string _CardAcceptorIdentificationCode;
        private string _AdditionalResponseData;
        private string _TransactionCurrencyCode;
        private string _AdditionalAmount;
        private string _NationalUseData1;
        private string _NationalUseData2;
        private string _PrivateUseData1;
        private string _PrivateUseData2;
        private string _MessageAuthentication;

        /// <summary>
        /// Amounts are kept as text, so no decimal places, padding or sign are applied. Assigning
        /// "000000001000" and reading it back returns exactly "000000001000", and comparing two
        /// amounts with == compares strings, not numbers, so "1000" and "01000" count as different.
        /// </summary>
        public string AmountTransaction
        {
            get
            {
                return _tranAmt;
            }
            set
            {
                _tranAmt = value;
            }
        }

        public string SystemTraceAuditNumber
        {
            get { return _sysTraceAudNbr; }

            set { _sysTraceAudNbr = value; }
        }

        /// <summary>
        /// This property starts with a lower-case letter and repeats its field's name without the
        /// underscore. Callers must use that exact spelling, since C# names are case-sensitive.
        /// </summary>
        public string transAprvCd
        {
            get
            {
                return _transAprvCd;
            }
            set
            {
                _transAprvCd = value;
            }
        }

        public string ActionCode
        {
            get
            {
                return _ActionCode;
            }
            set
            {
                _ActionCode = value;
            }
        }

        public string TransactionMessage
        {
            get
            {
                return _TransactionMessage;
            }
            set
            {
                _TransactionMessage = value;
            }
        }

        public string MessageTypeID
        {
            get
            {
                return _MessageTypeID;
            }
            set
            {
                _MessageTypeID = value;
            }
        }

        /// <summary>
        /// PrimaryAccountNumber and PrimaryAccountNumberExtended are unrelated strings. Neither is
        /// filled from the other, so a caller that needs both must set both.
        /// </summary>
        public string PrimaryAccountNumber
        {
            get
            {
                return _PrimaryAccountNumber;
            }
            set
            {
                _PrimaryAccountNumber = value;
            }
        }

        public string ProcessingCode
        {
            get
            {
                return _ProcessingCode;
            }
            set
            {
                _ProcessingCode = value;
            }
        }

        public string TransactionAmount
        {
            get
            {
                return _TransactionAmount;
            }
            set
            {
                _TransactionAmount = value;
            }
        }

        public string MerchantSystemTraceAuditNumber
        {
            get
            {
                return _MerchantSystemTraceAuditNumber;
            }
            set
            {
                _MerchantSystemTraceAuditNumber = value;
            }
        }

        /// <summary>
        /// Date and time values are strings as well, so no format, range or time zone is checked.
        /// Null and an empty string stay distinct, and any parsing happens wherever the value is
        /// read.
        /// </summary>
        public string DateAndTime
        {
            get
            {
                return _DateAndTime;
            }
            set
            {
                _DateAndTime = value;
            }
        }

        public string SettlementDate
        {
            get
            {
                return _SettlementDate;
            }
            set
            {
                _SettlementDate = value;
            }
        }

        public string DateTimeTransmission
        {
            get
            {
                return _DateTimeTransmission;
            }
            set
            {
                _DateTimeTransmission = value;
            }
        }

        public string AmountOriginal
        {
            get
            {
                return _AmountOriginal;
            }
            set
            {
                _AmountOriginal = value;
            }
        }

        public string AcquirerReferenceData
        {
            get
            {
                return _AcquirerReferenceData;
            }
            set
            {
                _AcquirerReferenceData = value;
            }
        }

        public string Acquiringinstitutionidentificationcode
        {
            get
            {
                return _Acquiringinstitutionidentificationcode;
            }
            set
            {
                _Acquiringinstitutionidentificationcode = value;
            }
        }

        public string PrimaryAccountNumberExtended
        {
            get
            {
                return _PrimaryAccountNumberExtended;
            }
            set
            {
                _PrimaryAccountNumberExtended = value;
            }
        }

        /// <summary>
        /// The property names here are spelled as they stand, including RetrivalReferenceNumber and
        /// CardAcceptorTreminalIdentification. Callers must match that spelling exactly.
        /// </summary>
        public string RetrivalReferenceNumber
        {
            get
            {
                return _RetrivalReferenceNumber;
            }
            set
            {
                _RetrivalReferenceNumber = value;
            }
        }

        public string ApprovalCode
        {
            get
            {
                return _ApprovalCode;
            }
            set
            {
                _ApprovalCode = value;
            }
        }

        public string CardAcceptorTreminalIdentification
        {
            get
            {
                return _CardAcceptorTreminalIdentification;
            }
            set
            {
                _CardAcceptorTreminalIdentification = value;
            }
        }

        public string CardAcceptorIdentificationCode
        {
            get
            {
                return _CardAcceptorIdentificationCode;
            }
            set
            {
                _CardAcceptorIdentificationCode = value;
            }
        }

        public string AdditionalResponseData
        {
            get
            {
                return _AdditionalResponseData;
            }
            set
            {
                _AdditionalResponseData = value;
            }
        }

        public string TransactionCurrencyCode
        {
            get
            {
                return _TransactionCurrencyCode;
            }
            set
            {
                _TransactionCurrencyCode = value;
            }
        }

        public string AdditionalAmount
        {
            get
            {
                return _AdditionalAmount;
            }
            set
            {
                _AdditionalAmount = value;
            }
        }

        /// <summary>
        /// The string property NationalUseData1 has the same name as the class NationalUseData1 in
        /// this namespace. Inside Elvibex_Response the name refers to this string, so the class would
        /// need qualifying if it were used here.
        /// </summary>
        public string NationalUseData1
        {
            get
            {
                return _NationalUseData1;
            }
            set
            {
                _NationalUseData1 = value;
            }
        }

        /// <summary>
        /// The national-use and private-use properties are single strings. Nothing here splits them
        /// into subfields, even though NationalUseData1 and RequestNationalUseData below hold such
        /// parts as separate properties of their own types.
        /// </summary>
        public string NationalUseData2
        {
            get
            {
                return _NationalUseData2;
            }
            set
            {
                _NationalUseData2 = value;
            }
        }

        public string PrivateUseData1
        {
            get
            {
                return _PrivateUseData1;
            }
            set
            {
                _PrivateUseData1 = value;
            }
        }

        public string PrivateUseData2
        {
            get
            {
                return _PrivateUseData2;
            }
            set
            {
                _PrivateUseData2 = value;
            }
        }

        /// <summary>
        /// The value is stored exactly as given. This class neither computes nor checks it against
        /// the other properties.
        /// </summary>
        public string MessageAuthentication
        {
            get
            {
                return _MessageAuthentication;
            }
            set
            {
                _MessageAuthentication = value;
            }
        }

    }

    /// <summary>
    /// Name and location parts are kept as separate strings. Nothing joins them into one line or
    /// limits their lengths, so any combined or fixed-width value has to be built from these parts
    /// by the caller.
    /// </summary>
    public class CardAcceptorNameLocation
    {
        public string City { get; set; }

        public string CountryCode { get; set; }

        public string Name { get; set; }

        public string OilCompanyStationLocationCode { get; set; }

        public string PostalCode { get; set; }

        public string Region { get; set; }

        public string Street { get; set; }
    }

    /// <summary>
    /// Property names start with an underscore and end in IV, while each backing field adds var to
    /// that name. The exceptions are customer_email, backed by _customerEmail, and
    /// _shipToCountryCodeIV, backed by _shipToCountryCode. When renaming, keep each getter and its
    /// setter on the same field so values still round-trip.
    /// </summary>
    public class CustomerInfoRequest
    {
        private string _customerEmail;
        private string _serviceIdentifierIVvar;
        private string _requestTypeIdentifierIVvar;
        private string _cardMemberBillingPostalCodeIVvar;
        private string _cardMemberBillingAddressIVvar;
        private string _cardMemberFirstNameIVvar;
        private string _cardMemberLastNameIVvar;
        private string _cardMemberPhoneNumberIVvar;
        private string _shipToFirstNameIVvar;
        private string _shipToLastNameIVvar;
        private string _shipToPostalCodeIVvar;
        private string _shipToPostalAddressIVvar;
        private string _shipToPhoneNumberIVvar;
        private string _shipToCountryCode;

        public string customer_email
        {
            get
            {
                return _customerEmail;
            }
            set
            {
                _customerEmail = value;
            }
        }

        public string _serviceIdentifierIV
        {
            get
            {
                return _serviceIdentifierIVvar;
            }
            set
            {
                _serviceIdentifierIVvar = value;
            }
        }

        public string _requestTypeIdentifierIV
        {
            get
            {
                return _requestTypeIdentifierIVvar;
            }
            set
            {
                _requestTypeIdentifierIVvar = value;
            }
        }

        /// <summary>
        /// Billing values for the card member and ship-to values are separate fields. Setting the
        /// billing postal code or address never fills the matching ship-to property, so a request
        /// with equal addresses needs both sets assigned.
        /// </summary>
        public string _cardMemberBillingPostalCodeIV
        {
            get
            {
                return _cardMemberBillingPostalCodeIVvar;
            }
            set
            {
                _cardMemberBillingPostalCodeIVvar = value;
            }
        }

        public string _cardMemberBillingAddressIV
        {
            get
            {
                return _cardMemberBillingAddressIVvar;
            }
            set
            {
                _cardMemberBillingAddressIVvar = value;
            }
        }

        public string _cardMemberFirstNameIV
        {
            get
            {
                return _cardMemberFirstNameIVvar;
            }
            set
            {
                _cardMemberFirstNameIVvar = value;
            }
        }

        public string _cardMemberLastNameIV
        {
            get
            {
                return _cardMemberLastNameIVvar;
            }
            set
            {
                _cardMemberLastNameIVvar = value;
            }
        }

        public string _cardMemberPhoneNumberIV
        {
            get
            {
                return _cardMemberPhoneNumberIVvar;
            }
            set
            {
                _cardMemberPhoneNumberIVvar = value;
            }
        }


        public string _shipToFirstNameIV
        {
            get
            {
                return _shipToFirstNameIVvar;
            }
            set
            {
                _shipToFirstNameIVvar = value;
            }
        }

        public string _shipToLastNameIV
        {
            get
            {
                return _shipToLastNameIVvar;
            }
            set
            {
                _shipToLastNameIVvar = value;
            }
        }

        public string _shipToPostalCodeIV
        {
            get
            {
                return _shipToPostalCodeIVvar;
            }
            set
            {
                _shipToPostalCodeIVvar = value;
            }
        }

        public string _shipToPostalAddressIV
        {
            get
            {
                return _shipToPostalAddressIVvar;
            }
            set
            {
                _shipToPostalAddressIVvar = value;
            }
        }


        public string _shipToPhoneNumberIV
        {
            get
            {
                return _shipToPhoneNumberIVvar;
            }
            set
            {
                _shipToPhoneNumberIVvar = value;
            }
        }

        public string _shipToCountryCodeIV
        {
            get
            {
                return _shipToCountryCode;
            }
            set
            {
                _shipToCountryCode = value;
            }
        }
    }

    /// <summary>
    /// Declares no members, so an instance carries no data and can only be told apart by its type.
    /// </summary>
    public class InformationVerificationForm
    {
    }

    /// <summary>
    /// Its eleven properties match PointofServiceCode below name for name, yet the two are
    /// unrelated types. An instance of one cannot be assigned to a variable of the other, so values
    /// must be copied property by property.
    /// </summary>
    public class NationalUseData1
    {
        public string BitmapIdentifier { get; set; }

        public string LastFourDigitPanReturnIndicator { get; set; }

        public string PrimaryId { get; set; }

        public string SecondaryId { get; set; }

        public string SellerEmailAddress { get; set; }

        public string SellerId { get; set; }

        public string SellerTelephone { get; set; }

        public string SubField1 { get; set; }

        public string TokenRequestorId { get; set; }

        /// <summary>
        /// Vli is a plain settable string. Nothing here recomputes it when BitmapIdentifier, the
        /// seller values or any other property changes, so it keeps whatever value was last
        /// assigned.
        /// </summary>
        public string Vli { get; set; }

        public string VliSellerEmail { get; set; }
    }

    /// <summary>
    /// Changing a PointofServiceCode instance never affects a NationalUseData1 instance, even when
    /// both were filled with the same values.
    /// </summary>
    public class PointofServiceCode
    {
        public string BitmapIdentifier { get; set; }

        public string LastFourDigitPanReturnIndicator { get; set; }

        public string PrimaryId { get; set; }

        public string SecondaryId { get; set; }

        public string SellerEmailAddress { get; set; }

        public string SellerId { get; set; }

        public string SellerTelephone { get; set; }

        public string SubField1 { get; set; }

        public string TokenRequestorId { get; set; }

        public string Vli { get; set; }

        public string VliSellerEmail { get; set; }
    }

    /// <summary>
    /// Properties come in name-matched pairs, such as TokenDataBlockA with TokenDataBlockAID and
    /// SafekeyTransactionIdValue with SafekeyTransactionId. Nothing links the two members of a
    /// pair, so setting one leaves the other null until it is assigned too.
    /// </summary>
    public class RequestNationalUseData
    {
        public string ElvibexVerificationValue { get; set; }

        public string ElvibexVerificationValueId { get; set; }

        public string ElectronicCommerceIndicator { get; set; }

        public string PrimaryId { get; set; }

        public string SafekeyTransactionId { get; set; }

        public string SafekeyTransactionIdValue { get; set; }

        public string SecondaryId { get; set; }

        public string TokenDataBlockA { get; set; }

        public string TokenDataBlockAID { get; set; }

        public string TokenDataBlockB { get; set; }

        public string TokenDataBlockBID { get; set; }

        /// <summary>
        /// As in the other classes, Vli is set independently and is not derived from the lengths of
        /// the token or verification values.
        /// </summary>
        public string Vli { get; set; }

    }

    /// <summary>
    /// KeySerialNumber has its own VLI_KSN beside the general VLI. None of these three is computed
    /// from another, so each must be assigned separately, and changing the key serial number leaves
    /// both VLI values as they were.
    /// </summary>
    public class SecurityRelatedControlInformation
    {
        public string KeySerialNumber { get; set; }

        public string PrimaryId { get; set; }

        public string SecondaryId { get; set; }

        /// <summary>
        /// Spelled VLI in capitals here but Vli in the other classes. Because C# names are
        /// case-sensitive, code written against one spelling will not compile against a class that
        /// uses the other.
        /// </summary>
        public string VLI { get; set; }

        public string VLI_KSN { get; set; }
    }
}
