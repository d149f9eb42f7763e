/*
 * Works out tax breakdowns for a sale and reads receipt, merchant and message-template data
 * through the IxdaRa entity model. The tax calculation runs in memory only: it either adds
 * municipal, state and reduced-state tax on top of an amount, or backs those taxes out of an
 * amount that already includes them, and writes the results into the UserTax it is given. Each
 * database read opens its own short-lived IxdaRaEntities context, so no connection state is shared
 * between calls. The receipt read starts from a model pre-filled with defaults and then overwrites
 * it from a stored procedure row. Merchant and receipt reads pass failures to the caller, while
 * the template read logs them and returns what it has built so far.
 */
using ParadigmGateway.Utility;
using System;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.Configuration;
using DraviVex.Entities;
using DraviVex.Models;

namespace DraviVex.DataAccessLayer
{
    public partial class DLIxdaraDetail
    {
        #region Public Methods +

        /// <summary>
        /// Fills the tax fields of userTax and returns the same instance. FoodAmount is the part of
        /// amount taxed at the reduced state rate, and the rest is retail. When amount is zero or
        /// negative, or the flags match no branch, userTax comes back unchanged.
        /// </summary>
        public UserTax CalculateTaxAmountForRetail(UserTax userTax, decimal amount, decimal FoodAmount)
        {
            decimal RetailAmount = 0.00M;
            if (amount > 0)
            {
                RetailAmount = amount - FoodAmount;
                if (userTax.IsTaxesEnables == 1 && userTax.IsTaxAutoCalculate == 0)
                {
                    // Tax is added on top. Municipal tax applies to the whole amount, state tax to
                    // retail only and reduced state tax to food only. Example: amount 100, food
                    // 40, municipal 1, sale 10.5, reduced 6 gives 1.00 + 6.30 + 2.40, so the total
                    // is 109.70.
                    decimal Muncipal = ((amount / 100) * Convert.ToDecimal(userTax.MunicipalTax));
                    decimal State = ((RetailAmount / 100) * Convert.ToDecimal(userTax.SaleTax));
                    decimal ReducedState = ((FoodAmount / 100) * Convert.ToDecimal(userTax.ReducedStateTax));

                    // Each tax is rounded to cents before summing, so the total matches the sum of
                    // the stored tax amounts.
                    amount = amount + (Math.Round(Muncipal, 2, MidpointRounding.AwayFromZero) + (Math.Round(State, 2, MidpointRounding.AwayFromZero)) + Math.Round(ReducedState, 2, MidpointRounding.AwayFromZero));

                    userTax.MuncipalTaxAmount = Math.Round(Muncipal, 2, MidpointRounding.AwayFromZero);
                    userTax.StateTaxAmount = Math.Round(State, 2, MidpointRounding.AwayFromZero);
                    userTax.ReducedStateTaxAmount = Math.Round(ReducedState, 2, MidpointRounding.AwayFromZero);
                    userTax.SubTotalAmount = Math.Round(FoodAmount + RetailAmount, 2, MidpointRounding.AwayFromZero);
                    userTax.TotalAmount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
                }

                else if (userTax.IsTaxAutoCalculate == 1)
                {
                    if (FoodAmount == 0)
                    {
                        // Retail only. With sale 10.5 and municipal 1 the combined rate is 11.5%,
                        // so amount 111.50 / 1.115 gives a base of 100.00, municipal 1.00 and
                        // state 10.50.
                        decimal PreTax_Amt = (amount) / (1 + ((Convert.ToDecimal(userTax.SaleTax) + Convert.ToDecimal(userTax.MunicipalTax)) / 100));
                        decimal MuncipalCalculatedAmount = PreTax_Amt * Convert.ToDecimal(userTax.MunicipalTax) / 100;
                        decimal StateCalculatedAmount = PreTax_Amt * Convert.ToDecimal(userTax.SaleTax) / 100;

                        userTax.MuncipalTaxAmount = Math.Round(MuncipalCalculatedAmount, 2, MidpointRounding.AwayFromZero);
                        userTax.StateTaxAmount = Math.Round(StateCalculatedAmount, 2, MidpointRounding.AwayFromZero);
                        userTax.ReducedStateTaxAmount = 0;
                        userTax.SubTotalAmount = Math.Round(PreTax_Amt, 2, MidpointRounding.AwayFromZero);
                        userTax.TotalAmount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
                    }

                    else if (RetailAmount == 0)
                    {

                        // Food only: the same back-out using the reduced state rate in place of
                        // the sales rate. Example: reduced 6 plus municipal 1 makes amount 107.00
                        // give a base of 100.00.
                        decimal PreTax_Amt = (amount) / (1 + ((Convert.ToDecimal(userTax.ReducedStateTax) + Convert.ToDecimal(userTax.MunicipalTax)) / 100));
                        decimal MuncipalCalculatedAmount = PreTax_Amt * Convert.ToDecimal(userTax.MunicipalTax) / 100;
                        decimal RstateCalculatedAmount = PreTax_Amt * Convert.ToDecimal(userTax.ReducedStateTax) / 100;

                        userTax.MuncipalTaxAmount = Math.Round(MuncipalCalculatedAmount, 2, MidpointRounding.AwayFromZero);
                        userTax.ReducedStateTaxAmount = Math.Round(RstateCalculatedAmount, 2, MidpointRounding.AwayFromZero);
                        userTax.StateTaxAmount = 0;
                        userTax.SubTotalAmount = Math.Round(PreTax_Amt, 2, MidpointRounding.AwayFromZero);
                        userTax.TotalAmount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // Mixed sale: retail and food are each backed out with their own combined
                        // rate. FoodAmount counts as tax-inclusive here, as amount does.
                        decimal Retail_pretaxAmount = amount - FoodAmount;
                        decimal Retail_PreTax_Amt = (Retail_pretaxAmount) / (1 + ((Convert.ToDecimal(userTax.SaleTax) + Convert.ToDecimal(userTax.MunicipalTax)) / 100));
                        decimal State_CalculatedAmount = Retail_PreTax_Amt * Convert.ToDecimal(userTax.SaleTax) / 100;
                        decimal Muncipal_CalculatedAmount = Retail_PreTax_Amt * Convert.ToDecimal(userTax.MunicipalTax) / 100;

                        decimal Food_PreTax_Amt = (FoodAmount) / (1 + ((Convert.ToDecimal(userTax.ReducedStateTax) + Convert.ToDecimal(userTax.MunicipalTax)) / 100));
                        decimal Rstate_CalculatedAmount = Food_PreTax_Amt * Convert.ToDecimal(userTax.ReducedStateTax) / 100;
                        decimal RMuncipal_CalculatedAmount = Food_PreTax_Amt * Convert.ToDecimal(userTax.MunicipalTax) / 100;

                        // The values in this branch are assigned without the two-place rounding
                        // the other branches use.
                        userTax.StateTaxAmount = State_CalculatedAmount;
                        // Municipal tax applies to both portions, so the two municipal parts are
                        // added together.
                        userTax.MuncipalTaxAmount = Muncipal_CalculatedAmount + RMuncipal_CalculatedAmount;
                        userTax.ReducedStateTaxAmount = Rstate_CalculatedAmount;
                        userTax.SubTotalAmount = Retail_PreTax_Amt + Food_PreTax_Amt;
                        // This equals the original amount, since retail was taken as amount minus
                        // food.
                        userTax.TotalAmount = Retail_pretaxAmount + FoodAmount;



                    }
                }

                else if (userTax.IsTaxesEnables == 0 && userTax.IsTaxAutoCalculate == 0)
                {
                    userTax.MuncipalTaxAmount = 0;
                    userTax.StateTaxAmount = 0;
                    userTax.ReducedStateTaxAmount = 0;
                    userTax.TotalAmount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
                }
            }
            return userTax;
        }
        /// <summary>
        /// Finds the MerchantName of the terminal-info row whose user has both the given credit
        /// merchant ID and credit terminal ID. The result is null when nothing matches, because
        /// FirstOrDefault replaces the initial empty string.
        /// </summary>
        public string getMarchantName(string CreditMerchantID, string CreditTerminalID)
        {
            string MerchantName = "";

            try
            {
                using (IxdaRaEntities db = new IxdaRaEntities())
                {
                    // Joins terminal info to users on UserID so the filter can use the credit IDs
                    // stored on the user while the name comes from the terminal-info row.
                    MerchantName = db.TelnoTorInfo
                                     .Join(db.User,
                                          evt => evt.UserID,
                                          u => u.UserId,
                                          (evt, u) => new { evt, u })
                                     .Where(h => h.u.CreditMerchantID.Equals(CreditMerchantID) &&
                                                 h.u.CreditTerminalID.Equals(CreditTerminalID))
                                     .Select(h => h.evt.MerchantName)
                                     .FirstOrDefault();
                }

            }
            catch (Exception it)
            {
                throw it;
            }

            return MerchantName;
        }
        /// <summary>
        /// Builds a receipt for one transaction. TransactionID must parse as an Int32, or
        /// Convert.ToInt32 throws before any query runs. Any exception reaches the caller, so a
        /// response with status "00" is only returned after every field was copied.
        /// </summary>
        public ReceiptIxdaraResponse GetReceiptIxdaraByTransactionID(string TransactionID, string Language)
        {
            string MerchantId = string.Empty;
            ReceiptIxdaraResponse receiptRespose = new ReceiptIxdaraResponse();
            try
            {
                if (!string.IsNullOrEmpty(Language))
                {
                    // Strips embedded null characters from the language code before it is passed
                    // to the stored procedure.
                    Language = Language.Replace("\0", "");
                }
                // Starts from defaults so that fields not copied below, such as EmailId, stay
                // empty rather than null.
                receiptRespose.ResponseData = RemoveNullValuesFromInvoiceDetailsNew();
                using (IxdaRaEntities db = new IxdaRaEntities())
                {
                    // Only the first row the procedure returns is used.
                    var returnModel = db.usp_Get_ixdaRaTransactionDetails(Convert.ToInt32(TransactionID), Language).FirstOrDefault();

                   

                    receiptRespose.ResponseData.AuthCode = returnModel.AuthCode;
                    receiptRespose.ResponseData.TransactionAmount = returnModel.TransactionAmount;
                    // Nullable amounts from the procedure fall back to zero, so the receipt always
                    // shows a number.
                    receiptRespose.ResponseData.MuncipalTax = returnModel.MuncipalTax == null ? 0.00 : returnModel.MuncipalTax;
                    receiptRespose.ResponseData.ServiceTax = returnModel.ServiceTax.Equals(null) ? 0.00 : returnModel.ServiceTax;
                    receiptRespose.ResponseData.Total = returnModel.Total.Equals(null) ? 0.00 : returnModel.Total;
                    receiptRespose.ResponseData.StateTaxPercent = returnModel.StateTaxPercent.Equals(null) ? 0.00M : returnModel.StateTaxPercent;
                    receiptRespose.ResponseData.PhoneNumber = returnModel.PhoneNumber;
                    receiptRespose.ResponseData.MerchantName = returnModel.MerchantName;
                    receiptRespose.ResponseData.TipAmount= returnModel.TipAmount.Equals(null)? 0.00M: returnModel.TipAmount;
                    receiptRespose.ResponseData.CardEntryMode = string.IsNullOrEmpty(returnModel.CardEntryMode) ? string.Empty : returnModel.CardEntryMode;
                    // The logo location is built from a fixed base, the user ID folder, a Logo
                    // subfolder and the stored image name.
                    receiptRespose.ResponseData.LogoImagePath = "https://logo-images.example/" + returnModel.UserID.ToString() + "/Logo/" + returnModel.LogoImagePath;
                    receiptRespose.ResponseData.TransactionID = returnModel.TransactionID;
                    receiptRespose.ResponseData.OrderNumber = returnModel.OrderNumber;
                    receiptRespose.ResponseData.TransactionDateTime = returnModel.TransactionDateTime;
                    receiptRespose.ResponseData.PaymentMode = returnModel.PaymentMode;
                    receiptRespose.ResponseData.ApprovedOrDeclinedMessage = returnModel.ApprovedOrDeclinedMessage;
                    receiptRespose.ResponseData.ReducedStateTax = returnModel.ReducedStateTax.Equals(null) ? 0.00M : returnModel.ReducedStateTax;
                    receiptRespose.ResponseData.SystemTrace = returnModel.SystemTrace;
                    receiptRespose.ResponseData.IVUNumber = returnModel.IVUNumber;
                    receiptRespose.ResponseData.SalesTax = returnModel.SalesTax.Equals(null) ? 0.00 : returnModel.SalesTax;
                    receiptRespose.ResponseData.CardIssuer = returnModel.CardIssuer;
                    receiptRespose.ResponseData.CardNumber = returnModel.CardNumber;
                    receiptRespose.ResponseData.ActualCardType = returnModel.ActualCardType;
                    receiptRespose.ResponseData.transactiontype = returnModel.transactiontype;
                    receiptRespose.ResponseData.ixdaraMerchantInfo = GetMerchantDetails(returnModel.UserID, false);
                }
                // Success codes are set only after the whole copy has finished inside the try
                // block.
                receiptRespose.Status = "00";
                receiptRespose.StatusCode = "00";
                receiptRespose.Message = "sucess";
            }
            catch (Exception ev)
            {
                throw ev;
            }

            return receiptRespose;
        }
        #endregion

        #region Private Methods +

        /// <summary>
        /// Returns a fresh receipt model with strings set to empty and amounts set to zero. Callers
        /// overwrite only the fields they have data for.
        /// </summary>
        private InvoiceInfoResponse RemoveNullValuesFromInvoiceDetailsNew()
        {
            InvoiceInfoResponse newModel = new InvoiceInfoResponse()
            {
                AuthCode = string.Empty,
                TransactionAmount = 0.00,
                MuncipalTax = 0.00,
                ServiceTax = 0.00,
                StateTaxPercent = 0.00m,
                EmailId = string.Empty,
                PhoneNumber = string.Empty,
                MerchantName = string.Empty,
                LogoImagePath = string.Empty,
                OrderNumber = string.Empty,
                TransactionDateTime = string.Empty,
                PaymentMode = string.Empty,
                ApprovedOrDeclinedMessage = string.Empty,
                ReducedStateTax = 0.00m,
                SystemTrace = 0,
                IVUNumber = string.Empty,
                SalesTax = 0.00,
            };

            return newModel;
        }

        /// <summary>
        /// Gets the first template the procedure returns for ApplicationName and adds the user name
        /// and country code of the user with this ID. A user ID with no match leaves those two
        /// fields null.
        /// </summary>
        public WhatsappTemplateRequest GetWhatsAppTemplateDetails(string ApplicationName, int userid)
        {
            IxdaRaEntities db = new IxdaRaEntities();
            string Template = string.Empty;
            WhatsappTemplateRequest reqModel = new WhatsappTemplateRequest();
            try
            {
                using (IxdaRaEntities objIxdaRaEntitie = new IxdaRaEntities())
                {
                    // Maps the procedure row into the request model, then replaces the empty
                    // instance created above with it.
                    reqModel = objIxdaRaEntitie.USP_GetWhatsappTemplate(ApplicationName).Select(x => new WhatsappTemplateRequest()
                    {
                        TempId = x.TempId,
                        TemplateName = x.TemplateName,
                        Template = x.Template,
                        Created = x.Created,
                        MessageType = x.MessageType,

                    }).FirstOrDefault();

                    // Name and country code are read with two separate queries against the same
                    // context.
                    reqModel.UserName = objIxdaRaEntitie.User.Where(U => U.UserId == userid).Select(U => U.UserName).FirstOrDefault();
                    reqModel.CountryCode = objIxdaRaEntitie.User.Where(U => U.UserId == userid).Select(U => U.CountryCode).FirstOrDefault();

                    return reqModel;
                }


            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. The method then returns reqModel as it stood
                // when the exception occurred.
                ErrorLogging.LogError(ex);
            }
            return reqModel;
        }


        #endregion

    }
}
