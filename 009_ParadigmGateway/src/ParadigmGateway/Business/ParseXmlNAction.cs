using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ParadigmGateway.Business;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System.Threading;
using log4net;
using System.Diagnostics;
using CAPKeyDownload.Entities;
using CAPKeyDownload.Business;

namespace ParadigmGateway.Business
{
    public class ParseXmlNAction
    {
        #region Variables    
        private int timerCountDown = 4;
        string response = string.Empty;
        private System.Threading.Timer timer;

        #endregion Variables

        #region MainBusinessMethods

        /// <summary>
        /// This method contains all the steps to send request to Paradigm and get response
        /// </summary>
        /// <param name="Requestdata"></param>
        /// <returns></returns>
        public object ParseNSendRequest(string Requestdata)
        {

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("Requestdata : "); strConstructor.Append(Requestdata); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            object objResult = null;
            string strResult = string.Empty;
            Stopwatch sw = new Stopwatch();
            try
            {
                int funCode = GetFunctionCode(Requestdata);
                if (funCode > 0)
                {
                    switch (funCode)
                    {
                        case 800:
                            TransactionRequest objTransactionRequest = (TransactionRequest)FillData(Requestdata, funCode);
                            objTransactionRequest.Industry = objTransactionRequest.Industry; 
                            //to check Industry is retail
                            using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                            {
                                List<UserDetailsRest> UserDetail = new List<UserDetailsRest>();
                                var user = dbContext.User.Where(p => p.UserId == objTransactionRequest.UserID);
                                if (objTransactionRequest.Industry == "retail")
                                {

                                    UserDetail = user.Select(m => new UserDetailsRest
                                    {
                                        UserId = m.UserId,
                                        UserName = m.UserName,
                                        CreditMerchantID = m.CreditMerchantID,
                                        CreditTerminalID = m.CreditTerminalID,
                                        DebitMerchantID = m.DebitMerchantID,
                                        DebitTerminalID = m.DebitTerminalID,
                                        MerchantCategoryCode = m.MerchantCategoryCode,
                                        SystemTrace = m.SystemTrace
                                    }).ToList();
                                }
                                else if (objTransactionRequest.Industry == "restaurant" || objTransactionRequest.Industry == "ticket")
                                {
                                    //to check Industry is restaurant
                                    RestaurantInformation restaurantInformation = new RestaurantInformation();
                                    UserDetail = restaurantInformation.GetUserDetailsByID(objTransactionRequest.UserID);
                                }

                                if (Equals(UserDetail, null) || UserDetail.Count() == 0)
                                {
                                    Reports report = new Reports();
                                    return report.FormatErrorMesaageData("Invalid User");
                                }
                            }

                            if (objTransactionRequest != null)
                            {
                                MessageType msgType = (MessageType)objTransactionRequest.MessageType;
                                Iso8583TransactionEntities objTransEntity = SetEntities(objTransactionRequest, objTransactionRequest.UserID, msgType);
                                SendTransaction objSendTransaction = new SendTransaction();
                                objResult = objSendTransaction.SendCAPRequest(objTransactionRequest.UserID, msgType, objTransEntity);
                                timerCountDown = 4;
                                response = string.Empty;
                                if (string.IsNullOrEmpty(Convert.ToString(objResult)))
                                {
                                    throw new Exception("Response Not Found!");
                                }
                            }
                            else
                            {
                                throw new Exception("Error in setting transaction request");
                            }
                            break;

                        case 810:
                            TransactionRequest objTransactionRequest810 = (TransactionRequest)FillData(Requestdata, funCode);
                            objTransactionRequest810.Industry = objTransactionRequest810.Industry;
                            //to check Industry is retail
                            using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                            {
                                List<UserDetailsRest> UserDetail = new List<UserDetailsRest>();
                                var user = dbContext.User.Where(p => p.UserId == objTransactionRequest810.UserID);
                                if (objTransactionRequest810.Industry == "retail")
                                {

                                    UserDetail = user.Select(m => new UserDetailsRest
                                    {
                                        UserId = m.UserId,
                                        UserName = m.UserName,
                                        CreditMerchantID = m.CreditMerchantID,
                                        CreditTerminalID = m.CreditTerminalID,
                                        DebitMerchantID = m.DebitMerchantID,
                                        DebitTerminalID = m.DebitTerminalID,
                                        MerchantCategoryCode = m.MerchantCategoryCode,
                                        SystemTrace = m.SystemTrace
                                    }).ToList();
                                }
                                else if (objTransactionRequest810.Industry == "restaurant" || objTransactionRequest810.Industry == "ticket")
                                {
                                    //to check Industry is restaurant
                                    RestaurantInformation restaurantInformation = new RestaurantInformation();
                                    UserDetail = restaurantInformation.GetUserDetailsByID(objTransactionRequest810.UserID);
                                }

                                if (Equals(UserDetail, null) || UserDetail.Count() == 0)
                                {
                                    Reports report = new Reports();
                                    return report.FormatErrorMesaageData("Invalid User");
                                }
                            }
                            if (objTransactionRequest810 != null)
                            {
                                MessageType msgType = (MessageType)objTransactionRequest810.MessageType;
                                Iso8583TransactionEntities objTransEntity = SetEntities(objTransactionRequest810, objTransactionRequest810.UserID, msgType);
                                SendTransaction objSendTransaction = new SendTransaction();
                                objResult = objSendTransaction.DownloadCAPkeyData(objTransactionRequest810.UserID, msgType, objTransEntity);
                                timerCountDown = 4;
                                response = string.Empty;
                                if (string.IsNullOrEmpty(Convert.ToString(objResult)))
                                {
                                    throw new Exception("Response Not Found!");
                                }
                            }
                            else
                            {
                                throw new Exception("Error in setting transaction request");
                            }
                            break;

                        default:
                            throw new Exception(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                    }
                }
                else
                {
                    throw new Exception(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                objResult = ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
                if (sw.IsRunning)
                {
                    sw.Stop();
                    timer.Dispose();
                }
                throw ex.InnerException;
            }

            return objResult;
        }

        /// <summary>
        /// This method is used to format error message response.
        /// </summary>
        /// <param name="ErrorMsg"></param>
        /// <returns></returns>
        public string ErrorFormatResponse(string _ResponseCode, string _ErrorMsg)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(ParadigmStaticValue.ResponseTag0);
                sb.Append(_ResponseCode);
                sb.Append(ParadigmStaticValue.splitand.ToString());
                sb.Append(ParadigmStaticValue.ResponseTag1);
                sb.Append(_ErrorMsg);
                sb.Append(ParadigmStaticValue.splitand.ToString());
                sb.Append(ParadigmStaticValue.ResponseTag2);
                sb.Append(string.Empty);
                sb.Append(ParadigmStaticValue.splitand.ToString());
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
            }
            return sb.ToString();
        }

        /// <summary>
        /// This method is used to save cash transaction details in database and send response.
        /// </summary>
        /// <param name="objTransactionRequest"></param>
        /// <returns></returns>

        private static string saveCashTransaction(TransactionRequest objTransactionRequest)//changes for OpenCashRefund
        {
            string strResult = string.Empty;


            #region CashRefund
            //to check for refund transaction
            try
            {
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                StringBuilder strConstructor = new StringBuilder();
                strConstructor.Append("objTransactionRequest : "); strConstructor.Append(objTransactionRequest); strConstructor.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
                TransactionResponseModel objResponseModel = new TransactionResponseModel();
                using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                {
                    User objUser = (from p in dbContext.User.Where(p => p.UserId == objTransactionRequest.UserID).ToList() select p).FirstOrDefault();
                    DateTime dtUserDateTime = DateTime.UtcNow;

                    if (objTransactionRequest.MessageType == (int)MessageType.Cash)
                    {
                        //to validate the cash sale
                        string[] transactionTypes = new string[] { MessageType.Cash.ToString(), MessageType.CashReversalRequest.ToString() };
                        var TransactionDetails = dbContext.TransactionInfo.Where(p => p.UserId == objTransactionRequest.UserID && p.SystemTrace == objTransactionRequest.UserSystemTrace && transactionTypes.Contains(p.TransactionType)).OrderByDescending(p => p.TransactionDateTime);
                        if (TransactionDetails.ToList().Count() > 0)
                        {
                            if (TransactionDetails.Count(E => E.TransactionType.Equals(MessageType.CashReversalRequest.ToString())) > 0)
                            {
                                objTransactionRequest.MessageType = (int)MessageType.CashReversalRequest;
                            }
                            else
                            {
                                objResponseModel = new TransactionResponseModel()
                                {
                                    ResponseCode = ParadigmStaticValue.ResponseCode,
                                    UserID = objTransactionRequest.UserID,
                                    ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                    AuthCode = ParadigmStaticValue.AuthCode,
                                    Date = dtUserDateTime.ToString(ParadigmStaticValue.DateFormatMMdd),
                                    Time = dtUserDateTime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                    MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                    TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                    TransactionAmount = Convert.ToDouble(TransactionDetails.FirstOrDefault().TransactionAmount),
                                    SalesTax = Convert.ToDouble(TransactionDetails.FirstOrDefault().SalesTax),
                                    MuncipalTax = Convert.ToDouble(TransactionDetails.FirstOrDefault().MuncipalTax),
                                    ServiceTaxAmount = Convert.ToDouble(TransactionDetails.FirstOrDefault().ServiceTax),
                                    SystemTrace = TransactionDetails.FirstOrDefault().SystemTrace,
                                    TransactionType = MessageType.CashReversalRequest.ToString(),
                                    PaymentMode = ParadigmStaticValue.TansactionType,
                                    PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                    AdditionalAmount = 0.0,
                                    InvoiceNumber = Convert.ToString(TransactionDetails.FirstOrDefault().InvoiceNumber),
                                    NonTaxableAmount = Convert.ToDouble(TransactionDetails.FirstOrDefault().NonTaxableTransAmount),
                                    Total = Convert.ToDouble(TransactionDetails.FirstOrDefault().Total),
                                };
                            }//if else for cash reversal request
                        }//if to check the count in TransInfo
                        else
                        {
                            ParseXmlNAction parseXml = new ParseXmlNAction();
                            return strResult = parseXml.ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
                        }
                    }//if for cash trans
                    /*if condition for cash trans over*/
                    else if (objTransactionRequest.MessageType == (int)MessageType.CashRefundRequest)
                    {
                        //for refund request
                        int trace = 0;
                        trace = objUser.SystemTrace;
                        trace = trace + 1;
                        string strTerminalSystemTrace = trace.ToString().PadLeft(6, '0');
                        int number = objUser.RetrievalRefNo;
                        double salesTax = 0.0;
                        double muncipalTax = 0.0;
                        decimal stateTaxPercent = 0.000m;
                        decimal muncipalTaxPercent = 0.000m;
                        double serviceTax = 0.0;
                        decimal serviceTaxPercent = 0.000m;
                        double totalAmount = 0.0;
                        if (objTransactionRequest.UserSystemTrace > 0)
                        {
                            TransactionInfo objTransactionInfo = dbContext.TransactionInfo.Where(p => p.UserId == objTransactionRequest.UserID && p.SystemTrace == objTransactionRequest.UserSystemTrace && p.TransactionType.Equals(MessageType.Cash.ToString())).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();
                            objTransactionRequest.TransactionAmount = objTransactionInfo.TransactionAmount.GetValueOrDefault();
                            stateTaxPercent = Convert.ToDecimal(objTransactionInfo.StateTaxPercent);
                            muncipalTaxPercent = Convert.ToDecimal(objTransactionInfo.MunicipalTaxPercent);
                            serviceTaxPercent = objTransactionInfo.ServiceTaxPercent;
                            //percentages are stored in the objtransactioninfo
                            muncipalTax = Convert.ToDouble(objTransactionInfo.MuncipalTax);
                            salesTax = Convert.ToDouble(objTransactionInfo.SalesTax);
                            serviceTax = Convert.ToDouble(objTransactionInfo.ServiceTax);
                            totalAmount = objTransactionInfo.Total.GetValueOrDefault();
                            trace = objTransactionRequest.UserSystemTrace;
                            objTransactionRequest.TransAmtWithoutTax = Convert.ToDouble(objTransactionInfo.NonTaxableTransAmount);
                        }
                        else
                        {
                            /*This block of code covers the scenario where the user is not allowed to use Lotto feature i.e. User MID and TID is mapped to CAP Key only.
                             TaxDetails are set by the using hence we are using it if the user does not allow Lotto opertion.*/
                            if (objTransactionRequest.StateTax > 0)
                            {
                                if (objTransactionRequest.ManualTaxType.Equals("A"))
                                {
                                    salesTax = objTransactionRequest.StateTax;
                                    try
                                    {
                                        stateTaxPercent = Convert.ToDecimal(((objTransactionRequest.StateTax * 100) / objTransactionRequest.TransactionAmount));
                                    }
                                    catch
                                    {

                                    }

                                }//if to check the tax type for state
                                else
                                {
                                    salesTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.StateTax);
                                    try
                                    {
                                        stateTaxPercent = Convert.ToDecimal(objTransactionRequest.StateTax);
                                    }
                                    catch
                                    {

                                    }
                                }//else to check the tax type for state
                            }//if check the state tax should greater than zero 
                              /*START : TRA-10576*/
                            if (objTransactionRequest.MunicipalTax > 0)
                            {
                                if (objTransactionRequest.ManualTaxType.Equals("A"))
                                {
                                    muncipalTax = objTransactionRequest.MunicipalTax;
                                    try
                                    {
                                        muncipalTaxPercent = Convert.ToDecimal(((objTransactionRequest.MunicipalTax * 100) / objTransactionRequest.TransactionAmount));
                                    }
                                    catch
                                    {

                                    }

                                }//if to check the tax type for municiapl
                                else
                                {
                                    muncipalTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.MunicipalTax);
                                    try
                                    {
                                        muncipalTaxPercent = Convert.ToDecimal(objTransactionRequest.MunicipalTax);
                                    }
                                    catch
                                    {

                                    }
                                }//else to check the tax type for municipal
                            }//if check the municipal tax should greater than zero
                             /*END : TRA-10576*/
                            if (objUser.IsServiceTax == true)
                            {
                                //Can not save in serivcie tax price because using alloted service tax rate
                                if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax)
                                {
                                    serviceTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                    try
                                    {
                                        serviceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
                                    serviceTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objUser.ServiceTax);
                                    try
                                    {
                                        serviceTaxPercent = Convert.ToDecimal(objUser.ServiceTax);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        objResponseModel = new TransactionResponseModel()
                        {
                            ResponseCode = ParadigmStaticValue.ResponseCode,
                            UserID = objTransactionRequest.UserID,
                            ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                            AuthCode = ParadigmStaticValue.AuthCode,
                            Date = dtUserDateTime.ToString(ParadigmStaticValue.DateFormatMMdd),
                            Time = dtUserDateTime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                            MerchantID = ParadigmStaticValue.MerchantIDForCash,
                            TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                            TransactionAmount = objTransactionRequest.TransactionAmount,
                            SystemTrace = trace,
                            TransactionType = MessageType.CashRefundRequest.ToString(),
                            PaymentMode = ParadigmStaticValue.TansactionType,
                            PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                            AdditionalAmount = 0.0,
                            NonTaxableAmount = objTransactionRequest.TransAmtWithoutTax,
                            StateTaxPercent = stateTaxPercent,
                            MuncipalTaxPercent = muncipalTaxPercent,
                            ServiceTaxPercent = serviceTaxPercent,
                            SalesTax = salesTax,
                            MuncipalTax = muncipalTax,
                            ServiceTaxAmount = serviceTax,
                        };
                        objResponseModel.Total = (totalAmount > 0) ? totalAmount : objResponseModel.TransactionAmount + objResponseModel.SalesTax + objResponseModel.MuncipalTax + objResponseModel.NonTaxableAmount + serviceTax;
                    }
                    else
                    {
                        int number = 0;
                        int tracenew = 0;
                        tracenew = objUser.SystemTrace;
                        tracenew = tracenew + 1;
                        string systemTrace = tracenew.ToString().PadLeft(6, '0');
                        number = objUser.RetrievalRefNo;
                        double salesTax = 0.0;
                        double muncipalTax = 0.0;
                        decimal stateTaxPercent = 0.000m;
                        decimal muncipalTaxPercent = 0.000m;
                        if (objUser.IsTaxesEnables == true && objTransactionRequest.AllowLotoGeneration)
                        {
                            if (objTransactionRequest.StateTax > 0)
                            {
                                if (objTransactionRequest.ManualTaxType.Equals("A"))
                                {
                                    salesTax = objTransactionRequest.StateTax;
                                    try
                                    {
                                        stateTaxPercent = Convert.ToDecimal(((objTransactionRequest.StateTax * 100) / objTransactionRequest.TransactionAmount));
                                    }
                                    catch
                                    {

                                    }
                                }//if to check the state tax type
                                else
                                {
                                    salesTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.StateTax);
                                    try
                                    {
                                        stateTaxPercent = Convert.ToDecimal(objTransactionRequest.StateTax);
                                    }
                                    catch
                                    {
                                    }
                                }//else to check the state tax type
                            }//if to check the state tax greater than zero
                            else
                            {
                                salesTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objUser.SaleTax);
                                try
                                {
                                    stateTaxPercent = Convert.ToDecimal(objUser.SaleTax);
                                }
                                catch
                                {

                                }
                            }
                            if (objTransactionRequest.MunicipalTax > 0)
                            {
                                if (objTransactionRequest.ManualTaxType.Equals("A"))
                                {
                                    muncipalTax = objTransactionRequest.MunicipalTax;
                                    try
                                    {
                                        muncipalTaxPercent = Convert.ToDecimal(((objTransactionRequest.MunicipalTax * 100) / objTransactionRequest.TransactionAmount));
                                    }
                                    catch
                                    {
                                    }
                                }//if to check the tax type for municipal
                                else
                                {
                                    muncipalTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.MunicipalTax);
                                    try
                                    {
                                        muncipalTaxPercent = Convert.ToDecimal(objTransactionRequest.MunicipalTax);
                                    }
                                    catch
                                    {
                                    }
                                }

                            }//if to check the municipal tax greate than zero
                            else
                            {
                                muncipalTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objUser.MunicipalTaxs);
                                try
                                {
                                    muncipalTaxPercent = Convert.ToDecimal(objUser.MunicipalTaxs);
                                }
                                catch
                                {

                                }
                            }
                        }
                        double serviceTax = 0.0;
                        decimal serviceaxPercent = 0.000m;
                        if (objUser.IsServiceTax == true)
                        {
                            //Can not save in serivcie tax price because using alloted service tax rate
                            if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax)
                            {
                                serviceTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                try
                                {
                                    serviceaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                serviceTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objUser.ServiceTax);
                                try
                                {
                                    serviceaxPercent = Convert.ToDecimal(objUser.ServiceTax);
                                }
                                catch
                                {

                                }
                            }
                        }
                        objResponseModel = new TransactionResponseModel()
                        {
                            ResponseCode = ParadigmStaticValue.ResponseCode,
                            UserID = objTransactionRequest.UserID,
                            ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                            AuthCode = ParadigmStaticValue.AuthCode,
                            Date = dtUserDateTime.ToString(ParadigmStaticValue.DateFormatMMdd),
                            Time = dtUserDateTime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                            Host = GenericHandler.GetResourceValue("Host"),
                            MerchantID = ParadigmStaticValue.MerchantIDForCash,
                            TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                            TransactionAmount = Convert.ToDouble(objTransactionRequest.TransactionAmount),
                            SalesTax = salesTax,
                            MuncipalTax = muncipalTax,
                            SystemTrace = tracenew,
                            OrderNumber = SetRetrievalRefNumber(number, systemTrace, ParadigmStaticValue.DefaultSystemTrace),
                            TransactionType = ParadigmStaticValue.TansactionType,
                            PaymentMode = ParadigmStaticValue.TansactionType,
                            PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                            AdditionalAmount = 0.0,
                            InvoiceNumber = Convert.ToString(objTransactionRequest.InvoiceNumber),
                            FirstName = Convert.ToString(objTransactionRequest.FirstName),
                            LastName = Convert.ToString(objTransactionRequest.LastName),
                            EMailId = Convert.ToString(objTransactionRequest.EMailId),
                            Description = Convert.ToString(objTransactionRequest.Description),
                            CompanyName = Convert.ToString(objTransactionRequest.CompanyName),
                            StateTaxPercent = stateTaxPercent,
                            MuncipalTaxPercent = muncipalTaxPercent,
                            NonTaxableAmount = objTransactionRequest.TransAmtWithoutTax,
                            ServiceTaxPercent = serviceaxPercent,
                            ServiceTaxAmount = serviceTax
                        };

                        if ((objUser.IsTaxAutoCalculate ?? false) && objTransactionRequest.AllowLotoGeneration)
                        {
                            //amount+city+county+st/100+1 = totalValue;
                            objResponseModel.Total = objResponseModel.TransactionAmount;
                            objResponseModel.TransactionAmount = Math.Round((objResponseModel.Total / (((objUser.SaleTax + objUser.MunicipalTaxs + Convert.ToDouble(serviceaxPercent)) / 100) + 1)), 2, MidpointRounding.AwayFromZero);

                            objResponseModel.SalesTax = Math.Round(((objUser.SaleTax * objResponseModel.TransactionAmount) / 100), 2, MidpointRounding.AwayFromZero);
                            objResponseModel.MuncipalTax = Math.Round(((objUser.MunicipalTaxs * objResponseModel.TransactionAmount) / 100), 2, MidpointRounding.AwayFromZero);
                            objResponseModel.ServiceTaxAmount = Math.Round(((Convert.ToDouble(serviceaxPercent) * objResponseModel.TransactionAmount) / 100), 2, MidpointRounding.AwayFromZero);
                            objResponseModel.TransactionAmount = objResponseModel.TransactionAmount + objResponseModel.NonTaxableAmount;
                            objResponseModel.Total = objResponseModel.Total + objResponseModel.NonTaxableAmount;
                        }
                        else
                        {
                            objResponseModel.Total = objResponseModel.TransactionAmount + objResponseModel.SalesTax + objResponseModel.MuncipalTax + objResponseModel.NonTaxableAmount
                                         + serviceTax;
                        }
                    }

                    if (objTransactionRequest.MessageType != (int)MessageType.CashReversalRequest)
                    {
                        objResponseModel.DeviceSerialNo = objTransactionRequest.DeviceSerialNo;
                        objResponseModel.DeviceModel = objTransactionRequest.DeviceModel;
                        objResponseModel.CardIssuer = "CASH";
                        objResponseModel.AllowLotoGeneration = true;
                        if (!Equals(objTransactionRequest.AllowLotoGeneration, null) && !objTransactionRequest.AllowLotoGeneration)
                        {
                            objResponseModel.AllowLotoGeneration = false;
                        }

                        #region Loto 

                        GenerateLotoUpdateTransaction lotoObj = new GenerateLotoUpdateTransaction();

                        objResponseModel = lotoObj.UpdateTransactionNAssignLotto(objResponseModel);

                        ISO8583Response objISO8583Response = new ISO8583Response();
                        string totalAmount = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponseModel.Total);
                        totalAmount = totalAmount.Replace(".", "");
                        totalAmount = totalAmount.PadLeft(12, '0');
                        objISO8583Response.AmountOfTransaction = totalAmount;

                        string UserAddress = Convert.ToString(objUser.Address) + " (" + Convert.ToString(objUser.MerchantZipCode) + ")";
                        objResponseModel.UserAddress = UserAddress;

                        ResponseHandler objResponseParsing = new ResponseHandler();
                        strResult = objResponseParsing.FormatResponse(objResponseModel, objISO8583Response);
                        #endregion Loto

                    }
                    else
                    {
                        ParseXmlNAction parseXml = new ParseXmlNAction();
                        strResult = parseXml.ErrorFormatResponse(ParadigmStaticValue.ResponseCodeAlreadyRefundorVoid, GenericHandler.GetResourceValue("ErrorResponseMsg"));
                    }
                }

                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw ex.InnerException;
            }

            #endregion CashRefund
            return strResult;
        }

        #region TRA-1568 (Web API Tags Changes)  

        /*This FUnction is used to check the function code to specify request type*/
      
        private static int GetFunctionCode(string Request)
        {

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("Request : "); strConstructor.Append(Request); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            int funCode = 0;
            bool IsCheckFunCode = true;
            if (IsXmlExist(Request))
            {
                try
                {
                    funCode = Convert.ToInt32(XElement.Parse(Request).Descendants("FunctionCode").Select(p => p.Value).ElementAtOrDefault(0));
                }
                catch (FormatException ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw;
                }
            }
            else if (Request.Contains(ParadigmStaticValue.splitand))
            {
                try
                {
                    string RegexArray = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                    string[] requestString = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, RegexArray);
                    if (!Equals(requestString, null) && requestString.Length > 1)
                    {
                        IsCheckFunCode = false;
                        funCode = Convert.ToInt32(requestString[0].Split(ParadigmStaticValue.split_equals)[1]);

                    }

                }
                catch (Exception ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw ex.InnerException;
                }
            }

            if (IsCheckFunCode && funCode.Equals(0))
            {
                throw new Exception(GenericHandler.GetResourceValue("ErrorRequestMsg"));
            }

            GenericHandler.CreateFunctionEndTrace(functionName);

            return funCode;
        }

        /*This FUnction is used to check the xml tag to specify request  format is xml format */
       
        private static bool IsXmlExist(string strXml)
        {
            bool isValidXml = true;

            try
            {

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(strXml);

            }
            catch (System.Xml.XmlException)
            {
                isValidXml = false;
            }

            return isValidXml;


        }
        #endregion TRA-1568 (Web API Tags Changes)

        #region TRA-1570 and 1569 (CAP Key APIs - Login and Download / Web API Tags Changes)

        /*This Method is in used to parse the data in the object*/
        private static object FillData(string Request, int functionCode)
        {
            ErrorLogging.LogInfo(Request);
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("Request : "); strConstructor.Append(Request); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("functionCode : "); strConstructor.Append(functionCode); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            object objTransRequest = null;

            try
            {
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    string RegexArray = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                    string[] requestString = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, RegexArray);
                    switch (functionCode)
                    {

                        #region function code 800 - 
                        case 800:
                            TransactionRequest ObjtransactionRequest = new TransactionRequest();
                            //assign function code
                            if (requestString.Length > 0 && !string.IsNullOrEmpty(requestString[0]))
                            {
                                string funCodeParameter = Convert.ToString(requestString[0]).Trim();

                                ObjtransactionRequest.FunctionCode = funCodeParameter.Length > 4 ? Convert.ToInt32(funCodeParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                ObjtransactionRequest.FunctionCode = 0;
                            }
                            //assign user id
                            if (requestString.Length > 1 && !string.IsNullOrEmpty(requestString[1]))
                            {
                                string userIdParameter = Convert.ToString(requestString[1]).Trim();
                                string strUserId = userIdParameter.Length > 4 ? userIdParameter.Substring(4).Trim() : string.Empty;
                                if (strUserId.All(char.IsDigit) && !string.IsNullOrEmpty(strUserId))
                                {
                                    ObjtransactionRequest.UserID = Convert.ToInt32(strUserId);
                                }
                                else
                                {
                                    using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                                    {
                                        User objUser = (from uid in dbContext.User.Where(uid => uid.UserName.ToLower().Equals(strUserId.ToLower()) && uid.IsActive) select uid).FirstOrDefault();
                                        ObjtransactionRequest.UserID = Equals(objUser, null) ? 0 : objUser.UserId;
                                    }
                                }
                            }
                            else
                            {
                                ObjtransactionRequest.UserID = 0;
                            }
                            //assign merchant id
                            if (requestString.Length > 2 && !string.IsNullOrEmpty(requestString[2]))
                            {
                                string merchantIDParameter = Convert.ToString(requestString[2]).Trim();
                                ObjtransactionRequest.MID = merchantIDParameter.Length > 4 ? merchantIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                ObjtransactionRequest.MID = string.Empty;
                            }
                            //assign terminal id
                            if (requestString.Length > 3 && !string.IsNullOrEmpty(requestString[3]))
                            {
                                string terminalIDParameter = Convert.ToString(requestString[3]).Trim();
                                ObjtransactionRequest.TID = terminalIDParameter.Length > 4 ? terminalIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                ObjtransactionRequest.TID = string.Empty;
                            }

                            //assign device serial number
                            if (requestString.Length > 4 && !string.IsNullOrEmpty(requestString[4]))
                            {
                                string deviceSrNumParameter = Convert.ToString(requestString[4]).Trim();
                                ObjtransactionRequest.DeviceSerialNo = deviceSrNumParameter.Length > 4 ? deviceSrNumParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                ObjtransactionRequest.DeviceSerialNo = string.Empty;
                            }
                            //assign capkeyRequestId
                            if (requestString.Length > 5 && !string.IsNullOrEmpty(requestString[5]))
                            {
                                string capkeyRequestParameter = Convert.ToString(requestString[5]).Trim();
                                ObjtransactionRequest.CapkeyRequestID = capkeyRequestParameter.Length > 4 ? Convert.ToInt64(capkeyRequestParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                ObjtransactionRequest.CardType = string.Empty;
                            }
                            //assign capkeySeqnumber
                            if (requestString.Length > 6 && !string.IsNullOrEmpty(requestString[6]))
                            {
                                string capkeyseqNumParameter = Convert.ToString(requestString[6]).Trim();
                                ObjtransactionRequest.CapkeySeqNumber = capkeyseqNumParameter.Length > 4 ? Convert.ToInt64(capkeyseqNumParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                ObjtransactionRequest.CardCVV = string.Empty;
                            }
                            //set messafe type
                            if (requestString.Length > 7 && !string.IsNullOrEmpty(requestString[7]))
                            {
                                string Parameter = Convert.ToString(requestString[7]).Trim();
                                string debitChoice = Parameter.Length > 4 ? Parameter.Substring(4).Trim() : string.Empty;
                                ObjtransactionRequest.CardType = "CREDIT";
                                ObjtransactionRequest.MessageType = GetMessageType(ObjtransactionRequest.CardType, debitChoice);
                            }
                            
                            //set industry const
                            if (requestString.Length > 8 && !string.IsNullOrEmpty(requestString[8]))
                            {
                                string typeParameter = Convert.ToString(requestString[8]).Trim();
                                ObjtransactionRequest.Industry = typeParameter.Length > 4 ? typeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                ObjtransactionRequest.Industry = string.Empty;
                            }

                            if (!string.IsNullOrEmpty(ObjtransactionRequest.MID) && !string.IsNullOrEmpty(ObjtransactionRequest.TID))
                            {
                                //to check if the principle mid is input then find the user details associated with it and also all other credentials
                                using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                                {
                                    var user = dbContext.User.Where(x => x.CreditMerchantID == ObjtransactionRequest.MID && x.CreditTerminalID == ObjtransactionRequest.TID).FirstOrDefault();
                                    if (!Equals(user, null))
                                    {
                                        ObjtransactionRequest.UserID = user.UserId;
                                    }
                                    else
                                    {
                                        user = (dbContext.User.Where(x => x.DebitMerchantID == ObjtransactionRequest.MID && x.DebitTerminalID == ObjtransactionRequest.TID).FirstOrDefault());
                                        if (!Equals(user, null))
                                        {
                                            ObjtransactionRequest.UserID = user.UserId;
                                        }
                                    }
                                }
                            }
                            objTransRequest = ObjtransactionRequest;
                            break;

                        #endregion 800

                        #region function code 810 - 
                        case 810:
                            TransactionRequest ObjDownloadData = new TransactionRequest();
                            //assign function code
                            if (requestString.Length > 0 && !string.IsNullOrEmpty(requestString[0]))
                            {
                                string funCodeParameter = Convert.ToString(requestString[0]).Trim();

                                ObjDownloadData.FunctionCode = funCodeParameter.Length > 4 ? Convert.ToInt32(funCodeParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                ObjDownloadData.FunctionCode = 0;
                            }
                            //assign user id
                            if (requestString.Length > 1 && !string.IsNullOrEmpty(requestString[1]))
                            {
                                string userIdParameter = Convert.ToString(requestString[1]).Trim();
                                string strUserId = userIdParameter.Length > 4 ? userIdParameter.Substring(4).Trim() : string.Empty;
                                //to check if the input is user id or user name
                                if (strUserId.All(char.IsDigit) && !string.IsNullOrEmpty(strUserId))
                                {
                                    ObjDownloadData.UserID = Convert.ToInt32(strUserId);
                                }
                                else
                                {
                                    using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                                    {
                                        User user = (from uid in dbContext.User.Where(uid => uid.UserName.ToLower().Equals(strUserId.ToLower()) && uid.IsActive) select uid).FirstOrDefault();
                                        ObjDownloadData.UserID = Equals(user, null) ? 0 : user.UserId;
                                    }
                                }
                            }
                            else
                            {
                                ObjDownloadData.UserID = 0;
                            }
                            //assign merchant id
                            if (requestString.Length > 2 && !string.IsNullOrEmpty(requestString[2]))
                            {
                                string merchantIDParameter = Convert.ToString(requestString[2]).Trim();
                                ObjDownloadData.MID = merchantIDParameter.Length > 4 ? merchantIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                ObjDownloadData.MID = string.Empty;
                            }
                            //assign terminal id
                            if (requestString.Length > 3 && !string.IsNullOrEmpty(requestString[3]))
                            {
                                string terminalIDParameter = Convert.ToString(requestString[3]).Trim();
                                ObjDownloadData.TID = terminalIDParameter.Length > 4 ? terminalIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                ObjDownloadData.TID = string.Empty;
                            }

                            //assign device serial number
                            if (requestString.Length > 4 && !string.IsNullOrEmpty(requestString[4]))
                            {
                                string deviceSrNumParameter = Convert.ToString(requestString[4]).Trim();
                                ObjDownloadData.DeviceSerialNo = deviceSrNumParameter.Length > 4 ? deviceSrNumParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                ObjDownloadData.DeviceSerialNo = string.Empty;
                            }

                            //assign capkeyRequestId
                            if (requestString.Length > 5 && !string.IsNullOrEmpty(requestString[5]))
                            {
                                string capkeyRequestParameter = Convert.ToString(requestString[5]).Trim();
                                ObjDownloadData.CapkeyRequestID = capkeyRequestParameter.Length > 4 ? Convert.ToInt64(capkeyRequestParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                ObjDownloadData.CapkeyRequestID = 0;
                            }
                            //assign capkeySeqnumber
                            if (requestString.Length > 6 && !string.IsNullOrEmpty(requestString[6]))
                            {
                                string capkeyseqNumParameter = Convert.ToString(requestString[6]).Trim();
                                ObjDownloadData.CapkeySeqNumber = capkeyseqNumParameter.Length > 4 ? Convert.ToInt64(capkeyseqNumParameter.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                ObjDownloadData.CapkeySeqNumber = 0;
                            }
                            //set messafe type
                            if (requestString.Length > 7 && !string.IsNullOrEmpty(requestString[7]))
                            {
                                string Parameter = Convert.ToString(requestString[7]).Trim();
                                string debitChoice = Parameter.Length > 4 ? Parameter.Substring(4).Trim() : string.Empty;
                                ObjDownloadData.CardType = "CREDIT";
                                ObjDownloadData.MessageType = GetMessageType(ObjDownloadData.CardType, debitChoice);
                            }
                            //set industry const
                            if (requestString.Length > 8 && !string.IsNullOrEmpty(requestString[8]))
                            {
                                string typeParameter = Convert.ToString(requestString[8]).Trim();
                                ObjDownloadData.Industry = typeParameter.Length > 4 ? typeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                ObjDownloadData.Industry = string.Empty;
                            }
                            if (!string.IsNullOrEmpty(ObjDownloadData.MID) && !string.IsNullOrEmpty(ObjDownloadData.TID))
                            {
                                //to check if the principle mid is input then find the user details associated with it and also all other credentials
                                using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                                {
                                    var user = dbContext.User.Where(x => x.CreditMerchantID == ObjDownloadData.MID && x.CreditTerminalID == ObjDownloadData.TID).FirstOrDefault();
                                    if (!Equals(user, null))
                                    {
                                        ObjDownloadData.UserID = user.UserId;
                                    }
                                    else
                                    {
                                        user = (dbContext.User.Where(x => x.DebitMerchantID == ObjDownloadData.MID && x.DebitTerminalID == ObjDownloadData.TID).FirstOrDefault());
                                        if (!Equals(user, null))
                                        {
                                            ObjDownloadData.UserID = user.UserId;
                                        }
                                    }
                                }
                            }
                            objTransRequest = ObjDownloadData;

                            break;
                        #endregion 810
                        default:
                            throw new Exception(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                    }
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                ErrorLogging.LogTrace(ex.InnerException.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw ex.InnerException;
            }
            return objTransRequest;
        }

        #endregion TRA-1570 and 1569 (CAP Key APIs - Login and Download / Web API Tags Changes)

        /// <summary>
        /// This method is used to set entities for sending request bit by bit.
        /// </summary>
        /// <param name="objTransRequest"></param>
        /// <param name="userId"></param>
        /// <param name="objMsgType"></param>
        /// <returns></returns>
        private static Iso8583TransactionEntities SetEntities(TransactionRequest objTransRequest, int userId, MessageType objMsgType)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("objTransRequest : "); strConstructor.Append(objTransRequest); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("userId : "); strConstructor.Append(userId); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("objMsgType : "); strConstructor.Append(objMsgType); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();
            try
            {
                objTransEntity.Industry = objTransRequest.Industry;
                using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                {
                    List<UserDetailsRest> UserDetail=new List<UserDetailsRest>();
                    var user = dbContext.User.Where(p => p.UserId == userId);
                    if (objTransRequest.Industry == "retail")
                    {
           
                        UserDetail = user.Select(m => new UserDetailsRest
                        {
                            UserId = m.UserId,
                            UserName = m.UserName,
                            CreditMerchantID = m.CreditMerchantID,
                            CreditTerminalID = m.CreditTerminalID,
                            DebitMerchantID = m.DebitMerchantID,
                            DebitTerminalID = m.DebitTerminalID,
                            MerchantCategoryCode=m.MerchantCategoryCode,
                            SystemTrace = m.SystemTrace                            
                        }).ToList();
                    }
                    else if (objTransRequest.Industry == "restaurant" || objTransRequest.Industry=="ticket")
                    {
                        //to check Industry is restaurant
                        RestaurantInformation restaurantInformation = new RestaurantInformation();
                        UserDetail = restaurantInformation.GetUserDetailsByID(userId);
                    }

                    int anothertrace = 0;
                    if (UserDetail != null && UserDetail.Count() > 0)
                    {
                        UserDetailsRest objUser = UserDetail.FirstOrDefault();
                        anothertrace = objUser.SystemTrace;
                        anothertrace = anothertrace + 1;
                        if (anothertrace > 999999)
                        {
                            anothertrace = 1;
                        }
                        string strTerminalSystemTrace = anothertrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                        objTransEntity.TerminalId = objUser.CreditTerminalID;
                        objTransEntity.MerchantId = objUser.CreditMerchantID;
                        objTransEntity.MerchantCategoryCode = Convert.ToString(objUser.MerchantCategoryCode);
                        objTransEntity.DeviceModel = objTransRequest.DeviceModel;
                        objTransEntity.DeviceSerialNo = objTransRequest.DeviceSerialNo;
                        objTransEntity.FDPrivateUsageData48 = GetBit48data(objTransRequest);
                        objTransEntity.RequestMessageType = objMsgType.ToString();
                        DateTime currentClientTime = DateTime.UtcNow;
                        objTransEntity.TransmissionDateTime = currentClientTime.ToString(ParadigmStaticValue.DateTimeFormatMMddHHmmss);
                        objTransEntity.SystemTrace = strTerminalSystemTrace;
                        objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objTransEntity.DateLocalTrans = currentClientTime.ToString(ParadigmStaticValue.DateFormatMMdd);
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        objTransEntity.NetworkInternationId = ParadigmStaticValue.NetworkInternationId;
                        objTransEntity.UserSystemTrace = objTransRequest.UserSystemTrace;
                        objTransEntity.CapkeyRequestID = objTransRequest.CapkeyRequestID;
                        objTransEntity.CapkeySeqNumber = objTransRequest.CapkeySeqNumber;
                    }
                    if (objMsgType == MessageType.Capkey)
                    {
                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                    }
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw new Exception(ex.Message);
            }
            return objTransEntity;
        }

        /// <summary>
        /// This method is used to set some Extra fields for reversal requests.
        /// </summary>
        /// <param name="objTransEntity"></param>
        /// <param name="transactionInfo"></param>
        /// <returns></returns>
        private static Iso8583TransactionEntities SetEntitiesForReversalRefund(Iso8583TransactionEntities objTransEntity, dynamic transactionInfo, dynamic responseInfo)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("objTransEntity : "); strConstructor.Append(objTransEntity); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("transactionInfo : "); strConstructor.Append(transactionInfo); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("responseInfo : "); strConstructor.Append(responseInfo); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            try
            {
                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                objTransEntity.PosConditionCode = responseInfo.POSConditionCosde;
                objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                objTransEntity.AuthIdentificationResponse = responseInfo.AuthCode;
                objTransEntity.ResponseCode = responseInfo.ResponseCode;
                objTransEntity.ReversalBit63 = responseInfo.Bit63; //NetworkRetrievalReferenceId=Bit63
                objTransEntity.TotalAuthAmount = responseInfo.AmountOfTransaction.ToString(); //AmountOfTransaction is just same value of debit sale amount request
                objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfo.PosEntryPinCapabilityMode);
                if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                {
                    objTransEntity.PrimaryAccountNumber = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                    objTransEntity.CardExpirationDate = (objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1]).Substring(0, 4);
                }

                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw ex.InnerException;
            }

            return objTransEntity;
        }

        /// <summary>
        /// This method is used to send Bit48 unique data on request
        /// </summary>
        /// <param name="objTransRequest"></param>
        /// <returns></returns>
        private static string GetBit48data(TransactionRequest objTransRequest)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("objTransRequest : "); strConstructor.Append(objTransRequest); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            string strResult = string.Empty;
            try
            {
                StringBuilder zipAddress48 = new StringBuilder("|00|3199");
                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                {
                    string strZip = objTransRequest.ZipCode.Trim().PadRight(9, (Convert.ToChar(ParadigmStaticValue.Hash)));
                    strZip = strZip.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    strZip = strZip.Replace(" ", ParadigmStaticValue.PI20);
                    zipAddress48.Append(strZip);
                    string strAddress = objTransRequest.StreetAddress.Trim().PadRight(20, (Convert.ToChar(ParadigmStaticValue.Hash)));
                    strAddress = strAddress.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    strAddress = strAddress.Replace(" ", ParadigmStaticValue.PI20);
                    strResult = zipAddress48.Append(strAddress).ToString();
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return strResult;
        }

        /// <summary>
        /// This method is used to prepare unique data for TOR request on Bit48
        /// </summary>
        /// <param name="isTOR"></param>
        /// <returns></returns>
        private static string GetBit48dataForReversalreason(bool isTOR)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("isTOR : "); strConstructor.Append(isTOR); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            string strResult = string.Empty;
            try
            {
                StringBuilder strTORReform48 = new StringBuilder("|00|06");
                string strReversalreason = "25";
                string strClassCodeReversalOrTORException = (isTOR) ? "4021" : "4000";
                strResult = strTORReform48.Append(strReversalreason).Append(strClassCodeReversalOrTORException).ToString();
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return strResult;
        }

        /// <summary>
        /// This method is used to generate the Retrieval number
        /// </summary>
        /// <param name="number"></param>
        /// <param name="systemTrace"></param>
        /// <param name="TerminalId"></param>
        /// <returns></returns>
        private static string SetRetrievalRefNumber(int number, string systemTrace, string TerminalId)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("number : "); strConstructor.Append(number); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("systemTrace : "); strConstructor.Append(systemTrace); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("TerminalId : "); strConstructor.Append(TerminalId); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            string strRefNum = string.Empty;
            try
            {
                string terId = TerminalId.Substring(TerminalId.Length - 2);
                if (systemTrace.Equals(ParadigmStaticValue.MaxsystemTrace))
                {
                    number += 1;
                }
                strRefNum = number.ToString().PadLeft(4, ParadigmStaticValue.Zero) + terId + systemTrace;
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return strRefNum;
        }

        /// <summary>
        /// This method is used to generate alpha Numeric data
        /// </summary>
        /// <param name="pNumber"></param>
        /// <returns></returns>
        private static string GetUniqueAlphaNumericSizeFive(string pNumber)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("pNumber : "); strConstructor.Append(pNumber); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            string strResult = string.Empty;
            try
            {
                string alphaLetter = ParadigmStaticValue.KeyArray;
                if (!string.IsNullOrEmpty(pNumber))
                {
                    int number = Convert.ToInt32(pNumber);
                    if (number < 100000)
                    {
                        strResult = number.ToString().PadLeft(5, ParadigmStaticValue.Zero);
                    }
                    else if (number >= 100000 && number < 360000)
                    {
                        int alpha = (string.IsNullOrEmpty(pNumber.Substring(0, 2))) ? 0 : Convert.ToInt32(pNumber.Substring(0, 2));
                        strResult = ((string.IsNullOrEmpty(alphaLetter[alpha].ToString())) ? Convert.ToString(ParadigmStaticValue.Zero) : Convert.ToString(alphaLetter[alpha])) + pNumber.Substring(pNumber.Length - 4, 4);
                    }
                    else
                    {
                        strResult = pNumber.Substring(pNumber.Length - 4, 4);
                    }
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return strResult;
        }

        /// <summary>
        /// This method is used to classify the cardtype as Credit or Debit requests
        /// </summary>
        /// <param name="cardType"></param>
        /// <returns></returns>
        
        private static int GetMessageType(string cardType, string id)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("cardType : "); strConstructor.Append(cardType); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("id : "); strConstructor.Append(id); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            int type = 0;
            try
            {
                if (string.IsNullOrEmpty(cardType))
                {
                    // when card type is not defined need to check based on transaction type
                    type = string.IsNullOrEmpty(id) ? 0 : Convert.ToInt32(id);
                }
                if (cardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                {
                    type = string.IsNullOrEmpty(id) ? 0 : Convert.ToInt32(id);
                }
                if (cardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                {
                    switch (id)
                    {
                        case "1":
                            type = (int)MessageType.DebitSale;//must map values with enum cause this variable basically represents transaction type
                            break;
                        case "2":
                            type = (int)MessageType.DebitrefundRequest;
                            break;
                        case "3":
                            type = (int)MessageType.DebitReversalRequest;
                            break;
                        case "11":
                            type = (int)MessageType.DebitCashBack;
                            break;
                        default:
                            type = 0;
                            break;
                    }
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return type;
        }

        /// <summary>
        /// This method is used to calculate Statetax and taxtax by Percentage and amount.
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="percentage"></param>
        /// <returns></returns>
        private static double CalculateTaxes(double amount, double percentage)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("amount : "); strConstructor.Append(amount); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("percentage : "); strConstructor.Append(percentage); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            double calAmount = 0.0;
            try
            {
                calAmount = (percentage * amount) / 100;
                calAmount = Math.Round(calAmount, 2, MidpointRounding.AwayFromZero);
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return calAmount;
        }

        /// <summary>
        /// This method is used to check the tax should calculate for transaction or not.
        /// </summary>
        /// <param name="msgType"></param>
        /// <returns></returns>
        private static bool IsTaxCalculative(MessageType msgType)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("msgType : "); strConstructor.Append(msgType); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            bool IsTax = true;
            try
            {
                switch (msgType)
                {
                    case MessageType.CreditSale:
                    case MessageType.DebitSale:
                    case MessageType.CreditCashback:
                    case MessageType.DebitCashBack:
                    case MessageType.Cash:
                        IsTax = true;
                        break;
                    case MessageType.CreditReversalRequest:
                    case MessageType.CreditRefundRequest:
                    case MessageType.DebitReversalRequest:
                    case MessageType.DebitrefundRequest:
                        IsTax = false;
                        break;
                    default:
                        IsTax = false;
                        break;
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return IsTax;
        }


        /// <summary>
        /// Timer callback; once the count-down is low enough it sends a TOR request to Paradigm.
        /// </summary>
        private void TORRequestEvent(object objTimerParameters)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("objTimerParameters : "); strConstructor.Append(objTimerParameters); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            try
            {
                timerCountDown--;
                if (timerCountDown == 0)
                {
                    timer.Dispose();
                }
                Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();
                TimerParameters objTimerPara = (TimerParameters)objTimerParameters;
                Iso8583TransactionEntities objignore = objTimerPara._objTransEntity;
                if (timerCountDown <= 2)
                {
                    switch (objTimerPara._messageType)
                    {
                        case MessageType.CreditSale:
                        case MessageType.CreditReversalRequest:
                        case MessageType.CreditRefundRequest:
                        case MessageType.CreditCashback:
                        case MessageType.ReferralSale:
                        case MessageType.CreditTORRequest:
                            objTimerPara._messageType = MessageType.CreditTORRequest;
                            objTransEntity.RequestMessageType = MessageType.CreditTORRequest.ToString();
                            objTransEntity.PrimaryAccountNumber = objTimerPara._objTransEntity.PrimaryAccountNumber;
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            objTransEntity.AmountOfTransaction = objTimerPara._objTransEntity.AmountOfTransaction;
                            objTransEntity.TransmissionDateTime = objTimerPara._objTransEntity.TransmissionDateTime;
                            objTransEntity.SystemTrace = objTimerPara._objTransEntity.SystemTrace;
                            objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                            objTransEntity.DateLocalTrans = objTimerPara._objTransEntity.DateLocalTrans;
                            objTransEntity.CardExpirationDate = objTimerPara._objTransEntity.CardExpirationDate;
                            objTransEntity.MerchantCategoryCode = objTimerPara._objTransEntity.MerchantCategoryCode;
                            objTransEntity.PosEntryModePinCapability = objTimerPara._objTransEntity.PosEntryModePinCapability;
                            objTransEntity.NetworkInternationId = objTimerPara._objTransEntity.NetworkInternationId;
                            objTransEntity.PosConditionCode = objTimerPara._objTransEntity.PosConditionCode;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.RetrievalRefNumber = objTimerPara._objTransEntity.RetrievalRefNumber;
                            objTransEntity.TerminalId = objTimerPara._objTransEntity.TerminalId;
                            objTransEntity.MerchantId = objTimerPara._objTransEntity.MerchantId;
                            objTransEntity.FDPrivateUsageData48 = objTimerPara._objTransEntity.FDPrivateUsageData48;
                            objTransEntity.MerchantZipCode = objTimerPara._objTransEntity.MerchantZipCode;
                            objTransEntity.AdditionalPosData = objTimerPara._objTransEntity.AdditionalPosData;
                            if (!string.IsNullOrEmpty(objTimerPara._objTransEntity.Track2Data))
                            {
                                objTransEntity.PrimaryAccountNumber = objTimerPara._objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                                objTransEntity.CardExpirationDate = (objTimerPara._objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1]).Substring(0, 4);
                                objTransEntity.Track2Data = string.Empty;
                            }
                            objTransEntity.RequestTransactionAmount = objTimerPara._objTransEntity.RequestTransactionAmount;
                            objTransEntity.CardType = objTimerPara._objTransEntity.CardType;
                            objTransEntity.CVVCode = objTimerPara._objTransEntity.CVVCode;
                            objTransEntity.UserSystemTrace = objTimerPara._objTransEntity.UserSystemTrace;
                            objTransEntity.CustomerNumber = objTimerPara._objTransEntity.CustomerNumber;
                            objTransEntity.EcomURL = objTimerPara._objTransEntity.EcomURL;
                            objTransEntity.LaneNumber = objTimerPara._objTransEntity.LaneNumber;
                            objTransEntity.SellerID = objTimerPara._objTransEntity.SellerID;
                            objignore = objTransEntity;
                            break;
                        case MessageType.DebitSale:
                        case MessageType.DebitReversalRequest:
                        case MessageType.DebitrefundRequest:
                        case MessageType.DebitCashBack:
                        case MessageType.DebitTORRequest:
                            objTimerPara._messageType = MessageType.DebitTORRequest;
                            objTransEntity.RequestMessageType = MessageType.DebitTORRequest.ToString();
                            objTransEntity.PrimaryAccountNumber = objTimerPara._objTransEntity.PrimaryAccountNumber;
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                            objTransEntity.AmountOfTransaction = objTimerPara._objTransEntity.AmountOfTransaction;
                            objTransEntity.TransmissionDateTime = objTimerPara._objTransEntity.TransmissionDateTime;
                            objTransEntity.SystemTrace = objTimerPara._objTransEntity.SystemTrace;
                            objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                            objTransEntity.DateLocalTrans = objTimerPara._objTransEntity.DateLocalTrans;
                            objTransEntity.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                            objTransEntity.MerchantCategoryCode = objTimerPara._objTransEntity.MerchantCategoryCode;
                            objTransEntity.PosEntryModePinCapability = objTimerPara._objTransEntity.PosEntryModePinCapability;
                            objTransEntity.NetworkInternationId = objTimerPara._objTransEntity.NetworkInternationId;
                            objTransEntity.PosConditionCode = objTimerPara._objTransEntity.PosConditionCode;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.RetrievalRefNumber = objTimerPara._objTransEntity.RetrievalRefNumber;
                            objTransEntity.TerminalId = objTimerPara._objTransEntity.TerminalId;
                            objTransEntity.MerchantId = objTimerPara._objTransEntity.MerchantId;
                            objTransEntity.FDPrivateUsageData48 = GetBit48dataForReversalreason(true);
                            objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal;
                            objTransEntity.SMID = ParadigmStaticValue.DefaultSMIDForreversal;
                            if (!string.IsNullOrEmpty(objTimerPara._objTransEntity.Track2Data))
                            {
                                objTransEntity.PrimaryAccountNumber = objTimerPara._objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                                objTransEntity.CardExpirationDate = (objTimerPara._objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1]).Substring(0, 4);
                                objTransEntity.Track2Data = string.Empty;
                            }
                            if (string.IsNullOrEmpty(objTransEntity.CardExpirationDate))
                            {
                                objTransEntity.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                            }
                            objTransEntity.RequestTransactionAmount = objTimerPara._objTransEntity.RequestTransactionAmount;
                            objTransEntity.CardType = objTimerPara._objTransEntity.CardType;
                            objTransEntity.UserSystemTrace = objTimerPara._objTransEntity.UserSystemTrace;
                            objTransEntity.CustomerNumber = objTimerPara._objTransEntity.CustomerNumber;
                            objTransEntity.EcomURL = objTimerPara._objTransEntity.EcomURL;
                            objTransEntity.LaneNumber = objTimerPara._objTransEntity.LaneNumber;
                            objTransEntity.SellerID = objTimerPara._objTransEntity.SellerID;
                            objignore = objTransEntity;
                            break;
                        default:
                            break;
                    }
                }
                SendTransaction objSendTransaction = new SendTransaction();
                response = objSendTransaction.SendCAPRequest(objTimerPara._userID, objTimerPara._messageType, objignore);
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
            }
        }

        /*to handle timer functionality */
        private class TimerParameters
        {
            public int _userID { get; set; }
            public MessageType _messageType { get; set; }
            public Iso8583TransactionEntities _objTransEntity { get; set; }
        }
        #endregion MainBusinessMethods
    }
}
