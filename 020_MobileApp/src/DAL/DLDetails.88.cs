/*
 * Builds a settlement report for one merchant batch and, when the owning account allows it, emails
 * that report as an HTML receipt. The method first resolves the caller to an owning account and
 * picks either the requested batch or the newest one. It then builds one CardsData entry per card
 * family that has approved transactions, plus a closing grand-total entry. Each family's counts
 * and sums come from separate queries on BatchTransactionDetail, and its taxes and tip come from
 * the batch's tax rows, except ACH, which reads its own procedure. Local accumulators carry every
 * family's sale, refund and void sums forward to the grand total. Every outcome, exceptions
 * included, is returned as a BatchReportResponse with localized message and status text.
 */
using Tanneryd.BulkOperations.EF6;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Xml.Linq;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.ServiceModel.Web;
using System.Web.UI;
using System.Net.Http;
using static MobileApp.Utility.MobileAppStaticValue;
using System.ServiceModel.Configuration;
using Newtonsoft.Json;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region method "get batchreport"
        /// <summary>
        /// Returns the batch summary for request.BatchId, or for the newest batch of the owning
        /// account when BatchId is 0. In that case the method writes the resolved ID back into
        /// request.BatchId, so the caller's request object changes. Nothing is thrown out of the
        /// method: each failure is logged and turned into a failed status with a localized message.
        /// </summary>
        public BatchReportResponse GetBatchReport(BatchReportRequest request)
        {
            // currentLanguage starts empty so both catch blocks can still localize their messages
            // when the failure happens before the user's language is known. userId ends up holding
            // the owning account, which is the parent for sub-users, and every data lookup after
            // the user check is keyed by it.
            var currentLanguage = string.Empty; var constructDate = string.Empty; var constructTime = string.Empty; var sb = string.Empty; var websiteUrl = string.Empty; var country = string.Empty; var userId = 0; var employeeFirstName = string.Empty;
            // The per-family sale, refund and void accumulators start at zero and are overwritten
            // only inside the block of a family that has approved rows. A family with no approved
            // rows therefore adds 0 to the grand totals instead of being skipped. customtax is
            // shared by the family blocks and always holds the value read by the block that ran
            // most recently.
            Decimal batchVisaSaleAmount = new Decimal(); Decimal batchVisaRefundAmount = new Decimal(); Decimal batchVisaVoidAmount = new Decimal(); Decimal batchELVIBEXSaleAmount = new Decimal(); Decimal batchELVIBEXRefundAmount = new Decimal(); Decimal batchELVIBEXVoidAmount = new Decimal(); Decimal batchMasterSaleAmount = new Decimal(); Decimal batchMasterRefundAmount = new Decimal(); Decimal batchMasterVoidAmount = new Decimal();
            Decimal batchDiscoverSaleAmount = new Decimal(); Decimal batchDiscoverRefundAmount = new Decimal(); Decimal batchDiscoverVoidAmount = new Decimal(); Decimal batchDebitSaleAmount = new Decimal(); Decimal batchDebitRefundAmount = new Decimal(); Decimal batchDebitVoidAmount = new Decimal(); Decimal batchACHSaleAmount = new Decimal(); Decimal batchACHRefundAmount = new Decimal(); Decimal batchACHVoidAmount = new Decimal(); decimal? customtax;
            // ACH tax and tip values are kept in their own locals because the ACH family reads
            // them from usp_GetAchTaxes instead of from the general tax rows. The grand-total
            // block adds some of them on top of the sums taken over the general tax rows. When
            // there are no approved ACH rows, they stay 0 and add nothing.
            Decimal achReducedStatetax = new Decimal(); Decimal achMuncipalTax = new Decimal(); Decimal achStatetax = new Decimal(); Decimal achServicetax = new Decimal(); Decimal achCustomtax = new Decimal(); Decimal achTipAmount = new Decimal();
            // request1 is reassigned from the email configuration lookup before any of its fields
            // are set, so its initial empty object is never sent.
            BatchReportResponse response = new BatchReportResponse(); ServerReport serverReport = new ServerReport(); List<UnAdjustedTips> listUnAdjustedTips = new List<UnAdjustedTips>(); List<AdjustedTips> listAdjustedTips = new List<AdjustedTips>(); Batch batchReportResponse = new Batch(); EmailRequest request1 = new EmailRequest
            {
            };
            // cardlist collects one CardsData per family with approved rows, in the order VI, AX,
            // MC, DI, DEBIT, ACH, and ends with GrandTotal. The response and the HTML report both
            // walk this list in that order. merchantDetail supplies the name, addresses, phone,
            // terminal and merchant IDs printed in the report.
            List<CardsData> cardlist = new List<CardsData>(); MerchantInfo merchantDetail = new MerchantInfo();
            // The outer try catches failures the inner one cannot reach, such as an exception
            // while the context is being constructed or disposed. Both handlers log the exception
            // and produce the same RecordNotFound response.
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {

                    try
                    {
                        // Looks the caller up by login name together with the parent user ID and
                        // uses only the first returned row. When no row comes back, the method
                        // skips all batch work and answers with invalidUser.
                        var user = context.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                        if (!Object.Equals(user, null))
                        {
                            // The language comes from the caller's own ID and sub-user flag, so
                            // messages follow the person who is logged in even when all data is
                            // read for the parent account.
                            currentLanguage = GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));
                            // Sub-users see their parent's data. For example, a sub-user with
                            // UserId 42 and Parent_UserId 7 gets userId 7, and every later batch,
                            // merchant, verification and email lookup uses 7. A missing parent ID
                            // becomes 0 through GetValueOrDefault, and batch lookups then run for
                            // account 0.
                            if (user.IsSubUser == true)
                            {
                                userId = user.Parent_UserId.GetValueOrDefault();
                            }
                            else
                            {
                                userId = user.UserId.GetValueOrDefault();
                            }
                            // Reads the first name for the person who is logged in, using the
                            // caller's own ID and sub-user flag rather than the owning account.
                            employeeFirstName = getEmployeeFirstNameById(context, user.UserId.GetValueOrDefault(), user.IsSubUser.GetValueOrDefault());
                            //merchant details
                            merchantDetail = GetMerchantDetails(userId, false);
                            // A BatchId of 0 asks for the most recent batch of the owning account,
                            // ordered by BatchDateTime. If the account has no batches, BatchId
                            // stays 0 and the lookup below finds nothing unless a batch with ID 0
                            // exists for that account. That leads to the BatchReportNotFound
                            // response.
                            if (request.BatchId == 0)
                            {
                                var currentBatchId = context.BatchDetail.Where(x => x.UserID == userId).OrderByDescending(x => x.BatchDateTime).FirstOrDefault();
                                if (currentBatchId != null)
                                {
                                    request.BatchId = currentBatchId.BatchID;
                                }
                            }
                            // The batch must match both the requested ID and the owning account. A
                            // batch ID that belongs to a different account yields no row and the
                            // BatchReportNotFound response, not the other account's data.
                            var batchDetail = context.BatchDetail.Where(x => x.BatchID == request.BatchId && x.UserID == userId).FirstOrDefault();
                            if (batchDetail != null)
                            {
                                batchReportResponse.BatchId = request.BatchId;
                                // batchDateTime is the default string form of the DateTime, so its
                                // format follows the server's current culture. The short date and
                                // time used later in the HTML header follow the same culture.
                                batchReportResponse.batchType = batchDetail.DefaultPaymentMode; batchReportResponse.batchDateTime = Convert.ToString(batchDetail.BatchDateTime);
                                constructDate = batchDetail.BatchDateTime.ToShortDateString();
                                constructTime = batchDetail.BatchDateTime.ToShortTimeString();
                                batchReportResponse.totalBatchAmount = batchDetail.TotalAmount;
                                // IsPayOut alone decides the state label: paid-out batches are
                                // reported as Closed, and all others as Pending.
                                if (batchDetail.IsPayOut)
                                    batchReportResponse.state = "Closed";
                                else
                                    batchReportResponse.state = "Pending";
                                // The tax rows for the batch are loaded once and then filtered in
                                // memory for each card family. Rows are matched on a lower-cased
                                // substring of CardType, so every row must have a non-null
                                // CardType or ToLower throws and the whole report fails.
                                List<usp_GetTaxes_Result> alltaxdeal = context.usp_GetTaxes(request.BatchId).ToList();
                                // Only the CountryCode of the first configuration row is used. It
                                // drives both the email configuration choice below and the
                                // custom-tax rule: a code containing "pr" anywhere forces custom
                                // tax to 0.00 and switches which tax lines the HTML prints.
                                string countrycode = context.usp_MobileConfigurationByEmail(request.LoggedInUserName, request.ParentUserId).Select(x => x.CountryCode).FirstOrDefault();
                                // The country code decides which email configuration is used. The
                                // match is a substring test on the lower-cased code, so any code
                                // containing "us" selects quadelio. If the code is null, country
                                // stays empty.
                                if (countrycode != null)
                                {
                                    if (countrycode.ToLower().Contains("us"))
                                    {
                                        country = "quadelio";
                                    }
                                    else
                                    {
                                        country = "belviria";
                                    }
                                }
                                //validating for VISA
                                var visa = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.CardType == "VISA" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                // Each family first counts its approved rows and builds an entry
                                // only when that count is positive. Transaction type is
                                // lower-cased and compared exactly with "sale", "refund" or
                                // "void", while card type and the "Approved" message must match as
                                // stored. Rows with any other transaction type are ignored by
                                // every total.
                                if (visa > 0)
                                {
                                    Sales visaSales = new Sales(); Refunds visaRefunds = new Refunds(); Voids visaVoids = new Voids(); Taxs visaTaxes = new Taxs();
                                    CardsData visaCardData = new CardsData();
                                    //getting total count and total sum amount
                                    int saleVICount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && x.CardType == "VISA" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int refundVICount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && x.CardType == "VISA" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int voidVICount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && x.CardType == "VISA" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    //Sum of sale amounts
                                    var saleAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && x.CardType == "VISA" && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var visaSaletotalAmount = saleAmountSum.Sum();
                                    batchVisaSaleAmount = visaSaletotalAmount;

                                    //Sum of refund amounts
                                    var refundAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && x.CardType == "VISA" && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var visaRefundTotalAmount = refundAmountSum.Sum();
                                    batchVisaRefundAmount = visaRefundTotalAmount;

                                    //Sum of void amounts
                                    var voidAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && x.CardType == "VISA" && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var VisaVoidtotalAmount = voidAmountSum.Sum();
                                    batchVisaVoidAmount = VisaVoidtotalAmount;

                                    // The net total subtracts both refunds and voids from sales.
                                    // For example, sales of 100.00, refunds of 10.00 and voids of
                                    // 5.00 give 85.00.
                                    decimal visaTotal = visaSaletotalAmount - visaRefundTotalAmount - VisaVoidtotalAmount;

                                    visaSales.type = "Sales";
                                    visaSales.count = saleVICount;
                                    visaSales.total = visaSaletotalAmount;
                                    visaRefunds.type = "Refunds";
                                    visaRefunds.count = refundVICount;
                                    visaRefunds.total = visaRefundTotalAmount;
                                    visaVoids.type = "Voids";
                                    visaVoids.count = voidVICount;
                                    visaVoids.total = VisaVoidtotalAmount;
                                    // "VI" is the label shown in the report, and "vi" is also the
                                    // substring used below to pick this family's tax row.
                                    visaCardData.cardType = "VI";
                                    visaCardData.total = visaTotal;
                                    visaCardData.refunds = visaRefunds;
                                    visaCardData.sales = visaSales;
                                    visaCardData.voids = visaVoids;

                                    if (alltaxdeal != null)
                                    {
                                        // Each tax field takes the first tax row whose lower-cased
                                        // CardType contains "vi". With no match, FirstOrDefault
                                        // yields 0 for the decimal fields. If several rows match,
                                        // only the first in the order returned by usp_GetTaxes is
                                        // used.
                                        decimal reducedStatetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("vi")).Select(x => x.ReducedStateTax).FirstOrDefault();
                                        decimal muncipalTax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("vi")).Select(x => x.MuncipalTax).FirstOrDefault();
                                        decimal statetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("vi")).Select(x => x.StateTax).FirstOrDefault();
                                        decimal servicetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("vi")).Select(x => x.ServiceTax).FirstOrDefault();
                                        // customtax is nullable, unlike the other tax fields, so a
                                        // missing value stays null here and is passed through to
                                        // the entry as null.
                                        customtax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("vi")).Select(x => x.CustomTax).FirstOrDefault();
                                        var visaTipAmount = alltaxdeal.Where(x => x.CardType.ToLower().Contains("vi")).Select(x => x.TipAmount).FirstOrDefault();
                                        visaTaxes.StateTax = statetax; visaTaxes.MuncipalTax = muncipalTax; visaTaxes.ReducedStateTax = reducedStatetax;
                                        visaTaxes.ServiceTax = servicetax;
                                        visaCardData.TipAmount = visaTipAmount;
                                        // When the country code contains "pr", custom tax is
                                        // reported as 0.00 and the four regional taxes are the
                                        // ones the HTML prints. Otherwise custom tax keeps the tax
                                        // row's value and is the only tax the HTML prints.
                                        if (countrycode != null && countrycode.ToLower().Contains("pr"))
                                        {
                                            visaTaxes.CustomTax = 0.00m;
                                        }
                                        else
                                        {
                                            visaTaxes.CustomTax = customtax;
                                        }
                                    }
                                    // tax is assigned even when the tax block did not fill it, so
                                    // every family entry carries a Taxs instance and the HTML can
                                    // read item.tax directly.
                                    visaCardData.tax = visaTaxes;
                                    cardlist.Add(visaCardData);
                                }
                                //validating for PrireVia
                                var elvibex = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && (x.CardType == "PRIREVIA" || x.CardType == "Elvibex Acquiring" || x.CardType == "ELVIBEX") && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                // This family pools three stored card type strings, PRIREVIA,
                                // "Elvibex Acquiring" and ELVIBEX, into a single entry. Its counts
                                // and sums use the same approved-only and transaction-type rules
                                // as the VI family.
                                if (elvibex > 0)
                                {
                                    // The Taxs object is named visaTaxes in every family block,
                                    // but each block declares its own instance. Tax values
                                    // therefore never carry over from one family to another.
                                    Sales sales = new Sales(); Refunds refunds = new Refunds(); Voids voids = new Voids(); Taxs visaTaxes = new Taxs();
                                    CardsData ElvibexCardData = new CardsData();

                                    //getting total count and total sum amount
                                    int saleElvibexCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && (x.CardType == "PRIREVIA" || x.CardType == "Elvibex Acquiring" || x.CardType == "ELVIBEX") && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int refundElvibexCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && (x.CardType == "PRIREVIA" || x.CardType == "Elvibex Acquiring" || x.CardType == "ELVIBEX") && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int voidElvibexCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && (x.CardType == "PRIREVIA" || x.CardType == "Elvibex Acquiring" || x.CardType == "ELVIBEX") && x.ApprovedOrDeclinedMessage == "Approved").Count();

                                    //Sum of sale amounts
                                    var saleAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && (x.CardType == "PRIREVIA" || x.CardType == "Elvibex Acquiring" || x.CardType == "ELVIBEX") && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var saleElvibexAmount = saleAmountSum.Sum();
                                    batchELVIBEXSaleAmount = saleElvibexAmount;

                                    //Sum of refund amounts
                                    var refundAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && (x.CardType == "PRIREVIA" || x.CardType == "Elvibex Acquiring" || x.CardType == "ELVIBEX") && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var refundElvibexAmount = refundAmountSum.Sum();
                                    batchELVIBEXRefundAmount = refundElvibexAmount;

                                    //Sum of void amounts
                                    var voidAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && (x.CardType == "PRIREVIA" || x.CardType == "Elvibex Acquiring" || x.CardType == "ELVIBEX") && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var voidElvibexAmount = voidAmountSum.Sum();
                                    batchELVIBEXVoidAmount = voidElvibexAmount;


                                    // Net total for the pooled family, computed as sales minus
                                    // refunds minus voids. For example, sales of 40.00 with one
                                    // refund of 15.00 and no voids give 25.00.
                                    decimal elvibexTotal = saleElvibexAmount - refundElvibexAmount - voidElvibexAmount;
                                    sales.type = "Sales";
                                    sales.count = saleElvibexCount;
                                    sales.total = saleElvibexAmount;
                                    refunds.type = "Refunds";
                                    refunds.count = refundElvibexCount;
                                    refunds.total = refundElvibexAmount;
                                    voids.type = "Voids";
                                    voids.count = voidElvibexCount;
                                    voids.total = voidElvibexAmount;

                                    ElvibexCardData.total = elvibexTotal;
                                    // The pooled entry is labelled "AX". Its tax row is found by
                                    // the substring "ax", not by any of the three card type
                                    // strings used in the transaction queries.
                                    ElvibexCardData.cardType = "AX";
                                    ElvibexCardData.refunds = refunds;
                                    ElvibexCardData.sales = sales;
                                    ElvibexCardData.voids = voids;
                                    // The tax and tip lookups follow the same first-match rule as
                                    // VI. A batch without an "ax" tax row reports 0 for the
                                    // decimal taxes and the tip.
                                    if (alltaxdeal != null)
                                    {
                                        decimal reducedStatetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("ax")).Select(x => x.ReducedStateTax).FirstOrDefault();
                                        decimal muncipalTax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("ax")).Select(x => x.MuncipalTax).FirstOrDefault();
                                        decimal statetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("ax")).Select(x => x.StateTax).FirstOrDefault();
                                        decimal servicetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("ax")).Select(x => x.ServiceTax).FirstOrDefault();
                                        customtax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("ax")).Select(x => x.CustomTax).FirstOrDefault();
                                        var elvibexTipAmount = alltaxdeal.Where(x => x.CardType.ToLower().Contains("ax")).Select(x => x.TipAmount).FirstOrDefault();
                                        ElvibexCardData.TipAmount = elvibexTipAmount;
                                        visaTaxes.StateTax = statetax;
                                        visaTaxes.MuncipalTax = muncipalTax;
                                        visaTaxes.ReducedStateTax = reducedStatetax;
                                        visaTaxes.ServiceTax = servicetax;
                                        if (countrycode != null && countrycode.ToLower().Contains("pr"))
                                        {
                                            visaTaxes.CustomTax = 0.00m;
                                        }
                                        else
                                        {
                                            visaTaxes.CustomTax = customtax;
                                        }
                                    }
                                    ElvibexCardData.tax = visaTaxes;
                                    cardlist.Add(ElvibexCardData);

                                }
                                //validating for MASTER
                                var master = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && (x.CardType == "MasterCard" || x.CardType == "Master") && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                // Both "MasterCard" and "Master" count as this family and are
                                // pooled under the label "MC". Only approved rows are counted,
                                // with the same exact transaction-type match as the other card
                                // families.
                                if (master > 0)
                                {
                                    Sales sales = new Sales(); Refunds refunds = new Refunds(); Voids voids = new Voids(); Taxs visaTaxes = new Taxs();
                                    // Although this variable is named visaCardData, it is local to
                                    // this block and holds the MC entry, not the VI one.
                                    CardsData visaCardData = new CardsData();

                                    //getting total count and total sum amount
                                    int saleMasterCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && (x.CardType == "MasterCard" || x.CardType == "Master") && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int refundMasterCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && (x.CardType == "MasterCard" || x.CardType == "Master") && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int voidMasterCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && (x.CardType == "MasterCard" || x.CardType == "Master") && x.ApprovedOrDeclinedMessage == "Approved").Count();

                                    //sum of sale amount
                                    var saleAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && (x.CardType == "MasterCard" || x.CardType == "Master") && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var saleMasterTotalAmount = saleAmountSum.Sum();
                                    batchMasterSaleAmount = saleMasterTotalAmount;

                                    //Sum of refund amounts
                                    var refundAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && (x.CardType == "MasterCard" || x.CardType == "Master") && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var refundMasterTotalAmount = refundAmountSum.Sum();
                                    batchMasterRefundAmount = refundMasterTotalAmount;

                                    //Sum of void amounts
                                    var voidAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && (x.CardType == "MasterCard" || x.CardType == "Master") && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var voidMasterTotalAmount = voidAmountSum.Sum();
                                    batchMasterVoidAmount = voidMasterTotalAmount;
                                    // Net MC total. For example, sales of 50.00 with no refunds or
                                    // voids give 50.00. It feeds the grand total only through the
                                    // three batchMaster accumulators set above.
                                    decimal masterTotal = saleMasterTotalAmount - refundMasterTotalAmount - voidMasterTotalAmount;

                                    sales.type = "Sales";
                                    sales.count = saleMasterCount;
                                    sales.total = saleMasterTotalAmount;
                                    refunds.type = "Refunds";
                                    refunds.count = refundMasterCount;
                                    refunds.total = refundMasterTotalAmount;
                                    voids.type = "Voids";
                                    voids.count = voidMasterCount;
                                    voids.total = voidMasterTotalAmount;

                                    visaCardData.total = masterTotal;
                                    visaCardData.cardType = "MC";
                                    visaCardData.refunds = refunds;
                                    visaCardData.sales = sales;
                                    visaCardData.voids = voids;


                                    if (alltaxdeal != null)
                                    {
                                        // Tax rows for this family are matched on the substring
                                        // "mc". The first match supplies every tax field and the
                                        // tip.
                                        decimal reducedStatetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("mc")).Select(x => x.ReducedStateTax).FirstOrDefault();
                                        decimal muncipalTax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("mc")).Select(x => x.MuncipalTax).FirstOrDefault();
                                        decimal statetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("mc")).Select(x => x.StateTax).FirstOrDefault();
                                        decimal servicetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("mc")).Select(x => x.ServiceTax).FirstOrDefault();
                                        customtax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("mc")).Select(x => x.CustomTax).FirstOrDefault();
                                        var mcTipAmount = alltaxdeal.Where(x => x.CardType.ToLower().Contains("mc")).Select(x => x.TipAmount).FirstOrDefault();
                                        visaCardData.TipAmount = mcTipAmount;
                                        visaTaxes.StateTax = statetax;
                                        visaTaxes.MuncipalTax = muncipalTax;
                                        visaTaxes.ReducedStateTax = reducedStatetax;
                                        visaTaxes.ServiceTax = servicetax;
                                        if (countrycode != null && countrycode.ToLower().Contains("pr"))
                                        {
                                            visaTaxes.CustomTax = 0.00m;
                                        }
                                        else
                                        {
                                            visaTaxes.CustomTax = customtax;
                                        }
                                    }
                                    visaCardData.tax = visaTaxes;
                                    cardlist.Add(visaCardData);
                                }
                                //validating for DISCOVER
                                var discover = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.CardType == "DISCOVER" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                // Only the exact card type "DISCOVER" belongs to this family. Rows
                                // of the same network stored under any other spelling are not
                                // counted here.
                                if (discover > 0)
                                {
                                    Sales sales = new Sales(); Refunds refunds = new Refunds(); Voids voids = new Voids(); Taxs visaTaxes = new Taxs();
                                    CardsData discoverCardData = new CardsData();

                                    //getting total count and total sum amount
                                    int saleDiscoverCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && x.CardType == "DISCOVER" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int refundDiscoverCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && x.CardType == "DISCOVER" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int voidDiscoverCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && x.CardType == "DISCOVER" && x.ApprovedOrDeclinedMessage == "Approved").Count();

                                    //sum of sale amount
                                    var saleAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && x.CardType == "DISCOVER" && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var saleDiscoverAmount = saleAmountSum.Sum();
                                    batchDiscoverSaleAmount = saleDiscoverAmount;

                                    //sum of Refund amount
                                    var refundAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && x.CardType == "DISCOVER" && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var refundDiscoverAmount = refundAmountSum.Sum();
                                    batchDiscoverRefundAmount = refundDiscoverAmount;


                                    //sum of void amount
                                    var voidAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && x.CardType == "DISCOVER" && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var voidDiscoverAmount = voidAmountSum.Sum();
                                    batchDiscoverVoidAmount = voidDiscoverAmount;

                                    decimal discoverTotal = saleDiscoverAmount - refundDiscoverAmount - voidDiscoverAmount;
                                    sales.type = "Sales";
                                    sales.count = saleDiscoverCount;
                                    sales.total = saleDiscoverAmount;
                                    refunds.type = "Refunds";
                                    refunds.count = refundDiscoverCount;
                                    refunds.total = refundDiscoverAmount;
                                    voids.type = "Voids";
                                    voids.count = voidDiscoverCount;
                                    voids.total = voidDiscoverAmount;

                                    discoverCardData.total = discoverTotal;
                                    // The entry is labelled "DI", but its tax row is matched on
                                    // "dci" or "dn" below, not on "di".
                                    discoverCardData.cardType = "DI";
                                    discoverCardData.refunds = refunds;
                                    discoverCardData.sales = sales;
                                    discoverCardData.voids = voids;

                                    if (alltaxdeal != null)
                                    {
                                        // The tax fields accept a row whose CardType contains
                                        // "dci" or "dn", whereas the tip looks only for "dci". For
                                        // example, a batch whose only matching tax row contains
                                        // "dn" gets its taxes from that row but a tip of 0.
                                        decimal reducedStatetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("dci") || x.CardType.ToLower().Contains("dn")).Select(x => x.ReducedStateTax).FirstOrDefault();
                                        decimal muncipalTax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("dci") || x.CardType.ToLower().Contains("dn")).Select(x => x.MuncipalTax).FirstOrDefault();
                                        decimal statetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("dci") || x.CardType.ToLower().Contains("dn")).Select(x => x.StateTax).FirstOrDefault();
                                        decimal servicetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("dci") || x.CardType.ToLower().Contains("dn")).Select(x => x.ServiceTax).FirstOrDefault();
                                        customtax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("dci") || x.CardType.ToLower().Contains("dn")).Select(x => x.CustomTax).FirstOrDefault();
                                        var discoverTipAmount = alltaxdeal.Where(x => x.CardType.ToLower().Contains("dci")).Select(x => x.TipAmount).FirstOrDefault();
                                        discoverCardData.TipAmount = discoverTipAmount;
                                        visaTaxes.StateTax = statetax;
                                        visaTaxes.MuncipalTax = muncipalTax;
                                        visaTaxes.ReducedStateTax = reducedStatetax;
                                        visaTaxes.ServiceTax = servicetax;

                                        if (countrycode != null && countrycode.ToLower().Contains("pr"))
                                        {
                                            visaTaxes.CustomTax = 0.00m;
                                        }
                                        else
                                        {
                                            visaTaxes.CustomTax = customtax;
                                        }
                                    }
                                    discoverCardData.tax = visaTaxes;
                                    cardlist.Add(discoverCardData);
                                }

                                //validating for Debit

                                var debit = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && (x.CardType == "ATM (Debit)" || x.CardType == "Debit") && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                // "ATM (Debit)" and "Debit" are pooled into one entry labelled
                                // "DEBIT". Its tax row is matched on the substring "debit".
                                if (debit > 0)
                                {
                                    Sales sales = new Sales(); Refunds refunds = new Refunds(); Voids voids = new Voids(); Taxs visaTaxes = new Taxs();
                                    CardsData debitCardData = new CardsData();

                                    //getting total count and total sum amount
                                    int saleCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && (x.CardType == "ATM (Debit)" || x.CardType == "Debit") && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int refundCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && (x.CardType == "ATM (Debit)" || x.CardType == "Debit") && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int voidCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && (x.CardType == "ATM (Debit)" || x.CardType == "Debit") && x.ApprovedOrDeclinedMessage == "Approved").Count();

                                    //sum of sale amount
                                    var saleAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "sale" && (x.CardType == "ATM (Debit)" || x.CardType == "Debit") && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var saleDebitAmount = saleAmountSum.Sum();
                                    batchDebitSaleAmount = saleDebitAmount;

                                    //sum of refund amount
                                    var refundAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && (x.CardType == "ATM (Debit)" || x.CardType == "Debit") && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var refundDebitAmount = refundAmountSum.Sum();
                                    batchDebitRefundAmount = refundDebitAmount;

                                    //sum of void amount
                                    var voidAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && (x.CardType == "ATM (Debit)" || x.CardType == "Debit") && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var voidDebitAmount = voidAmountSum.Sum();
                                    batchDebitVoidAmount = voidDebitAmount;


                                    // Net debit total, computed as sales minus refunds minus
                                    // voids, for example 30.00 − 0.00 − 10.00 = 20.00.
                                    decimal debitTotal = saleDebitAmount - refundDebitAmount - voidDebitAmount;
                                    sales.type = "Sales";
                                    sales.count = saleCount;
                                    sales.total = saleDebitAmount;
                                    refunds.type = "Refunds";
                                    refunds.count = refundCount;
                                    refunds.total = refundDebitAmount;
                                    voids.type = "Voids";
                                    voids.count = voidCount;
                                    voids.total = voidDebitAmount;

                                    debitCardData.total = debitTotal;
                                    debitCardData.cardType = "DEBIT";
                                    debitCardData.refunds = refunds;
                                    debitCardData.sales = sales;
                                    debitCardData.voids = voids;

                                    if (alltaxdeal != null)
                                    {
                                        // The debit tax and tip lookups use the same first-match
                                        // rule, so a batch with no "debit" tax row reports 0 for
                                        // each decimal tax.
                                        decimal reducedStatetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("debit")).Select(x => x.ReducedStateTax).FirstOrDefault();
                                        decimal muncipalTax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("debit")).Select(x => x.MuncipalTax).FirstOrDefault();
                                        decimal statetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("debit")).Select(x => x.StateTax).FirstOrDefault();
                                        decimal servicetax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("debit")).Select(x => x.ServiceTax).FirstOrDefault();
                                        customtax = alltaxdeal.Where(x => x.CardType.ToLower().Contains("debit")).Select(x => x.CustomTax).FirstOrDefault();
                                        var debitTipAmount = alltaxdeal.Where(x => x.CardType.ToLower().Contains("debit")).Select(x => x.TipAmount).FirstOrDefault();
                                        debitCardData.TipAmount = debitTipAmount;
                                        visaTaxes.StateTax = statetax;
                                        visaTaxes.MuncipalTax = muncipalTax;
                                        visaTaxes.ReducedStateTax = reducedStatetax;
                                        visaTaxes.ServiceTax = servicetax;
                                        if (countrycode != null && countrycode.ToLower().Contains("pr"))
                                        {
                                            visaTaxes.CustomTax = 0.00m;
                                        }
                                        else
                                        {
                                            visaTaxes.CustomTax = customtax;
                                        }
                                    }
                                    debitCardData.tax = visaTaxes;
                                    cardlist.Add(debitCardData);
                                }
                                //validating for ACH
                                var ach = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.Source == "ACH Profit Star" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                // ACH is identified by the Source column rather than by CardType.
                                // The count decides whether an ACH entry is built at all.
                                var ach1 = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.Source == "ACH Profit Star" && x.ApprovedOrDeclinedMessage == "Approved").ToList();
                                var transactionId = ach1.Select(x => x.TransactionID).ToList();
                                // Inside this block, sales are matched with Contains("sale")
                                // rather than equality, so any transaction type containing "sale"
                                // counts as a sale. Refunds and voids still require an exact
                                // lower-cased match.
                                if (ach > 0)
                                {
                                    Sales sales = new Sales(); Refunds refunds = new Refunds(); Voids voids = new Voids(); Taxs visaTaxes = new Taxs();
                                    CardsData achCardData = new CardsData();

                                    //getting total count and total sum amount
                                    int saleCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower().Contains("sale") && x.Source.ToLower() == "ACH Profit Star" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int refundCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && x.Source.ToLower() == "ACH Profit Star" && x.ApprovedOrDeclinedMessage == "Approved").Count();
                                    int voidCount = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && x.Source.ToLower() == "ACH Profit Star" && x.ApprovedOrDeclinedMessage == "Approved").Count();


                                    //sum of sale amount
                                    var saleAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower().Contains("sale") && x.Source.ToLower() == "ACH Profit Star" && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var saleAchAmount = saleAmountSum.Sum();

                                    batchACHSaleAmount = saleAchAmount;

                                    //sum of refund amount
                                    var refundAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "refund" && x.Source.ToLower() == "ACH Profit Star" && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var refundAchAmount = refundAmountSum.Sum();
                                    batchACHRefundAmount = refundAchAmount;

                                    //sum of void amount
                                    var voidAmountSum = context.BatchTransactionDetail.Where(x => x.BatchID == request.BatchId && x.TransactionType.ToLower() == "void" && x.Source.ToLower() == "ACH Profit Star" && x.ApprovedOrDeclinedMessage == "Approved").Select(x => x.Amount).ToList();
                                    var voidAchAmount = voidAmountSum.Sum();
                                    batchACHVoidAmount = voidAchAmount;

                                    // Net ACH total. For example, sales of 200.00, refunds of
                                    // 20.00 and no voids give 180.00, which becomes the entry's
                                    // total.
                                    decimal achTotal = saleAchAmount - refundAchAmount - voidAchAmount;
                                    sales.type = "Sales";
                                    sales.count = saleCount;
                                    sales.total = saleAchAmount;
                                    refunds.type = "Refunds";
                                    refunds.count = refundCount;
                                    refunds.total = refundAchAmount;
                                    voids.type = "Voids";
                                    voids.count = voidCount;
                                    voids.total = voidAchAmount;
                                    achCardData.cardType = "ACH";
                                    achCardData.refunds = refunds;
                                    achCardData.sales = sales;
                                    achCardData.voids = voids;
                                    // ACH taxes and tip come from a single usp_GetAchTaxes row for
                                    // the batch instead of from the general tax rows. The values
                                    // go into this entry and into the ach* locals used by the
                                    // grand total. Convert.ToDecimal turns a null value into 0, so
                                    // a missing ACH amount adds nothing to the grand total. The
                                    // "pr" custom-tax rule is not applied to this entry.
                                    var achData = context.usp_GetAchTaxes(request.BatchId).FirstOrDefault();
                                    achCardData.TipAmount = achData.TipAmount;
                                    visaTaxes.ServiceTax = Convert.ToDecimal(achData.ServiceTax);
                                    visaTaxes.ReducedStateTax = achData.ReducedStateTax;
                                    visaTaxes.MuncipalTax = achData.MuncipalTax;
                                    visaTaxes.StateTax = achData.StateTax;
                                    visaTaxes.CustomTax = achData.CustomTax;
                                    achReducedStatetax = Convert.ToDecimal(achData.ReducedStateTax);
                                    achMuncipalTax = Convert.ToDecimal(achData.MuncipalTax);
                                    achStatetax = Convert.ToDecimal(achData.StateTax);
                                    achServicetax = Convert.ToDecimal(achData.ServiceTax);
                                    achCustomtax = Convert.ToDecimal(achData.CustomTax);
                                    achTipAmount = Convert.ToDecimal(achData.TipAmount);
                                    achCardData.tax = visaTaxes;
                                    decimal achdebitTotal = achTotal;
                                    achCardData.total = achdebitTotal;
                                    cardlist.Add(achCardData);
                                }
                                // batchDetail is already known to be non-null here, so every found
                                // batch gets a GrandTotal entry. For a batch with no approved
                                // transactions, it is the only entry and all its totals are 0.
                                if (batchDetail != null)
                                {
                                    Sales grandSales = new Sales(); Refunds grandRefunds = new Refunds(); Voids grandVoids = new Voids(); Taxs grandTaxes = new Taxs();
                                    CardsData grandTotalCardData = new CardsData();
                                    grandSales.type = "Sales";
                                    grandRefunds.type = "Refunds";
                                    grandVoids.type = "Voids";
                                    // The grand totals add every family's accumulator. For
                                    // example, VI sales of 100.00 and MC sales of 50.00 with no
                                    // other families give grand sales of 150.00, because families
                                    // without approved rows add their initial 0.
                                    grandSales.total = batchVisaSaleAmount + batchMasterSaleAmount + batchDiscoverSaleAmount + batchDebitSaleAmount + batchACHSaleAmount + batchELVIBEXSaleAmount;
                                    grandRefunds.total = batchVisaRefundAmount + batchMasterRefundAmount + batchDiscoverRefundAmount + batchDebitRefundAmount + batchACHRefundAmount + batchELVIBEXRefundAmount;
                                    grandVoids.total = batchVisaVoidAmount + batchMasterVoidAmount + batchDiscoverVoidAmount + batchDebitVoidAmount + batchACHVoidAmount + batchELVIBEXVoidAmount;
                                    // grandTotal equals the sum of the family net totals. For
                                    // example, VI at 100/10/5 and MC at 50/0/0 give 85 + 50 = 135.
                                    decimal grandTotal = (batchVisaSaleAmount + batchMasterSaleAmount + batchDiscoverSaleAmount + batchDebitSaleAmount + batchACHSaleAmount + batchELVIBEXSaleAmount) - (batchVisaRefundAmount + batchMasterRefundAmount + batchDiscoverRefundAmount + batchDebitRefundAmount + batchACHRefundAmount + batchELVIBEXRefundAmount) - (batchVisaVoidAmount + batchMasterVoidAmount + batchDiscoverVoidAmount + batchDebitVoidAmount + batchACHVoidAmount + batchELVIBEXVoidAmount);
                                    grandTotalCardData.total = grandTotal;
                                    grandTotalCardData.cardType = "GrandTotal";
                                    // The grand tax and tip figures sum every tax row of the
                                    // batch, not only the first row per family picked above. A row
                                    // whose CardType matches none of the family substrings
                                    // therefore still counts here. Custom tax follows the same
                                    // "pr" rule as the family entries.
                                    var statetaxdataValue = alltaxdeal.Sum(x => x.StateTax);var reducedStatetaxValue = alltaxdeal.Sum(x => x.ReducedStateTax);var muncipalTaxValue = alltaxdeal.Sum(x => x.MuncipalTax);var servicetaxValue = alltaxdeal.Sum(x => x.ServiceTax);var tipAmountValue = alltaxdeal.Sum(x => x.TipAmount);decimal? customtaxValue = Convert.ToDecimal(0);if (countrycode != null && countrycode.ToLower().Contains("pr"))
                                    {
                                        customtaxValue = 0.00m;
                                    }
                                    else
                                    {
                                        customtaxValue = alltaxdeal.Sum(x => x.CustomTax);
                                    }
                                    // ACH values are added for tip, state tax, reduced state tax
                                    // and municipal tax. Service tax and custom tax come from the
                                    // general tax rows alone.
                                    grandTotalCardData.TipAmount = tipAmountValue + achTipAmount;
                                    grandTaxes.StateTax = statetaxdataValue + achStatetax;
                                    grandTaxes.ReducedStateTax = reducedStatetaxValue + achReducedStatetax;
                                    grandTaxes.ServiceTax = Convert.ToDecimal(servicetaxValue);
                                    grandTaxes.MuncipalTax = muncipalTaxValue + achMuncipalTax;
                                    grandTaxes.CustomTax = customtaxValue;
                                    grandTotalCardData.tax = grandTaxes;
                                    grandTotalCardData.sales = grandSales;
                                    grandTotalCardData.refunds = grandRefunds;
                                    grandTotalCardData.voids = grandVoids;
                                    cardlist.Add(grandTotalCardData);

                                }
                                // The response carries the same list the HTML is built from, so
                                // the entries and their order in the API result match the emailed
                                // report.
                                batchReportResponse.CardsData = cardlist;

                                // The HTML email is built and sent only when the owning account
                                // has a verification row whose IsSentReport is true. A missing
                                // row, a null flag or false skips the email without changing the
                                // response.
                                var isSendReport = context.MobileUserVerification.Where(x => x.UserId == userId).FirstOrDefault();
                                if (isSendReport != null)
                                {
                                    if (isSendReport.IsSentReport != null)
                                    {
                                        if (isSendReport.IsSentReport == true)
                                        {
                                            StringBuilder sb1 = new StringBuilder();

                                            // The receipt is a single fixed-width table with
                                            // inline and embedded styles. Merchant and report
                                            // values are appended directly into its markup as
                                            // plain strings.
                                            sb1.Append("<!DOCTYPE html><html lang='en'>");
                                            sb1.Append("<head>");
                                            sb1.Append("<meta charset='UTF-8'><meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                                            sb1.Append("<meta http-equiv='X-UA-Compatible' content='ie=edge'><title>Printer Receipt</title>");
                                            sb1.Append("<link href='https://fonts.googleapis.com/css?family=Roboto:500,900&display=swap' rel='stylesheet'>");
                                            sb1.Append("<style> * { padding:0;margin:0;box-sizing: border-box;}.text-center { text-align:center;}.text-right{text-align: right;}.insideTable {width:100%; margin-bottom: 14px;}.insideTable td.TW25{width:25%}.insideTable td.TW50{ width:50%}.dashLine{ margin: 10px 0; border: 1px dashed #626262;} td.marginTB {padding: 15px 0;} </style> ");
                                            sb1.Append("</head>");
                                            sb1.Append("<body style='font-family:sans-serif; font-size:14px;line-height:18px;color:#000;background:#eceef1;font-weight:500;'>");
                                            sb1.Append("<table style='padding:15px;margin:20px auto;width:320px;position:relative;background:#fff;box-shadow:0 2.4px 2.4px 0px rgba(31, 22, 22, 0.1);'>");
                                            sb1.Append("<tbody><tr class='text-center'> <td colspan='3'><strong><h2>" + merchantDetail.MerchantName + "</h2></strong></td></tr>");
                                            sb1.Append("</th></tr>");
                                            // The address lines, including the raw country code,
                                            // are written only when RcAddress is non-empty. Both
                                            // addresses are title-cased with en-US rules, for
                                            // example "12 main street" becomes "12 Main Street",
                                            // and a null business address prints as an empty line.
                                            if (!string.IsNullOrEmpty(merchantDetail.RcAddress))
                                            {
                                                var rcAddress = merchantDetail.RcAddress == null ? string.Empty : merchantDetail.RcAddress;
                                                var businessAddress = merchantDetail.BusinessAddress == null ? string.Empty : merchantDetail.BusinessAddress;
                                                sb1.Append("<tbody><tr class='text-center'> <td colspan='3'><strong><p>" + new CultureInfo("en-US", false).TextInfo.ToTitleCase(rcAddress) + "</p></ strong ></td></tr>");
                                                sb1.Append("<tbody><tr class='text-center'> <td colspan='3'><strong><p>" + new CultureInfo("en-US", false).TextInfo.ToTitleCase(businessAddress) + "</p></ strong ></td></tr>");
                                                sb1.Append("<tbody><tr class='text-center'> <td colspan='3'><strong><p>" + countrycode + "</p></ strong ></td></tr>");
                                            }
                                            var numbers = merchantDetail.PhoneNumber == null ? string.Empty : merchantDetail.PhoneNumber;
                                            var convertedNumber = string.IsNullOrEmpty(numbers) ? string.Empty : string.Format("{0:+1(###) ###-####}", Convert.ToDouble((numbers)));
                                            sb1.Append("<tbody><tr class='text-center'> <td colspan='3'><strong><p>" + convertedNumber + "</p></strong></td></tr>");
                                            // The header row shows the batch date and time
                                            // captured earlier. The Host column is always left
                                            // blank.
                                            sb1.Append(" <tr><td colspan = '3'><table class='insideTable' cellpadding='0' cellspacing='0'><tr><td class='TW25'>Date</td><td class='TW50 text-center'>Time</td><td class='text-right TW25'>Host</td></tr><tr><td class='TW25'>" + constructDate + "</td><td class='TW50 text-center'>" + constructTime + "</td><td class='text-right TW25'>&nbsp;</td></tr></table></td></tr>");
                                            sb1.Append("<tr><td>BATCH ID</td><td colspan = '2' class='text-right'>" + batchDetail.BatchID.ToString() + "</td></tr>");
                                            sb1.Append("<tr><td>TERMINAL ID</td><td colspan = '2' class='text-right'>" + merchantDetail.TerminalId + "</td></tr>");
                                            sb1.Append("<tr><td>MERCHANT ID</td><td colspan = '2' class='text-right'>" + merchantDetail.MerchantId + "</td></tr>");
                                            sb1.Append("<tr class='text-center'><td colspan = '3' class='marginTB'>TOTAL REPORT</td></tr>");

                                            // Each entry in cardlist, GrandTotal included, becomes
                                            // one block of rows in list order. Amounts use the
                                            // "{0:0.00}" format, so 85 prints as 85.00 and 12.345
                                            // as 12.35.
                                            if (cardlist != null && cardlist.Count > 0)
                                            {
                                                foreach (var item in cardlist)
                                                {
                                                    sb1.Append("<tr><td colspan ='3'><strong>" + item.cardType + "</strong></td></tr>");
                                                    sb1.Append("<tr><td style='width:100%;' colspan ='3'><hr class='dashLine'></td></tr>");
                                                    // The GrandTotal entry never has counts set, so its
                                                    // rows leave the count column empty. The label check
                                                    // is case-insensitive against the "GrandTotal" text
                                                    // assigned earlier.
                                                    if (item.cardType.ToLower() == "grandtotal")
                                                    {
                                                        sb1.Append("<tr><td>Sales</td><td>&nbsp;</td> <td class='text-right'>" + string.Format("{0:0.00}", item.sales.total) + "</td></tr>");
                                                        sb1.Append("<tr><td>Voids</td><td>&nbsp;</td> <td class='text-right'>" + string.Format("{0:0.00}", item.voids.total) + "</td></tr>");
                                                        sb1.Append("<tr><td>Refunds</td><td>&nbsp;</td> <td class='text-right'>" + string.Format("{0:0.00}", item.refunds.total) + "</td></tr>");
                                                    }
                                                    else
                                                    {
                                                        sb1.Append("<tr><td>Sales</td><td>" + item.sales.count + "</td> <td class='text-right'>" + string.Format("{0:0.00}", item.sales.total) + "</td></tr>");
                                                        sb1.Append("<tr><td>Voids</td><td>" + item.voids.count + "</td> <td class='text-right'>" + string.Format("{0:0.00}", item.voids.total) + "</td></tr>");
                                                        sb1.Append("<tr><td>Refunds</td><td>" + item.refunds.count + "</td> <td class='text-right'>" + string.Format("{0:0.00}", item.refunds.total) + "</td></tr>");
                                                    }
                                                    sb1.Append("<tr><td>Total</td><td>&nbsp;</td><td class='text-right'>" + string.Format("{0:0.00}", item.total) + "</td></tr>");
                                                    sb1.Append("<tr><td>Tip Amount</td><td>&nbsp;</td><td class='text-right'>" + string.Format("{0:0.00}", item.TipAmount) + "</td></tr>");
                                                    // The printed tax lines use the same "pr" test as
                                                    // the entry building: four regional taxes for codes
                                                    // containing "pr", and otherwise the custom tax
                                                    // alone.
                                                    if (countrycode != null && countrycode.ToLower().Contains("pr"))
                                                    {
                                                        sb1.Append("<tr><td>State tax</td><td>&nbsp;</td><td class='text-right'>" + string.Format("{0:0.00}", item.tax.StateTax) + "</td></tr>");
                                                        sb1.Append("<tr><td>Reduced State tax</td><td>&nbsp;</td><td class='text-right'>" + string.Format("{0:0.00}", item.tax.ReducedStateTax) + "</td></tr>");
                                                        sb1.Append("<tr><td>Municipal tax</td><td>&nbsp;</td><td class='text-right'>" + string.Format("{0:0.00}", item.tax.MuncipalTax) + "</td></tr>");
                                                        sb1.Append("<tr><td>Service tax</td><td>&nbsp;</td><td class='text-right'>" + string.Format("{0:0.00}", item.tax.ServiceTax) + "</td></tr>");
                                                    }
                                                    else
                                                    {
                                                        sb1.Append("<tr><td>Custom tax</td><td>&nbsp;</td><td class='text-right'>" + string.Format("{0:0.00}", item.tax.CustomTax) + "</td></tr>");
                                                    }
                                                }
                                                sb1.Append("<tr><td style='width:100%;' colspan ='3'><hr class='dashLine'></td></tr>");
                                                sb1.Append("<tr class='text-center'><td colspan = '3' padding:10px 0;>Thank You !!</td></tr>");
                                            }
                                            sb1.Append("</tbody>");
                                            sb1.Append("</table>");
                                            sb1.Append("</body>");
                                            sb1.Append("</html>");

                                            sb = sb1.ToString();
                                            // The recipient lookup uses the owning account and the
                                            // country choice. Only a non-null result replaces the
                                            // empty websiteUrl that is passed on to SendEmail.
                                            var toEmail = GetMerchantBusinessName(userId, country);
                                            if (toEmail != null)
                                            {
                                                websiteUrl = toEmail;
                                            }
                                            // A separate context is opened for the email
                                            // configuration and business lookups, while the outer
                                            // context stays open around it.
                                            using (MobileApp_Entities context1 = new MobileApp_Entities())
                                            {
                                                MerchantBasicInformation BusinessDetail = context1.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();
                                                if (BusinessDetail.ID != 0)
                                                {
                                                    context1.BusinessDetail.Where(x => x.MerchantId == BusinessDetail.ID).FirstOrDefault();
                                                }
                                                // The email configuration is chosen by the country
                                                // value derived from the country code. The fields
                                                // set right after it override its recipient, subject
                                                // and body.
                                                request1 = SetEmailConfigurationForInvoiceByAppName(country, context1);

                                                // The report is addressed to the logged-in user
                                                // name, so a sub-user receives the parent account's
                                                // batch report at their own login.
                                                request1.ToEmailId = request.LoggedInUserName;
                                                request1.Subject = merchantDetail.MerchantName + " Batch Report ";
                                                request1.Body = sb;
                                                SendEmail(request1, MobileAppStaticValue.BatchReportMethodName, country, userId, websiteUrl);
                                            }
                                        }
                                    }
                                }
                                // Success is set only after the email path completes. If building
                                // the HTML or any call in the email path throws, the caller
                                // receives the failed RecordNotFound response instead, even though
                                // the report data was ready.
                                response.ResponseData = batchReportResponse;
                                response.Message = GenericHandler.GetResourceValue("BatchReportFoundSuccessfully", currentLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                response.Status = GenericHandler.GetResourceValue("Success", currentLanguage);
                            }
                            else
                            {
                                // Reached when no batch matches the resolved ID for the owning
                                // account, including the case where the account has no batches and
                                // the ID stayed 0.
                                response.Message = GenericHandler.GetResourceValue("BatchReportNotFound", currentLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                response.Status = GenericHandler.GetResourceValue("Failed", currentLanguage);
                            }
                        }
                        else
                        {
                            // No user row matched the login name and parent ID. At this point
                            // currentLanguage is still empty, so the message uses whatever the
                            // resource lookup returns for an empty language.
                            response.Message = GenericHandler.GetResourceValue("invalidUser", currentLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            response.Status = GenericHandler.GetResourceValue("Failed", currentLanguage);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception inside the context, from a query, a tax row with a null
                        // CardType, the phone format or the email path, ends here. It is logged,
                        // and the caller gets RecordNotFound with a failed status code.
                        MobileApp.Utility.ErrorLogging.LogError(ex);
                        response.Message = GenericHandler.GetResourceValue("RecordNotFound", currentLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Status = GenericHandler.GetResourceValue("Failed", currentLanguage);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers exceptions outside the inner try, such as creating or disposing the
                // context. Unlike the inner handler, this one sets the response before logging.
                response.Message = GenericHandler.GetResourceValue("RecordNotFound", currentLanguage);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Status = GenericHandler.GetResourceValue("Failed", currentLanguage);
                MobileApp.Utility.ErrorLogging.LogError(ex);
            }
            return response;
        }
        #endregion
    }
}
