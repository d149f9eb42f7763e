/*
 * Saves and reads back one seller's registration, keyed by the pair SellerID and
 * Industry_SE_Number. The save path updates the matching rows when a first-table row exists.
 * Otherwise it inserts both rows, committing the first one early so its Id can link the second.
 * Pricing is then passed to ELVIBEXOptbluePricing before the final commit. The read path maps the
 * first-table row into a VelteLioMerchantRegistration, lays the linked second-table row's values
 * over it and attaches pricing fetched by SellerID and UserID. Each method opens its own
 * EMVRetailEntities context per call and logs any exception instead of passing it on.
 */
#region Namespaces 

using System;
using PelbeTo.Business;
using System.Linq;
using EMVRestaurant.Entities_Retail;
using PelbeTo.Utility;
using VelteLioMerchantRegistration = ParadigmGateway.Business.VelteLioMerchantRegistration;

#endregion

namespace PelbeTo.Business
{
    /// <summary>
    /// Keeps a seller's registration in two linked rows, a "DTL" row in
    /// VelteLioedMerchantDetailOne and a "DT2" row in VelteLioedMerchantDetailTwo whose
    /// GSMDMasterID holds the first row's Id. The seller's card pricing is saved and read alongside
    /// them. A seller is found by SellerID together with Industry_SE_Number.
    /// </summary>
    public class VelteLioMerchantProcessing
    {
        /// <summary>
        /// Save GlobalSponser merchant Detail
        /// </summary>
        /// <param name="velteLioMerchantRegistration"></param>
        public void SaveGlobalSponserMerchantDetail(VelteLioMerchantRegistration velteLioMerchantRegistration)
        {
            // These numbers are written into RecordNumber only when new rows are inserted. The
            // update branch leaves the stored RecordNumber, RecordType, MerchantId and
            // ApplicationName as they are.
            int velteLioMerchantOneRecordType = 2;
            int velteLioMerchantTwoRecordType = 3;
            // Any exception thrown below, including a FormatException from a Convert.ToDecimal
            // call on malformed text, is logged in the catch and not rethrown, so the caller gets
            // no signal that the save failed.
            try
            {
                ErrorLogging.LogInfo("Enter SaveGlobalSponserMerchantDetail");
                // The context is disposed at the end of this block. Tracked edits reach the
                // database only through the SaveChanges calls inside it, so an exception before
                // those calls discards the pending edits.
                using (var context = new EMVRetailEntities())
                {
                    // The same seller with a different Industry_SE_Number gets a separate pair of
                    // rows. FirstOrDefault takes the first match if several rows share the pair.
                    var existingOne = context.VelteLioedMerchantDetailOne.Where(x => x.SellerID == velteLioMerchantRegistration.SellerID && x.Industry_SE_Number == velteLioMerchantRegistration.Industry_SE_Number).FirstOrDefault();
                    // On the update path, fields are overwritten on the tracked entity and are
                    // only persisted by the SaveChanges that follows the pricing call.
                    if (existingOne != null)
                    {
                        existingOne.SellerLegalName = velteLioMerchantRegistration.SellerLegalName;
                        existingOne.SellerDBAName = velteLioMerchantRegistration.SellerDBAName;
                        existingOne.SellerBusinessRegistrationNumber = velteLioMerchantRegistration.SellerBusinessRegistrationNumber;
                        existingOne.SellerMCC = velteLioMerchantRegistration.SellerMCC;
                        existingOne.SellerStreetAddress1 = velteLioMerchantRegistration.SellerStreetAddress1;
                        existingOne.SellerCityName = velteLioMerchantRegistration.SellerCityName;
                        existingOne.SellerRegionCode = velteLioMerchantRegistration.SellerRegionCode;
                        existingOne.SellerPostalCode = velteLioMerchantRegistration.SellerPostalCode;
                        existingOne.SellerCountryCode = velteLioMerchantRegistration.SellerCountryCode;
                        existingOne.SellerBusinessPhoneNumber = velteLioMerchantRegistration.SellerBusinessPhoneNumber;
                        existingOne.SellerCurrencyCode = velteLioMerchantRegistration.SellerCurrencyCode;

                        existingOne.AuthorizedSignerFirstName = velteLioMerchantRegistration.AuthorizedSignerFirstName;
                        existingOne.AuthorizedSignerLastName = velteLioMerchantRegistration.AuthorizedSignerLastName;
                        existingOne.Language = velteLioMerchantRegistration.Language;

                        existingOne.SignificantOwner1FirstName = velteLioMerchantRegistration.SignificantOwner1FirstName;
                        existingOne.SignificantOwner1LastName = velteLioMerchantRegistration.SignificantOwner1LastName;
                        existingOne.SignificantOwner1IdentificationNumber = velteLioMerchantRegistration.SignificantOwner1IdentificationNumber;
                        existingOne.SignificantOwner1DateofBirth = velteLioMerchantRegistration.SignificantOwner1DateofBirth;
                        existingOne.SignificantOwner1StreetAddress1 = velteLioMerchantRegistration.SignificantOwner1StreetAddress1;
                        existingOne.SignificantOwner1CityName = velteLioMerchantRegistration.SignificantOwner1CityName;
                        existingOne.SignificantOwner1RegionCode = velteLioMerchantRegistration.SignificantOwner1RegionCode;
                        existingOne.SignificantOwner1PostalCode = velteLioMerchantRegistration.SignificantOwner1PostalCode;
                        existingOne.SignificantOwner1CountryCode = velteLioMerchantRegistration.SignificantOwner1CountryCode;

                        existingOne.MarketingIndicator = velteLioMerchantRegistration.MarketingIndicator;
                        existingOne.OwnershipTypeIndicator = velteLioMerchantRegistration.OwnershipTypeIndicator;
                        existingOne.SellerTransactingIndicator = velteLioMerchantRegistration.SellerTransactingIndicator;
                        existingOne.AuthorizedSignerTitle = velteLioMerchantRegistration.AuthorizedSignerTitle;
                        // Null or empty text becomes 0; otherwise Convert.ToDecimal parses the
                        // string under the current culture. For example, "12.50" becomes 12.50
                        // where the culture uses a period as the decimal separator, while "abc"
                        // throws and aborts the whole save.
                        existingOne.SellersChargebackAmount = !string.IsNullOrEmpty(velteLioMerchantRegistration.SellersChargebackAmount) ? Convert.ToDecimal(velteLioMerchantRegistration.SellersChargebackAmount) : Convert.ToDecimal(0);
                        existingOne.SellerEmailAddress = velteLioMerchantRegistration.SellerEmailAddress;
                        existingOne.SellerURL = velteLioMerchantRegistration.SellerURL;
                        existingOne.JCBIndicator = velteLioMerchantRegistration.JCBIndicator;
                        existingOne.SalesChannelIndicator = velteLioMerchantRegistration.SalesChannelIndicator;
                        existingOne.SalesChannelName = velteLioMerchantRegistration.SalesChannelName;
                        // This reassigns the value the lookup already matched on, so the key stays
                        // unchanged.
                        existingOne.Industry_SE_Number = velteLioMerchantRegistration.Industry_SE_Number;
                        // ModifyOn takes local server time from DateTime.Now, not UTC.
                        existingOne.ModifyOn = DateTime.Now;
                        #region VelteLioedMerchantDetailTwo Table save
                        // The second row is found through GSMDMasterID equal to the first row's
                        // Id, together with SellerID.
                        var existingTwo = context.VelteLioedMerchantDetailTwo.Where(x => x.SellerID == velteLioMerchantRegistration.SellerID && x.GSMDMasterID == existingOne.Id).FirstOrDefault();
                        // When no linked second row exists, this branch creates none, so a seller
                        // with only a first row still has only that row after an update.
                        if (existingTwo != null)
                        {
                            // Unlike the chargeback amount above, there is no empty check here.
                            // Null text converts to 0, but an empty or non-numeric string throws
                            // FormatException, and the update is dropped before SaveChanges runs.
                            existingTwo.AuthorizedSignerDateofBirth = Convert.ToDecimal(velteLioMerchantRegistration.AuthorizedSignerDateofBirth);
                            existingTwo.AuthorizedSignerCountryCode = velteLioMerchantRegistration.AuthorizedSignerCountryCode;
                            existingTwo.SalesChannelIndicator = velteLioMerchantRegistration.SalesChannelIndicator;
                            existingTwo.SalesChannelName = velteLioMerchantRegistration.SalesChannelName;
                            existingTwo.SalesRepresentativeID = velteLioMerchantRegistration.SalesRepresentativeID;
                            existingTwo.ISORegistrationNumber = velteLioMerchantRegistration.ISORegistrationNumber;
                            existingTwo.SellersStatus = velteLioMerchantRegistration.SellersStatus;
                            existingTwo.SellersStartDate = velteLioMerchantRegistration.SellersStartDate;
                            existingTwo.SellersChargeVolume = velteLioMerchantRegistration.SellersChargeVolume;
                            existingTwo.SellersTransactionCount = velteLioMerchantRegistration.SellersTransactionCount;
                            existingTwo.SellersChargebackCount = velteLioMerchantRegistration.SellersChargebackCount;
                            // Here the chargeback amount is copied as text, whereas the first row
                            // stores it parsed to decimal. The read method returns this second-row
                            // value whenever that row exists.
                            existingTwo.SellersChargebackAmount = velteLioMerchantRegistration.SellersChargebackAmount;
                            existingTwo.ModifyOn = DateTime.Now;
                        }
                        #endregion
                    }
                    else
                    {
                        #region VelteLioedMerchantDetailOne Table save
                        // On the insert path, the first row is built with RecordType "DTL",
                        // RecordNumber 2, ApplicationName "Restaurant" and MerchantId. None of
                        // these are touched by the update branch.
                        VelteLioedMerchantDetailOne saveVelteLioedMerchantDetailOne = new VelteLioedMerchantDetailOne()
                        {
                            RecordType = "DTL",
                            RecordNumber = velteLioMerchantOneRecordType,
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
                            SellersChargebackAmount = !string.IsNullOrEmpty(velteLioMerchantRegistration.SellersChargebackAmount) ? Convert.ToDecimal(velteLioMerchantRegistration.SellersChargebackAmount) : Convert.ToDecimal(0),
                            SellerEmailAddress = velteLioMerchantRegistration.SellerEmailAddress,
                            SellerURL = velteLioMerchantRegistration.SellerURL,
                            JCBIndicator = velteLioMerchantRegistration.JCBIndicator,
                            MerchantId=velteLioMerchantRegistration.MerchantID,
                            Industry_SE_Number=velteLioMerchantRegistration.Industry_SE_Number,
                            ApplicationName= "Restaurant",
                            ModifyOn = DateTime.Now
                        };

                        context.VelteLioedMerchantDetailOne.Add(saveVelteLioedMerchantDetailOne);
                        // This early SaveChanges writes the first row so that its Id is populated
                        // before it is copied into GSMDMasterID below. If anything later throws,
                        // this row stays committed without its second row.
                        context.SaveChanges();
                        #endregion

                        #region VelteLioedMerchantDetailTwo Table save
                        // The second row gets RecordType "DT2", RecordNumber 3 and GSMDMasterID
                        // set to the Id just stored. Its date of birth goes through the same
                        // unchecked Convert.ToDecimal as in the update branch.
                        VelteLioedMerchantDetailTwo saveVelteLioedMerchantDetailTwo = new VelteLioedMerchantDetailTwo()
                        {
                            RecordType = "DT2",
                            RecordNumber = velteLioMerchantTwoRecordType,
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
                            ApplicationName="Restaurant",
                            GSMDMasterID = saveVelteLioedMerchantDetailOne.Id,
                            ModifyOn = DateTime.Now
                        };

                        // The row is only tracked here; it is written by the SaveChanges after the
                        // pricing call.
                        context.VelteLioedMerchantDetailTwo.Add(saveVelteLioedMerchantDetailTwo);
                        #endregion
                    }
                    // Pricing is saved on both paths through a separate ELVIBEXOptbluePricing
                    // object before this context commits. If that call throws, the pending updates
                    // or the second-row insert are discarded, while a first row committed earlier
                    // remains.
                    ELVIBEXOptbluePricing optbluePricing = new ELVIBEXOptbluePricing();
                    optbluePricing.SaveELVIBEXOptbluePricing(velteLioMerchantRegistration.ELVIBEXOptbluePricingModel);
                    // This commits the field updates of the update path, or the second row of the
                    // insert path.
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // The error is only logged; execution continues to the exit log line and the
                // method returns normally.
                ErrorLogging.LogError(ex);
            }
            // This line runs after both success and failure, because the catch does not rethrow.
            ErrorLogging.LogInfo("Exit SaveGlobalSponserMerchantDetail");
        }
        /// <summary>
        /// GetVelteLioMerchantDetail
        /// </summary>
        /// <param name="SellerID"></param>
        /// <param name="UserID"></param>
        /// <param name="MerchantIndustrySENumber"></param>
        /// <returns></returns>

        public VelteLioMerchantRegistration GetVelteLioMerchantDetail(string SellerID, string UserID, string MerchantIndustrySENumber)
        {
            // Any exception is logged and turns into a null result, the same as for an unknown
            // seller. That includes the InvalidOperationException that SingleOrDefault below
            // throws when more than one linked second row exists.
            try
            {
                ErrorLogging.LogInfo("Enter GetVelteLioMerchantDetail");
                using (var context = new EMVRetailEntities())
                {
                    // Only the listed columns are mapped, so Industry_SE_Number and all second-row
                    // fields stay unset at this point. SellersChargebackAmount comes back as text,
                    // or null when the column is null. FirstOrDefault yields null when no row
                    // matches the pair.
                    var response = context.VelteLioedMerchantDetailOne.Where(x => x.SellerID == SellerID && x.Industry_SE_Number == MerchantIndustrySENumber).Select(m => new VelteLioMerchantRegistration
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
                        SellersChargebackAmount = (m.SellersChargebackAmount == null ? null : m.SellersChargebackAmount.ToString()),
                        SellerEmailAddress = m.SellerEmailAddress,
                        SellerURL = m.SellerURL,
                        JCBIndicator = m.JCBIndicator,
                        MerchantID=m.MerchantId

                    }).FirstOrDefault();

                    // A null response means no first row exists for this SellerID and
                    // Industry_SE_Number. The method then returns null without reading the second
                    // row or pricing.
                    if (response != null)
                    {
                        // The same filter is run again to get the first row's Id, because the
                        // mapped result above does not carry it. It would yield 0 only if the row
                        // vanished between the two queries.
                        int GSMDID = context.VelteLioedMerchantDetailOne.Where(x => x.SellerID == SellerID && x.Industry_SE_Number == MerchantIndustrySENumber).Select(x => x.Id).FirstOrDefault();
                        // SingleOrDefault allows at most one second row for this SellerID and
                        // master Id. Two matches throw, and the whole call returns null through
                        // the catch.
                        var existingTwo = context.VelteLioedMerchantDetailTwo.Where(x => x.SellerID == SellerID && x.GSMDMasterID==GSMDID).SingleOrDefault();
                        if (existingTwo != null)
                        {
                            // The decimal stored on save is turned back into text with ToString
                            // under the current culture.
                            response.AuthorizedSignerDateofBirth = existingTwo.AuthorizedSignerDateofBirth.ToString();
                            response.AuthorizedSignerCountryCode = existingTwo.AuthorizedSignerCountryCode;
                            response.SalesChannelIndicator = existingTwo.SalesChannelIndicator;
                            response.SalesChannelName = existingTwo.SalesChannelName;
                            response.SalesRepresentativeID = existingTwo.SalesRepresentativeID;
                            response.ISORegistrationNumber = existingTwo.ISORegistrationNumber;
                            response.SellersStatus = existingTwo.SellersStatus;
                            response.SellersStartDate = existingTwo.SellersStartDate;
                            response.SellersChargeVolume = existingTwo.SellersChargeVolume;
                            response.SellersTransactionCount = existingTwo.SellersTransactionCount;
                            response.SellersChargebackCount = existingTwo.SellersChargebackCount;
                            // This overwrites the chargeback amount taken from the first row, so
                            // when a second row exists the caller sees that row's text value
                            // instead.
                            response.SellersChargebackAmount = existingTwo.SellersChargebackAmount;
                        }

                        // Pricing is looked up by SellerID and UserID only, not by
                        // Industry_SE_Number, and it is attached only when a first row was found.
                        ELVIBEXOptbluePricing optbluePricing = new ELVIBEXOptbluePricing();
                        response.ELVIBEXOptbluePricingModel = optbluePricing.GetELVIBEXOptbluePricing(SellerID, UserID);
                    }
                    // This is logged only on the success path; an exception skips it and goes
                    // straight to the catch.
                    ErrorLogging.LogInfo("Exit GetVelteLioMerchantDetail");
                    return response;
                }
            }
            catch (Exception ex)
            {
                // The error is logged without rethrowing, so a caller cannot tell a failure from a
                // missing seller, since both give null.
                ErrorLogging.LogError(ex);
            }
            // This is reached only after an exception, because the success path returns inside the
            // using block.
            return null;
        }
    }
}
