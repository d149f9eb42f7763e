/*
 * Runs one card-on-file and recurring-schedule request from start to finish. The merchant type
 * selects a MerchantId and TerminalId, which are used to find the owning user. The customer is
 * then found or created, and the charge goes through RequestHandler.ProcessEcommerceTransaction.
 * Its '&'-separated reply is parsed into a COFResponse. Only when the status code is "00" are the
 * card and any schedule stored through SaveCardOnFileDetails. UserID and CustomerId are written
 * back onto the request and read by every later step, so the steps must stay in this order.
 */
using COFandRecurringShedule.DataAccessLayer;
using COFandRecurringShedule.Models;
using COFandRecurringShedule.Utility;
using System;
using System.Text;

namespace COFandRecurringShedule.BussnessLayer
{
    public class CofAndRecurringProcess
    {
        public COFResponse ProcessCardOnFileAndRecurringShedule(COFandRecurringRequest objRequest)
        {
            string MethodName = "ProcessCardOnFileAndRecurringShedule(COFandRecurringRequest objRequest)";
            StringBuilder strLogBuilder = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(MethodName, strLogBuilder.ToString());
            COFResponse objResult = new COFResponse();
            CustomerInformation objCustomerInfo = new CustomerInformation();
            ConfiguredMIDTID objMerchantDetails = new ConfiguredMIDTID();
            SaveCardOnFileDetails objCof = new SaveCardOnFileDetails();
            bool isAlreadyavaliable = false;
            try
            {
                // A merchant type other than "us" or "pr" leaves both ids unset, so the block
                // below is skipped and a default COFResponse is returned.
                objMerchantDetails = GetConfigrationMerchantDetails.GetMerchantMIDTID(objRequest.MerchantType);
                if (!string.IsNullOrEmpty(objMerchantDetails.MerchantId) && !string.IsNullOrEmpty(objMerchantDetails.TerminalId))
                {
                    objMerchantDetails = GetConfigrationMerchantDetails.GetMerchantDetails(objMerchantDetails);
                    // Both the customer match and the card-on-file lookup filter by this UserID,
                    // so it must be set before either runs.
                    objRequest.UserID = objMerchantDetails.Userid;
                    strLogBuilder.Append(Environment.NewLine);
                    strLogBuilder.Append(objRequest.UserID.ToString());
                    if (objRequest.CustomerId <= 0)
                    {

                        // The same request object is passed as both arguments, so a match writes
                        // the found CustomerId straight onto objRequest.
                        isAlreadyavaliable = objCustomerInfo.IscustomerAvalable(objRequest, ref objRequest);

                    }
                    if (!isAlreadyavaliable)
                    {
                        CustomerInfo objCust = objCustomerInfo.SaveCustomerDetails(objRequest);
                        objRequest.CustomerId = objCust.customerid;

                    }
                    strLogBuilder.Append(Environment.NewLine);
                    strLogBuilder.Append(objRequest.CustomerId.ToString());
                    string strResult = RequestHandler.ProcessEcommerceTransaction(objRequest, objMerchantDetails);
                    strLogBuilder.Append(Environment.NewLine);
                    strLogBuilder.Append(strResult.ToString());
                    // Each segment has a 4-character prefix that Remove(0, 4) strips. For example,
                    // a 6-character first segment ending in "00" gives StatusCode "00". Split
                    // always returns at least one element, so index 0 is always read. A segment
                    // shorter than 4 characters, or a non-numeric id or amount, throws and ends in
                    // the catch below.
                    string[] values = strResult.Split('&');
                    int trnId = 0;
                    string transactionStatus = string.Empty;
                    if (values.Length >= 1)
                    {
                        objResult.StatusCode = values[0].ToString().Remove(0, 4);
                    }
                    if (values.Length >= 2)
                    {
                        transactionStatus = values[1].ToString().Remove(0, 4);
                    }
                    if (values.Length >= 3)
                    {
                        // Positions used: 0 status code, 1 transaction status, 2 transaction id, 6
                        // auth code, 8 system trace, 12 amount. A missing id stays 0.
                        trnId = Convert.ToInt32(values[2].ToString().Remove(0, 4));
                    }
                    if (values.Length >= 9)
                    {
                        objResult.SystemTrace = values[8].ToString().Remove(0, 4);
                    }
                    if (values.Length >= 7)
                    {
                        objResult.AuthCode = values[6].ToString().Remove(0, 4);
                    }
                    if (values.Length >= 13)
                    {
                        objResult.TransactionAmount = Convert.ToDecimal(values[12].ToString().Remove(0, 4));
                    }
                    objResult.TransactionStatus = transactionStatus;
                    objResult.TransactionId = Convert.ToString(trnId);
                    if (objResult.StatusCode.Equals("00"))
                    {
                        COFSheduleResponse objCofResp = new COFSheduleResponse();
                        // trnId links the stored card and schedule to this charge through the
                        // master record.
                        objCofResp = objCof.SaveCOFandRecurring(objRequest, objMerchantDetails, trnId);

                        objResult.CofID = objCofResp.CofID;
                        objResult.CoFStatus = objCofResp.CoFStatus;
                        objResult.RecurringID = objCofResp.RecurringID;
                        objResult.RecurringStatus = objCofResp.RecurringStatus;

                        strLogBuilder.Append(Environment.NewLine);
                        strLogBuilder.Append(objCofResp.ToString());
                    }
                    else
                    {
                        objResult.CofID = 0;
                        objResult.CoFStatus = "Card on File not Save ";
                        objResult.RecurringID = 0;
                        objResult.RecurringStatus = "Recurring Not Shedule";
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets whatever fields
                // were filled before the failure.
                ErrorLogging.LogError(ex);
            }
            finally
            {
                // Sits in finally, so the end trace is written on success, on skip and on
                // exception.
                GenericHandler.CreateFunctionEndTrace(MethodName);
            }

            return objResult;
        }

    }
}
