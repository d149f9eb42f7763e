/*
 * Routes an outgoing SMS to MobisaSendSMS or to Twilio's REST API, based on the first four
 * characters of the destination, and returns a MessageResponse. Exceptions raised inside the try
 * are logged, and their message is placed in Status.
 */
using System;
using TwilioMessageServices.Model;
using TwilioMessageServices.Utility;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

namespace TwilioMessageServices
{
    public class TwilioSendSms
    {

        public MessageResponse SendTwilioMessage(MessageRequest messageRequest)
        {
            MobisaSendSMS msgProvder = new MobisaSendSMS();
            MessageResponse messageResponse = new MessageResponse();
            ErrorLogging.LogTrace("SendTwilioMessage");
            try
            {
                string twilioAccountSID = "YOUR_TWILIO_ACCOUNT_SID";
                string twilioAuthToken = "YOUR_TWILIO_AUTH_TOKEN";
                string twilioNumber = "00000";

                // TwilioClient is static, so this call resets the credentials for every Twilio
                // call in the process.
                TwilioClient.Init(twilioAccountSID, twilioAuthToken);

                // Substring throws when user is shorter than four characters, which lands in the
                // catch. For example, "17875551234" yields "1787", which contains "787" and takes
                // the first branch, while "+17875551234" yields "+178" and goes to Twilio.
                string strToNumber = messageRequest.user.Substring(0, 4);

                if (strToNumber.Contains("939") || strToNumber.Contains("787"))
                {

                    MessageMobissaRequest objmboissa = new MessageMobissaRequest();
                    PushResponse objRes = new PushResponse();
                    objmboissa.text = messageRequest.text;
                    objmboissa.user = messageRequest.user;
                    objRes = msgProvder.SendMobissaSMS(objmboissa);
                    // Status and Result are filled only when status is 0; for any other status,
                    // messageResponse is returned without them.
                    if (objRes.status == 0)
                    {
                        messageResponse.Status = Convert.ToString(objRes.status);
                        messageResponse.Result = objRes.infor;

                    }

                }
                else
                {
                    var msg = MessageResource.Create(
                     to: new PhoneNumber(messageRequest.user),
                     from: new PhoneNumber(twilioNumber),
                     body: messageRequest.text
                    );

                    string status = msg.Status.ToString();
                    // Only the exact status text "queued" counts as Delivered; every other status
                    // is reported as Failed.
                    messageResponse.Status = status.Equals("queued") ? "Delivered" : "Failed";
                    messageResponse.Id = msg.Sid;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Status then holds the exception text rather than a status value.
                messageResponse.Status = ex.Message;
            }
            return messageResponse;
        }
    }
}
