/*
 * Builds the XML text of a PPD debit/credit authorization request in which a token stands in for
 * the bank account details. ProcessSingleCertificationCheck builds a one-transaction
 * PPD.DebitCredit.AUTH_GATEWAY and returns ToXML's serialized string. It copies in the request and
 * transaction ids, the terminal id, the consumer's name, address, phone and licence data, and the
 * amount. There is no error handling here, so exceptions from building or serializing reach the
 * caller.
 */
using ACHTrnGateway.Entity;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Transactions.Entity.PPDS.DebitCredit
{
    public class PPDCreatorToken
    {
        public String ProcessSingleCertificationCheck(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            string createdXML = string.Empty;
            PPD.DebitCredit.AUTH_GATEWAY _SEND_AUTH = new PPD.DebitCredit.AUTH_GATEWAY();
            _SEND_AUTH.REQUEST_ID = info.REQUEST_ID;

            PPD.DebitCredit.AUTH_GATEWAYTRANSACTION transaction = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTION();
            _SEND_AUTH.TRANSACTION = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTION[1];
            // The account choice carries only a TOKEN, written under the single element name at
            // the same index. DL_STATE goes through ToString directly, whereas PPDCreator maps a
            // null DL_STATE to an empty string.
            _SEND_AUTH.TRANSACTION[0] = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTION
            {
                TRANSACTION_ID = info.TRANSACTION_ID,
                MERCHANT = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTIONMERCHANT
                {
                    TERMINAL_ID = terInfo.TERMINAL_ID
                },
                PACKET = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKET
                {
                    IDENTIFIER = (PPD.DebitCredit.ppdidentifier)info.IDENTIFIER,
                    ACCOUNT = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETACCOUNT
                    {
                        Items = new object[] { info.TOKEN },
                        ItemsElementName = new PPD.DebitCredit.ItemsChoiceType[] { PPD.DebitCredit.ItemsChoiceType.TOKEN }
                    },
                    CONSUMER = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETCONSUMER
                    {
                        FIRST_NAME = info.FIRST_NAME,
                        LAST_NAME = info.LAST_NAME,
                        ADDRESS1 = info.ADDRESS1,
                        ADDRESS2 = info.ADDRESS2,
                        CITY = info.CITY,
                        STATE = (PPD.DebitCredit.statesandprovinces)info.STATE,
                        ZIP = info.ZIP,
                        PHONE_NUMBER = info.PHONE_NUMBER,
                        DL_STATE = info.DL_STATE.ToString(),
                        DL_NUMBER = info.DL_NUMBER,
                        COURTESY_CARD_ID = info.COURTESY_CARD_ID

                    },
                    CHECK = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETCHECK
                    {
                        CHECK_AMOUNT = info.CHECK_AMOUNT
                    }
                }
            };

            createdXML = ToXML(_SEND_AUTH);

            return createdXML;
        }

        public string ToXML(Object authData)
        {
            // The serializer type comes from the runtime object, so whatever serializable object
            // is passed in is written as its own type.
            XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(authData.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = true;
            // No XML declaration is written, so the output begins at the root element.
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    // The XmlWriter is disposed here, flushing its buffer into textWriter before
                    // the text is read.
                    xs.Serialize(xmlWriter, authData);
                }
                return textWriter.ToString();
            }

        }
    }
}
