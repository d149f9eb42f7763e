/*
 * Builds the XML text of a TEL debit/credit authorization request that names the account by token
 * and check number and adds a birth-year identity check. ProcessSingleCertificationCheck builds it
 * only when the terminal's RUN_IDENTITY_VERIFICATION setting converts to true, and returns an
 * empty string otherwise. The request holds one transaction carrying the terminal id, the
 * consumer's name, address, phone and licence number, and the amount. Unlike the PPD builders it
 * has no DL_STATE. ToXML then serializes it to indented XML without a declaration.
 */
using ACHTrnGateway.Entity;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;


namespace Transactions.Entity.TEL.DebitCredit
{

    public class TELCreatorTokenWithIdentity
    {
        public String ProcessSingleCertificationCheck(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            string createdXML = string.Empty;
            // If this is false, the method skips straight to returning string.Empty.
            if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
            {
                TELS.DebitCredit.AUTH_GATEWAY _SEND_AUTH = new TELS.DebitCredit.AUTH_GATEWAY();
                _SEND_AUTH.REQUEST_ID = info.REQUEST_ID;

                TELS.DebitCredit.AUTH_GATEWAYTRANSACTION transaction = new TELS.DebitCredit.AUTH_GATEWAYTRANSACTION();
                // Single slot: one transaction per request.
                _SEND_AUTH.TRANSACTION = new TELS.DebitCredit.AUTH_GATEWAYTRANSACTION[1];
                // Items holds TOKEN then CHECK_NUMBER, matched by position to ItemsElementName, so
                // both arrays must keep the same length and order. IDENTITY's ItemElementName
                // DOB_YEAR tells XmlSerializer which element to write its single Item under.
                _SEND_AUTH.TRANSACTION[0] = new TELS.DebitCredit.AUTH_GATEWAYTRANSACTION
                {
                    TRANSACTION_ID = info.TRANSACTION_ID,
                    MERCHANT = new TELS.DebitCredit.AUTH_GATEWAYTRANSACTIONMERCHANT
                    {
                        TERMINAL_ID = terInfo.TERMINAL_ID
                    },
                    PACKET = new TELS.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKET
                    {
                        IDENTIFIER = (TELS.DebitCredit.telidentifier)info.IDENTIFIER,
                        ACCOUNT = new TELS.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETACCOUNT
                        {
                            Items = new object[] { info.TOKEN, info.CHECK_NUMBER },
                            ItemsElementName = new TELS.DebitCredit.ItemsChoiceType[] { TELS.DebitCredit.ItemsChoiceType.TOKEN, TELS.DebitCredit.ItemsChoiceType.CHECK_NUMBER }
                        },
                        CONSUMER = new TELS.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETCONSUMER
                        {
                            FIRST_NAME = info.FIRST_NAME,
                            LAST_NAME = info.LAST_NAME,
                            ADDRESS1 = info.ADDRESS1,
                            ADDRESS2 = info.ADDRESS2,
                            CITY = info.CITY,
                            STATE = (TELS.DebitCredit.statesandprovinces)info.STATE,
                            ZIP = info.ZIP,
                            PHONE_NUMBER = info.PHONE_NUMBER,
                            DL_NUMBER = info.DL_NUMBER,
                            COURTESY_CARD_ID = info.COURTESY_CARD_ID,
                            IDENTITY = new TELS.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETCONSUMERIDENTITY
                            {
                                Item = info.DOB_YEAR,
                                ItemElementName = TELS.DebitCredit.ItemChoiceType.DOB_YEAR
                            }
                        },
                        CHECK = new TELS.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETCHECK
                        {
                            CHECK_AMOUNT = info.CHECK_AMOUNT
                        }
                    }
                };

                createdXML = ToXML(_SEND_AUTH);
            }

            return createdXML;

        }

        public string ToXML(Object authData)
        {
            // Uses the runtime type of the argument, so the serializer fits whatever object is
            // passed.
            XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(authData.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    // The XmlWriter is disposed when this block ends, flushing everything into
                    // textWriter before the text is read.
                    xs.Serialize(xmlWriter, authData);
                }
                return textWriter.ToString();
            }

        }

    }
}
