using static Com.Prirevia.Ips.Messageformatter.Constants;
using System;
using System.Text;

namespace Com.Prirevia.Ips.Gcag.Properties
{
    /// <summary>
    /// In this class All the Dataelements for the Authorization Request Message
    /// are Declared and getting Values
    /// </summary>
    public class AuthorizationRequestProperties
    {
        /// <summary>
        /// Enum-typed fields such as this one start at their enum's default (zero) value, not null,
        /// unless they are set.
        /// </summary>
        private MessageTypes _messagetypeidentifier;

        private ProcessingCodes _proccode;

        /// <summary>
        /// Starts as an empty builder, so reading PrimaryAccountNumber never gives null unless null
        /// is assigned. Text appended through the getter changes this object's value directly.
        /// </summary>
        private StringBuilder _priaccnbr = new StringBuilder();
        private string _tranAmt;

        private string _transDateTime;

        private string _sysTraceAudNbr;

        private string _localTranDateTime;

        private string _effDate;

        private string _expDate;

        private string _settleDate;

        private CountryCodes _acquInstiCntyCd;

        private PointOfServiceCode _pointOfSerDataCd;

        private FunctionCodes _funcCd;

        private messageReasonCode _msgReasonCd;

        private BusinessCode _cardAccBusCd;

        private string _apprCdeLength;

        

        private string _aqurefData;

        private string _aqurInstidentCd;

        private string _forwInstIdentCd;

        

        private string _track2data;

        
        private string _retrefNbr;

        private string _cardAccpTerminIdenti;

        private string _cardAccpterIdentiCd;

        private CardAcceptorNameLocation _cardAccpTernameLoc;

        private string _orignalAmount;

        private string _additionalResponseData;

        private string _track1data;

        private AdditionalData_National _nationalAddData;

        private string _privateAddData;

        /// <summary>
        /// Defaults to true. Callers must set it to false on purpose to change that behaviour.
        /// </summary>
        private bool _validateFlag = true;

        private CurrencyCodes _tranCurrCd;

        private string _persIdentNbrData;

        

        private string _securelContrInfo;

        private cardIndicator _cardIndicator;

        /// <summary>
        /// Public field created along with the object. Because it is a field, it can be replaced or
        /// set to null from outside without going through a property.
        /// </summary>
        public RequestNationalUseData NationalUseData = new RequestNationalUseData();

        private IntegratedCircuitCardSystemRelatedData _inteCirCardSysRelData;


        private OriginalDataElements _origDataEle;

        private NationalUseData1 _nationalUseData1;

        private string _nationalUseData2;

        private string _privateUseData1;

        private VerificationInformation _privateUseData2;


        private string _msgAuthCdField;

        private string _transAprvCd;

        private string _additionalDataNational;

        private string _iccRelatedData;


        KeyManagementData _KeyManagementData;

        SecurityRelatedControlInformation _SecurityRelatedControlInformation;


        /// <summary>
        /// Creates every nested data object up front so callers can set sub-fields, for example
        /// CardAcceptorNameLocation.City, without checking for null first. Setting one of these
        /// properties to null later brings that risk back.
        /// </summary>
        public AuthorizationRequestProperties()
        {
            
            PosDataCode = new PointOfServiceCode();
            OriginalDataElements = new OriginalDataElements();

            VerificationInformation = new VerificationInformation();
            CardAcceptorNameLocation = new CardAcceptorNameLocation();

            IccRelatedData = new IntegratedCircuitCardSystemRelatedData();
            AdditionalDataNational = new AdditionalData_National();
            NationalUseData1 = new NationalUseData1();
            KeyManagementData = new KeyManagementData();
            SecurityRelatedControlInformation = new SecurityRelatedControlInformation();
        }

        /// <summary>
        /// Holds the additional national data as a single string. It is separate from
        /// AdditionalDataNational, and nothing here keeps the two in step.
        /// </summary>
        public string AdditionalDataNationalStr
        {
            get { return _additionalDataNational; }
            set { _additionalDataNational = value; }
        }

        /// <summary>
        /// Holds the chip data as a single string. It is separate from the IccRelatedData object,
        /// and the two are not kept in step.
        /// </summary>
        public string IccRelatedDataStr
        {
            get { return _iccRelatedData; }
            set { _iccRelatedData = value; }
        }

        /// <summary>To get or set the ValidateFlag</summary>
        public bool ValidateFlag
        {
            set
            {
                _validateFlag = value;
            }
            get
            {
                return _validateFlag;
            }
        }

        /// <summary>To Set and Get the Card Identifier</summary>
        public cardIndicator CardIndicator
        {
            
            set
            {
                _cardIndicator = value;
            }
            get
            {
                return _cardIndicator;
            }
        }

        /// <summary>To Set and Get the Message Type Identifier of Authorization Request</summary>
        public MessageTypes MessageTypeIdentifier
        {
            set
            {
                _messagetypeidentifier = value;
            }
            get
            {
                return _messagetypeidentifier;
            }
        }

        /// <summary>To Set and Get the Primary Account Number of Authorization Request</summary>
        public StringBuilder PrimaryAccountNumber
        {
            // Replaces the builder instance. Any earlier reference to the old builder no longer
            // changes this request.
            set
            {
                _priaccnbr = value;
            }
            get
            {
                return _priaccnbr;
            }
        }

        /// <summary>To Set and Get the Processing Code of Authorization Request</summary>
        public ProcessingCodes ProcessingCode
        {
            set
            {
                _proccode = value;
            }
            get
            {
                return _proccode;
            }
        }

        /// <summary>To Set and Get the Transaction Amount of Authorization Request</summary>
        public string AmountTransaction
        {
            set
            {
                _tranAmt = value;
            }
            get
            {
                return _tranAmt;
            }
        }

        /// <summary>To Set and Get the Transmission Date and Time of Authorization Request</summary>
        public string TransmissionDateAndTime
        {
            set
            {
                _transDateTime = value;
            }
            get
            {
                return _transDateTime;
            }
        }

        /// <summary>To Set and Get the SystemTraceAuditNumber of Authorization Request</summary>
        public string SystemTraceAuditNumber
        {
            set
            {
                _sysTraceAudNbr = value;
            }
            get
            {
                return _sysTraceAudNbr;
            }
        }

        /// <summary>To Set and Get the LocalTransactionDateAndTime of Authorization Request</summary>
        public string LocalTransactionDateAndTime
        {
            set
            {
                _localTranDateTime = value;
            }
            get
            {
                return _localTranDateTime;
            }
        }

        /// <summary>To Set and Get the CardEffectiveDate of Authorization Request</summary>
        public string CardEffectiveDate
        {
            set
            {
                _effDate = value;
            }
            get
            {
                return _effDate;
            }
        }

        /// <summary>To Set and Get the CardExpirationDate of Authorization Request</summary>
        public string CardExpirationDate
        {
            set
            {
                _expDate = value;
            }
            get
            {
                return _expDate;
            }
        }

        /// <summary>To Set and Get the SettlementDate of Authorization Request</summary>
        public string CardSettlementDate
        {
            set
            {
                _settleDate = value;
            }
            get
            {
                return _settleDate;
            }
        }

        /// <summary>To Set and Get the MerchantLocationCountryCode of Authorization Request</summary>
        public CountryCodes MerchantLocationCountryCode
        {
            set
            {
                _acquInstiCntyCd = value;
            }
            get
            {
                return _acquInstiCntyCd;
            }
        }

        /// <summary>To Set and Get the PosDataCode of Authorization Request</summary>
        public PointOfServiceCode PosDataCode
        {
            set
            {
                _pointOfSerDataCd = value;
            }
            get
            {
                return _pointOfSerDataCd;
            }
        }

        /// <summary>To Set and Get the FunctionCode of Authorization Request</summary>
        public FunctionCodes FunctionCode
        {
            set
            {
                _funcCd = value;
            }
            get
            {
                return _funcCd;
            }
        }

        /// <summary>To Set and Get the MessageReasonCode of Authorization Request</summary>
        public messageReasonCode MessageReasonCode
        {
            set
            {
                _msgReasonCd = value;
            }
            get
            {
                return _msgReasonCd;
            }
        }

        /// <summary>To Set and Get the CardAcceptorBusinessCode of Authorization Request</summary>
        public BusinessCode CardAcceptorBusinessCode
        {
            set
            {
                _cardAccBusCd = value;
            }
            get
            {
                return _cardAccBusCd;
            }
        }

        /// <summary>To Set and Get the expected length of the Approval Code</summary>
        public string AprovalCodeLength
        {
            // Held as a string even though it is a length. Any number check falls to the user of
            // this value.
            set
            {
                _apprCdeLength = value;
            }
            get
            {
                return _apprCdeLength;
            }
        }

        /// <summary>To Set and Get the Amount,Original of Authorization Request</summary>
        public string AmountOriginal
        {
            set
            {
                _orignalAmount = value;
            }
            get
            {
                return _orignalAmount;
            }
        }
         
        /// <summary>To Set and Get the TransactionId of Authorization Request</summary>
        public string TransactionId
        {
            // Backed by a field named for acquirer reference data, but exposed as TransactionId.
            set
            {
                _aqurefData = value;
            }
            get
            {
                return _aqurefData;
            }
        }

        /// <summary>To Set and Get the AcquiringInstitutionIdentificationCode of Authorization Request</summary>
        public string AcquiringInstitutionIdCode
        {
            set
            {
                _aqurInstidentCd = value;
            }
            get
            {
                return _aqurInstidentCd;
            }
        }

        /// <summary>To Set and Get the ForwardingInstitutionIdentificationCode of Authorization Request</summary>
        public string ForwardingInstitutionIdCode
        {
            set
            {
                _forwInstIdentCd = value;
            }
            get
            {
                return _forwInstIdentCd;
            }
        }

        /// <summary>To Set and Get the Track2Data of Authorization Request</summary>
        public string Track2Data
        {
            set
            {
                _track2data = value;
            }
            get
            {
                return _track2data;
            }
        }

        /// <summary>To Set and Get the RetrievalReferenceNumber of Authorization Request</summary>
        public string RetrievalReferenceNumber
        {
            set
            {
                _retrefNbr = value;
            }
            get
            {
                return _retrefNbr;
            }
        }

        /// <summary>To Set and Get the ApprovalCode of Authorization Request</summary>
        public string ApprovalCode
        {
            set
            {
                _transAprvCd = value;
            }
            get
            {
                return _transAprvCd;
            }
        }


        /// <summary>To Set and Get the  CardAcceptorterminalId of Authorization Request</summary>
        public string CardAcceptorTerminalId
        {
            set
            {
                _cardAccpTerminIdenti = value;
            }
            get
            {
                return _cardAccpTerminIdenti;
            }
        }

        /// <summary>To Set and Get the  CardAcceptoridcode of Authorization Request</summary>
        public string CardAcceptorIdCode
        {
            set
            {
                _cardAccpterIdentiCd = value;
            }
            get
            {
                return _cardAccpterIdentiCd;
            }
        }

        /// <summary>To Set and Get the Card Acceptor name and location of Authorization Request</summary>
        public CardAcceptorNameLocation CardAcceptorNameLocation
        {
            set
            {
                _cardAccpTernameLoc = value;
            }
            get
            {
                return _cardAccpTernameLoc;
            }
        }

        /// <summary>To Set and Get the Shared Additional Response Data of Authorization Request</summary>
        /// <remarks>Additional Response Data</remarks>
        public string AdditionalResponseData
        {
            set
            {
                _additionalResponseData = value;
            }
            get
            {
                return _additionalResponseData;
            }
        }

        /// <summary>To Set and Get the Track1Data of Authorization Request</summary>
        public string Track1Data
        {
            set
            {
                _track1data = value;
            }
            get
            {
                return _track1data;
            }
        }

        /// <summary>To Set and Get the Additional Data_National of Authorization Request</summary>
        public AdditionalData_National AdditionalDataNational
        {
            set
            {
                _nationalAddData = value;
            }
            get
            {
                return _nationalAddData;
            }
        }

        /// <summary>To Set and Get the AdditionalDataPrivate of Authorization Request</summary>
        public string AdditionalDataPrivate
        {
            set
            {
                _privateAddData = value;
            }
            get
            {
                return _privateAddData;
            }
        }

        /// <summary>To Set and Get the TransactionCurrencyCode of Authorization Request</summary>
        public CurrencyCodes TransactionCurrencyCode
        {
            set
            {
                _tranCurrCd = value;
            }
            get
            {
                return _tranCurrCd;
            }
        }

        /// <summary>To Set and Get the PinData of Authorization Request</summary>
        public string PinData
        {
            // Stored as given. Nothing here clears or masks the value after use.
            set
            {
                _persIdentNbrData = value;
            }
            get
            {
                return _persIdentNbrData;
            }
        }

        /// <summary>To Set and Get the CardIdentifierCode of Authorization Request</summary>
        public string CardIdentifierCode
        {
            // Backed by a field named for security control information, but exposed as
            // CardIdentifierCode.
            set
            {
                _securelContrInfo = value;
            }
            get
            {
                return _securelContrInfo;
            }
        }



        /// <summary>To Set and Get the IccRelatedData of Authorization Request</summary>
        public IntegratedCircuitCardSystemRelatedData IccRelatedData
        {
            set
            {
                _inteCirCardSysRelData = value;
            }
            get
            {
                return _inteCirCardSysRelData;
            }
        }

        /// <summary>To Set and Get the OriginalDataElements of Authorization Request</summary>        
        public OriginalDataElements OriginalDataElements
        {
            set
            {
                _origDataEle = value;
            }
            get
            {
                return _origDataEle;
            }
        }

        /// <summary>To Set and Get the NatioanlUseData1 of Authorization Request</summary>        
        public NationalUseData1 NationalUseData1
        {
            set
            {
                _nationalUseData1 = value;
            }
            get
            {
                return _nationalUseData1;
            }
        }

        /// <summary>To Set and Get the NationalUseData2 of Authorization Request</summary>
        public String NationalUseData2
        {
            set
            {
                _nationalUseData2 = value;
            }
            get
            {
                return _nationalUseData2;
            }
        }


        /// <summary>To Set and Get the ValidationInformation of Authorization Request</summary>        
        public string ValidationInformation
        {
            // Backed by _privateUseData1. Despite the similar names, it is a plain string,
            // separate from VerificationInformation.
            set
            {
                _privateUseData1 = value;
            }
            get
            {
                return _privateUseData1;
            }
        }


        /// <summary>To Set and Get the VerificationInformation of Authorization Request</summary>        
        public VerificationInformation VerificationInformation
        {
            set
            {
                _privateUseData2 = value;
            }
            get
            {
                return _privateUseData2;
            }
        }

        /// <summary>To Set and Get the Message Authentication Code of Authorization Request</summary>
        public string MessageAuthenticationCode
        {
            set
            {
                _msgAuthCdField = value;
            }
            get
            {
                return _msgAuthCdField;
            }
        }

        /// <summary>
        /// Created in the constructor, so it is not null unless it is replaced.
        /// </summary>
        public KeyManagementData KeyManagementData
        {
            get { return _KeyManagementData; }
            set { _KeyManagementData = value; }
        }

        public SecurityRelatedControlInformation SecurityRelatedControlInformation
        {
            get { return _SecurityRelatedControlInformation; }
            set { _SecurityRelatedControlInformation = value; }
        }


    }// end of class Authorization Request Message
}
