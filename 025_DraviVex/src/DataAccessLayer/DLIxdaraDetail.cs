/*
 * Records a new invoice from a payment-terminal request. It finds the owning user, assigns
 * invoice, reference and receipt numbers, and computes taxes. It then writes the invoice, its
 * discount, its items and its allowed payment methods. IxdaRaSaveInvoiceDetails drives the flow
 * and changes the incoming request in place, so that SaveInvoiceDetails, which reads only that
 * request, inserts the final numbers and amounts. The insert's output parameter carries the new
 * invoice id, which the discount, item and payment-method writes all use, so the insert has to run
 * before them. The discount helper and the per-item saves log and swallow their own errors, while
 * the main method turns other failures into a localized "failed" response.
 */
using System;
using System.Linq;
using System.Text;
using DraviVex.Models;
using DraviVex.Entities;
using DraviVex.Utility;
using System.Data.Entity.Validation;
using TwilioMessageServices.BusinessLayer;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Web;
using System.Data.OleDb;
using System.Data;
using Twilio;
using System.Data.Entity.Core.Objects;


namespace DraviVex.DataAccessLayer
{
    public partial class DLIxdaraDetail
    {
        #region Private Veriables
        #endregion
      
        #region PUBLIC METHODS
        /// <summary>
        /// Save invoice details with items, discount and allowed payment methods.
        /// </summary>
        /// <param name="VeriphoneinvoiceDetailRequest"></param>
        /// <returns></returns>
        public IxdaRaCashReceiptResponse IxdaRaSaveInvoiceDetails(IxdaRaInvoiceDetailsRequest VeriphoneinvoiceDetailRequest)
        {
            StringBuilder sb = new StringBuilder();
            IxdaRaCashReceiptResponse objRetrunResponse = new IxdaRaCashReceiptResponse();
            InvoiceOrderDiscount objMobileDiscount = new InvoiceOrderDiscount();
            IxdaRaCashReceiptResponseData objRequestDetails = new IxdaRaCashReceiptResponseData();
            objRequestDetails = RemoveNullValues();
            IxdaRaGiftCardRequest ObjGiftCardRequest = new IxdaRaGiftCardRequest();
            IxdaRaTransactionRequest objIxdaRaTransactionRequest = new IxdaRaTransactionRequest();
            IxdaRaTransactionInfo objIxdaRaTransactionInfo = new IxdaRaTransactionInfo();
            InvoiceDetails objInvoiceDetails = new InvoiceDetails();
            IxdaraMerchantInfo MerchantInfo = new IxdaraMerchantInfo();
            IxdaraMerchantInfo objIxdaraMerchnatInfo = new IxdaraMerchantInfo();
            MobileItemsDetails objMobileItemsDetails = new MobileItemsDetails();
            string ImagePath = string.Empty;
            string QrCodePath = string.Empty;
            string SphPath = string.Empty;
            string invoiceNumber = string.Empty;
            string RfnNumber = string.Empty;
            string receiptNumber = string.Empty;
            string accumlator = string.Empty;
            string MerchantName = string.Empty;
            string StoreID = string.Empty;
            string StoreName = string.Empty;
            string TerminalId = string.Empty;
            string userLanguage = string.Empty;
            UserTax _UserTax = new UserTax();
           
            // A missing or empty status is stored as "Due" on the request itself. The insert in
            // SaveInvoiceDetails reads PaymentStatus from this request.
            VeriphoneinvoiceDetailRequest.PaymentStatus = string.IsNullOrEmpty(VeriphoneinvoiceDetailRequest.PaymentStatus) ? "Due" : VeriphoneinvoiceDetailRequest.PaymentStatus;
            try
            {
                // Exceptions from creating or disposing this context skip the inner handlers and
                // are handled by the outer catch.
                using (var db = new IxdaRaEntities())
                {
                    try
                    {
                        // The user is found first by the credit merchant/terminal pair, then by
                        // the debit pair. If neither matches, or either id is empty, UserID keeps
                        // whatever value the caller sent.
                        if (!string.IsNullOrEmpty(VeriphoneinvoiceDetailRequest.MerchantId) && !string.IsNullOrEmpty(VeriphoneinvoiceDetailRequest.TerminalId))
                        {
                            var GetUserDetails = db.User.Where(x => x.CreditMerchantID == VeriphoneinvoiceDetailRequest.MerchantId && x.CreditTerminalID == VeriphoneinvoiceDetailRequest.TerminalId).FirstOrDefault();
                            if (!object.Equals(GetUserDetails, null))
                            {
                                VeriphoneinvoiceDetailRequest.UserID = GetUserDetails.UserId;

                            }
                            else
                            {

                                GetUserDetails = db.User.Where(x => x.DebitMerchantID == VeriphoneinvoiceDetailRequest.MerchantId && x.DebitTerminalID == VeriphoneinvoiceDetailRequest.TerminalId).FirstOrDefault();
                                if (!object.Equals(GetUserDetails, null))
                                {
                                    VeriphoneinvoiceDetailRequest.UserID = GetUserDetails.UserId;

                                }
                            }

                        }

                        // If the stored procedure returns no user, no invoice is written and the
                        // else branch returns a failure. At that point userLanguage is still empty
                        // when the messages are looked up.
                        var UserDetail = db.USP_IxdaraGetUserDetail(VeriphoneinvoiceDetailRequest.UserID, VeriphoneinvoiceDetailRequest.Type).FirstOrDefault();
                        if (!object.Equals(UserDetail, null))
                        {
                             userLanguage = GetUserLanguage(UserDetail.UserId, Convert.ToBoolean(UserDetail.IsActive), VeriphoneinvoiceDetailRequest.Type);

                            // Picks the invoice number: the caller's if given, otherwise a
                            // generated one. If the chosen number already exists for this Type,
                            // one new value is generated, and that value is not checked again.
                            if (string.IsNullOrEmpty(VeriphoneinvoiceDetailRequest.InvoiceNumber))
                            {
                                invoiceNumber = Get6Digits();

                            }
                            else
                            {
                                invoiceNumber = VeriphoneinvoiceDetailRequest.InvoiceNumber;
                            }
                            var count = CheckInvoiceAlreadyExists(invoiceNumber, VeriphoneinvoiceDetailRequest.Type);
                            if (count > 0)
                            {
                                invoiceNumber = Get6Digits();
                            }


                            // When no reference number is supplied, the invoice number is used for
                            // it. Either way, the block below leaves invoice and reference numbers
                            // equal whenever RfnNumber is non-empty. Example: invoice "A",
                            // reference "R". If "R" already exists, the reference becomes "A". If
                            // it does not, the invoice becomes "R".
                            if (string.IsNullOrEmpty(VeriphoneinvoiceDetailRequest.RFNNumber))
                            {
                                RfnNumber = invoiceNumber;

                            }
                            else
                            {
                                RfnNumber = VeriphoneinvoiceDetailRequest.RFNNumber;
                            }

                            if (!string.IsNullOrEmpty(RfnNumber))
                            {

                                var count1 = IxdaracheckRfNumberExists(RfnNumber, VeriphoneinvoiceDetailRequest.Type);
                                if (count1 > 0)
                                {
                                    RfnNumber = invoiceNumber;
                                }
                                else
                                {
                                    invoiceNumber = RfnNumber;
                                }
                            }
                            string RecNumber = string.Empty;
                            // The receipt number is the 9 characters starting at index 2 of two
                            // joined Get6Digits results, so the join must be at least 11
                            // characters long. The retry below starts at index 3 and needs at
                            // least 12.
                            RecNumber = (Get6Digits() + Get6Digits()).Substring(2, 9);
                            var count2 = CheckReceiptNumberAlreadyExists(RecNumber, VeriphoneinvoiceDetailRequest.Type);
                            if (count2 > 0)
                            {
                                RecNumber = (Get6Digits() + Get6Digits()).Substring(3, 9);
                            }

                            // Writes the chosen numbers back onto the request, because the insert
                            // in SaveInvoiceDetails reads them from there and not from
                            // objInvoiceDetails.
                            VeriphoneinvoiceDetailRequest.ReceiptNumber = RecNumber;
                            VeriphoneinvoiceDetailRequest.InvoiceNumber = invoiceNumber;
                            VeriphoneinvoiceDetailRequest.RFNNumber = RfnNumber;
                            // objInvoiceDetails is built from the request and then used for the
                            // tax work and the response. The insert reads the request instead, so
                            // tax changes reach the stored row only through the TaxAmount and
                            // TotalAmount set on the request further down.
                            objInvoiceDetails = DraviVex.Utility.IxdaraGenericHandler.ixdaraSetInvoiceDetailsValue(VeriphoneinvoiceDetailRequest);
                            // Status is forced to the name of the Due enum member, whatever the
                            // request held. The "due" test below therefore always passes.
                            objInvoiceDetails.PaymentStatus = DraviVex.Utility.IxdaRaStructureAndEnum.MessageLog.Due.ToString();
                            objInvoiceDetails.IsRecurringPayment = Convert.ToBoolean(VeriphoneinvoiceDetailRequest.IsRecurringPayment);
                            objInvoiceDetails.ImagePath = string.Empty;
                            objInvoiceDetails.CreatedBy = VeriphoneinvoiceDetailRequest.LoggedInUserName;
                            objInvoiceDetails.CreatedDate = DateTime.UtcNow;
                            objInvoiceDetails.UserId = UserDetail.UserId;
                            objInvoiceDetails.IsSubUser = false;
                            objInvoiceDetails.RFNNumber = VeriphoneinvoiceDetailRequest.RFNNumber;
                            objInvoiceDetails.IsIxdaraInvoice = VeriphoneinvoiceDetailRequest.IsIxdaraInvoice;
                            objInvoiceDetails.IsEmvTalriVik = VeriphoneinvoiceDetailRequest.IsEmvTalriVik;
                            objInvoiceDetails.IsAllied = VeriphoneinvoiceDetailRequest.IsAllied;

                            // Allied invoices skip tax calculation entirely, and the request's
                            // TaxAmount and TotalAmount are inserted as received.
                            if (!VeriphoneinvoiceDetailRequest.IsAllied)
                            {
                                string invoiceType1 = string.Empty;
                                // An EMV invoice is never treated as retail. Clearing IsRetail
                                // makes the type selection below choose "TalriVik".
                                if (objInvoiceDetails.IsEmvTalriVik == true)
                                {
                                    objInvoiceDetails.IsRetail = false;
                                }
                                if (objInvoiceDetails.PaymentStatus.ToLower() == "due")
                                {
                                    UserTax userTaxSettings = new UserTax();
                                    // Retail wins over TalriVik, and anything else is looked up as
                                    // "Restaurant". The result picks the tax settings row for this
                                    // user and industry type.
                                    if (Convert.ToBoolean(objInvoiceDetails.IsRetail) == true)
                                        invoiceType1 = "Retail";
                                    else if (Convert.ToBoolean(objInvoiceDetails.IsEmvTalriVik) == true)
                                        invoiceType1 = "TalriVik";
                                    else
                                        invoiceType1 = "Restaurant";

                                    // If no settings row matches, usertax is null and the next
                                    // line throws. The generic catch then returns the
                                    // InvoiceNotGenerated failure.
                                    var usertax = db.USP_GetUserDetailsByUseridAndIndustryType(objInvoiceDetails.UserId, true, invoiceType1).FirstOrDefault();
                                    // The nullable flags from the stored procedure are converted
                                    // to ints, with null becoming 0, for the tax helpers.
                                    userTaxSettings.IsTaxesEnables = Convert.ToInt32(usertax.IsTaxesEnables);
                                    userTaxSettings.IsTaxAutoCalculate = Convert.ToInt32(usertax.IsTaxAutoCalculate);
                                    userTaxSettings.MunicipalTax = usertax.MunicipalTaxs;
                                    userTaxSettings.SaleTax = usertax.SaleTax;
                                    userTaxSettings.ReducedStateTax = usertax.ReducedStateTax;
                                    userTaxSettings.IsReducedStateTax = Convert.ToInt32(usertax.IsReducedStateTax);
                                    if (Convert.ToBoolean(objInvoiceDetails.IsRetail) == true || Convert.ToBoolean(objInvoiceDetails.IsEmvTalriVik) == true)
                                    {

                                        if (Convert.ToBoolean(objInvoiceDetails.IsEmvTalriVik) == true)
                                        {

                                            // Reduced state tax is zeroed for EMV invoices.
                                            // Example: municipal 2, state 6. If the helper's total
                                            // equals the subtotal 100, the subtotal is treated as
                                            // tax-inclusive and recomputed from the invoice total:
                                            // 108 − 2 − 6 = 100. Otherwise the total becomes 100 +
                                            // 2 + 6 = 108. In this branch the invoice's tax fields
                                            // are not set.
                                            _UserTax = CalculateTaxAmount(userTaxSettings, Convert.ToDecimal(objInvoiceDetails.SubTotalAmount));
                                            _UserTax.ReducedStateTaxAmount = 0;
                                            if ((_UserTax.MuncipalTaxAmount != 0 || _UserTax.StateTaxAmount != 0) && Convert.ToDecimal(objInvoiceDetails.SubTotalAmount) == _UserTax.TotalAmount)
                                            {
                                                objInvoiceDetails.SubTotalAmount = Convert.ToDouble(Convert.ToDecimal(objInvoiceDetails.TotalAmount) - _UserTax.MuncipalTaxAmount - _UserTax.StateTaxAmount - _UserTax.ReducedStateTaxAmount);
                                            }
                                            else
                                            {
                                                _UserTax.TotalAmount = Convert.ToDecimal(objInvoiceDetails.SubTotalAmount) + _UserTax.MuncipalTaxAmount + _UserTax.StateTaxAmount + _UserTax.ReducedStateTaxAmount;
                                            }
                                        }
                                        else if (Convert.ToBoolean(objInvoiceDetails.IsRetail) == true)
                                        {
                                            // The retail path keeps only the CalculateTaxAmount
                                            // result, then copies total and each tax amount onto
                                            // the invoice object.
                                            _UserTax = CalculateTaxAmountForRetail(userTaxSettings, Convert.ToDecimal(objInvoiceDetails.SubTotalAmount), Convert.ToDecimal(objInvoiceDetails.FoodTransactionAmount));
                                            _UserTax = CalculateTaxAmount(userTaxSettings, Convert.ToDecimal(objInvoiceDetails.SubTotalAmount));
                                            objInvoiceDetails.TotalAmount = Convert.ToDouble(_UserTax.TotalAmount);
                                            objInvoiceDetails.ReducedStateTax = Convert.ToDouble(_UserTax.ReducedStateTaxAmount);
                                            objInvoiceDetails.MunicipalTax = Convert.ToDouble(_UserTax.MuncipalTaxAmount);
                                            objInvoiceDetails.StateTax = Convert.ToDouble(_UserTax.StateTaxAmount);
                                        }

                                    }
                                    else
                                    {
                                        // Restaurant invoices use the retail-style helper, which
                                        // also receives FoodTransactionAmount. Its total and
                                        // per-tax amounts are copied onto the invoice object.
                                        _UserTax = CalculateTaxAmountForRetail(userTaxSettings, Convert.ToDecimal(objInvoiceDetails.SubTotalAmount), Convert.ToDecimal(objInvoiceDetails.FoodTransactionAmount));
                                        objInvoiceDetails.TotalAmount = Convert.ToDouble(_UserTax.TotalAmount);
                                        objInvoiceDetails.ReducedStateTax = Convert.ToDouble(_UserTax.ReducedStateTaxAmount);
                                        objInvoiceDetails.MunicipalTax = Convert.ToDouble(_UserTax.MuncipalTaxAmount);
                                        objInvoiceDetails.StateTax = Convert.ToDouble(_UserTax.StateTaxAmount);

                                    }
                                    // The stored tax is municipal plus state only. Reduced state
                                    // tax is left out.
                                    VeriphoneinvoiceDetailRequest.TaxAmount = Convert.ToDouble(_UserTax.MuncipalTaxAmount) + Convert.ToDouble(_UserTax.StateTaxAmount);


                                    // The total uses the request's own SubTotalAmount, not the
                                    // possibly adjusted objInvoiceDetails.SubTotalAmount. Example:
                                    // 100 + (2 + 6) = 108.
                                    VeriphoneinvoiceDetailRequest.TotalAmount = VeriphoneinvoiceDetailRequest.TaxAmount + VeriphoneinvoiceDetailRequest.SubTotalAmount;

                                }

                            }
                            // Inserts the invoice row. The returned output parameter's Value holds
                            // the new invoice id that every later write depends on. An exception
                            // here leaves nothing else saved.
                            var objParam = SaveInvoiceDetails(VeriphoneinvoiceDetailRequest);
                            // A discount row labelled "Discount" is written for every invoice. A
                            // failure inside the helper is only logged, so invoice creation
                            // carries on.
                            objMobileDiscount.Discount = "Discount";

                            objMobileDiscount.InvoiceId = Convert.ToInt32(objParam.Value);
                            objMobileDiscount.Price = VeriphoneinvoiceDetailRequest.DiscountAmount;
                            objMobileDiscount.dollarOrPercent = VeriphoneinvoiceDetailRequest.DiscountPricedollarOrPercent;
                            SaveMobileDiscountInformation(objMobileDiscount);
                            // Item rows are saved one by one, and a failing item is logged and
                            // skipped without stopping the rest.
                            SaveitemDetails(VeriphoneinvoiceDetailRequest, objParam);
                            AllowedPaymentMethod AllowedPaymentMethodDetails = new AllowedPaymentMethod();
                            ObjectParameter objidParm = new ObjectParameter("ID", typeof(int));
                            // Reloads the new invoice by primary key in a separate context. A null
                            // result makes objInvoicedetail.Id throw, which ends in the failure
                            // response.
                            var objInvoicedetail = GetInvoiceDetailsByInvoiceNumber(Convert.ToInt32(objParam.Value));
                            // Creates the allowed-payment row for the invoice, then reads it back.
                            // Its flags are changed in memory and written back by
                            // USP_UpdaetAllowedPaymentMethod below.
                            db.USP_IxdaraAddAllowedPaymentMethod(VeriphoneinvoiceDetailRequest.Type, objInvoicedetail.Id, objidParm);
                            var GetAllowedPaymentMethod = db.USP_IxdaraAllowedPaymentMethodFind(VeriphoneinvoiceDetailRequest.Type, objInvoicedetail.Id).FirstOrDefault();
                            // Each requested code turns on one flag. Codes outside 1–7 are
                            // ignored, and a flag is never cleared here, so repeated codes are
                            // harmless. A null AllowedPaymentMethod array throws and produces the
                            // failure response.
                            for (int i = 0; i < VeriphoneinvoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                            {
                                bool AchUserDetails = Convert.ToBoolean(AchUser(VeriphoneinvoiceDetailRequest.UserID));
                                switch (Convert.ToInt32(VeriphoneinvoiceDetailRequest.AllowedPaymentMethod[i]))
                                {
                                    // ACH is enabled only if AchUser reports the resolved user as
                                    // an ACH user. Requesting code 1 alone does not enable it.
                                    case 1:
                                        GetAllowedPaymentMethod.IsACH = Convert.ToBoolean(AchUser(VeriphoneinvoiceDetailRequest.UserID));
                                        break;

                                    case 2:
                                        GetAllowedPaymentMethod.IsCardTransaction = true;
                                        break;

                                    case 3:
                                        GetAllowedPaymentMethod.IsApplePay = true;
                                        break;

                                    case 4:
                                        GetAllowedPaymentMethod.IsGooglePay = true;
                                        break;

                                    case 5:
                                        GetAllowedPaymentMethod.IsSamsungPay = true;
                                        break;
                                    case 6:
                                        GetAllowedPaymentMethod.IsWalletPay = true;
                                        break;

                                    case 7:
                                        GetAllowedPaymentMethod.IsGiftCardPay = true;
                                        break;


                                }
                            }

                            // Arguments are positional, and InvoiceId comes before IsGiftCardPay.
                            // Any reordering must match the stored procedure.
                            db.USP_UpdaetAllowedPaymentMethod(GetAllowedPaymentMethod.IsACH, GetAllowedPaymentMethod.IsCardTransaction, GetAllowedPaymentMethod.IsApplePay, GetAllowedPaymentMethod.IsGooglePay, GetAllowedPaymentMethod.IsSamsungPay, GetAllowedPaymentMethod.IsWalletPay, GetAllowedPaymentMethod.InvoiceId, GetAllowedPaymentMethod.IsGiftCardPay, VeriphoneinvoiceDetailRequest.Type);
                            // The response is built from the tax-adjusted objInvoiceDetails. The
                            // invoice number and customer mobile number are then copied into its
                            // data.
                            objRetrunResponse = GenerateResponse(objInvoiceDetails, false, userLanguage,false,  VeriphoneinvoiceDetailRequest.UserID, VeriphoneinvoiceDetailRequest.Type);
                            objRetrunResponse.ResponseData.InvoiceNumber = objInvoiceDetails.InvoiceNumber;
                            objRetrunResponse.ResponseData.MobileNumber = objInvoiceDetails.CustomerMobileNumber;
                        }
                        else
                        {

                            objRetrunResponse.Message = DraviVex.Utility.IxdaraGenericHandler.GetResourceValue("InvoiceNotGenerated", userLanguage);
                            objRetrunResponse.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed;
                            objRetrunResponse.Status = DraviVex.Utility.IxdaraGenericHandler.GetResourceValue("Failed", userLanguage);
                        }
                    }

                    catch (DbEntityValidationException ex)
                    {
                        // Each entity validation failure is written to the console with its entity
                        // type, state, property and message. The exception is then logged and
                        // rethrown, and the outer catch turns it into the same failure response.
                        foreach (var eve in ex.EntityValidationErrors)
                        {
                            Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                                eve.Entry.Entity.GetType().Name, eve.Entry.State);
                            foreach (var ve in eve.ValidationErrors)
                            {
                                Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"",
                                    ve.PropertyName, ve.ErrorMessage);
                            }
                        }
                        IxdaRaErrorLogging.LogError(ex);
                        throw;

                    }
                    catch (Exception ex)
                    {
                        IxdaRaErrorLogging.LogError(ex);
                        objRetrunResponse.Message = DraviVex.Utility.IxdaraGenericHandler.GetResourceValue("InvoiceNotGenerated", userLanguage);
                        objRetrunResponse.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed;
                        objRetrunResponse.Status = DraviVex.Utility.IxdaraGenericHandler.GetResourceValue("Failed", userLanguage);
                    }


                }

            }
            catch (Exception ex)
            {
                objRetrunResponse.Message = DraviVex.Utility.IxdaraGenericHandler.GetResourceValue("InvoiceNotGenerated", userLanguage);
                objRetrunResponse.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed;
                objRetrunResponse.Status = DraviVex.Utility.IxdaraGenericHandler.GetResourceValue("Failed", userLanguage);
                IxdaRaErrorLogging.LogError(ex);
            }
            return objRetrunResponse;
        }

        /// <summary>
        /// Despite its name, this filters on the primary key Id. It returns null when no row
        /// matches, and a new unsaved InvoiceDetails when the query throws.
        /// </summary>
        private InvoiceDetails GetInvoiceDetailsByInvoiceNumber(int invoiceid)
        {

            InvoiceDetails objInvoiceDetails = new InvoiceDetails();
            try
            {
                using (var db = new IxdaRaEntities())
                {
                    objInvoiceDetails = db.InvoiceDetails.Where(x => x.Id == invoiceid).FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }


            return objInvoiceDetails;

        }

        /// <summary>
        /// Copies the five discount fields into a new MobileOrderDiscount and saves it in its own
        /// context. Errors are logged and not passed to the caller.
        /// </summary>
        private static void SaveMobileDiscountInformation(InvoiceOrderDiscount Request)
        {

            MobileOrderDiscount objOrderdiscount = new MobileOrderDiscount();
            try
            {
                using (var db = new IxdaRaEntities())
                {

                    objOrderdiscount.amount = Request.amount;
                    objOrderdiscount.Discount = Request.Discount;
                    objOrderdiscount.Price = Request.Price;
                    objOrderdiscount.InvoiceId = Request.InvoiceId;
                    objOrderdiscount.dollarOrPercent = Request.dollarOrPercent;
                    db.MobileOrderDiscount.Add(objOrderdiscount);
                    db.SaveChanges();
                }

            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }


        }
   
        /// <summary>
        /// One context serves every item. A null Items collection throws before the per-item try,
        /// so that error reaches the caller's handler.
        /// </summary>
        public static void SaveitemDetails(IxdaRaInvoiceDetailsRequest VeriphoneinvoiceDetailRequest, ObjectParameter objParam)
        {
            IxdaRaEntities db = new IxdaRaEntities();
            foreach (IxdaRaItem Item in VeriphoneinvoiceDetailRequest.Items)
            {

                try
                {
                    MobileItemsDetails objMobileItemsDetails = new MobileItemsDetails();
                    // Each assignment inside the argument list both fills objMobileItemsDetails
                    // and passes the same value to the procedure. Null category and name become
                    // empty strings, and null quantity, amount and item tax become 0.
                    // LeftQuantityAfterRefund starts equal to Quantity, and CreatedDate uses local
                    // time.
                    int result = db.USP_IxdaraAddMobileItemsDetails(VeriphoneinvoiceDetailRequest.Type, objMobileItemsDetails.InvoiceId = Convert.ToInt32(objParam.Value), objMobileItemsDetails.InventoryID = Item.ItemId, objMobileItemsDetails.IsInventoryItem = Item.IsInventoryItem, objMobileItemsDetails.Category = Item.Category == null ? string.Empty : Item.Category, objMobileItemsDetails.ItemName = Item.ItemName == null ? string.Empty : Item.ItemName, objMobileItemsDetails.Quantity = Item.Quantity == null ? 0 : Item.Quantity, objMobileItemsDetails.LeftQuantityAfterRefund = Item.Quantity == null ? 0 : Item.Quantity, objMobileItemsDetails.Amount = Item.Amount == null ? 0 : Item.Amount, objMobileItemsDetails.ItemTaxAmount = Item.ItemTaxAmount == null ? 0 : Item.ItemTaxAmount, objMobileItemsDetails.IsActive = true, objMobileItemsDetails.CreatedDate = DateTime.Now);
                }
                catch (Exception ex)
                {
                    IxdaRaErrorLogging.LogError(ex);
                }


            }


        }

        /// <summary>
        /// Inserts the invoice through USP_IxdaraInsertInInvoiceDetail and returns the "searchID"
        /// output parameter, whose Value is filled when the procedure runs. Nothing is caught here,
        /// and a null CustomerInfo throws.
        /// </summary>
        public ObjectParameter SaveInvoiceDetails(IxdaRaInvoiceDetailsRequest VeriphoneinvoiceDetailRequest)
        {


            int returnValue;
            IxdaRaEntities db = new IxdaRaEntities();
            ObjectParameter searchIdObjectParameter = new ObjectParameter("searchID", typeof(int));
            returnValue = db.USP_IxdaraInsertInInvoiceDetail(Convert.ToDouble(VeriphoneinvoiceDetailRequest.TaxPercentage),
                                                        Convert.ToDouble(VeriphoneinvoiceDetailRequest.TaxAmount),
                                                        VeriphoneinvoiceDetailRequest.MerchantId,
                                                        VeriphoneinvoiceDetailRequest.CustomerInfo.FirstName,
                                                        VeriphoneinvoiceDetailRequest.CustomerInfo.LastName,
                                                        VeriphoneinvoiceDetailRequest.CustomerInfo.MobileNumber,
                                                        VeriphoneinvoiceDetailRequest.CustomerInfo.EmailId,
                                                        VeriphoneinvoiceDetailRequest.SendVia,
                                                        Convert.ToDouble(VeriphoneinvoiceDetailRequest.TotalAmount),
                                                         Convert.ToDouble(VeriphoneinvoiceDetailRequest.SubTotalAmount),
                                                        VeriphoneinvoiceDetailRequest.InvoiceNumber,
                                                        VeriphoneinvoiceDetailRequest.PaymentStatus,
                                                        VeriphoneinvoiceDetailRequest.UserID,
                                                        DateTime.Now,
                                                        DateTime.Now,
                                                        VeriphoneinvoiceDetailRequest.CompanyName,
                                                        VeriphoneinvoiceDetailRequest.CountryCode,
                                                        VeriphoneinvoiceDetailRequest.Language,
                                                        VeriphoneinvoiceDetailRequest.TenderType,
                                                        VeriphoneinvoiceDetailRequest.PaymentMode,
                                                        VeriphoneinvoiceDetailRequest.TipAmount,
                                                        VeriphoneinvoiceDetailRequest.ReceiptNumber,
                                                        VeriphoneinvoiceDetailRequest.Latitude,
                                                        VeriphoneinvoiceDetailRequest.Longitude,
                                                        VeriphoneinvoiceDetailRequest.AmountTender,
                                                        VeriphoneinvoiceDetailRequest.AmountChanges,
                                                        VeriphoneinvoiceDetailRequest.IsRefundedTip,
                                                        VeriphoneinvoiceDetailRequest.Parent_InvoiceNumber,
                                                        VeriphoneinvoiceDetailRequest.Reason,
                                                        VeriphoneinvoiceDetailRequest.RefundedItemId,
                                                        false,
                                                        VeriphoneinvoiceDetailRequest.IsRecurringPayment,
                                                        "",
                                                        Convert.ToString(VeriphoneinvoiceDetailRequest.UserID),
                                                        DateTime.UtcNow,
                                                        false,
                                                        "",
                                                        "",
                                                        false,
                                                        false,
                                                        Convert.ToDecimal(VeriphoneinvoiceDetailRequest.Discount),
                                                        0,
                                                        true,VeriphoneinvoiceDetailRequest.RFNNumber,VeriphoneinvoiceDetailRequest.Type, VeriphoneinvoiceDetailRequest.IsEmvTalriVik,searchIdObjectParameter, VeriphoneinvoiceDetailRequest.IsSale, VeriphoneinvoiceDetailRequest.IsAllied);


            // The caller reads Value as the new invoice id.
            return searchIdObjectParameter;
        }





        #endregion
    }
}
