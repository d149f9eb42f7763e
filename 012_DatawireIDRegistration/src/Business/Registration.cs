/*
 * Registers a merchant's credit and debit merchant/terminal pairs with Datawire and builds a
 * RegistrationResponse that reports the outcome. The single method first confirms that the user
 * row matches the credit merchant and terminal IDs. It then checks that neither combined id is
 * already stored in FirstDataDatawire, and calls DatawireHandler.RegisterWithDataWire for each id
 * that must be registered. On credit success it copies the stored DatawireInfo row into the
 * response. Log text builds up in one StringBuilder that is flushed to ErrorLogging before each
 * handler call and once more in the finally block, between the start and end trace calls.
 */
using DatawireIDRegistration.Entitys;
using DatawireIDRegistration.Models;
using DatawireIDRegistration.Utility;
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DatawireIDRegistration.Business
{
    public class Registration
    {
        /// <summary>
        /// Returns StatusCode "00" only when the credit registration succeeds; every other handled
        /// path sets "03" and Status "Failed", while database or handler exceptions are logged and
        /// rethrown.
        /// </summary>
        public RegistrationResponse MerchantRegistrationDataWire(DataWireRegistration objRegister)
        {
            // The method name is taken by reflection so the start and end trace entries are keyed
            // the same way.
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            string strResult = string.Empty;
            System.Text.StringBuilder sbLogforAll = new System.Text.StringBuilder();


            sbLogforAll.Append("****************************** Start Datawire ***********************************" + Environment.NewLine);
            sbLogforAll.Append(" Datawire registration for merchant " + System.DateTime.Now.ToString() + Environment.NewLine);
            sbLogforAll.Append("Model property" + Environment.NewLine);
            // The whole request model is serialized with JavaScriptSerializer so the log shows
            // every field the caller sent.
            sbLogforAll.Append(new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objRegister) + Environment.NewLine);


            GenericHandler.CreateFunctionStartTrace(strMethodName, sbLogforAll.ToString());
            RegistrationResponse UserAccount = new  RegistrationResponse();
            try
            {
                // The DataWireRegistrationDB context is disposed when the block ends, including
                // when an exception is rethrown.
                using (var dw = new DataWireRegistrationDB())
                {
                    // Registration continues only if a User row matches all three of UserID,
                    // credit merchant ID and credit terminal ID.
                    if (!object.Equals(dw.User.Where(x => x.UserId == objRegister.UserID && x.CreditMerchantID == objRegister.CreditMerchantId && x.CreditTerminalID == objRegister.CreditTerminalId).FirstOrDefault(), null))
                    { 
                        // The id sent to Datawire is the plain concatenation of merchant and
                        // terminal IDs, e.g. "M1" and "T1" give "M1T1".
                        string CreditFirstdataId = objRegister.CreditMerchantId + objRegister.CreditTerminalId;
                        sbLogforAll.Append("CreditFirstDataid = " + CreditFirstdataId + Environment.NewLine);
                        string DebitFirstdataId = objRegister.DebitMerchantId + objRegister.DebitTerminalId;
                        sbLogforAll.Append("DebitFirstdataId = " + DebitFirstdataId + Environment.NewLine);
                        int countCreditFirstDataID = dw.FirstDataDatawire.Where(x => x.FirstDataId.Equals(CreditFirstdataId)).Count();
                        sbLogforAll.Append("countCreditFirstDataID = " + countCreditFirstDataID.ToString() + Environment.NewLine);
                        int countDebitFirstDataID = dw.FirstDataDatawire.Where(x => x.FirstDataId.Equals(DebitFirstdataId)).Count();
                        sbLogforAll.Append("countDebitFirstDataID = " + countDebitFirstDataID.ToString() + Environment.NewLine);
                        // Both counts must be zero; if either id already exists in
                        // FirstDataDatawire, nothing is registered and the else branch reports the
                        // same message as a missing user.
                        if (countCreditFirstDataID <= 0 && countDebitFirstDataID <= 0)
                        {
                            string strCreditdatawireID = string.Empty;
                            string strDebitdatawireID = string.Empty;

                            // One handler instance serves both the credit and the debit
                            // registration.
                            DatawireHandler objDatawireHandler = new DatawireHandler();

                            if (!string.IsNullOrEmpty(CreditFirstdataId))
                            {
                               
                                // The buffer is written out before the handler call and cleared
                                // afterwards, so the log keeps its order in separate chunks and
                                // earlier text is not logged twice.
                                ErrorLogging.LogInfo(sbLogforAll.ToString());
                                // The handler reports success as its return value and gives back
                                // the Datawire ID through the out parameter; that ID is later used
                                // to look up DatawireInfo.
                                bool IsCreditRegistrationSuccess = objDatawireHandler.RegisterWithDataWire(CreditFirstdataId, out strCreditdatawireID);
                                sbLogforAll.Clear();
                                sbLogforAll.Append("IsCreditRegistrationSuccess status = " + IsCreditRegistrationSuccess.ToString() + Environment.NewLine);
                                if (!IsCreditRegistrationSuccess)
                                {
                                    UserAccount.creditMid = "Failed";
                                }
                                else
                                {
                                    UserAccount.creditMid = "Success";
                                }
                            }
                            if (!string.IsNullOrEmpty(DebitFirstdataId))
                            {
                                 // With UseSameMIDTID set, no second registration is made: the
                                 // debit result and Datawire ID are copied from the credit
                                 // registration.
                                 if (objRegister.UseSameMIDTID)
                                {
                                    UserAccount.debitMID = UserAccount.creditMid;
                                    strDebitdatawireID = strCreditdatawireID;
                                    sbLogforAll.Append("if usage same MID/TID , DebitMID =" + UserAccount.debitMID + ",strDebitdatawireID = "+ strDebitdatawireID+ Environment.NewLine);

                                }
                                else
                                {
                                    sbLogforAll.Append("RegisterWithDataWire funcition call if DebitFirstdataId is not null " + Environment.NewLine);
                                    // if we use diffent midnand tid for debit and credit 
                                    ErrorLogging.LogInfo(sbLogforAll.ToString());
                                    // The debit Datawire ID from this call is only logged and is
                                    // never placed in the response.
                                    bool IsDebitRegistrationSuccess = objDatawireHandler.RegisterWithDataWire(DebitFirstdataId, out strDebitdatawireID);
                                    sbLogforAll.Clear();
                                    sbLogforAll.Append("DebitFirstdataId > IsDebitregistrationSuccess status = " + IsDebitRegistrationSuccess.ToString() + Environment.NewLine);
                                    if (!IsDebitRegistrationSuccess)
                                    {
                                        UserAccount.debitMID = "Failed";
                                    }
                                    else
                                    {
                                        UserAccount.debitMID = "Success";
                                    }
                                }
                            }

                            // if credit mid registration successfull then fetch the data wire informations from the data wire info table.

                            if (UserAccount.creditMid.ToLower().Equals("success"))
                            {
                                // Success depends only on the credit result, so a failed debit
                                // registration can still return "00".
                                UserAccount.StatusCode = "00";
                              

                                // The DatawireInfo row is looked up by the ID that the credit
                                // registration returned through the out parameter.
                                DatawireInfo dataWireInfo = dw.DatawireInfo.Where(x => x.DatawireID == strCreditdatawireID).FirstOrDefault();

                                sbLogforAll.Append("Start log forsuccess Registeration with CreditMid "+ Environment.NewLine);
                                sbLogforAll.Append("Data Wire details from datawireinfo table "+ Environment.NewLine);
                                sbLogforAll.Append(dataWireInfo);
                                sbLogforAll.Append(Environment.NewLine);
                                UserAccount.DatawireID = dataWireInfo.DatawireID;
                                UserAccount.DatwireXml = dataWireInfo.DatwireXml;
                                UserAccount.Message = "Successfull";
                                sbLogforAll.Append("DatawireID " + UserAccount.DatawireID + Environment.NewLine);
                                sbLogforAll.Append("DatwireXml " + UserAccount.DatwireXml + Environment.NewLine );
                                sbLogforAll.Append("Message " + UserAccount.Message + Environment.NewLine);
                                sbLogforAll.Append("End log for success Registeration with CreditMid " + Environment.NewLine);
                            }
                            else
                            {
                                sbLogforAll.Append("Start log for failed Registeration " + Environment.NewLine);
                                // When the credit registration fails, no Message is set; only
                                // StatusCode and Status are.
                                UserAccount.StatusCode = "03";
                                UserAccount.Status = "Failed";
                                sbLogforAll.Append("StatusCode " + UserAccount.StatusCode + Environment.NewLine);
                                sbLogforAll.Append("Status " + UserAccount.Status + Environment.NewLine);
                                sbLogforAll.Append("End log for failed Registeration " + Environment.NewLine);
                            }
                        }
                        else
                        {
                            UserAccount.StatusCode = "03";
                            UserAccount.Status = "Failed";
                            UserAccount.Message = "Requested User or Merchant Id Not avalable in database";
                            sbLogforAll.Append("StatusCode " + UserAccount.StatusCode + Environment.NewLine);
                            sbLogforAll.Append("Status " + UserAccount.Status + Environment.NewLine);
                            sbLogforAll.Append("Message " + UserAccount.Message + Environment.NewLine);
                        }
                    }
                    else
                    {
                        UserAccount.StatusCode = "03";
                        UserAccount.Status = "Failed";
                        UserAccount.Message = "Requested User or Merchant Id Not avalable in database";
                        sbLogforAll.Append("StatusCode " + UserAccount.StatusCode + Environment.NewLine);
                        sbLogforAll.Append("Status " + UserAccount.Status + Environment.NewLine);
                        sbLogforAll.Append("Message " + UserAccount.Message + Environment.NewLine);
                    }

                }
            }
            catch (Exception ex)
            {
                 
                // The caller never sees this Status, because the exception is rethrown; it only
                // appears in the log.
                UserAccount.Status = "Datawire Registartion Failed";
                sbLogforAll.Append("catch function " + UserAccount.Status) ;
                 
                sbLogforAll.Append( "exception " + ex?.ToString()) ;
                sbLogforAll.Append("inner exception " + ex.InnerException?.ToString());
                // Rethrowing hands the failure to the caller, and the finally block still flushes
                // the log and closes the trace.
                throw ex;
            }
            finally
            {
                // The closing banner and everything collected since the last flush are written
                // together here, on success and on failure alike.
                sbLogforAll.Append(Environment.NewLine + "****************************** End Datawire Logs ***********************************");
                ErrorLogging.LogInfo(sbLogforAll.ToString());
                GenericHandler.CreateFunctionEndTrace(strMethodName);

            }

            // creditMid and debitMID hold "Success" or "Failed" for each side that was attempted.
            return UserAccount;
        }
    }
}
