/*
 * Builds an indented XML request string for one transaction in which the bank account is given
 * only as a token plus a check number. There is no routing number, account number or account type.
 * ProcessSingleCertificationCheck copies the terminal ID from terInfo and all other values from
 * info into an AUTH_GATEWAY graph. ToXML then serializes that graph to a string with
 * XmlSerializer. The class keeps no state between calls.
 */
using ACHTrnGateway.Entity;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using TELS.DebitCredit;

namespace Transactions.Entity.TEL.DebitCredit
{
    public class TELCreatorToken
    {
        /// <summary>
        /// IDENTIFIER and STATE are cast to the schema enums telidentifier and statesandprovinces.
        /// The consumer block has no DL_STATE element.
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
                    // ACCOUNT holds two entries that are paired by position: Items[0], info.TOKEN,
                    // is written as TOKEN, and Items[1], info.CHECK_NUMBER, is written as
                    // CHECK_NUMBER. To add or remove an entry, change both arrays at the same
                    // index.
                    TRANSACTION_ID = info.TRANSACTION_ID,

                    MERCHANT = new AUTH_GATEWAYTRANSACTIONMERCHANT()
                    {
                        TERMINAL_ID = terInfo.TERMINAL_ID,
                    },

                    PACKET = new AUTH_GATEWAYTRANSACTIONPACKET()
                    {
                        IDENTIFIER = (telidentifier)info.IDENTIFIER,
                        ACCOUNT = new AUTH_GATEWAYTRANSACTIONPACKETACCOUNT()
                        {
                            Items = new object[] {
                                info.TOKEN,
                                info.CHECK_NUMBER,
                            },

                            ItemsElementName = new ItemsChoiceType[] {
                                ItemsChoiceType .TOKEN,
                                ItemsChoiceType .CHECK_NUMBER,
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
            // A null authData throws at GetType. Otherwise the serializer matches whatever
            // AUTH_GATEWAY instance is passed.
            XmlSerializer ser = new XmlSerializer(authData.GetType());
            XmlWriterSettings Setting = new XmlWriterSettings();
            Setting.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            Setting.Indent = true;
            // Without the declaration, the string begins at the root element.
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
