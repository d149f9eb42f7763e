using System;
using EMVRetail.Entities;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System.Text;
using System.Reflection;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Handles login and registration functionality
    /// </summary>
    public partial class LoginNRegistration
    {
        #region User Methods

        /// <summary>
        /// Check whether user expired upto expiry days based on his changed password
        /// </summary>
        private static bool UserExpiryCheck(dynamic user)
        {

            //Get the fully qualified name of this method
            string Method = MethodBase.GetCurrentMethod().Name;

            //Initialize the parameters for begining of the method
            StringBuilder builderInput = new StringBuilder();
            builderInput.Append("user : ");
            builderInput.Append(user);
            builderInput.Append(Environment.NewLine);

            //Write trace information of start of this method
            GenericHandler.CreateFunctionStartTrace(Method, builderInput.ToString());

            //declare a bool variable
            bool IsExpired = false;

            try
            {
                //read the expirydays from web.config file
                string AppExpiryDays = Convert.ToString(ConfigurationManager.AppSettings["ExpiryDay"]);

                int ValidExpiryDays = 0;

                //check expity days is not blank
                if (!string.IsNullOrEmpty(AppExpiryDays))
                {
                    ValidExpiryDays = Convert.ToInt32(AppExpiryDays);
                }

                //password never reset counts as expired
                if (string.IsNullOrEmpty(Convert.ToString(user.PasswordResetOn)))
                {
                    IsExpired = true;
                }

                TimeSpan PasswordChange = DateTime.Now.Subtract(user.PasswordResetOn);
                int PasswordDays = PasswordChange.Days;

                //comparing days for user
                if (PasswordDays > ValidExpiryDays)
                {
                    IsExpired = true;
                }

                //Write trace information of end of this method
                GenericHandler.CreateFunctionEndTrace(Method);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return IsExpired;
        }

        /// <summary>
        /// Check whether user is authenticate.
        /// </summary>
        /// <param name="user">User</param>
        ///  <param name="objLogin">LoginRequest</param>
        public static bool AuthenticateUser(dynamic user, LoginRequest objLogin)
        {

            //Get the fully qualified name of this method
            string Method = MethodBase.GetCurrentMethod().Name;

            //Initialize the parameters for begining of the method
            StringBuilder builderInput = new StringBuilder();
            builderInput.Append("objLogin : ");
            builderInput.Append(objLogin);
            builderInput.Append(Environment.NewLine);
            builderInput.Append("user : ");
            builderInput.Append(user);
            builderInput.Append(Environment.NewLine);

            //Write trace information of start of this method
            GenericHandler.CreateFunctionStartTrace(Method, builderInput.ToString());

            bool isauthenticate = false;

            try
            {
                string password = Convert.ToString(objLogin.PassWord).Trim();

                //Encrypted password match with user password 
                isauthenticate = user != null && user.Password.Equals(GetEncryptedPassword(password));

                //Write trace information of end of this method
                GenericHandler.CreateFunctionEndTrace(Method);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return isauthenticate;
        }

        /// <summary>
        /// Checks the user name availability.
        /// </summary>
        /// <param name="objRegister">The object register.</param>
        /// <returns></returns>
        private bool CheckUserNameAvailability(RegistrationRequest objRegister)
        {
            //Get the fully qualified name of this method
            string Method = MethodBase.GetCurrentMethod().Name;

            //Initialize the parameters for begining of the method
            StringBuilder builderInput = new StringBuilder();
            builderInput.Append("objRegister : ");
            builderInput.Append(objRegister);
            builderInput.Append(Environment.NewLine);

            //Write trace information of start of this method
            GenericHandler.CreateFunctionStartTrace(Method, builderInput.ToString());

            try
            {
                int MerchantCount = 0;
                //Get user details based on user name
                using (EMVRetailParadigmDataContext objEntity = new EMVRetailParadigmDataContext())
                {
                    MerchantCount = objEntity.User.Where(x => x.UserName == objRegister.UserName).Count();
                }

                //Write trace information of end of this method
                GenericHandler.CreateFunctionEndTrace(Method);

                return MerchantCount > 0 ? true : false;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Format the success response.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <returns></returns>
        private static string FormatResponse(LoginResponse response)
        {
            //Get the fully qualified name of this method
            string Method = MethodBase.GetCurrentMethod().Name;

            //Initialize the parameters for begining of the method
            StringBuilder builderInput = new StringBuilder();
            builderInput.Append("response : ");
            builderInput.Append(response);
            builderInput.Append(Environment.NewLine);

            //Write trace information of start of this method
            GenericHandler.CreateFunctionStartTrace(Method, builderInput.ToString());

            StringBuilder builder = new StringBuilder();
            builder.Append(ParadigmStaticValue.ResponseTag1 + response.ResponseCode.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag2 + response.Status + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag3 + response.UserId.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag4 + response.IsActive.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag5 + response.IsAdmin.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag6 + response.MCC + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString() + ParadigmStaticValue.splitand.ToString());
            // For taxes indication
            builder.Append(ParadigmStaticValue.ResponseTag11 + response.IsTaxesEnables.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag12 + response.StateTax.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag13 + response.MunicipalTax.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag14 + response.MerchantTypeId.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag15 + response.MID + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag16 + response.TID + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag17 + response.Name + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag18 + response.IsBelviRiaGo.ToString());



            //Write trace information of end of this method
            GenericHandler.CreateFunctionEndTrace(Method);

            return builder.ToString();


        }

        /// <summary>
        /// Error Format response
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private static string ErrorFormatResponse(LoginResponse response)
        {
            //Get the fully qualified name of this method
            string Method = MethodBase.GetCurrentMethod().Name;

            //Initialize the parameters for begining of the method
            StringBuilder builderInput = new StringBuilder();
            builderInput.Append("response : ");
            builderInput.Append(response);
            builderInput.Append(Environment.NewLine);

            //Write trace information of start of this method
            GenericHandler.CreateFunctionStartTrace(Method, builderInput.ToString());

            StringBuilder builder = new StringBuilder();
            builder.Append(ParadigmStaticValue.ResponseTag1 + response.ResponseCode.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag2 + response.Status + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag3 + response.UserId.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag4 + response.IsActive.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag5 + response.IsAdmin.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag6 + response.MCC + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString());

            //Write trace information of end of this method
            GenericHandler.CreateFunctionEndTrace(Method);

            return builder.ToString();

        }

        /// <summary>
        /// Saves the user login info.
        /// </summary>
        /// <param name="objResponse">The obj response.</param>
        /// <returns></returns>
        private static int SaveUserLoginInfo(LoginResponse objResponse)
        {
            //Get the fully qualified name of this method
            string Method = MethodBase.GetCurrentMethod().Name;

            //Initialize the parameters for begining of the method
            StringBuilder builderInput = new StringBuilder();
            builderInput.Append("objResponse : ");
            builderInput.Append(objResponse);
            builderInput.Append(Environment.NewLine);

            //Write trace information of start of this method
            GenericHandler.CreateFunctionStartTrace(Method, builderInput.ToString());

            int logId = 0;
            using (EMVRetailParadigmDataContext objData = new EMVRetailParadigmDataContext())
            {
                try
                {
                    //get current date time
                    DateTime curDateTime = DateTime.Now;

                    UserLogInfo objLog = new UserLogInfo();
                    objLog.UserId = objResponse.UserId;
                    objLog.UserName = objResponse.UserName;
                    objLog.LoginTime = curDateTime;

                    objData.UserLogInfo.Add(objLog);
                    objData.SaveChanges();
                    //Get login detail ID
                    logId = objLog.ID;

                    //Write trace information of end of this method
                    GenericHandler.CreateFunctionEndTrace(Method);
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogError(ex);
                }
                return logId;
            }

        }

        /// <summary>
        /// for login logout page on logout record will save in datbase with timestamp
        /// </summary>
        /// <param name="objLogoutRequest"></param>
        /// <returns></returns>
        public static string SaveUserLogoutInfo(LogoutRequest objLogoutRequest)
        {
            //Get the fully qualified name of this method
            string Method = MethodBase.GetCurrentMethod().Name;

            //Initialize the parameters for begining of the method
            StringBuilder builderInput = new StringBuilder();
            builderInput.Append("LogID : ");
            builderInput.Append(objLogoutRequest.LogId);

            builderInput.Append(Environment.NewLine);
            builderInput.Append(Environment.NewLine);

            //Write trace information of start of this method
            GenericHandler.CreateFunctionStartTrace(Method, builderInput.ToString());

            string status = string.Empty;

            using (EMVRetailParadigmDataContext objData = new EMVRetailParadigmDataContext())
            {
                UserLogInfo objLog = new UserLogInfo();
                objLog = objData.UserLogInfo.Where(x => x.ID == objLogoutRequest.LogId).FirstOrDefault();
                objLog.LogoutTime = DateTime.Now;
                objData.SaveChanges();
                status = Convert.ToString(objLog.ID);
            }

            //Write trace information of end of this method
            GenericHandler.CreateFunctionEndTrace(Method);
            return status;
        }
        #endregion
    }
}
