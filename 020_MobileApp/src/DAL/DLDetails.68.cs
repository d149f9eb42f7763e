/*
 * Data-access routines on the partial DLDetails class. They save a merchant's order-printing
 * settings, check and issue encrypted user tokens, pick the next free invoice number for normal
 * and recurring invoices, and list module permissions. The three request methods open their own
 * MobileApp_Entities context in a using block and build a response whose Message and Status mostly
 * come from GenericHandler resource keys; each catches any exception, logs it and returns a failed
 * response. The invoice and module helpers take the caller's context instead, so their queries run
 * in the caller's unit of work; a logged exception makes them return an empty string or an empty
 * list. Tokens are encrypted strings whose decrypted text is split on '|', with the user id in
 * field 0 and the expiry time in field 2.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Creates or updates the order-printing configuration row of the account owner. Sub-users
        /// resolve to their parent, so a parent and its sub-users read and write the same row.
        /// Returns the stored values with an added or updated message, an invalidUser failure when
        /// the login lookup finds nothing, or InvalidDetails after a logged exception.
        /// </summary>
        public OrderConfigurationResponse AddUpdateOrderConfigurationDetails(OrderConfigurationRequest orderConfigurationRequest)
        {
            MobileApp.Model.OrderConfigurationResponse response = new MobileApp.Model.OrderConfigurationResponse();
            MobileApp.Model.OrderConfigurationResponseData obj = new MobileApp.Model.OrderConfigurationResponseData();
            // Stays empty until the user row is found, so the invalidUser message and an exception
            // raised before the lookup are resolved with an empty language value.
            string userLanguage = string.Empty;

            try
            {
                int UserID = 0;             
                bool flag = false;
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    // The stored procedure is matched on the login name together with
                    // ParentUserId, and only the first row it returns is used.
                    var data = dbEntities.usp_MultipleMobileMerchantIdByEmailId(orderConfigurationRequest.LoggedInUserName,orderConfigurationRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(data, null))
                    {
                        // The language comes from the caller's own UserId, not from the parent id
                        // chosen just below.
                        userLanguage = this.GetUserLanguage(Convert.ToInt32(data.UserId), Convert.ToBoolean(data.IsSubUser));
                        // A row whose IsSubUser is not true is treated as a main user. Example: a
                        // sub-user with UserId 15 and Parent_UserId 7 stores its settings under 7.
                        if (data.IsSubUser == true)
                        {
                            UserID = Convert.ToInt32(data.Parent_UserId);
                        }
                        else
                        {
                            UserID = Convert.ToInt32(data.UserId);
                        }

                        // Only an active, non-deleted row counts as existing. If the owner has
                        // only inactive or deleted rows, the else branch inserts a new row rather
                        // than reusing one.
                        if (dbEntities.OrderConfiguration.Where(x => x.UserID == UserID && x.IsActive == true && x.IsDelete ==false).Any())
                        { 
                            flag = true;
                        }
                        if (flag)
                        {
                            // This query drops the active/deleted filter and takes the first row
                            // for the user; the lines below force IsActive true and IsDelete false
                            // on whichever row that is.
                            var OrderConfiguration = dbEntities.OrderConfiguration.Where(x => x.UserID == UserID).FirstOrDefault();
                            if (OrderConfiguration != null)
                            {
                                OrderConfiguration.PrintOrderOnPayment = orderConfigurationRequest.PrintOrderOnPayment;
                                OrderConfiguration.PrintAllItem = orderConfigurationRequest.PrintAllItem;
                                OrderConfiguration.PrintOnlyNewItem = orderConfigurationRequest.PrintOnlyNewItem;
                                OrderConfiguration.IsDelete = false;
                                OrderConfiguration.IsActive = true;
                                OrderConfiguration.ModifyDate = DateTime.UtcNow;
                                OrderConfiguration.FireOrdersUponSavingAnOrder = orderConfigurationRequest.FireOrdersUponSavingAnOrder;
                                // The response below is filled from the saved entity, and
                                // CreateDate keeps its earlier value on this path.
                                dbEntities.SaveChanges();
                                
                                obj.UserID = OrderConfiguration.UserID;
                                obj.PrintOrderOnPayment = OrderConfiguration.PrintOrderOnPayment;
                                obj.PrintAllItem = OrderConfiguration.PrintAllItem;
                                obj.PrintOnlyNewItem = OrderConfiguration.PrintOnlyNewItem;
                                obj.IsDelete = OrderConfiguration.IsDelete;
                                obj.IsActive = OrderConfiguration.IsActive;
                                // Convert.ToString formats the dates with the current culture, so
                                // their text form depends on the server's culture settings.
                                obj.CreateDate = Convert.ToString(OrderConfiguration.CreateDate);
                                obj.ModifyDate = Convert.ToString(OrderConfiguration.ModifyDate);
                                obj.OrderConfigurationID = OrderConfiguration.OrderConfigurationID;
                                obj.FireOrdersUponSavingAnOrder = OrderConfiguration.FireOrdersUponSavingAnOrder;

                                response.ResponseData = obj;
                                response.Message = GenericHandler.GetResourceValue("OrderConfigureUpdated", userLanguage);
                                response.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                return response;
                            }
                        }
                        else
                        {
                            // Insert path: CreateDate and ModifyDate are both set to the current
                            // UTC time.
                            var Temp_OrderConfiguration = new OrderConfiguration();
                            Temp_OrderConfiguration.UserID = UserID;
                            Temp_OrderConfiguration.PrintOrderOnPayment = orderConfigurationRequest.PrintOrderOnPayment;
                            Temp_OrderConfiguration.PrintAllItem = orderConfigurationRequest.PrintAllItem;
                            Temp_OrderConfiguration.PrintOnlyNewItem = orderConfigurationRequest.PrintOnlyNewItem;
                            Temp_OrderConfiguration.IsDelete =false;
                            Temp_OrderConfiguration.IsActive = true;
                            Temp_OrderConfiguration.CreateDate = DateTime.UtcNow;
                            Temp_OrderConfiguration.ModifyDate = DateTime.UtcNow;
                            Temp_OrderConfiguration.FireOrdersUponSavingAnOrder = orderConfigurationRequest.FireOrdersUponSavingAnOrder;
                            dbEntities.OrderConfiguration.Add(Temp_OrderConfiguration);
                            dbEntities.SaveChanges();

                            // OrderConfigurationID is copied only after SaveChanges, when any key
                            // generated by the database has been written back to the entity.
                            obj.UserID = Temp_OrderConfiguration.UserID;
                            obj.PrintOrderOnPayment = Temp_OrderConfiguration.PrintOrderOnPayment;
                            obj.PrintAllItem = Temp_OrderConfiguration.PrintAllItem;
                            obj.PrintOnlyNewItem = Temp_OrderConfiguration.PrintOnlyNewItem;
                            obj.IsDelete = Temp_OrderConfiguration.IsDelete;
                            obj.IsActive = Temp_OrderConfiguration.IsActive;
                            obj.CreateDate = Convert.ToString(Temp_OrderConfiguration.CreateDate);
                            obj.ModifyDate = Convert.ToString(Temp_OrderConfiguration.ModifyDate);
                            obj.OrderConfigurationID = Temp_OrderConfiguration.OrderConfigurationID;
                            obj.FireOrdersUponSavingAnOrder = Temp_OrderConfiguration.FireOrdersUponSavingAnOrder;

                            response.ResponseData = obj;
                            response.Message = GenericHandler.GetResourceValue("OrderConfigureAdded", userLanguage);
                            response.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            return response;

                        }
                    }
                    else
                    {
                        // No matching login row: the language is still empty and nothing is
                        // written.
                        response.Message = GenericHandler.GetResourceValue("invalidUser", userLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                        return response;
                    }
                }
            }
            catch (Exception ex)
            {
                // Status here is the text of MessageLog.Failed, not the localized Failed resource
                // used on the invalidUser path.
                response.Message = GenericHandler.GetResourceValue("InvalidDetails", userLanguage);
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Decrypts a token and accepts it only when all of these hold: field 0 is a positive user
        /// id, field 2 is a time later than UtcNow, the user exists, and a TapMerchantDetails row
        /// with a non-null TapMerchantID exists for that user. On success the response carries the
        /// user's id, names, email, expiry text and merchant id.
        /// </summary>
        public MobileApp.Model.TokenResponseVerification VerifyToken(string TokenKey)
        {
            MobileApp.Model.TokenResponseVerification response = new MobileApp.Model.TokenResponseVerification();
            MobileApp.Model.TokenResponseVerificationData obj = new MobileApp.Model.TokenResponseVerificationData();
            // Never assigned in this method, so every message lookup here uses the empty language
            // value.
            string userLanguage = string.Empty;

            string decryptedData = string.Empty;
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    decryptedData = EncryptManager.Decrypt(TokenKey);
                    // A token with fewer than three '|'-separated fields makes the index below
                    // throw, and a non-numeric field 0 fails Int32.Parse; both end in the
                    // TokenNotVerified catch.
                    var toeknStrs = decryptedData.Split('|');
                    int Userid = Int32.Parse(toeknStrs[0]);
                    string expDate = toeknStrs[2];
                    // When the id is not positive or the expiry has passed, no branch sets
                    // anything. The response is returned as constructed, with no message or status
                    // code.
                    if (Userid > 0)
                    {
                        // Convert.ToDateTime parses the expiry text with the current culture, and
                        // the result is compared directly with UtcNow. Example: a token issued by
                        // GenerateNewToken with UtcNow.AddDays(1) passes for about one day.
                        if (DateTime.UtcNow < Convert.ToDateTime(toeknStrs[2]))
                        {
                            var data = dbEntities.User.Where(x=>x.UserId== Userid).FirstOrDefault();
                            if (data != null)
                            {
                                // A user without a merchant record, or whose TapMerchantID is
                                // null, is rejected even though the token itself decoded.
                                var GetTapId = dbEntities.TapMerchantDetails.Where(x => x.UserID == Userid).FirstOrDefault();
                                if (GetTapId != null && GetTapId.TapMerchantID != null)
                                {
                                    obj.UserId = data.UserId;
                                    obj.EmailId = data.EmailId;
                                    obj.FirstName = data.FirstName;
                                    obj.LastName = data.LastName;
                                    obj.TokenExpiaryTime = expDate;
                                    obj.IsTokenVerified = true;
                                    obj.TapMerchantId= GetTapId.TapMerchantID;

                                    response.ResponseData = obj;
                                                                      
                                    response.Message = GenericHandler.GetResourceValue("TokenVerified", userLanguage);
                                    response.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                                    response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    return response;
                                }
                                else
                                {
                                    // The user exists, but there is no usable merchant id.
                                    response.Message = GenericHandler.GetResourceValue("TokenMerchantNotValid", userLanguage);    
                                    response.Status = MessageLog.Failed.ToString();
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return response;
                                }
                            }
                            else
                            {
                                // The token decoded and has not expired, but no User row has that
                                // id.
                                response.Message = GenericHandler.GetResourceValue("TokenNotVerified", userLanguage);            
                                response.Status = MessageLog.Failed.ToString();
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }                          
                          }
                    }                    
                }
            }
            catch (Exception ex)
            {
                response.Message = GenericHandler.GetResourceValue("TokenNotVerified", userLanguage);                        
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Issues a fresh encrypted token for the account with the given email, whether main user
        /// or sub-user, valid for one day from UtcNow. Returns it with the user id and the expiry
        /// text.
        /// </summary>
        public MobileApp.Model.GenerateTokenDetailResponse GenerateNewToken(string EmailId)
        {
            MobileApp.Model.GenerateTokenDetailResponse response = new MobileApp.Model.GenerateTokenDetailResponse();
            MobileApp.Model.GenerateNewTokenResponseData obj = new MobileApp.Model.GenerateNewTokenResponseData();
            string userLanguage = string.Empty;
            User GetData = new User();
            MobileUserDetails User = new MobileUserDetails();
            int UserId = 0;
            string tokenData = string.Empty;

            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    // Only the first row of the email lookup is used; no row gives an invalidUser
                    // failure.
                    var d = dbEntities.usp_GetDataEmailId(EmailId).FirstOrDefault();
                    if(d != null)
                    {
                        // Sub-users take their password from MobileUserDetails and main users from
                        // User, and both lookups require IsActive true. An inactive or missing row
                        // leaves the variable null, so reading Password below throws and the catch
                        // returns TokenNotVerified.
                        if (d.IsSubUser == true)
                        {
                            User = dbEntities.MobileUserDetails.Where(x => x.EmailId == EmailId && x.IsActive == true).FirstOrDefault();
                            UserId = Convert.ToInt32(d.UserId);
                        }
                        else
                        {

                            GetData = dbEntities.User.Where(x => x.EmailId == EmailId && x.IsActive == true).FirstOrDefault();
                            UserId = Convert.ToInt32(d.UserId);
                        }
                        userLanguage = this.GetUserLanguage(Convert.ToInt32(d.UserId), Convert.ToBoolean(d.IsSubUser));
                        if (d.IsSubUser == true)
                        {
                            UserId = Convert.ToInt32(d.UserId);                            
                        }
                        else
                        {
                            UserId = Convert.ToInt32(d.UserId);                            
                        }
                        if (d.IsSubUser == true)
                        {
                            // The expiry is passed as DateTime.UtcNow.AddDays(1).ToString(),
                            // current-culture text that VerifyToken later parses back with
                            // Convert.ToDateTime.
                            tokenData = TokenHandler.CreateToken(UserId, User.Password, DateTime.UtcNow.AddDays(1).ToString(), "User",null);
                        }
                        else
                        {
                            tokenData = TokenHandler.CreateToken(UserId, GetData.Password, DateTime.UtcNow.AddDays(1).ToString(), "User", null);
                        }
                        // CreateToken's result is decrypted only to read the expiry field, then
                        // encrypted again for the response. An empty result leaves the response
                        // with no data, message or status.
                        if (!string.IsNullOrEmpty(tokenData))
                        {
                            tokenData = EncryptManager.Decrypt(tokenData);
                            var toeknStrs = tokenData.Split('|');
                            string expDate = toeknStrs[2];

                            obj.UserId = UserId;
                            obj.EmailId = EmailId;
                            obj.TokenExpiaryTime = expDate;
                            obj.IsTokenVerified = true;
                            obj.Token = EncryptManager.Encrypt(tokenData);

                            response.ResponseData = obj;
                            response.Message = GenericHandler.GetResourceValue("TokenCreated", userLanguage);
                            response.Status = GenericHandler.GetResourceValue("success", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", userLanguage);
                        response.Status = GenericHandler.GetResourceValue("Failed", userLanguage); 
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }                  
                }                           
            }
            catch (Exception ex)
            {
                // Any exception, including a null user row above, is reported with the
                // TokenNotVerified message.
                response.Message = GenericHandler.GetResourceValue("TokenNotVerified", userLanguage);
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        #region created method getnew InvoiceNumber

        /// <summary>
        /// Builds the next non-recurring invoice number for a merchant: the last six characters of
        /// MerchantId, a hyphen and a four-digit sequence. Example: with prefix 123456 and newest
        /// invoice 123456-0041, the result is 123456-0042, or 123456-0043 if 0042 is already taken.
        /// </summary>
        public string GetNewInvoiceNumber(string MerchantId, MobileApp_Entities dbEntities)
        {
            string NewInvoiceNumber = String.Empty;
            try
            {
                string Id = string.Empty;
                int RecordNo = 1;
                int sequenceNo = 1;
                bool IsExist = false;
                int Count = 0;

                // A MerchantId shorter than six characters makes Substring throw, and the catch
                // returns an empty string. A null MerchantId leaves the prefix empty, so numbers
                // start with a bare hyphen.
                if (MerchantId != null)
                {
                    Id = MerchantId.Substring(MerchantId.Length - 6);
                }
                string invoiceCheck = Id + "-";
                // Newest means highest Id, not highest sequence number. Deleted and recurring
                // invoices are ignored here, but the loop below checks every invoice for a clash.
                var Data = dbEntities.InvoiceDetails.Where(x => x.InvoiceNumber.StartsWith(invoiceCheck) && x.IsRecurringPayment == false && x.IsDeleted == false).OrderByDescending(x => x.Id).FirstOrDefault();

                // With no match the seed is prefix-0000, so the first number issued is
                // prefix-0001.
                var GetInvoiceNo = (Data != null) ? Data.InvoiceNumber : invoiceCheck + "0000";

                var newNumber = GetInvoiceNo.Substring(GetInvoiceNo.Length - 4);
                // If the last four characters are not digits, TryParse sets RecordNo to 0, so the
                // sequence restarts at 0001 and the loop moves past any numbers already taken.
                int.TryParse(newNumber, out RecordNo);
                RecordNo++;
                var _newNumberString = RecordNo.ToString("0000");
                NewInvoiceNumber = Id + "-" + _newNumberString;

                // Runs one count query per candidate until a number is found that no
                // InvoiceDetails row holds under a case-insensitive compare. Deleted and recurring
                // rows count as taken.
                while (!IsExist)
                {
                    Count = dbEntities.InvoiceDetails.Where(x => x.InvoiceNumber.ToLower().Equals(NewInvoiceNumber.ToLower())).Count();
                    if (Count > 0)
                    {
                        string _invoiceChk = NewInvoiceNumber.Substring(NewInvoiceNumber.Length - 4);
                        int.TryParse(_invoiceChk, out sequenceNo);
                        sequenceNo++;
                        var _inv = sequenceNo.ToString("0000");
                        NewInvoiceNumber = Id + "-" + _inv;
                        IsExist = false;
                    }
                    else
                    {
                        IsExist = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return NewInvoiceNumber;
        }
        #endregion

        #region module details
        /// <summary>
        /// Returns one ModuleDetail per VRolePermission row with this ModuleID, copying the id,
        /// name and IsAllow. No other column is filtered, so the same module can appear several
        /// times with differing IsAllow values. ModuleID 0 or a logged exception gives an empty
        /// list.
        /// </summary>
        public List<ModuleDetail> GetModuleDetailByModuleID(int ModuleID, MobileApp_Entities dbEntities)
        {
            List<ModuleDetail> Returnlist = new List<ModuleDetail>();
            try
            {
                if (ModuleID != 0)
                {
                    // ToList runs the query first, so the projection to ModuleDetail happens in
                    // memory.
                    var listModuleOptions = dbEntities.VRolePermission.Where(x => x.ModuleID == ModuleID).ToList();
                    var data = listModuleOptions.Select(obj => new ModuleDetail
                    {
                        ModuleID = obj.ModuleID,
                        ModuleName = obj.ModuleName,
                        IsAllow = obj.IsAllow
                    });
                    Returnlist = data.ToList();
                }
            }
            catch (Exception ex)
            {
                MobileApp.Utility.ErrorLogging.LogError(ex);
            }
            return Returnlist;
        }
        #endregion

        #region created method getnew Recurring Invoice Number

        /// <summary>
        /// Builds a recurring invoice number of the form prefix-NNNN-R-0001, where NNNN is one more
        /// than the four digits at positions 7 to 10 of the latest recurring invoice. Example:
        /// latest 123456-0007-R-0001 gives 123456-0008-R-0001.
        /// </summary>
        public string GetNewRecurringInvoiceNumber(string MerchantId, MobileApp_Entities dbEntities)
        {
            string NewRecurringInvoiceNumber = String.Empty;
            try
            {
                string Id = string.Empty;
                int RecordNo = 1;
                int sequenceNo = 1;
                bool IsExist = false;
                int Count = 0;

                if (MerchantId != null)
                {
                    Id = MerchantId.Substring(MerchantId.Length - 6);
                }
                string invoiceCheck = Id + "-";
                // The lookup is limited only by the -R-0001 text and by the recurring and deleted
                // flags, not by this merchant's prefix. The newest such invoice of any merchant
                // therefore seeds the sequence, and the loop below moves on until the number with
                // this prefix is free.
                var Data = dbEntities.InvoiceDetails.Where(x => x.InvoiceNumber.Contains("-R-0001") && x.IsRecurringPayment == true && x.IsDeleted == false).OrderByDescending(x => x.Id).FirstOrDefault();
                // With no recurring invoice the seed's sequence reads 0000, so the first number is
                // prefix-0001-R-0001.
                var GetInvoiceNo = (Data != null) ? Data.InvoiceNumber : invoiceCheck + "0000-R-0001";
                // Substring(7, 4) reads the digits after a six-character prefix and its hyphen,
                // the same layout that the Id taken from MerchantId produces.
                var newNumber = GetInvoiceNo.Substring(7, 4);
                int.TryParse(newNumber, out RecordNo);
                RecordNo++;
                var _newNumberString = RecordNo.ToString("0000");

                NewRecurringInvoiceNumber = Id + "-" + _newNumberString + "-R-0001";

                // Same clash loop as for normal invoices: on a case-insensitive match, positions 7
                // to 10 of the candidate are incremented and the number is checked again.
                while (!IsExist)
                {
                    Count = dbEntities.InvoiceDetails.Where(x => x.InvoiceNumber.ToLower().Equals(NewRecurringInvoiceNumber.ToLower())).Count();
                    if (Count > 0)
                    {
                        string _invoiceChk = NewRecurringInvoiceNumber.Substring(7, 4);
                        int.TryParse(_invoiceChk, out sequenceNo);
                        sequenceNo++;
                        var _inv = sequenceNo.ToString("0000");
                        NewRecurringInvoiceNumber = Id + "-" + _inv + "-R-0001";
                        IsExist = false;
                    }
                    else
                    {
                        IsExist = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return NewRecurringInvoiceNumber;
        }
        #endregion

    }
}
