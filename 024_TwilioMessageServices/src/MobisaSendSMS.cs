/*
 * Sends a text message as an XML push-request over HTTP POST and maps the XML push-response back
 * into a PushResponse. The caller's request object is filled with credentials and ids from app
 * settings and serialized with XmlSerializer. The text is then rewritten into the element names
 * and encoding declaration the gateway expects. The endpoint address also comes from app settings.
 * Any failure, from serialization through the HTTP call to parsing, is logged, and the partly
 * filled PushResponse is returned.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Configuration;
using TwilioMessageServices.Model;
using System.Xml.Serialization;
using TwilioMessageServices.Utility;

namespace TwilioMessageServices
{
    public class MobisaSendSMS
    {
        public PushResponse SendMobissaSMS(MessageMobissaRequest messageRequest)
        {
            PushResponse pushResponse = new PushResponse();
            try
            {
                ErrorLogging.LogTrace("SendMobissaSMS");
                string xmlResp = string.Empty;
                // Overwrites password, defcode and application on the caller's object with app
                // settings, so any values the caller set there are lost.
                messageRequest.password = ConfigurationManager.AppSettings["Mobi_password"];
                messageRequest.defcode = ConfigurationManager.AppSettings["Mobi_defcode"];
                messageRequest.application = ConfigurationManager.AppSettings["Mobi_application_Id"];
                XmlSerializer xsSubmit = new XmlSerializer(messageRequest.GetType());
                XmlSerializer serializer = new XmlSerializer(messageRequest.GetType());
                StringWriter writer = new StringWriter();
                // StringWriter reports UTF-16, which is why the declaration written here says
                // utf-16. Replace then acts on every occurrence in the text, not only on tags.
                serializer.Serialize(writer, messageRequest);
                //Convert to different XML version ,Mobissa does not understand the DOT.Net version of the XML
                string xmlRequest = writer.ToString().Replace("defcode", "def-code").Replace("MessageMobissaRequest", "push-request").Replace("utf-16", "ISO-8859-1");
                writer.Dispose();

                #region Web Request Web Response Mechanism

                //Web Request
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(ConfigurationManager.AppSettings["Mobi_Msg_URL"]));
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/xml";
                httpWebRequest.Accept = "application/xml";

                // ContentLength must be the byte count, not the character count: a character such
                // as é becomes two UTF-8 bytes.
                byte[] bytes = Encoding.UTF8.GetBytes(xmlRequest.ToString());
                httpWebRequest.ContentLength = bytes.Length;

                // The body has to be written and its stream closed before GetResponse is called;
                // the using block ensures that.
                using (var stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }

                //Web Response
                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    xmlResp = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    XmlSerializer serializerObj = new XmlSerializer(typeof(object));
                    XmlDocument xmlResponse = new XmlDocument();
                    // With no resolver, LoadXml fetches no external DTD or entity that the
                    // response may reference.
                    xmlResponse.XmlResolver = null;
                    xmlResponse.LoadXml(xmlResp);

                    // Both paths are absolute, so the response root must be push-response; the
                    // child holding the text is named infor.
                    XmlNode statusNode = xmlResponse.SelectSingleNode("/push-response/status");
                    XmlNode infoNode = xmlResponse.SelectSingleNode("/push-response/infor");

                    // A missing status or infor node causes a NullReferenceException, and
                    // non-numeric status text makes Convert.ToInt32 throw FormatException. In
                    // either case the catch returns pushResponse as far as it was filled.
                    pushResponse.status = Convert.ToInt32(statusNode.InnerText);
                    pushResponse.infor = infoNode.InnerText;
                }
                return pushResponse;

                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                return pushResponse;
            }
        }
    }
}
