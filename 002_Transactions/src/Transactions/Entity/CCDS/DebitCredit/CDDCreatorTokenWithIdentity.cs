/*
 * Turns a consumer's check details and a terminal's settings into an XML request string for single
 * check certification. The bank account is given only by a token, and the consumer is identified
 * by birth year. ProcessSingleCertificationCheck fills one AUTH_GATEWAY object graph and hands it
 * to ToXML, which serializes it; no state is kept between calls. When the terminal does not run
 * identity verification, no request is built and the result is an empty string.
 */
using ACHTrnGateway.Entity;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using CCD.DebitCredit;

namespace Transactions.Entity.CCDS.DebitCredit
{
    /// <summary>
    /// This class provides to get debit and credit related xml for single certification
    /// by account token with identity verification
    /// </summary>
    public class CDDCreatorTokenWithIdentity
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
            // Stays empty unless the verification branch runs, so callers must read an empty
            // string as "no request", not as XML.
            string apiResponse = string.Empty;

            // Convert.ToBoolean decides the branch; a null setting converts to false and so also
            // yields the empty string.
            if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
            {
                AUTH_GATEWAY authData = new AUTH_GATEWAY();                

                AUTH_GATEWAYTRANSACTION txnData = new AUTH_GATEWAYTRANSACTION();
                // The request always carries exactly one transaction, at index 0.
                authData.TRANSACTION = new AUTH_GATEWAYTRANSACTION[1];
                // ACCOUNT uses the serializer's choice pattern: Items and ItemsElementName are
                // parallel arrays, so the single TOKEN name labels info.TOKEN. The enum casts are
                // not range checked, and a value that is not a member of its enum makes
                // serialization in ToXML fail.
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
                            Items = new object[] { info.TOKEN },
                            ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.TOKEN }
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

                // Serialization runs only after the whole graph is filled in.
                apiResponse = ToXML(authData);
            }

            return apiResponse;
        }
        #endregion

        #region Convert shared class data into XML
        /// <summary>
        /// Serializes any object with an XmlSerializer built for its runtime type, producing an
        /// indented string with no XML declaration; a null argument throws at GetType.
        /// </summary>
        public string ToXML(object authData)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(authData.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                // The XmlWriter is disposed before the StringWriter is read, which flushes its
                // buffered output; reading inside the inner block could return incomplete XML.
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
