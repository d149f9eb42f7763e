using System.Linq;

namespace ACHTrnGateway.Entity
{
    /// <summary>
    /// Terminal flags for the gateway. Creator takes its choice from
    /// TerminalInfoResponse.TERMINAL_SETTINGS, not from this class.
    /// </summary>
    public class TerminalInfo
    {
        /// <summary>
        /// This property will have the TerminalId value.
        /// </summary>
        public string TERMINAL_ID { get; set; }
        /// <summary>
        /// This property will have SecCode value.
        /// It will have 3-character alphabetic code that represents the original ACH file format standard entry class code
        /// </summary>
        public string SEC_CODE { get; set; }
        /// <summary>
        /// this bollean flag will dictate to gateway if driving license is manadatory from transaction
        /// </summary>
        public bool IsDLRequired { get; set; }
        /// <summary>
        /// this bollean flag will dictate to gateway if check verification is allowed from transaction
        /// </summary>
        public bool IsCheckVerification { get; set; }
        /// <summary>
        /// this bollean flag will dictate to gateway if identity verification is allowed from transaction
        /// </summary>
        public bool IsIdentityVerification { get; set; }
    }
}
