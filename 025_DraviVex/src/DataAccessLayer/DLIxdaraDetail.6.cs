/*
 * Reads and updates invoice payment records through the IxdaRaEntities context, mostly by calling
 * stored procedures. IxdaraUpdateInvoicePayment is the main path: it draws a receipt number and
 * checks it with IxdaraCheckReceiptNumberAlreadyExists, recomputes tax for card-style payment
 * modes, and fetches terminal data with GetTransactionDetail. It then writes the payment through
 * USP_UpdateInvoiceDetails, reloads the invoice and hands it to GenerateResponse. Each method that
 * queries the database opens its own context and catches exceptions, returning an empty object,
 * zero or "error" instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using DraviVex.Entities;
using DraviVex.Models;
using DraviVex.Utility;

namespace DraviVex.DataAccessLayer
{
    public partial class DLIxdaraDetail
    {

        /// <summary>
        /// Get receipt information
        /// </summary>
        /// <param name="invoiceNumber">string</param>
        /// <returns>Models.IxdaraReciptInfo</returns>
        public Models.IxdaraReciptInfo IxdaraGetReceiptInformation(string invoiceNumber)
        {
            // This empty object is returned if the query throws; when the procedure returns no
            // rows, FirstOrDefault replaces it with null, so callers can get either.
            Models.IxdaraReciptInfo objIxdaraReciptInfo = new Models.IxdaraReciptInfo();
            try
            {

                using (IxdaRaEntities entities = new IxdaRaEntities())
                {
                    objIxdaraReciptInfo = entities.USP_GetReciptDetails(invoiceNumber)
                                              .Select(x => new Models.IxdaraReciptInfo
                                              {
                                                  date = x.Date,
                                                  MerchantID = x.MerchantID,
                                                  TerminalID = x.TerminalID,
                                                  SystemTrace = x.SystemTrace,
                                                  IVULotoID = Convert.ToInt32(x.IVULotoID),
                                                  RecieptNumber = x.RecieptNumber,
                                                  ControlNumber = x.ControlNumber,
                                                  ItemName = x.ItemName,
                                                  Amount = Convert.ToDouble(x.Amount)
                                              }).FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller receives the empty default
                // object.
                Models.IxdaRaErrorLogging.LogError(ex);

            }
            return objIxdaraReciptInfo;

        }
        /// <summary>
        /// Builds a response in which every listed number is 0, every listed string is empty and
        /// IsRecurringPayment is false; it reads no invoice data, so each call gives the same
        /// values.
        /// </summary>
        private Models.IxdaRaInvoiceInfoResponse RemoveNullValuesFromInvoiceDetails()
        {
            Models.IxdaRaInvoiceInfoResponse objinvoice = new Models.IxdaRaInvoiceInfoResponse()
            {
                AmountChanges = 0,
                AmountTender = 0,
                SubTotalAmount = 0,
                TaxAmount = 0,
                TaxPercentage = 0,
                TipAmount = 0,
                TotalAmount = 0,
                InvoiceNumber = string.Empty,
                Id = 0,
                ReceiptNumber = string.Empty,
                Reason = string.Empty,
                RefundedItemId = string.Empty,
                Language = string.Empty,
                CardNumber = string.Empty,
                CompanyName = string.Empty,
                CountryCode = string.Empty,
                CustomerEmailId = string.Empty,
                CustomerFirstName = string.Empty,
                CustomerLastName = string.Empty,
                IsRecurringPayment = false,
                MerchantId = string.Empty,
                MobileNumber = string.Empty,
                PaymentMode = string.Empty,
                PaymentStatus = string.Empty,
                Parent_InvoiceNumber = string.Empty,
                Longitude = string.Empty,
                Latitude = string.Empty,
                SendVia = string.Empty,
                TenderType = string.Empty,
                UserId = 0

            };
            return objinvoice;
        }
        public Models.IxdaRaTransactionResponseModel GetTransactionDetail(string invoiceNumber,string Type)
        {
            // Returned as is, with every property unset, when the procedure yields no row or any
            // step throws.
            Models.IxdaRaTransactionResponseModel TransactionRes = new Models.IxdaRaTransactionResponseModel();
            try
            {
                using (IxdaRaEntities entities = new IxdaRaEntities())
                {
                    // Type is the industry type when called from IxdaraUpdateInvoicePayment, so
                    // the lookup is scoped by invoice and industry.
                    var transType = entities.usp_IxdaRaGetAuthNumber(invoiceNumber,Type);
                    // Last enumerates the whole result and keeps its final row; an empty result
                    // makes Last throw InvalidOperationException, which the empty catch below
                    // turns into an unset response.
                    var Taginfo = transType.Last();

                    if (Taginfo != null)
                    {
                        TransactionRes.AuthCode = Taginfo.AuthCode;
                        TransactionRes.Host = Taginfo.Host;
                        TransactionRes.TerminalID = Taginfo.TerminalID;
                        TransactionRes.AID = Taginfo.AID;
                        TransactionRes.APPLabel = Taginfo.APPLabel;
                        TransactionRes.IAD = Taginfo.IAD;
                        TransactionRes.SystemTrace = Taginfo.SystemTrace;
                        // The row's UserId, CardNumber and RetrievalReferenceNumber land in
                        // properties with different names (UserID, CardDigits, RetrievalRefNo), so
                        // searches by name must follow both spellings.
                        TransactionRes.UserID = Taginfo.UserId;
                        TransactionRes.TSI = Taginfo.TSI;
                        TransactionRes.TVR = Taginfo.TVR;
                        TransactionRes.ActualCardType = Taginfo.ActualCardType;
                        TransactionRes.CardDigits = Taginfo.CardNumber;
                        TransactionRes.CardIssuer = Taginfo.CardIssuer;
                        TransactionRes.PaymentMode = Taginfo.PaymentMode;
                        TransactionRes.TransactionType = Taginfo.TransactionType;
                        TransactionRes.RetrievalRefNo = Taginfo.RetrievalReferenceNumber;
                        TransactionRes.TransactionID = Taginfo.TransactionID;
                    }
                }
            }
            catch
            {
            }
            // Nothing is logged on failure, so a caller can only tell a missing record by its
            // unset fields, such as a default TransactionID.
            return TransactionRes;
           
        }
        /// <summary>
        /// Update invoice details
        /// </summary>
        /// <param name="invoiceNumber">string</param>
        /// <param name="paymentStatus">string</param>
        /// <param name="PaymentMode">string</param>
        /// <returns> paymentstatus string</returns>
        public string IxdaraUpdateInvoicePayment(string invoiceNumber, string paymentStatus, string PaymentMode, string tenderType, string CNumber, string IndustryType,string TaxAmount,string PaidAmount, string TalriVikAuthCapture)
        {
            IxdaRaErrorLogging ixdaraErrorLog = new IxdaRaErrorLogging();
            string paymentStatusResponse = string.Empty;
            string Country = string.Empty, receiptNumber = string.Empty, GetinstituteStatus = string.Empty;

            // These conversions run before the try block, so a non-numeric TaxAmount or PaidAmount
            // throws FormatException to the caller instead of returning "error"; null or empty
            // text becomes zero.
            decimal taxAmountOriginal = (!String.IsNullOrEmpty(TaxAmount)) ? Convert.ToDecimal(TaxAmount) : decimal.Zero;
            decimal Paidamount = (!String.IsNullOrEmpty(PaidAmount)) ? Convert.ToDecimal(PaidAmount) : decimal.Zero;

            IxdaraMerchantInfo merchantInfo = new IxdaraMerchantInfo();
            InvoiceDetails objinvoice = new InvoiceDetails();
            IxdaraInvoiceDetailCls itemList;
            IxdaRaCashReceiptResponse objrecipet = new IxdaRaCashReceiptResponse();
            IxdaRaTransactionResponseModel verTransactionResponse;
            UserTax taxData = new UserTax();

            // Country is fixed here and is used only as an argument to GenerateResponse.
            Country = "USA";

            string invoiceurl = System.Configuration.ConfigurationManager.AppSettings["MobileInvoiceURL"];
            string invoiceNumberEncrypt = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(
                                                                               invoiceNumber));

            try
            {
                // Two Get6Digits results are joined and nine characters are taken from index 2;
                // for example "123456" and "789012" give "123456789012", which yields "345678901".
                receiptNumber = (Get6Digits() + Get6Digits()).Substring(2, 9);
                // The count is 0 when the lookup fails, so an error during the check lets the
                // first number through as unused.
                int recepitnumberemail = IxdaraCheckReceiptNumberAlreadyExists(receiptNumber, IndustryType);
                if (recepitnumberemail > 0)
                {
                    // On a match, one fresh pair is drawn and twelve characters are taken from
                    // index 3; this second number is not checked again.
                    receiptNumber = (Get6Digits() + Get6Digits()).Substring(3, 12);
                }

                using (IxdaRaEntities entities = new IxdaRaEntities())
                {

                    // This tracked invoice row feeds the tax step; if no invoice matches, it is
                    // null, the card branch throws, and the method returns "error".
                    InvoiceDetails merchantDetail = entities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumber)
                                     .FirstOrDefault();
                    // The mode is compared after ToLower, so "CreditCard" and "creditcard" both
                    // match; a null PaymentMode throws here. Any other mode skips tax
                    // recalculation, so taxAmountOriginal keeps the parsed TaxAmount and taxData
                    // stays a new UserTax.
                    if (PaymentMode.ToLower() == "creditcard" || PaymentMode.ToLower() == "redeem" || PaymentMode.ToLower() == "googlepay" || PaymentMode.ToLower() == "applepay" || PaymentMode.ToLower() == "credit" || PaymentMode.ToLower() == "credit card")
                    {
                        UserTax user = new UserTax();
                        // Tax settings come from the invoice owner's UserId with the given
                        // industry type; if no settings row exists, taxresp is null and the next
                        // line throws.
                        var taxresp = entities.USP_GetUserDetailsByUseridAndIndustryType(merchantDetail.UserId, true, IndustryType).FirstOrDefault();
                        user.IsTaxesEnables = Convert.ToInt32(taxresp.IsTaxesEnables);
                        user.IsTaxAutoCalculate = Convert.ToInt32(taxresp.IsTaxAutoCalculate);
                        user.MunicipalTax = taxresp.MunicipalTaxs;
                        user.SaleTax = taxresp.SaleTax;
                        // IsEmvTalriVik is tested first, so an invoice with both flags set takes
                        // the EMV calculation; an invoice with neither flag goes through the same
                        // retail calculation as IsRetail.
                        if ((Convert.ToBoolean(merchantDetail.IsRetail)) || (Convert.ToBoolean(merchantDetail.IsEmvTalriVik)))
                        {
                            if (Convert.ToBoolean(merchantDetail.IsEmvTalriVik))
                            {
                                taxData = CalculateTaxAmount(user, Convert.ToDecimal(merchantDetail.SubTotalAmount));

                                // Reduced state tax is zeroed on both objects in the EMV path, so
                                // only municipal and state tax count toward totals below.
                                taxData.ReducedStateTaxAmount = decimal.Zero;
                                user.ReducedStateTaxAmount = decimal.Zero;

                                // When tax applies and the calculated TotalAmount equals the
                                // stored subtotal, the subtotal is rebuilt from the invoice total;
                                // for example, a total of 110 with municipal 1 and state 9 gives a
                                // subtotal of 100.
                                if ((taxData.MuncipalTaxAmount != decimal.Zero || taxData.StateTaxAmount != decimal.Zero) && Convert.ToDecimal(merchantDetail.SubTotalAmount) == taxData.TotalAmount)
                                {                                    
                                    merchantDetail.SubTotalAmount = Convert.ToDouble(Convert.ToDecimal(merchantDetail.TotalAmount)
                                                                      - taxData.MuncipalTaxAmount - taxData.StateTaxAmount - taxData.ReducedStateTaxAmount);
                                }
                                else
                                {
                                    // Otherwise the calculated total is rebuilt from the subtotal;
                                    // for example, 100 + 1 + 10.5 + 0 gives 111.5.
                                    taxData.TotalAmount = Convert.ToDecimal(merchantDetail.SubTotalAmount) + taxData.MuncipalTaxAmount + taxData.StateTaxAmount + taxData.ReducedStateTaxAmount;
                                }                                                                                                                                           
                            }
                            else if (Convert.ToBoolean(merchantDetail.IsRetail))
                            {
                                // A null FoodTransactionAmount is passed as 0, and the retail
                                // results are copied back onto the tracked invoice as doubles.
                                taxData = CalculateTaxAmountForRetail(user, Convert.ToDecimal(merchantDetail.SubTotalAmount), Convert.ToDecimal(merchantDetail.FoodTransactionAmount.GetValueOrDefault()));

                                merchantDetail.StateTax = Convert.ToDouble(taxData.StateTaxAmount);
                                merchantDetail.ReducedStateTax = Convert.ToDouble(taxData.ReducedStateTaxAmount);
                                merchantDetail.MunicipalTax = Convert.ToDouble(taxData.MuncipalTaxAmount);
                                merchantDetail.TotalAmount = Convert.ToDouble(taxData.TotalAmount);
                            }
                        }
                        else
                        {
                            taxData = CalculateTaxAmountForRetail(user, Convert.ToDecimal(merchantDetail.SubTotalAmount), Convert.ToDecimal(merchantDetail.FoodTransactionAmount.GetValueOrDefault()));

                            merchantDetail.StateTax = Convert.ToDouble(taxData.StateTaxAmount);
                            merchantDetail.ReducedStateTax = Convert.ToDouble(taxData.ReducedStateTaxAmount);
                            merchantDetail.MunicipalTax = Convert.ToDouble(taxData.MuncipalTaxAmount);
                            merchantDetail.TotalAmount = Convert.ToDouble(taxData.TotalAmount);
                        }

                        // The caller's TaxAmount is replaced by the sum of the three calculated
                        // taxes; for example, 1 + 10.5 + 0 gives 11.5, which is what
                        // USP_UpdateInvoiceDetails receives.
                        taxAmountOriginal = taxData.MuncipalTaxAmount + taxData.StateTaxAmount + taxData.ReducedStateTaxAmount;

                    }
                    // The paymentStatus argument is overwritten in every case: only the exact
                    // string "0" gives "Authorized", and any other value, including null, gives
                    // "Success".
                    if (TalriVikAuthCapture == "0")
                    {
                        paymentStatus = "Authorized";
                    }
                    else
                    {

                        paymentStatus = "Success";
                    }

                    itemList = new IxdaraInvoiceDetailCls();
                    verTransactionResponse = new IxdaRaTransactionResponseModel();
                    // GetTransactionDetail opens its own context; when it finds nothing,
                    // TransactionID stays at its default and that value is written by the update
                    // below.
                    verTransactionResponse = GetTransactionDetail(invoiceNumber,IndustryType);

                    // The card number is encrypted before it is passed to the stored procedure.
                    string encryptioncarddigit = EncryptManager.Encrypt(CNumber);

                    // The database write happens here, before the invoice is reloaded, so any
                    // exception after this point returns "error" although the payment is already
                    // recorded.
                    entities.USP_UpdateInvoiceDetails(invoiceNumber, IndustryType, paymentStatus, PaymentMode, tenderType, receiptNumber, encryptioncarddigit, false, verTransactionResponse.TransactionID,taxAmountOriginal,Paidamount);
                    // The invoice is read back after the update so the response reflects the
                    // stored values; a missing row makes the next line throw.
                    var MerchDetails = entities.GetIxdaraInvoiceDetails(invoiceNumber).FirstOrDefault();
                    objinvoice.TaxPercentage = Convert.ToDouble(MerchDetails.TaxPercentage);
                    objinvoice.TaxAmount = Convert.ToDouble(MerchDetails.TaxAmount);
                    objinvoice.MerchantId = MerchDetails.MerchantId;
                    objinvoice.CustomerFirstName = MerchDetails.CustomerFirstName;
                    objinvoice.CustomerLastName = MerchDetails.CustomerLastName;
                    objinvoice.CustomerMobileNumber = MerchDetails.CustomerMobileNumber;
                    objinvoice.CustomerEmailId = MerchDetails.CustomerEmailId;
                    objinvoice.SendVia = MerchDetails.SendVia;
                    objinvoice.TotalAmount = Convert.ToDouble(MerchDetails.TotalAmount);
                    objinvoice.SubTotalAmount = Convert.ToDouble(MerchDetails.SubTotalAmount);
                    objinvoice.InvoiceNumber = MerchDetails.InvoiceNumber;
                    objinvoice.PaymentStatus = MerchDetails.PaymentStatus;
                    objinvoice.UserId = Convert.ToInt32(MerchDetails.UserId);
                    objinvoice.IssueDate = MerchDetails.IssueDate;
                    objinvoice.DueDate = MerchDetails.DueDate;
                    objinvoice.CompanyName = MerchDetails.CompanyName;
                    objinvoice.CountryCode = MerchDetails.CountryCode;
                    objinvoice.M_Language = MerchDetails.M_Language;
                    objinvoice.TenderType = MerchDetails.TenderType;
                    objinvoice.PaymentMode = MerchDetails.PaymentMode;
                    objinvoice.TipAmount = Convert.ToDouble(MerchDetails.TipAmount);
                    objinvoice.RecieptNumber = MerchDetails.RecieptNumber;
                    objinvoice.Latitude = MerchDetails.Latitude;
                    objinvoice.Longitude = MerchDetails.Longitude;
                    objinvoice.AmountTender = Convert.ToDouble(MerchDetails.AmountTender);
                    objinvoice.AmountChanges = Convert.ToDouble(MerchDetails.AmountChanges);
                    objinvoice.IsRefundedTip = MerchDetails.IsRefundedTip;
                    objinvoice.Reason = MerchDetails.Reason;
                    objinvoice.IsRefundable = MerchDetails.IsRefundable;
                    objinvoice.CardNumber = MerchDetails.CardNumber;
                    objinvoice.IsSubUser = MerchDetails.IsSubUser;
                    objinvoice.RFNNumber = MerchDetails.RFNNumber;
                    objinvoice.IsEmvTalriVik = MerchDetails.isEmvTalriVik;
                    objinvoice.IsRetail = MerchDetails.IsRetail;                                    
                    objinvoice.FoodTransactionAmount = MerchDetails.FoodTransactionAmount;
                    // The tax breakdown comes from taxData rather than the reloaded row, so for
                    // non-card modes these three values come from a new UserTax.
                    objinvoice.ReducedStateTax = Convert.ToDouble(taxData.ReducedStateTaxAmount);
                    objinvoice.MunicipalTax = Convert.ToDouble(taxData.MuncipalTaxAmount);
                    objinvoice.StateTax = Convert.ToDouble(taxData.StateTaxAmount);
                    // The status is recorded only after every field copy above has succeeded.
                    paymentStatusResponse = paymentStatus;
                }

                IxdaRaErrorLogging.LogInfo("Exit from GetMerchantDetails: UserId: " + Convert.ToInt32(objinvoice.UserId) + ", IndustryType:" + IndustryType);

                // The value returned by GenerateResponse is not used; this method still returns
                // the status set above unless this call throws.
                GenerateResponse(objinvoice, true, Country, true, Convert.ToInt32(objinvoice.UserId), IndustryType);


            }
            catch (Exception ex)
            {
                // Any exception inside the try, whether it comes before or after the database
                // update, is logged and reported only as "error".
                paymentStatusResponse = "error";
                IxdaRaErrorLogging.LogError(ex);
            }

            return paymentStatusResponse;
        }
        /// <summary>
        /// Method to Check Receipt Number
        /// </summary>
        /// <param name="receiptNumber"></param>
        /// <returns></returns>
        public int IxdaraCheckReceiptNumberAlreadyExists(string receiptNumber, string type)
        {
            // Stays 0 when the query throws, so callers treat a failed check as "no match".
            int count = 0;
         
            try
            {
                using (IxdaRaEntities entities = new IxdaRaEntities())
                {
                    // The receipt number is lowercased before the lookup, and the count is the
                    // number of rows the procedure returns for that number and type.
                    count = entities.USP_IxdaraGetInvoiceDetails(receiptNumber.ToLower(), type).Count();
                }

            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }

            return count;
        }


    }
}
