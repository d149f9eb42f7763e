/*
 * Runs a single ACH check through a remote authorization gateway and records it in a database.
 * ACHGateway.ProcessACHRequest decrypts the account and routing numbers, looks up a terminal ID in
 * the retail or restaurant database, and then drives a Terminal. GetCertificationTerminalSettings
 * must run first, because it creates the gateway client and fills the shared obj field with the
 * terminal's settings, and ProcessRequest relies on both. ProcessRequest maps the identifier and
 * account type to the enums of the terminal's SEC code, sends the packet, rewrites some reply
 * messages, saves the request and reply, and returns the reply XML with the saved row's ID
 * appended. Any exception inside ProcessRequest becomes an XML error reply built by
 * FormatException, and GetTransactionHistory reads saved transactions back.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ACHTrnGateway.Entity;
using ACHTrnGateway.Utility;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using ACHTransactions.DAL;
using ACHTransactions.com.eftchecks.demo;
using WCFRetailApi.TransactionEntities.Request_Response;
using WCFRetailApi.Utility;
using WCFRetailApi.Business;
using WCFRetailApi.APIEntitiy;
using APIWrapper.Utility;

namespace ACHTrnGateway
{
    /// <summary>
    /// Handles one terminal's exchange with the gateway. An instance keeps the client, the parsed
    /// settings and the last reply document between calls, so its methods depend on the state that
    /// earlier calls leave behind.
    /// </summary>
    public class Terminal
    {
        #region "Variable Declarations"
        private int terminalID;
        /// <summary>
        /// Created in GetCertificationTerminalSettings. GetResponse uses it without creating one,
        /// so that method must already have run on this instance.
        /// </summary>
        AuthGateway myAuthGateway;
        /// <summary>
        /// Raw reply text from the last GetResponse call, kept as instance state.
        /// </summary>
        string myAuthGatewayResponse = string.Empty;
        /// <summary>
        /// Despite its name, this holds the parsed gateway reply in ProcessRequest, not the
        /// settings. It is edited and then returned as the result.
        /// </summary>
        XmlDocument myTerminalSettings;
        /// <summary>
        /// Terminal settings parsed by FromXMLtoClass. They supply SEC_CODE and TERMINAL_ID to the
        /// mapping, packet and logging steps.
        /// </summary>
        TerminalInfoResponse.TERMINAL_SETTINGS obj;
        TerminalInfo terInfo = new TerminalInfo();
        #endregion

        public Terminal(int id)
        {
            this.terminalID = id;     
        }

        /// <summary>  
        /// This function is used to return Terminal setting for certification
        /// </summary>
        /// <returns> return terminal setting  </returns>
        /// 
        #region "Public methods
        public string GetCertificationTerminalSettings()
        {
            XmlDocument doc = null;
            AuthGatewayHeader AuthInfo = null;

            try
            {
                // A fresh client is created on each call, and GetResponse later reuses this same
                // instance along with the header set below.
                myAuthGateway = new AuthGateway();
                
                //Authentication headers with default username and password and 
                AuthInfo = new AuthGatewayHeader();
                // The gateway login comes from the ACHUserName and ACHPassword app settings and is
                // paired with this terminal's ID.
                AuthInfo.UserName = System.Configuration.ConfigurationManager.AppSettings["ACHUserName"];
                AuthInfo.Password = System.Configuration.ConfigurationManager.AppSettings["ACHPassword"];
                AuthInfo.TerminalID = terminalID;

                myAuthGateway.AuthGatewayHeaderValue = AuthInfo;

                // Forces TLS 1.2 for the whole process through ServicePointManager before the
                // call. This affects every later HTTP connection in the process, not only this
                // client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                string result = myAuthGateway.GetTerminalSettings();

                //convert to xmldocument 
                doc = new XmlDocument();
                // Parsing happens before the exception check. Text that is not well-formed XML
                // therefore throws here, goes to the catch and skips the check below.
                doc.LoadXml(result);

                // A case-insensitive search for "exception" anywhere in the reply marks it as an
                // error. The reply is then returned unparsed, so the caller can apply the same
                // test.
                if (result.ToLower().Contains("exception"))
                {
                    return result;
                }
                else
                {
                    // Fills the obj field that ProcessRequest needs; FromXMLtoClass also assigns
                    // it internally.
                    obj = FromXMLtoClass(result);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            finally
            {
                // The finally block writes the success trace even when the catch has run.
                ErrorLogging.LogTrace("DateTimeStamp----------------" + DateTime.Now.ToString() + "---------------------------");
                ErrorLogging.LogTrace("got Terminal setting successfully with calling GetTerminalSettings()");
            }
            // Returns the reply re-serialized from the parsed document. If LoadXml failed, doc is
            // still the new empty document, and this yields an empty string.
            return doc.OuterXml.ToString();
        }

        /// <summary>  
        /// This function is used to return response after processing the request
        /// <param name="info"></param>
        /// </summary>
        /// <returns>return reponse after processing the request  </returns>
        /// 
        public string ProcessRequest(Consumer info)
        {
            // Stays null until the reply is parsed. On failure, FormatException replaces it
            // through the ref parameter.
            RESPONSE response = null;

            // Each ID is a random number from 1 to 99,999,999, because the upper bound of Next is
            // exclusive. Both are written into info as text before the packet is built.
            Random rnd1 = new Random((int)DateTime.Now.Ticks);
            Random rnd2 = new Random((int)DateTime.Now.Ticks);

            int transactionID = rnd1.Next(1, 100000000);
            int requestID = rnd2.Next(1, 100000000);
            string achTransactionInfoID = string.Empty;

            try
            {
                info.TRANSACTION_ID = transactionID.ToString();
                info.REQUEST_ID = requestID.ToString();

                // Order matters here: the identifier and account type are remapped onto the SEC
                // code's enums before GetResponse builds the packet from info. Enum.Parse in both
                // methods throws if obj.SEC_CODE is not a SEC_CODE name, and that ends in the
                // catch.
                SetIdentitifier(ref info, ref obj);
                SetAccountType(ref info, ref obj);

                myAuthGatewayResponse = GetResponse(obj, info);

                //convert to xmldocument 
                myTerminalSettings = new XmlDocument();
                // The reply is parsed into a DOM so that messages can be rewritten and an element
                // appended. FromXMLtoResult below parses the same text again into typed objects,
                // and if that fails, response is null and the checks below throw into the catch.
                myTerminalSettings.LoadXml(myAuthGatewayResponse);

                //Convert xml packet to class named RESPONSE
                response = FromXMLtoResult(myAuthGatewayResponse);

                // Process transaction again for manager approval
                if (response.EXCEPTION == null && response.AUTHORIZATION_MESSAGE != null && response.AUTHORIZATION_MESSAGE[0].CODE.Contains("MANAGER NEEDED"))
                {
                    // When the first authorization message's code contains "MANAGER NEEDED", a WEB
                    // or TEL terminal resubmits the same consumer with identifier O through a
                    // recursive call. Other SEC codes are not resubmitted. The recursive call
                    // draws new IDs and overwrites the shared fields, including
                    // myTerminalSettings.
                    if (obj.SEC_CODE.Equals("WEB"))
                    {
                        info.IDENTIFIER = WEBS.DebitCredit.webidentifier.O;
                        ProcessRequest(info);
                    }
                    if (obj.SEC_CODE.Equals("TEL"))
                    {
                        info.IDENTIFIER = TELS.DebitCredit.telidentifier.O;
                        ProcessRequest(info);
                    }
                }

                // If the first MESSAGE element's text contains "VOID ACCEPTED", the whole text is
                // replaced by "APPROVAL" in the returned document. The typed response object is
                // left unchanged.
                if(response.EXCEPTION == null && (myTerminalSettings.GetElementsByTagName("MESSAGE")[0] as XmlElement) != null && (myTerminalSettings.GetElementsByTagName("MESSAGE")[0] as XmlElement).InnerText.Contains("VOID ACCEPTED"))
                {
                    (myTerminalSettings.GetElementsByTagName("MESSAGE")[0] as XmlElement).InnerText = "APPROVAL";          
                }

                // The database row is written even for declines or gateway errors. Its ID, or an
                // empty string if saving failed, is appended as the last child of the reply's root
                // element.
                XmlElement child;
                child = myTerminalSettings.CreateElement("ACHTransactionInfoID");
                achTransactionInfoID = InsertACHTransaction(obj, info, response);
                child.InnerText = achTransactionInfoID;
                myTerminalSettings.DocumentElement.AppendChild(child);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Any failure in the steps above yields a generic XML error reply instead of the
                // gateway text.
                return FormatException(ex, ref response, ref info);
            }       
            return myTerminalSettings.OuterXml.ToString();
        }

        /// <summary>
        /// Builds a minimal error reply and serializes it with ToXML. The reply carries the request
        /// ID, one exception entry whose message is the GenericHandler.formatedCastException value,
        /// and a validation result of "Failed". The new object is also handed back through exResp.
        /// </summary>
        public string FormatException(Exception ex, ref RESPONSE exResp, ref Consumer info)
        {
            exResp = new RESPONSE();

            exResp.REQUEST_ID = info.REQUEST_ID;

            exResp.EXCEPTION = new RESPONSEEXCEPTION[1];
            exResp.EXCEPTION[0] = new RESPONSEEXCEPTION
            {
                MESSAGE = ACHTrnGateway.Utility.GenericHandler.formatedCastException

            };

            exResp.VALIDATION_MESSAGE = new RESPONSEVALIDATION_MESSAGE[1];
            exResp.VALIDATION_MESSAGE[0] = new RESPONSEVALIDATION_MESSAGE
            {
                RESULT = "Failed"
            };

            return ToXML(exResp);
        }

        /// <summary>
        /// Builds the request packet with Creator from the settings and the consumer. It sends the
        /// packet with the client created in GetCertificationTerminalSettings and returns the
        /// gateway's raw reply text.
        /// </summary>
        public string GetResponse(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            string doc = string.Empty;
            StringBuilder log = new StringBuilder();

            Creator myCreator = new Creator();

            try
            {
                doc = myCreator.GetXMLPacket(terInfo, info);
                log.AppendLine("xml data packet is created successfully with calling GetResponse()");
                log.AppendLine("xml data packet is validated against terminal ID= " + obj.TERMINAL_ID + ", Sec Code = " + obj.SEC_CODE + " successfully");

                // A non-empty TOKEN selects the token variant of the gateway call; otherwise the
                // plain account details are sent.
                if(string.IsNullOrEmpty(info.TOKEN))
                {
                    doc = myAuthGateway.ProcessSingleCheck(doc);
                }
                else
                {
                    doc = myAuthGateway.ProcessSingleCheckWithToken(doc);
                }
                
                // Only the account number is masked in the trace; the routing number and personal
                // details are written as they are.
                log.AppendLine("certification check executed successfully for Request Id = " + info.REQUEST_ID + " and Terminal Id= " + obj.TERMINAL_ID + " with following info:");
                log.AppendLine("Routing num= " + info.ROUTING_NUMBER);
                log.AppendLine("Identitifier = " + info.IDENTIFIER);
                log.AppendLine("A/c= " + MaskNumber(info.ACCOUNT_NUMBER));
                log.AppendLine("A/c Type = " + info.ACCOUNT_TYPE);
                log.AppendLine("Check Amt = " + info.CHECK_AMOUNT);
                log.AppendLine("Check Num = " + info.CHECK_NUMBER);
                log.AppendLine("Address1 = " + info.ADDRESS1);
                log.AppendLine("Address2 = " + info.ADDRESS2);
                log.AppendLine("City = " + info.CITY);
                log.AppendLine("State = " + info.STATE);
                log.AppendLine("Zip = " + info.ZIP);
                log.AppendLine("Ph Num = " + info.PHONE_NUMBER);
                log.AppendLine("First Name = " + info.FIRST_NAME);
                log.Append("Last Name = " + info.LAST_NAME);
            }
            catch (Exception ex)
            {
                // Rethrows to ProcessRequest, whose catch builds the error reply. The finally
                // below still writes whatever log lines were collected up to the failure.
                throw ex;
            }
            finally
            {
                ErrorLogging.LogTrace(log.ToString());
            }
            return doc;
        }

        /// <summary>
        /// Leaves only the last four characters visible, so "123456789" becomes "*****6789". Null,
        /// empty, or values of four characters or fewer become a fixed "****", so short numbers
        /// reveal nothing, not even their length.
        /// </summary>
        private static string MaskNumber(string number)
        {
            if (string.IsNullOrEmpty(number) || number.Length <= 4)
            {
                return "****";
            }
            return new string('*', number.Length - 4) + number.Substring(number.Length - 4);
        }

        /// <Exception>System.Exception</Exception> 
        /// <summary>  
        /// This function is used to convert response xml packet to TERMINAL_SETTINGS class
        /// <params name="xml" >xml packet</params>
        /// <returns> return TERMINAL_SETTINGS class type object  </returns>
        /// 
        public TerminalInfoResponse.TERMINAL_SETTINGS FromXMLtoClass(string xml)
        {
            // Deserialization writes straight into the obj field. If it throws, the error is
            // logged and the previous value of obj, possibly null, is returned.
            try
            {
                //requirement for XML documents....
                XmlSerializer ser = new XmlSerializer(typeof(TerminalInfoResponse.TERMINAL_SETTINGS));
                //create the stream from the xml
                TextReader reader = new StringReader(xml);
                //de-serialize
                obj = (TerminalInfoResponse.TERMINAL_SETTINGS)ser.Deserialize(reader);
                //close the stream
                reader.Close();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return obj;
        }

        /// <Exception>System.Exception</Exception> 
        /// <summary>  
        /// This function is used to convert response xml packet to RESPONSE class
        /// <params name="xml" >xml packet</params>
        /// <returns> return RESPONSE class type object  </returns>
        /// 
        public RESPONSE FromXMLtoResult(string xml)
        {
            // Returns null when the XML does not match the RESPONSE type, and callers that then
            // touch its members throw.
            RESPONSE res = null;

            try
            {
                //requirement for XML documents....
                XmlSerializer ser = new XmlSerializer(typeof(RESPONSE));
                //create the stream from the xml
                TextReader reader = new StringReader(xml);
                //de-serialize
                res = (RESPONSE)ser.Deserialize(reader);
                //close the stream
                reader.Close();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return res;
        }
      
        public string ToXML(object authData)
        {
            // The serializer is built for the runtime type of authData, so any serializable object
            // works. A null argument throws here, before the try.
            XmlSerializer xmls = new XmlSerializer(authData.GetType());

            XmlWriterSettings settings = new XmlWriterSettings();
            // Uses UTF-16 without a byte-order mark, indents the output, and omits the XML
            // declaration, so the output starts directly at the root element.
            settings.Encoding = new UnicodeEncoding(false, false);
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                try
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                    {
                        xmls.Serialize(xmlWriter, authData);
                    }
                }
                catch (Exception ex)
                {
                    // On a serialization error, whatever was already written, possibly nothing, is
                    // returned.
                    ErrorLogging.LogError(ex);
                }
                return textWriter.ToString();
            }
        }
       
        /// <summary>
        /// Converts info.IDENTIFIER to the same-named member of the enum for the terminal's SEC
        /// code. The current value is read through ToString, so a value from any of these enums
        /// maps across. PPD and CCD accept R, F and V, while WEB and TEL accept A, F, V and O. Any
        /// other letter, or a SEC code outside these four cases, leaves IDENTIFIER unchanged.
        /// </summary>
        public void SetIdentitifier(ref Consumer info, ref TerminalInfoResponse.TERMINAL_SETTINGS obj)
        {
            string identifier = info.IDENTIFIER.ToString();
            // Enum.Parse is case-sensitive here and throws ArgumentException when obj.SEC_CODE is
            // not a SEC_CODE member name.
            switch ((SEC_CODE)Enum.Parse(typeof(SEC_CODE), obj.SEC_CODE))
            {
                case SEC_CODE.PPD:
                    switch (identifier)
                    {
                        case "R":
                            info.IDENTIFIER = PPD.DebitCredit.ppdidentifier.R;
                            break;
                        case "F":
                            info.IDENTIFIER = PPD.DebitCredit.ppdidentifier.F;
                            break;

                        case "V":
                            info.IDENTIFIER = PPD.DebitCredit.ppdidentifier.V;
                            break;
                    }
                    break;
                case SEC_CODE.CCD:
                    switch (identifier)
                    {
                        case "R":
                            info.IDENTIFIER = CCD.DebitCredit.ccdidentifier.R;
                            break;
                        case "F":
                            info.IDENTIFIER = CCD.DebitCredit.ccdidentifier.F;
                            break;
                        case "V":
                            info.IDENTIFIER = CCD.DebitCredit.ccdidentifier.V;
                            break;
                    }

                    break;
                case SEC_CODE.WEB:
                    switch (identifier)
                    {
                        case "A":
                            info.IDENTIFIER = WEBS.DebitCredit.webidentifier.A;
                            break;
                        case "F":
                            info.IDENTIFIER = WEBS.DebitCredit.webidentifier.F;
                            break;
                        case "V":
                            info.IDENTIFIER = WEBS.DebitCredit.webidentifier.V;
                            break;
                        case "O":
                            info.IDENTIFIER = WEBS.DebitCredit.webidentifier.O;
                            break;
                    }
                    break;
                case SEC_CODE.TEL:
                    switch (identifier)
                    {
                        case "A":
                            info.IDENTIFIER = TELS.DebitCredit.telidentifier.A;
                            break;
                        case "F":
                            info.IDENTIFIER = TELS.DebitCredit.telidentifier.F;
                            break;
                        case "V":
                            info.IDENTIFIER = TELS.DebitCredit.telidentifier.V;
                            break;
                        case "O":
                            info.IDENTIFIER = TELS.DebitCredit.telidentifier.O;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Uses the same scheme for ACCOUNT_TYPE, compared in lower case: "checking" becomes
        /// Checking and "saving" becomes Savings. Any other text, for example "savings", is left as
        /// it is.
        /// </summary>
        public void SetAccountType(ref Consumer info, ref TerminalInfoResponse.TERMINAL_SETTINGS obj)
        {
            string identifier = info.ACCOUNT_TYPE.ToString();

            switch ((SEC_CODE)Enum.Parse(typeof(SEC_CODE), obj.SEC_CODE))
            {
                case SEC_CODE.PPD:
                    switch (identifier.ToLower())
                    {
                        case "checking":
                            info.ACCOUNT_TYPE = PPD.DebitCredit.accounttype.Checking;
                            break;
                        case "saving":
                            info.ACCOUNT_TYPE = PPD.DebitCredit.accounttype.Savings;
                            break;
                    }
                    break;

                case SEC_CODE.CCD:
                    switch (identifier.ToLower())
                    {
                        case "checking":
                            info.ACCOUNT_TYPE = CCD.DebitCredit.accounttype.Checking;
                            break;
                        case "saving":
                            info.ACCOUNT_TYPE = CCD.DebitCredit.accounttype.Savings;
                            break;
                    }
                    break;
                case SEC_CODE.WEB:
                    switch (identifier.ToLower())
                    {
                        case "checking":
                            info.ACCOUNT_TYPE = WEBS.DebitCredit.accounttype.Checking;
                            break;
                        case "saving":
                            info.ACCOUNT_TYPE = WEBS.DebitCredit.accounttype.Savings;
                            break;
                    }
                    break;
                case SEC_CODE.TEL:
                    switch (identifier.ToLower())
                    {
                        case "checking":
                            info.ACCOUNT_TYPE = TELS.DebitCredit.accounttype.Checking;
                            break;
                        case "saving":
                            info.ACCOUNT_TYPE = TELS.DebitCredit.accounttype.Savings;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Stores one row per processed request and returns its new ID as text, or an empty string
        /// if anything fails. Failures are logged, never thrown.
        /// </summary>
        public string InsertACHTransaction(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info, RESPONSE res)
        {
            StringBuilder log = new StringBuilder();
            string achTransactionInfoID = string.Empty;

            try
            {
                log.AppendLine("Transaction request and response info saving in database start.");
                using (ACHTrnGatewayEntities achEntity = new ACHTrnGatewayEntities())
                {
                    string resultCode = string.Empty;
                    string responseType = string.Empty;
                    string typeCode = string.Empty;
                    string code = string.Empty;
                    string message = string.Empty;

                    #region Response Parsing        
                    
                    // The result fields come from the first authorization message. Without one,
                    // only the first validation result is kept, as ResultCode, and with neither,
                    // all five fields stay empty. A null res throws here and ends in the catch.
                    if (res.AUTHORIZATION_MESSAGE == null)
                    {
                        if(res.VALIDATION_MESSAGE!=null)
                        {
                            resultCode = res.VALIDATION_MESSAGE[0].RESULT;
                        }                        
                    }
                    else
                    {
                        resultCode = Convert.ToString(res.AUTHORIZATION_MESSAGE[0].RESULT_CODE);
                        responseType = Convert.ToString(res.AUTHORIZATION_MESSAGE[0].RESPONSE_TYPE);
                        typeCode = Convert.ToString(res.AUTHORIZATION_MESSAGE[0].TYPE_CODE);
                        code = Convert.ToString(res.AUTHORIZATION_MESSAGE[0].CODE);
                        message = Convert.ToString(res.AUTHORIZATION_MESSAGE[0].MESSAGE);
                    }
                    #endregion

                    #region "Load Database Entity"

                    // Account and routing numbers are stored encrypted with EncryptACH, while
                    // names, address and phone are stored as given. The identifier and account
                    // type are stored as their enum names after the remapping in ProcessRequest.
                    ACHTransactionsInfo loadInfo = new ACHTransactionsInfo
                    {
                        UserID = info.UserID,
                        RequestID = info.REQUEST_ID,
                        MerchantID = info.TERMINAL_ID,
                        AccType = info.ACCOUNT_TYPE.ToString(),
                        AccNum = EncryptionManager.EncryptACH(info.ACCOUNT_NUMBER),
                        CheckNum = info.CHECK_NUMBER,
                        Identifier = info.IDENTIFIER.ToString(),
                        CheckAmt = info.CHECK_AMOUNT.ToString(),
                        RoutingNumber = EncryptionManager.EncryptACH(info.ROUTING_NUMBER),
                        FirstName =info.FIRST_NAME,
                        LastName = info.LAST_NAME,
                        Address1 = info.ADDRESS1,
                        Address2 = info.ADDRESS2,
                        City = info.CITY,
                        Zip = info.ZIP,
                        State = info.STATE.ToString(),
                        Phone = info.PHONE_NUMBER,
                        ResultCode = resultCode,
                        ResponseType = responseType,
                        TypeCode = typeCode,
                        Code = code,
                        Message = message,
                        DatetimeStamp = DateTime.Now,
                        IndustryType = info.IndustryType
                        
                    };
                    #endregion

                    log.AppendLine("Transaction request and response info saved in database before end.");
                    #region "Save to Database"
                    // The ID is read only after SaveChanges, which is when Entity Framework fills
                    // in a database-generated key.
                    achEntity.ACHTransactionsInfoes.Add(loadInfo);
                    achEntity.SaveChanges();

                    #endregion
                    achTransactionInfoID = Convert.ToString(loadInfo.ID);
                }

                log.AppendLine("Transaction request and response info saved in database end.");

            }
            catch (Exception ex)
            {
                // The inner exception is preferred because Entity Framework wraps database errors;
                // the outer one is logged only when there is no inner one.
                ErrorLogging.LogError(ex.InnerException ?? ex);
            }
            finally
            {
                ErrorLogging.LogTrace(log.ToString());
            }
            return achTransactionInfoID;
        }
        #endregion
    }

    /// <summary>
    /// Entry point for ACH work: it processes one check through a Terminal and reads saved
    /// transaction history back from the database.
    /// </summary>
    public class ACHGateway
    {
        public class ACH
        {
            public string Resp { get; set; }
            
            public string TokenStatus {get;set;}
        }
        /// <summary>  
        /// To process request 
        /// </summary>
        /// <params name="info" >An object of type Consumer</params>    
        /// <returns>Either type string of xmldocument object </returns>
        public string ProcessACHRequest(Consumer info)
        {
            Terminal myTerminal = null;
            string result = string.Empty;
            string tid = string.Empty;

            // The account and routing numbers arrive encrypted and are decrypted in place, so info
            // holds plain values from here on. InsertACHTransaction later encrypts them again with
            // EncryptACH for storage.
            info.ACCOUNT_NUMBER = EncryptionManager.Decrypt(info.ACCOUNT_NUMBER);
            info.ROUTING_NUMBER = EncryptionManager.Decrypt(info.ROUTING_NUMBER);

            // Only the exact string "Restaurant" uses the restaurant database. Every other value,
            // null included, uses the retail database and is overwritten with "Retail", which is
            // the value that gets stored.
            if(info.IndustryType== "Restaurant")
            {
                tid = GetRestTID(info.UserID, info.SEC_CODE);
            }
            else
            {
                tid = GetTID(info.UserID, info.SEC_CODE);
                info.IndustryType = "Retail";
            }
            

            // An empty lookup result, which also covers any lookup error, keeps the TERMINAL_ID
            // the caller supplied.
            if (!String.IsNullOrEmpty(tid))
            {
                info.TERMINAL_ID = tid;
            }
            // Convert.ToInt32 throws if TERMINAL_ID is not numeric. This happens outside any try,
            // so the exception reaches the caller.
            myTerminal = new Terminal(Convert.ToInt32(info.TERMINAL_ID));
            // Settings must be fetched before ProcessRequest on the same Terminal, because this
            // call creates the gateway client and fills the settings that ProcessRequest uses.
            result = myTerminal.GetCertificationTerminalSettings();

            // STATE is re-parsed by name into the CCD state enum, and a name that is not a member
            // throws to the caller.
            info.STATE = (CCD.DebitCredit.statesandprovinces)Enum.Parse(typeof(CCD.DebitCredit.statesandprovinces), info.STATE.ToString());
            // The same case-insensitive "exception" test used in GetCertificationTerminalSettings
            // stops processing here and returns the gateway's error text.
            if (result.ToLower().Contains("exception"))
            {
                return result;
            }
            else
            {               
                result = myTerminal.ProcessRequest(info);
            }
            return result;
        }
        /// <summary>  
        /// To GetGetTransactionHistory 
        /// </summary>
        /// <params name="objTransactionHistoryRequest" >An object of type Consumer</params>    
        /// <returns>Either type string of xmldocument object </returns>
        public List<TransactionHistoryResponse> GetTransactionHistory(TransactionHistoryRequest objTransactionHistoryRequest)
        {
            // Reads a user's saved ACH transactions between two dates through the
            // GetACHTransactionHistory function import and maps each row to a response object.
            // Errors are logged, and whatever was mapped before the failure, possibly nothing, is
            // returned.
            StringBuilder log = new StringBuilder();
            List<TransactionHistoryResponse> lstTransactionHistoryResponse = new List<TransactionHistoryResponse>();

            try
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                 log.AppendLine(methodName + "started to execute-------");  
                using (ACHTrnGatewayEntities achEntity = new ACHTrnGatewayEntities())
                {
                    // Both dates pass through GenericApiHandler.ParseDateTimeFormat and then
                    // Convert.ToDateTime. ToList runs the whole query before any mapping starts.
                    foreach (GetACHTransactionHistory_Result transaction in achEntity.GetACHTransactionHistory(Convert.ToInt32(objTransactionHistoryRequest.UserID), Convert.ToDateTime(GenericApiHandler.ParseDateTimeFormat(objTransactionHistoryRequest.FromDate)), Convert.ToDateTime(GenericApiHandler.ParseDateTimeFormat(objTransactionHistoryRequest.ToDate))).ToList())
                    {
                        // Null database values become 0 through Convert, and an empty transaction
                        // time gives an empty TransactionDate. SystemTrace is always set to 0.
                        TransactionHistoryResponse transactionHistory = new TransactionHistoryResponse
                        {
                            ResponseCode = transaction.ResponseCode,
                            UserID = Convert.ToInt32(transaction.UserID),
                            TransactionID = Convert.ToInt32(transaction.TransactionID),
                            ApprovedOrDeclinedMessage = transaction.ApprovedOrDeclinedMessage,
                            TransactionDate = string.IsNullOrEmpty(Convert.ToString(transaction.TransactionDateTime))
            ? string.Empty : GenericApiHandler.ParseDateTimeForResponse(Convert.ToString(transaction.TransactionDateTime)),
                            TransactionAmount = Convert.ToDouble(transaction.TransactionAmount),
                            SystemTrace = 0
                        };
                        lstTransactionHistoryResponse.Add(transactionHistory);
                    }
                    log.AppendLine(methodName +"ended to execute-------");  
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex.InnerException ?? ex);
            }
            finally
            {
                ErrorLogging.LogTrace(log.ToString());
            }
            return lstTransactionHistoryResponse;
        }

        /// <summary>  
        /// To get MiD against userID and sec code
        /// <params name="userID" > userID</params>    
        /// <params name="userID" > SecCode</params>    
        /// <returns>Either type string of xmldocument object </returns>
        private string GetTID(long userID, string SecCode)
        {
            // Looks up the terminal ID for a user and SEC code by running usp_GetACHTID on the
            // RetailPDContext database, and returns the first column of the first row. Any error
            // is logged and yields an empty string.
            string tid = string.Empty;

            try
            {
                SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["RetailPDContext"].ConnectionString);

                SqlCommand cmd = new SqlCommand();
                con.Open();
                cmd.Connection = con;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "usp_GetACHTID";

                SqlParameter uid = new SqlParameter("@userID", userID);
                uid.Direction = ParameterDirection.Input;
                // Both parameters are sent typed as strings, so the numeric user ID is passed as
                // text.
                uid.DbType = DbType.String;
                cmd.Parameters.Add(uid);

                SqlParameter sc = new SqlParameter("@SecCode", SecCode);
                sc.Direction = ParameterDirection.Input;
                sc.DbType = DbType.String;
                cmd.Parameters.Add(sc);

                ErrorLogging.LogTrace("SecCode is:"+ SecCode);

                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);
                // Only the table count is checked. An empty first table makes Rows[0] throw, and
                // the catch turns that into an empty result.
                if (ds.Tables.Count > 0)
                {
                    tid = Convert.ToString(ds.Tables[0].Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return tid;
        }

        /// <summary>  
        /// To get MiD against userID and sec code
        /// <params name="userID" > userID</params>    
        /// <params name="userID" > SecCode</params>    
        /// <returns>Either type string of xmldocument object </returns>
        private string GetRestTID(long userID, string SecCode)
        {
            // Runs the same lookup as GetTID, but against the RestaurantPDContext database.
            string tid = string.Empty;

            try
            {
                SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["RestaurantPDContext"].ConnectionString);

                SqlCommand cmd = new SqlCommand();
                con.Open();
                cmd.Connection = con;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "usp_GetACHTID";

                SqlParameter uid = new SqlParameter("@userID", userID);
                uid.Direction = ParameterDirection.Input;
                uid.DbType = DbType.String;
                cmd.Parameters.Add(uid);

                SqlParameter sc = new SqlParameter("@SecCode", SecCode);
                sc.Direction = ParameterDirection.Input;
                sc.DbType = DbType.String;
                cmd.Parameters.Add(sc);

                ErrorLogging.LogTrace("SecCode is:" + SecCode);

                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    tid = Convert.ToString(ds.Tables[0].Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return tid;
        }
    }
}
