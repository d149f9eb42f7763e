/*
 * Saves and loads a sponsored seller's registration, which is stored as two linked rows plus
 * separately handled OptBlue pricing. On save, the detail one row is looked up by SellerID and
 * Industry_SE_Number. If it exists, that row and its linked detail two row are updated in place;
 * if not, a detail one row is inserted first and its Id becomes the GSMDMasterID of a new detail
 * two row. On read, the same key finds detail one, its Id finds detail two, and both are merged
 * into one registration object together with the pricing model. Both methods log entry and any
 * exception, and never rethrow.
 */
using EMVRetail.Entities;
using EMVRestaurant.Entities_Retail;
using System;
using System.Linq;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Stores and reads the registration of a sponsored seller as a detail one row and a linked
    /// detail two row, with the seller's ElviBex OptBlue pricing kept alongside.
    /// </summary>
    public class VelteLioMerchantProcessing
    {
        /// <summary>
        /// Upserts the registration and then saves the pricing model through ELVIBEXOptbluePricing.
        /// The caller gets no result or exception: any failure is only written to the error log. In
        /// the insert path, detail one is already committed by the first SaveChanges before
        /// anything later can fail, so a failure afterwards leaves a detail one row with no detail
        /// two row.
        /// </summary>
        public void SaveGlobalSponserMerchantDetail(VelteLioMerchantRegistration velteLioMerchantRegistration)
        {
            // Fixed record numbers written into new rows only. Detail one rows get 2 and detail
            // two rows get 3, next to their record types "DTL" and "DT2". Rows that already exist
            // keep whatever RecordNumber they were stored with.
            int DetailOneRecordNumber = 2;
            int DetailTwoRecordNumber = 3;
            try
            {
                ParadigmGateway.Utility.ErrorLogging.LogInfo("Enter SaveGlobalSponserMerchantDetail");
                // Every read, insert and update below goes through this one context, so the
                // SaveChanges calls at the end of each path persist all tracked changes together.
                // The context is disposed when the block exits, including when an exception is
                // thrown.
                using (EMVRetailParadigmDataContext paradigmdatacontext = new EMVRetailParadigmDataContext())
                {
                    // The natural key is the pair SellerID and Industry_SE_Number, so one seller
                    // can hold a separate registration per industry SE number. FirstOrDefault
                    // takes the first row if duplicates exist and returns null when there is no
                    // match, which selects the insert path.
                    VelteLioedMerchantDetailOne velteLioedMerchantDetailOne = paradigmdatacontext.VelteLioedMerchantDetailOne.Where(x => x.SellerID == velteLioMerchantRegistration.SellerID && x.Industry_SE_Number == velteLioMerchantRegistration.Industry_SE_Number).FirstOrDefault();
                    // Update path. Each field is overwritten with the incoming value, including
                    // nulls, so a caller that sends a partly filled registration clears the stored
                    // fields it left empty. MerchantId and ApplicationName are not touched here;
                    // they are only set on insert.
                    if (velteLioedMerchantDetailOne != null)
                    {
                        velteLioedMerchantDetailOne.SellerLegalName = velteLioMerchantRegistration.SellerLegalName;
                        velteLioedMerchantDetailOne.SellerDBAName = velteLioMerchantRegistration.SellerDBAName;
                        velteLioedMerchantDetailOne.SellerBusinessRegistrationNumber = velteLioMerchantRegistration.SellerBusinessRegistrationNumber;
                        velteLioedMerchantDetailOne.SellerMCC = velteLioMerchantRegistration.SellerMCC;
                        velteLioedMerchantDetailOne.SellerStreetAddress1 = velteLioMerchantRegistration.SellerStreetAddress1;
                        velteLioedMerchantDetailOne.SellerCityName = velteLioMerchantRegistration.SellerCityName;
                        velteLioedMerchantDetailOne.SellerRegionCode = velteLioMerchantRegistration.SellerRegionCode;
                        velteLioedMerchantDetailOne.SellerPostalCode = velteLioMerchantRegistration.SellerPostalCode;
                        velteLioedMerchantDetailOne.SellerCountryCode = velteLioMerchantRegistration.SellerCountryCode;
                        velteLioedMerchantDetailOne.SellerBusinessPhoneNumber = velteLioMerchantRegistration.SellerBusinessPhoneNumber;
                        velteLioedMerchantDetailOne.SellerCurrencyCode = velteLioMerchantRegistration.SellerCurrencyCode;
                        velteLioedMerchantDetailOne.AuthorizedSignerFirstName = velteLioMerchantRegistration.AuthorizedSignerFirstName;
                        velteLioedMerchantDetailOne.AuthorizedSignerLastName = velteLioMerchantRegistration.AuthorizedSignerLastName;
                        velteLioedMerchantDetailOne.Language = velteLioMerchantRegistration.Language;
                        velteLioedMerchantDetailOne.SignificantOwner1FirstName = velteLioMerchantRegistration.SignificantOwner1FirstName;
                        velteLioedMerchantDetailOne.SignificantOwner1LastName = velteLioMerchantRegistration.SignificantOwner1LastName;
                        velteLioedMerchantDetailOne.SignificantOwner1IdentificationNumber = velteLioMerchantRegistration.SignificantOwner1IdentificationNumber;
                        velteLioedMerchantDetailOne.SignificantOwner1DateofBirth = velteLioMerchantRegistration.SignificantOwner1DateofBirth;
                        velteLioedMerchantDetailOne.SignificantOwner1StreetAddress1 = velteLioMerchantRegistration.SignificantOwner1StreetAddress1;
                        velteLioedMerchantDetailOne.SignificantOwner1CityName = velteLioMerchantRegistration.SignificantOwner1CityName;
                        velteLioedMerchantDetailOne.SignificantOwner1RegionCode = velteLioMerchantRegistration.SignificantOwner1RegionCode;
                        velteLioedMerchantDetailOne.SignificantOwner1PostalCode = velteLioMerchantRegistration.SignificantOwner1PostalCode;
                        velteLioedMerchantDetailOne.SignificantOwner1CountryCode = velteLioMerchantRegistration.SignificantOwner1CountryCode;
                        velteLioedMerchantDetailOne.MarketingIndicator = velteLioMerchantRegistration.MarketingIndicator;
                        velteLioedMerchantDetailOne.OwnershipTypeIndicator = velteLioMerchantRegistration.OwnershipTypeIndicator;
                        velteLioedMerchantDetailOne.SellerTransactingIndicator = velteLioMerchantRegistration.SellerTransactingIndicator;
                        velteLioedMerchantDetailOne.AuthorizedSignerTitle = velteLioMerchantRegistration.AuthorizedSignerTitle;
                        // The incoming amount is text but detail one stores a decimal. Null or ""
                        // becomes 0. Text such as "125.50" becomes 125.50m. Text that does not
                        // parse under the current culture throws FormatException, which skips
                        // every SaveChanges below and is only logged.
                        velteLioedMerchantDetailOne.SellersChargebackAmount = !string.IsNullOrEmpty(velteLioMerchantRegistration.SellersChargebackAmount) ? Convert.ToDecimal(velteLioMerchantRegistration.SellersChargebackAmount) : Convert.ToDecimal(0.00);
                        velteLioedMerchantDetailOne.SellerEmailAddress = velteLioMerchantRegistration.SellerEmailAddress;
                        velteLioedMerchantDetailOne.SellerURL = velteLioMerchantRegistration.SellerURL;
                        velteLioedMerchantDetailOne.JCBIndicator = velteLioMerchantRegistration.JCBIndicator;
                        velteLioedMerchantDetailOne.SalesChannelIndicator = velteLioMerchantRegistration.SalesChannelIndicator;
                        velteLioedMerchantDetailOne.SalesChannelName = velteLioMerchantRegistration.SalesChannelName;
                        velteLioedMerchantDetailOne.Industry_SE_Number = velteLioMerchantRegistration.Industry_SE_Number;
                        // Local server time, not UTC.
                        velteLioedMerchantDetailOne.ModifyOn = System.DateTime.Now;

                        // Detail two is found through the parent's primary key (GSMDMasterID
                        // equals detail one's Id), with SellerID also matched. When no detail two
                        // row exists, this path does not create one; only the detail one and
                        // pricing changes are saved.
                        VelteLioedMerchantDetailTwo velteLioedMerchantDetailTwo = paradigmdatacontext.VelteLioedMerchantDetailTwo.Where(x => x.SellerID == velteLioMerchantRegistration.SellerID && x.GSMDMasterID == velteLioedMerchantDetailOne.Id).FirstOrDefault();
                        if (velteLioedMerchantDetailTwo != null)
                        {
                            // The signer's date of birth arrives as a string and is stored as a
                            // decimal. Null becomes 0, a digit string such as "19800115" becomes
                            // 19800115m, and "" or non-numeric text throws FormatException. The
                            // read method turns it back into text with Convert.ToString.
                            velteLioedMerchantDetailTwo.AuthorizedSignerDateofBirth = Convert.ToDecimal(velteLioMerchantRegistration.AuthorizedSignerDateofBirth);
                            velteLioedMerchantDetailTwo.AuthorizedSignerCountryCode = velteLioMerchantRegistration.AuthorizedSignerCountryCode;
                            velteLioedMerchantDetailTwo.SalesChannelIndicator = velteLioMerchantRegistration.SalesChannelIndicator;
                            velteLioedMerchantDetailTwo.SalesChannelName = velteLioMerchantRegistration.SalesChannelName;
                            velteLioedMerchantDetailTwo.SalesRepresentativeID = velteLioMerchantRegistration.SalesRepresentativeID;
                            velteLioedMerchantDetailTwo.ISORegistrationNumber = velteLioMerchantRegistration.ISORegistrationNumber;
                            velteLioedMerchantDetailTwo.SellersStatus = velteLioMerchantRegistration.SellersStatus;
                            velteLioedMerchantDetailTwo.SellersStartDate = velteLioMerchantRegistration.SellersStartDate;
                            velteLioedMerchantDetailTwo.SellersChargeVolume = velteLioMerchantRegistration.SellersChargeVolume;
                            velteLioedMerchantDetailTwo.SellersTransactionCount = velteLioMerchantRegistration.SellersTransactionCount;
                            velteLioedMerchantDetailTwo.SellersChargebackCount = velteLioMerchantRegistration.SellersChargebackCount;
                            // Detail two takes the chargeback amount exactly as sent, with no
                            // conversion. Detail one holds the same value as a decimal, with empty
                            // input stored as 0.
                            velteLioedMerchantDetailTwo.SellersChargebackAmount = velteLioMerchantRegistration.SellersChargebackAmount;
                            // Local time again, set separately from detail one's ModifyOn.
                            velteLioedMerchantDetailTwo.ModifyOn = System.DateTime.Now;
                        }
                    }
                    else
                    {
                        // Insert path. The new row is tagged as record type "DTL", record number
                        // 2, application "Retail". Unlike the update path, SalesChannelIndicator
                        // and SalesChannelName are not set on detail one here; they go only to
                        // detail two below.
                        VelteLioedMerchantDetailOne velteLioedMerchantDetailOneNew = new VelteLioedMerchantDetailOne()
                        {
                            RecordType = "DTL",
                            RecordNumber = DetailOneRecordNumber,
                            SellerID = velteLioMerchantRegistration.SellerID,
                            SellerLegalName = velteLioMerchantRegistration.SellerLegalName,
                            SellerDBAName = velteLioMerchantRegistration.SellerDBAName,
                            SellerBusinessRegistrationNumber = velteLioMerchantRegistration.SellerBusinessRegistrationNumber,
                            SellerMCC = velteLioMerchantRegistration.SellerMCC,
                            SellerStreetAddress1 = velteLioMerchantRegistration.SellerStreetAddress1,
                            SellerCityName = velteLioMerchantRegistration.SellerCityName,
                            SellerRegionCode = velteLioMerchantRegistration.SellerRegionCode,
                            SellerPostalCode = velteLioMerchantRegistration.SellerPostalCode,
                            SellerCountryCode = velteLioMerchantRegistration.SellerCountryCode,
                            SellerBusinessPhoneNumber = velteLioMerchantRegistration.SellerBusinessPhoneNumber,
                            SellerCurrencyCode = velteLioMerchantRegistration.SellerCurrencyCode,
                            AuthorizedSignerFirstName = velteLioMerchantRegistration.AuthorizedSignerFirstName,
                            AuthorizedSignerLastName = velteLioMerchantRegistration.AuthorizedSignerLastName,
                            Language = velteLioMerchantRegistration.Language,
                            SignificantOwner1FirstName = velteLioMerchantRegistration.SignificantOwner1FirstName,
                            SignificantOwner1LastName = velteLioMerchantRegistration.SignificantOwner1LastName,
                            SignificantOwner1IdentificationNumber = velteLioMerchantRegistration.SignificantOwner1IdentificationNumber,
                            SignificantOwner1DateofBirth = velteLioMerchantRegistration.SignificantOwner1DateofBirth,
                            SignificantOwner1StreetAddress1 = velteLioMerchantRegistration.SignificantOwner1StreetAddress1,
                            SignificantOwner1CityName = velteLioMerchantRegistration.SignificantOwner1CityName,
                            SignificantOwner1RegionCode = velteLioMerchantRegistration.SignificantOwner1RegionCode,
                            SignificantOwner1PostalCode = velteLioMerchantRegistration.SignificantOwner1PostalCode,
                            SignificantOwner1CountryCode = velteLioMerchantRegistration.SignificantOwner1CountryCode,
                            MarketingIndicator = velteLioMerchantRegistration.MarketingIndicator,
                            OwnershipTypeIndicator = velteLioMerchantRegistration.OwnershipTypeIndicator,
                            SellerTransactingIndicator = velteLioMerchantRegistration.SellerTransactingIndicator,
                            AuthorizedSignerTitle = velteLioMerchantRegistration.AuthorizedSignerTitle,
                            SellersChargebackAmount = !string.IsNullOrEmpty(velteLioMerchantRegistration.SellersChargebackAmount) ? Convert.ToDecimal(velteLioMerchantRegistration.SellersChargebackAmount) : Convert.ToDecimal(0.00),
                            SellerEmailAddress = velteLioMerchantRegistration.SellerEmailAddress,
                            SellerURL = velteLioMerchantRegistration.SellerURL,
                            JCBIndicator = velteLioMerchantRegistration.JCBIndicator,
                            MerchantId = velteLioMerchantRegistration.MerchantID,
                            Industry_SE_Number = velteLioMerchantRegistration.Industry_SE_Number,
                            ApplicationName = "Retail",
                            ModifyOn = System.DateTime.Now
                        };
                        // Detail one is saved on its own here so that, once the insert completes,
                        // its store-assigned Id can be read for the detail two row's GSMDMasterID.
                        // Building detail two before this save would link it to the default key
                        // value.
                        paradigmdatacontext.VelteLioedMerchantDetailOne.Add(velteLioedMerchantDetailOneNew);
                        paradigmdatacontext.SaveChanges();

                        // The child row is tagged "DT2", record number 3, and tied to the parent
                        // through GSMDMasterID. It carries the same SellerID, MerchantId and
                        // ApplicationName as its parent, so both of the read method's queries can
                        // find it.
                        VelteLioedMerchantDetailTwo velteLioedMerchantDetailTwoNew = new VelteLioedMerchantDetailTwo()
                        {
                            RecordType = "DT2",
                            RecordNumber = DetailTwoRecordNumber,
                            SellerID = velteLioMerchantRegistration.SellerID,
                            AuthorizedSignerDateofBirth = Convert.ToDecimal(velteLioMerchantRegistration.AuthorizedSignerDateofBirth),
                            AuthorizedSignerCountryCode = velteLioMerchantRegistration.AuthorizedSignerCountryCode,
                            SalesChannelIndicator = velteLioMerchantRegistration.SalesChannelIndicator,
                            SalesChannelName = velteLioMerchantRegistration.SalesChannelName,
                            SalesRepresentativeID = velteLioMerchantRegistration.SalesRepresentativeID,
                            ISORegistrationNumber = velteLioMerchantRegistration.ISORegistrationNumber,
                            SellersStatus = velteLioMerchantRegistration.SellersStatus,
                            SellersStartDate = velteLioMerchantRegistration.SellersStartDate,
                            SellersChargeVolume = velteLioMerchantRegistration.SellersChargeVolume,
                            SellersTransactionCount = velteLioMerchantRegistration.SellersTransactionCount,
                            SellersChargebackCount = velteLioMerchantRegistration.SellersChargebackCount,
                            SellersChargebackAmount = velteLioMerchantRegistration.SellersChargebackAmount,
                            MerchantId = velteLioMerchantRegistration.MerchantID,
                            ApplicationName = "Retail",
                            GSMDMasterID = velteLioedMerchantDetailOneNew.Id,
                            ModifyOn = System.DateTime.Now
                        };
                        // Detail two is only queued here. It reaches the database with the
                        // SaveChanges after the pricing call, so an exception from that call
                        // leaves it unsaved.
                        paradigmdatacontext.VelteLioedMerchantDetailTwo.Add(velteLioedMerchantDetailTwoNew);
                    }
                    //Seller ELVIBEX Optblue Pricing
                    PelbeTo.Business.ELVIBEXOptbluePricing amx = new PelbeTo.Business.ELVIBEXOptbluePricing();
                    // The pricing model is saved by a separate class, not through this method's
                    // context. A failure thrown from there skips the final SaveChanges below.
                    amx.SaveELVIBEXOptbluePricing(velteLioMerchantRegistration.ELVIBEXOptbluePricingModel);

                    // Persists the tracked field changes from the update path, or the queued
                    // detail two row from the insert path.
                    paradigmdatacontext.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing, querying or saving ends up here, is logged, and is
                // swallowed. Callers cannot tell success from failure.
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }

            // Logged on both the success path and the failure path.
            ParadigmGateway.Utility.ErrorLogging.LogInfo("Exit SaveGlobalSponserMerchantDetail");
        }

        /// <summary>
        /// Builds one registration from the detail one row, the linked detail two row and the
        /// pricing model. It returns null when no detail one row matches SellerID and
        /// MerchantIndustrySENumber, or when any step throws. UserID is used only for the pricing
        /// lookup.
        /// </summary>
        public VelteLioMerchantRegistration GetVelteLioMerchantDetail(string SellerID, string UserID, string MerchantIndustrySENumber)
        {
            try
            {
                ParadigmGateway.Utility.ErrorLogging.LogInfo("Enter GetVelteLioMerchantDetail");
                using (EMVRetailParadigmDataContext paradigmdatacontext = new EMVRetailParadigmDataContext())
                {
                    // Projects detail one directly into the registration type. The stored decimal
                    // chargeback amount is turned back into text, and null stays null.
                    // SingleOrDefault throws if two rows share this key, and the catch below then
                    // turns that into a null result, even though the save method would have
                    // updated the first of them.
                    var velteLioedMerchantDetailOne = paradigmdatacontext.VelteLioedMerchantDetailOne.Where(x => x.SellerID == SellerID && x.Industry_SE_Number == MerchantIndustrySENumber)
                                             .Select(m => new VelteLioMerchantRegistration
                                             {
                                                 RecordType = m.RecordType,
                                                 SellerID = m.SellerID,
                                                 SellerLegalName = m.SellerLegalName,
                                                 SellerDBAName = m.SellerDBAName,
                                                 SellerBusinessRegistrationNumber = m.SellerBusinessRegistrationNumber,
                                                 SellerMCC = m.SellerMCC,
                                                 SellerStreetAddress1 = m.SellerStreetAddress1,
                                                 SellerCityName = m.SellerCityName,
                                                 SellerRegionCode = m.SellerRegionCode,
                                                 SellerPostalCode = m.SellerPostalCode,
                                                 SellerCountryCode = m.SellerCountryCode,
                                                 SellerBusinessPhoneNumber = m.SellerBusinessPhoneNumber,
                                                 SellerCurrencyCode = m.SellerCurrencyCode,
                                                 AuthorizedSignerFirstName = m.AuthorizedSignerFirstName,
                                                 AuthorizedSignerLastName = m.AuthorizedSignerLastName,
                                                 Language = m.Language,
                                                 SignificantOwner1FirstName = m.SignificantOwner1FirstName,
                                                 SignificantOwner1LastName = m.SignificantOwner1LastName,
                                                 SignificantOwner1IdentificationNumber = m.SignificantOwner1IdentificationNumber,
                                                 SignificantOwner1DateofBirth = m.SignificantOwner1DateofBirth,
                                                 SignificantOwner1StreetAddress1 = m.SignificantOwner1StreetAddress1,
                                                 SignificantOwner1CityName = m.SignificantOwner1CityName,
                                                 SignificantOwner1RegionCode = m.SignificantOwner1RegionCode,
                                                 SignificantOwner1PostalCode = m.SignificantOwner1PostalCode,
                                                 SignificantOwner1CountryCode = m.SignificantOwner1CountryCode,
                                                 MarketingIndicator = m.MarketingIndicator,
                                                 OwnershipTypeIndicator = m.OwnershipTypeIndicator,
                                                 SellerTransactingIndicator = m.SellerTransactingIndicator,
                                                 AuthorizedSignerTitle = m.AuthorizedSignerTitle,
                                                 SellersChargebackAmount = m.SellersChargebackAmount == null ? null : m.SellersChargebackAmount.ToString(),
                                                 SellerEmailAddress = m.SellerEmailAddress,
                                                 SellerURL = m.SellerURL,
                                                 JCBIndicator = m.JCBIndicator,
                                                 MerchantID = m.MerchantId
                                             }).SingleOrDefault();

                    // Without a detail one row, the method does not look for detail two or pricing
                    // and falls through to the final null.
                    if (velteLioedMerchantDetailOne != null)
                    {
                        // The projection above does not carry detail one's Id, so it is read again
                        // with the same filter to find the child row's GSMDMasterID.
                        var GSMDID = paradigmdatacontext.VelteLioedMerchantDetailOne.Where(x => x.SellerID == SellerID && x.Industry_SE_Number == MerchantIndustrySENumber).Select(x => x.Id).FirstOrDefault();
                        // Same link key as the save method uses. More than one matching child row
                        // makes SingleOrDefault throw, which yields null. A missing child leaves
                        // the detail two fields of the result at their defaults.
                        var velteLioedMerchantDetailTwo = paradigmdatacontext.VelteLioedMerchantDetailTwo.Where(x => x.SellerID == SellerID && x.GSMDMasterID == GSMDID).SingleOrDefault();
                        if (velteLioedMerchantDetailTwo != null)
                        {
                            // Reverses the save-side conversion: a stored 19800115 comes back as
                            // "19800115".
                            velteLioedMerchantDetailOne.AuthorizedSignerDateofBirth = Convert.ToString(velteLioedMerchantDetailTwo.AuthorizedSignerDateofBirth);
                            velteLioedMerchantDetailOne.AuthorizedSignerCountryCode = velteLioedMerchantDetailTwo.AuthorizedSignerCountryCode;
                            velteLioedMerchantDetailOne.SalesChannelIndicator = velteLioedMerchantDetailTwo.SalesChannelIndicator;
                            velteLioedMerchantDetailOne.SalesChannelName = velteLioedMerchantDetailTwo.SalesChannelName;
                            velteLioedMerchantDetailOne.SalesRepresentativeID = velteLioedMerchantDetailTwo.SalesRepresentativeID;
                            velteLioedMerchantDetailOne.ISORegistrationNumber = velteLioedMerchantDetailTwo.ISORegistrationNumber;
                            velteLioedMerchantDetailOne.SellersStatus = velteLioedMerchantDetailTwo.SellersStatus;
                            velteLioedMerchantDetailOne.SellersStartDate = velteLioedMerchantDetailTwo.SellersStartDate;
                            velteLioedMerchantDetailOne.SellersChargeVolume = velteLioedMerchantDetailTwo.SellersChargeVolume;
                            velteLioedMerchantDetailOne.SellersTransactionCount = velteLioedMerchantDetailTwo.SellersTransactionCount;
                            velteLioedMerchantDetailOne.SellersChargebackCount = velteLioedMerchantDetailTwo.SellersChargebackCount;
                            // Overwrites the chargeback amount taken from detail one with detail
                            // two's copy, so whenever a child row exists the returned value is
                            // detail two's text.
                            velteLioedMerchantDetailOne.SellersChargebackAmount = velteLioedMerchantDetailTwo.SellersChargebackAmount;
                        }

                        //Seller ELVIBEX Optblue Pricing
                        PelbeTo.Business.ELVIBEXOptbluePricing amx = new PelbeTo.Business.ELVIBEXOptbluePricing();
                        // Pricing is looked up by SellerID and UserID, not by industry SE number.
                        // Registrations of the same seller under different SE numbers can
                        // therefore receive the same pricing model.
                        velteLioedMerchantDetailOne.ELVIBEXOptbluePricingModel = amx.GetELVIBEXOptbluePricing(SellerID, UserID);

                        // The exit message is written only on this successful path.
                        ParadigmGateway.Utility.ErrorLogging.LogInfo("Exit GetVelteLioMerchantDetail");
                        return velteLioedMerchantDetailOne;
                    }
                }
            }
            catch (Exception ex)
            {
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
                // Any failure, including duplicate rows in either query, is logged and reported to
                // the caller only as null.
                return null;
            }
            // Reached when no detail one row matched; no exit message is logged on this path.
            return null;
        }
    }
}
