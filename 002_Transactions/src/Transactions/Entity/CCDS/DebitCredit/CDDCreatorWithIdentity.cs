/*
 * Turns a consumer's check details and a terminal's settings into an XML request string for single
 * check certification, with the bank account given by routing number, account number and account
 * type. The consumer is identified by birth year, and the request carries a request id.
 * ProcessSingleCertificationCheck fills one AUTH_GATEWAY object graph and passes it to ToXML for
 * serialization; nothing is shared between calls. If the terminal does not run identity
 * verification, the result is an empty string.
 */
using ACHTrnGateway.Entity;
using System;
using System.Data.Entity;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using CCD.DebitCredit;

namespace Transactions.Entity.CCDS.DebitCredit
{
    /// <summary>
    /// This class provides to get debit and credit related xml for single certification
    /// with identity verification
    /// </summary>
    public class CDDCreatorWithIdentity
    {        
        #region Generate single check auth_gateway xml based on check data and terminal info
        /// <summary>
        /// Builds the single check request xml for the CCD Web API
        /// </summary>
        /// <param name="terInfo">get terminal info</param>
        /// <param name="info">Consumer info</param>
        /// <returns>Request in XML, empty when identity verification is off</returns>
        public string ProcessSingleCertificationCheck(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            // Returned unchanged when verification is off, so an empty string means no request was
            // built.
            string apiResponse = string.Empty;

            // A null setting converts to false and skips the build.
            if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
            {
                AUTH_GATEWAY authData = new AUTH_GATEWAY();
                // The request id sits on the outer AUTH_GATEWAY, outside the single transaction.
                authData.REQUEST_ID = info.REQUEST_ID;

                AUTH_GATEWAYTRANSACTION txnData = new AUTH_GATEWAYTRANSACTION();
                authData.TRANSACTION = new AUTH_GATEWAYTRANSACTION[1];
                // In ACCOUNT, Items and ItemsElementName are parallel arrays read index by index.
                // Index 0 is written as ROUTING_NUMBER, 1 as ACCOUNT_NUMBER and 2 as ACCOUNT_TYPE,
                // so both arrays must keep the same length and order. The enum casts are
                // unchecked, and a value outside its enum fails at serialization. CHECK_AMOUNT is
                // formatted by Convert.ToString under the current thread culture, so its decimal
                // separator follows that culture.
                authData.TRANSACTION[0] = new AUTH_GATEWAYTRANSACTION()
                {
                    TRANSACTION_ID = info.TRANSACTION_ID,

                    MERCHANT = new AUTH_GATEWAYTRANSACTIONMERCHANT()
                    {
                        TERMINAL_ID = terInfo.TERMINAL_ID
                    },

                    PACKET = new AUTH_GATEWAYTRANSACTIONPACKET()
                    {
                        IDENTIFIER = (ccdidentifier)info.IDENTIFIER,

                        ACCOUNT = new AUTH_GATEWAYTRANSACTIONPACKETACCOUNT()
                        {
                            Items = new object[] { info.ROUTING_NUMBER, info.ACCOUNT_NUMBER, (accounttype)info.ACCOUNT_TYPE },
                            ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.ROUTING_NUMBER, ItemsChoiceType.ACCOUNT_NUMBER, ItemsChoiceType.ACCOUNT_TYPE }
                        },

                        CONSUMER = new AUTH_GATEWAYTRANSACTIONPACKETCONSUMER()
                        {
                            COMPANY_NAME = info.COMPANY_NAME,
                            ADDRESS1 = info.ADDRESS1,
                            ADDRESS2 = info.ADDRESS2,
                            CITY = info.CITY,
                            STATE = (statesandprovinces)info.STATE,
                            ZIP = info.ZIP,
                            PHONE_NUMBER = info.PHONE_NUMBER,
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
                            CHECK_AMOUNT = System.Convert.ToString(info.CHECK_AMOUNT)
                        }
                    }
                };

                // The populated graph is serialized in one step.
                apiResponse = ToXML(authData);
            }

            return apiResponse;
        }

        /// <summary>
        /// Convert shared class data into XML
        /// </summary>
        /// <param name="authData">object data</param>
        /// <returns>Converted xml</returns>
        public string ToXML(object authData)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(authData.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            // Output goes to a StringWriter, so this encoding writes no bytes; with the
            // declaration omitted, it does not appear in the text either.
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                // Disposing the XmlWriter here flushes it, so the StringWriter holds the complete
                // document before ToString is called.
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    xmlSerializer.Serialize(xmlWriter, authData);
                }
                return textWriter.ToString();
            }
        }
        #endregion
    }
}
