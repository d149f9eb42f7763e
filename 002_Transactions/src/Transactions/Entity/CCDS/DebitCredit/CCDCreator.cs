/*
 * Builds the XML text of a CCD debit/credit authorization request from one consumer's bank-account
 * data and the terminal id. ProcessSingleCertificationCheck fills a CCD.DebitCredit.AUTH_GATEWAY
 * graph that holds one transaction. That transaction identifies the account by routing number,
 * account number and account type, and the consumer by company name. ToXML then serializes the
 * graph to an indented string. No state is kept between calls.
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
    internal class CCDCreator
    {
        public String ProcessSingleCertificationCheck(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            string createdXML = string.Empty;
            CCD.DebitCredit.AUTH_GATEWAY _SEND_AUTH = new CCD.DebitCredit.AUTH_GATEWAY();
            // Set before the try, so the request id reaches the output even if building the packet
            // throws.
            _SEND_AUTH.REQUEST_ID = info.REQUEST_ID;
            try
            {
                CCD.DebitCredit.AUTH_GATEWAYTRANSACTION transaction = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTION();
                _SEND_AUTH.TRANSACTION = new CCD.DebitCredit.AUTH_GATEWAYTRANSACTION[1];
                // Items and ItemsElementName are paired by position: ItemsElementName[i] names the
                // element written for Items[i], so both arrays must match in length and order. The
                // CCD check packet takes the amount as a string, produced here by ToString.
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
                            Items = new object[] { info.ROUTING_NUMBER, info.ACCOUNT_NUMBER, (CCD.DebitCredit.accounttype)info.ACCOUNT_TYPE },
                            ItemsElementName = new CCD.DebitCredit.ItemsChoiceType[] { CCD.DebitCredit.ItemsChoiceType.ROUTING_NUMBER, CCD.DebitCredit.ItemsChoiceType.ACCOUNT_NUMBER, CCD.DebitCredit.ItemsChoiceType.ACCOUNT_TYPE }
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
            }
            catch (System.Exception ex)
            {
                // The error is only logged and serialization still runs. If the build threw,
                // TRANSACTION or its only slot is left null in the returned XML.
                ErrorLogging.LogError(ex);
            }
            createdXML = ToXML(_SEND_AUTH);
            return createdXML;
        }

        public string ToXML(CCD.DebitCredit.AUTH_GATEWAY authData)
        {
            XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(authData.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = true;
            // Without a declaration, the string starts directly at the root element.
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    // Disposing the XmlWriter at the end of this block flushes its buffer into
                    // textWriter before the string is read below.
                    xs.Serialize(xmlWriter, authData);
                }
                return textWriter.ToString();
            }
        }
    }
}
