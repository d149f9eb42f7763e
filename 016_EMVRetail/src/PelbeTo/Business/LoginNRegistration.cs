/*
 * Reads merchant records and deactivates merchants, with the action code on the search object
 * choosing the path. Each read path joins TelnoTorInfo rows to active User rows and projects them
 * into MerchantInfromation objects. It may then override tax rates with gateway MobileTax rows,
 * and it returns the list as the string produced by XmlSerialize. The single-merchant path also
 * merges ACH terminal IDs, permission limits, merchant type, ProfitStar details and, when flagged,
 * Veltelio details into the first row. One data context serves the whole call, and on any
 * exception the error is logged and an empty string is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PelbeTo.Utility;
using System.Data.SqlClient;
using EMVRetail.Entities;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Net.Mail;
using System.Data.Entity.Core.Objects;

namespace PelbeTo.Business
{
    public partial class LoginNRegistration
    {



        /// <summary>
        /// Dispatches on objSearchParam.Action, cast to the MerchantModificationAction values. The
        /// three load cases return serialized merchant lists, and the status case deactivates a
        /// user. An action that matches no case reaches the default branch, leaving strResponse
        /// empty, so the caller receives "" in that case.
        /// </summary>
        public string UpdateMerchantInformation(SearchMerchant objSearchParam)
        {
            #region Variable
            string strResponse = string.Empty;
            // Starts as an empty list rather than null. Because of this, the UpdateMerchantStatus
            // case, which never fills it, still serializes an empty collection.
            List<MerchantInfromation> objMerchantInfromations = new List<MerchantInfromation>();
            #endregion Variable

            // Every query below is materialized with ToList or FirstOrDefault inside this block,
            // so nothing is enumerated after the context is disposed at the end of the using.
            using (EMVRetailParadigmDataContext dataContext = new EMVRetailParadigmDataContext())
            {
                try
                {
                    switch (objSearchParam.Action)
                    {
                        // Search path: keeps only active users whose UserName contains the given
                        // text as a substring. An empty result serializes as an empty list, and no
                        // tax override is applied here.
                        case (int)MerchantModificationAction.LoadForAllMerchants:
                            objMerchantInfromations = (from obnoTia in dataContext.TelnoTorInfo
                                                       join user in dataContext.User on obnoTia.UserID equals user.UserId
                                                       where user.UserName.Contains(objSearchParam.UserName) && user.IsActive == true
                                                       select new MerchantInfromation
                                        {
                                            // This projection maps User and TelnoTorInfo columns
                                            // onto one flat object. It matches the Load case field
                                            // for field. The LaodMerchant case adds more fields,
                                            // so a new column must be added to each projection
                                            // that should carry it.
                                            UserID = user.UserId,
                                            CMerchantId = user.CreditMerchantID,
                                            CTerminalId = user.CreditTerminalID,
                                            DMerchantId = user.DebitMerchantID,
                                            DTerminalId = user.DebitTerminalID,
                                            EmailID = user.EmailId,
                                            UserName = user.UserName,
                                            FirstName = user.FirstName,
                                            MerachantTaxId = obnoTia.MerchantTaxID,
                                            MerachantNumber = obnoTia.MerchantNumber,
                                            MerachantName = obnoTia.MerchantName,
                                            Merachantstate = obnoTia.MerchantState,
                                            MerachantCity = obnoTia.MerchantCity,
                                            SystemTrace = user.SystemTrace.ToString(),
                                            LastName = user.LastName,
                                            MiddleName = user.MiddleName,
                                            InstitutionNumber = obnoTia.InstitutionNumber,
                                            LaneNumber = user.LaneNumber,
                                            MerchantZipCode = obnoTia.MerchantZip,
                                            EcomUrl = user.EcomUrl,
                                            ControlNumber = obnoTia.ControlNumber,
                                            Address = user.Address,
                                            CustomerNumber = user.CustomerNumber,
                                            CurrencyCode = user.CurrencyCode,
                                            CountryCode = user.CountryCode,
                                            IsTaxesEnable = user.IsTaxesEnables,
                                            SaleTax = user.SaleTax,
                                            MunicipalTax = user.MunicipalTaxs,
                                            ReducedStateTax = user.ReducedStateTax,
                                            IsReducedStateTax = user.IsReducedStateTax,
                                            IsTaxAutoCalculate = user.IsTaxAutoCalculate,
                                            IsServiceTax = user.IsServiceTax,
                                            ServiceTax = user.ServiceTax,
                                            IspartialAuth = user.IsPartialAuth,
                                            IsAllowLotoGeneration = user.IsAllowLotoGeneration
                                        }).ToList();
                            // The whole list goes out as XML; nothing else is returned to the
                            // caller.
                            strResponse = XmlSerialize(objMerchantInfromations);
                            break;
                        // Load path: returns every active user that has a TelnoTorInfo row, with
                        // no name filter. The gateway tax override below touches only the first
                        // element of that list.
                        case (int)MerchantModificationAction.Load:
                            objMerchantInfromations = (from obnoTia in dataContext.TelnoTorInfo
                                                       join user in dataContext.User on obnoTia.UserID equals user.UserId
                                                       where user.IsActive == true
                                                       select new MerchantInfromation
                                        {
                                            UserID = user.UserId,
                                            CMerchantId = user.CreditMerchantID,
                                            CTerminalId = user.CreditTerminalID,
                                            DMerchantId = user.DebitMerchantID,
                                            DTerminalId = user.DebitTerminalID,
                                            EmailID = user.EmailId,
                                            UserName = user.UserName,
                                            FirstName = user.FirstName,
                                            MerachantTaxId = obnoTia.MerchantTaxID,
                                            MerachantNumber = obnoTia.MerchantNumber,
                                            MerachantName = obnoTia.MerchantName,
                                            Merachantstate = obnoTia.MerchantState,
                                            MerachantCity = obnoTia.MerchantCity,
                                            SystemTrace = user.SystemTrace.ToString(),
                                            LastName = user.LastName,
                                            MiddleName = user.MiddleName,
                                            InstitutionNumber = obnoTia.InstitutionNumber,
                                            LaneNumber = user.LaneNumber,
                                            MerchantZipCode = obnoTia.MerchantZip,
                                            EcomUrl = user.EcomUrl,
                                            ControlNumber = obnoTia.ControlNumber,
                                            Address = user.Address,
                                            CustomerNumber = user.CustomerNumber,
                                            CurrencyCode = user.CurrencyCode,
                                            CountryCode = user.CountryCode,
                                            IsTaxesEnable = user.IsTaxesEnables,
                                            SaleTax = user.SaleTax,
                                            MunicipalTax = user.MunicipalTaxs,
                                            ReducedStateTax = user.ReducedStateTax,
                                            IsReducedStateTax = user.IsReducedStateTax,
                                            IsTaxAutoCalculate = user.IsTaxAutoCalculate,
                                            IsServiceTax = user.IsServiceTax,
                                            ServiceTax = user.ServiceTax,
                                            IspartialAuth = user.IsPartialAuth,
                                            IsAllowLotoGeneration = user.IsAllowLotoGeneration
                                        }).ToList();

                            // Gateway tax rows are selected by CreatedBy equal to
                            // objSearchParam.UserID. Because ToList runs first, the TaxName
                            // filters below run in memory and use ordinal, case-sensitive string
                            // equality.
                            var lstMobileTax = dataContext.MobileTax.Where(x => x.IsGatewayTax == true && x.CreatedBy == objSearchParam.UserID).ToList();
                            if (lstMobileTax.Count > 0)
                            {
                                // FirstOrDefault over the selected Percentage values yields 0 when
                                // no row has the exact name, so a missing tax row sets the rate to
                                // 0 rather than keeping the User column value. For example, rows
                                // "State Tax" 6.5 and "Municipal Tax" 1.0 give SaleTax 6.5,
                                // MunicipalTax 1.0 and ReducedStateTax 0.
                                objMerchantInfromations[0].SaleTax = Convert.ToDouble(lstMobileTax.Where(x => x.TaxName == "State Tax").Select(x => x.Percentage.Value).FirstOrDefault());
                                objMerchantInfromations[0].MunicipalTax = Convert.ToDouble(lstMobileTax.Where(x => x.TaxName == "Municipal Tax").Select(x => x.Percentage.Value).FirstOrDefault());
                                objMerchantInfromations[0].ReducedStateTax = lstMobileTax.Where(x => x.TaxName == "Reduced State Tax").Select(x => x.Percentage.Value).FirstOrDefault();
                            }

                            strResponse = XmlSerialize(objMerchantInfromations);
                            break;
                        // Single-merchant detail path. Four lookups run first, each
                        // FirstOrDefault, so each is null when no row exists. They are merged into
                        // the result further down only when non-null.
                        case (int)MerchantModificationAction.LaodMerchant:
                            // Only the first ACH terminal row for the user is used; any further
                            // rows are ignored.
                            var userTerminalDetails = dataContext.ACHTerminal.Where(r => r.UserID == objSearchParam.UserID).FirstOrDefault();
                            var objUserDetails = dataContext.User.Where(x => x.UserId == objSearchParam.UserID).FirstOrDefault();
                            // The permission row is found through the user's credit merchant ID
                            // and credit terminal ID, not through the user ID. A user whose credit
                            // IDs match no setting gets no limits merged.
                            var userPermission = dataContext.UserPermissionSetting.Where(x => x.MerchantId == objUserDetails.CreditMerchantID && x.TerminalId == objUserDetails.CreditTerminalID).FirstOrDefault();

                            // Only an active MCCInfo row for this user supplies the merchant type.
                            var merchantType = dataContext.MCCInfo.Where(E => E.IsActive == true && E.UserId == objSearchParam.UserID).FirstOrDefault();
                            // The inner join with TelnoTorInfo means a user with no TelnoTorInfo
                            // row, or an inactive user, yields an empty list. Every later step
                            // that touches a row is guarded by the Count check for that reason.
                            objMerchantInfromations = (from obnoTia in dataContext.TelnoTorInfo
                                                       join user in dataContext.User on obnoTia.UserID equals user.UserId
                                                       where user.UserId == objSearchParam.UserID && user.IsActive == true
                                                       select new MerchantInfromation
                                        {
                                            UserID = user.UserId,
                                            CMerchantId = user.CreditMerchantID,
                                            CTerminalId = user.CreditTerminalID,
                                            DMerchantId = user.DebitMerchantID,
                                            DTerminalId = user.DebitTerminalID,
                                            EmailID = user.EmailId,
                                            UserName = user.UserName,
                                            FirstName = user.FirstName,
                                            MerachantTaxId = obnoTia.MerchantTaxID,
                                            MerachantNumber = obnoTia.MerchantNumber,
                                            MerachantName = obnoTia.MerchantName,
                                            Merachantstate = obnoTia.MerchantState,
                                            MerachantCity = obnoTia.MerchantCity,
                                            SystemTrace = user.SystemTrace.ToString(),
                                            LastName = user.LastName,
                                            MiddleName = user.MiddleName,
                                            InstitutionNumber = obnoTia.InstitutionNumber,
                                            LaneNumber = user.LaneNumber,
                                            MerchantZipCode = obnoTia.MerchantZip,
                                            EcomUrl = user.EcomUrl,
                                            ControlNumber = obnoTia.ControlNumber,
                                            Address = user.Address,
                                            CustomerNumber = user.CustomerNumber,
                                            MerchantCategoryCode = user.MerchantCategoryCode,
                                            CurrencyCode = user.CurrencyCode,
                                            CountryCode = user.CountryCode,
                                            IsTaxesEnable = user.IsTaxesEnables,
                                            SaleTax = user.SaleTax,
                                            MunicipalTax = user.MunicipalTaxs,
                                            ReducedStateTax = user.ReducedStateTax,
                                            IsReducedStateTax = user.IsReducedStateTax,
                                            IsTaxAutoCalculate = user.IsTaxAutoCalculate,
                                            IsServiceTax = user.IsServiceTax,
                                            ServiceTax = user.ServiceTax,
                                            IspartialAuth = user.IsPartialAuth,
                                            IsAllowLotoGeneration = user.IsAllowLotoGeneration ?? false,
                                            PrimaryOfficerDOB = user.DateOfBirth,
                                            Phonenumber = user.PhoneNumber,
                                            ELVIBEXMerchantCategoryCode = obnoTia.ELVIBEXMerchantCategoryCode,
                                            ELVIBEXMerchantCategoryIndustry = obnoTia.ELVIBEXMerchantCategoryIndustry,
                                            ELVIBEX_Seller_ID = obnoTia.ELVIBEX_Seller_ID,
                                            ELVIBEX_OptBlue_Region = obnoTia.ELVIBEX_OptBlue_Region,
                                            Is_ELVIBEX_OptBlue = obnoTia.Is_ELVIBEX_OptBlue,
                                            Is_ELVIBEX_Processor = obnoTia.Is_ELVIBEX_Processor,
                                            Merchant_Industry_SE_Number = obnoTia.Merchant_Industry_SE_Number,
                                            Merchant_SE_Number = obnoTia.Merchant_SE_Number,
                                            ELVIBEXDirectTransactionAmount = obnoTia.ELVIBEXDirectTransactionAmount,
                                            FormatCode = obnoTia.FormatCode,
                                            PFAC_MID = obnoTia.PFAC_MID,
                                            IsBarred = user.IsBarred
                                        }).ToList();
                            // Every enrichment step here writes to element 0 only. If the user has
                            // several TelnoTorInfo rows, the later rows keep the plain projected
                            // values.
                            if (objMerchantInfromations != null && objMerchantInfromations.Count > 0)
                            {
                                // This is the same gateway tax override as in the Load case, with
                                // the same 0 result for a missing tax name. Here it is keyed on
                                // the same UserID that filtered the join.
                                var lstMobileTax_1 = dataContext.MobileTax.Where(x => x.IsGatewayTax == true && x.CreatedBy == objSearchParam.UserID).ToList();
                                if (lstMobileTax_1.Count > 0)
                                {
                                    objMerchantInfromations[0].SaleTax = Convert.ToDouble(lstMobileTax_1.Where(x => x.TaxName == "State Tax").Select(x => x.Percentage.Value).FirstOrDefault());
                                    objMerchantInfromations[0].MunicipalTax = Convert.ToDouble(lstMobileTax_1.Where(x => x.TaxName == "Municipal Tax").Select(x => x.Percentage.Value).FirstOrDefault());
                                    objMerchantInfromations[0].ReducedStateTax = lstMobileTax_1.Where(x => x.TaxName == "Reduced State Tax").Select(x => x.Percentage.Value).FirstOrDefault();
                                }
                                // The ProfitStar details are fetched by the user ID as a string
                                // and stored on the first row as returned.
                                ACHProcessing objACHProcessing = new ACHProcessing();
                                objMerchantInfromations[0].ProfitStarModel = objACHProcessing.GetACHProfitStarDetail(objUserDetails.UserId.ToString());

                                // Veltelio details are fetched only for merchants flagged as
                                // ELVIBEX OptBlue. Is_ELVIBEX_OptBlue must be exactly true, so false and
                                // null both skip the lookup.
                                if (objMerchantInfromations[0].Is_ELVIBEX_OptBlue == true)
                                {
                                    // The seller ID, user ID and industry SE number passed here
                                    // all come from the projected row, so they reflect the
                                    // TelnoTorInfo and User columns just read.
                                    VelteLioMerchantProcessing objVelteLio = new VelteLioMerchantProcessing();
                                    objMerchantInfromations[0].VelteLioMerchantRegistration = objVelteLio.GetVelteLioMerchantDetail(objMerchantInfromations[0].ELVIBEX_Seller_ID, objMerchantInfromations[0].UserID.ToString(), objMerchantInfromations[0].Merchant_Industry_SE_Number);
                                }
                            }

                            // This second block merges the three lookups made before the join. The
                            // Count check is repeated because the block runs whether or not the
                            // enrichment above did.
                            if (objMerchantInfromations != null && objMerchantInfromations.Count > 0)
                            {
                                if (userTerminalDetails != null)
                                {
                                    // Convert.ToString turns a null column into an empty string.
                                    // So a null WebTID becomes string.Empty, while a stored value
                                    // such as 1234 becomes "1234". The same rule applies to each
                                    // terminal ID and Ident field below.
                                    objMerchantInfromations[0].WebTID = userTerminalDetails != null ? (!string.IsNullOrEmpty(Convert.ToString(userTerminalDetails.WebTID)) ? userTerminalDetails.WebTID.ToString() : string.Empty) : string.Empty;
                                    objMerchantInfromations[0].WebTIDIdent = userTerminalDetails != null ? (!string.IsNullOrEmpty(Convert.ToString(userTerminalDetails.WebTIDIdent)) ? userTerminalDetails.WebTIDIdent.ToString() : string.Empty) : string.Empty;
                                    objMerchantInfromations[0].PPDTID = userTerminalDetails != null ? (!string.IsNullOrEmpty(Convert.ToString(userTerminalDetails.PPDTID)) ? userTerminalDetails.PPDTID.ToString() : string.Empty) : string.Empty;
                                    objMerchantInfromations[0].PPDTIDIdent = userTerminalDetails != null ? (!string.IsNullOrEmpty(Convert.ToString(userTerminalDetails.PPDTIDIdent)) ? userTerminalDetails.PPDTIDIdent.ToString() : string.Empty) : string.Empty;
                                    objMerchantInfromations[0].CCDTID = userTerminalDetails != null ? (!string.IsNullOrEmpty(Convert.ToString(userTerminalDetails.CCDTID)) ? userTerminalDetails.CCDTID.ToString() : string.Empty) : string.Empty;
                                    objMerchantInfromations[0].CCDTIDIdent = userTerminalDetails != null ? (!string.IsNullOrEmpty(Convert.ToString(userTerminalDetails.CCDTIDIdent)) ? userTerminalDetails.CCDTIDIdent.ToString() : string.Empty) : string.Empty;
                                    objMerchantInfromations[0].TELTID = userTerminalDetails != null ? (!string.IsNullOrEmpty(Convert.ToString(userTerminalDetails.TELTID)) ? userTerminalDetails.TELTID.ToString() : string.Empty) : string.Empty;
                                    objMerchantInfromations[0].TELTIDIdent = userTerminalDetails != null ? (!string.IsNullOrEmpty(Convert.ToString(userTerminalDetails.TELTIDIdent)) ? userTerminalDetails.TELTIDIdent.ToString() : string.Empty) : string.Empty;
                                    // IsACH is false when the terminal row has no value; otherwise
                                    // the value goes through Convert.ToBoolean.
                                    objMerchantInfromations[0].IsACH = userTerminalDetails != null ? (!string.IsNullOrEmpty(Convert.ToString(userTerminalDetails.IsACH)) ? Convert.ToBoolean(userTerminalDetails.IsACH) : false) : false;
                                }
                                // The permission limits and flags are copied unchanged; when no
                                // permission row matched, these properties keep their defaults
                                // from the projection.
                                if (userPermission != null)
                                {
                                    objMerchantInfromations[0].IsBelviriaGo = userPermission.IsBelviriaGo;
                                    objMerchantInfromations[0].CardType = userPermission.CardType;
                                    objMerchantInfromations[0].MaxAmount = userPermission.MaxAmount;
                                    objMerchantInfromations[0].ACHMaxAmount = userPermission.ACHMaxAmount;
                                    objMerchantInfromations[0].Discount = userPermission.Discount;
                                    objMerchantInfromations[0].VMDMaxAmount = userPermission.VMDMaxAmount;
                                    objMerchantInfromations[0].ELVIBEXOptblueMaxAmount = userPermission.ELVIBEXOptblueMaxAmount;
                                    objMerchantInfromations[0].PinDebitMaxAmount = userPermission.PinDebitMaxAmount;
                                    objMerchantInfromations[0].ACHCreditMaxAmount = userPermission.ACHCreditMaxAmount;
                                    objMerchantInfromations[0].PushToCardMaxAmount = userPermission.PushToCardMaxAmount;
                                }
                                // The merchant type is set only from an active MCCInfo row;
                                // otherwise MerchantTypeId is left as projected.
                                if (merchantType != null)
                                {
                                    objMerchantInfromations[0].MerchantTypeId = merchantType.MerchantTypeId;
                                }
                            }

                            // The serialized list holds zero or more rows, with every merge
                            // applied only to the first.
                            strResponse = XmlSerialize(objMerchantInfromations);
                            break;
                        // Deactivation path: the user row is kept, but IsActive is set to false
                        // and ModifiedOn is stamped with local server time. Every load case
                        // filters on IsActive == true, so the user drops out of all three read
                        // paths afterward.
                        case (int)MerchantModificationAction.UpdateMerchantStatus:
                            var objUserInfo = new EMVRetail.Entities.User();
                            // SingleOrDefault expects at most one user per UserId and throws if
                            // the query finds more, which the catch below logs.
                            objUserInfo = dataContext.User.Where(x => x.UserId == objSearchParam.UserID).SingleOrDefault();
                            objUserInfo.ModifiedOn = DateTime.Now;
                            objUserInfo.IsActive = false;
                            // SaveChanges writes the tracked change to IsActive and ModifiedOn in
                            // one call. Without it the deactivation would be discarded when the
                            // context is disposed.
                            dataContext.SaveChanges();
                            // The response is the serialized empty list, not the updated user, so
                            // the caller gets no confirmation data in the payload.
                            strResponse = XmlSerialize(objMerchantInfromations);
                            break;
                        // Unrecognized action codes do nothing and fall through to return the
                        // empty string.
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed. Each case serializes as its last
                    // step, so a failure anywhere leaves strResponse empty, and the caller cannot
                    // tell it apart from an unknown action.
                    ErrorLogging.LogError(ex);
                }

                // Returning inside the using still disposes the data context after the return
                // value is computed.
                return strResponse;


            }
        }
    }
}
