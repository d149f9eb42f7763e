/*
 * Builds the XML text of a CCD debit/credit authorization request in which a token replaces the
 * routing and account numbers. ProcessSingleCertificationCheck fills a one-transaction
 * CCD.DebitCredit.AUTH_GATEWAY from the consumer data and terminal id. It then returns ToXML's
 * serialization of that graph. Unlike CCDCreator there is no try/catch here, so any exception
 * while building the packet reaches the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ACHTrnGateway.Utility;
using ACHTrnGateway.Entity;

namespace Transactions.Entity.CCDS.DebitCredit
{
    internal class CCDCreatorToken
    {
        public String ProcessSingleCertificationCheck(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            string createdXML = string.Empty;
            CCD.DebitCredit.AUTH_GATEWAY _SEND_AUTH = new CCD.DebitCredit.AUTH_GATEWAY();
            // The request id sits on the root, outside the transaction.
            _SEND_AUTH.REQUEST_ID = info.REQUEST_ID;

            CCD.DebitCredit.AUTH_GATEWAYTRANSACTION transaction = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTION();
            // One slot: each request carries exactly one transaction.
            _SEND_AUTH.TRANSACTION = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTION[1];
            // The account choice holds a single TOKEN entry, and the one value in Items is written
            // under the one element name at the same index.
            _SEND_AUTH.TRANSACTION[0] = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTION
            {
                TRANSACTION_ID = info.TRANSACTION_ID,
                MERCHANT = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTIONMERCHANT
                {
                    TERMINAL_ID = terInfo.TERMINAL_ID
                },
                PACKET = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKET
                {
                    IDENTIFIER = (CCD.DebitCredit.ccdidentifier)info.IDENTIFIER,
                    ACCOUNT = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETACCOUNT
                    {
                        Items = new object[] { info.TOKEN },
                        ItemsElementName = new CCD.DebitCredit.ItemsChoiceType[] { CCD.DebitCredit.ItemsChoiceType.TOKEN }
                    },
                    CONSUMER = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETCONSUMER
                    {
                        COMPANY_NAME = info.COMPANY_NAME,
                        ADDRESS1 = info.ADDRESS1,
                        ADDRESS2 = info.ADDRESS2,
                        CITY = info.CITY,
                        STATE = (CCD.DebitCredit.statesandprovinces)info.STATE,
                        ZIP = info.ZIP,
                        PHONE_NUMBER = info.PHONE_NUMBER,
                        DL_NUMBER = info.DL_NUMBER,
                        COURTESY_CARD_ID = info.COURTESY_CARD_ID
                    },
                    CHECK = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETCHECK
                    {
                        CHECK_AMOUNT = info.CHECK_AMOUNT.ToString()
                    }
                }
            };

            createdXML = ToXML(_SEND_AUTH);

            return createdXML;
        }

        public string ToXML(CCD.DebitCredit.AUTH_GATEWAY authData)
        {
            XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(authData.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = true;
            // Leaves out the XML declaration, so the returned text starts at the root element.
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    // Disposing the XmlWriter at the end of this block flushes everything into
                    // textWriter. Reading the string inside the block could miss buffered output.
                    xs.Serialize(xmlWriter, authData);
                }
                return textWriter.ToString();
            }
        }
    }
}
