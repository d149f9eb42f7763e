/*
 * Builds an indented XML request string for one transaction whose bank account is given by a token
 * alone and whose consumer block adds a DOB_YEAR identity element. ProcessSingleCertificationCheck
 * builds anything only when the terminal's RUN_IDENTITY_VERIFICATION setting converts to true;
 * otherwise it returns an empty string. ToXML accepts any object and serializes it with
 * XmlSerializer. The class keeps no state between calls.
 */
using ACHTrnGateway.Entity;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using WEBS.DebitCredit;

namespace Transactions.Entity.WEB.DebitCredit
{
    public class WEBCreatorTokenWithIdentity
    {
        public string ProcessSingleCertificationCheck(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            // This empty string is what callers receive when identity verification is off. An
            // empty result means nothing was built, not that serialization failed.
            string strXML = string.Empty;
            // A null setting converts to false here. If the setting is a string, only "true" or
            // "false" in any case is accepted, and any other text throws FormatException.
            if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
            {
                AUTH_GATEWAY authGateway = new AUTH_GATEWAY();
                authGateway.REQUEST_ID = info.REQUEST_ID;
                AUTH_GATEWAYTRANSACTION transaction = new AUTH_GATEWAYTRANSACTION();

                authGateway.TRANSACTION = new AUTH_GATEWAYTRANSACTION[1]
                {
                    new AUTH_GATEWAYTRANSACTION()
                    {
                        // ACCOUNT carries only Items[0], info.TOKEN, which is written as TOKEN.
                        // IDENTITY uses the single-value choice form: Item holds info.DOB_YEAR,
                        // and ItemElementName marks it as DOB_YEAR, so changing one requires
                        // changing the other.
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
                                Items = new object[] {
                                    info.TOKEN,
                                },

                                ItemsElementName = new ItemsChoiceType[] {
                                    ItemsChoiceType.TOKEN,
                                }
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
                                COURTESY_CARD_ID = info.COURTESY_CARD_ID,
                                IDENTITY = new AUTH_GATEWAYTRANSACTIONPACKETCONSUMERIDENTITY()
                                {
                                    Item = info.DOB_YEAR,
                                    ItemElementName = ItemChoiceType.DOB_YEAR
                                }
                            },

                            CHECK = new AUTH_GATEWAYTRANSACTIONPACKETCHECK()
                            {
                                CHECK_AMOUNT = info.CHECK_AMOUNT
                            },
                        }
                    }
                };

                strXML = ToXML(authGateway);
            }
            return strXML;
        }

        /// <summary>
        /// Because the parameter is object, the serializer is built for any runtime type passed. A
        /// null argument throws at GetType.
        /// </summary>
        public string ToXML(object authData)
        {
            XmlSerializer ser = new XmlSerializer(authData.GetType());
            XmlWriterSettings Setting = new XmlWriterSettings();
            Setting.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            Setting.Indent = true;
            // Without the declaration, the returned text starts at the root element.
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
