/*
 * Processes one cash request for a merchant whose details are loaded by user name: a new cash sale
 * with its taxes, or, for message types 2 and 3, a reversal or partial refund of an earlier cash
 * sale found by its system trace. Refunds of already reversed or refunded sales, and refunds that
 * exceed the original total, are turned into message type 4 and answered with an
 * already-refunded-or-void code. The response total is then rebuilt from its amount and tax parts.
 * Unless the request became type 4, the model is passed through UpdateTransactionNAssignLotto and
 * given address, business name and a result code. Any exception is logged and answered with the
 * failure code.
 */
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;

namespace CashService.Business
{
  public static partial class ParseXmlNAction
  {
    /// <summary>
    /// Message type 2 yields a CashReversalRequest built from the original sale, type 3 a
    /// CashRefundRequest for the requested amount, and any other type a new sale. The request
    /// object is changed in place (UserID, MessageType, taxes and food amount), so callers should
    /// not reuse it afterwards.
    /// </summary>
    public static TransactionResponseModel saveCashTransaction(
      TransactionRequest objTransactionRequest)
    {
      // This default model is what is returned for an unknown user (with InvalidUser set) and
      // after an exception (with the failure code set).
      TransactionResponseModel transactionResponseModel = new TransactionResponseModel();
      try
      {
        string functionName = "saveCashTransaction";
        StringBuilder storProcName = new StringBuilder();
        // The start trace is written with an empty procedure name; the matching end trace only
        // runs on the normal path, while the catch block flushes and clears the trace log instead.
        GenericHandler.CreateFunctionStartTrace(functionName, storProcName.ToString());
        using (CashServiceContext cashServiceContext = new CashServiceContext())
        {
          object threadLock = new object();
          // Only the first row returned for the user name is used; an empty result ends with the
          // InvalidUser code.
          List<USP_GetUserDetailsForCash_Result> userDetails = null;
          lock (threadLock)
            userDetails = cashServiceContext.USP_GetUserDetailsForCash(objTransactionRequest.UserName).ToList<USP_GetUserDetailsForCash_Result>();
          // Convert.ToInt32 turns a missing setting into 0, which enables municipal tax on the
          // full amount and the reduced state tax on food; a non-numeric value throws and ends in
          // the failure response.
          int disableFoodMunAndServiceTax = Convert.ToInt32(ConfigurationManager.AppSettings["DesableCalFoodMunAndServiceTax"]);
          int systemTrace = 0;
          if (userDetails.Count<USP_GetUserDetailsForCash_Result>() > 0)
          {
            USP_GetUserDetailsForCash_Result userDetail = userDetails.FirstOrDefault<USP_GetUserDetailsForCash_Result>();
            // Stays 0 and is passed as the seed when the order number is built for a new sale.
            int retrievalSeed = 0;
            systemTrace = userDetail.SystemTrace;
            // The request's UserID is replaced by the stored user id, and every later query
            // filters on this value, not on anything the client sent.
            objTransactionRequest.UserID = userDetail.UserId;
            // The user's stored trace padded to six digits, e.g. 42 becomes "000042"; it is only
            // used to build the order number.
            string paddedSystemTrace = systemTrace.ToString().PadLeft(6, '0');
            // Duplicate check for a new sale that carries a CloverGeneratedId; other message types
            // and sales without an id skip it.
            if (objTransactionRequest.MessageType == 1 && !string.IsNullOrEmpty(objTransactionRequest.CloverGeneratedId))
            {
              // Takes the newest cash record (highest TransactionID) for this user with the same
              // CloverGeneratedId.
              TransactionInfo transactionInfo = cashServiceContext.TransactionInfo.Where(x => x.CloverGeneratedId == objTransactionRequest.CloverGeneratedId && x.UserId == objTransactionRequest.UserID && x.TransactionType.Equals(MessageType.Cash.ToString())).OrderByDescending(x => x.TransactionID).FirstOrDefault();
              if (transactionInfo != null)
              {
                // If that earlier sale's trace has a CashReversalRequest in history, the id may be
                // reused; otherwise the request is rejected at once with the failure code and
                // CloverGeneratedId set to "DuplicateID".
                TransactionHistory transactionHistory = cashServiceContext.TransactionHistory.Where(x => x.UserId == objTransactionRequest.UserID && x.SystemTrace == transactionInfo.SystemTrace && x.TransactionType.Equals(MessageType.CashReversalRequest.ToString())).FirstOrDefault();
                if (transactionHistory == null)
                  return new TransactionResponseModel()
                  {
                    ResponseCode = CashTransactionStaticValue.ResponseCodeFailure,
                    CloverGeneratedId = "DuplicateID"
                  };
              }
            }
            // Types 2 and 3 refer to an earlier cash sale through UserSystemTrace rather than
            // creating a new one.
            if (objTransactionRequest.MessageType == 3 || objTransactionRequest.MessageType == 2)
            {
              // Joins the user's cash records on that trace with their detail rows and sorts them
              // newest first, so every later FirstOrDefault reads the most recent original sale.
              var cashTransactions = cashServiceContext.TransactionInfo.Where(x => x.SystemTrace == objTransactionRequest.UserSystemTrace && x.UserId == objTransactionRequest.UserID && x.TransactionType.Equals(MessageType.Cash.ToString())).Join(cashServiceContext.TransactionDetail, tinfo => (int?) tinfo.TransactionID, tdetail => tdetail.TransactionID, (tinfo, tdetail) => new { tinfo, tdetail }).OrderByDescending(h => h.tinfo.TransactionDateTime).Select(h => new
              {
                TransactionType = h.tinfo.TransactionType,
                Total = h.tinfo.Total,
                TaxableAmount = h.tinfo.TaxableAmount,
                NonTaxableAmount = h.tinfo.NonTaxableAmount,
                InvoiceNumber = h.tdetail.InvoiceNumber,
                CloverGeneratedId = h.tinfo.CloverGeneratedId,
                SalesTax = h.tinfo.SalesTax,
                MuncipalTax = h.tinfo.MuncipalTax,
                ServiceTax = h.tinfo.ServiceTax,
                AppVersionName = h.tinfo.AppVersionName,
                AppVersionNumber = h.tinfo.AppVersionNumber
              }).ToList();
              // No matching cash sale means there is nothing to reverse or refund, and the failure
              // code is returned.
              if (cashTransactions.Count() > 0)
              {
                IQueryable<TransactionHistory> transactionHistories = cashServiceContext.TransactionHistory.Where(x => x.UserId == objTransactionRequest.UserID && x.SystemTrace == objTransactionRequest.UserSystemTrace);
                // The checks run in order: any reversal on this trace, then for type 2 any refund,
                // then the first row of GetTransactionHistoryByID being a reversal or refund, each
                // marking the request as type 4. Only if none applies does type 3 go on to the
                // refund amount check, while type 2 copies the original sale's stored amounts and
                // taxes into a CashReversalRequest response.
                if (transactionHistories.Count(E => E.TransactionType.Equals(MessageType.CashReversalRequest.ToString())) > 0)
                {
                  objTransactionRequest.MessageType = 4;
                }
                else if (objTransactionRequest.MessageType == 2 && transactionHistories.Count(E => E.TransactionType.Equals(MessageType.CashRefundRequest.ToString())) > 0)
                {
                  objTransactionRequest.MessageType = 4;
                }
                else if (cashServiceContext.GetTransactionHistoryByID(new int?(objTransactionRequest.UserID), new int?(objTransactionRequest.UserSystemTrace)).Count<GetTransactionHistoryByID_Result>() > 0)
                {
                  // The stored procedure is called a second time here to read the first row whose
                  // count was just checked.
                  GetTransactionHistoryByID_Result historyByIdResult = cashServiceContext.GetTransactionHistoryByID(new int?(objTransactionRequest.UserID), new int?(objTransactionRequest.UserSystemTrace)).FirstOrDefault<GetTransactionHistoryByID_Result>();
                  if (historyByIdResult.TransactionType == MessageType.CashReversalRequest.ToString())
                    objTransactionRequest.MessageType = 4;
                  else if (historyByIdResult.TransactionType == MessageType.CashRefundRequest.ToString())
                    objTransactionRequest.MessageType = 4;
                }
                else if (objTransactionRequest.MessageType == 3)
                {
                  // The original sale total; .Value throws on a null Total, which ends in the
                  // failure response.
                  double originalTotal = cashTransactions.Where(x => x.TransactionType.Equals(MessageType.Cash.ToString())).FirstOrDefault().Total.Value;
                  // Sum of every history amount already recorded on this trace; it is null when
                  // there is nothing to add, which is treated as 0.
                  Decimal? historyAmount = transactionHistories.Sum(x => x.Amount);
                  // Earlier refunds plus this request, e.g. 30.00 already refunded plus 25.00
                  // requested gives 55.00, which exceeds an original 50.00 and turns the request
                  // into type 4.
                  double refundedTotal = (historyAmount.HasValue ? Convert.ToDouble((object) historyAmount) : 0.0) + (double) objTransactionRequest.TransactionAmount;
                  if (refundedTotal > originalTotal)
                  {
                    objTransactionRequest.MessageType = 4;
                  }
                  else
                  {
                    Decimal salesTax = 0.00M;
                    Decimal municipalTax = 0.00M;
                    Decimal stateTaxPercent = 0.000M;
                    Decimal municipalTaxPercent = 0.000M;
                    Decimal serviceTaxAmount = 0.00M;
                    Decimal serviceTaxPercent = 0.000M;
                    Decimal totalAmount = 0.000M;
                    // With split tax, the requested amount is treated as a gross figure that
                    // already contains sale, municipal and service tax at the user's stored rates.
                    if (userDetail.IsSplitingTax.GetValueOrDefault())
                    {
                      totalAmount = objTransactionRequest.TransactionAmount;
                      serviceTaxPercent = Convert.ToBoolean((object) userDetail.IsSplitingTax) ? Convert.ToDecimal(userDetail.ServiceTax) : serviceTaxPercent;
                      // Backs the net amount out of the gross, e.g. 110.00 with rates 6 + 2 + 2 =
                      // 10 percent gives 110.00 / 1.10 = 100.00, then taxes of 6.00, 2.00 and 2.00
                      // are taken from that net amount.
                      objTransactionRequest.TransactionAmount = Math.Round(totalAmount / ((Convert.ToDecimal(userDetail.SaleTax) + Convert.ToDecimal(userDetail.MunicipalTaxs) + Convert.ToDecimal(userDetail.ServiceTax)) / new Decimal(100) + Decimal.One), 2, MidpointRounding.AwayFromZero);
                      salesTax = Math.Round(Convert.ToDecimal(userDetail.SaleTax) * objTransactionRequest.TransactionAmount / new Decimal(100), 2, MidpointRounding.AwayFromZero);
                      municipalTax = Math.Round(Convert.ToDecimal(userDetail.MunicipalTaxs) * objTransactionRequest.TransactionAmount / new Decimal(100), 2, MidpointRounding.AwayFromZero);
                      serviceTaxAmount = Math.Round(serviceTaxPercent * objTransactionRequest.TransactionAmount / new Decimal(100), 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                      // Without split tax the request supplies the taxes: ManualTaxType "A" means
                      // each value is already an amount, anything else means a percentage applied
                      // through CalculateTaxes. ManualTaxType must not be null when a state or
                      // municipal tax is positive, since Equals is called on it.
                      if (userDetail.IsTaxesEnables)
                      {
                        if (objTransactionRequest.StateTax > 0M)
                        {
                          if (objTransactionRequest.ManualTaxType.Equals("A"))
                          {
                            salesTax = objTransactionRequest.StateTax;
                          }
                          else
                          {
                            salesTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.StateTax);
                            stateTaxPercent = Convert.ToDecimal(objTransactionRequest.StateTax);
                          }
                        }
                        if (objTransactionRequest.MunicipalTax > 0M)
                        {
                          if (objTransactionRequest.ManualTaxType.Equals("A"))
                          {
                            municipalTax = objTransactionRequest.MunicipalTax;
                          }
                          else
                          {
                            municipalTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.MunicipalTax);
                            municipalTaxPercent = Convert.ToDecimal(objTransactionRequest.MunicipalTax);
                          }
                        }
                      }
                      // Service tax on a refund needs the user setting, a positive request rate
                      // and AllowServiceTax all at once.
                      if (userDetail.IsServiceTax && objTransactionRequest.ServiceTax > 0M && objTransactionRequest.AllowServiceTax)
                      {
                        serviceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                        serviceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                      }
                      // Gross refund total, the net amount plus every tax worked out above.
                      totalAmount = objTransactionRequest.TransactionAmount + salesTax + municipalTax + serviceTaxAmount;
                    }
                    // A refund whose gross total is larger than the original sale total is
                    // rejected with the already-refunded-or-void code without changing anything.
                    if (totalAmount > (Decimal) originalTotal)
                    {
                      return new TransactionResponseModel()
                      {
                        ResponseCode = CashTransactionStaticValue.ResponseCodeAlreadyRefundorVoid
                      };
                    }
                    // The refund response carries the requested net amount and its own taxes, no
                    // non-taxable part, and the invoice and app version of the original sale.
                    transactionResponseModel = new TransactionResponseModel()
                    {
                      UserID = objTransactionRequest.UserID,
                      TransactionAmount = objTransactionRequest.TransactionAmount,
                      UserSystemTrace = objTransactionRequest.UserSystemTrace,
                      SystemTrace = systemTrace,
                      SalesTax = salesTax,
                      MuncipalTax = municipalTax,
                      ServiceTaxAmount = serviceTaxAmount,
                      ServiceTaxPercent = serviceTaxPercent,
                      TransactionType = MessageType.CashRefundRequest.ToString(),
                      InvoiceNumber = Convert.ToString(cashTransactions.FirstOrDefault().InvoiceNumber),
                      NonTaxableAmount = 0.00M,
                      Total = Convert.ToDouble(totalAmount),
                      AppVersionName = Convert.ToString(cashTransactions.FirstOrDefault().AppVersionName),
                      AppVersionNumber = Convert.ToString(cashTransactions.FirstOrDefault().AppVersionNumber)
                    };
                  }
                }
                else
                  transactionResponseModel = new TransactionResponseModel()
                  {
                    UserID = objTransactionRequest.UserID,
                    TransactionAmount = cashTransactions.FirstOrDefault().TaxableAmount.Value,
                    SalesTax = (Decimal) cashTransactions.FirstOrDefault().SalesTax.Value,
                    MuncipalTax = (Decimal) cashTransactions.FirstOrDefault().MuncipalTax.Value,
                    ServiceTaxAmount = (Decimal) cashTransactions.FirstOrDefault().ServiceTax.Value,
                    ServiceTaxPercent = 0.00M,
                    UserSystemTrace = objTransactionRequest.UserSystemTrace,
                    SystemTrace = systemTrace,
                    TransactionType = MessageType.CashReversalRequest.ToString(),
                    InvoiceNumber = Convert.ToString(cashTransactions.FirstOrDefault().InvoiceNumber),
                    NonTaxableAmount = cashTransactions.FirstOrDefault().NonTaxableAmount.Value,
                    Total = cashTransactions.FirstOrDefault().Total.Value,
                    AppVersionName = Convert.ToString(cashTransactions.FirstOrDefault().AppVersionName),
                    AppVersionNumber = Convert.ToString(cashTransactions.FirstOrDefault().AppVersionNumber)
                  };
                // Both reversal and refund responses carry the CloverGeneratedId of the original
                // sale, not one from the request.
                transactionResponseModel.CloverGeneratedId = cashTransactions.FirstOrDefault().CloverGeneratedId;
              }
              else
              {
                // Failure for a reversal or refund with no cash sale on that trace for this user.
                return new TransactionResponseModel()
                {
                  ResponseCode = CashTransactionStaticValue.ResponseCodeFailure
                };
              }
            }
            else
            {
              // New-sale path. State and municipal taxes are worked out only when the user has
              // taxes enabled and the request allows lotto generation; otherwise both stay 0 and
              // ReducedStateTax is passed on as the request sent it.
              Decimal salesTax = 0.00M;
              Decimal municipalTax = 0.00M;
              Decimal stateTaxPercent = 0.000M;
              Decimal municipalTaxPercent = 0.000M;
              if (userDetail.IsTaxesEnables && objTransactionRequest.AllowLotoGeneration)
              {
                // State tax applies only to the non-food part, e.g. 100.00 with 20.00 of food
                // gives a taxable 80.00.
                Decimal taxableAmount = objTransactionRequest.TransactionAmount - objTransactionRequest.FoodTransactionAmount;
                // A StateTax of zero or below is copied to salesTax unchanged rather than
                // calculated.
                if (objTransactionRequest.StateTax > 0M)
                {
                  if (objTransactionRequest.ManualTaxType.Equals("A"))
                  {
                    salesTax = Math.Round(objTransactionRequest.StateTax, 2, MidpointRounding.AwayFromZero);
                    // With a manual amount the percentage is derived, e.g. 5.00 on a taxable 80.00
                    // gives 6.25; a taxable amount of 0 throws a divide-by-zero that ends in the
                    // failure response.
                    stateTaxPercent = Math.Round(objTransactionRequest.StateTax * new Decimal(100) / taxableAmount, 2, MidpointRounding.AwayFromZero);
                  }
                  else
                  {
                    salesTax = CalculateTaxes(taxableAmount, objTransactionRequest.StateTax);
                    stateTaxPercent = Convert.ToDecimal(objTransactionRequest.StateTax);
                  }
                }
                else
                  salesTax = objTransactionRequest.StateTax;
                // A MunicipalTax of zero or below is copied as is; a positive manual amount is
                // only rounded to two places.
                if (objTransactionRequest.MunicipalTax > 0M)
                {
                  if (objTransactionRequest.ManualTaxType.Equals("A"))
                  {
                    municipalTax = objTransactionRequest.MunicipalTax;
                    municipalTax = Math.Round(municipalTax, 2, MidpointRounding.AwayFromZero);
                  }
                  else if (disableFoodMunAndServiceTax == 0)
                  {
                    // With the config flag at 0, municipal tax is applied to the whole amount,
                    // food included.
                    municipalTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.MunicipalTax);
                    municipalTaxPercent = Convert.ToDecimal(objTransactionRequest.MunicipalTax);
                  }
                  else
                  {
                    // With the flag set, food is excluded from the municipal base, the same way it
                    // is excluded from state tax.
                    municipalTax = CalculateTaxes(objTransactionRequest.TransactionAmount - objTransactionRequest.FoodTransactionAmount, objTransactionRequest.MunicipalTax);
                    municipalTaxPercent = Convert.ToDecimal(objTransactionRequest.MunicipalTax);
                  }
                }
                else
                  municipalTax = objTransactionRequest.MunicipalTax;
                // The reduced state tax on food is only recalculated when the flag is 0; otherwise
                // the request's value passes through.
                if (disableFoodMunAndServiceTax == 0)
                {
                  if (objTransactionRequest.ReducedStateTax > 0M)
                  {
                    if (!objTransactionRequest.ManualTaxType.Equals("A"))
                      objTransactionRequest.ReducedStateTax = Math.Round(objTransactionRequest.FoodTransactionAmount * objTransactionRequest.ReducedStateTax / new Decimal(100), 2, MidpointRounding.AwayFromZero);
                    else
                      objTransactionRequest.ReducedStateTax = Math.Round(objTransactionRequest.ReducedStateTax, 2, MidpointRounding.AwayFromZero);
                  }
                  else
                    objTransactionRequest.ReducedStateTax = objTransactionRequest.ReducedStateTax;
                }
              }
              Decimal serviceTaxAmount = 0.00M;
              Decimal serviceTaxPercent = 0.000M;
              // When the user has service tax, the request's rate is used if it is positive and
              // AllowServiceTax is set; otherwise the user's stored rate is applied, so service
              // tax is charged even when the request does not allow it.
              if (userDetail.IsServiceTax)
              {
                if (objTransactionRequest.ServiceTax > 0M && objTransactionRequest.AllowServiceTax)
                {
                  serviceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                  serviceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                }
                else
                {
                  serviceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, Convert.ToDecimal(userDetail.ServiceTax));
                  serviceTaxPercent = Convert.ToDecimal(userDetail.ServiceTax);
                }
              }
              // The new-sale response takes customer fields and app version from the request and
              // its order number from SetRetrievalRefNumber, using the zero seed, the padded trace
              // and the default trace.
              transactionResponseModel = new TransactionResponseModel()
              {
                UserID = objTransactionRequest.UserID,
                TransactionAmount = objTransactionRequest.TransactionAmount,
                SalesTax = salesTax,
                MuncipalTax = municipalTax,
                SystemTrace = systemTrace,
                OrderNumber = SetRetrievalRefNumber(retrievalSeed, paddedSystemTrace, CashTransactionStaticValue.DefaultSystemTrace),
                TransactionType = CashTransactionStaticValue.TansactionType,
                InvoiceNumber = Convert.ToString(objTransactionRequest.InvoiceNumber),
                FirstName = Convert.ToString(objTransactionRequest.FirstName),
                LastName = Convert.ToString(objTransactionRequest.LastName),
                EMailId = Convert.ToString(objTransactionRequest.EMailId),
                Description = Convert.ToString(objTransactionRequest.Description),
                CompanyName = Convert.ToString(objTransactionRequest.CompanyName),
                StateTaxPercent = stateTaxPercent,
                MuncipalTaxPercent = municipalTaxPercent,
                NonTaxableAmount = objTransactionRequest.TransAmtWithoutTax,
                ServiceTaxPercent = serviceTaxPercent,
                ServiceTaxAmount = serviceTaxAmount,
                AppVersionName = objTransactionRequest.AppVersionName,
                AppVersionNumber = objTransactionRequest.AppVersionNumber,
                ReducedStateTax = objTransactionRequest.ReducedStateTax,
                FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount,
                TenderType = Convert.ToString(objTransactionRequest.TenderType)
              };
              transactionResponseModel.CloverGeneratedId = objTransactionRequest.CloverGeneratedId;
              // With split tax requested, TransactionAmount is treated as the gross total, and the
              // net amount and every tax are rebuilt from the user's stored rates rather than from
              // the request.
              if (objTransactionRequest.SplitingTax && objTransactionRequest.SplitingTax)
              {
                transactionResponseModel.Total = Convert.ToDouble(transactionResponseModel.TransactionAmount);
                // Backs municipal and service tax out of the gross total, e.g. 112.00 with rates 2
                // + 0 gives 112.00 / 1.02 = 109.80; the non-taxable amount is added back
                // afterwards.
                transactionResponseModel.TransactionAmount = Math.Round(Convert.ToDecimal(transactionResponseModel.Total) / ((Convert.ToDecimal(userDetail.MunicipalTaxs) + serviceTaxPercent) / new Decimal(100) + Decimal.One), 2, MidpointRounding.AwayFromZero);
                transactionResponseModel.MuncipalTax = Math.Round(Convert.ToDecimal(userDetail.MunicipalTaxs) * transactionResponseModel.TransactionAmount / new Decimal(100), 2, MidpointRounding.AwayFromZero);
                transactionResponseModel.ServiceTaxAmount = Math.Round(serviceTaxPercent * transactionResponseModel.TransactionAmount / new Decimal(100), 2, MidpointRounding.AwayFromZero);
                transactionResponseModel.TransactionAmount = Math.Round(transactionResponseModel.TransactionAmount + transactionResponseModel.NonTaxableAmount, 2, MidpointRounding.AwayFromZero);
                // The food amount is also treated as gross and reduced by the user's reduced rate,
                // e.g. 20.40 at 2 percent becomes 20.00. A reduced rate of -100 would divide by
                // zero.
                Decimal foodAmount = Math.Round(objTransactionRequest.FoodTransactionAmount / (userDetail.ReducedStateTax / new Decimal(100) + Decimal.One), 2, MidpointRounding.AwayFromZero);
                objTransactionRequest.FoodTransactionAmount = foodAmount;
                // The non-food part is backed out by the user's sale tax rate before state tax is
                // computed on it.
                Decimal nonFoodAmount = Math.Round((transactionResponseModel.TransactionAmount - objTransactionRequest.FoodTransactionAmount) / (Convert.ToDecimal(userDetail.SaleTax) / new Decimal(100) + Decimal.One), 2, MidpointRounding.AwayFromZero);
                if (userDetail.SaleTax > 0.0)
                {
                  objTransactionRequest.StateTax = Math.Round(nonFoodAmount * Convert.ToDecimal(userDetail.SaleTax) / new Decimal(100), 2, MidpointRounding.AwayFromZero);
                  transactionResponseModel.SalesTax = objTransactionRequest.StateTax;
                }
                else
                  transactionResponseModel.SalesTax = Decimal.Zero;
                if (userDetail.ReducedStateTax > 0M)
                {
                  objTransactionRequest.ReducedStateTax = Math.Round(objTransactionRequest.FoodTransactionAmount * userDetail.ReducedStateTax / new Decimal(100), 2, MidpointRounding.AwayFromZero);
                  transactionResponseModel.ReducedStateTax = objTransactionRequest.ReducedStateTax;
                }
                else
                  transactionResponseModel.ReducedStateTax = Decimal.Zero;
                transactionResponseModel.FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount;
                // TransactionAmount becomes what is left of the gross total after all taxes, so
                // the parts add back up to the total the request sent.
                transactionResponseModel.TransactionAmount = Convert.ToDecimal(transactionResponseModel.Total) - transactionResponseModel.SalesTax - transactionResponseModel.MuncipalTax - transactionResponseModel.ServiceTaxAmount - transactionResponseModel.ReducedStateTax;
              }
            }
            // Total is rebuilt here on every path that reaches this line, overwriting any total
            // set above; NonTaxableAmount is not part of this sum.
            transactionResponseModel.Total = Convert.ToDouble(transactionResponseModel.TransactionAmount + transactionResponseModel.ServiceTaxAmount + transactionResponseModel.MuncipalTax + transactionResponseModel.SalesTax + transactionResponseModel.ReducedStateTax);
            // Type 4, whether set by a refund check or sent as such by the client, discards the
            // computed model and returns only the already-refunded-or-void code.
            if (objTransactionRequest.MessageType != 4)
            {
              transactionResponseModel.AllowLotoGeneration = true;
              // Lotto generation is turned off in the response only when the request explicitly
              // disallows it.
              if (!object.Equals((object) objTransactionRequest.AllowLotoGeneration, (object) null) && !objTransactionRequest.AllowLotoGeneration)
                transactionResponseModel.AllowLotoGeneration = false;
              transactionResponseModel.Transactionfrom = 1;
              // The model returned by UpdateTransactionNAssignLotto replaces the local one, so
              // every field set after this call is written onto that returned object.
              transactionResponseModel = new GenerateLotoUpdateTransaction().UpdateTransactionNAssignLotto(transactionResponseModel);
              string userAddress;
              // Commas in the address are replaced by spaces and the zip code is appended in
              // brackets; with no address only the zip code is used, and with neither the address
              // is empty.
              if (!string.IsNullOrEmpty(userDetail.Address))
                userAddress = Convert.ToString(userDetail.Address.Replace(",", " ")) + " (" + Convert.ToString(userDetail.MerchantZipCode) + ")";
              else
                userAddress = !string.IsNullOrEmpty(userDetail.MerchantZipCode) ? Convert.ToString(userDetail.MerchantZipCode) : string.Empty;
              transactionResponseModel.UserAddress = userAddress;
              // A DuplicateID code already on the returned model is kept; any other value is
              // replaced by the success code.
              if (transactionResponseModel.ResponseCode == "DuplicateID")
                transactionResponseModel.ResponseCode = "DuplicateID";
              else
                transactionResponseModel.ResponseCode = CashTransactionStaticValue.ResponseCodeSuccess;
              // Business name is the user's first and last name joined by a space.
              transactionResponseModel.BusinessName = userDetail.FirstName + " " + userDetail.LastName;
            }
            else
              transactionResponseModel = new TransactionResponseModel()
              {
                ResponseCode = CashTransactionStaticValue.ResponseCodeAlreadyRefundorVoid
              };
          }
          else
            transactionResponseModel.ResponseCode = CashTransactionStaticValue.InvalidUser;
          // Reached only when no exception was thrown.
          GenericHandler.CreateFunctionEndTrace(functionName);
        }
      }
      catch (Exception ex)
      {
        // The failure code is set on whichever model existed when the exception was thrown, so
        // fields filled before the error are returned along with it.
        transactionResponseModel.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
        // The collected trace is written out before the exception so it is logged first, then
        // cleared so the next call starts with an empty trace.
        ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
        GenericHandler.TraceLog.Clear();
        ErrorLogging.LogError(ex);
      }
      // Single exit for the normal and the error paths; the early returns above bypass the end
      // trace.
      return transactionResponseModel;
    }
  }
}
