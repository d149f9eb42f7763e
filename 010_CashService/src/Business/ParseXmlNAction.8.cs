/*
 * Manages tender records, each merchant's reporting mode and tax lookup in the CashService
 * database, turns request and response models into XML strings, and fetches a Clover merchant's
 * gateway settings over HTTP. Each tender method opens its own CashServiceContext and matches
 * tenders by exact merchant ID plus a case-insensitive tender ID. Each one fills a
 * TenderResponseListModel with the merchant's tenders and reporting mode, and SaveTenderDetails,
 * UpdateTenderDetails and GetTenderDetails fall back to "Auto" when no mode is stored.
 * SaveTenderDetails writes the mode through SaveReportingMode, which uses a separate context and
 * commits at once. GetMerchantTerminalID stores the gateway configuration once per merchant and
 * terminal, and returns the terminal ID or an empty string.
 */
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace CashService.Business
{
    public static partial class ParseXmlNAction
    {
        #region Tender Details
        /// <summary>
        /// Inserts or updates each tender in the request, then returns the merchant's tenders,
        /// reporting mode and tax settings. An existing tender only gets its new name, and
        /// Reportable is written only when a tender is inserted. merchantId is overwritten on each
        /// item, so the returned list and mode belong to the last item's merchant, while the tax
        /// lookup uses the request-level MerchantId.
        /// </summary>
        public static TenderResponseListModel SaveTenderDetails(TenderDetailRequestList tenderModelRequest)
        {
            try
            {
                TenderResponseListModel tenderResponse = new TenderResponseListModel();

                string merchantId = string.Empty;
                using (CashServiceContext cnx = new CashServiceContext())
                {
                    // Allows each query on this context up to 180 seconds before it times out.
                    cnx.Database.CommandTimeout = 180;
                    TenderDetails tenderDetails = new Entities.TenderDetails();
                    foreach (var tenderModel in tenderModelRequest.ListTenderRequest)
                    {
                        merchantId = tenderModel.MerchantId;
                        // ToLower on both sides makes the tender ID match ignore case, so a
                        // request tender "CASH" finds a stored "cash", while the merchant ID must
                        // match exactly. Counting and then fetching with FirstOrDefault costs two
                        // database round trips per tender.
                        var tenderCount = cnx.TenderDetails.Where(x => x.TenderId.ToLower() == tenderModel.TenderId.ToLower() && x.MerchantId == merchantId).Count();
                        // Only the insert branch calls SaveReportingMode with the request's Mode,
                        // so a request whose tenders all exist leaves the stored mode unchanged.
                        // That call commits in its own context before this tender is added, so the
                        // mode stays saved even if the SaveChanges below fails.
                        if (tenderCount > 0)
                        {
                            tenderDetails = cnx.TenderDetails.Where(x => x.TenderId.ToLower() == tenderModel.TenderId.ToLower() && x.MerchantId == merchantId).FirstOrDefault();
                            tenderDetails.TenderName = tenderModel.TenderName;
                        }
                        else
                        {
                            // To save reporting mode in same command
                            SaveReportingMode(merchantId, tenderModelRequest.Mode);

                            tenderDetails = new Entities.TenderDetails();
                            tenderDetails.TenderId = tenderModel.TenderId;
                            tenderDetails.MerchantId = tenderModel.MerchantId;
                            tenderDetails.TenderName = tenderModel.TenderName;
                            tenderDetails.Reportable = tenderModel.Reportable;

                            cnx.TenderDetails.Add(tenderDetails);
                        }
                        // Saving inside the loop commits each tender on its own. If a later item
                        // throws, the earlier items stay saved and the exception goes to the
                        // caller through the rethrow.
                        cnx.SaveChanges();
                    }
                    // Reads back every tender stored for merchantId, so the list also holds rows
                    // saved by earlier calls, not only the ones in this request.
                    tenderResponse.ListTenderResponse = cnx.TenderDetails.Where(x => x.MerchantId == merchantId).Select(x => new TenderDetailResponse { MerchantId = x.MerchantId, TenderId = x.TenderId, TenderName = x.TenderName, Reportable = x.Reportable }).ToList();

                    // Reporting mode
                    int count = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(merchantId)).Count();
                    // The mode comes from the first MerchantReportingMode row for the merchant.
                    // With no such row the response reports "Auto", although nothing is written to
                    // the database.
                    if (count > 0)
                    {
                        string reportingMode = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(merchantId)).FirstOrDefault().ReportingMode;
                        tenderResponse.Mode = reportingMode;
                    }
                    else
                    {
                        tenderResponse.Mode = "Auto";
                    }
                    // State and municipal tax
                    var user = cnx.User.Where(x => x.CreditMerchantID == tenderModelRequest.MerchantId).FirstOrDefault();
                    // The User is matched on CreditMerchantID exactly as the request gives it,
                    // with no trimming or zero padding, unlike GetTaxDetails. Without a match the
                    // state and municipal taxes are reported as zero and the reduced-rate flag as
                    // false.
                    if (user != null)
                    {
                        tenderResponse.StateTax = user.SaleTax;
                        tenderResponse.MunicipalTaxs = user.MunicipalTaxs;
                        tenderResponse.IsReducedStateTax = user.IsReducedStateTax;
                        tenderResponse.ReducedStateTax = user.ReducedStateTax;
                    }
                    else
                    {
                        tenderResponse.StateTax = 0;
                        tenderResponse.MunicipalTaxs = 0;
                        tenderResponse.IsReducedStateTax = false;
                    }
                }
                return tenderResponse;
            }
            catch
            {
                // A bare throw rethrows the exception with its stack trace intact.
                throw;
            }
        }
        /// <summary>
        /// Only changes tenders that already exist: name, merchant ID and Reportable are
        /// overwritten, and unknown tender IDs are skipped without an insert. The reporting mode is
        /// only read here, never written. No command timeout is set, so the context's default
        /// applies.
        /// </summary>
        public static TenderResponseListModel UpdateTenderDetails(List<TenderDetailRequest> tenderModelRequest)
        {
            try
            {
                TenderResponseListModel tenderResponse = new TenderResponseListModel();
                string merchantId = string.Empty;
                using (CashServiceContext cnx = new CashServiceContext())
                {
                    TenderDetails tenderDetails = new Entities.TenderDetails();
                    foreach (var tenderModel in tenderModelRequest)
                    {
                        merchantId = tenderModel.MerchantId;
                        var tenderCount = cnx.TenderDetails.Where(x => x.TenderId.ToLower() == tenderModel.TenderId.ToLower() && x.MerchantId == merchantId).Count();
                        // A tender ID with no stored match is skipped, and the caller gets no
                        // error for it.
                        if (tenderCount > 0)
                        {
                            tenderDetails = cnx.TenderDetails.Where(x => x.TenderId.ToLower() == tenderModel.TenderId.ToLower() && x.MerchantId == merchantId).FirstOrDefault();
                            tenderDetails.TenderName = tenderModel.TenderName;
                            tenderDetails.MerchantId = tenderModel.MerchantId;
                            tenderDetails.Reportable = tenderModel.Reportable;
                            // Saves each matched tender as soon as it changes, so the list built
                            // below already shows the new values.
                            cnx.SaveChanges();
                        }
                        // The list and mode are rebuilt on every pass, so the final response
                        // reflects the last item's merchant. An empty request list leaves
                        // ListTenderResponse and Mode at whatever the new model starts with.
                        tenderResponse.ListTenderResponse = cnx.TenderDetails.Where(x => x.MerchantId == merchantId).Select(x => new TenderDetailResponse { MerchantId = x.MerchantId, TenderId = x.TenderId, TenderName = x.TenderName, Reportable = x.Reportable }).ToList();

                        // Reporting mode
                        int count = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(merchantId)).Count();
                        if (count > 0)
                        {
                            string reportingMode = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(merchantId)).FirstOrDefault().ReportingMode;
                            tenderResponse.Mode = reportingMode;
                        }
                        else
                        {
                            tenderResponse.Mode = "Auto";
                        }
                    }
                }
                return tenderResponse;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the rows matching one tender ID (ignoring case) for the merchant, along with the
        /// reporting mode. When the merchant has no reporting-mode row, Mode is left unset here,
        /// whereas GetTenderDetails would report "Auto".
        /// </summary>
        public static TenderResponseListModel RetrieveReportalble(TenderDetailRequest tenderModel)
        {
            TenderResponseListModel tenderResponse = new TenderResponseListModel();
            try
            {
                using (CashServiceContext cnx = new CashServiceContext())
                {
                    cnx.Database.CommandTimeout = 180;

                    tenderResponse.ListTenderResponse = cnx.TenderDetails.Where(x => x.TenderId.ToLower() == tenderModel.TenderId.ToLower() && x.MerchantId == tenderModel.MerchantId).Select(x => new TenderDetailResponse { TenderName = x.TenderName, TenderId = x.TenderId, MerchantId = x.MerchantId, Reportable = x.Reportable }).ToList();

                    // Reporting mode
                    int count = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(tenderModel.MerchantId)).Count();
                    if (count > 0)
                    {
                        tenderResponse.Mode = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(tenderModel.MerchantId)).FirstOrDefault().ReportingMode;
                    }
                }
                return tenderResponse;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// A read-only lookup of every tender the merchant has, plus its reporting mode. There is
        /// no try block and no command timeout, so database errors reach the caller directly.
        /// </summary>
        public static TenderResponseListModel GetTenderDetails(TenderDetailRequest tenderModel)
        {
            TenderResponseListModel tenderResponse = new TenderResponseListModel();
            using (CashServiceContext cnx = new CashServiceContext())
            {
                tenderResponse.ListTenderResponse = cnx.TenderDetails.Where(x => x.MerchantId == tenderModel.MerchantId).Select(x => new TenderDetailResponse { MerchantId = x.MerchantId, TenderId = x.TenderId, TenderName = x.TenderName, Reportable = x.Reportable }).ToList();

                int count = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(tenderModel.MerchantId)).Count();
                if (count > 0)
                {
                    string reportingMode = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(tenderModel.MerchantId)).FirstOrDefault().ReportingMode;
                    tenderResponse.Mode = reportingMode;
                }
                else
                {
                    tenderResponse.Mode = "Auto";
                }
            }
            return tenderResponse;
        }
        #endregion
        #region "Reporting Mode"
        /// <summary>
        /// Writes the mode for the merchant, updating the existing row or inserting a new one, and
        /// returns the value it wrote in both cases. Calling it twice for the same merchant
        /// overwrites the first value instead of adding a second row, as long as only one row
        /// exists.
        /// </summary>
        public static StringResponse SaveReportingMode(string merchantId, string reportingMode)
        {
            try
            {
                StringResponse objResponse = new StringResponse();

                using (CashServiceContext cnx = new CashServiceContext())
                {
                    int count = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(merchantId)).Count();
                    if (count > 0)
                    {
                        // Updates the first matching row, so if a merchant somehow had two rows,
                        // only one would change.
                        MerchantReportingMode mrm = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(merchantId)).FirstOrDefault();
                        mrm.ReportingMode = reportingMode;
                        cnx.SaveChanges();

                        objResponse.StringResponseResult = reportingMode;
                    }
                    else
                    {
                        MerchantReportingMode mrm = new MerchantReportingMode();
                        mrm.ReportingMode = reportingMode;
                        mrm.MerchantId = merchantId;

                        cnx.MerchantReportingMode.Add(mrm);
                        cnx.SaveChanges();

                        objResponse.StringResponseResult = reportingMode;
                    }
                }
                return objResponse;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the merchant's stored mode. When no row exists, StringResponseResult is left
        /// unset and no "Auto" fallback is applied.
        /// </summary>
        public static StringResponse GetReportingMode(string merchantId)
        {
            try
            {
                StringResponse objResponse = new StringResponse();

                using (CashServiceContext cnx = new CashServiceContext())
                {
                    int count = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(merchantId)).Count();
                    if (count > 0)
                    {
                        objResponse.StringResponseResult = cnx.MerchantReportingMode.Where(x => x.MerchantId.Equals(merchantId)).FirstOrDefault().ReportingMode;
                    }
                }
                return objResponse;
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region XML Serialization
        /// <summary>
        /// Serializes the model's runtime type into a memory stream and loads it into an
        /// XmlDocument, then returns InnerXml. Because PreserveWhitespace is false by default, the
        /// reload drops the serializer's indentation and the result is compact markup. The
        /// overloads below use the same steps for other model types.
        /// </summary>
        public static string CreateXML(ControlResponse controlResponse)
        {
            XmlDocument xmlDoc = new XmlDocument();   // Create an XML document object
            // Using GetType means a derived instance is serialized with its own members. A null
            // argument throws a NullReferenceException here, before anything is written.
            XmlSerializer xmlSerializer = new XmlSerializer(controlResponse.GetType());
            using (MemoryStream xmlStream = new MemoryStream())
            {
                xmlSerializer.Serialize(xmlStream, controlResponse);
                // Serialize leaves the stream positioned at its end, so without rewinding, Load
                // would find no content and throw.
                xmlStream.Position = 0;
                xmlDoc.Load(xmlStream);
                return xmlDoc.InnerXml;
            }
        }
        /// <summary>
        /// Same serialize, rewind and reload steps as above, applied to a transaction request.
        /// </summary>
        public static string CreateXML(TransactionRequest transactionRequest)
        {
            XmlDocument xmlDoc = new XmlDocument();   // Create an XML document object
            XmlSerializer xmlSerializer = new XmlSerializer(transactionRequest.GetType());
            using (MemoryStream xmlStream = new MemoryStream())
            {
                xmlSerializer.Serialize(xmlStream, transactionRequest);
                xmlStream.Position = 0;
                xmlDoc.Load(xmlStream);
                return xmlDoc.InnerXml;
            }
        }
        public static string CreateXML(TenderDetailRequestList tenderDetails)
        {
            XmlDocument xmlDoc = new XmlDocument();   // Create an XML document object
            XmlSerializer xmlSerializer = new XmlSerializer(tenderDetails.GetType());
            using (MemoryStream xmlStream = new MemoryStream())
            {
                xmlSerializer.Serialize(xmlStream, tenderDetails);
                xmlStream.Position = 0;
                xmlDoc.Load(xmlStream);
                return xmlDoc.InnerXml;
            }
        }
        public static string CreateXML(TenderResponseListModel tenderDetails)
        {
            XmlDocument xmlDoc = new XmlDocument();   // Create an XML document object
            XmlSerializer xmlSerializer = new XmlSerializer(tenderDetails.GetType());
            using (MemoryStream xmlStream = new MemoryStream())
            {
                xmlSerializer.Serialize(xmlStream, tenderDetails);
                xmlStream.Position = 0;
                xmlDoc.Load(xmlStream);
                return xmlDoc.InnerXml;
            }
        }
        /// <summary>
        /// Same steps for a StringResponse. XmlSerializer leaves out a null string property, so an
        /// unset StringResponseResult produces no element for it.
        /// </summary>
        public static string CreateXML(StringResponse stringResponse)
        {
            XmlDocument xmlDoc = new XmlDocument();   // Create an XML document object
            XmlSerializer xmlSerializer = new XmlSerializer(stringResponse.GetType());
            using (MemoryStream xmlStream = new MemoryStream())
            {
                xmlSerializer.Serialize(xmlStream, stringResponse);
                xmlStream.Position = 0;
                xmlDoc.Load(xmlStream);
                return xmlDoc.InnerXml;
            }
        }
        public static string CreateXML(TenderDetailRequest tenderDetails)
        {
            XmlDocument xmlDoc = new XmlDocument();   // Create an XML document object
            XmlSerializer xmlSerializer = new XmlSerializer(tenderDetails.GetType());
            using (MemoryStream xmlStream = new MemoryStream())
            {
                xmlSerializer.Serialize(xmlStream, tenderDetails);
                xmlStream.Position = 0;
                xmlDoc.Load(xmlStream);
                return xmlDoc.InnerXml;
            }
        }
        /// <summary>
        /// XmlSerializer gives a List&lt;TenderDetailRequest&gt; the root element
        /// ArrayOfTenderDetailRequest, which is not the root produced by the
        /// TenderDetailRequestList overload.
        /// </summary>
        public static string CreateXML(List<TenderDetailRequest> tenderDetails)
        {
            XmlDocument xmlDoc = new XmlDocument();   // Create an XML document object
            XmlSerializer xmlSerializer = new XmlSerializer(tenderDetails.GetType());
            using (MemoryStream xmlStream = new MemoryStream())
            {
                xmlSerializer.Serialize(xmlStream, tenderDetails);
                xmlStream.Position = 0;
                xmlDoc.Load(xmlStream);
                return xmlDoc.InnerXml;
            }
        }
        #endregion
        #region Clover Tax
        /// <summary>
        /// Looks up the tax settings of a Clover or Dejavoo merchant. An unknown merchant yields a
        /// filled response with empty strings and zeros instead of null.
        /// </summary>
        public static TaxDetailsResponce GetTaxDetails(string MerchantID)
        {
            try
            {
                TaxDetailsResponce objMerchantTax = new TaxDetailsResponce();
                using (CashServiceContext DB = new CashServiceContext())
                {
                    DB.Database.CommandTimeout = 180;
                    // Normalizes the ID to the stored 15-character form, so " 12345 " becomes
                    // "000000000012345". IDs already 15 characters or longer are only trimmed, and
                    // a null ID throws here, which the rethrow passes to the caller.
                    MerchantID = MerchantID.Trim().PadLeft(15, '0');
                    // The device type check trims and upper-cases the stored value, so "clover "
                    // still matches. Users with any other device type are ignored even if the
                    // merchant ID matches.
                    User objUser = DB.User.Where(x => x.CreditMerchantID == MerchantID && (x.DeviceType.ToUpper().Trim() == "CLOVER" || x.DeviceType.ToUpper().Trim() == "DEJAVOO")).FirstOrDefault();
                    if (objUser != null)
                    {
                        objMerchantTax.MerchantId = objUser.CreditMerchantID;
                        objMerchantTax.UserName = objUser.UserName;
                        objMerchantTax.StateTax = objUser.SaleTax;
                        objMerchantTax.MunicipalTaxs = objUser.MunicipalTaxs;
                        objMerchantTax.IsReducedStateTax = objUser.IsReducedStateTax;
                        objMerchantTax.ReducedStateTax = objUser.ReducedStateTax;
                    }
                    else
                    {
                        // Zeroing every field keeps callers from having to null-check the response
                        // when the merchant is not found.
                        objMerchantTax.MerchantId = "";
                        objMerchantTax.UserName = "";
                        objMerchantTax.StateTax = 0;
                        objMerchantTax.MunicipalTaxs = 0;
                        objMerchantTax.IsReducedStateTax = false;
                        objMerchantTax.ReducedStateTax = 0;
                    }
                }
                return objMerchantTax;
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region "VANTIIV"
        #region Get TerminalID from MerchantInfoConfiguration API
        /// <summary>
        /// Calls the Clover gateway endpoint for the merchant and saves the returned configuration
        /// once per merchant and terminal pair. It returns the terminal ID ("tid"). Any failure
        /// inside the try block, whether HTTP, parsing or database, is swallowed and turns into an
        /// empty string.
        /// </summary>
        public static string GetMerchantTerminalID(string CloverMerchantID, string AccessToken)
        {
            string strResponse = "";
            string strAPI_Name = "GetMerchantTerminalID";
            StringBuilder strParameter = new StringBuilder();
            //Start Error Handling Log
            GenericHandler.CreateFunctionStartTrace(strAPI_Name, strParameter.ToString());
            //End Error Handling Log

            RefundElement objRefund = new RefundElement();

            // The URL is joined as plain strings, so the BaseAddressCash setting must end where
            // "merchants/" can follow directly. The access token travels as a query parameter. A
            // missing or malformed setting makes the Uri constructor throw outside the try block,
            // so that error does reach the caller.
            var baseAddress = new Uri(ConfigurationManager.AppSettings["BaseAddressCash"])?.ToString() + "merchants/" + CloverMerchantID + "/gateway?access_token=" + AccessToken;
            string httpWebRequest3Data = string.Empty;

            // This changes the protocol for the whole process, and it affects every later request
            // made through ServicePointManager, not just this one.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var httpWebRequest1 = (HttpWebRequest)WebRequest.Create(baseAddress);
            httpWebRequest1.Method = "GET";
            httpWebRequest1.ContentType = "application/json";
            try
            {
                // GetResponse throws a WebException on network failures and on error status codes,
                // and the catch below turns that into an empty return value.
                using (var streamReader = new StreamReader(httpWebRequest1.GetResponse().GetResponseStream()))
                {
                    var result = streamReader.ReadToEnd();
                    MerchantInfoConfigurationModel objElementData1 = new MerchantInfoConfigurationModel();
                    // JavaScriptSerializer maps JSON properties to the model by name. Fields
                    // absent from the JSON keep their defaults, and a missing tid leaves
                    // TerminalID null.
                    objElementData1 = new JavaScriptSerializer().Deserialize<MerchantInfoConfigurationModel>(result);

                    strParameter.Append(Environment.NewLine);

                    //Start Error Handling Log
                    GenericHandler.CreateFunctionEndTrace(strAPI_Name + Environment.NewLine + "Response : " + new JavaScriptSerializer().Serialize(objElementData1));
                    // Writes the accumulated trace, including the serialized response, before the
                    // database step, so it is logged even if the save then fails.
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    //End Error Handling Log

                    using (CashServiceContext DB = new CashServiceContext())
                    {
                        // Stores a row only for a merchant and terminal pair not seen before. An
                        // existing row is left untouched, even if the gateway now returns
                        // different settings for it.
                        tbl_CloverMerchantInformation objInformation = DB.tbl_CloverMerchantInformation.Where(x => x.Clover_MerchantID == CloverMerchantID && x.TerminalID == objElementData1.tid).FirstOrDefault();
                        if (objInformation == null)
                        {
                            tbl_CloverMerchantInformation objGateway = new tbl_CloverMerchantInformation();
                            objGateway.AccountName = objElementData1.AccountName;
                            objGateway.AcquiringBackEnd = objElementData1.AcquiringBackEnd;
                            objGateway.AuthorizationFrontEnd = objElementData1.AuthorizationFrontEnd;
                            objGateway.BackendMID = objElementData1.BackendMID;
                            objGateway.CheckTerminalIDDate = objElementData1.CheckTerminalIDDate;
                            objGateway.ClosingTime = objElementData1.ClosingTime;
                            objGateway.Clover_MerchantID = CloverMerchantID;
                            objGateway.DebitKeyCode = objElementData1.DebitKeyCode;
                            objGateway.FrontendMID = objElementData1.FrontendMID;
                            objGateway.MCC = objElementData1.MCC;
                            objGateway.MerchantID = objElementData1.mid;
                            objGateway.NewBatchCloseEnabled = objElementData1.NewBatchCloseEnabled;
                            objGateway.PaymentGatewayApi = objElementData1.PaymentGatewayApi;
                            objGateway.Production = objElementData1.Production;
                            objGateway.SupportsMultiPayToken = objElementData1.SupportsMultiPayToken;
                            objGateway.SupportsNakedCredit = objElementData1.SupportsNakedCredit;
                            objGateway.supportsPreauthOverage = objElementData1.supportsPreauthOverage;
                            objGateway.SupportsTipAdjust = objElementData1.SupportsTipAdjust;
                            objGateway.SupportsTipping = objElementData1.SupportsTipping;
                            objGateway.TerminalID = objElementData1.tid;
                            objGateway.TokenType = objElementData1.TokenType;
                            DB.tbl_CloverMerchantInformation.Add(objGateway);
                            DB.SaveChanges();
                        }
                        // The terminal ID is assigned only after the database step succeeds, so a
                        // failed insert also produces an empty return value.
                        strResponse = objElementData1.tid;
                    }
                }

            }
            catch
            {

            }
            // Callers cannot tell a failed call from a gateway that returned no tid, because both
            // give an empty or null result.
            return strResponse;
        }
        #endregion
        #endregion
    }
}
