/*
 * Gives this part of DLDetails its own SendMessageDetail instance.
 */
using TwilioMessageServices.BusinessLayer;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Built by the field initializer, so each DLDetails object gets one.
        /// </summary>
        SendMessageDetail _objSendMessageDetail = new SendMessageDetail();
    }
}
