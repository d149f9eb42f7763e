/*
 * Stores and reads merchant ACH onboarding data as a detail row in tblACHProfitStarDetail and a
 * pricing row in tblACHProfitStarPricing, both found by UserId plus an ApplicationName tag.
 * SaveACHProfitStarDetail works on Restaurant-tagged rows through EMVRetailEntities. It updates or
 * inserts the detail row, passes the same context to the private SaveACHProfitStarPricing to
 * update or insert the pricing row, and then commits both with one SaveChanges.
 * GetACHProfitStarDetail and the second SaveACHProfitStarPricing overload work on Retail-tagged
 * rows through EMVRetailParadigmDataContext. Each method logs on entry and catches and logs any
 * exception instead of passing it to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity.Core;
using System.Data.Entity.Infrastructure;
using EMVRestaurant.Entities_Retail;
using PelbeTo.Utility;
using EMVRetailParadigmDataContext = EMVRetail.Entities.EMVRetailParadigmDataContext;

namespace PelbeTo.Business
{
    /// <summary>
    /// Has no fields, and each public call opens and disposes its own context, so no state carries
    /// over between calls.
    /// </summary>
    public class ACHProcessing
    {
        /// <summary>
        /// Failures are logged and swallowed, so the caller gets no signal. A null model, or a null
        /// ACHProfitStarPricingModel on the velocity or insert path, throws before SaveChanges and
        /// nothing is committed.
        /// </summary>
        public void SaveACHProfitStarDetail(ProfitStarModel ProfitStarModel)
        {
            try
            {
                PelbeTo.Utility.ErrorLogging.LogInfo("Enter SaveACHProfitStarDetail");
                // When this flag is false the method only writes its log lines and never opens a
                // context, so neither row is touched.
                if (ProfitStarModel.IsACHProcessingUpdate)
                {
                    // The context is disposed when this block ends, so the entities it tracks are
                    // only usable inside it.
                    using (var db = new EMVRetailEntities())
                    {
                        // SingleOrDefault throws when two Restaurant rows share this UserId; the
                        // outer catch logs it and nothing is saved.
                        var ACHProfitStarDetail = db.tblACHProfitStarDetail.Where(x => x.UserId == ProfitStarModel.UserID && x.ApplicationName == "Restaurant").SingleOrDefault();
                        if (ACHProfitStarDetail != null)
                        {
                            // Velocity limits go to every Restaurant row with this BoardingRefId
                            // and LocationId, which can be more rows than the one found by UserId.
                            // The found row is changed here only if it matches both keys.
                            if (!string.IsNullOrEmpty(ProfitStarModel.LocationId) && ProfitStarModel.IsVelocitySettingEnabled)
                            {
                                var List = db.tblACHProfitStarDetail.Where(x => x.BoardingRefId == ProfitStarModel.BoardingRefId && x.LocationId == ProfitStarModel.LocationId && x.ApplicationName == "Restaurant").ToList();
                                if (List != null)
                                {
                                    // Rows returned by ToList are tracked by the context, so
                                    // setting their properties is enough for SaveChanges to write
                                    // them.
                                    foreach (var pos in List)
                                    {
                                        pos.MerchDebitPeriodAmount = ProfitStarModel.ACHProfitStarPricingModel.MerchDebitPeriodAmount;
                                        // Convert.ToInt16 on the decimal count rounds to the
                                        // nearest whole number with ties to even, so 2.5 stores 2
                                        // and 3.5 stores 4. Values outside -32768 to 32767 throw
                                        // OverflowException and abort the whole save.
                                        pos.MerchDebitPeriodCount = Convert.ToInt16(ProfitStarModel.ACHProfitStarPricingModel.MerchDebitPeriodCount);
                                        pos.MerchDebitSingleDayAmount = ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleDayAmount;
                                        // This count is a string, so Convert.ToInt16 parses it:
                                        // null gives 0, while text such as "ten" throws
                                        // FormatException and aborts the save.
                                        pos.MerchDebitSingleDayCount = Convert.ToInt16(ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleDayCount);
                                        pos.MerchDebitSingleTransAmount = ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleTransAmount;
                                    }
                                }
                            }
                            
                            // Bank details and LocationId change only when this flag is set and
                            // LocationId is non-empty; otherwise an existing row keeps its stored
                            // account. Officer and business fields are never changed on the update
                            // path.
                            if (!string.IsNullOrEmpty(ProfitStarModel.LocationId) && ProfitStarModel.IsLocationUpdateEnabled)
                            {
                                ACHProfitStarDetail.BankName = ProfitStarModel.BankName;
                                ACHProfitStarDetail.RoutingNumber = ProfitStarModel.RoutingNumber;
                                ACHProfitStarDetail.AccountNumber = ProfitStarModel.AccountNumber;
                                ACHProfitStarDetail.AccountType = ProfitStarModel.AccountType;
                                // Once rewritten here, a later velocity update with
                                // IsVelocitySettingEnabled matches this row by the new LocationId.
                                ACHProfitStarDetail.LocationId = ProfitStarModel.LocationId;
                            }
                            
                        }
                        else
                        {
                            // A new row gets the officer, business, bank and velocity values, with
                            // Re_Presentments taken from the pricing model. LocationId is not
                            // among the values set, so it is only filled by a later save with
                            // IsLocationUpdateEnabled. Only CreateDateTime is stamped.
                            var ACHProfitStarDetailData = new tblACHProfitStarDetail
                            {
                                AccountNumber = ProfitStarModel.AccountNumber,
                                AccountType = ProfitStarModel.AccountType,
                                BankName = ProfitStarModel.BankName,
                                BoardingRefId = ProfitStarModel.BoardingRefId,
                                IsACHProcessingEnabled = ProfitStarModel.IsACHProcessingEnabled,
                                BusinessStructure = ProfitStarModel.BusinessStructure,
                                ClassificationCode = ProfitStarModel.ClassificationCode,
                                CustomerServicePhoneNumber = ProfitStarModel.CustomerServicePhoneNumber,
                                HowAreSalesGenerated = ProfitStarModel.HowAreSalesGenerated,
                                NAICSIndustry = ProfitStarModel.NAICSIndustry,
                                PhoneNumber = ProfitStarModel.PhoneNumber,
                                PrimaryOfficerCity = ProfitStarModel.PrimaryOfficerCity,
                                PrimaryOfficerDL = ProfitStarModel.PrimaryOfficerDL,
                                PrimaryOfficerDLState = ProfitStarModel.PrimaryOfficerDLState,
                                PrimaryOfficerDOB = ProfitStarModel.PrimaryOfficerDOB,
                                PrimaryOfficerEmailAddress = ProfitStarModel.PrimaryOfficerEmailAddress,
                                PrimaryOfficerHomeAddress = ProfitStarModel.PrimaryOfficerHomeAddress,
                                PrimaryOfficerName = ProfitStarModel.PrimaryOfficerName,
                                PrimaryOfficerPercent = ProfitStarModel.PrimaryOfficerPercent,
                                PrimaryOfficerRole = ProfitStarModel.PrimaryOfficerRole,
                                PrimaryOfficerSSN = ProfitStarModel.PrimaryOfficerSSN,
                                PrimaryOfficerState = ProfitStarModel.PrimaryOfficerState,
                                PrimaryOfficerTitle = ProfitStarModel.PrimaryOfficerTitle,
                                PrimaryOfficerZip = ProfitStarModel.PrimaryOfficerZip,
                                RoutingNumber = ProfitStarModel.RoutingNumber,
                                UserId = ProfitStarModel.UserID,
                                IsMerchantRegister = ProfitStarModel.IsMerchantRegister,
                                TransactionId= ProfitStarModel.Transaction_ID,
                                ApplicationId = ProfitStarModel.Application_ID,
                                FederalTaxId = ProfitStarModel.FederalTaxID,
                                ApplicationName = "Restaurant",
                                Re_Presentments= ProfitStarModel.ACHProfitStarPricingModel.FaceAmountRePresentment,
                                MerchDebitPeriodAmount= ProfitStarModel.ACHProfitStarPricingModel.MerchDebitPeriodAmount,
                                MerchDebitPeriodCount= Convert.ToInt16(ProfitStarModel.ACHProfitStarPricingModel.MerchDebitPeriodCount),
                                MerchDebitSingleDayAmount= ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleDayAmount,
                                MerchDebitSingleDayCount= Convert.ToInt16(ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleDayCount),
                                MerchDebitSingleTransAmount= ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleTransAmount,
                                CreateDateTime = DateTime.Now,
                                LegalName = ProfitStarModel.CustomerName
                            };
                            // Add only marks the row for insertion; the SaveChanges below writes
                            // it.
                            db.tblACHProfitStarDetail.Add(ACHProfitStarDetailData);
                           
                        }
                        // Must run before SaveChanges because it only stages changes on this
                        // shared context. It catches its own exceptions, so a pricing failure
                        // still lets the detail changes commit.
                        this.SaveACHProfitStarPricing(db, ProfitStarModel);
                        // One call writes the detail and pricing changes staged on this context
                        // together.
                        db.SaveChanges();
                    }
                }
            }
            catch(Exception ex)
            {
                // The exception stops here; the exit log line below still runs.
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            PelbeTo.Utility.ErrorLogging.LogInfo("Exit SaveACHProfitStarDetail");
        }

        /// <summary>
        /// Restaurant overload. It finds the pricing row by UserId and the Restaurant tag, then
        /// updates or inserts it on the caller's context. It never calls SaveChanges, so its
        /// changes persist only if the caller saves afterwards.
        /// </summary>
        private void SaveACHProfitStarPricing(EMVRetailEntities db, ProfitStarModel ProfitStarModel)
        {
            try
            {
                PelbeTo.Utility.ErrorLogging.LogInfo("Enter SaveACHProfitStarPricing");
                // Two pricing rows for the same user make SingleOrDefault throw; the catch below
                // logs it and the pricing change is skipped.
                var ach = db.tblACHProfitStarPricing.Where(x => x.UserId == ProfitStarModel.UserID && x.ApplicationName == "Restaurant").SingleOrDefault();
                if (ach != null)
                {
                    // An existing row keeps its BoardingRefID and CreateDateTime; only the fee
                    // values and UpdateDateTime change.
                    ach.ACHDiscountType = ProfitStarModel.ACHProfitStarPricingModel.ACHDiscountType;
                    ach.TransFee = ProfitStarModel.ACHProfitStarPricingModel.TransFee;
                    ach.DiscountRate = ProfitStarModel.ACHProfitStarPricingModel.DiscountRate;
                    ach.Check21Adjust = ProfitStarModel.ACHProfitStarPricingModel.Check21Adjust;
                    ach.AuthReviewFee = ProfitStarModel.ACHProfitStarPricingModel.AuthReviewFee;
                    ach.FalureToNotify = ProfitStarModel.ACHProfitStarPricingModel.FalureToNotify;
                    ach.CorrectionOfDuplicate = ProfitStarModel.ACHProfitStarPricingModel.CorrectionOfDuplicate;
                    ach.ReturnAgainst = ProfitStarModel.ACHProfitStarPricingModel.ReturnAgainst;
                    ach.DebitBlock = ProfitStarModel.ACHProfitStarPricingModel.DebitBlock;
                    ach.ManualUnderwriting = ProfitStarModel.ACHProfitStarPricingModel.ManualUnderwriting;
                    ach.ACHReturn = ProfitStarModel.ACHProfitStarPricingModel.ACHReturn;
                    ach.Representment = ProfitStarModel.ACHProfitStarPricingModel.Representment;
                    ach.RepresentmentCollectedStateFee = ProfitStarModel.ACHProfitStarPricingModel.RepresentmentCollectedStateFee;
                    ach.UnauthorizedReturns = ProfitStarModel.ACHProfitStarPricingModel.UnauthorizedReturns;
                    ach.UpdateDateTime = DateTime.Now;
                    ach.ReturnedCheckFeeAmount = ProfitStarModel.ACHProfitStarPricingModel.ReturnedCheckFeeAmount;
                }
                else
                {
                    // BoardingRefID and UserId come from the outer ProfitStarModel.
                    var ACHProfitStarDetailData = new tblACHProfitStarPricing
                    {
                        BoardingRefID = ProfitStarModel.BoardingRefId,
                        UserId = ProfitStarModel.UserID,
                        ACHDiscountType = ProfitStarModel.ACHProfitStarPricingModel.ACHDiscountType,
TransFee = ProfitStarModel.ACHProfitStarPricingModel.TransFee,
DiscountRate =ProfitStarModel.ACHProfitStarPricingModel.DiscountRate,
Check21Adjust =ProfitStarModel.ACHProfitStarPricingModel.Check21Adjust,
AuthReviewFee =ProfitStarModel.ACHProfitStarPricingModel.AuthReviewFee,
 FalureToNotify  =ProfitStarModel.ACHProfitStarPricingModel.FalureToNotify,
 CorrectionOfDuplicate =ProfitStarModel.ACHProfitStarPricingModel.CorrectionOfDuplicate,
 ReturnAgainst =ProfitStarModel.ACHProfitStarPricingModel.ReturnAgainst,
 DebitBlock =ProfitStarModel.ACHProfitStarPricingModel.DebitBlock,
 ManualUnderwriting =ProfitStarModel.ACHProfitStarPricingModel.ManualUnderwriting,
 ACHReturn =ProfitStarModel.ACHProfitStarPricingModel.ACHReturn,
 Representment = ProfitStarModel.ACHProfitStarPricingModel.Representment,
 RepresentmentCollectedStateFee = ProfitStarModel.ACHProfitStarPricingModel.RepresentmentCollectedStateFee,
 UnauthorizedReturns = ProfitStarModel.ACHProfitStarPricingModel.UnauthorizedReturns,
 ApplicationName = "Restaurant",
 CreateDateTime = DateTime.Now,
 ReturnedCheckFeeAmount = ProfitStarModel.ACHProfitStarPricingModel.ReturnedCheckFeeAmount
                    };

                    // Staged only; it is written by the caller's SaveChanges.
                    db.tblACHProfitStarPricing.Add(ACHProfitStarDetailData);

                }

            }
            catch(Exception ex)
            {
                // The exception does not reach SaveACHProfitStarDetail, which goes on to call
                // SaveChanges for whatever was staged.
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            PelbeTo.Utility.ErrorLogging.LogInfo("Exit SaveACHProfitStarPricing");
        }

        /// <summary>
        /// Get ACH Profit Star Detail
        /// </summary>
        /// <param name="UserID">User Id.</param>
        public ProfitStarModel GetACHProfitStarDetail(string UserID)
        {
            // Returns null both when no Retail detail row exists for UserID and when any exception
            // occurs, so callers cannot tell the two cases apart.
            try
            {
                ErrorLogging.LogInfo("Enter GetACHProfitStarDetail");
                // Reads through EMVRetailParadigmDataContext and only Retail-tagged rows, unlike
                // the Restaurant save above.
                using (var db = new EMVRetailParadigmDataContext())
                {
                    // The projection runs in the database, so only the listed columns are read.
                    // The velocity limits and Re_Presentments are set on ProfitStarModel itself,
                    // not on its ACHProfitStarPricingModel. More than one matching row throws, and
                    // the method returns null.
                    ProfitStarModel ProfitStarModel = db.tblACHProfitStarDetail.Where(x => x.UserId == UserID && x.ApplicationName == "Retail").Select(m => new ProfitStarModel
                    {
                        AccountNumber = m.AccountNumber,
                        AccountType = m.AccountType,
                        BankName = m.BankName,
                        BoardingRefId = m.BoardingRefId,
                        IsACHProcessingEnabled = m.IsACHProcessingEnabled,
                        BusinessStructure = m.BusinessStructure,
                        ClassificationCode = m.ClassificationCode,
                        CustomerServicePhoneNumber = m.CustomerServicePhoneNumber,
                        EntityId = m.EntityId,
                        HowAreSalesGenerated = m.HowAreSalesGenerated,
                        LocationId = m.LocationId,
                        NAICSIndustry = m.NAICSIndustry,
                        PhoneNumber = m.PhoneNumber,
                        PrimaryOfficerCity = m.PrimaryOfficerCity,
                        PrimaryOfficerDL = m.PrimaryOfficerDL,
                        PrimaryOfficerDLState = m.PrimaryOfficerDLState,
                        PrimaryOfficerDOB = m.PrimaryOfficerDOB,
                        PrimaryOfficerEmailAddress = m.PrimaryOfficerEmailAddress,
                        PrimaryOfficerHomeAddress = m.PrimaryOfficerHomeAddress,
                        PrimaryOfficerName = m.PrimaryOfficerName,
                        PrimaryOfficerPercent = m.PrimaryOfficerPercent,
                        PrimaryOfficerRole = m.PrimaryOfficerRole,
                        PrimaryOfficerSSN = m.PrimaryOfficerSSN,
                        PrimaryOfficerState = m.PrimaryOfficerState,
                        PrimaryOfficerTitle = m.PrimaryOfficerTitle,
                        PrimaryOfficerZip = m.PrimaryOfficerZip,
                        RoutingNumber = m.RoutingNumber,
                        Transaction_ID = m.TransactionId,
                        Application_ID = m.ApplicationId,
                        FederalTaxID = m.FederalTaxId,
                        FaceAmountRePresentment = m.Re_Presentments,
                        MerchDebitPeriodAmount = m.MerchDebitPeriodAmount,
                        MerchDebitSingleDayAmount = m.MerchDebitSingleDayAmount,
                        MerchDebitSingleDayCount = m.MerchDebitSingleDayCount,
                        MerchDebitPeriodCount = m.MerchDebitPeriodCount,
                        MerchDebitSingleTransAmount = m.MerchDebitSingleTransAmount,
                        CreatedOn = m.CreateDateTime,
                        CustomerName=m.LegalName
                    }).SingleOrDefault();
                    // Pricing is looked up only when a detail row was found.
                    if (ProfitStarModel != null)
                    {
                        // This model carries only the fee values, so its MerchDebit fields,
                        // FaceAmountRePresentment and CreatedOn keep their defaults.
                        ACHProfitStarPricingModel achPricingModel = db.tblACHProfitStarPricing.Where(x => x.UserId == UserID && x.ApplicationName == "Retail").Select(m => new ACHProfitStarPricingModel
                        {
                            ACHDiscountType = m.ACHDiscountType,
                            TransFee = m.TransFee,
                            AuthReviewFee = m.AuthReviewFee,
                            Check21Adjust = m.Check21Adjust,
                            CorrectionOfDuplicate = m.CorrectionOfDuplicate,
                            DebitBlock = m.DebitBlock,
                            DiscountRate = m.DiscountRate,
                            FalureToNotify = m.FalureToNotify,
                            ManualUnderwriting = m.ManualUnderwriting,
                            ReturnAgainst = m.ReturnAgainst,
                            ACHReturn = m.ACHReturn,
                            Representment = m.Representment,
                            RepresentmentCollectedStateFee = m.RepresentmentCollectedStateFee,
                            UnauthorizedReturns = m.UnauthorizedReturns,
                            ReturnedCheckFeeAmount = m.ReturnedCheckFeeAmount
                        }).SingleOrDefault();
                        // Assigns null when the user has no Retail pricing row, so a non-null
                        // result can still have no pricing.
                        ProfitStarModel.ACHProfitStarPricingModel = achPricingModel;
                    }
                    // Reached only on success; the exception path logs the error but writes no
                    // exit line.
                    ErrorLogging.LogInfo("Exit GetACHProfitStarDetail");
                    return ProfitStarModel;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                return null;
            }
        }
        /// <summary>
        /// Save ACH Profit Star Pricing
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="ProfitStarModel">The profit star model.</param>
        private void SaveACHProfitStarPricing(EMVRetailParadigmDataContext db, ProfitStarModel ProfitStarModel)
        {
            // Retail overload. It uses the same update-or-insert steps as the Restaurant overload
            // but against EMVRetailParadigmDataContext and Retail-tagged rows. It also leaves
            // committing to the caller.
            try
            {
                ErrorLogging.LogInfo("Enter SaveACHProfitStarPricing");

                // The query expression is equivalent to Where followed by SingleOrDefault; more
                // than one match throws and is caught below.
                tblACHProfitStarPricing tblACHPricing = (from x in db.tblACHProfitStarPricing where x.UserId == ProfitStarModel.UserID && x.ApplicationName == "Retail" select x).SingleOrDefault();

                if (tblACHPricing != null)
                {
                    // On update, BoardingRefID and CreateDateTime stay as stored; a null
                    // ACHProfitStarPricingModel throws here and is caught below.
                    tblACHPricing.ACHDiscountType = ProfitStarModel.ACHProfitStarPricingModel.ACHDiscountType;
                    tblACHPricing.TransFee = ProfitStarModel.ACHProfitStarPricingModel.TransFee;
                    tblACHPricing.DiscountRate = ProfitStarModel.ACHProfitStarPricingModel.DiscountRate;
                    tblACHPricing.Check21Adjust = ProfitStarModel.ACHProfitStarPricingModel.Check21Adjust;
                    tblACHPricing.AuthReviewFee = ProfitStarModel.ACHProfitStarPricingModel.AuthReviewFee;
                    tblACHPricing.FalureToNotify = ProfitStarModel.ACHProfitStarPricingModel.FalureToNotify;
                    tblACHPricing.CorrectionOfDuplicate = ProfitStarModel.ACHProfitStarPricingModel.CorrectionOfDuplicate;
                    tblACHPricing.ReturnAgainst = ProfitStarModel.ACHProfitStarPricingModel.ReturnAgainst;
                    tblACHPricing.DebitBlock = ProfitStarModel.ACHProfitStarPricingModel.DebitBlock;
                    tblACHPricing.ManualUnderwriting = ProfitStarModel.ACHProfitStarPricingModel.ManualUnderwriting;
                    tblACHPricing.ACHReturn = ProfitStarModel.ACHProfitStarPricingModel.ACHReturn;
                    tblACHPricing.Representment = ProfitStarModel.ACHProfitStarPricingModel.Representment;
                    tblACHPricing.RepresentmentCollectedStateFee = ProfitStarModel.ACHProfitStarPricingModel.RepresentmentCollectedStateFee;
                    tblACHPricing.UnauthorizedReturns = ProfitStarModel.ACHProfitStarPricingModel.UnauthorizedReturns;
                    // UpdateDateTime is stamped only on update, and CreateDateTime only on insert.
                    tblACHPricing.UpdateDateTime = System.DateTime.Now;
                    tblACHPricing.ReturnedCheckFeeAmount = ProfitStarModel.ACHProfitStarPricingModel.ReturnedCheckFeeAmount;
                }
                else
                {
                    // The new row takes BoardingRefID and UserId from the outer model and is
                    // tagged Retail.
                    tblACHProfitStarPricing tblACHProfitStar = new tblACHProfitStarPricing
                    {
                        BoardingRefID = ProfitStarModel.BoardingRefId,
                        UserId = ProfitStarModel.UserID,
                        ACHDiscountType = ProfitStarModel.ACHProfitStarPricingModel.ACHDiscountType,
                        TransFee = ProfitStarModel.ACHProfitStarPricingModel.TransFee,
                        DiscountRate = ProfitStarModel.ACHProfitStarPricingModel.DiscountRate,
                        Check21Adjust = ProfitStarModel.ACHProfitStarPricingModel.Check21Adjust,
                        AuthReviewFee = ProfitStarModel.ACHProfitStarPricingModel.AuthReviewFee,
                        FalureToNotify = ProfitStarModel.ACHProfitStarPricingModel.FalureToNotify,
                        CorrectionOfDuplicate = ProfitStarModel.ACHProfitStarPricingModel.CorrectionOfDuplicate,
                        ReturnAgainst = ProfitStarModel.ACHProfitStarPricingModel.ReturnAgainst,
                        DebitBlock = ProfitStarModel.ACHProfitStarPricingModel.DebitBlock,
                        ManualUnderwriting = ProfitStarModel.ACHProfitStarPricingModel.ManualUnderwriting,
                        ACHReturn = ProfitStarModel.ACHProfitStarPricingModel.ACHReturn,
                        Representment = ProfitStarModel.ACHProfitStarPricingModel.Representment,
                        RepresentmentCollectedStateFee = ProfitStarModel.ACHProfitStarPricingModel.RepresentmentCollectedStateFee,
                        UnauthorizedReturns = ProfitStarModel.ACHProfitStarPricingModel.UnauthorizedReturns,
                        ApplicationName = "Retail",
                        CreateDateTime = System.DateTime.Now,
                        ReturnedCheckFeeAmount = ProfitStarModel.ACHProfitStarPricingModel.ReturnedCheckFeeAmount
                    };
                    // Staged only; nothing is written until the caller calls SaveChanges on the
                    // same context.
                    db.tblACHProfitStarPricing.Add(tblACHProfitStar);
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the caller cannot tell whether the pricing change was
                // staged.
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Exit SaveACHProfitStarPricing");
        }
    }

    /// <summary>
    /// Pricing values carried inside ProfitStarModel. The fee fields are copied one to one into
    /// tblACHProfitStarPricing columns of the same names, while the MerchDebit fields and
    /// FaceAmountRePresentment are saved to tblACHProfitStarDetail instead.
    /// </summary>
    public class ACHProfitStarPricingModel
    {
        public string BoardingRefID { get; set; }

        public string UserId { get; set; }

        public string ACHDiscountType { get; set; }

        /// <summary>
        /// Fee values like this one are stored as given, with no range or sign check before saving.
        /// </summary>
        public decimal TransFee { get; set; }

        public decimal DiscountRate { get; set; }

        public decimal Check21Adjust { get; set; }

        public decimal AuthReviewFee { get; set; }

        public decimal FalureToNotify { get; set; }

        public decimal CorrectionOfDuplicate { get; set; }

        public decimal ReturnAgainst { get; set; }

        public decimal DebitBlock { get; set; }

        public decimal ManualUnderwriting { get; set; }
        public decimal ACHReturn { get; set; }

        public decimal Representment { get; set; }

        public decimal RepresentmentCollectedStateFee { get; set; }

        public decimal UnauthorizedReturns { get; set; }

        /// <summary>
        /// Kept as text and saved into the detail row's Re_Presentments column.
        /// </summary>
        public string FaceAmountRePresentment { get; set; }

        public decimal ReturnedCheckFeeAmount { get; set; }
        public decimal MerchDebitSingleTransAmount { get; set; }
        /// <summary>
        /// Unlike the other MerchDebit values this is text. It is parsed with Convert.ToInt16 on
        /// save, so it must be null or a whole number from -32768 to 32767.
        /// </summary>
        public string MerchDebitSingleDayCount { get; set; }
        public decimal MerchDebitSingleDayAmount { get; set; }
        /// <summary>
        /// Decimal here but stored as Int16 after rounding with ties to even, so 7.5 is saved as 8.
        /// </summary>
        public decimal MerchDebitPeriodCount { get; set; }
        public decimal MerchDebitPeriodAmount { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
