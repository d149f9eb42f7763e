using System;
using ElvibexCertification.Utility;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// Notes that a restaurant terminal has reached the service (its last contact), in the
        /// transaction log: terminal, SE number, user and device, with the UTC time.
        /// </summary>
        private void WriteTerminalHeartBeat(ElvibexRestaurant.Model.ElvibexRequest objRequestISOMessage)
        {
            try
            {
                ErrorLogging.LogInfo("Terminal heartbeat: TerminalId=" + objRequestISOMessage.CardAcceptorTerminalId
                    + " SENumber=" + objRequestISOMessage.SENumber + " UserId=" + objRequestISOMessage.Userid
                    + " Device=" + objRequestISOMessage.DeviceModel + " " + objRequestISOMessage.DeviceSerialNo
                    + " At=" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }
    }
}
