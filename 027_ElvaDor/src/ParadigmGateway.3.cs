/*
 * Exposes service operations for modifiers, roles, taxes, inventory items, tip settings, invoice
 * printing, invoice payments and decrypted card data, and hands each one to a new BLDetail
 * instance. Every operation logs its name and some or all of its input through WriteLog, calls
 * BLDetail, and returns that call's response object. Exceptions thrown inside the try blocks are
 * logged and turned into a failed response instead of escaping. Most of these responses use
 * Resource.StatusFailed with status code "04"; the inventory-details, product-code, tip and
 * printed-item operations use "Failed" with MobileAppStaticValue.statusCodeFailed. Some operations
 * check TokenHandler.ValidateToken before calling BLDetail and answer with the token-expired
 * message and code when it fails; the rest call BLDetail without that check.
 */
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Script.Serialization;
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ElvaDor.Utility;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        #region Role

        /// <summary>
        /// Adds or updates one modifier. The request goes to BLDetail.AddUpdateModifier only after
        /// the token check passes, and the business layer's response is returned unchanged.
        /// </summary>
        public ModifierResponse AddUpdateModifier(ModifierRequest modifierRequest)
        {
            // Reflection supplies the running method's name, so the start log line always matches
            // the operation.
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            // The whole request is serialized into the log before the token is checked, so
            // requests that are later rejected are still recorded.
            WriteLog("AddUpdateModifier Request" + new JavaScriptSerializer().Serialize(modifierRequest));
            ModifierResponse modifierResponse = new ModifierResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                // The business call runs only when ValidateToken returns true. A false result does
                // not throw; it fills the new response with the token-expired message, a failed
                // status and Resource.TokenExpireStatusCode.
                if (TokenHandler.ValidateToken())
                {
                    modifierResponse = objBLDetail.AddUpdateModifier(modifierRequest);
                }
                else
                {
                    modifierResponse.Message = Resource.TokenExpireMessage;
                    modifierResponse.Status = Resource.StatusFailed;
                    modifierResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                // Convert.ToString gives an empty string when InnerException is null, so in that
                // case this entry holds only its prefix.
                WriteLog("AddUpdateModifier: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateModifier Exception Message : " + Convert.ToString(ex.Message));
                // If BLDetail throws, the assignment in the try never completes, so these fields
                // are set on the freshly built response. "04" is the code this method reports for
                // any exception.
                modifierResponse.Message = ex.Message;
                modifierResponse.Status = Resource.StatusFailed;
                modifierResponse.StatusCode = "04";
                return modifierResponse;
            }
            return modifierResponse;
        }

        /// <summary>
        /// Runs the single-modifier add/update for each request in the list, one after another,
        /// under one token check made before the loop.
        /// </summary>
        public ModifierResponse AddUpdateListModifier(List<ModifierRequest> modifiers)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("AddUpdateListModifier Request" + new JavaScriptSerializer().Serialize(modifiers));
            ModifierResponse modifierResponse = new ModifierResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // Each pass replaces modifierResponse, so the caller gets only the last item's
                    // response. With three modifiers, the responses for the first two are dropped.
                    // An empty list skips the loop and returns the unfilled new ModifierResponse.
                    // A null list makes foreach throw, and the catch turns that into a "04"
                    // response.
                    foreach (ModifierRequest modifier in modifiers)
                    {
                        modifierResponse = objBLDetail.AddUpdateModifier(modifier);
                    }
                    
                }
                else
                {
                    modifierResponse.Message = Resource.TokenExpireMessage;
                    modifierResponse.Status = Resource.StatusFailed;
                    modifierResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                // An exception partway through stops the loop. Items before the failing one have
                // already been passed to BLDetail.
                WriteLog("AddUpdateListModifier: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateListModifier Exception Message : " + Convert.ToString(ex.Message));
                // After a mid-list failure, modifierResponse may still hold the previous item's
                // result. These assignments overwrite its message, status and code, but any other
                // fields from that earlier result stay in place.
                modifierResponse.Message = ex.Message;
                modifierResponse.Status = Resource.StatusFailed;
                modifierResponse.StatusCode = "04";
                return modifierResponse;
            }
            return modifierResponse;
        }

        /// <summary>
        /// Deletes a modifier through BLDetail.DeleteModifier, using the same token gate and
        /// exception mapping as AddUpdateModifier.
        /// </summary>
        public ModifierResponse DeleteModifier(ModifierRequest modifierRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("DeleteModifier Request:" + new JavaScriptSerializer().Serialize(modifierRequest));
            ModifierResponse modifierResponse = new ModifierResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    modifierResponse = objBLDetail.DeleteModifier(modifierRequest);
                }
                else
                {
                    modifierResponse.Message = Resource.TokenExpireMessage;
                    modifierResponse.Status = Resource.StatusFailed;
                    modifierResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("DeleteModifier: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteModifier Exception Message : " + Convert.ToString(ex.Message));

                modifierResponse.Message = ex.Message;
                modifierResponse.Status = Resource.StatusFailed;
                modifierResponse.StatusCode = "04";
                return modifierResponse;
            }         
            return modifierResponse;
        }

        /// <summary>
        /// Fetches roles filtered by name, user, start time and parent user. This method makes no
        /// token check, so the request goes straight to BLDetail once the date is parsed.
        /// </summary>
        public GetRoleListResponse GetRoleList(string RoleName, string LoggedInUserName,string StartDateTime,int ParentUserId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            // Only the role name reaches the log; the user name, start time and parent id do not.
            WriteLog("GetRoleList Request:Role" + RoleName);
            GetRoleListResponse getRoleListResponse = new GetRoleListResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                DateTime dtRoleDateTime = new DateTime();
                // A null or empty StartDateTime leaves dtRoleDateTime at default(DateTime), which
                // equals DateTime.MinValue, and BLDetail receives that value. Convert.ToDateTime
                // parses using the current culture. An unparseable string throws FormatException,
                // which the catch reports as "04".
                if (!string.IsNullOrEmpty(Convert.ToString(StartDateTime)))
                {
                    dtRoleDateTime = Convert.ToDateTime(StartDateTime);
                }
                getRoleListResponse = objBLDetail.GetRoleList(RoleName, LoggedInUserName, dtRoleDateTime, ParentUserId);
            }
            catch (Exception ex)
            {
                WriteLog("GetRoleList: " + Convert.ToString(ex.InnerException));
                WriteLog("GetRoleList Exception Message : " + Convert.ToString(ex.Message));

                getRoleListResponse.Message = ex.Message;
                getRoleListResponse.Status = Resource.StatusFailed;
                getRoleListResponse.StatusCode = "04";
                return getRoleListResponse;
            }         
            return getRoleListResponse;
        }

        /// <summary>
        /// Deletes a role by id, passing the logged-in user name and parent user id on to
        /// BLDetail.DeleteRole. No token check is made here.
        /// </summary>
        public RoleDataResponse DeleteRole(int RoleID, string LoggedInUserName, int ParentUserId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("DeleteRole Request: RoleID: " + RoleID);
            RoleDataResponse roleDataResponse = new RoleDataResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                roleDataResponse = objBLDetail.DeleteRole(RoleID, LoggedInUserName, ParentUserId);
            }
            catch (Exception ex)
            {
                // This catch only writes the log. It sets no message or status, so after an
                // exception the caller receives the new RoleDataResponse with only the values its
                // construction gives it.
                WriteLog("DeleteRole: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteRole Exception Message : " + Convert.ToString(ex.Message));

            }         
            return roleDataResponse;
        }

        /// <summary>
        /// Creates a custom role, forwarding all six arguments (including the copy-from and
        /// assigned role ids) to BLDetail.AddCustomRole. No token check is made here.
        /// </summary>
        public AddUpdateRoleResponse AddCustomRole(string RoleName, int CopyRoleId, int AssignedRoleId, int UserId, string LoggedInUserName, int ParentUserId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            // The log entries for this method, including the two in the catch, use the label
            // "AddUpdateRole" rather than the method name. Search the logs by that label, or by
            // the start-function line.
            WriteLog("AddUpdateRole Request: Role: " + RoleName);
            AddUpdateRoleResponse addUpdateRoleResponse = new AddUpdateRoleResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                addUpdateRoleResponse = objBLDetail.AddCustomRole(RoleName, CopyRoleId, AssignedRoleId, UserId, LoggedInUserName, ParentUserId);
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateRole: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateRole Exception Message : " + Convert.ToString(ex.Message));

                addUpdateRoleResponse.Message = ex.Message;
                addUpdateRoleResponse.Status = Resource.StatusFailed;
                addUpdateRoleResponse.StatusCode = "04";
                return addUpdateRoleResponse;
            }
            return addUpdateRoleResponse;
        }
        #endregion
        #region Tax
        /// <summary>
        /// Returns the tax list for a name and user, optionally limited by a start time. The token
        /// check happens after the date is parsed.
        /// </summary>
        public TaxDataResponse GetTaxList(string taxName, string loggedInUserName, string StartDateTime ,bool IsRetail, int ParentUserId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("GetTaxList Request: taxName: " + taxName);
            TaxDataResponse taxResponse = new TaxDataResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                DateTime dtTaxDateTime = new DateTime();
                // Parsing comes before the token check. A malformed StartDateTime therefore ends
                // as a "04" exception response even when the token has expired. An empty value
                // passes DateTime.MinValue on to BLDetail.
                if (!string.IsNullOrEmpty(StartDateTime))
                {
                    dtTaxDateTime = Convert.ToDateTime(StartDateTime);
                }
                if (TokenHandler.ValidateToken())
                {
                      // IsRetail is taken as a parameter but is not among the arguments passed to
                      // BLDetail.GetTaxList.
                      taxResponse = objBLDetail.GetTaxList(taxName, loggedInUserName, dtTaxDateTime, ParentUserId);
                }
                else
                {
                    taxResponse.Message = Resource.TokenExpireMessage;
                    taxResponse.Status = Resource.StatusFailed;
                    taxResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetTaxList: " + Convert.ToString(ex.InnerException));
                WriteLog("GetTaxList Exception Message : " + Convert.ToString(ex.Message));
                taxResponse.Message = ex.Message;
                taxResponse.Status = Resource.StatusFailed;
                taxResponse.StatusCode = "04";
                return taxResponse;
            }
            return taxResponse;
        }

        /// <summary>
        /// Fetches one tax by id for the given user and parent. No token check is made, and any
        /// exception becomes a "04" response.
        /// </summary>
        public TaxDataResponse GetMobileTax(int TaxID, string LoggedInUserName, int ParentUserId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("GetMobileTax Request: Tax ID: " + TaxID);
            TaxDataResponse taxResponse = new TaxDataResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                taxResponse = objBLDetail.GetMobileTax(TaxID,LoggedInUserName,ParentUserId);
            }
            catch (Exception ex)
            {
                WriteLog("GetMobileTax:" + Convert.ToString(ex.InnerException));
                WriteLog("GetMobileTax Exception Message : " + Convert.ToString(ex.Message));
                taxResponse.Message = ex.Message;
                taxResponse.Status = Resource.StatusFailed;
                taxResponse.StatusCode = "04";
                return taxResponse;
            }
            return taxResponse;
        }

        /// <summary>
        /// Deletes a tax by id through BLDetail.DeleteMobileTax, with the same exception mapping as
        /// GetMobileTax and no token check.
        /// </summary>
        public TaxDataResponse DeleteMobileTax(int TaxID, string LoggedInUserName, int ParentUserId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("DeleteMobileTax Request: TaxID: " + TaxID);
            TaxDataResponse taxResponse = new TaxDataResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                taxResponse = objBLDetail.DeleteMobileTax(TaxID, LoggedInUserName, ParentUserId);
            }
            catch (Exception ex)
            {
                WriteLog("DeleteMobileTax: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteMobileTax Exception Message : " + Convert.ToString(ex.Message));
                taxResponse.Message = ex.Message;
                taxResponse.Status = Resource.StatusFailed;
                taxResponse.StatusCode = "04";
                return taxResponse;
            }     
            return taxResponse;
        }

        /// <summary>
        /// Adds or updates a tax. BLDetail is created only after the token check passes, so an
        /// expired token never reaches the business layer.
        /// </summary>
        public TaxDataResponse AddUpdateTax(TaxRequest taxRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("AddUpdateTax Request:" + new JavaScriptSerializer().Serialize(taxRequest));
            TaxDataResponse taxResponse = new TaxDataResponse();
            try
            {
                if (TokenHandler.ValidateToken())
                {
                    BLDetail objBLDetail = new BLDetail();
                    taxResponse = objBLDetail.AddUpdateTax(taxRequest);
                }
                else
                {
                    taxResponse.Message = Resource.TokenExpireMessage;
                    taxResponse.Status = Resource.StatusFailed;
                    taxResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateTax: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateTax Exception Message : " + Convert.ToString(ex.Message));
                taxResponse.Message = ex.Message;
                taxResponse.Status = Resource.StatusFailed;
                taxResponse.StatusCode = "04";
                return taxResponse;
            }
            return taxResponse;
        }
        #endregion

        #region Inventory
        /// <summary>
        /// Returns the details of a single inventory item by id straight from BLDetail. No token
        /// check is made here.
        /// </summary>
        public InventoryItemDetailResponseData GetInventoryItemDetails(int ItemId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("GetInventoryItemDetails Request: ItemId: " + ItemId);
            InventoryItemDetailResponseData invItemDetailResponse = new InventoryItemDetailResponseData();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                invItemDetailResponse = objBLDetail.GetInventoryItemDetails(ItemId);
            }
            catch (Exception ex)
            {
                WriteLog("GetInventoryItemDetails : " + Convert.ToString(ex.InnerException));
                WriteLog("GetInventoryItemDetails Exception Message : " + Convert.ToString(ex.Message));
                invItemDetailResponse.Message = ex.Message;
                invItemDetailResponse.Status = Resource.StatusFailed;
                invItemDetailResponse.StatusCode = "04";
                return invItemDetailResponse;
            }    
            return invItemDetailResponse;
        }

        /// <summary>
        /// Deletes an inventory item for the given user and parent, and logs the business response
        /// when the call succeeds.
        /// </summary>
        public InventoryItemResponse DeleteInventoryItem(string LoggedInUserName, int ItemId, int ParentUserId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("DeleteInventoryItem Request: ItemId: " + ItemId);

            TokenRequest objTokenRequest = new TokenRequest();

            // These lines run before the try. If OperationContext.Current is absent, or the
            // message has no "httpRequest" property, the exception goes to the WCF host instead of
            // becoming a "04" response. The header value is copied into objTokenRequest together
            // with the user name.
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string Token = httpRequest.Headers["Token"];
            objTokenRequest.Token = Convert.ToString(Token);
            objTokenRequest.UserName = LoggedInUserName;

            InventoryItemResponse invItemResponse = new InventoryItemResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                invItemResponse = objBLDetail.DeleteInventoryItem(LoggedInUserName, ItemId, ParentUserId);

                // Only the success path logs the response; the catch logs the exception text
                // alone.
                WriteLog("DeleteInventoryItem Response: " + new JavaScriptSerializer().Serialize(invItemResponse));
            }
            catch (Exception ex)
            {
                WriteLog("DeleteInventoryItem: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteInventoryItem Exception Message : " + Convert.ToString(ex.Message));

                invItemResponse.Message = ex.Message;
                invItemResponse.Status = Resource.StatusFailed;
                invItemResponse.StatusCode = "04";
                return invItemResponse;
            }
            return invItemResponse;
        }
        /// <summary>
        /// Lists inventory items after a token check. DisplayLength decides whether the full list
        /// or a filtered list is fetched.
        /// </summary>
        public InventoryItemResponse GetInventoryItemList(GetInventoryItemRequest getInventoryItemRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("GetInventoryItemList Request:" + new JavaScriptSerializer().Serialize(getInventoryItemRequest));

            InventoryItemResponse inventoryItemResponse = new InventoryItemResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                #region validate token
                if (TokenHandler.ValidateToken())
                {
                    // A DisplayLength of 0 asks BLDetail.GetInventoryItemList for the whole list.
                    // Any other value, such as 25, goes to BLDetail.FilterInventoryItemList with
                    // the same request object.
                    if (getInventoryItemRequest.DisplayLength == 0)
                    { inventoryItemResponse = objBLDetail.GetInventoryItemList(getInventoryItemRequest);}
                    else
                    {inventoryItemResponse = objBLDetail.FilterInventoryItemList(getInventoryItemRequest);}
                }
                else
                {
                    inventoryItemResponse.Message = Resource.TokenExpireMessage;
                    inventoryItemResponse.Status = Resource.StatusFailed;
                    inventoryItemResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                #endregion
                // This entry sits after the if/else, so it logs both a business-layer response and
                // a token-expired response.
                WriteLog("GetInventoryItemList Response: " + new JavaScriptSerializer().Serialize(inventoryItemResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetInventoryItemList: " + Convert.ToString(ex.InnerException));
                WriteLog("GetInventoryItemList Exception Message : " + Convert.ToString(ex.Message));

                inventoryItemResponse.Message = ex.Message;
                inventoryItemResponse.Status = Resource.StatusFailed;
                inventoryItemResponse.StatusCode = "04";
                return inventoryItemResponse;
            }
            return inventoryItemResponse;
        }
        /// <summary>
        /// Fetches inventory item data with a request of the same shape as GetInventoryItemList,
        /// but the result is returned as an InventoryItemDataResponse.
        /// </summary>
        public InventoryItemDataResponse GetInventoryItemData(GetInventoryItemRequest getInventoryItemRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("GetInventoryItemData Request:" + new JavaScriptSerializer().Serialize(getInventoryItemRequest));

            InventoryItemResponse inventoryItemResponse = new InventoryItemResponse();
            InventoryItemDataResponse inventoryItemResponseData = new InventoryItemDataResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                #region validate token

                if (TokenHandler.ValidateToken())
                {
                    // When the token is valid, the business layer's InventoryItemDataResponse
                    // becomes the method's return value.
                    inventoryItemResponseData = objBLDetail.GetInventoryItemData(getInventoryItemRequest);
                }
                else
                {
                    inventoryItemResponse.Message = Resource.TokenExpireMessage;
                    inventoryItemResponse.Status = Resource.StatusFailed;
                    inventoryItemResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                #endregion
                // The serialized InventoryItemDataResponse is logged before returning, whichever
                // branch ran.
                WriteLog("GetInventoryItemData Response: " + new JavaScriptSerializer().Serialize(inventoryItemResponseData));
            }
            catch (Exception ex)
            {
                WriteLog("GetInventoryItemData: " + Convert.ToString(ex.InnerException));
                WriteLog("GetInventoryItemData Exception Message : " + Convert.ToString(ex.Message));
                inventoryItemResponse.Message = ex.Message;
                inventoryItemResponse.Status = Resource.StatusFailed;
                inventoryItemResponse.StatusCode = "04";
                return inventoryItemResponseData;
            }
            return inventoryItemResponseData;
        }
        /// <summary>
        /// Saves inventory item details through BLDetail.AddInventoryDetails, which covers both the
        /// add and the update case. No token check is made here.
        /// </summary>
        public InventoryItemDetailResponseData AddUpdateInventoryDetails(InventoryItemsRequest inventoryItemDetailRequest)
        {    
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("AddUpdateInventoryDetails Request:" + new JavaScriptSerializer().Serialize(inventoryItemDetailRequest));
            InventoryItemDetailResponseData invItemDetailResponse = new InventoryItemDetailResponseData();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                invItemDetailResponse = objBLDetail.AddInventoryDetails(inventoryItemDetailRequest);
                WriteLog("AddUpdateInventoryDetails Response: " + new JavaScriptSerializer().Serialize(invItemDetailResponse));
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateInventoryDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateInventoryDetails Exception Message : " + Convert.ToString(ex.Message));         
                // This catch takes its status values from the literal "Failed" and
                // MobileAppStaticValue.statusCodeFailed, not from Resource.StatusFailed and "04"
                // as the Role and Tax operations do. Keep that in mind when clients compare status
                // codes across operations.
                invItemDetailResponse.Status = "Failed";
                invItemDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                invItemDetailResponse.Message = ex.Message;
                return invItemDetailResponse;
            }
            return invItemDetailResponse;
        }
        /// <summary>
        /// Sets an inventory item's product code. Only ProductCode and ItemId are passed to
        /// BLDetail.UpdateInventoryProductCode.
        /// </summary>
        public UpdateProductCodeResponseData UpdateInventoryProductCode(string ProductCode,string LoggedInUserName, int ItemId, int ParentUserId)
        {    
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("Update ProductCodeResponse Request:" + new JavaScriptSerializer().Serialize(ProductCode));
            UpdateProductCodeResponseData objResult = new UpdateProductCodeResponseData();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                objResult = objBLDetail.UpdateInventoryProductCode(ProductCode, ItemId);
                // This entry carries the AddUpdateInventoryDetails label and the serialized
                // ProductCode string, so it records the input code rather than objResult.
                WriteLog("AddUpdateInventoryDetails Response: " + new JavaScriptSerializer().Serialize(ProductCode));
            }
            catch (Exception ex)
            {
                // Both failure entries for this method use the label "Update ProductCodeResponse
                // Request".
                WriteLog("Update ProductCodeResponse Request: " + Convert.ToString(ex.InnerException));
                WriteLog("Update ProductCodeResponse Request: : " + Convert.ToString(ex.Message));
                objResult.Status = "Failed";
                objResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objResult.Message = ex.Message;
                return objResult;
            }
            return objResult;
        }
        #endregion
        
        #region Tip information
        /// <summary>
        /// Passes the tip-on-subtotal flag, together with the user name and parent id, to
        /// BLDetail.TipInformation. A failure returns "Failed" with
        /// MobileAppStaticValue.statusCodeFailed.
        /// </summary>
        public TipInformationResponseData TipInformation(string LoggedInUserName, bool Tiponsubtoatal, int ParentUserId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            // Only the boolean is serialized, so this entry and the response entry below read just
            // true or false.
            WriteLog("TipInformation Request:" + new JavaScriptSerializer().Serialize(Tiponsubtoatal));
            TipInformationResponseData tipResponse = new TipInformationResponseData();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                tipResponse = objBLDetail.TipInformation(LoggedInUserName, Tiponsubtoatal, ParentUserId);

                WriteLog("TipInformation Response: " + new JavaScriptSerializer().Serialize(Tiponsubtoatal));
            }
            catch (Exception ex)
            {
                WriteLog("TipInformation Request: " + Convert.ToString(ex.InnerException));
                WriteLog("TipInformation Response: : " + Convert.ToString(ex.Message));
                tipResponse.Status = "Failed";
                tipResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                tipResponse.Message = ex.Message;
                return tipResponse;
            }
            return tipResponse;
        }
        #endregion

        #region For UpdateInvoicePrintedItemData

        /// <summary>
        /// Saves printed-item data for an invoice through BLDetail.UpdateInvoicePrintedItemData,
        /// with the same "Failed" status mapping as the inventory-details operation.
        /// </summary>
        public PrintedItemResponseData UpdateInvoicePrintedItemData(UpdatePrintedDataRequest objupdatePrintedDataRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            // The log entries here, the catch entries included, reuse the label "Update
            // ProductCodeResponse Request". The start-function line is what tells this operation
            // apart in the logs.
            WriteLog("Update ProductCodeResponse Request:" + new JavaScriptSerializer().Serialize(objupdatePrintedDataRequest));
            PrintedItemResponseData objResult = new PrintedItemResponseData();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                objResult = objBLDetail.UpdateInvoicePrintedItemData(objupdatePrintedDataRequest);
                
                // The request, not objResult, is serialized under the response label.
                WriteLog("UpdateInvoicePrintedItemData Response: " + new JavaScriptSerializer().Serialize(objupdatePrintedDataRequest));
            }
            catch (Exception ex)
            {
                WriteLog("Update ProductCodeResponse Request: " + Convert.ToString(ex.InnerException));
                WriteLog("Update ProductCodeResponse Request: : " + Convert.ToString(ex.Message));
                objResult.Status = "Failed";
                objResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objResult.Message = ex.Message;
                return objResult;
            }
            return objResult;
        }
        #endregion

        /// <summary>
        /// Saves a new invoice through BLDetail.SaveInvoiceDetails and returns the resulting
        /// cash-receipt response. No token check is made here.
        /// </summary>
        public CashReceiptResponse GenerateInvoice(InvoiceDetailsRequest invoiceDetailRequest)
        {
            // The request is logged with its Picture removed, and the picture is then put back.
            // invoiceDetailRequestTemp refers to the same object, so setting Picture to null
            // changes the caller's request until the value is restored below.
            string imageb64 = invoiceDetailRequest.Picture;
            InvoiceDetailsRequest invoiceDetailRequestTemp = invoiceDetailRequest;
            invoiceDetailRequestTemp.Picture = null;
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("Generate Invoice Request : " + new JavaScriptSerializer().Serialize(invoiceDetailRequestTemp));
            CashReceiptResponse cashReceiptResponse = new CashReceiptResponse();
            BLDetail objBLDetail = new BLDetail();
            // Restoring the picture before SaveInvoiceDetails ensures the business layer receives
            // the full base64 image that was left out of the log.
            invoiceDetailRequest.Picture = imageb64;
            TokenRequest objTokenRequest = new TokenRequest();
            // The Token header read happens before the try. A missing WCF operation context or
            // http request property throws to the host rather than producing a "04" response.
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string Token = httpRequest.Headers["Token"];
            objTokenRequest.Token = Convert.ToString(Token);
            objTokenRequest.UserName = invoiceDetailRequest.LoggedInUserName;
            try
            {
                cashReceiptResponse = objBLDetail.SaveInvoiceDetails(invoiceDetailRequest);
                WriteLog("GenerateInvoice Response : " + new JavaScriptSerializer().Serialize(cashReceiptResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GenerateInvoice: " + Convert.ToString(ex.InnerException));
                WriteLog("GenerateInvoice Exception Message : " + Convert.ToString(ex.Message));

                cashReceiptResponse.Message = ex.Message;
                cashReceiptResponse.Status = Resource.StatusFailed;
                cashReceiptResponse.StatusCode = "04";
                return cashReceiptResponse;
            }
            return cashReceiptResponse;
        }

        /// <summary>
        /// Records a payment against an existing invoice through BLDetail.UpdateInvoiceDetails. No
        /// token check is made here.
        /// </summary>
        public CashReceiptResponse PartialPayment(InvoiceDetailsRequest invoiceDetailRequest)
        {
            // invoiceDetailRequestTemp is the same object as the request, and Picture is not
            // restored afterwards. UpdateInvoiceDetails therefore always receives the request with
            // Picture set to null.
            InvoiceDetailsRequest invoiceDetailRequestTemp = invoiceDetailRequest;
            invoiceDetailRequestTemp.Picture = null;
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            // The invoice number is written ahead of the JSON so that payment entries can be
            // matched to an invoice in the log.
            WriteLog("PartialPayment Request (InvoiceNo:" + invoiceDetailRequest.InvoiceNumber + ") : " + new JavaScriptSerializer().Serialize(invoiceDetailRequestTemp));
            CashReceiptResponse cashReceiptResponse = new CashReceiptResponse();
            BLDetail objBLDetail = new BLDetail();
            TokenRequest objTokenRequest = new TokenRequest();
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string Token = httpRequest.Headers["Token"];
            objTokenRequest.Token = Convert.ToString(Token);
            objTokenRequest.UserName = invoiceDetailRequest.LoggedInUserName;
            try
            {
                cashReceiptResponse = objBLDetail.UpdateInvoiceDetails(invoiceDetailRequest);
                WriteLog("PartialPayment Response : " + new JavaScriptSerializer().Serialize(cashReceiptResponse));
            }
            catch (Exception ex)
            {
                WriteLog("PartialPayment: " + Convert.ToString(ex.InnerException));
                WriteLog("PartialPayment Exception Message : " + Convert.ToString(ex.Message));

                cashReceiptResponse.Message = ex.Message;
                cashReceiptResponse.Status = Resource.StatusFailed;
                cashReceiptResponse.StatusCode = "04";
                return cashReceiptResponse;
            }
            return cashReceiptResponse;
        }

        /// <summary>
        /// Passes decrypted card data from a payment device to BLDetail.SaveDecryptedDataRequest
        /// and returns its response.
        /// </summary>
        public DecryptedDataResponse DecryptedTLVData(DecryptedDataRequest decryptedDataRequest)
        {
            DecryptedDataResponse response = new DecryptedDataResponse();
            BLDetail objBLDetail = new BLDetail();
            // A separate copy with only seven fields is built purely for logging. The original
            // request, including any fields not copied (such as CardNumber), is what reaches
            // BLDetail. A null request fails here, outside the try, and throws to the host.
            DecryptedDataRequest decryptedReq = new DecryptedDataRequest
            {
                ICData = decryptedDataRequest.ICData,
                KSNValue = decryptedDataRequest.KSNValue,
                Type = decryptedDataRequest.Type,
                PaymentDeviceID = decryptedDataRequest.PaymentDeviceID,
                PaymentDeviceName = decryptedDataRequest.PaymentDeviceName,
                UserID = decryptedDataRequest.UserID,
                MerchantID = decryptedDataRequest.MerchantID
            };
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            WriteLog("DecryptedTLVData Request : " + new JavaScriptSerializer().Serialize(decryptedReq));
            TokenRequest objTokenRequest = new TokenRequest();
            // As in the invoice operations, the Token header is read outside the try and stored in
            // objTokenRequest.
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string Token = httpRequest.Headers["Token"];
            objTokenRequest.Token = Convert.ToString(Token);
            try
            {
                response = objBLDetail.SaveDecryptedDataRequest(decryptedDataRequest);
                WriteLog("DecryptedTLVData Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("DecryptedTLVData : " + Convert.ToString(ex.InnerException));
                WriteLog("DecryptedTLVData Exception Message : " + Convert.ToString(ex.Message));

                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        /// <summary>
        /// Does the same as DecryptedTLVData, but through BLDetail.DecryptedTLVDataWithBinRange.
        /// When a card number is present, the response is then enriched with fields from a global
        /// BIN lookup.
        /// </summary>
        public DecryptedDataResponse DecryptedTLVDataWithBinRange(DecryptedDataRequest decryptedDataRequest)
        {
            DecryptedDataResponse response = new DecryptedDataResponse();
            BLDetail objBLDetail = new BLDetail();
            DecryptedDataRequest decryptedReq = new DecryptedDataRequest
            {
                ICData = decryptedDataRequest.ICData,
                KSNValue = decryptedDataRequest.KSNValue,
                Type = decryptedDataRequest.Type,
                PaymentDeviceID = decryptedDataRequest.PaymentDeviceID,
                PaymentDeviceName = decryptedDataRequest.PaymentDeviceName,
                UserID = decryptedDataRequest.UserID,
                MerchantID = decryptedDataRequest.MerchantID
            };
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            // The log uses the seven-field copy built above, so CardNumber does not appear in this
            // entry.
            WriteLog("DecryptedTLVDataWithBinRange Request : " + new JavaScriptSerializer().Serialize(decryptedReq));
            TokenRequest objTokenRequest = new TokenRequest();
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string Token = httpRequest.Headers["Token"];
            objTokenRequest.Token = Convert.ToString(Token);
            try
            {
                response = objBLDetail.DecryptedTLVDataWithBinRange(decryptedDataRequest);
                WCFGlobalBinAPI.Model.GlobalBinResp globalBinReturn = new WCFGlobalBinAPI.Model.GlobalBinResp();
                WCFGlobalBinAPI.BL.GlobalBinBL gBL = new WCFGlobalBinAPI.BL.GlobalBinBL();
                // An empty or null CardNumber skips the BIN lookup, and the business layer's
                // response is returned without enrichment.
                if (!string.IsNullOrEmpty(decryptedDataRequest.CardNumber))
                {
                    globalBinReturn = gBL.GetGlobalBinDetail(decryptedDataRequest.CardNumber);

                    // Every lookup section is read only when it is non-null, so a partial BIN
                    // result fills only the matching response fields. All of these writes go to
                    // response.ResponseData, as set by BLDetail.
                    if (globalBinReturn.CardClass != null)
                    {
                        // A CardClass of "B", "P" or "T" sets IsLevel2 to true. Any other value,
                        // or a missing section, leaves the flag at the value BLDetail returned.
                        if (globalBinReturn.CardClass.Value == "B" || globalBinReturn.CardClass.Value == "P" || globalBinReturn.CardClass.Value == "T")
                            response.ResponseData.IsLevel2 = true;
                    }
                    
                    if (globalBinReturn.CountryCode != null)
                    {
                        response.ResponseData.CardCountry = globalBinReturn.CountryCode.Value;
                    }
                    if (globalBinReturn.AccountFundSource != null)
                    {
                        // A fund-source value of "C" is written as the fixed text "Credit". Any
                        // other value copies the lookup's own Description into CardType.
                        if (globalBinReturn.AccountFundSource.Value == "C")
                            response.ResponseData.CardType = "Credit";
                        else
                            response.ResponseData.CardType = globalBinReturn.AccountFundSource.Description;
                    }
                    if (globalBinReturn.DetailCardProduct != null)
                    {
                        // A detail-product value of "A" maps to the fixed text "Elvibex";
                        // otherwise the lookup's Description is used for ActualCardType.
                        if (globalBinReturn.DetailCardProduct.Value == "A")
                            response.ResponseData.ActualCardType = "Elvibex";
                        else
                            response.ResponseData.ActualCardType = globalBinReturn.DetailCardProduct.Description;
                    }
                    if (globalBinReturn.NetworkIndicator != null)
                    {
                        // Both the network list and the indicator value come from the same
                        // NetworkIndicator section, so they are always set together.
                        response.ResponseData.NetworkList = globalBinReturn.NetworkIndicator.NetworkList;
                        response.ResponseData.NetworkIndicator = globalBinReturn.NetworkIndicator.Value;
                    }
                    if (globalBinReturn.DebitNetworkPINlessIndicator != null)
                    {
                        // Only the value "E" sets IsPinlessDebit to true. It is never set to false
                        // here, so a true value already set by BLDetail stays true.
                        if (globalBinReturn.DebitNetworkPINlessIndicator.Value == "E")
                            response.ResponseData.IsPinlessDebit = true;
                    }
                }

                // This entry is written after enrichment, so it shows the BIN-derived fields as
                // well.
                WriteLog("DecryptedTLVDataWithBinRange Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("DecryptedTLVDataWithBinRange : " + Convert.ToString(ex.InnerException));
                WriteLog("DecryptedTLVDataWithBinRange Exception Message : " + Convert.ToString(ex.Message));

                // An exception from the BIN lookup leaves response holding BLDetail's result,
                // possibly already partly enriched. These lines then overwrite its message and
                // status with the failure and code "04".
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }
	}
}
