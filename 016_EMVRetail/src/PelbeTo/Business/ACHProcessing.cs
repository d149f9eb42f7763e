/*
 * Saves and loads one user's ACH merchant boarding details and pricing in two tables, matched on
 * user ID and the application name "Retail". SaveACHProfitStarDetail opens a data context and
 * inserts or updates the detail row. It then passes the same context to SaveACHProfitStarPricing,
 * which stages the pricing row, and commits both with one SaveChanges call. GetACHProfitStarDetail
 * reads the detail row and, if one exists, attaches the pricing row to it. Each method catches
 * every exception and logs it rather than passing it to the caller.
 */
using EMVRetail.Entities;
using PelbeTo.Utility;
using System;
using System.Linq;

namespace PelbeTo.Business
{
    public class ACHProcessing
    {
        /// <summary>
        /// Save ACH Profit Star Detail
        /// </summary>
        /// <param name="ProfitStarModel">The profit star model.</param>
        public void SaveACHProfitStarDetail(ProfitStarModel ProfitStarModel)
        {
            try
            {
                ErrorLogging.LogInfo("Enter SaveACHProfitStarDetail");
                // When IsACHProcessingUpdate is false, no context is opened and nothing is read or
                // written; only the entry and exit logs appear.
                if (ProfitStarModel.IsACHProcessingUpdate)
                {
                    using (var db = new EMVRetailParadigmDataContext())
                    {
                        // SingleOrDefault returns null when no row matches and throws when a user
                        // has more than one "Retail" row. That exception is caught below, so
                        // nothing is saved for that user.
                        tblACHProfitStarDetail achProfitStarDetail = db.tblACHProfitStarDetail.Where(x => x.UserId == ProfitStarModel.UserID && x.ApplicationName == "Retail").SingleOrDefault();
                        if (achProfitStarDetail != null)
                        {
                            // Velocity limits are applied to every "Retail" row with the same
                            // BoardingRefId and LocationId, not just this user's row. For example,
                            // with LocationId "L1" and the flag on, every row for that boarding
                            // reference at "L1" gets the new limits. The rows are tracked by the
                            // context, so the SaveChanges below writes them without further calls.
                            if (!string.IsNullOrEmpty(ProfitStarModel.LocationId) && ProfitStarModel.IsVelocitySettingEnabled)
                            {
                                foreach (var item in db.tblACHProfitStarDetail.Where(x => x.BoardingRefId == ProfitStarModel.BoardingRefId && x.LocationId == ProfitStarModel.LocationId && x.ApplicationName == "Retail").ToList())
                                {
                                    item.MerchDebitPeriodAmount = ProfitStarModel.ACHProfitStarPricingModel.MerchDebitPeriodAmount;
                                    // Convert.ToInt16 on a decimal rounds half to even, so 2.5
                                    // becomes 2 and 3.5 becomes 4. A value outside the Int16 range
                                    // throws OverflowException, which the outer catch logs, and no
                                    // changes are saved.
                                    item.MerchDebitPeriodCount = Convert.ToInt16(ProfitStarModel.ACHProfitStarPricingModel.MerchDebitPeriodCount);
                                    item.MerchDebitSingleDayAmount = ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleDayAmount;
                                    // MerchDebitSingleDayCount is a string, so it is parsed here.
                                    // Null gives 0, and text that is not a number throws
                                    // FormatException, which cancels the whole save.
                                    item.MerchDebitSingleDayCount = Convert.ToInt16(ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleDayCount);
                                    item.MerchDebitSingleTransAmount = ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleTransAmount;
                                }
                            }
                            // Bank details and LocationId change only on this user's row, and only
                            // when a LocationId is supplied. If both flags are off, the existing
                            // row is left as it was and only pricing is saved.
                            if (!string.IsNullOrEmpty(ProfitStarModel.LocationId) && ProfitStarModel.IsLocationUpdateEnabled)
                            {
                                achProfitStarDetail.BankName = ProfitStarModel.BankName;
                                achProfitStarDetail.RoutingNumber = ProfitStarModel.RoutingNumber;
                                achProfitStarDetail.AccountNumber = ProfitStarModel.AccountNumber;
                                achProfitStarDetail.AccountType = ProfitStarModel.AccountType;
                                achProfitStarDetail.LocationId = ProfitStarModel.LocationId;
                            }
                        }
                        else
                        {
                            // The insert path copies the full boarding profile, the velocity
                            // limits and the re-presentment setting, and stamps the current local
                            // time as CreateDateTime. The same Int16 conversions as the update
                            // path apply, with the same exceptions.
                            tblACHProfitStarDetail achModel = new tblACHProfitStarDetail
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
                                TransactionId = ProfitStarModel.Transaction_ID,
                                ApplicationId = ProfitStarModel.Application_ID,
                                FederalTaxId = ProfitStarModel.FederalTaxID,
                                ApplicationName = "Retail",
                                Re_Presentments = ProfitStarModel.ACHProfitStarPricingModel.FaceAmountRePresentment,
                                MerchDebitPeriodAmount = ProfitStarModel.ACHProfitStarPricingModel.MerchDebitPeriodAmount,
                                MerchDebitPeriodCount = Convert.ToInt16(ProfitStarModel.ACHProfitStarPricingModel.MerchDebitPeriodCount),
                                MerchDebitSingleDayAmount = ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleDayAmount,
                                MerchDebitSingleDayCount = Convert.ToInt16(ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleDayCount),
                                MerchDebitSingleTransAmount = ProfitStarModel.ACHProfitStarPricingModel.MerchDebitSingleTransAmount,
                                CreateDateTime = System.DateTime.Now,
                                LegalName = ProfitStarModel.CustomerName
                            };
                            // Add only stages the row in the context; it is written by the
                            // SaveChanges call below, together with the pricing row.
                            db.tblACHProfitStarDetail.Add(achModel);
                        }
                        // Pricing is staged on the same context before SaveChanges, so one call
                        // commits the detail and pricing changes together. The helper catches its
                        // own errors, so the detail changes are still committed if the pricing
                        // step fails.
                        SaveACHProfitStarPricing(db, ProfitStarModel);
                        // Every change staged above is written here. If this call throws, the
                        // catch below logs the error and no change from this call is kept.
                        db.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // All exceptions are logged and then swallowed, including conversion errors,
                // duplicate-row errors and database errors.
                ErrorLogging.LogError(ex);
            }
            // Runs on both the success path and the error path, because it sits outside the try
            // block.
            ErrorLogging.LogInfo("Exit SaveACHProfitStarDetail");
        }

        /// <summary>
        /// Save ACH Profit Star Pricing
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="ProfitStarModel">The profit star model.</param>
        private void SaveACHProfitStarPricing(EMVRetailParadigmDataContext db, ProfitStarModel ProfitStarModel)
        {
            try
            {
                ErrorLogging.LogInfo("Enter SaveACHProfitStarPricing");

                // The row is matched on UserID and "Retail" only. As at the detail lookup, a
                // duplicate row makes SingleOrDefault throw.
                tblACHProfitStarPricing tblACHPricing = (from x in db.tblACHProfitStarPricing where x.UserId == ProfitStarModel.UserID && x.ApplicationName == "Retail" select x).SingleOrDefault();

                // On update, BoardingRefID, UserId and CreateDateTime keep their stored values.
                // Only the fee fields and UpdateDateTime change.
                if (tblACHPricing != null)
                {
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
                    tblACHPricing.UpdateDateTime = System.DateTime.Now;
                    tblACHPricing.ReturnedCheckFeeAmount = ProfitStarModel.ACHProfitStarPricingModel.ReturnedCheckFeeAmount;
                }
                else
                {
                    // A new pricing row gets the boarding reference, the user and the current
                    // local time as CreateDateTime. UpdateDateTime is left unset until a later
                    // update.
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
                    // This is only staged here; the SaveChanges call in SaveACHProfitStarDetail
                    // writes it.
                    db.tblACHProfitStarPricing.Add(tblACHProfitStar);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller continues and commits
                // whatever it has already staged.
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Exit SaveACHProfitStarPricing");
        }

        /// <summary>
        /// Get ACH Profit Star Detail
        /// </summary>
        /// <param name="UserID">User Id.</param>
        public ProfitStarModel GetACHProfitStarDetail(string UserID)
        {
            try
            {
                ErrorLogging.LogInfo("Enter GetACHProfitStarDetail");
                using (var db = new EMVRetailParadigmDataContext())
                {
                    // The projection runs inside the query, so only the listed columns are read.
                    // Re-presentment and debit limits are placed on top-level ProfitStarModel
                    // properties here, while SaveACHProfitStarDetail reads them from
                    // ACHProfitStarPricingModel.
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
                    // Pricing is looked up only when a detail row exists. With no pricing row,
                    // ACHProfitStarPricingModel is set to null.
                    if (ProfitStarModel != null)
                    {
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
                        ProfitStarModel.ACHProfitStarPricingModel = achPricingModel;
                    }
                    // Logged only on the success path; when an exception occurs, only the error is
                    // logged.
                    ErrorLogging.LogInfo("Exit GetACHProfitStarDetail");
                    return ProfitStarModel;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Any failure, including a duplicate row for the user, produces null, the same
                // result as when no row is found.
                return null;
            }
        }
    }
}
