/*
 * Describes the point of service where authorization takes place as twelve enum-typed capability
 * and condition codes plus a free-form POS data string. Each enum field starts at its type's Error
 * member, so a code that was never assigned reads back as Error rather than as a real value. The
 * properties are plain pass-throughs with no validation. Nothing in this class derives PosData
 * from the twelve codes, or the codes from PosData, so the caller must keep the two views
 * consistent.
 */
using System;
using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace Com.Prirevia.Ips.Gcag.Properties
{
	/// <summary>
    /// The point of service condition code(F22) defines the point of service where 
    /// authorization takes place. This helps the acquirer in the data collection process.
    /// This element is divided into 12 sub-elements.
    /// </summary>
    public class PointOfServiceCode
    {
        /// <summary>
        /// Every code below uses Error as its starting value, so a caller can compare a property
        /// with its Error member to tell whether it was ever set.
        /// </summary>
        private CardDataInputCapability _cardDataInputCapability = CardDataInputCapability.Error;
        private CardholderAuthenticationCapability _cardholderAuthenticationCapabilityCode = CardholderAuthenticationCapability.Error;
        private CardCaptureCapability _cardCaptureCapability = CardCaptureCapability.Error;
        private OperatingEnvironment _operatingEnvironmentCode = OperatingEnvironment.Error;
        private CardholderPresent _cardholderPresent = CardholderPresent.Error;
        private CardPresent _cardPresent = CardPresent.Error;
        private CardDataInputMode _cardDataInputMode = CardDataInputMode.Error;
        private CardmemberAuthenticationMethod _codeCardmemberAuthentication =CardmemberAuthenticationMethod.Error;
        private CardmemberAuthenticationEntity _cardmemberAuthenticationEntity = CardmemberAuthenticationEntity.Error;
        private CardDataOutputCapability _cardDataOutputCapability = CardDataOutputCapability.Error;
        private Terminal_Output_Capability _codeTerminalOutputCapability = Terminal_Output_Capability.Error;
        private PINCaptureCapability _codePinCaptureCapability = PINCaptureCapability.Error;
        /// <summary>
        /// Starts as an empty string, so PosData reads back empty, not null, until something else
        /// is assigned; assigning null is still accepted.
        /// </summary>
        private string _POSData = string.Empty;
        #region Pos
        public string PosData
        {
            get { return _POSData; }
            set { _POSData = value; }
        }
        #endregion
        #region Card Data Input
        public CardDataInputCapability CardDataInput
        {
            get { return _cardDataInputCapability; }
            set { _cardDataInputCapability = value; }
        }
        #endregion
        #region Card Authentication
        /// <summary>
        /// The property name is shorter than its type; it gets and sets the cardholder
        /// authentication capability code.
        /// </summary>
        public CardholderAuthenticationCapability CardAuthentication
        {
            get { return _cardholderAuthenticationCapabilityCode; }
            set { _cardholderAuthenticationCapabilityCode = value; }
        }
        #endregion
        #region Card Capture
        public CardCaptureCapability CardCapture
        {
            get { return _cardCaptureCapability; }
            set { _cardCaptureCapability = value; }
        }
        #endregion
        #region Operarating Environment
        /// <summary>
        /// The property has the same name as its enum type; C# resolves the identifier by context,
        /// so both the type and the member stay usable here and in the properties that follow.
        /// </summary>
        public OperatingEnvironment OperatingEnvironment
        {
            get { return _operatingEnvironmentCode; }
            set { _operatingEnvironmentCode = value; }
        }
        #endregion
        #region Cardholder Present
        public CardholderPresent CardholderPresent
        {
            get { return _cardholderPresent; }
            set { _cardholderPresent = value; }
        }
        #endregion
        #region Card Present
        public CardPresent CardPresent
        {
            get { return _cardPresent; }
            set { _cardPresent = value; }
        }
        #endregion
        #region Data Input Mode
        public CardDataInputMode CardDataInputMode
        {
            get { return _cardDataInputMode; }
            set { _cardDataInputMode = value; }
        }
        #endregion
        #region CardMember Identity Method
        /// <summary>
        /// CardMemberIdentityMethod and CardMemberIdentityEntity expose the cardmember
        /// authentication method and entity fields under different names, so search by field name
        /// when tracing where these codes are set.
        /// </summary>
        public CardmemberAuthenticationMethod CardMemberIdentityMethod
        {
            get { return _codeCardmemberAuthentication; }
            set { _codeCardmemberAuthentication = value; }
        }
        #endregion
        #region CardMember Identity Entity
        public CardmemberAuthenticationEntity CardMemberIdentityEntity
        {
            get { return _cardmemberAuthenticationEntity; }
            set { _cardmemberAuthenticationEntity = value; }
        }
        #endregion
        #region Card Data Output
        public CardDataOutputCapability CardDataOutput
        {
            get { return _cardDataOutputCapability; }
            set { _cardDataOutputCapability = value; }
        }
        #endregion
        #region Terminal Output
        /// <summary>
        /// Unlike the other eleven enum types, this type name uses underscores; the property hides
        /// that behind TerminalOutput.
        /// </summary>
        public Terminal_Output_Capability TerminalOutput
        {
            get { return _codeTerminalOutputCapability; }
            set { _codeTerminalOutputCapability = value; }
        }
        #endregion
        #region PIN Capture
        public PINCaptureCapability PinCapture
        {
            get { return _codePinCaptureCapability; }
            set { _codePinCaptureCapability = value; }
        }
        #endregion
    }
}
