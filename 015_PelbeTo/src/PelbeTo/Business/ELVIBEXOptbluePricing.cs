/*
 * Saves and loads one card-pricing row per user in tblELVIBEXOptbluePricing, tagged Restaurant,
 * through EMVRetailEntities. SaveELVIBEXOptbluePricing finds the row by UserId and either
 * overwrites its type and fee values in place or inserts a full new row, then commits with one
 * SaveChanges. GetELVIBEXOptbluePricing finds the row by SellerId and UserId and projects it into
 * ELVIBEXOptbluePricingModel. Both methods log and swallow exceptions, so a failed save returns
 * normally and a failed load returns null, the same as no row.
 */
using EMVRestaurant.Entities_Retail;
using System;
using System.Linq;
using System.Web;

namespace PelbeTo.Business
{
    /// <summary>
    /// Keeps each user's PrireVia card pricing for the Restaurant application, one row per
    /// user.
    /// </summary>
    public class ELVIBEXOptbluePricing
    {
        /// <summary>
        /// An existing row keeps SellerId, MerchantId, UserId and IndustrySENumber from its first
        /// insert and has every type and fee value replaced. A missing row is created with all
        /// values. A null model throws inside the try and is only logged.
        /// </summary>
        public void SaveELVIBEXOptbluePricing(ELVIBEXOptbluePricingModel optbluePricingModel)
        {
            try
            {
                PelbeTo.Utility.ErrorLogging.LogInfo("Enter SaveELVIBEXOptbluePricing");
                using (var db = new EMVRetailEntities())
                {
                    // Matches on UserId alone, not SellerId. Two matching rows make
                    // SingleOrDefault throw, and nothing is saved.
                    var ElvibexOptbluePricingDetails = db.tblELVIBEXOptbluePricing.Where(x => x.UserId == optbluePricingModel.UserId && x.ApplicationName == "Restaurant").SingleOrDefault();

                    if (ElvibexOptbluePricingDetails != null)
                    {
                        // Each value is overwritten, so the caller must send the full set; a 0 or
                        // null left in the model replaces the stored value.
                        ElvibexOptbluePricingDetails.DiscountType = optbluePricingModel.DiscountType;
                        ElvibexOptbluePricingDetails.PricingType = optbluePricingModel.PricingType;
                        ElvibexOptbluePricingDetails.FeeClass = optbluePricingModel.FeeClass;
                        ElvibexOptbluePricingDetails.Volume = optbluePricingModel.Volume;
                        ElvibexOptbluePricingDetails.OtherVolume = optbluePricingModel.OtherVolume;
                        ElvibexOptbluePricingDetails.Tiered1 = optbluePricingModel.Tiered1;
                        ElvibexOptbluePricingDetails.Tiered2 = optbluePricingModel.Tiered2;
                        ElvibexOptbluePricingDetails.Tiered3 = optbluePricingModel.Tiered3;
                        ElvibexOptbluePricingDetails.QualRate = optbluePricingModel.QualRate;
                        ElvibexOptbluePricingDetails.Surcharge = optbluePricingModel.Surcharge;
                        ElvibexOptbluePricingDetails.TransactionFee = optbluePricingModel.TransactionFee;
                        ElvibexOptbluePricingDetails.OtherItemRate = optbluePricingModel.OtherItemRate;
                        ElvibexOptbluePricingDetails.Discount = optbluePricingModel.Discount;
                        ElvibexOptbluePricingDetails.NetworkFee = optbluePricingModel.NetworkFee;
                        ElvibexOptbluePricingDetails.CardNotPresentFee = optbluePricingModel.CardNotPresentFee;
                        ElvibexOptbluePricingDetails.Phase4MerchantAccessFee = optbluePricingModel.Phase4MerchantAccessFee;
                        // Only updates stamp UpdateDateTime; CreateDateTime keeps the value from
                        // the insert.
                        ElvibexOptbluePricingDetails.UpdateDateTime = DateTime.Now;
                        ElvibexOptbluePricingDetails.ELVIBEX_Terminal_ID = optbluePricingModel.ElvibexTerminalID;
                    }
                    else
                    {
                        // The insert path is the only place SellerId, MerchantId and
                        // IndustrySENumber are written.
                        var ElvibexOptbluePricing = new tblELVIBEXOptbluePricing
                        {
                            SellerId = optbluePricingModel.SellerId,
                            MerchantId = optbluePricingModel.MerchantId,
                            UserId = optbluePricingModel.UserId,
                            IndustrySENumber = optbluePricingModel.IndustrySENumber,
                            DiscountType = optbluePricingModel.DiscountType,
                            PricingType = optbluePricingModel.PricingType,
                            FeeClass = optbluePricingModel.FeeClass,
                            Volume = optbluePricingModel.Volume,
                            OtherVolume = optbluePricingModel.OtherVolume,
                            Tiered1 = optbluePricingModel.Tiered1,
                            Tiered2 = optbluePricingModel.Tiered2,
                            Tiered3 = optbluePricingModel.Tiered3,
                            QualRate = optbluePricingModel.QualRate,
                            Surcharge = optbluePricingModel.Surcharge,
                            TransactionFee = optbluePricingModel.TransactionFee,
                            OtherItemRate = optbluePricingModel.OtherItemRate,
                            Discount = optbluePricingModel.Discount,
                            NetworkFee = optbluePricingModel.NetworkFee,
                            CardNotPresentFee = optbluePricingModel.CardNotPresentFee,
                            Phase4MerchantAccessFee = optbluePricingModel.Phase4MerchantAccessFee,
                            ApplicationName = "Restaurant",
                            CreateDateTime = DateTime.Now,
                            ELVIBEX_Terminal_ID = optbluePricingModel.ElvibexTerminalID
                        };

                        // Add only stages the row; the SaveChanges below writes it.
                        db.tblELVIBEXOptbluePricing.Add(ElvibexOptbluePricing);
                    }
                    // Commits either the in-place edits to the tracked row or the new row.
                    db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // The exit line below still runs, so in the log a failed save differs from a
                // finished one only by this error entry.
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            PelbeTo.Utility.ErrorLogging.LogInfo("Exit SaveELVIBEXOptbluePricing");
        }

        /// <summary>
        /// Filters on SellerId as well as UserID. A row stored with a different SellerId is not
        /// found here, even though Save, which matches on UserId only, would update it.
        /// </summary>
        public ELVIBEXOptbluePricingModel GetELVIBEXOptbluePricing(string SellerId, string UserID)
        {
            try
            {
                PelbeTo.Utility.ErrorLogging.LogInfo("Enter GetELVIBEXOptbluePricing");
                using (var db = new EMVRetailEntities())
                {
                    // ElvibexTerminalID is not projected, so the returned model always has it null
                    // even when the row stores a terminal ID.
                    var Data = db.tblELVIBEXOptbluePricing.Where(x => x.SellerId == SellerId && x.UserId == UserID && x.ApplicationName == "Restaurant").Select(optbluePricingModel => new ELVIBEXOptbluePricingModel
                    {
                        SellerId = optbluePricingModel.SellerId,
                        MerchantId = optbluePricingModel.MerchantId,
                        UserId = optbluePricingModel.UserId,
                        IndustrySENumber = optbluePricingModel.IndustrySENumber,
                        DiscountType = optbluePricingModel.DiscountType,
                        PricingType = optbluePricingModel.PricingType,
                        FeeClass = optbluePricingModel.FeeClass,
                        Volume = optbluePricingModel.Volume,
                        OtherVolume = optbluePricingModel.OtherVolume,
                        Tiered1 = optbluePricingModel.Tiered1,
                        Tiered2 = optbluePricingModel.Tiered2,
                        Tiered3 = optbluePricingModel.Tiered3,
                        QualRate = optbluePricingModel.QualRate,
                        Surcharge = optbluePricingModel.Surcharge,
                        TransactionFee = optbluePricingModel.TransactionFee,
                        OtherItemRate = optbluePricingModel.OtherItemRate,
                        Discount = optbluePricingModel.Discount,
                        NetworkFee = optbluePricingModel.NetworkFee,
                        CardNotPresentFee = optbluePricingModel.CardNotPresentFee,
                        Phase4MerchantAccessFee = optbluePricingModel.Phase4MerchantAccessFee

                    }).SingleOrDefault();
                    PelbeTo.Utility.ErrorLogging.LogInfo("Exit GetELVIBEXOptbluePricing");
                    // Null when no row matches.
                    return Data;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including two matching rows, falls through to return null, the
                // same result as no match.
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            return null;
        }


    }

    /// <summary>
    /// Values exchanged with the screens for one user's PrireVia pricing.
    /// </summary>
    public class ELVIBEXOptbluePricingModel
    {
        /// <summary>
        /// Used by Get as a filter but written only when the row is first inserted.
        /// </summary>
        public string SellerId
        {
            get;
            set;
        }
        /// <summary>
        /// Written only on insert; later saves leave the stored value unchanged.
        /// </summary>
        public string MerchantId
        {
            get;
            set;
        }
        public string UserId
        {
            get;
            set;
        }
        /// <summary>
        /// Like MerchantId, set once on insert and returned by Get.
        /// </summary>
        public string IndustrySENumber
        {
            get;
            set;
        }
        /// <summary>
        /// This and the following values up to Phase4MerchantAccessFee are written on every save
        /// and returned by Get.
        /// </summary>
        public string DiscountType
        {
            get;
            set;
        }
        public string PricingType
        {
            get;
            set;
        }
        public string FeeClass
        {
            get;
            set;
        }
        /// <summary>
        /// Decimal values are stored as given, with no range check.
        /// </summary>
        public decimal Volume
        {
            get;
            set;
        }
        public decimal OtherVolume
        {
            get;
            set;
        }
        public decimal Tiered1
        {
            get;
            set;
        }
        public decimal Tiered2
        {
            get;
            set;
        }
        public decimal Tiered3
        {
            get;
            set;
        }
        public decimal QualRate
        {
            get;
            set;
        }
        public decimal Surcharge
        {
            get;
            set;
        }
        public decimal TransactionFee
        {
            get;
            set;
        }
        public decimal OtherItemRate
        {
            get;
            set;
        }
        public decimal Discount
        {
            get;
            set;
        }
        public decimal NetworkFee
        {
            get;
            set;
        }
        public decimal CardNotPresentFee
        {
            get;
            set;
        }
       
        /// <summary>
        /// Replaced on every save of an existing row, like the other fee values.
        /// </summary>
        public decimal Phase4MerchantAccessFee
        {
            get;
            set;
        }

        /// <summary>
        /// Stored in the ELVIBEX_Terminal_ID column. It is written on insert and update but never read
        /// back by GetELVIBEXOptbluePricing.
        /// </summary>
        public string ElvibexTerminalID { get; set; }

    }
}
