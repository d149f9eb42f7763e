/*
 * Builds the XML text of a PPD debit/credit authorization request from routing number, account
 * number and account type, plus a birth-year identity check. ProcessSingleCertificationCheck
 * builds the request only when the terminal's RUN_IDENTITY_VERIFICATION setting converts to true,
 * and otherwise returns an empty string. The built request holds one transaction with the terminal
 * id, the consumer's name, address, phone and licence data, and the amount. ToXML serializes it
 * into indented XML with no declaration. Nothing is stored between calls.
 */
using ACHTrnGateway.Entity;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
namespace Transactions.Entity.PPDS.DebitCredit
{
    public class PPDCreatorWithIdentity
    {
        public String ProcessSingleCertificationCheck(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            string createdXML = string.Empty;
            // An empty return value therefore means the terminal is not set for identity
            // verification and no request was produced.
            if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
            {
                PPD.DebitCredit.AUTH_GATEWAY _SEND_AUTH = new PPD.DebitCredit.AUTH_GATEWAY();
                _SEND_AUTH.REQUEST_ID = info.REQUEST_ID;

                PPD.DebitCredit.AUTH_GATEWAYTRANSACTION transaction = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTION();
                _SEND_AUTH.TRANSACTION = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTION[1];
                // The three account values and the three names in ItemsElementName are matched by
                // index, so reordering one array without the other writes values under the wrong
                // elements. ACCOUNT_TYPE is cast to the PPD accounttype enum before it is stored.
                // The IDENTITY item is written as a DOB_YEAR element because its ItemElementName
                // names it so.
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
                            Items = new object[] { info.ROUTING_NUMBER, info.ACCOUNT_NUMBER, (PPD.DebitCredit.accounttype)info.ACCOUNT_TYPE },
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
                            DL_STATE = info.DL_STATE.ToString(),
                            DL_NUMBER = info.DL_NUMBER,
                            COURTESY_CARD_ID = info.COURTESY_CARD_ID,
                            IDENTITY = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETCONSUMERIDENTITY
                            {
                                Item = info.DOB_YEAR,
                                ItemElementName = PPD.DebitCredit.ItemChoiceType.DOB_YEAR
                            }
                        },
                        CHECK = new PPD.DebitCredit.AUTH_GATEWAYTRANSACTIONPACKETCHECK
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
            XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(authData.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = true;
            // Leaves out the XML declaration, so the string starts at the root element.
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    // The XmlWriter is disposed as this block ends, flushing its output into
                    // textWriter before ToString reads it.
                    xs.Serialize(xmlWriter, authData);
                }
                return textWriter.ToString();
            }

        }
    }
}
