/*
 * Pays an invoice by ACH and records the outcome on the stored invoice row. Also renders an HTML
 * receipt for an invoice, stores and reads Twilio account credentials, and splits an amount into
 * state and municipal tax. The ACH path reads the invoice twice and finds the invoice merchant's
 * info. It builds an IxdaraACHRequest from caller input, app settings and merchant fields, gets an
 * API token and sends the request through IxdaraGenericHandler. It then reloads the InvoiceDetails
 * entity in the same context, sets its status and saves. Every method except CalculateTaxAmount
 * catches its exceptions, logs them through an error logger and returns a default or failure value
 * instead of throwing.
 */
namespace DraviVex.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Dynamic;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Xml.Linq;
    using Newtonsoft.Json.Linq;
    using Entities;
    using Models;
    using Utility;

    public partial class DLIxdaraDetail
    {
        /// <summary>
        /// INVOICE PAYMENT  BY ACH
        /// </summary>
        /// <param name="invoiceNumber"></param>
        /// <param name="accountNumber"></param>
        /// <param name="routingNumber"></param>
        /// <param name="AccountType"></param>
        /// <param name="industryType"></param>
        /// <returns></returns>
        public IxdaraACHInvoiceResponse InvoicePaymentByACH(string invoiceNumber, string accountNumber, string routingNumber, string AccountType, string industryType)
        {
            // Pays one invoice by ACH and reports the outcome in an IxdaraACHInvoiceResponse. The
            // gateway is called only when merchant info is found for the invoice's merchant user.
            // When it is not, the response comes back with Status, StatusCode and Message unset
            // and the invoice row unchanged. Any exception along the way, such as a missing
            // invoice, merchant record or app setting, lands in the catch and yields the
            // ACHPaymentFailed resource message.
            IxdaraACHInvoiceResponse objPaymentMethod = new IxdaraACHInvoiceResponse();
            IxdaRaInvoiceResponse objPridelorinvoiceResponse = new IxdaRaInvoiceResponse();
            InvoiceDetails pargatewayInvoiceDetails = new InvoiceDetails();
            IxdaraACHRequest pgTransactionRequest = new IxdaraACHRequest();
            IxdaraAchMerchantdetails ixdaraAchMerchantdetails = new IxdaraAchMerchantdetails();
            string reciept_no = string.Empty;
            string message = string.Empty;
            IxdaraInvoiceDetailCls ixdaraInvoiceDetail;
            // Keeps only the last four digits for logging: "123456789" becomes "****6789", while a
            // null, empty or four-character-or-shorter number becomes just "****".
            string maskedAccountNumber = string.IsNullOrEmpty(accountNumber) || accountNumber.Length <= 4 ? "****" : "****" + accountNumber.Substring(accountNumber.Length - 4);
            // The masked account number is logged under the tenderType label; the routing number
            // and account type are logged as given.
            IxdaRaErrorLogging.LogInfo("Get Invoice Payment By ACH Request : Invoice Number = " + invoiceNumber + ", tenderType=" + maskedAccountNumber + ", Routing Number" + routingNumber + ",AccountType" + AccountType);
            InvoiceDetails objinvoice = new InvoiceDetails();
            try
            {
                // Invoice details are read twice: once through IxdaRaGetInvoiceDetail into
                // pargatewayInvoiceDetails, and once from the stored procedure into objinvoice.
                // Only objinvoice is passed to GenerateResponse.
                objPridelorinvoiceResponse = IxdaRaGetInvoiceDetail(invoiceNumber, industryType);
                // If ResponseData is null, the first read here throws and the catch returns the
                // failure response. These copied values are replaced when the entity is reloaded
                // further down, so none of them reach the database.
                pargatewayInvoiceDetails.Id = objPridelorinvoiceResponse.ResponseData.Id;
                pargatewayInvoiceDetails.TaxPercentage = objPridelorinvoiceResponse.ResponseData.TaxPercentage;
                pargatewayInvoiceDetails.TaxAmount = objPridelorinvoiceResponse.ResponseData.TaxAmount;
                pargatewayInvoiceDetails.MerchantId = objPridelorinvoiceResponse.ResponseData.MerchantId;
                pargatewayInvoiceDetails.CustomerFirstName = objPridelorinvoiceResponse.ResponseData.CustomerFirstName;
                pargatewayInvoiceDetails.CustomerLastName = objPridelorinvoiceResponse.ResponseData.CustomerLastName;
                pargatewayInvoiceDetails.CustomerEmailId = objPridelorinvoiceResponse.ResponseData.CustomerEmailId;
                pargatewayInvoiceDetails.SendVia = objPridelorinvoiceResponse.ResponseData.SendVia;
                pargatewayInvoiceDetails.TotalAmount = objPridelorinvoiceResponse.ResponseData.TotalAmount;
                pargatewayInvoiceDetails.SubTotalAmount = objPridelorinvoiceResponse.ResponseData.SubTotalAmount;
                pargatewayInvoiceDetails.InvoiceNumber = objPridelorinvoiceResponse.ResponseData.InvoiceNumber;
                pargatewayInvoiceDetails.PaymentStatus = objPridelorinvoiceResponse.ResponseData.PaymentStatus;
                pargatewayInvoiceDetails.UserId = objPridelorinvoiceResponse.ResponseData.UserId;
                // Convert.ToDateTime turns a null value into DateTime.MinValue.
                pargatewayInvoiceDetails.IssueDate = Convert.ToDateTime(objPridelorinvoiceResponse.ResponseData.IssueDate);
                pargatewayInvoiceDetails.DueDate = Convert.ToDateTime(objPridelorinvoiceResponse.ResponseData.DueDate);
                pargatewayInvoiceDetails.CompanyName = objPridelorinvoiceResponse.ResponseData.CompanyName;
                pargatewayInvoiceDetails.TenderType = objPridelorinvoiceResponse.ResponseData.TenderType;
                pargatewayInvoiceDetails.PaymentMode = objPridelorinvoiceResponse.ResponseData.PaymentMode;
                pargatewayInvoiceDetails.TipAmount = objPridelorinvoiceResponse.ResponseData.TipAmount;//new addition
                pargatewayInvoiceDetails.Latitude = objPridelorinvoiceResponse.ResponseData.Latitude;
                pargatewayInvoiceDetails.Longitude = objPridelorinvoiceResponse.ResponseData.Longitude;
                pargatewayInvoiceDetails.AmountTender = objPridelorinvoiceResponse.ResponseData.AmountTender;
                pargatewayInvoiceDetails.AmountChanges = objPridelorinvoiceResponse.ResponseData.AmountChanges;
                pargatewayInvoiceDetails.Parent_InvoiceNumber = objPridelorinvoiceResponse.ResponseData.Parent_InvoiceNumber;
                pargatewayInvoiceDetails.Reason = objPridelorinvoiceResponse.ResponseData.Reason;
                pargatewayInvoiceDetails.RefundedItemId = objPridelorinvoiceResponse.ResponseData.RefundedItemId;
                pargatewayInvoiceDetails.IsRecurringPayment = objPridelorinvoiceResponse.ResponseData.IsRecurringPayment;
                pargatewayInvoiceDetails.CardNumber = objPridelorinvoiceResponse.ResponseData.CardNumber;

                // One context serves the merchant lookup, the invoice read and the later status
                // update, so the entity changed on the success or failure path is tracked by the
                // same context that saves it.
                using (IxdaRaEntities ixdaRaDbEntity = new IxdaRaEntities())
                {
                    // Merchant info is looked up by the user id of the merchant attached to the
                    // invoice, scoped by industry type; FirstOrDefault gives null when no row
                    // matches, which the check below handles.
                    usp_IxdaraMerchantInfoByUserId_Result objMlerchantInfo = ixdaRaDbEntity.usp_IxdaraMerchantInfoByUserId(objPridelorinvoiceResponse.ResponseData.MerchantInfo.UserId,industryType).FirstOrDefault();
                    ixdaraInvoiceDetail = new IxdaraInvoiceDetailCls();
                    // Reads the invoice through the stored procedure; if it returns no row, the
                    // first property access below throws and the catch produces the failure
                    // response.
                    GetIxdaraInvoiceDetails_Result objMlerchantInvoiceInfo = ixdaRaDbEntity.GetIxdaraInvoiceDetails(invoiceNumber).FirstOrDefault();
                    objinvoice.TaxPercentage = Convert.ToDouble(objMlerchantInvoiceInfo.TaxPercentage);
                    objinvoice.TaxAmount = Convert.ToDouble(objMlerchantInvoiceInfo.TaxAmount);
                    objinvoice.MerchantId = objMlerchantInvoiceInfo.MerchantId;
                    objinvoice.CustomerFirstName = objMlerchantInvoiceInfo.CustomerFirstName;
                    objinvoice.CustomerLastName = objMlerchantInvoiceInfo.CustomerLastName;
                    objinvoice.CustomerMobileNumber = objMlerchantInvoiceInfo.CustomerMobileNumber;
                    objinvoice.CustomerEmailId = objMlerchantInvoiceInfo.CustomerEmailId;
                    objinvoice.SendVia = objMlerchantInvoiceInfo.SendVia;
                    objinvoice.TotalAmount = Convert.ToDouble(objMlerchantInvoiceInfo.TotalAmount);
                    objinvoice.SubTotalAmount = Convert.ToDouble(objMlerchantInvoiceInfo.SubTotalAmount);
                    objinvoice.InvoiceNumber = objMlerchantInvoiceInfo.InvoiceNumber;
                    objinvoice.PaymentStatus = objMlerchantInvoiceInfo.PaymentStatus;
                    // Convert.ToInt32 turns a null id into 0; this value is what GenerateResponse
                    // later receives as the user id.
                    objinvoice.UserId = Convert.ToInt32(objMlerchantInvoiceInfo.UserId);

                    objinvoice.IssueDate = objMlerchantInvoiceInfo.IssueDate;
                    objinvoice.DueDate = objMlerchantInvoiceInfo.DueDate;
                    objinvoice.CompanyName = objMlerchantInvoiceInfo.CompanyName;
                    objinvoice.CountryCode = objMlerchantInvoiceInfo.CountryCode;
                    objinvoice.M_Language = objMlerchantInvoiceInfo.M_Language;
                    objinvoice.TenderType = objMlerchantInvoiceInfo.TenderType;
                    objinvoice.PaymentMode = objMlerchantInvoiceInfo.PaymentMode;
                    objinvoice.TipAmount = Convert.ToDouble(objMlerchantInvoiceInfo.TipAmount);//new addition
                    objinvoice.RecieptNumber = objMlerchantInvoiceInfo.RecieptNumber;
                    objinvoice.Latitude = objMlerchantInvoiceInfo.Latitude;
                    objinvoice.Longitude = objMlerchantInvoiceInfo.Longitude;
                    objinvoice.AmountTender = Convert.ToDouble(objMlerchantInvoiceInfo.AmountTender);
                    objinvoice.AmountChanges = Convert.ToDouble(objMlerchantInvoiceInfo.AmountChanges);
                    objinvoice.IsRefundedTip = objMlerchantInvoiceInfo.IsRefundedTip;
                    objinvoice.Reason = objMlerchantInvoiceInfo.Reason;
                    objinvoice.IsRefundable = objMlerchantInvoiceInfo.IsRefundable;
                    objinvoice.CardNumber = objMlerchantInvoiceInfo.CardNumber;
                    objinvoice.IsSubUser = objMlerchantInvoiceInfo.IsSubUser;
                    objinvoice.RFNNumber = objMlerchantInvoiceInfo.RFNNumber;


                    // Building the request, calling the gateway and updating the invoice all
                    // happen only when merchant info was found.
                    if (!object.Equals(objMlerchantInfo, null))
                    {
                        objPridelorinvoiceResponse.ResponseData.MerchantInfo.BackgroundImagePath = objMlerchantInfo.BackgroundImagePath;
                        objPridelorinvoiceResponse.ResponseData.MerchantInfo.LogoImagePath = objMlerchantInfo.LogoImagePath;
                        // The request mixes three kinds of values. From the caller come the
                        // account type, account number and routing number; from the merchant come
                        // the first and last name; the rest are fixed values from app settings. A
                        // missing setting key makes ToString throw, which ends the payment before
                        // anything is sent.
                        pgTransactionRequest.UserID = Convert.ToInt32(objMlerchantInfo.UserId);
                        pgTransactionRequest.TERMINAL_ID = string.Empty;
                        pgTransactionRequest.ACCOUNT_TYPE = AccountType;
                        pgTransactionRequest.ACCOUNT_NUMBER = accountNumber;
                        pgTransactionRequest.IDENTIFIER = System.Configuration.ConfigurationManager.AppSettings["IDENTIFIER"].ToString();
                        pgTransactionRequest.SEC_CODE = System.Configuration.ConfigurationManager.AppSettings["SecCode"].ToString();
                        // The check amount is the TotalAmount from the first invoice lookup,
                        // turned into text with the current culture's number formatting.
                        pgTransactionRequest.CHECK_AMOUNT = Convert.ToString(objPridelorinvoiceResponse.ResponseData.TotalAmount);
                        pgTransactionRequest.CHECK_NUMBER = System.Configuration.ConfigurationManager.AppSettings["CHECK_NUMBER"].ToString();
                        pgTransactionRequest.ROUTING_NUMBER = routingNumber;
                        pgTransactionRequest.CITY = System.Configuration.ConfigurationManager.AppSettings["CITY"].ToString();
                        pgTransactionRequest.STATE = System.Configuration.ConfigurationManager.AppSettings["STATE"].ToString();
                        pgTransactionRequest.FIRST_NAME = objMlerchantInfo.FirstName;
                        pgTransactionRequest.LAST_NAME = objMlerchantInfo.LastName;
                        pgTransactionRequest.PHONE_NUMBER = System.Configuration.ConfigurationManager.AppSettings["PHONE_NUMBER"].ToString();
                        pgTransactionRequest.ZIP = System.Configuration.ConfigurationManager.AppSettings["ZIP"].ToString();
                        pgTransactionRequest.COURTESY_CARD_ID = string.Empty;
                        pgTransactionRequest.COMPANY_NAME = System.Configuration.ConfigurationManager.AppSettings["CompanyName"].ToString();
                        pgTransactionRequest.ADDRESS1 = System.Configuration.ConfigurationManager.AppSettings["ADDRESS1"].ToString();
                        pgTransactionRequest.ADDRESS2 = System.Configuration.ConfigurationManager.AppSettings["ADDRESS2"].ToString();
                        pgTransactionRequest.DL_NUMBER = string.Empty;

                        Credential objcredentialrequest = new Credential();
                        objcredentialrequest.UserID = objMlerchantInfo.UserId;
                        objcredentialrequest.UserName = objMlerchantInfo.EmailId;
                        // The token is fetched for each payment from the merchant's user id and
                        // email, and must exist before SendACHServer is called, since the send
                        // takes it as an argument. Only Result and ResultId of the reply are used
                        // afterwards.
                        string apitoken = IxdaraGenericHandler.GetApiToken(objcredentialrequest,industryType);
                        ACHResponse achResponse = IxdaraGenericHandler.SendACHServer(pgTransactionRequest, apitoken);

                        // GenerateResponse runs only when Result is exactly the upper-case text
                        // APPROVAL. It is given the invoice read from the stored procedure and the
                        // fixed arguments shown.
                        if (achResponse.Result == "APPROVAL")
                        {
                            GenerateResponse(objinvoice, true, "USA", true, Convert.ToInt32(objinvoice.UserId),industryType);
                        }
                        // Whether the invoice is marked paid is decided separately from the check
                        // above, by comparing the lower-cased result with
                        // IxdaRaMobileAppStaticValue.approval.
                        if (achResponse.Result.ToLower() == IxdaRaMobileAppStaticValue.approval)
                        {
                            // The receipt number is cut from two concatenated Get6Digits values:
                            // Substring(2, 9) takes nine characters starting at the third.
                            reciept_no = Get6Digits() + Get6Digits();
                            reciept_no = reciept_no.Substring(2, 9);

                            // When that number is already in use, one new pair is drawn and
                            // Substring(3, 12) takes twelve characters starting at the fourth.
                            var ReceiptAlreadyExists = IxdaraCheckReceiptNumberAlreadyExists(reciept_no,industryType);
                            if (ReceiptAlreadyExists > 0)
                            {
                                reciept_no = Get6Digits() + Get6Digits();
                                reciept_no = reciept_no.Substring(3, 12);
                            }

                            // The invoice is reloaded as a tracked entity so that SaveChanges
                            // writes these fields, which replaces the object filled in earlier. If
                            // no row matches, FirstOrDefault gives null, the next line throws and
                            // control goes to the catch.
                            pargatewayInvoiceDetails = ixdaRaDbEntity.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumber).FirstOrDefault();
                            pargatewayInvoiceDetails.PaymentStatus = IxdaRaStructureAndEnum.MessageLog.Success.ToString();
                            // On approval, the gateway's ResultId is stored as the transaction id,
                            // the failed flag is cleared, Reason is emptied and the payment mode
                            // is recorded as Check.
                            pargatewayInvoiceDetails.TransactionId = achResponse.ResultId;
                            pargatewayInvoiceDetails.IsTransactionFailed = false;
                            pargatewayInvoiceDetails.RecieptNumber = reciept_no;
                            pargatewayInvoiceDetails.Reason = string.Empty;
                            pargatewayInvoiceDetails.PaymentMode = IxdaRaStructureAndEnum.MessageLog.Check.ToString();
                            ixdaRaDbEntity.SaveChanges();
                            // The amount is the double total's default text, e.g. 42.5 gives
                            // "Transction Approved Amount:42.5".
                            objPaymentMethod.Message = "Transction Approved Amount:" + objPridelorinvoiceResponse.ResponseData.TotalAmount.ToString();
                            objPaymentMethod.Status = IxdaRaStructureAndEnum.MessageLog.Success.ToString();
                            objPaymentMethod.StatusCode = IxdaRaMobileAppStaticValue.statusCodeSuccess.ToString();
                        }
                        else
                        {
                            // Any result other than approval sets the invoice to Due with payment
                            // mode Check. StatusCode here is the literal "Failed", while the catch
                            // below uses statusCodeFailed.
                            pargatewayInvoiceDetails = ixdaRaDbEntity.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumber).FirstOrDefault();
                            pargatewayInvoiceDetails.PaymentStatus = IxdaRaStructureAndEnum.MessageLog.Due.ToString();
                            pargatewayInvoiceDetails.PaymentMode = IxdaRaStructureAndEnum.MessageLog.Check.ToString();
                            ixdaRaDbEntity.SaveChanges();
                            objPaymentMethod.Status = IxdaraGenericHandler.GetResourceValue("Failed", message);
                            objPaymentMethod.StatusCode = "Failed";
                            objPaymentMethod.Message = IxdaraGenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", message);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Errors are logged and turned into a generic failure response whose message comes
                // from the ACHPaymentFailed resource.
                IxdaRaErrorLogging.LogError(Ex);
                objPaymentMethod.Status = IxdaraGenericHandler.GetResourceValue("Failed", message);
                objPaymentMethod.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed.ToString();
                objPaymentMethod.Message = IxdaraGenericHandler.GetResourceValue("ACHPaymentFailed", message);
            }
            return objPaymentMethod;
        }



        /// <summary>
        /// Invoice Restaurant Tranaction
        /// </summary>
        /// <param name="ObjIxdaRaTransactionRequest"></param>
        /// <returns></returns>
        public string IxdaRaSaveRestaurantTranactionDal(TransactionRequest ObjIxdaRaTransactionRequest)
        {
            String json = string.Empty;
            try
            {


            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
                return json;

            }

            return json;
        }
        private string PopulateMailerBody(InvoiceDetails invoiceDetail, IxdaraMerchantInfo merchantInfo, List<IxdaRaItem> item, string tenderType, IxdaRaTransactionResponseModel transactionResponseModel = default(IxdaRaTransactionResponseModel), UserTax userTax = null)
        {
            // Builds a receipt as one HTML string: a header with logo, merchant name and address,
            // then cashier, status, date and identifier rows. One row follows per item, then
            // subtotal, taxes, tip and total. Text from the invoice and merchant is HTML-encoded
            // before it is appended. If any step throws, the error is logged and the markup built
            // up to that point is returned, so a caller can receive a truncated document.
            IxdaRaErrorLogging.LogInfo("invoice Details :line Number 2155");
            string Invoice_Number = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));
            IxdaRaErrorLogging.LogInfo("invoice Details :line Number 2157");
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // A missing key gives null, which string concatenation treats as empty, so no
            // exception is raised here.
            string logourl = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["IxdaraLogoImagepath"]);
          
          
            string img_path = string.Empty;
            IxdaRaErrorLogging.LogInfo("invoice Details :line Number 2166");
            if (invoiceDetail.ImagePath != "")
            {
                img_path = logourl + "/" + invoiceDetail.ImagePath;
            }
            else
            {
                img_path = string.Empty;
            }
            IxdaRaErrorLogging.LogInfo("invoice Details :line Number 2176");
            string googleMapLatAndLongUrl = "http://maps.googleapis.com/maps/api/staticmap?center=" + invoiceDetail.Latitude + "," + invoiceDetail.Longitude + "&amp;zoom=15&amp;size=450x450&amp;sensor=false&amp;markers=" + invoiceDetail.Latitude + "," + invoiceDetail.Longitude + "&key=YOUR_GOOGLE_MAPS_API_KEY";
            ParadigmGateway.Utility.ErrorLogging.LogInfo("invoice Details :line Number 2173");
            // The logo URL is the setting joined directly to the merchant's LogoImagePath, with no
            // separator added between them.
            string imagelogo = logourl + merchantInfo.LogoImagePath;
            ParadigmGateway.Utility.ErrorLogging.LogInfo("Logo Image Path :" + imagelogo);
            // The whole invoice is serialized to JSON for the log before rendering begins.
            ParadigmGateway.Utility.ErrorLogging.LogInfo("Request Invoice Detail:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(invoiceDetail));
            try
            {
                IxdaRaErrorLogging.LogInfo("invoice Details :" + imagelogo);
                builder.Append("<!DOCTYPE html><html lang='en'>");
                builder.Append("<head>");
                builder.Append("<meta charset='UTF-8'><meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                builder.Append("<meta http-equiv='X-UA-Compatible' content='ie=edge'><title>Printer Receipt</title>");
                builder.Append("<link href='https://fonts.googleapis.com/css?family=Roboto:500,900&display=swap' rel='stylesheet'>");
                builder.Append("<style>* { padding: 0; margin: 0; box-sizing: border-box;}</style>");
                builder.Append("</head>");
                builder.Append("<body style='font-family: 'Roboto', sans-serif; font-size: 14px; line-height: 18px; color: #000;background: #eceef1;font-weight: 500;'>");

                builder.Append("<table style='padding: 15px; margin: 20px auto; width: 320px; position: relative; background: #fff;box-shadow: 0 2.4px 2.4px 0px rgba(31, 22, 22, 0.1);'>");
                builder.Append("<thead>");
                builder.Append("<tr><th><img src='" + HttpUtility.HtmlEncode(imagelogo) + "' alt='logo' width='150' style='max-width: 100 %;'></th></tr>");
                builder.Append("<tr><th style='display: block; text-transform: uppercase; margin-top: 5px;'>");
                builder.Append("<strong style='display: block;text-transform: uppercase;margin-top: 5px;'>" + HttpUtility.HtmlEncode(merchantInfo.MerchantName) + "</strong>");
                builder.Append("</th></tr>");
                builder.Append("<tr><th style='padding: 0; margin: 5px 0; box-sizing: border-box; font-weight: normal; '><p>" + HttpUtility.HtmlEncode(merchantInfo.Address) + "</ p></th></tr>");
                builder.Append("</thead>");

                builder.Append("<tbody style='padding: 10px 20px; margin: 0; box-sizing: border-box; '>");

                builder.Append("<tr>");
                builder.Append("<td><table style='width: 100%;'>");
                builder.Append("<td style='width: 40%;'><span>Cashier: </span></td>");
                builder.Append("<td><span style='text-transform: capitalize;'>" + HttpUtility.HtmlEncode(invoiceDetail.CustomerFirstName) + " " + HttpUtility.HtmlEncode(invoiceDetail.CustomerLastName) + "</span></td></table></td>");
                builder.Append("</tr>");
                builder.Append("<tr>");
                builder.Append("<td><table style='width: 100%;'>");
                builder.Append("<td style='width: 60%;'><span>Payment Status :</span></td>");
                builder.Append("<td><span style = 'text-transform: capitalize;' > " + HttpUtility.HtmlEncode(invoiceDetail.PaymentStatus) + "</span></td></table></td>");
                builder.Append("</tr>");
                builder.Append("<tr><td>");
                builder.Append("<table style='width:100%;'>");
                builder.Append("<tr><td style='width:20%;'><div class='receipt-date' style='margin-bottom: 5px;'>");
                // The date row shows the current UTC time at rendering, in the server culture's
                // default format, not a date stored on the invoice.
                builder.Append("<span>Date:</span></div></td><td style='text-align: right'><span>" + DateTime.UtcNow.ToString() + "</span></td></tr>");
                builder.Append("<tr><td style='width:20%;'><div class='receipt-date' style='margin-bottom: 5px;'>");
                builder.Append("<span>Receipt Number:</span></div></td><td style='text-align: right'><span>" + HttpUtility.HtmlEncode(invoiceDetail.RecieptNumber) + "</span></td></tr>");
                builder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Invoice Number:</span>");
                builder.Append("</td><td style='width:20%; text-align: right'><span>" + HttpUtility.HtmlEncode(invoiceDetail.InvoiceNumber) + "</span></td></tr>");
                builder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Merchant ID:</span></td>");
                builder.Append("<td style='text-align: right'><span>" + HttpUtility.HtmlEncode(invoiceDetail.MerchantId) + "</span></td></tr>");
                builder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Terminal ID:</span></td>");
                builder.Append("<td style=' text-align: right'><span>" + HttpUtility.HtmlEncode(merchantInfo.TerminalId) + "</span></td></tr>");
                builder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Control Number:</span></td>");
                builder.Append("<td style=' text-align: right'><span>" + HttpUtility.HtmlEncode(invoiceDetail.Controlid) + "</span></td></tr>");

                builder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Trace ID:</span></td>");
                // transactionResponseModel defaults to null; without one, this read throws and the
                // catch returns the markup built up to this row.
                builder.Append("<td style=' text-align: right'><span>" + HttpUtility.HtmlEncode(transactionResponseModel.SystemTrace.ToString()) + "</span></td></tr>");
                builder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Auth Code:</span></td>");
                builder.Append("<td style=' text-align: right'><span>" + HttpUtility.HtmlEncode(transactionResponseModel.AuthCode) + "</span></td></tr>");


                builder.Append("</table>");
                builder.Append("</td></tr>");
                builder.Append("<tr><td>");
                builder.Append("<table style='width: 300px;'>");

                // One row per item with its amount formatted to two decimals, e.g. 3.5 becomes
                // 3.50; an empty list adds no rows and a null list throws into the catch.
                foreach (IxdaRaItem item1 in item)
                {
                    builder.Append("<tr><td style='width:98%;padding-bottom:15px;'><span>   Item: " + HttpUtility.HtmlEncode(item1.ItemName) + "</span></td> <td style='width:50%;padding-bottom:15px;'><span><strong>$</strong>" + String.Format("{0:0.00}", item1.Amount) + "</span></td>");
                }

               
                // PaymentMode is compared case-sensitively with "Ach"; for that mode the subtotal
                // line shows TotalAmount, otherwise SubTotalAmount.
                if (invoiceDetail.PaymentMode == "Ach")
                {
                    builder.Append("<tr><td style='width:50%;padding-bottom:5px;'><span> Subtotal :</span></td> <td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + String.Format("{0:0.00}", invoiceDetail.TotalAmount) + " </span> </td></tr>");
                }
                else
                {

                    builder.Append("<tr><td style='width:50%;padding-bottom:5px;'><span> Subtotal :</span></td> <td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + String.Format("{0:0.00}", invoiceDetail.SubTotalAmount) + " </span> </td></tr>");
                }
                // Any IsAllied value other than true shows the stored state and municipal tax
                // rows; only true hides them.
                if (invoiceDetail.IsAllied != true)
                {
                    builder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> State Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + String.Format("{0:0.00}", invoiceDetail.StateTax) + " </span></td></tr>");
                    builder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> Municipal Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + String.Format("{0:0.00}", invoiceDetail.MunicipalTax) + " </span></td></tr>");
                }
                // hide when tip amount is null
                if (invoiceDetail.TipAmount > 0)
                {
                    builder.Append("<tr><td style='width:50%;padding-bottom:5px;'><span> Tip :</span> </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + String.Format("{0:0.00}", invoiceDetail.TipAmount) + " </span> </td></tr>");
                }

                // For Ach, the tax lines are printed as fixed zeros. In every mode the total adds
                // the tip when the tip is positive, e.g. a total of 50.00 with a 5.00 tip prints
                // $55.00. Other modes print only the total line, worked out the same way.
                if (invoiceDetail.PaymentMode == "Ach")
                {

                    if (Convert.ToDouble(invoiceDetail.TipAmount) > 0)
                    {
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> State Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$0.00</span></td></tr>");
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> Reduced State Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$0.00</span></td></tr>");
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> Municipal Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$0.00</span></td></tr>");
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'><span> Total :</span> </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + String.Format("{0:0.00}", invoiceDetail.TotalAmount + invoiceDetail.TipAmount) + " </span></td></tr>");
                    }
                    else
                    {
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> State Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$0.00</span></td></tr>");
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> Reduced State Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$0.00</span></td></tr>");
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> Municipal Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$0.00</span></td></tr>");
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'><span> Total :</span> </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + String.Format("{0:0.00}", invoiceDetail.TotalAmount) + " </span></td></tr>");
                    }

                }
                else
                {
                    if (Convert.ToDouble(invoiceDetail.TipAmount) > 0)
                    {
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'><span> Total :</span> </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + String.Format("{0:0.00}", invoiceDetail.TotalAmount + invoiceDetail.TipAmount) + " </span></td></tr>");
                    }
                    else
                    {
                        builder.Append("<tr><td style='width:50%;padding-bottom:5px;'><span> Total :</span> </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + String.Format("{0:0.00}", invoiceDetail.TotalAmount) + " </span></td></tr>");
                    }

                }


                builder.Append("</td></td>");
                builder.Append("</table>");
                builder.Append("</table>");
                builder.Append("</body>");
                builder.Append("</html>");
            }
            catch (Exception ex)
            {
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }
            return builder.ToString();
        }
        public string SaveTwilioAcDetails(string AccountSId, string AuthCode)
        {
            // Stores an account SID and auth code through the insert procedure. It returns
            // "Success" when the text of the procedure result is "1", returns any other text as
            // is, and returns an empty string on an exception.
            string sResponce = string.Empty;

            try
            {
                using (IxdaRaEntities ObjDb = new IxdaRaEntities())
                {
                    sResponce = ObjDb.USP_InsertTwilioCredentials(AccountSId, AuthCode).ToString();
                    if (sResponce == "1")
                    {
                        sResponce = "Success";
                    }
                }
            }
            catch (Exception Ex)
            {
                IxdaRaErrorLogging.LogError(Ex);
            }
            return sResponce;
        }
        public TwilioDetails GetTwilioAcDetails()
        {
            // Reads the stored Twilio account details. When the procedure returns several rows,
            // each overwrites the last, so the final row wins. With no rows, or on an exception,
            // the returned object keeps its default values.
            IxdaRaEntities objDbEntites = new IxdaRaEntities();
            string status = string.Empty;
            TwilioDetails objTwAc = new TwilioDetails();
            try
            {
                using (IxdaRaEntities objDb = new IxdaRaEntities())
                {
                    var results = objDb.USP_GetTwilioAcDetails();

                    foreach (USP_GetTwilioAcDetails_Result res in results)
                    {
                        objTwAc.TwilioId = res.TwilioId;
                        objTwAc.TwilioAccountId = res.TwilioAccountId;
                        objTwAc.TwilioAuthToken = res.TwilioAuthToken;
                        objTwAc.TwilioShort = res.TwilioShort;
                    }
                }

            }
            catch (Exception Ex)
            {
                IxdaRaErrorLogging.LogError(Ex);
            }
            return objTwAc;
        }

        public UserTax CalculateTaxAmount(UserTax userTax, decimal amount)
        {
            // Fills the municipal, state and total amounts on userTax and returns the same
            // instance. With taxes enabled and auto-calculate off, tax is added on top: amount 100
            // at 2% municipal and 6% sale gives 2.00, 6.00 and a total of 108.00.
            if (userTax.IsTaxesEnables == 1
                  && userTax.IsTaxAutoCalculate == 0)
            {
                // Rates are percentages. Only the final values are rounded to two places, and
                // Math.Round on decimals rounds halves to even, e.g. 0.125 becomes 0.12.
                decimal muncipalTaxAmount = (amount / 100) * Convert.ToDecimal(userTax.MunicipalTax);
                decimal stateTaxAmount = (amount / 100) * Convert.ToDecimal(userTax.SaleTax);
                amount += muncipalTaxAmount + stateTaxAmount;
                userTax.MuncipalTaxAmount = Math.Round(muncipalTaxAmount, 2);
                userTax.StateTaxAmount = Math.Round(stateTaxAmount, 2);
                userTax.TotalAmount = Math.Round(amount, 2);
            }
            else if (userTax.IsTaxAutoCalculate == 1)
            {
                // Auto-calculate treats the amount as tax-inclusive and backs out the base,
                // whether or not taxes are enabled. For 108 at 6% plus 2%, the base is 108 / 1.08
                // = 100, giving 2.00 municipal and 6.00 state, while the total stays 108.00.
                decimal totalAmount = amount / (1 + ((Convert.ToDecimal(userTax.SaleTax) + Convert.ToDecimal(userTax.MunicipalTax)) / 100));
                decimal muncipalTaxAmount = (totalAmount * Convert.ToDecimal(userTax.MunicipalTax)) / 100;
                decimal stateTaxAmount = (totalAmount * Convert.ToDecimal(userTax.SaleTax)) / 100;
                userTax.MuncipalTaxAmount = Math.Round(muncipalTaxAmount, 2);
                userTax.StateTaxAmount = Math.Round(stateTaxAmount, 2);
                userTax.TotalAmount = Math.Round(amount, 2);
            }
            else if (userTax.IsTaxesEnables == 0
                  && userTax.IsTaxAutoCalculate == 0)
            {
                // With taxes disabled and auto-calculate off, both taxes are zero and the total is
                // the rounded amount. Flag values other than 0 and 1 match no branch, so userTax
                // comes back with its amounts unchanged.
                userTax.MuncipalTaxAmount = 0;
                userTax.StateTaxAmount = 0;
                userTax.TotalAmount = Math.Round(amount, 2);
            }
            return userTax;
        }
    }

}
