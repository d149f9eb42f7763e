/*
 * Builds the XML text of a PPD debit/credit authorization request from one consumer's bank-account
 * data and a terminal id. ProcessSingleCertificationCheck fills a PPD.DebitCredit.AUTH_GATEWAY
 * with one transaction and returns ToXML's string. That transaction names the consumer by first
 * and last name and the account by routing number, account number and account type. ToXML accepts
 * any object and serializes it by its runtime type, indented and without an XML declaration.
 */
using ACHTrnGateway.Entity;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Transactions.Entity.PPDS.DebitCredit
{
    public class PPDCreator
    {
        public string ProcessSingleCertificationCheck(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            string createdXML = string.Empty;

            PPD.DebitCredit.AUTH_GATEWAY _SEND_AUTH = new PPD.DebitCredit.AUTH_GATEWAY();
            _SEND_AUTH.REQUEST_ID = info.REQUEST_ID;

            PPD.DebitCredit.AUTH_GATEWAYTRANSACTION transaction = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTION();
            _SEND_AUTH.TRANSACTION = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTION[1];
            // ItemsElementName[i] tells XmlSerializer which element to write for Items[i], so the
            // three values and the three names must stay in the same order. A null DL_STATE is
            // sent as an empty string, and the amount is assigned without conversion.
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
                        Items = new object[] { info.ROUTING_NUMBER, info.ACCOUNT_NUMBER, info.ACCOUNT_TYPE },
                        ItemsElementName = new PPD.DebitCredit.ItemsChoiceType[] { PPD.DebitCredit.ItemsChoiceType.ROUTING_NUMBER, PPD.DebitCredit.ItemsChoiceType.ACCOUNT_NUMBER, PPD.DebitCredit.ItemsChoiceType.ACCOUNT_TYPE }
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
                        DL_STATE = info.DL_STATE == null ? string.Empty : info.DL_STATE.ToString(),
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

        /// <summary>
        /// The serializer is built for authData.GetType(), so a null argument throws
        /// NullReferenceException before anything is written.
        /// </summary>
        public string ToXML(Object authData)
        {
            XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(authData.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    // Disposing the XmlWriter when this block ends flushes its output into
                    // textWriter, which is why ToString is called only after it.
                    xs.Serialize(xmlWriter, authData);
                }
                return textWriter.ToString();
            }

        }


    }
}
