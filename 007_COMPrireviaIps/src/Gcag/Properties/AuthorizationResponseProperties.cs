using System.Collections.Generic;
using System.Text;
using COM.com.prirevia.ips.gcag.properties;

namespace Com.Prirevia.Ips.Gcag.Properties
{
    /// <summary>
    /// Response counterpart of the request properties. Most codes here are plain strings, not the
    /// enum types used in the request, so values arrive as they were received.
    /// </summary>
    public class AuthorizationResponseProperties
    {
        /// <summary>
        /// Creates the nested objects the response fields need. OriginalDataElements is not created
        /// here and stays null until it is assigned.
        /// </summary>
        public AuthorizationResponseProperties()
        {
            this.VerificationInformation = new VerificationInformation();
            this.CardAcceptorNameLocation = new CardAcceptorNameLocation();
            this.AdditionalDataNational = new AdditionalData_National();
            
            this.IccRelatedData = new IntegratedCircuitCardSystemRelatedDataResponse();
            this.KeyManagementData = new ResponseKeyManagementData();
        }
        /// <summary>To Set and Get the MessageTypeIdentifier of Authorization Response</summary>
        string _messageTypeIdentifier;


        #region keyvalidationfields
        /// <summary>
        /// Created once and exposed with no setter. Callers add to and clear this same list, and it
        /// cannot be swapped for another list or set to null.
        /// </summary>
        private List<string> _validationErrors = new List<string>();
        public List<string> ValidationErrors {
            get { return _validationErrors; }
        } 
        #endregion


        public string MessageTypeIdentifier
        {
            set
            {
                _messageTypeIdentifier = value;
            }
            get
            {
                return _messageTypeIdentifier;
            }
        }

        /// <summary>To Set and Get the PrimaryAccountNumberExtended of Authorization Response</summary>
        string _primaryaccountnumberextended;

        /// <summary>
        /// Separate from PrimaryAccountNumber. The two are not kept in step.
        /// </summary>
        public string PrimaryAccountNumberExtended
        {

            set
            {
                _primaryaccountnumberextended = value;
            }
            get
            {
                return _primaryaccountnumberextended;
            }
        }

        /// <summary>To Set and Get the PrimaryAccountNumber of Authorization Response</summary>
        private StringBuilder _priaccNbr = new StringBuilder();

        /// <summary>
        /// Starts as an empty builder, as in the request. Changes made through the getter are
        /// applied to this response's value directly.
        /// </summary>
        public StringBuilder PrimaryAccountNumber
        {

            set
            {
                _priaccNbr = value;
            }
            get
            {
                return _priaccNbr;
            }
        }

        /// <summary>To Set and Get the ProcessingCode of Authorization Response</summary>
        string _procCode;

        public string ProcessingCode
        {

            set
            {
                _procCode = value;
            }
            get
            {
                return _procCode;
            }
        }

      
        /// <summary>To Set and Get the AmountTransaction of Authorization Response</summary>
        string _tranAmt;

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


        /// <summary>To Set and Get the TransmissionDateAndTime of Authorization Response</summary>
        string _transDateTime;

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

        /// <summary>To Set and Get the SystemTraceAuditNumber of Authorization Response</summary>
        string _sysTraceAudNbr;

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

        /// <summary>To Set and Get the LocalTransactionDateAndTime of Authorization Response</summary>
        string _localTranDateTime;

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

   
        /// <summary>To Set and Get the SettlementDate of Authorization Response</summary>
        string _settleDate;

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

    
        /// <summary>To Set and Get the FunctionCode of Authorization Response</summary>
        string _funcCd;

        /// <summary>
        /// Held as text here, while the request uses the FunctionCodes enum. Comparing the two
        /// needs a conversion.
        /// </summary>
        public string FunctionCode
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

        /// <summary>To Set and Get the MessageReasonCode of Authorization Response</summary>
        string _msgReasonCd;

        public string MessageReasonCode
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

     /// <summary>To Set and Get the AmountOriginal of Authorization Response</summary>
        string _orignalAmount;
        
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

       
        /// <summary>To Set and Get the Track2Data of Authorization Response</summary>
        string _track2data;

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

 

        /// <summary>To Set and Get the AcquirerrefData of Authorization Response</summary>
        string _aqurefData;

        public string TransactionId
        {

            set
            {
                _aqurefData = value;
            }
            get
            {
                return _aqurefData;
            }
        }

        /// <summary>To Set and Get the AcquiringInstitutionIdentificationCode of Authorization Response</summary>
        string _aqurinstIdentCd;

        public string AcquiringInstitutionIdCode
        {

            set
            {
                _aqurinstIdentCd = value;
            }
            get
            {
                return _aqurinstIdentCd;
            }
        }

        /// <summary>To Set and Get the ForwardingInstitutionIdentificationCode of Authorization Response</summary>
        string _forwinstIdentCd;

        public string ForwardingInstitutionIdCode
        {

            set
            {
                _forwinstIdentCd = value;
            }
            get
            {
                return _forwinstIdentCd;
            }
        }

        /// <summary>To Set and Get the RetrievalReferenceNumber of Authorization Response</summary>
        string _retRefNbr;

        public string RetrievalReferenceNumber
        {

            set
            {
                _retRefNbr = value;
            }
            get
            {
                return _retRefNbr;
            }
        }

        

        /// <summary>To Set and Get the ApprovalCode of Authorization Response</summary>
        string _transAprvCd;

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

     
        /// <summary>To Set and Get the ActionCode of Authorization Response</summary>
        string _actionCode;

        /// <summary>
        /// Held as received. No range or format check is made here.
        /// </summary>
        public string ActionCode
        {

            set
            {
                _actionCode = value;
            }
            get
            {
                return _actionCode;
            }
        }

   
        /// <summary>To Set and Get the  CardAcceptorterminalId of Authorization Response</summary>
        string _cardAccpTerminIdenti;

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

        /// <summary>To Set and Get the  CardAcceptor IdentificationCode of Authorization Response</summary>
        string _cardAccpterIdentiCd;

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

        /// <summary>To Set and Get the  CardAcceptorNameLocation of Authorization Response</summary>
        CardAcceptorNameLocation _cardAccpterNameLoc;

        public CardAcceptorNameLocation CardAcceptorNameLocation
        {

            set
            {
                _cardAccpterNameLoc = value;
            }
            get
            {
                return _cardAccpterNameLoc;
            }
        }


     
        /// <summary>To Set and Get the  Additional Response Data of Authorization Response</summary>
        string _additionalresponseData;

        public string AdditionalResponseData
        {

            set
            {
                _additionalresponseData = value;
            }
            get
            {
                return _additionalresponseData;
            }
        }

      
        /// <summary>To Set and Get the  Track1Data of Authorization Response</summary>
        string _track1Data;

        public string Track1Data
        {

            set
            {
                _track1Data = value;
            }
            get
            {
                return _track1Data;
            }
        }

        /// <summary>To Set and Get the AdditionalDataNational of Authorization Response</summary>

        #region Membership Rewards
        AdditionalData_National _nationalAddData;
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

        /// <summary>
        /// Public field created along with the response. It can be replaced or set to null from
        /// outside.
        /// </summary>
        public ResponseNationalUseData NationalUseData = new ResponseNationalUseData();
        #endregion

        /// <summary>To Set and Get the AdditionalDataPrivate of Authorization Response</summary>
        string _privateAddData;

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

  
        /// <summary>To Set and Get the TransactionCurrencyCode of Authorization Response</summary>
        string _tranCurrCd;

        public string TransactionCurrencyCode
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

 
        /// <summary>To Set and Get the AdditionalAmount of Authorization Response</summary>
        string _amountAdditional;

        public string AdditionalAmount
        {

            set
            {
                _amountAdditional = value;
            }
            get
            {
                return _amountAdditional;
            }
        }

        /// <summary>To Set and Get the IntegratedCircuitCard SystemRelatedData of Authorization Response</summary>
        IntegratedCircuitCardSystemRelatedDataResponse _intecircardsysreldata;

        public IntegratedCircuitCardSystemRelatedDataResponse IccRelatedData
        {

            set
            {
                _intecircardsysreldata = value;
            }
            get
            {
                return _intecircardsysreldata;
            }
        }

     
        /// <summary>To Set and Get the  OriginalDataElement of Authorization Response</summary>
        OriginalDataElements _origDataEle;

        /// <summary>
        /// Null unless assigned, because the constructor does not create it. Callers must check it
        /// before reading sub-fields.
        /// </summary>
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

   
        /// <summary>To Set and Get the  NationalUseData1 of Authorization Response</summary>
        string _nationalUseData;

        /// <summary>
        /// Holds a plain string here, while the request uses a NationalUseData1 object under the
        /// same name.
        /// </summary>
        public string NationalUseData1
        {

            set
            {
                _nationalUseData = value;
            }
            get
            {
                return _nationalUseData;
            }
        }

  
        /// <summary>To Set and Get the  ValidationInformation of Authorization Response</summary>
        string _privateuseData1;

        public string ValidationInformation
        {

            set
            {
                _privateuseData1 = value;
            }
            get
            {
                return _privateuseData1;
            }
        }

  
        /// <summary>To Set and Get the  VerificationInformation of Authorization Response</summary>
        VerificationInformation _privateuseData2;

        public VerificationInformation VerificationInformation
        {

            set
            {
                _privateuseData2 = value;
            }
            get
            {
                return _privateuseData2;
            }
        }

       
        /// <summary>To Set and Get the Message Authentication Code of Authorization Response</summary>
        string _msgAuthCdField;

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


        ResponseKeyManagementData _ResponseKeyManagementData;

        /// <summary>
        /// Created in the constructor as a ResponseKeyManagementData, which is a different type
        /// from the request's KeyManagementData.
        /// </summary>
        public ResponseKeyManagementData KeyManagementData
        {

            set
            {
                _ResponseKeyManagementData = value;
            }
            get
            {
                return _ResponseKeyManagementData;
            }
        }

    }// end of class Authorization Response Message
}
