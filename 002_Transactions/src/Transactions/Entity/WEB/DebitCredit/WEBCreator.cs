/*
 * Builds an indented XML request string for one transaction whose bank account is described by
 * routing number, account number, account type and token, with no check number.
 * ProcessSingleCertificationCheck takes the terminal ID from terInfo and everything else from
 * info, including DL_STATE. ToXML serializes the resulting AUTH_GATEWAY graph with XmlSerializer
 * and returns the text. The class keeps no state between calls.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ACHTrnGateway.Entity;
using WEBS.DebitCredit;

namespace Transactions.Entity.WEB.DebitCredit
{
    public class WEBCreator
    {
        /// <summary>
        /// IDENTIFIER is cast to webidentifier, and ACCOUNT_TYPE and STATE are cast to the schema
        /// enums accounttype and statesandprovinces. DL_STATE is written as the text of its
        /// ToString.
        /// </summary>
        public string ProcessSingleCertificationCheck(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            string strXML = string.Empty;
            AUTH_GATEWAY authGateway = new AUTH_GATEWAY();
            authGateway.REQUEST_ID = info.REQUEST_ID;
            AUTH_GATEWAYTRANSACTION transaction = new AUTH_GATEWAYTRANSACTION();
            authGateway.REQUEST_ID = info.REQUEST_ID;
            authGateway.TRANSACTION = new AUTH_GATEWAYTRANSACTION[1]
            {
                new AUTH_GATEWAYTRANSACTION()
                {
                    // Items and ItemsElementName are matched index by index, so they must keep
                    // equal length and order. Traced here, ACCOUNT is written as ROUTING_NUMBER,
                    // ACCOUNT_NUMBER, ACCOUNT_TYPE, then TOKEN.
                    TRANSACTION_ID = info.TRANSACTION_ID,

                    MERCHANT = new AUTH_GATEWAYTRANSACTIONMERCHANT()
                    {
                        TERMINAL_ID = terInfo.TERMINAL_ID,
                    },

                    PACKET = new AUTH_GATEWAYTRANSACTIONPACKET()
                    {
                        IDENTIFIER = (webidentifier)info.IDENTIFIER,
                        ACCOUNT = new AUTH_GATEWAYTRANSACTIONPACKETACCOUNT()
                        {
                            Items = new object[] {info.ROUTING_NUMBER,
                            info.ACCOUNT_NUMBER,
                            (accounttype)info.ACCOUNT_TYPE,
                            info.TOKEN,},

                            ItemsElementName = new ItemsChoiceType[] {ItemsChoiceType.ROUTING_NUMBER,
                            ItemsChoiceType.ACCOUNT_NUMBER,
                            ItemsChoiceType.ACCOUNT_TYPE,
                            ItemsChoiceType.TOKEN,}
                        },
                        CONSUMER = new AUTH_GATEWAYTRANSACTIONPACKETCONSUMER()
                        {
                            FIRST_NAME = info.FIRST_NAME,
                            LAST_NAME = info.LAST_NAME,
                            ADDRESS1 = info.ADDRESS1,
                            ADDRESS2 = info.ADDRESS2,
                            CITY = info.CITY,
                            STATE = (statesandprovinces)info.STATE,
                            ZIP = info.ZIP,
                            PHONE_NUMBER = info.PHONE_NUMBER,
                            DL_STATE = info.DL_STATE.ToString(),
                            DL_NUMBER = info.DL_NUMBER,
                            COURTESY_CARD_ID = info.COURTESY_CARD_ID
                        },

                        CHECK = new AUTH_GATEWAYTRANSACTIONPACKETCHECK()
                        {
                            CHECK_AMOUNT = info.CHECK_AMOUNT
                        },
                    }
                }
            };

            strXML = ToXML(authGateway);

            return strXML;
        }


        public string ToXML(AUTH_GATEWAY authData)
        {
            // The serializer follows the runtime type of authData, so a null argument throws at
            // GetType before anything is written.
            XmlSerializer ser = new XmlSerializer(authData.GetType());
            XmlWriterSettings Setting = new XmlWriterSettings();
            Setting.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            Setting.Indent = true;
            // With no declaration, the returned string starts at the root element.
            Setting.OmitXmlDeclaration = true;
            using (StringWriter stringWriter = new StringWriter())
            {
                XmlWriter xmlWriter = XmlWriter.Create(stringWriter, Setting);
                ser.Serialize(xmlWriter, authData);
                return stringWriter.ToString();
            }
        }
    }
}
