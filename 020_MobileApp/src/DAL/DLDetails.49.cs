/*
 * Serves tax-rate records for mobile merchant accounts through four operations: listing, adding or
 * updating, fetching one by id, and deactivating. Each method opens its own MobileApp_Entities
 * context. It resolves the caller from the login name and ParentUserId with
 * usp_MultipleMobileMerchantIdByEmailId, then works only on MobileTax rows whose CreatedBy is the
 * owning account, which is the parent account when the caller is a sub-user. Every outcome is
 * reported in a TaxDataResponse whose Message and Status are looked up through
 * GenericHandler.GetResourceValue in the caller's language. Exceptions are caught, logged and
 * turned into a failed response rather than rethrown.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SqlClient;
using System.Data.Entity.Core.Objects;
using System.Net.Http;
using log4net;
using System.Net.Http.Headers;
using System.Web.Script.Serialization;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlTypes;
using System.Data.Entity;
using TwilioMessageServices;
using System.Web;
using System.Net.Mail;
using ElvaDor.Utility;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        #region Tax


        /// <summary>
        /// Tax list
        /// </summary>
        public TaxDataResponse GetTaxList(string taxName, string loggedInUserName, DateTime StartDateTime, int ParentUserId)
        {
            TaxDataResponse objResp = new TaxDataResponse();
            // Stays empty until the user is found, so the invalid-user and early-exception
            // messages are looked up with an empty language value.
            string resourceLanguage = string.Empty;
            ErrorLogging.LogInfo("Entered Tax List Method Request: Role Name=" + taxName + ", LoggedInUserName=" + loggedInUserName + ", Start Datetime =" + StartDateTime.ToString());
            try
            {

                using (var cxn = new MobileApp_Entities())
                {
                    var obj_UserId = cxn.usp_MultipleMobileMerchantIdByEmailId(loggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(obj_UserId, null))
                    {
                        // The language is looked up for the caller's own id and sub-user flag,
                        // even though the data below belongs to the owning account.
                        resourceLanguage = GetUserLanguage(Convert.ToInt32(obj_UserId.UserId), Convert.ToBoolean(obj_UserId.IsSubUser));
                        int userId;
                        // A sub-user has no taxes of its own. Its requests act on the parent's
                        // rows, so all CreatedBy filters use the parent id.
                        if (obj_UserId.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(obj_UserId.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(obj_UserId.UserId);
                        }
                        // This part of the list ignores taxName and StartDateTime, so gateway
                        // taxes are returned on every call, including incremental ones.
                        var list = cxn.MobileTax.Where(x => x.CreatedBy == userId && x.IsDeleted == false && x.IsGatewayTax == true && x.IsActive ==true).ToList();
                        IEnumerable<Tax> taxAssignList = list.Select(obj => new Tax()
                        {
                            TaxId = obj.TaxId,
                            TaxName = obj.TaxName,
                            Percentage = obj.Percentage,
                            IsDefault = obj.IsDefault,
                            IsActive = obj.IsActive,
                            IsDeleted = obj.IsDeleted,
                            CreatedBy = obj.CreatedBy,
                            CreatedDate = Convert.ToString(obj.CreatedDate),
                            ModifiedBy = obj.ModifiedBy,
                            ModifiedDate = Convert.ToString(obj.ModifiedDate),
                            IsGatewayTax = obj.IsGatewayTax,

                        });
                        // ResponseData is set to a fresh list here so the non-gateway results
                        // below can be appended to it with AddRange.
                        objResp.ResponseData = (taxAssignList.ToList());

                        List<MobileTax> lst_RoleList = new List<MobileTax>();
                        // The parsed string is DateTime.MinValue, the default value, so a caller
                        // that sends no start time gets every matching non-gateway tax. Any other
                        // value switches to the modified-since query.
                        if (StartDateTime == Convert.ToDateTime("1/1/0001 12:00:00 AM"))
                        {
                            // Unlike the gateway query, this one has no IsActive or IsDeleted
                            // filter, so inactive and deleted non-gateway taxes are listed too.
                            // Contains becomes a substring match in SQL, so an empty taxName
                            // matches every name.
                            lst_RoleList = cxn.MobileTax.Where(x => x.CreatedBy == userId && x.TaxName.Contains(taxName) && x.IsGatewayTax == false).ToList();
                            if (lst_RoleList != null && lst_RoleList.Count > 0)
                            {
                                IEnumerable<Tax> taxList = lst_RoleList.Select(obj => new Tax()
                                {
                                    TaxId = obj.TaxId,
                                    TaxName = obj.TaxName,
                                    Percentage = obj.Percentage,
                                    IsDefault = obj.IsDefault,
                                    IsActive = obj.IsActive,
                                    IsDeleted = obj.IsDeleted,
                                    CreatedBy = obj.CreatedBy,
                                    CreatedDate = Convert.ToString(obj.CreatedDate),
                                    ModifiedBy = obj.ModifiedBy,
                                    ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                    IsGatewayTax = obj.IsGatewayTax,

                                });
                                objResp.ResponseData.AddRange(taxList.ToList());
                            }
                        }
                        else
                        {
                            // Incremental form of the query above. Only rows with ModifiedDate at
                            // or after StartDateTime are taken, and a row with a null ModifiedDate
                            // does not satisfy the comparison.
                            lst_RoleList = cxn.MobileTax.Where(x => x.ModifiedDate >= StartDateTime).Where(x => x.CreatedBy == userId && x.TaxName.Contains(taxName) && x.IsGatewayTax == false).ToList();
                            if (lst_RoleList != null && lst_RoleList.Count > 0)
                            {
                                IEnumerable<Tax> taxNameList = lst_RoleList.Select(obj => new Tax()
                                {
                                    TaxId = obj.TaxId,
                                    TaxName = obj.TaxName,
                                    Percentage = obj.Percentage,
                                    IsDefault = obj.IsDefault,
                                    IsActive = obj.IsActive,
                                    IsDeleted = obj.IsDeleted,
                                    CreatedBy = obj.CreatedBy,
                                    CreatedDate = Convert.ToString(obj.CreatedDate),
                                    ModifiedBy = obj.ModifiedBy,
                                    ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                    IsGatewayTax = obj.IsGatewayTax,

                                });
                                objResp.ResponseData.AddRange(taxNameList.ToList());
                            }
                        }
                        // Because gateway taxes are included, the call reports success whenever
                        // the account has any active gateway tax, even when no name matches.
                        if (objResp.ResponseData != null && objResp.ResponseData.Count > 0)
                        {
                            objResp.Message = GenericHandler.GetResourceValue("Success", resourceLanguage);
                            objResp.Status = GenericHandler.GetResourceValue("Success", resourceLanguage);
                            objResp.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                        }
                        else
                        {
                            objResp.Message = GenericHandler.GetResourceValue("ModuleNotFound", resourceLanguage);
                            objResp.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                            objResp.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // This branch returns early, so the response-logging line at the end of
                        // the method runs only for found users and exceptions.
                        objResp.Message = GenericHandler.GetResourceValue("invalidUser", resourceLanguage);
                        objResp.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                        objResp.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return objResp;
                    }
                }
            }
            catch (Exception ex)
            {
                objResp.Message = GenericHandler.GetResourceValue("ModuleNotFound", resourceLanguage);
                // On an exception the Status is the enum name from MessageLog rather than a
                // localized resource value, while the Message is still localized.
                objResp.Status = MessageLog.Failed.ToString();
                objResp.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Entered Role Get list Method Response:" + new JavaScriptSerializer().Serialize(objResp));
            return objResp;
        }


        /// <summary>
        /// Add update tax
        /// </summary>
        public TaxDataResponse AddUpdateTax(TaxRequest taxRequest)
        {
            TaxDataResponse pDataResponse = new TaxDataResponse();
            // On insert this becomes the added entity, and on a successful update it is replaced
            // by the loaded row. The list built after the branches is mapped from whichever entity
            // it then holds.
            MobileTax dbtax = new MobileTax();
            List<Tax> taxList = new List<Tax>();
            string resourceLanguage = string.Empty;
            ErrorLogging.LogInfo("Entered Role Add/Update Tax Request: Tax ID=" + taxRequest.TaxId.ToString() + ", Tax Name=" + taxRequest.TaxName + ", LoggedInUserName=" + taxRequest.LoggedInUserName);
            try
            {
                using (var cxn = new MobileApp_Entities())
                {
                    var obj_UserId = cxn.usp_MultipleMobileMerchantIdByEmailId(taxRequest.LoggedInUserName, taxRequest.ParentUserId).FirstOrDefault();

                    // Besides a missing row, a row with both UserId and Parent_UserId null is also
                    // treated as an unknown user.
                    if (obj_UserId != null && (obj_UserId.UserId != null || obj_UserId.Parent_UserId != null))
                    {
                        int userId;
                        if (obj_UserId.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(obj_UserId.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(obj_UserId.UserId);
                        }
                        // TaxId decides the mode: a value of zero or below means the request is a
                        // new tax.
                        if (taxRequest.TaxId <= 0)
                        {
                            // The duplicate check covers only non-deleted taxes of the owning
                            // account. A deleted tax's name can therefore be reused, while an
                            // inactive one blocks the name.
                            var obj_CheckDeptName = cxn.MobileTax.Where(x => x.TaxName.Trim().ToLower() == taxRequest.TaxName.Trim().ToLower() && x.CreatedBy == userId && x.IsDeleted == false);
                            if (obj_CheckDeptName.Any())
                            {
                                // Checks the first match in the query's result order, so the
                                // message tells the caller to reactivate the existing tax rather
                                // than create a new one.
                                if (obj_CheckDeptName.FirstOrDefault().IsActive == false)
                                {
                                    pDataResponse.Message = GenericHandler.GetResourceValue("TaxExistsButInactive", resourceLanguage);
                                }
                                else
                                {
                                    pDataResponse.Message = GenericHandler.GetResourceValue("TaxExist", resourceLanguage);
                                }
                                pDataResponse.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                                pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                dbtax.TaxName = taxRequest.TaxName.Trim();
                                dbtax.Percentage = taxRequest.Percentage;
                                dbtax.IsDefault = taxRequest.IsDefault;
                                // Audit fields record the owning account id, not the sub-user who
                                // made the call.
                                dbtax.CreatedBy = userId;
                                dbtax.CreatedDate = DateTime.Now;
                                dbtax.IsActive = taxRequest.IsActive;
                                dbtax.IsDeleted = false;
                                dbtax.ModifiedBy = userId;
                                dbtax.ModifiedDate = DateTime.Now;

                                // No IsGatewayTax value is set, so the new row keeps whatever the
                                // entity and database give it by default.
                                cxn.MobileTax.Add(dbtax);
                                cxn.SaveChanges();
                                pDataResponse.Message = GenericHandler.GetResourceValue("TaxAdded", resourceLanguage);
                                pDataResponse.Status = GenericHandler.GetResourceValue("Success", resourceLanguage);
                                pDataResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        else
                        {
                            // Same name rule as for inserts, but the row being edited is excluded,
                            // so saving a tax under its own current name is allowed.
                            var obj_CheckNameChange = cxn.MobileTax.Where(x => x.TaxName.Trim().ToLower() == taxRequest.TaxName.Trim().ToLower() && x.CreatedBy == userId && x.TaxId != taxRequest.TaxId && x.IsDeleted == false);
                            if (obj_CheckNameChange.Any())
                            {
                                if (obj_CheckNameChange.FirstOrDefault().IsActive == false)
                                {
                                    pDataResponse.Message = GenericHandler.GetResourceValue("TaxExistsButInactive", resourceLanguage);
                                }
                                else
                                {
                                    pDataResponse.Message = GenericHandler.GetResourceValue("TaxExist", resourceLanguage);
                                }
                                pDataResponse.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                                pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                // A null IsDeleted counts as deleted through the ?? true fallback.
                                // Rows that are deleted, have a null flag, or belong to another
                                // account are not loaded and end in TaxNotExist.
                                MobileTax tax = cxn.MobileTax.Where(x => x.TaxId == taxRequest.TaxId && x.CreatedBy == userId && !(x.IsDeleted ?? true)).FirstOrDefault();
                                if (tax != null)
                                {
                                    // These fields are overwritten even when the request is
                                    // marking the tax deleted, so a delete request must still
                                    // carry the current name and percentage.
                                    tax.TaxName = taxRequest.TaxName.Trim();
                                    tax.Percentage = taxRequest.Percentage;
                                    tax.IsDefault = taxRequest.IsDefault;
                                    tax.IsActive = taxRequest.IsActive;

                                    // Only a change to true is applied. A request with IsDeleted
                                    // false never restores a row, and a deleted row cannot reach
                                    // this point anyway. Example: stored false and sent true gives
                                    // IsDeleted true with the TaxDeleted message, while stored
                                    // false and sent false gives TaxUpdated.
                                    if (taxRequest.IsDeleted != tax.IsDeleted && taxRequest.IsDeleted == true)
                                    {
                                        tax.IsDeleted = taxRequest.IsDeleted;
                                        pDataResponse.Message = GenericHandler.GetResourceValue("TaxDeleted", resourceLanguage);
                                    }
                                    else
                                    {
                                        pDataResponse.Message = GenericHandler.GetResourceValue("TaxUpdated", resourceLanguage);
                                    }
                                    tax.ModifiedBy = userId;
                                    tax.ModifiedDate = DateTime.Now;
                                    cxn.SaveChanges();
                                    // Swapping in the tracked row makes the response show the
                                    // values just saved, including ones the request did not send,
                                    // such as CreatedDate and IsGatewayTax.
                                    dbtax = tax;
                                    pDataResponse.Status = GenericHandler.GetResourceValue("Success", resourceLanguage);
                                    pDataResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                                }
                                else
                                {
                                    pDataResponse.Message = GenericHandler.GetResourceValue("TaxNotExist", resourceLanguage);
                                    pDataResponse.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                                    pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                }
                            }
                        }

                        if (dbtax != null)
                        {
                            taxList.Add(new Tax
                            {
                                TaxId = dbtax.TaxId,
                                TaxName = dbtax.TaxName,
                                Percentage = dbtax.Percentage,
                                IsDefault = dbtax.IsDefault,
                                CreatedBy = dbtax.CreatedBy,
                                CreatedDate = Convert.ToString(dbtax.CreatedDate),
                                IsActive = dbtax.IsActive,
                                IsDeleted = dbtax.IsDeleted,
                                ModifiedBy = dbtax.ModifiedBy,
                                ModifiedDate = Convert.ToString(dbtax.ModifiedDate),
                                IsGatewayTax = dbtax.IsGatewayTax
                            });
                        }
                        // ResponseData is set on every path for a found user, including the
                        // duplicate-name and not-found failures.
                        pDataResponse.ResponseData = taxList;
                    }
                    else
                    {
                        pDataResponse.Message = GenericHandler.GetResourceValue("invalidUser", resourceLanguage);
                        pDataResponse.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                        pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                pDataResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", resourceLanguage);
                pDataResponse.Status = MessageLog.Failed.ToString();
                pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Entered Add/Update Tax Method Response:" + new JavaScriptSerializer().Serialize(pDataResponse));
            return pDataResponse;
        }


        /// <summary>
        /// Get mobile tax method
        /// </summary>
        public TaxDataResponse GetMobileTax(int TaxID, string LoggedInUserName, int ParentUserId)
        {
            TaxDataResponse pDataResponse = new TaxDataResponse();
            string resourceLanguage = string.Empty;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    var obj_UserId = entities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(obj_UserId, null))
                    {
                        resourceLanguage = GetUserLanguage(Convert.ToInt32(obj_UserId.UserId), Convert.ToBoolean(obj_UserId.IsSubUser));
                        int userId;
                        if (obj_UserId.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(obj_UserId.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(obj_UserId.UserId);
                        }
                        // The id already identifies at most one row; the CreatedBy condition makes
                        // a tax of another account look the same as a missing one.
                        var lst_tax = entities.MobileTax.Where(x => x.TaxId == TaxID && x.CreatedBy == userId).ToList();
                        if (lst_tax != null && lst_tax.Count > 0)
                        {
                            // Unlike the other mappings in this class, this one does not copy
                            // IsDeleted or IsGatewayTax, so those properties keep the Tax type's
                            // defaults in the response.
                            IEnumerable<Tax> tax = lst_tax.Select(obj => new Tax()
                            {
                                TaxId = Convert.ToInt32(obj.TaxId),
                                TaxName = obj.TaxName,
                                Percentage = obj.Percentage,
                                IsDefault = obj.IsDefault,
                                IsActive = obj.IsActive,
                                CreatedBy = obj.CreatedBy,
                                CreatedDate = Convert.ToString(obj.CreatedDate),
                                ModifiedBy = obj.ModifiedBy,
                                ModifiedDate = Convert.ToString(obj.ModifiedDate),
                            });
                            pDataResponse.ResponseData = tax.ToList();
                            pDataResponse.Message = GenericHandler.GetResourceValue("Success", resourceLanguage);
                            pDataResponse.Status = GenericHandler.GetResourceValue("Success", resourceLanguage);
                            pDataResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                        }
                        else
                        {
                            // Here the Status is the MessageLog enum name rather than a localized
                            // resource value.
                            pDataResponse.Status = MessageLog.Failed.ToString();
                            pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            pDataResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", resourceLanguage);
                            return pDataResponse;
                        }
                    }
                    else
                    {
                        pDataResponse.Message = GenericHandler.GetResourceValue("invalidUser", resourceLanguage);
                        pDataResponse.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                        pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {

                pDataResponse.Status = MessageLog.Failed.ToString();
                pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                pDataResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", resourceLanguage);
                ErrorLogging.LogError(ex);
            }

            return pDataResponse;
        }

        /// <summary>
        /// Delete mobile tax
        /// </summary>
        public TaxDataResponse DeleteMobileTax(int TaxID, string LoggedInUserName, int ParentUserId = 0)
        {

            TaxDataResponse pDataResponse = new TaxDataResponse();
            List<Tax> taxdata = new List<Tax>();
            string resourceLanguage = string.Empty;
            ErrorLogging.LogInfo("Entered Detete Tax Method Request: TaxID=" + TaxID.ToString() + ", LoggedInUserName=" + LoggedInUserName);
            try
            {
                using (var cxn = new MobileApp_Entities())
                {
                    var obj_UserId = cxn.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(obj_UserId, null))
                    {
                        int userId;
                        if (obj_UserId.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(obj_UserId.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(obj_UserId.UserId);
                        }

                        // The language is resolved after the owner id but before the tax lookup,
                        // so the not-found message is already localized.
                        resourceLanguage = GetUserLanguage(Convert.ToInt32(obj_UserId.UserId), Convert.ToBoolean(obj_UserId.IsSubUser));
                        // There is no IsDeleted or IsActive filter, so a tax that is already
                        // deleted or inactive is found again. It is then deactivated again with a
                        // new ModifiedDate and reported as a success.
                        MobileTax tax = cxn.MobileTax.Where(x => x.TaxId == TaxID && x.CreatedBy == userId).FirstOrDefault();
                        if (tax == null)
                        {
                            pDataResponse.Message = GenericHandler.GetResourceValue("TaxNotFound", resourceLanguage);
                            pDataResponse.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                            pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                        else
                        {
                            // Only IsActive is cleared and IsDeleted is left unchanged. The row
                            // therefore drops out of the gateway part of GetTaxList but still
                            // appears in its non-gateway part and in GetMobileTax.
                            tax.IsActive = false;
                            tax.ModifiedBy = userId;
                            tax.ModifiedDate = DateTime.Now;
                            cxn.SaveChanges();

                            // The success message is set only after SaveChanges returns. A failed
                            // save goes to the catch block and reports TaxNotDeletedSuccesfully
                            // instead.
                            pDataResponse.Message = GenericHandler.GetResourceValue("Success", resourceLanguage);
                            pDataResponse.Status = GenericHandler.GetResourceValue("Success", resourceLanguage);
                            pDataResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            // The returned copy is built from the tracked entity after the save,
                            // so it shows IsActive false and the new ModifiedDate.
                            taxdata.Add(new Tax
                            {
                                TaxId = tax.TaxId,
                                TaxName = tax.TaxName,
                                Percentage = tax.Percentage,
                                IsDefault = tax.IsDefault,
                                CreatedBy = tax.CreatedBy,
                                CreatedDate = Convert.ToString(tax.CreatedDate),
                                IsActive = tax.IsActive,
                                IsDeleted = tax.IsDeleted,
                                ModifiedBy = tax.ModifiedBy,
                                ModifiedDate = Convert.ToString(tax.ModifiedDate),
                                IsGatewayTax = tax.IsGatewayTax
                            });
                            pDataResponse.ResponseData = taxdata;
                        }
                    }
                    else
                    {
                        pDataResponse.Message = GenericHandler.GetResourceValue("invalidUser", resourceLanguage);
                        pDataResponse.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                        pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, a failure here uses a delete-specific message and a
                // localized Failed status.
                pDataResponse.Message = GenericHandler.GetResourceValue("TaxNotDeletedSuccesfully", resourceLanguage);
                pDataResponse.Status = GenericHandler.GetResourceValue("Failed", resourceLanguage);
                pDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Entered DeleteTax Method Response:" + new JavaScriptSerializer().Serialize(pDataResponse));
            return pDataResponse;
        }
        #endregion
    }
}
