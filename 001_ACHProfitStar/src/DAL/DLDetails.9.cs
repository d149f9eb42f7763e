/*
 * Computes sales, municipal, reduced-state and service tax for a user's transaction, and runs a
 * check deposit through a remote SOAP service: it calls Authenticate, GetLocations, CreateBatch
 * and AddItem in turn, then closes the batch and records the close result on the matching
 * mRDCCheckDeposit row. GetTaxCalculatedAmount reads tax settings from the User table or from a
 * stored procedure. It combines the ReturnTax helpers, the local CalculateTaxes rounding helper
 * and, when auto-calculation is on, the external CalculateTaxes routines. The static deposit
 * method creates a DLDetails instance to reach the instance service methods, and passes the
 * PhoneKey, SecurityToken and RequestId from the authenticate response into every later request.
 * GetBatch and UpdateBatchClose map service responses into local response types, force TLS 1.2 for
 * the process before calling, and log and swallow exceptions, returning whatever was already
 * filled in.
 */
using ACHProfitStar.com.ProfitStarmRDC;
using ACHProfitStar.Entity;
using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using ElvaDor.Utility;
using AddItemResponse = ACHProfitStar.ModelAch.AddItemResponse;
using AuthenticateResponse = ACHProfitStar.ModelAch.AuthenticateResponse;
using CreateBatchResponse = ACHProfitStar.ModelAch.CreateBatchResponse;
using GetItemsRequest = ACHProfitStar.ModelAch.GetItemsRequest;
using GetItemsResponse = ACHProfitStar.ModelAch.GetItemsResponse;
using GetLocationsRequest = ACHProfitStar.ModelAch.GetLocationsRequest;
using GetLocationsResponse = ACHProfitStar.ModelAch.GetLocationsResponse;

namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// The response keeps its default fields unless a user row is found and IsTaxesEnables is
        /// true; any exception is logged and the same default response is returned, including the
        /// one thrown when the restaurant procedure returns no rows.
        /// </summary>
        public UserTaxCalculationResponse GetTaxCalculatedAmount(UserTaxCalculationRequest objUserTaxCalculationRequest)
        {

            ErrorLogging.LogInfo("Entering  GetTaxCalculatedAmount");
            UserTaxCalculationResponse objResponse = new UserTaxCalculationResponse();
            try
            {
                using (var context = new ACHProfitStarEntities())
                {
                    List<User> lstUser = new List<User>();
                    // Only the exact, case-sensitive string "Retail" reads the User table; any
                    // other value, including null, goes through the restaurant stored procedure.
                    if (objUserTaxCalculationRequest.IndustryType == "Retail")
                    {
                        // Filtering on IsActive means an inactive or unknown user leaves the list
                        // empty, so the method returns a response with nothing set.
                        lstUser = context.User.Where(p => p.UserId == objUserTaxCalculationRequest.UserId && p.IsActive).ToList();
                    }
                    else
                    {
                        // Only the first row of the procedure result is used; an empty result
                        // makes listBatchTran[0] throw, and the outer catch logs it.
                        var listBatchTran = context.USP_GetUserTaxDetailsForRestaurant(objUserTaxCalculationRequest.UserId).ToList();

                        // A detached User is built from that row, copying only the tax settings
                        // read below, so both industry types share the same calculation path.
                        User objUser = new User();
                        objUser.IsTaxAutoCalculate = listBatchTran[0].IsTaxAutoCalculate;
                        objUser.IsTaxesEnables = listBatchTran[0].IsTaxesEnables;
                        objUser.SaleTax = listBatchTran[0].SaleTax;
                        objUser.MunicipalTaxs = listBatchTran[0].MunicipalTaxs;
                        objUser.ReducedStateTax = listBatchTran[0].ReducedStateTax;
                        objUser.IsServiceTax = listBatchTran[0].IsServiceTax;
                        objUser.ServiceTax = listBatchTran[0].ServiceTax;

                        lstUser.Add(objUser);
                    }


                    // If the retail query matches more than one row, only the first user is used.
                    if (lstUser != null && lstUser.Count > 0)
                    {
                        var user = lstUser.FirstOrDefault();
                        decimal TransactionAmount = objUserTaxCalculationRequest.TransactionAmount;
                        // Both stay 0.0 unless taxes are enabled for the user.
                        double stateTax = 0.0;
                        double localTax = 0.0;


                        // Every tax field, plus IndustryType and UserId, is filled only inside
                        // this block, so a user with taxes disabled gets an empty response.
                        if (user.IsTaxesEnables == true)
                        {
                            // State and municipal amounts are computed by ReturnTax from the full
                            // transaction amount converted to double.
                            var stateTaxLst = ReturnTax.GetStateTax(objUserTaxCalculationRequest, user, Convert.ToDouble(objUserTaxCalculationRequest.TransactionAmount));
                            stateTax = stateTaxLst.salesTaxAmount;
                            var stateTaxPercent = stateTaxLst.stateTaxPercent;
                            var localTaxLst = ReturnTax.GetMunicipalTax(objUserTaxCalculationRequest, user, Convert.ToDouble(objUserTaxCalculationRequest.TransactionAmount));
                            localTax = localTaxLst.MunicipalTaxAmount;
                            var MunicipalTaxPercent = localTaxLst.MunicipalTaxPercent;
                            // The reduced state tax comes from ReturnTax.GetReduceTax, which
                            // receives no amount argument here.
                            var reduceTaxLst = ReturnTax.GetReduceTax(objUserTaxCalculationRequest, user);
                            objResponse.ReducedStateTax = Convert.ToDecimal(reduceTaxLst.reducedTaxAmount);

                            objResponse.MunicipalTax = Convert.ToDecimal(localTax);
                            objResponse.StateTax = Convert.ToDecimal(stateTax);
                            // FoodTransactionAmount echoes the request unless auto-calculation
                            // replaces it from slot 5 below.
                            objResponse.FoodTransactionAmount = objUserTaxCalculationRequest.FoodTransactionAmount;

                            // serviceTax stays 0 when IsServiceTax is off, so ServiceTaxAmount is
                            // then zero.
                            double serviceTax = 0;
                            if (user.IsServiceTax == true)
                            {
                                // A positive service-tax rate on the request overrides the user's
                                // stored rate, and zero or negative falls back to user.ServiceTax;
                                // for example, amount 200 with request rate 5 gives
                                // CalculateTaxes(200, 5) = 10.00.
                                if (objUserTaxCalculationRequest.ServiceTax > 0)
                                {
                                    serviceTax = CalculateTaxes(Convert.ToDouble(TransactionAmount), (objUserTaxCalculationRequest.ServiceTax));
                                    Convert.ToDecimal(objUserTaxCalculationRequest.ServiceTax);
                                }
                                else
                                {
                                    serviceTax = CalculateTaxes(Convert.ToDouble(TransactionAmount), (user.ServiceTax));
                                    Convert.ToDecimal((user.ServiceTax));
                                }
                            }
                            // ServiceTaxAmount is set even when auto-calculation is on, but in
                            // that path it is not added into TransactionAmount.
                            objResponse.ServiceTaxAmount = Convert.ToDecimal(serviceTax);


                            // A null IsTaxAutoCalculate counts as false; when true, the external
                            // routines recompute state, municipal, reduced and food values and
                            // replace the ReturnTax results set above, while ServiceTaxAmount is
                            // kept.
                            if ((user.IsTaxAutoCalculate ?? false) == true)
                            {
                                // Whichever routine runs replaces this six-slot array; only slots
                                // 0, 1, 3 and 5 are read back.
                                double[] taxes = new double[6];
                                // The routine depends on how much of the amount is food: no food
                                // uses the non-food routine, an amount equal to the food amount
                                // uses the food routine with the reduced state rate, and anything
                                // in between uses the mixed routine; for example,
                                // TransactionAmount 50 with FoodTransactionAmount 20 leaves 30, so
                                // the mixed routine runs.
                                if (objUserTaxCalculationRequest.FoodTransactionAmount == decimal.Zero)
                                {
                                    taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objUserTaxCalculationRequest.TransactionAmount));
                                }
                                else if ((objUserTaxCalculationRequest.TransactionAmount - objUserTaxCalculationRequest.FoodTransactionAmount) == decimal.Zero)
                                {
                                    taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(user.ServiceTax, user.MunicipalTaxs, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objUserTaxCalculationRequest.FoodTransactionAmount));
                                }
                                else
                                {
                                    taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objUserTaxCalculationRequest.TransactionAmount), Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objUserTaxCalculationRequest.FoodTransactionAmount));
                                }

                                // As mapped here, slot 0 is state tax, slot 1 municipal tax, slot
                                // 3 reduced state tax and slot 5 the food amount.
                                objResponse.StateTax = Convert.ToDecimal(taxes[0]);
                                objResponse.MunicipalTax = Convert.ToDecimal(taxes[1]);
                                // A zero in slot 3 maps straight to decimal.Zero, and any other
                                // value goes through Convert.ToDecimal.
                                objResponse.ReducedStateTax = taxes[3] == 0 ? decimal.Zero : Convert.ToDecimal(taxes[3]);
                                objResponse.FoodTransactionAmount = Convert.ToDecimal(taxes[5]);
                                // In the auto-calculate path TransactionAmount passes through
                                // unchanged, with no taxes added to it.
                                objResponse.TransactionAmount = objUserTaxCalculationRequest.TransactionAmount;
                            }

                            // IsTaxesEnables is already true inside this block, so this tests only
                            // that auto-calculation is off; the total is then the request amount
                            // plus the three tax amounts, for example 100 + 1.00 municipal + 6.00
                            // state + 0 reduced = 107.00.
                            if (user.IsTaxesEnables == true && (user.IsTaxAutoCalculate ?? false) == false)
                            {
                                objResponse.TransactionAmount = TransactionAmount + objResponse.MunicipalTax + objResponse.StateTax + objResponse.ReducedStateTax;
                            }
                            // Service tax is added on top of the total from the previous step,
                            // again only without auto-calculation; continuing the example, a 10%
                            // rate adds 10.00 for 117.00.
                            if (user.IsServiceTax == true && (user.IsTaxAutoCalculate ?? false) == false)
                            {
                                objResponse.TransactionAmount = objResponse.TransactionAmount + objResponse.ServiceTaxAmount;
                            }

                            objResponse.IndustryType = objUserTaxCalculationRequest.IndustryType;
                            objResponse.UserId = objUserTaxCalculationRequest.UserId;
                        }
                    }

                }
            }
            catch (Exception Ex)
            {
                // Errors are logged and swallowed, so a caller sees a failure only as a response
                // with unset IndustryType and UserId, the same as for a user with taxes disabled.
                ErrorLogging.LogError(Ex);
            }
            ErrorLogging.LogInfo("Existing  AuthorizeTransaction");
            return objResponse;
        }
        /// <summary>
        /// Returns percentage percent of amount, rounded to two decimals with midpoints away from
        /// zero; for example, amount 10.25 and percentage 5 give 51.25 / 100 = 0.5125, which rounds
        /// to 0.51.
        /// </summary>
        private static double CalculateTaxes(double amount, double percentage)
        {
            double total = 0;
            try
            {
                total = (percentage * amount) / 100;
                // Rounding to cents here makes ServiceTaxAmount a two-decimal value before it is
                // converted to decimal.
                total = Math.Round(total, 2, MidpointRounding.AwayFromZero);
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogError(Ex);
            }
            return total;
        }

        /// <summary>
        /// Each step runs only if the previous one produced its key value (security token, location
        /// reference, batch reference); the first step that fails sets ErrorStatus to
        /// ENUMERAT_ION.ErrorStatus with a step-specific message, the request amount and the
        /// current time.
        /// </summary>
        public static MRDCResponse MRDCProfitStar(MRDCRequest objMRDCRequest)
        {
            ErrorLogging.LogInfo("Entering MRDCProfitStar api");
            MRDCResponse objMRDCResponse = new MRDCResponse();
            AuthenticateReq objAuthenticateRequest = new AuthenticateReq();
            AuthenticateResponse objAuthenticateResponse = new AuthenticateResponse();
            GetLocationsRequest objGetLocationsRequest = new GetLocationsRequest();
            GetLocationsResponse objGetLocationsResponse = new GetLocationsResponse();
            CreateBatchReqst objCreateBatchReqst = new CreateBatchReqst();
            CreateBatchResponse objCreateBatchResponse = new CreateBatchResponse();
            GetBatchRequest objGetBatchRequest = new GetBatchRequest();
            GetBatchResponse objGetBatchResponse = new GetBatchResponse();
            UpdateBatchCloseRequest objUpdateBatchCloseRequest = new UpdateBatchCloseRequest();
            UpdateBatchCloseResponse objUpdateBatchCloseResponse = new UpdateBatchCloseResponse();
            GetItemsResponse objGetItemsResponse = new GetItemsResponse();
            GetItemsRequest objGetItemsRequest = new GetItemsRequest();
            AddItemReqst objAddItemReqst = new AddItemReqst();
            GeoLocation geoLocation = new GeoLocation();
            AddItemResponse objAddItemResponse = new AddItemResponse();
            // The service calls are instance methods, so this static method creates its own
            // DLDetails to reach them.
            DLDetails dLDetails = new DLDetails();
            try
            {
                // The caller's device and app fields are copied into the authenticate request, and
                // copied again into the add-item request below.
                objAuthenticateRequest.AppBundleId = objMRDCRequest.AppBundleId;
                objAuthenticateRequest.AppVersion = objMRDCRequest.AppVersion;
                objAuthenticateRequest.DeviceModel = objMRDCRequest.DeviceModel;
                objAuthenticateRequest.DeviceSystemName = objMRDCRequest.DeviceSystemName;
                objAuthenticateRequest.DeviceSystemVersion = objMRDCRequest.DeviceSystemVersion;
                objAuthenticateRequest.PhoneKey = objMRDCRequest.PhoneKey;
                objAuthenticateRequest.UserId = objMRDCRequest.UserId;
                objAuthenticateRequest.Vendor = objMRDCRequest.Vendor;

                ErrorLogging.LogInfo("MRDCProfitStar api Authenticate API call Request:objAuthenticateRequest");
                // SerializeForLog writes requests and responses to the info log around each
                // service call.
                ErrorLogging.LogInfo(SerializeForLog(objAuthenticateRequest));
                objAuthenticateResponse = dLDetails.Authenticate(objAuthenticateRequest);

                ErrorLogging.LogInfo("MRDCProfitStar api Authenticate API call Response:");
                ErrorLogging.LogInfo(SerializeForLog(objAuthenticateResponse));
                    // A result message equal to ENUMERAT_ION.UserNotExist goes straight to the
                    // outer else, which returns that message as the error.
                    if (objAuthenticateResponse.ResultMessage != ENUMERAT_ION.UserNotExist)
                    {
                        // Any other result still needs a non-empty security token; without one,
                        // the authenticate ResultMessage and Status are returned as the error.
                        if (!string.IsNullOrEmpty(objAuthenticateResponse.SecurityToken))
                        {

                            // The PhoneKey, RequestId and SecurityToken from authentication are
                            // reused for every later call in this sequence, including the batch
                            // close.
                            objGetLocationsRequest.PhoneKey = objAuthenticateResponse.PhoneKey;
                            objGetLocationsRequest.RequestId = objAuthenticateResponse.RequestId;
                            objGetLocationsRequest.SecurityToken = objAuthenticateResponse.SecurityToken;
                            ErrorLogging.LogInfo("MRDCProfitStar api GetLocations API call Response:objGetLocationsRequest");
                            ErrorLogging.LogInfo(SerializeForLog(objGetLocationsRequest));
                            objGetLocationsResponse = dLDetails.GetLocations(objGetLocationsRequest);
                            ErrorLogging.LogInfo("MRDCProfitStar api GetLocations API call Response:objGetLocationsRequest");
                            ErrorLogging.LogInfo(SerializeForLog(objGetLocationsRequest));
                            // An empty location reference ends the sequence with
                            // ENUMERAT_ION.LocationError before any batch is created.
                            if (!string.IsNullOrEmpty(objGetLocationsResponse.LocationReference))
                            {
                                objCreateBatchReqst.PhoneKey = objAuthenticateResponse.PhoneKey;
                                objCreateBatchReqst.RequestId = objAuthenticateResponse.RequestId;
                                objCreateBatchReqst.SecurityToken = objAuthenticateResponse.SecurityToken;
                                objCreateBatchReqst.LocationReference = objGetLocationsResponse.LocationReference;
                                ErrorLogging.LogInfo("MRDCProfitStar api create batch API call Response:objCreateBatchReqst");
                                ErrorLogging.LogInfo(SerializeForLog(objCreateBatchReqst));
                                objCreateBatchResponse = dLDetails.CreateBatch(objCreateBatchReqst);


                                ErrorLogging.LogInfo("MRDCProfitStar api create batch API call Response:");
                                ErrorLogging.LogInfo(SerializeForLog(objAuthenticateResponse));
                                // An empty batch reference ends the sequence with
                                // ENUMERAT_ION.BatchError, and there is then no batch to close.
                                if (!string.IsNullOrEmpty(objCreateBatchResponse.BatchReference))
                                {

                                    // The add-item request combines the caller's amount, images,
                                    // user and device data with the batch and location references
                                    // and the authenticate credentials.
                                    objAddItemReqst.Amount = objMRDCRequest.Amount;
                                    objAddItemReqst.BatchReference = objCreateBatchResponse.BatchReference;
                                    objAddItemReqst.FrontImage = objMRDCRequest.FrontImage;
                                    objAddItemReqst.RearImage = objMRDCRequest.RearImage;
                                    objAddItemReqst.LocationReference = objGetLocationsResponse.LocationReference;
                                    objAddItemReqst.UserId = objMRDCRequest.UserId;
                                    objAddItemReqst.CredentialsData.PhoneKey = objAuthenticateResponse.PhoneKey;
                                    objAddItemReqst.CredentialsData.SecurityToken = objAuthenticateResponse.SecurityToken;
                                    objAddItemReqst.RequestId = objAuthenticateResponse.RequestId;
                                    objAddItemReqst.AppBundleId = objMRDCRequest.AppBundleId;
                                    objAddItemReqst.AppVersion = objMRDCRequest.AppVersion;
                                    objAddItemReqst.DeviceModel = objMRDCRequest.DeviceModel;
                                    objAddItemReqst.DeviceSystemName = objMRDCRequest.DeviceSystemName;
                                    objAddItemReqst.DeviceSystemVersion = objMRDCRequest.DeviceSystemVersion;
                                    objAddItemReqst.Vendor = objMRDCRequest.Vendor;
                                    geoLocation.Latitude = Convert.ToDouble(objMRDCRequest.GeoLatitude);
                                    geoLocation.Longitude = Convert.ToDouble(objMRDCRequest.GeoLongitude);
                                    objAddItemReqst.GeoLocationData = geoLocation;

                                    objAddItemResponse = dLDetails.AddItem(objAddItemReqst);

                                    ErrorLogging.LogInfo("MRDC api Authenticate API call Response:objAddItemResponse");
                                    ErrorLogging.LogInfo(SerializeForLog(objAuthenticateResponse));

                                    // A match with ENUMERAT_ION.AddStatusDescription copies the
                                    // item details and the authenticate credentials into the
                                    // response with ErrorStatus "00"; a null StatusDescription
                                    // throws here and lands in the catch below.
                                    if (objAddItemResponse.StatusDescription.Equals(ENUMERAT_ION.AddStatusDescription))
                                    {
                                        objMRDCResponse.ErrorStatus = "00";
                                        objMRDCResponse.ErrorMessage = objAddItemResponse.ProcessingStatusDescription;
                                        objMRDCResponse.Amount = objAddItemResponse.Amount;
                                        objMRDCResponse.BatchReference = objAddItemResponse.BatchReference;
                                        objMRDCResponse.Date = objAddItemResponse.Date;
                                        objMRDCResponse.Description = objAddItemResponse.Description;
                                        objMRDCResponse.IQAStatus = objAddItemResponse.IQAStatus;
                                        objMRDCResponse.ItemReference = objAddItemResponse.ItemReference;
                                        objMRDCResponse.ProcessingStatus = objAddItemResponse.ProcessingStatus;
                                        objMRDCResponse.ProcessingStatusDescription = objAddItemResponse.ProcessingStatusDescription;
                                        objMRDCResponse.StatusDescription = objAddItemResponse.StatusDescription;
                                        objMRDCResponse.TransactionReferenceNumber = objAddItemResponse.TransactionReferenceNumber;
                                        // The authentication credentials go back to the caller
                                        // together with the item result.
                                        objMRDCResponse.SecurityToken = objAuthenticateResponse.SecurityToken;
                                        objMRDCResponse.PhoneKey = objAuthenticateResponse.PhoneKey;

                                    }
                                    else
                                    {
                                        // A rejected item returns the service's StatusDescription
                                        // but no item or batch reference.
                                        objMRDCResponse.ErrorStatus = ENUMERAT_ION.ErrorStatus;
                                        objMRDCResponse.ErrorMessage = ENUMERAT_ION.AddItemError;
                                        objMRDCResponse.Amount = objMRDCRequest.Amount;
                                        objMRDCResponse.Date = System.DateTime.Now;
                                        objMRDCResponse.StatusDescription = objAddItemResponse.StatusDescription;
                                    }


                                    // The batch is closed whether or not the item was accepted, so
                                    // a batch created above is not left open after a rejected
                                    // item.
                                    objUpdateBatchCloseRequest.RequestId = objAuthenticateResponse.RequestId;
                                    objUpdateBatchCloseRequest.PhoneKey = objAuthenticateResponse.PhoneKey;
                                    objUpdateBatchCloseRequest.SecurityToken = objAuthenticateResponse.SecurityToken;
                                    objUpdateBatchCloseRequest.BatchReference = objCreateBatchResponse.BatchReference;

                                    objUpdateBatchCloseResponse = dLDetails.UpdateBatchClose(objUpdateBatchCloseRequest);

                                    // The close counts as done when the status equals
                                    // ENUMERAT_ION.UStatusDescription or when any returned event
                                    // reported the close (IsClosed); the outcome is written to the
                                    // mRDCCheckDeposit row, not to objMRDCResponse.
                                    if (objUpdateBatchCloseResponse.StatusDescription.Equals(ENUMERAT_ION.UStatusDescription) || objUpdateBatchCloseResponse.IsClosed == true)
                                    {
                                        using (var context = new ACHProfitStarEntities())
                                        {
                                            // The row is matched by batch reference; when no row
                                            // matches, nothing changes and SaveChanges has nothing
                                            // to write.
                                            var dbm = context.mRDCCheckDeposit.Where(x => x.BatchReference == objCreateBatchResponse.BatchReference).FirstOrDefault();
                                            if (!Object.Equals(dbm, null))
                                            {
                                                dbm.BatchStatus = ENUMERAT_ION.UStatusDescription;
                                                dbm.BatchSDescription = objUpdateBatchCloseResponse.StatusDescription;
                                            }

                                            context.SaveChanges();
                                        }
                                    }
                                    else
                                    {
                                        if (!objUpdateBatchCloseResponse.StatusDescription.Equals(ENUMERAT_ION.UStatusDescription))
                                        {
                                            using (var context = new ACHProfitStarEntities())
                                            {
                                                var dbm = context.mRDCCheckDeposit.Where(x => x.BatchReference == objCreateBatchResponse.BatchReference).FirstOrDefault();
                                                if (!Object.Equals(dbm, null))
                                                {
                                                    // A failed close stores ENUMERAT_ION.BatchStatus,
                                                    // with the service ResultMessage as the description
                                                    // when it is present (it holds the first validation
                                                    // message after a validation failure) and the status
                                                    // description otherwise.
                                                    dbm.BatchStatus = ENUMERAT_ION.BatchStatus;
                                                    dbm.BatchSDescription = string.IsNullOrEmpty(objUpdateBatchCloseResponse.ResultMessage) ? objUpdateBatchCloseResponse.StatusDescription : objUpdateBatchCloseResponse.ResultMessage;
                                                }
                                                context.SaveChanges();
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    objMRDCResponse.ErrorStatus = ENUMERAT_ION.ErrorStatus;
                                    objMRDCResponse.ErrorMessage = ENUMERAT_ION.BatchError;
                                    objMRDCResponse.Amount = objMRDCRequest.Amount;
                                    objMRDCResponse.Date = System.DateTime.Now;
                                }
                            }
                            else
                            {
                                objMRDCResponse.ErrorStatus = ENUMERAT_ION.ErrorStatus;
                                objMRDCResponse.ErrorMessage = ENUMERAT_ION.LocationError;
                                objMRDCResponse.Amount = objMRDCRequest.Amount;
                                objMRDCResponse.Date = System.DateTime.Now;
                            }
                        }
                        else
                        {
                            objMRDCResponse.ErrorStatus = ENUMERAT_ION.ErrorStatus;
                            objMRDCResponse.ErrorMessage = objAuthenticateResponse.ResultMessage;
                            objMRDCResponse.ProcessingStatusDescription = objAuthenticateResponse.Status;
                            objMRDCResponse.Amount = objMRDCRequest.Amount;
                            objMRDCResponse.Date = System.DateTime.Now;
                        }

                    }
                    else
                    {
                        objMRDCResponse.ErrorStatus = ENUMERAT_ION.ErrorStatus;
                        objMRDCResponse.ErrorMessage = objAuthenticateResponse.ResultMessage;
                        objMRDCResponse.Amount = objMRDCRequest.Amount;
                        objMRDCResponse.Date = System.DateTime.Now;
                    }
            }
            catch (Exception Ex)
            {
                // Any exception overwrites ErrorStatus and ErrorMessage with
                // ENUMERAT_ION.ServiceError, while fields already set on the response are kept.
                ErrorLogging.LogError(Ex);
                objMRDCResponse.ErrorStatus = ENUMERAT_ION.ErrorStatus;
                objMRDCResponse.ErrorMessage = ENUMERAT_ION.ServiceError;
            }
            ErrorLogging.LogInfo("Entering MRDCProfitStar api");
            return objMRDCResponse;
        }
        /// <summary>
        /// Queries the batches for the given credentials and copies each batch and its events into
        /// local Batches and Events arrays of the same lengths.
        /// </summary>
        public GetBatchResponse GetBatch(GetBatchRequest objGetBatchRequest)
        {
            int j = 0;
            ErrorLogging.LogInfo("GetBatch API response : objGetBatchRequest");
            ErrorLogging.LogInfo(SerializeForLog(objGetBatchRequest));
            GetBatchResponse objGetBatchResponse = new GetBatchResponse();
            try
            {

                // The client is built from the named endpoint configuration in the application
                // config.
                var client = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                GetBatchesRequest objRequest = new GetBatchesRequest();
                TokenCredentials objCredentials = new TokenCredentials();

                objRequest.RequestId = objGetBatchRequest.RequestId;
                // A missing RequestDate defaults to the current local time.
                objRequest.RequestDate = objGetBatchRequest.RequestDate == null ? System.DateTime.Now : Convert.ToDateTime(objGetBatchRequest.RequestDate);
                objCredentials.PhoneKey = objGetBatchRequest.PhoneKey;
                objCredentials.SecurityToken = objGetBatchRequest.SecurityToken;
                objRequest.Credentials = objCredentials;
                ErrorLogging.LogInfo("GetBatch API response : objRequest");
                ErrorLogging.LogInfo(SerializeForLog(objRequest));

                // ServicePointManager.SecurityProtocol is process-wide, so this setting replaces
                // the enabled protocols for every later connection the application makes.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                new JavaScriptSerializer().Serialize(objRequest);


                GetBatchesResponse result = client.GetBatches(objRequest);
                // When the service returns no batches, Batch stays unset rather than becoming an
                // empty array.
                if (!Object.Equals(result.Batches, null))
                {
                    var responseBatch = result.Batches;
                    // The array has the response's length and j fills it in order, so every slot
                    // gets a batch.
                    Batches[] lstBatch = new Batches[responseBatch.Length];

                    foreach (var item in responseBatch)
                    {
                        Batches objBatches = new Batches();
                        objBatches.BatchReference = item.BatchReference;
                        objBatches.BatchNumber = item.BatchNumber;
                        objBatches.LocationName = item.LocationName;
                        objBatches.Status = item.Status;
                        objBatches.StatusDescription = item.StatusDescription;
                        objBatches.TotalAmount = item.TotalAmount;
                        objBatches.TotalCount = item.TotalCount;
                        // A batch without events keeps Event unset.
                        if (!Object.Equals(item.Events, null))
                        {
                            var objBatchEvents = item.Events;
                            Events[] listEvents = new Events[objBatchEvents.Length];


                            int count = 0;

                            foreach (var iitem in objBatchEvents)
                            {
                                Events objEvents = new Events();
                                objEvents.Date = iitem.Date;
                                objEvents.Description = iitem.Description;
                                listEvents[count] = objEvents;
                                count++;
                            }
                            objBatches.Event = listEvents;
                        }
                        // j counts batches across the outer loop, and count restarts at zero for
                        // each batch's events.
                        lstBatch[j] = objBatches;
                        j = j + 1;
                    }
                    objGetBatchResponse.Batch = lstBatch;
                }

                // Credentials in the result are copied only when present; otherwise PhoneKey and
                // SecurityToken stay unset.
                if (!Object.Equals(result.Credentials, null))
                {
                    objGetBatchResponse.PhoneKey = result.Credentials.PhoneKey;
                    objGetBatchResponse.SecurityToken = result.Credentials.SecurityToken;
                }


                objGetBatchResponse.RequestId = result.RequestId;
                objGetBatchResponse.ResultCode = result.ResultCode;
                objGetBatchResponse.ResultMessage = result.ResultMessage;

                // A non-empty ValidationResults list overrides the service ResultCode with "03"
                // and takes only the first validation message, dropping the rest.
                if (!object.Equals(result.ValidationResults, default(object)) && result.ValidationResults.Length > 0)
                {

                    objGetBatchResponse.ResultCode = "03";
                    objGetBatchResponse.ErrorMessage = result.ValidationResults[0].Message;
                }


                new JavaScriptSerializer().Serialize(result);
                new JavaScriptSerializer().Serialize(objGetBatchResponse);
                ErrorLogging.LogInfo("GetBatch API response : result");
                ErrorLogging.LogInfo(SerializeForLog(result));
            }
            catch (Exception Ex)
            {
                // Exceptions are logged and swallowed, and the fields already copied are returned.
                ErrorLogging.LogError(Ex);
            }
            ErrorLogging.LogInfo("GetBatch API response : objGetBatchResponse");
            ErrorLogging.LogInfo(SerializeForLog(objGetBatchResponse));
            return objGetBatchResponse;
        }
        /// <summary>
        /// Sends a close-batch update for one batch reference and maps the returned batch,
        /// credentials, result and events, setting IsClosed when an event reports the close.
        /// </summary>
        public UpdateBatchCloseResponse UpdateBatchClose(UpdateBatchCloseRequest objUpdateBatchCloseRequest)
        {
            ErrorLogging.LogInfo("UpdateBatchClose API response : objUpdateBatchCloseRequest");
            ErrorLogging.LogInfo(SerializeForLog(objUpdateBatchCloseRequest));
            UpdateBatchCloseResponse objUpdateBatchCloseResponse = new UpdateBatchCloseResponse();
            try
            {
                var client = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                UpdateBatchRequest objRequest = new UpdateBatchRequest();
                UpdateBatchCriteriaCloseBatch objCriteria = new UpdateBatchCriteriaCloseBatch();
                TokenCredentials objCredentials = new TokenCredentials();

                objRequest.RequestId = objUpdateBatchCloseRequest.RequestId;
                // Unlike GetBatch, the request date here is always the current time.
                objRequest.RequestDate = System.DateTime.Now;
                objCredentials.PhoneKey = objUpdateBatchCloseRequest.PhoneKey;
                objCredentials.SecurityToken = objUpdateBatchCloseRequest.SecurityToken;
                // The batch reference alone identifies which batch to close.
                objCriteria.BatchReference = objUpdateBatchCloseRequest.BatchReference;
                objRequest.Criteria = objCriteria;
                objRequest.Credentials = objCredentials;

                ErrorLogging.LogInfo("UpdateBatchClose API response : objRequest");
                ErrorLogging.LogInfo(SerializeForLog(objRequest));

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;


                UpdateBatchResponse result = client.UpdateBatch(objRequest);
                // With no batch in the result, StatusDescription stays unset, and the deposit
                // sequence's Equals check on it then throws into that method's catch.
                if (!Object.Equals(result.Batch, null))
                {
                    objUpdateBatchCloseResponse.BatchReference = result.Batch.BatchReference;
                    objUpdateBatchCloseResponse.BatchNumber = result.Batch.BatchNumber;
                    objUpdateBatchCloseResponse.LocationName = result.Batch.LocationName;
                    objUpdateBatchCloseResponse.Status = result.Batch.Status;
                    objUpdateBatchCloseResponse.StatusDescription = result.Batch.StatusDescription;
                    objUpdateBatchCloseResponse.TotalAmount = result.Batch.TotalAmount;
                    objUpdateBatchCloseResponse.TotalCount = result.Batch.TotalCount;

                }


                if (!Object.Equals(result.Credentials, null))
                {
                    objUpdateBatchCloseResponse.PhoneKey = result.Credentials.PhoneKey;
                    objUpdateBatchCloseResponse.SecurityToken = result.Credentials.SecurityToken;
                }

                objUpdateBatchCloseResponse.ResultMessage = result.ResultMessage;
                objUpdateBatchCloseResponse.ResultCode = result.ResultCode;

                // Validation messages replace ResultMessage, which the deposit sequence then
                // prefers as the stored batch description on failure.
                if (!object.Equals(result.ValidationResults, default(object)) && result.ValidationResults.Length > 0)
                {
                    objUpdateBatchCloseResponse.ResultMessage = result.ValidationResults[0].Message;
                    objUpdateBatchCloseResponse.ResultCode = "03";
                }
                objUpdateBatchCloseResponse.RequestId = result.RequestId;
                // count tallies events whose Description equals ENUMERAT_ION.Closed; one such
                // event is enough to set IsClosed, which the deposit sequence treats as a
                // successful close even when StatusDescription differs.
                int count = 0;

                if (!Object.Equals(result.Batch, null) && !Object.Equals(result.Batch.Events, null))
                {
                    var objBatchEvents = result.Batch.Events;
                    CloseBatchEvents[] listEvents = new CloseBatchEvents[objBatchEvents.Length];
                    int j = 0;
                    foreach (var item in objBatchEvents)
                    {
                        CloseBatchEvents objEvents = new CloseBatchEvents();
                        objEvents.Date = item.Date;
                        objEvents.Description = item.Description;
                        // The comparison is an exact, case-sensitive string match.
                        if (objEvents.Description == ENUMERAT_ION.Closed)
                        {
                            count++;
                        }
                        listEvents[j] = objEvents;
                        j++;
                    }

                    // IsClosed is set to true here and never set to false, so it keeps its default
                    // when no closing event appears.
                    if (count > 0)
                    {
                        objUpdateBatchCloseResponse.IsClosed = true;
                    }
                    objUpdateBatchCloseResponse.Event = listEvents;
                }


                new JavaScriptSerializer().Serialize(result);
                new JavaScriptSerializer().Serialize(objUpdateBatchCloseResponse);
                ErrorLogging.LogInfo("UpdateBatchClose API response : result");
                ErrorLogging.LogInfo(SerializeForLog(result));

            }
            catch (Exception Ex)
            {
                // On exception the partly filled response is returned, so the caller sees only the
                // fields mapped before the failure.
                ErrorLogging.LogError(Ex);
            }
            ErrorLogging.LogInfo("UpdateBatchClose API response : objUpdateBatchCloseResponse");
            ErrorLogging.LogInfo(SerializeForLog(objUpdateBatchCloseResponse));
            return objUpdateBatchCloseResponse;
        }
    }
}
