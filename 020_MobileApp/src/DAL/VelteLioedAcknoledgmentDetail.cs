/*
 * Acknowledgement detail line whose VelteLioId is nullable, so a row can have no header value.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class VelteLioedAcknoledgmentDetail
    {
        public int GlobalSponId { get; set; }
        public Nullable<int> VelteLioId { get; set; }
        public string DTL_REC_TYPE { get; set; }
        public string CONF_MESSAGE { get; set; }
    }
}
