/*
 * Stamps a logout time on a stored user log row, converts lists to and from XML strings, and
 * inserts or updates a merchant's permission limits and MCC record through a data context. Each
 * method catches exceptions inside its try block, logs them through ErrorLogging and returns a
 * default (empty string, null or nothing) instead of rethrowing. SaveUserLogoutInfo opens and
 * disposes its own context. SaveUserPermissionSetting and SaveMCCInfo write through a context
 * passed in by the caller and call SaveChanges on it. The two XML helpers share no state with the
 * rest and can be called in any order.
 */
using EMVRestaurant.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using WCFGlobalBinAPI;
using ErrorLogging = ParadigmGateway.Utility.ErrorLogging;
using ElvaDor.Utility;

namespace ParadigmGateway.Business
{
    /// <summary>
    ///      This Class has the business logic of the EMV Restaurant UserManagement.
    /// </summary>
    public partial class LoginNRegistration
    {


        #region Private Methods








        /// <summary>
        /// This method is used to save in the logout info to the database.
        /// </summary>
        /// <param name="objLogoutRequest">LogoutRequest Type Object</param>
        /// <returns></returns>
        public static string SaveUserLogoutInfo(LogoutRequest objLogoutRequest)
        {
            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // The trace text reads objLogoutRequest.LogId before the try block, so a null request
            // throws here and the exception reaches the caller instead of being logged.
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("LogID : ");
            sbInputParam.Append(objLogoutRequest.LogId);
            sbInputParam.Append(Environment.NewLine);

            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            // This stays empty unless the update completes, so callers get an empty string for any
            // failure, including a LogId that matches no row.
            string logOutId = string.Empty;
            UserLogInfo userInfo;
            try
            {
                using (var db = new EMVRestParadigmDataContext())
                {
                    userInfo = new UserLogInfo();

                    // FirstOrDefault gives null when no row has this ID, and the next line then
                    // throws; the catch logs that exception and the method returns the empty
                    // string.
                    userInfo = db.UserLogInfo.Where(x => x.ID == objLogoutRequest.LogId).FirstOrDefault();
                    // The logout time is the server's local clock, not UTC.
                    userInfo.LogoutTime = DateTime.Now;
                    db.SaveChanges();

                    // The returned value is the updated row's ID as text, for example a LogId of
                    // 42 yields "42".
                    logOutId = Convert.ToString(userInfo.ID);
                }
                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);
            }
            catch (Exception ex)
            {
                //Log the error
                ErrorLogging.LogError(ex);
            }
            return logOutId;
        }

        #endregion

        #region Public Methods










        /// <summary>
        /// This method is used to serialize list
        /// </summary>
        /// <typeparam name="T"> Type of Object.</typeparam>
        /// <param name="emps"> List of object of type T</param>
        /// <returns>
        ///   String Value
        /// </returns>
        public string XmlSerialize<T>(List<T> emps)
        {
            //Created new object
            var xml = string.Empty;
            System.IO.StringWriter srt = new System.IO.StringWriter();
            // A null list throws at emps.GetType() inside the try, so it is logged and an empty
            // string is returned.
            try
            {
                //Serialize the object to xml
                XmlSerializer xsEmp = new XmlSerializer(emps.GetType());
                // The serializer is built from the list's runtime type, so List<T> for the
                // concrete T is written with its standard XmlSerializer root element.
                xsEmp.Serialize(srt, emps);
                xsEmp = null;

                // xml is set only after Serialize returns, so a failure part way through still
                // returns the empty string rather than partial output.
                xml = srt.ToString();
            }
            catch (Exception ex)
            {
                //Log the error.
                ErrorLogging.LogError(ex);
            }

            finally
            {
                // Disposing in finally releases the writer on both the success and the failure
                // path.
                srt.Dispose();
            }
            return xml;

        }

        /// <summary>
        /// This method is used to deserialize the xml to list of object
        /// </summary>
        /// <typeparam name="T"> Type of Object.</typeparam>
        /// <param name="data"> serialized string</param>
        /// <returns>
        ///    List of Object of type T
        /// </returns>
        public List<T> XmlDeserialize<T>(string data)
        {
            Object EmployeeList = null;
            // StringReader rejects a null string in its constructor, and this line sits outside
            // the try, so that exception is not caught here.
            System.IO.TextReader reader = new System.IO.StringReader(data);
            try
            {
                //Deserialize the string to object.
                XmlSerializer xs = new XmlSerializer(typeof(List<T>));
                // Malformed XML or a root that does not match List<T> is logged and leaves
                // EmployeeList null.
                EmployeeList = xs.Deserialize(reader);
            }
            catch (Exception ex)
            {
                //Log the error.
                ErrorLogging.LogError(ex);
            }
            finally
            {
                reader.Dispose();
            }
            // After a failed read the cast of null returns null, not an empty list, so callers
            // must check for null.
            return (List<T>)EmployeeList;
        }




        #endregion
        #region Method

        /// <summary>       
        /// Save User Permission Setting.
        /// </summary>
        /// <param name="db">Data context</param>
        /// <param name="objMerchant">MerchantInfromation Type Object</param>
        /// <param name="CreditMerchantID">Credit merchant id</param>
        /// <param name="CreditTerminalID">Credit terminal id</param>

        private void SaveUserPermissionSetting(EMVRestParadigmDataContext db, MerchantInfromation objMerchant, string CreditMerchantID, string CreditTerminalID)
        {
            try
            {
                // The row is matched on the credit merchant and terminal ID pair, not on the user;
                // if several match, only the first is updated.
                var userObj = db.UserPermissionSetting.Where(x => x.MerchantId == CreditMerchantID && x.TerminalId == CreditTerminalID).FirstOrDefault();

                if (userObj != null)
                {
                    // The update path copies only the limit, card type, discount and BelviriaGo
                    // fields, leaving IsActive, UserId and creation details as stored.
                    userObj.MaxAmount = objMerchant.MaxAmount;
                    userObj.ACHMaxAmount = objMerchant.ACHMaxAmount;
                    userObj.IsBelviriaGo = objMerchant.IsBelviriaGo;
                    userObj.CardType = objMerchant.CardType;
                    userObj.Discount = objMerchant.Discount;
                    userObj.VMDMaxAmount = objMerchant.VMDMaxAmount;
                    userObj.ELVIBEXOptblueMaxAmount = objMerchant.ELVIBEXOptblueMaxAmount;
                    userObj.PinDebitMaxAmount = objMerchant.PinDebitMaxAmount;
                    userObj.ACHCreditMaxAmount = objMerchant.ACHCreditMaxAmount;
                    userObj.PushToCardMaxAmount = objMerchant.PushToCardMaxAmount ;
                }
                else
                {
                    // A new row takes objMerchant.UserID as both owner and creator and starts
                    // active.
                    UserPermissionSetting obj = new UserPermissionSetting()
                    {
                        MaxAmount = objMerchant.MaxAmount,
                        ACHMaxAmount = objMerchant.ACHMaxAmount,
                        IsBelviriaGo = objMerchant.IsBelviriaGo,
                        CardType = objMerchant.CardType,
                        Discount = objMerchant.Discount,
                        VMDMaxAmount = objMerchant.VMDMaxAmount,
                        ELVIBEXOptblueMaxAmount = objMerchant.ELVIBEXOptblueMaxAmount,
                        PinDebitMaxAmount = objMerchant.PinDebitMaxAmount,
                        ACHCreditMaxAmount = objMerchant.ACHCreditMaxAmount,
                        PushToCardMaxAmount = objMerchant.PushToCardMaxAmount,

                        MerchantId = CreditMerchantID,
                        TerminalId =  CreditTerminalID,
                        IsActive = true,
                        UserId = objMerchant.UserID,
                        CreatedDate = DateTime.Now,
                        CreatedBy = objMerchant.UserID,
                    };
                    db.UserPermissionSetting.Add(obj);

                }
                // SaveChanges on the caller's context also commits any other pending changes that
                // context is tracking.
                db.SaveChanges();
                                
                
            }
            catch (Exception ex)
            {
                // Failures are logged but not rethrown, so the caller cannot tell from this method
                // whether the setting was saved.
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>        
        /// Save MCC Info
        /// </summary>
        /// <param name="db">Data context</param>
        /// <param name="objMerchant">MerchantInfromation Type Object</param>
        private void SaveMCCInfo(EMVRestParadigmDataContext db, MerchantInfromation objMerchant)
        {
      
            try
            {
                ErrorLogging.LogInfo("Enter SaveMCCInfo");
                // Only an active MCC row for this user is matched; if none exists, a new one is
                // inserted.
                var MccObj = db.MCCInfo.Where(E=>E.UserId == objMerchant.UserID && E.IsActive == true).FirstOrDefault();
                if (MccObj != null)
                {

                    // Updating sets the modified time and author but does not change IsActive or
                    // UserId.
                    MccObj.MerchantTypeId = objMerchant.MerchantTypeId;
                    MccObj.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                    MccObj.ModifiedOn = DateTime.Now;
                    MccObj.ModifiedBy = objMerchant.ModifiedBy;
                }
                else
                {
                    // A new row has no created-date fields set here; only the modified time and
                    // author are recorded.
                    MCCInfo obj = new MCCInfo();
                    {
                        obj.UserId = objMerchant.UserID;
                        obj.MerchantTypeId = objMerchant.MerchantTypeId;
                        obj.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                        obj.ModifiedOn = DateTime.Now;
                        obj.IsActive = true;
                        obj.ModifiedBy = objMerchant.ModifiedBy;
                    }
                    db.MCCInfo.Add(obj);
                }
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // The exit entry follows the catch, so it is logged whether the save succeeded or
            // failed.
            ErrorLogging.LogInfo("Exit SaveMCCInfo");
        }

        #endregion
    }
}
