/*
 * Pairs a detail record type with its confirmation message text, both plain strings.
 */
namespace MobileApp.DAL
{
    public partial class GlobalSalesAcknowledgement3
    {
        public int Gsaid { get; set; }
        public string DTL_REC_TYPE { get; set; }
        public string CONF_MESSAGE { get; set; }
    }
}
