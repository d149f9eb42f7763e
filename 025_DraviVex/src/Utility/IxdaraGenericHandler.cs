/*
 * Prepares and sends payment-gateway requests and reads localized message text for the mobile API.
 * Request models are mapped into entity or transaction objects, which are then turned into
 * ampersand-joined S-numbered key/value strings. Those strings are wrapped in JSON and POSTed over
 * HttpWebRequest to gateway URLs read from appSettings, and the caller gets back the raw reply or
 * a fixed failure string. Separate paths issue and store an encrypted API token through a stored
 * procedure, post void/refund payloads to a Payeezy endpoint, and post ACH requests whose XML
 * reply is parsed into an ACHResponse. All methods are static, and several share the static
 * TraceLog buffer: CreateFunctionStartTrace and CreateFunctionEndTrace append to it around a
 * traced call, and some error paths write it to the log and then clear it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Transactions;
using System.Web;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using static DraviVex.Utility.IxdaRaStructureAndEnum;
using DraviVex.Entities;
using DraviVex.Models;

namespace DraviVex.Utility
{
    /// <summary>
    /// Holds no instance state; the static properties and the TraceLog field below are shared by
    /// every request in the process, so a value set during one call is visible to all concurrent
    /// calls.
    /// </summary>
    public class IxdaraGenericHandler
    {
        #region private variables
        /// <summary>
        /// Builds the path to ResourceSpanish.xml under the folder named by the ResourcePath app
        /// setting, and does so again on every access. If the setting is missing, the null
        /// concatenates as empty and gives the root-relative path \ResourceSpanish.xml.
        /// </summary>
        private static string ResourceFilePath
        {
            get
            {
                string filePath = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]);
                filePath = filePath + "\\ResourceSpanish.xml";
                return filePath;
            }
        }
        /// <summary>
        /// Mobile English resource file; GetResourceValue(string, string) uses it for any language
        /// other than mx, including null or empty.
        /// </summary>
        private static string ResourceFilePathEnglish
        {
            get
            {
                string filePath = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]);
                filePath = filePath + "\\MobileResourceEnglish.xml";
                return filePath;
            }
        }
        /// <summary>
        /// Mobile Spanish resource file; GetResourceValue(string, string) chooses it only when
        /// language is mx in any letter case.
        /// </summary>
        private static string ResourceFilePathSpanish
        {
            get
            {
                string filePath = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]);
                filePath = filePath + "\\MobileResourceSpanish.xml";
                return filePath;
            }
        }
        #endregion
        /// <summary>
        /// Copies an invoice request into a new InvoiceDetails entity, so the entity carries empty
        /// strings instead of null text and 0 instead of null amounts. CustomerInfo itself must be
        /// non-null because its members are read without a check, and there is no catch, so any
        /// exception reaches the caller. IssueDate is always the server's current local time,
        /// whatever the request holds.
        /// </summary>
        public static DraviVex.Entities.InvoiceDetails ixdaraSetInvoiceDetailsValue(DraviVex.Models.IxdaRaInvoiceDetailsRequest invoiceDetailRequest)
        {
            #region
            DraviVex.Entities.InvoiceDetails invoiceDetails = new DraviVex.Entities.InvoiceDetails();
            invoiceDetails.RecieptNumber = (invoiceDetailRequest.ReceiptNumber == null) ? string.Empty : invoiceDetailRequest.ReceiptNumber;
            invoiceDetails.InvoiceNumber = (invoiceDetailRequest.InvoiceNumber == null) ? string.Empty : invoiceDetailRequest.InvoiceNumber;
            invoiceDetails.MerchantId = (invoiceDetailRequest.MerchantId == null) ? string.Empty : invoiceDetailRequest.MerchantId;
            // SubTotalAmount, TotalAmount, TaxAmount, TaxPercentage and TipAmount all fall back to
            // 0 when the request leaves them null.
            invoiceDetails.SubTotalAmount = (invoiceDetailRequest.SubTotalAmount == null) ? 0 : invoiceDetailRequest.SubTotalAmount;
            invoiceDetails.TotalAmount = (invoiceDetailRequest.TotalAmount == null) ? 0 : invoiceDetailRequest.TotalAmount;
            invoiceDetails.TaxAmount = (invoiceDetailRequest.TaxAmount == null) ? 0 : invoiceDetailRequest.TaxAmount;
            invoiceDetails.TaxPercentage = (invoiceDetailRequest.TaxPercentage == null) ? 0 : invoiceDetailRequest.TaxPercentage;
            invoiceDetails.SendVia = (invoiceDetailRequest.SendVia == null) ? string.Empty : invoiceDetailRequest.SendVia;
            // A request whose CustomerInfo is null throws NullReferenceException here, before any
            // of the customer fields are copied.
            invoiceDetails.CustomerEmailId = (invoiceDetailRequest.CustomerInfo.EmailId == null) ? string.Empty : invoiceDetailRequest.CustomerInfo.EmailId;
            invoiceDetails.CustomerFirstName = (invoiceDetailRequest.CustomerInfo.FirstName == null) ? string.Empty : invoiceDetailRequest.CustomerInfo.FirstName;
            invoiceDetails.CustomerLastName = (invoiceDetailRequest.CustomerInfo.LastName == null) ? string.Empty : invoiceDetailRequest.CustomerInfo.LastName;
            invoiceDetails.CustomerMobileNumber = (invoiceDetailRequest.CustomerInfo.MobileNumber == null) ? string.Empty : invoiceDetailRequest.CustomerInfo.MobileNumber;
            invoiceDetails.UserId = invoiceDetailRequest.UserID;
            // A null or empty DueDate becomes the current time. Any other text is parsed by
            // Convert.ToDateTime under the current culture, so text that culture cannot read
            // throws FormatException to the caller.
            invoiceDetails.DueDate = (string.IsNullOrEmpty(invoiceDetailRequest.DueDate)) ? DateTime.Now : Convert.ToDateTime(invoiceDetailRequest.DueDate);
            invoiceDetails.IssueDate = DateTime.Now;
            invoiceDetails.CompanyName = (invoiceDetailRequest.CompanyName == null) ? string.Empty : invoiceDetailRequest.CompanyName;
            invoiceDetails.CountryCode = (invoiceDetailRequest.CountryCode == null) ? string.Empty : invoiceDetailRequest.CountryCode;
            invoiceDetails.M_Language = (invoiceDetailRequest.Language == null) ? string.Empty : invoiceDetailRequest.Language;
            invoiceDetails.TenderType = (invoiceDetailRequest.TenderType == null) ? string.Empty : invoiceDetailRequest.TenderType;
            invoiceDetails.TipAmount = (invoiceDetailRequest.TipAmount == null) ? 0 : invoiceDetailRequest.TipAmount;
            invoiceDetails.Latitude = (invoiceDetailRequest.Latitude == null) ? string.Empty : invoiceDetailRequest.Latitude;
            invoiceDetails.Longitude = (invoiceDetailRequest.Longitude == null) ? string.Empty : invoiceDetailRequest.Longitude;
            // Zero maps to zero and any other value is copied, so AmountTender and AmountChanges
            // pass through with the value the request gave.
            invoiceDetails.AmountTender = (invoiceDetailRequest.AmountTender == 0) ? 0 : invoiceDetailRequest.AmountTender;
            invoiceDetails.AmountChanges = (invoiceDetailRequest.AmountChanges == 0) ? 0 : invoiceDetailRequest.AmountChanges;
            invoiceDetails.IsRecurringPayment = (invoiceDetailRequest.IsRecurringPayment) ? invoiceDetailRequest.IsRecurringPayment : false;
            // Only positive discounts are kept: 2.5 becomes 2.5m, while 0 or -3 both become 0m.
            invoiceDetails.Discount = (invoiceDetailRequest.Discount > 0) ? Convert.ToDecimal(invoiceDetailRequest.Discount) : Convert.ToDecimal(0);
            // If the flag is null it becomes false; otherwise its value is copied. The same rule
            // applies to IsAllied on the next line.
            invoiceDetails.IsEmvTalriVik = (!object.Equals(invoiceDetailRequest.IsEmvTalriVik, null)) ? invoiceDetailRequest.IsEmvTalriVik : false;
            invoiceDetails.IsAllied = (!object.Equals(invoiceDetailRequest.IsAllied, null)) ? invoiceDetailRequest.IsAllied : false;
            return invoiceDetails;
            #endregion
        }

        /// <summary>
        /// Many methods below set both switches to true on entry; because they are static, that
        /// value is seen by every other caller in the process.
        /// </summary>
        public static bool IsTraceEnabled { get; set; }
        public static bool IsTransactionInfoLogEnabled { get; set; }

        /// <summary>
        /// Read from the MobileAppErrorLog app setting on every access; nothing is cached.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                string filePath = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["MobileAppErrorLog"]);
                return filePath;
            }
        }
        /// <summary>
        /// Process-wide trace buffer shared by every caller. SendToServer and SendToServerTalriVik
        /// log it on success without clearing it. Their error paths, and the error path of
        /// GetResourceValue(MessageLog), log it and then clear it. Entries from requests running at
        /// the same time can interleave in it.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// Get Api Token for Industry Type (Retail,Ticket Only,GiftCard,Restaurant etc..)
        /// </summary>
        /// <param name="request"></param>
        /// <param name="industryType"></param>
        /// <returns></returns>
        public static string GetApiToken(DraviVex.Models.Credential request, string industryType)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            var functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            IxdaRaErrorLogging.LogInfo(functionName);
            string outputResult = string.Empty;
            try
            {
                // The token is a fresh GUID string encrypted by EncryptManager, so each call
                // produces a new value.
                string learn = EncryptManager.Encrypt(Guid.NewGuid().ToString());

                using (IxdaRaEntities dbEntity = new IxdaRaEntities())
                {
                    // The stored procedure receives the user id, the encrypted token and the
                    // industry type. Its first result is converted to bool, and a missing result
                    // converts to false.
                    bool result = Convert.ToBoolean(dbEntity.usp_ixdaraGenerateValidUserToken(request.UserID, learn, industryType).FirstOrDefault());
                    // Callers can tell the outcomes apart only by the returned text: the token
                    // itself, Token not created, or Unable to connect to server. from the catch
                    // below.
                    if (result == true)
                    {
                        outputResult = learn;
                    }
                    else
                    {
                        outputResult = "Token not created";
                    }
                }
                return outputResult;

            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
                return "Unable to connect to server.";
            }
            finally
            {

            }
        }

        /// <summary>
        /// Maps a void/refund request onto a TransactionRequest for card transactions; ChipType is
        /// always mag_swipe and InvoiceNumber is copied unchanged.
        /// </summary>
        public static DraviVex.Models.TransactionRequest SetTransactionRequestValueForCardTransaction(DraviVex.Models.IxdaRaVoid invoiceDetailRequest)
        {
            #region assigning values
            DraviVex.Models.TransactionRequest objTransactionRequest = new DraviVex.Models.TransactionRequest();
            objTransactionRequest.UserID = invoiceDetailRequest.UserId;
            objTransactionRequest.MID = (invoiceDetailRequest.MerchantId == null) ? string.Empty : invoiceDetailRequest.MerchantId;
            objTransactionRequest.TID = (invoiceDetailRequest.TerminalId == null) ? string.Empty : invoiceDetailRequest.TerminalId;
            objTransactionRequest.UserSystemTrace = invoiceDetailRequest.SystemTrace;
            // IndustaryType is assigned only when Type is non-empty.
            // GetFormattedTransactionRequest calls ToLower on that property, so it must hold a
            // value before the two methods are chained.
            if (!string.IsNullOrEmpty(invoiceDetailRequest.Type))
            {
                objTransactionRequest.IndustaryType = invoiceDetailRequest.Type;
            }



            // MessageType 2 maps to Refund and 3 maps to AVR; any other value leaves MessageType
            // as the new TransactionRequest had it.
            if (invoiceDetailRequest.MessageType == 2)
            {
                objTransactionRequest.MessageType = (int)IxdaraTransactionType.Refund;
            }
            else if (invoiceDetailRequest.MessageType == 3)
            {
                objTransactionRequest.MessageType = (int)IxdaraTransactionType.AVR;
            }
            objTransactionRequest.ChipType = "mag_swipe";
            objTransactionRequest.InvoiceNumber = invoiceDetailRequest.InvoiceNumber;
            #endregion

            return objTransactionRequest;
        }

        /// <summary>
        /// Get formatted transaction request parameter
        /// </summary>
        /// <param name="objRequest"></param>
        /// <returns></returns>
        public static string GetFormattedTransactionRequest(DraviVex.Models.TransactionRequest objRequest, bool isOptBlue)
        {
            // Builds the gateway's flat request string, made of S00, S01 and so on joined with &.
            // The layout is chosen by industry type (retail, talrivik or restaurant, compared
            // case-insensitively) and by isOptBlue; any other type returns an empty string. Values
            // are inserted without encoding, so they must not contain & or =.
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            StringBuilder formattedRequest = new StringBuilder();
            // ToLower throws NullReferenceException when IndustaryType is null; this method has no
            // catch, so the exception reaches the caller.
            if (objRequest.IndustaryType.ToLower() == "retail")
            {
                if (isOptBlue)
                {
                    // Retail OptBlue layout: S00=102, customer name, email, description and
                    // company in S17–S21, card type in S36, MID and TID in S32 and S33, and the
                    // list ends at S49 with no trailing &.
                    formattedRequest.Append("S00=102&");
                    formattedRequest.Append("S01=" + objRequest.UserID.ToString() + "&");
                    // Amounts and trace numbers are written with ToString() under the current
                    // culture, so a culture that uses a comma as decimal separator writes 12,50
                    // rather than 12.50.
                    formattedRequest.Append("S02=" + objRequest.TransactionAmount.ToString() + "&");
                    formattedRequest.Append("S03=&");
                    formattedRequest.Append("S04=&");
                    formattedRequest.Append("S05=CREDIT&");
                    formattedRequest.Append("S06=&");
                    formattedRequest.Append("S07=&");
                    formattedRequest.Append("S08=" + objRequest.UserSystemTrace.ToString() + "&");
                    formattedRequest.Append("S09=" + objRequest.MessageType.ToString() + "&");
                    formattedRequest.Append("S10=&");
                    formattedRequest.Append("S11=&");
                    formattedRequest.Append("S12=&");
                    formattedRequest.Append("S13=&");
                    formattedRequest.Append("S14=&");
                    formattedRequest.Append("S15=&");
                    formattedRequest.Append("S16=" + objRequest.InvoiceNumber + "&");
                    formattedRequest.Append("S17=" + objRequest.FirstName + "&");
                    formattedRequest.Append("S18=" + objRequest.LastName + "&");
                    formattedRequest.Append("S19=" + objRequest.EMailId + "&");
                    formattedRequest.Append("S20=" + objRequest.Description + "&");
                    formattedRequest.Append("S21=" + objRequest.CompanyName + "&");
                    formattedRequest.Append("S22=0&");
                    formattedRequest.Append("S23=&");
                    formattedRequest.Append("S24=&");
                    formattedRequest.Append("S25=&");
                    formattedRequest.Append("S26=&");
                    formattedRequest.Append("S27=&");
                    formattedRequest.Append("S28=&");
                    formattedRequest.Append("S29=P&");
                    formattedRequest.Append("S30=&");
                    formattedRequest.Append("S31=&");
                    formattedRequest.Append("S32=" + objRequest.MID + "&");
                    formattedRequest.Append("S33=" + objRequest.TID + "&");
                    formattedRequest.Append("S34=&");
                    formattedRequest.Append("S35=&");
                    formattedRequest.Append("S36=" + objRequest.CardType + "&");
                    formattedRequest.Append("S37=&");
                    formattedRequest.Append("S38=mag_swipe&");
                    formattedRequest.Append("S39=&");
                    formattedRequest.Append("S40=&");
                    formattedRequest.Append("S41=&");
                    formattedRequest.Append("S42=&");
                    formattedRequest.Append("S43=&");
                    formattedRequest.Append("S44=&");
                    formattedRequest.Append("S45=&");
                    formattedRequest.Append("S46=&");
                    formattedRequest.Append("S47=&");
                    formattedRequest.Append("S48=&");
                    formattedRequest.Append("S49=");
                }
                else
                {
                    // Retail non-OptBlue sends the same leading fields but leaves S17–S21 empty.
                    // It also uses S29=A, S31=0, S36=credit and S38=Keyed, and runs through S56.
                    formattedRequest.Append("S00=102&");
                    formattedRequest.Append("S01=" + objRequest.UserID.ToString() + "&");
                    formattedRequest.Append("S02=" + objRequest.TransactionAmount.ToString() + "&");
                    formattedRequest.Append("S03=&");
                    formattedRequest.Append("S04=&");
                    formattedRequest.Append("S05=CREDIT&");
                    formattedRequest.Append("S06=&");
                    formattedRequest.Append("S07=&");
                    formattedRequest.Append("S08=" + objRequest.UserSystemTrace.ToString() + "&");
                    formattedRequest.Append("S09=" + objRequest.MessageType.ToString() + "&");
                    formattedRequest.Append("S10=&S11=&S12=&S13=&S14=&S15=&");
                    formattedRequest.Append("S16=" + objRequest.InvoiceNumber + "&");
                    formattedRequest.Append("S17=&S18=&S19=&S20=&S21=&");
                    formattedRequest.Append("S22=0&");
                    formattedRequest.Append("S23=&S24=&S25=&S26=&S27=&S28=&");
                    formattedRequest.Append("S29=A&S30=&S31=0&");
                    formattedRequest.Append("S32=" + objRequest.MID + "&");
                    formattedRequest.Append("S33=" + objRequest.TID + "&");
                    formattedRequest.Append("S34=&S35=&S36=credit&S37=&S38=Keyed&S39=&S40=&S41=&S42=&S43=&S44=&S45=&S46=&S47=&S48=&S49=&S50=&S51=&S52=&S53=&S54=&S55=&S56=0");
                }
            }
            else if (objRequest.IndustaryType.ToLower() == "talrivik")
            {
                // Both talrivik layouts start with S00=204. They carry device model in S45 and the
                // issuer-card flag in S60, and they move MID and TID to S43 and S44.
                if (isOptBlue)
                {
                    formattedRequest.Append("S00=204&");
                    formattedRequest.Append("S01=" + objRequest.UserID.ToString() + "&");
                    formattedRequest.Append("S02=" + objRequest.TransactionAmount.ToString() + "&");
                    formattedRequest.Append("S03=&");
                    formattedRequest.Append("S04=&");
                    formattedRequest.Append("S05=credit&");
                    formattedRequest.Append("S06=&");
                    formattedRequest.Append("S07=&");
                    formattedRequest.Append("S08=" + objRequest.UserSystemTrace.ToString() + "&");
                    formattedRequest.Append("S09=" + objRequest.MessageType.ToString() + "&");
                    formattedRequest.Append("S10=&S11=&S12=&S13=&S14=&S15=&");
                    formattedRequest.Append("S16=" + objRequest.InvoiceNumber + "&");
                    formattedRequest.Append("S17= " + objRequest.FirstName + "&");
                    formattedRequest.Append("S18=" + objRequest.LastName + "&");
                    formattedRequest.Append("S19=&");
                    formattedRequest.Append("S20=&S21=&");
                    formattedRequest.Append("S22=0&");
                    formattedRequest.Append("S23=&");
                    // S42 depends on MessageType: 507 when it is 2 and 506 otherwise. The other
                    // fixed values from S24 to S41 are the same either way.
                    if (objRequest.MessageType == 2)
                        formattedRequest.Append("S24=&S25=&S26=0.00&S27=0.00&S28=&S29=1&S30=0.00&S31=P&S32=CAR WASH&S33=0.00&S34=GASOLINE&S35=0.00&S36=SMOKING FEE&S37=0.00&S38=CAR DENT&S39=0.00&S40=NONE&S41=&S42=507&");
                    else
                        formattedRequest.Append("S24=&S25=&S26=0.00&S27=0.00&S28=&S29=1&S30=0.00&S31=P&S32=CAR WASH&S33=0.00&S34=GASOLINE&S35=0.00&S36=SMOKING FEE&S37=0.00&S38=CAR DENT&S39=0.00&S40=NONE&S41=&S42=506&");
                    formattedRequest.Append("S43=" + objRequest.MID + "&");
                    formattedRequest.Append("S44=" + objRequest.TID + "&");
                    formattedRequest.Append("S45=" + objRequest.DeviceModel + "&");
                    formattedRequest.Append("S46=&S47=credit&S48=&S49=mag_swipe&S50=&S51=&S52=&S53=&S54=&S55=0&S56=Contact&S57=0&S58=&S59=");
                    // IsUSissureCard is sent as its ToString() text.
                    formattedRequest.Append("S60=" + objRequest.IsUSissureCard.ToString() + "&");
                    formattedRequest.Append("S61=0&S62=&S63=&S64=&S65=&S66=&S67=&S68=&S69=&S70=&S71=&S72=&S73=&S74=&S75=&S76=&S77=&S78=Retail&");
                    // The OptBlue talrivik layout repeats the MID in S79 and ends at S83.
                    formattedRequest.Append("S79=" + objRequest.MID + "&");
                    formattedRequest.Append("S80=&S81=1&S82=0.00&S83=0.00");
                }
                else
                {
                    // Non-OptBlue talrivik differs from the OptBlue one in these ways: S01 is
                    // empty instead of carrying the user id, email goes in S19, S57 is 1 with S58
                    // and S59 set to 0.00, and the list ends at S73.
                    formattedRequest.Append("S00=204&");
                    formattedRequest.Append("S01=&");
                    formattedRequest.Append("S02=" + objRequest.TransactionAmount.ToString() + "&");
                    formattedRequest.Append("S03=&");
                    formattedRequest.Append("S04=&");
                    formattedRequest.Append("S05=credit&");
                    formattedRequest.Append("S06=&");
                    formattedRequest.Append("S07=&");
                    formattedRequest.Append("S08=" + objRequest.UserSystemTrace.ToString() + "&");
                    formattedRequest.Append("S09=" + objRequest.MessageType.ToString() + "&");
                    formattedRequest.Append("S10=&S11=&S12=&S13=&S14=&S15=&");
                    formattedRequest.Append("S16=" + objRequest.InvoiceNumber + "&");
                    formattedRequest.Append("S17=" + objRequest.FirstName + "&");
                    formattedRequest.Append("S18=" + objRequest.LastName + "&");
                    formattedRequest.Append("S19=" + objRequest.EMailId + "&");
                    formattedRequest.Append("S20=&S21=&");
                    formattedRequest.Append("S22=0&");
                    formattedRequest.Append("S23=&");
                    // Same 507/506 choice for S42 as in the OptBlue talrivik branch.
                    if (objRequest.MessageType == 2)
                        formattedRequest.Append("S24=&S25=&S26=0.00&S27=0.00&S28=&S29=1&S30=0.00&S31=P&S32=CAR WASH&S33=0.00&S34=GASOLINE&S35=0.00&S36=SMOKING FEE&S37=0.00&S38=CAR DENT&S39=0.00&S40=NONE&S41=&S42=507&");
                    else
                        formattedRequest.Append("S24=&S25=&S26=0.00&S27=0.00&S28=&S29=1&S30=0.00&S31=P&S32=CAR WASH&S33=0.00&S34=GASOLINE&S35=0.00&S36=SMOKING FEE&S37=0.00&S38=CAR DENT&S39=0.00&S40=NONE&S41=&S42=506&");
                    formattedRequest.Append("S43=" + objRequest.MID + "&");
                    formattedRequest.Append("S44=" + objRequest.TID + "&");
                    formattedRequest.Append("S45=" + objRequest.DeviceModel + "&");
                    formattedRequest.Append("S46=&S47=credit&S48=&S49=mag_swipe&S50=&S51=&S52=&S53=&S54=&S55=0&S56=Contact&S57=1&S58=0.00&S59=0.00&");
                    formattedRequest.Append("S60=" + objRequest.IsUSissureCard.ToString() + "&");
                    formattedRequest.Append("S61=0&S62=&S63=&S64=&S65=&S66=&S67=&S68=&S69=&S70=&S71=&S72=&S73=");
                }
            }
            else if (objRequest.IndustaryType.ToLower() == "restaurant")
            {
                if (isOptBlue)
                {
                    // Restaurant OptBlue builds the same fields as retail OptBlue, field for
                    // field.
                    formattedRequest.Append("S00=102&");
                    formattedRequest.Append("S01=" + objRequest.UserID.ToString() + "&");
                    formattedRequest.Append("S02=" + objRequest.TransactionAmount.ToString() + "&");
                    formattedRequest.Append("S03=&");
                    formattedRequest.Append("S04=&");
                    formattedRequest.Append("S05=CREDIT&");
                    formattedRequest.Append("S06=&");
                    formattedRequest.Append("S07=&");
                    formattedRequest.Append("S08=" + objRequest.UserSystemTrace.ToString() + "&");
                    formattedRequest.Append("S09=" + objRequest.MessageType.ToString() + "&");
                    formattedRequest.Append("S10=&");
                    formattedRequest.Append("S11=&");
                    formattedRequest.Append("S12=&");
                    formattedRequest.Append("S13=&");
                    formattedRequest.Append("S14=&");
                    formattedRequest.Append("S15=&");
                    formattedRequest.Append("S16=" + objRequest.InvoiceNumber + "&");
                    formattedRequest.Append("S17=" + objRequest.FirstName + "&");
                    formattedRequest.Append("S18=" + objRequest.LastName + "&");
                    formattedRequest.Append("S19=" + objRequest.EMailId + "&");
                    formattedRequest.Append("S20=" + objRequest.Description + "&");
                    formattedRequest.Append("S21=" + objRequest.CompanyName + "&");
                    formattedRequest.Append("S22=0&");
                    formattedRequest.Append("S23=&");
                    formattedRequest.Append("S24=&");
                    formattedRequest.Append("S25=&");
                    formattedRequest.Append("S26=&");
                    formattedRequest.Append("S27=&");
                    formattedRequest.Append("S28=&");
                    formattedRequest.Append("S29=P&");
                    formattedRequest.Append("S30=&");
                    formattedRequest.Append("S31=&");
                    formattedRequest.Append("S32=" + objRequest.MID + "&");
                    formattedRequest.Append("S33=" + objRequest.TID + "&");
                    formattedRequest.Append("S34=&");
                    formattedRequest.Append("S35=&");
                    formattedRequest.Append("S36=" + objRequest.CardType + "&");
                    formattedRequest.Append("S37=&");
                    formattedRequest.Append("S38=mag_swipe&");
                    formattedRequest.Append("S39=&");
                    formattedRequest.Append("S40=&");
                    formattedRequest.Append("S41=&");
                    formattedRequest.Append("S42=&");
                    formattedRequest.Append("S43=&");
                    formattedRequest.Append("S44=&");
                    formattedRequest.Append("S45=&");
                    formattedRequest.Append("S46=&");
                    formattedRequest.Append("S47=&");
                    formattedRequest.Append("S48=&");
                    formattedRequest.Append("S49=");
                }
                else
                {
                    // Restaurant non-OptBlue follows the retail non-OptBlue layout up to S33 and
                    // then sends DeviceModel in S34.
                    formattedRequest.Append("S00=102&");
                    formattedRequest.Append("S01=" + objRequest.UserID.ToString() + "&");
                    formattedRequest.Append("S02=" + objRequest.TransactionAmount.ToString() + "&");
                    formattedRequest.Append("S03=&");
                    formattedRequest.Append("S04=&");
                    formattedRequest.Append("S05=CREDIT&");
                    formattedRequest.Append("S06=&");
                    formattedRequest.Append("S07=&");
                    formattedRequest.Append("S08=" + objRequest.UserSystemTrace.ToString() + "&");
                    formattedRequest.Append("S09=" + objRequest.MessageType.ToString() + "&");
                    formattedRequest.Append("S10=&S11=&S12=&S13=&S14=&S15=&");
                    formattedRequest.Append("S16=" + objRequest.InvoiceNumber + "&");
                    formattedRequest.Append("S17=&S18=&S19=&S20=&S21=&");
                    formattedRequest.Append("S22=0&");
                    formattedRequest.Append("S23=&S24=&S25=&S26=&S27=&S28=&");
                    formattedRequest.Append("S29=A&S30=&S31=0&");
                    formattedRequest.Append("S32=" + objRequest.MID + "&");
                    formattedRequest.Append("S33=" + objRequest.TID + "&");
                    formattedRequest.Append("S34=" + objRequest.DeviceModel + "&");
                    formattedRequest.Append("S35 =&S36=credit&S37=&S38=Keyed&S39=&S40=&S41=&S42=&S43=&S44=&S45=&S46=&S47=&S48=&S49=&S50=&S51=&S52=&S53=&S54=&S55=&S56=0");
                }
            }

            return formattedRequest.ToString();
        }

        /// <summary>
        /// POSTs a formatted request string to the gateway chosen by industry type and returns the
        /// raw response body. giftcard, restaurant and retail each have their own URL setting; any
        /// other type, talrivik included, goes to WCFGatewayTalriVikURL.
        /// </summary>
        public static string SendToServer(string request, string IndustryType)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            var functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            // Appends the start marker and the request text to the shared TraceLog, which is
            // written to the log at the end or in the catch.
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            string outputResult = string.Empty;
            try
            {
                DraviVex.Models.WCFRequest objWCFRequest = new WCFRequest();
                HttpWebRequest httpRequest = null;
                objWCFRequest.Request = request;
                // ServicePointManager settings are process-wide, so this assignment affects every
                // later HttpWebRequest in the application, not only this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                // The string is wrapped as the Request property of a WCFRequest and serialized
                // with Newtonsoft, which leaves out null properties.
                string postData = JsonConvert.SerializeObject(objWCFRequest, Newtonsoft.Json.Formatting.None, new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, });
                // A null IndustryType throws here. The catch turns that into the same Unable to
                // connect to server. reply that a network failure produces.
                if (IndustryType.ToString().ToLower().Equals("giftcard"))
                {
                    // WebRequest.Create throws when the chosen URL setting is missing, and the
                    // catch reports that as a connection failure too.
                    httpRequest = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFGatewayGiftCardTransactionURL"]);
                }
                else if (IndustryType.ToString().ToLower().Equals("restaurant"))
                {
                    httpRequest = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFGatewayRestaurantURL"]);
                }
                else if (IndustryType.ToString().ToLower().Equals("retail"))
                {
                    httpRequest = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFGatewayRetailURL"]);
                }
                else
                {
                    httpRequest = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFGatewayTalriVikURL"]);
                }
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                httpRequest.ContentLength = postData.Length;
                // The whole body must be written and the stream closed before GetResponse is
                // called, because ContentLength has been fixed in advance.
                using (var writer = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    writer.Write(postData);
                    writer.Close();
                }

                // GetResponse throws WebException for a non-success HTTP status, and that
                // exception lands in the catch below.
                using (var responseReader = new StreamReader(httpRequest.GetResponse().GetResponseStream()))
                {
                    // postData is reused to hold the response body, which is returned as-is
                    // without being parsed.
                    postData = responseReader.ReadToEnd();
                    IxdaRaErrorLogging.WriteLog("After responseReader postData" + postData);
                }
                CreateFunctionEndTrace(functionName);
                IxdaRaErrorLogging.LogTrace(TraceLog.ToString());
                return postData;
            }
            catch (Exception ex)
            {
                // Any failure, from URL lookup to reading the response, is logged and reported to
                // the caller only as this fixed text.
                IxdaRaErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                IxdaRaErrorLogging.LogError(ex);
                return "Unable to connect to server.";
            }
            finally
            {

            }
        }


        /// <summary>
        /// to get static values from resourcexml file
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string GetResourceValue(IxdaRaStructureAndEnum.MessageLog search)
        {
            // Looks up the enum name of search as the key attribute of an item element in
            // ResourceSpanish.xml, and reads the file again on every call.
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            var functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("search :");
            functionParams.Append(search);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // A missing or malformed file throws here; the catch logs the exception and
                // rethrows it, so callers must handle it.
                xmlDocument.Load(ResourceFilePath);

                // The file is loaded into an XmlDocument, and then its InnerXml is parsed again as
                // an XDocument for the LINQ query.
                XDocument document = XDocument.Parse(xmlDocument.InnerXml);
                // The key match is exact and case-sensitive against search.ToString(): a member
                // named Foo matches key="Foo" but not key="foo", and no match returns null. An
                // item without a key attribute makes Equals throw NullReferenceException.
                string value = document.Descendants("item")
                            .Where(c => ((string)c.Attribute("key")).Equals(search.ToString()))
                            .Select(c => c.Attribute("value").Value).FirstOrDefault();
                CreateFunctionEndTrace(functionName);
                return value;
            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                IxdaRaErrorLogging.LogError(ex);
                throw;
            }
        }
        /// <summary>
        /// Get formatted transaction request parameter for ticket only close
        /// </summary>
        /// <param name="objRequest"></param>
        /// <returns></returns>
        public static string GetFormattedTransactionRequestCloseTicket(DraviVex.Models.CloseTalriVikRequest objRequest, bool isOptBlue, bool IsAllied = false)
        {
            // Builds the close-ticket request string, which always has S00=204, S09=1, S23=1 and
            // S42=502. The stored TransactionInfo row that matches both InvoiceNumber and
            // TerminalID supplies the name, email and issuer-card values that the non-OptBlue
            // layout sends. When no row matches, those values stay empty.
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;

            string USIsIssureCard = string.Empty, Emailid_new = string.Empty, Firstname_new = string.Empty, Lastname_new = string.Empty;
            // The context is disposed before the string is built, so only the copied strings are
            // used afterwards.
            using (IxdaRaEntities dbEntity = new IxdaRaEntities())
            {
                // Takes the first row that matches both invoice and terminal; when several rows
                // match, which one comes back depends on database order.
                TransactionInfo ObjsoftwareType = dbEntity.TransactionInfo.Where(x => x.InvoiceNumber == objRequest.InvoiceNumber && x.TerminalID == objRequest.TerminalID).FirstOrDefault();
                if (ObjsoftwareType != null)
                {
                    Emailid_new = ObjsoftwareType.EMailId == null ? "" : ObjsoftwareType.EMailId;
                    Firstname_new = ObjsoftwareType.FirstName == null ? "" : ObjsoftwareType.FirstName;
                    Lastname_new = ObjsoftwareType.LastName == null ? "" : ObjsoftwareType.LastName;
                    // IsUSissureCard is kept as its ToString() text.
                    USIsIssureCard = ObjsoftwareType.IsUSissureCard.ToString();
                }
            }
            StringBuilder formattedRequest = new StringBuilder();


            // The OptBlue layout sends an empty S01 and empty S17–S19, while the non-OptBlue one
            // sends the user id and the looked-up customer fields.
            if (isOptBlue)
            {
                formattedRequest.Append("S00=204&");
                formattedRequest.Append("S01=&");
                formattedRequest.Append("S02=" + objRequest.TransactionAmount.ToString() + "&");
                formattedRequest.Append("S03=&");
                formattedRequest.Append("S04=&");
                formattedRequest.Append("S05=credit&");
                formattedRequest.Append("S06=&");
                formattedRequest.Append("S07=&");
                formattedRequest.Append("S08=" + objRequest.SystemTrace.ToString() + "&");
                formattedRequest.Append("S09=1&"); //close ticket
                formattedRequest.Append("S10=&S11=&S12=&S13=&S14=&S15=&");
                formattedRequest.Append("S16=" + objRequest.InvoiceNumber + "&");
                formattedRequest.Append("S17=&");
                formattedRequest.Append("S18=&");
                formattedRequest.Append("S19=&");
                formattedRequest.Append("S20=&S21=&");
                // In the OptBlue layout S22 is 0 whether or not IsAllied is set.
                if (IsAllied)
                    formattedRequest.Append("S22=0&");
                else
                    formattedRequest.Append("S22=0&");

                formattedRequest.Append("S23=1&");
                // These fixed fields differ from the non-OptBlue close: S26, S27 and S31 are
                // empty, and S29 is 1 instead of 0.
                formattedRequest.Append("S24=&S25=&S26=&S27=&S28=&S29=1&S30=0.00&S31=&S32=CAR WASH&S33=0.00&S34=GASOLINE&S35=0.00&S36=SMOKING FEE&S37=0.00&S38=CAR DENT&S39=0.00&S40=NONE&S41=&S42=502&");
                formattedRequest.Append("S43=" + objRequest.MerchantID + "&");
                formattedRequest.Append("S44=" + objRequest.TerminalID + "&");
                formattedRequest.Append("S45=" + objRequest.DeviceType + "&");
                // Ends at S73, with S57=1 and S58–S60 empty.
                formattedRequest.Append("S46=&S47=credit&S48=&S49=mag_swipe&S50=&S51=&S52=&S53=&S54=&S55=0&S56=Contact&S57=1&S58=&S59=&S60=&S61=0&S62=&S63=&S64=&S65=&S66=&S67=&S68=&S69=&S70=&S71=&S72=&S73=");
            }
            else
            {
                formattedRequest.Append("S00=204&");
                formattedRequest.Append("S01=" + objRequest.UserID.ToString() + "&");
                formattedRequest.Append("S02=" + objRequest.TransactionAmount.ToString() + "&");
                formattedRequest.Append("S03=&");
                formattedRequest.Append("S04=&");
                formattedRequest.Append("S05=credit&");
                formattedRequest.Append("S06=&");
                formattedRequest.Append("S07=&");
                formattedRequest.Append("S08=" + objRequest.SystemTrace.ToString() + "&");
                formattedRequest.Append("S09=1&"); //close ticket
                formattedRequest.Append("S10=&S11=&S12=&S13=&S14=&S15=&");
                formattedRequest.Append("S16=" + objRequest.InvoiceNumber + "&");
                formattedRequest.Append("S17= " + Firstname_new + "&");
                formattedRequest.Append("S18=" + Lastname_new + "&");
                formattedRequest.Append("S19=" + Emailid_new + "&");
                formattedRequest.Append("S20=&S21=&");
                // In the non-OptBlue layout S22 is 0 for an Allied close and 1 otherwise.
                if (IsAllied)
                    formattedRequest.Append("S22=0&");
                else
                    formattedRequest.Append("S22=1&");

                formattedRequest.Append("S23=1&"); //isClosedTicket
                formattedRequest.Append("S24=&S25=&S26=0.00&S27=0.00&S28=&S29=0&S30=0.00&S31=P&S32=CAR WASH&S33=0.00&S34=GASOLINE&S35=0.00&S36=SMOKING FEE&S37=0.00&S38=CAR DENT&S39=0.00&S40=NONE&S41=&S42=502&");
                formattedRequest.Append("S43=" + objRequest.MerchantID + "&");
                formattedRequest.Append("S44=" + objRequest.TerminalID + "&");
                formattedRequest.Append("S45=" + objRequest.DeviceType + "&");
                // USIsIssureCard from the stored row goes in S60; it is empty when no row matched.
                formattedRequest.Append("S46=&S47=credit&S48=&S49=mag_swipe&S50=&S51=&S52=&S53=&S54=&S55=0&S56=Contact&S57=1&S58=0.00&S59=0.00&S60=" + USIsIssureCard + "&S61=0&S62=&S63=&S64=&S65=&S66=&S67=&S68=&S69=&S70=&S71=&S72=&S73=");
            }

            string requestedBodyForClose = formattedRequest.ToString();
            return requestedBodyForClose;
        }

        /// <summary>
        /// Posts a Payeezy void/refund payload as JSON to the PayeezyTransaction URL and returns
        /// the reply decoded as a JSON string. A non-success HTTP status gives Fail, and any other
        /// failure gives Unable to connect to server.
        /// </summary>
        public static string SendToServerTalriVikforPayyezy(PayeezyVoidrefund payeezy)
        {
            string outputResult = string.Empty;

            try
            {
                var javaScriptSerializer = new JavaScriptSerializer();
                string postData = JsonConvert.SerializeObject(payeezy);
                // The full serialized payload is written to the log before it is sent.
                IxdaRaErrorLogging.WriteLog("Inside the PayeezyTransactionRequestData function for Invoice :" + postData);

                HttpWebRequest httpRequest;
                httpRequest = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["PayeezyTransaction"]);
                /*takes the url value from the webconfig*/
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                httpRequest.ContentLength = postData.Length;
                // This callback is set on the static ServicePointManager, so from here on it
                // governs certificate checks for every HTTPS request in the process. It accepts a
                // certificate only when there are no SSL policy errors.
                ServicePointManager.ServerCertificateValidationCallback = delegate (object s, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                {
                    return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                };
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                try
                {
                    using (var writer = new StreamWriter(httpRequest.GetRequestStream()))
                    {
                        writer.Write(postData);
                    }

                    using (var responseReader = new StreamReader(httpRequest.GetResponse().GetResponseStream()))
                    {
                        postData = responseReader.ReadToEnd();
                        // The body must be a JSON string literal: "abc" with its quotes yields
                        // abc. A JSON object, plain text or null throws instead, and the outer
                        // catch turns that into Unable to connect to server.
                        outputResult = javaScriptSerializer.Deserialize<string>(postData).ToString();
                    }
                    return outputResult;
                }
                catch (WebException ex)
                {
                    // WebException is thrown when StatusCode is NOT 200
                    int resp;

                    // ex.Response is null when no response arrived, for example on a timeout.
                    // GetResponseStream then throws inside this handler, and the outer catch
                    // returns Unable to connect to server.
                    var _response = (HttpWebResponse)ex.Response;
                    var _dataStream = _response.GetResponseStream();
                    // A ProtocolError means the server answered with an error status, so its body
                    // is logged and Fail is returned. Any other WebException that still carries a
                    // response also returns Fail.
                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = (HttpWebResponse)ex.Response;
                        resp = (int)response.StatusCode;
                        var status = response.StatusCode;
                        var Description = response.StatusDescription;
                        using (var stream = response.GetResponseStream())
                        using (var reader = new StreamReader(stream))
                        {
                            var ss = reader.ReadToEnd();
                            IxdaRaErrorLogging.WriteLog("Payeezy Transaction Exception : " + JsonConvert.SerializeObject(ss) + Environment.NewLine);

                            return "Fail";
                        }
                    }
                    return "Fail";
                }
            }
            catch (Exception ex)
            {

                // Logs the type, message, stack trace and inner exception, then falls through to
                // return the fixed failure text.
                IxdaRaErrorLogging.WriteLog(Environment.NewLine + ex.GetType().FullName + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.InnerException?.ToString());

                outputResult = "Unable to connect to server.";
            }
            return outputResult;
        }

        /// <summary>
        /// sending request to get sale and Close Ticket for Mobile App
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static string SendToServerTalriVik(string request, bool isOptBlue)
        {
            // Sends a formatted sale or close-ticket string to WCFGatewayTalriVikURL and returns
            // the raw body. Both isOptBlue branches read the same setting, so the flag does not
            // change the destination.
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            var functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);

            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            string outputResult = string.Empty;
            try
            {

                DraviVex.Models.WCFRequest objWCFRequest = new WCFRequest();
                HttpWebRequest httpRequest = null;
                objWCFRequest.Request = request;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                var javaScriptSerializer = new JavaScriptSerializer();
                // Unlike SendToServer, this serializes with JavaScriptSerializer, which writes
                // null properties of WCFRequest instead of omitting them.
                string postData = javaScriptSerializer.Serialize(objWCFRequest);
                if (isOptBlue)
                {
                    httpRequest = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFGatewayTalriVikURL"]);
                }
                else
                {
                    httpRequest = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFGatewayTalriVikURL"]);
                }
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                httpRequest.ContentLength = postData.Length;
                using (var writer = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    writer.Write(postData);
                }

                using (var responseReader = new StreamReader(httpRequest.GetResponse().GetResponseStream()))
                {
                    postData = responseReader.ReadToEnd();
                    outputResult = postData;
                }

                CreateFunctionEndTrace(functionName);
                IxdaRaErrorLogging.LogTrace(TraceLog.ToString());
                return outputResult;
            }
            catch (Exception ex)
            {
                // Errors are logged together with the accumulated trace, TraceLog is cleared, and
                // the caller gets the fixed failure text instead of an exception.
                IxdaRaErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                IxdaRaErrorLogging.LogError(ex);
                return "Unable to connect to server.";
            }
            finally
            {
            }
        }

        /// <summary>
        /// to get static messages from xml file.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetResourceValue(string key, string language)
        {
            // Returns the value of the first item whose key matches after trimming and
            // upper-casing, or null when nothing matches. The Spanish mobile file is used when
            // language is mx and the English one otherwise. Element and attribute names come from
            // IxdaRaMobileAppStaticValue.
            var functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("key :");
            functionParams.Append(key);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            try
            {
                // Trimming means " Foo " and "foo" find the same item. A null key throws here, and
                // the catch rethrows it.
                string keyText = key.Trim();
                XmlDocument xmlDocument = new XmlDocument();
                if (!string.IsNullOrEmpty(language) && language.ToLower().Equals("mx"))
                {
                    xmlDocument.Load(ResourceFilePathSpanish);
                }
                else
                {
                    xmlDocument.Load(ResourceFilePathEnglish);
                }


                XDocument document = XDocument.Parse(xmlDocument.InnerXml);
                // ToUpper uses the current culture, so key matching follows that culture's casing
                // rules.
                string value = document.Descendants(IxdaRaMobileAppStaticValue.itemTagXML)
                            .Where(c => ((string)c.Attribute(IxdaRaMobileAppStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper()))
                            .Select(c => c.Attribute(IxdaRaMobileAppStaticValue.valueAttributeXML).Value).FirstOrDefault();
                CreateFunctionEndTrace(functionName);
                return value;

            }
            catch (Exception ex)
            {
                // Unlike the MessageLog overload, this catch neither logs nor clears TraceLog, so
                // the start marker appended above stays in the buffer.
                IxdaRaErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Appends a header for one traced call: the start line, a dash rule as long as that line,
        /// the parameter text, and the rule again. For SendToServer the start line is 35 characters
        /// plus Environment.NewLine, so on Windows the rule is 37 dashes.
        /// </summary>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            string functionStart = "=> Start of function : " + functionName + Environment.NewLine;
            string separator = new string('-', functionStart.Length) + Environment.NewLine;
            TraceLog.Append(functionStart);
            TraceLog.Append(separator);
            TraceLog.Append(functionParams);
            TraceLog.Append(separator);
        }

        /// <summary>
        /// Appends only the closing marker, without a separator; the only thing that pairs it with
        /// its start entry is call order in the same shared buffer.
        /// </summary>
        public static void CreateFunctionEndTrace(string functionName)
        {
            string functionEnd = "=> End of function : " + functionName + Environment.NewLine;
            TraceLog.Append(functionEnd);
        }

        #region "ACH"
        /// <summary>
        /// Posts an ACH request with a Token header to WCFGatewayACHURL and maps the reply into an
        /// ACHResponse. The reply is JSON whose Resp property holds XML; its RESULT element decides
        /// pass or fail. On a pass, MESSAGE becomes Result and an id is cut out of RESPONSE. Any
        /// exception sets Error to the fixed failure text and returns the same object.
        /// </summary>
        public static DraviVex.Models.ACHResponse SendACHServer(DraviVex.Models.IxdaraACHRequest request, string header)
        {
            DraviVex.Models.ACHResponse objResponse = new DraviVex.Models.ACHResponse();
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            IxdaRaErrorLogging.LogInfo("SendACHServer Request:" + new JavaScriptSerializer().Serialize(request));
            // The header value itself is never logged; only *** appears when one is present.
            IxdaRaErrorLogging.LogInfo("SendACHServer header:" + (string.IsNullOrEmpty(header) ? string.Empty : "***"));
            var functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);

            functionParams.Append(Environment.NewLine);
            IxdaRaErrorLogging.LogInfo(functionName);
            string result = string.Empty;
            string message = string.Empty;
            try
            {
                // The serialized request is nested under an info property, giving a body such as
                // {"info":{...}}.
                string json = "{\"info\":" + new JavaScriptSerializer().Serialize(request) + "}";
                IxdaRaErrorLogging.LogInfo("ACHURL : " + WebConfigurationManager.AppSettings["WCFGatewayACHURL"]);
                // WebRequest.Create throws if this setting is missing, and the catch reports that
                // as a connection failure.
                var httpRequest = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFGatewayACHURL"]);
                IxdaRaErrorLogging.LogInfo("Post Data Value " + json);
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                // The token travels in a custom Token header, not in the JSON body.
                httpRequest.Headers["Token"] = header;
                httpRequest.ContentLength = json.Length;

                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                IxdaRaErrorLogging.LogInfo(new JavaScriptSerializer().Serialize(httpRequest));
                using (var writer = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    writer.Write(json);
                    IxdaRaErrorLogging.LogInfo("Request Pos data");
                    IxdaRaErrorLogging.LogInfo("Request Pos data" + json);
                }

                using (var responseReader = new StreamReader(httpRequest.GetResponse().GetResponseStream()))
                {
                    IxdaRaErrorLogging.LogInfo("Enter Response " + responseReader);

                    json = responseReader.ReadToEnd();
                    IxdaRaErrorLogging.LogInfo("Response" + json);
                    IxdaraAPITokenResponse objRes = new JavaScriptSerializer().Deserialize<IxdaraAPITokenResponse>(json);
                    XmlDocument doc = new XmlDocument();
                    // objRes.Resp must be a well-formed XML document; otherwise LoadXml throws and
                    // control goes to the catch.
                    doc.LoadXml(objRes.Resp);
                    IxdaRaErrorLogging.LogInfo("objRes " + objRes);
                    // Indexing [0] throws when the element is absent; the same holds for MESSAGE
                    // and RESPONSE below.
                    result = doc.GetElementsByTagName("RESULT")[0].InnerText;
                    IxdaRaErrorLogging.LogInfo("Result 588(Line) " + result);
                    // Only a RESULT equal to passed, in any case, counts as success. Any other
                    // text sets Result to Failed and leaves ResultId unset.
                    if (result.ToLower() == "passed")
                    {
                        result = doc.GetElementsByTagName("MESSAGE")[0].InnerText;
                        message = doc.GetElementsByTagName("RESPONSE")[0].InnerText;
                        // ResultId extraction traced on a RESPONSE of p.q.r.xd1234567890Ayz. The
                        // fourth dot-separated part is xd1234567890Ayz, and the text after its
                        // first lowercase d, up to any next d, is 1234567890Ayz. The text before
                        // the first uppercase A is then 1234567890. Fewer than four parts, or no
                        // d, throws and ends in the catch.
                        var split1 = message.Split('.');
                        var split2 = split1[3].Split('d');
                        var split3 = split2[1].Split('A');
                        // A decline keeps only the first 8 characters of that text, 12345678 in
                        // the example, and Substring throws if the text is shorter than 8. A
                        // MESSAGE that contains both words is treated as a decline, because this
                        // test runs first.
                        if (result.ToLower().Contains("decline"))
                        {
                            objResponse.ResultId = split3[0].Substring(0, 8);
                            objResponse.Result = result;

                        }
                        else if (result.ToLower().Contains("approval"))
                        {
                            // An approval keeps the whole extracted text. A MESSAGE that contains
                            // neither word leaves Result and ResultId unset.
                            objResponse.ResultId = split3[0];
                            objResponse.Result = result;

                        }


                    }
                    else
                    {
                        objResponse.Result = "Failed";

                    }
                }
                return objResponse;
            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
                objResponse.Error = "Unable to connect to server.";
                return objResponse;
            }
        }
        #endregion

    }
}
