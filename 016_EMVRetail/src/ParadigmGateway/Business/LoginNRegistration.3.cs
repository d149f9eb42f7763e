/*
 * Registers a new merchant user and returns the outcome as a RegistrationResponse serialized to
 * XML. A taken user name or terminal ID ends the call at once, with no database writes. Otherwise
 * one Entity Framework transaction covers the rest of the work. It checks that neither the credit
 * nor the debit merchant/terminal pair already has a Datawire mapping, and registers each pair
 * with Datawire. It then inserts the user and its dependent rows (taxes, permissions, ACH
 * terminal, MCC, TelnoTor info and the Firstdata/Datawire links). Last, it hands off optional ACH
 * ProfitStar and OptBlue details to other business classes.
 */
namespace ParadigmGateway.Business
{
    using ParadigmGateway.Entities;
    using ParadigmGateway.Utility;
    using System;
    using System.Data.Entity;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using EMVRetail.Entities;
    using System.Web;
    using System.Web.Script.Serialization;
    using ElvaDor.Utility;

    /// <summary>
    /// LoginNRegistration class responsible for login authentication and user registration
    /// </summary>
    public partial class LoginNRegistration
    {
        /// <summary>
        /// Used to register a new user
        /// </summary>
        /// <param name="objRegister"> all user registratiom information </param>
        /// <returns></returns>
        public string UserRegistration(RegistrationRequest objRegister)
        {
            // The method name is the key for the start and end trace entries, and traceParams
            // records the request through its string form.
            string Function = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceParams = new StringBuilder();
            traceParams.Append("objRegister : ");
            traceParams.Append(objRegister);
            traceParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(Function, traceParams.ToString());           
            // userid stays 0 in every response that does not create a user, so both early
            // rejections and failed Datawire registrations report UserId 0.
            int userid = 0;
            RegistrationResponse objResponse = new RegistrationResponse();
            string Serialize = string.Empty;
            // A true result from CheckUserNameAvailability is treated as the name already being in
            // use. The response then carries a resource-based status, and both MID fields read
            // Success because no Datawire call has been made yet.
            if (CheckUserNameAvailability(objRegister))
            {
                objResponse.UserId = userid;
                objResponse.Status = GenericHandler.GetResourceValue("FailedUserNameAlreadyExist");
                objResponse.debitMID = "Success";
                objResponse.creditMid = "Success";
                Serialize = GenericHandler.SerializeToXml<RegistrationResponse>(objResponse);
                GenericHandler.CreateFunctionEndTrace(Function);
                return Serialize;
            }
            else if (CheckTIDAvailability(objRegister))
            {
                // This branch is reached only when the user name is free. A true result from
                // CheckTIDAvailability rejects the request in the same way, with UserId 0 and both
                // MID fields set to Success.
                objResponse.UserId = userid;
                objResponse.Status = GenericHandler.GetResourceValue("FailedTIDAlreadyExist");
                objResponse.debitMID = "Success";
                objResponse.creditMid = "Success";
                Serialize = GenericHandler.SerializeToXml<RegistrationResponse>(objResponse);
                GenericHandler.CreateFunctionEndTrace(Function);
                return Serialize;
            }
            else
            {
                // Every SaveChanges below runs inside RegisterTransaction. It is committed at the
                // end of the try block or rolled back in the catch block, and the rollback covers
                // only database writes, not the Datawire registrations made earlier in the same
                // call.
                using (var RetailContext = new EMVRetailParadigmDataContext())
                {
                    using (DbContextTransaction RegisterTransaction = RetailContext.Database.BeginTransaction())
                    {
                        try
                        {
                            // Each Firstdata id is the merchant ID followed by the terminal ID;
                            // for example, merchant M100 and terminal T7 give M100T7. If both
                            // parts are null or empty, the id is empty and the Datawire and link
                            // steps for that side are skipped.
                            string CreditFirstdataId = objRegister.CreditMerchantId + objRegister.CreditTerminalId;
                            string DebitFirstdataId = objRegister.DebitMerchantId + objRegister.DebitTerminalId;
                            // A non-zero count for either id means a Datawire mapping already
                            // exists. In that case the registration block is skipped entirely, and
                            // the count checks after it set the failure status.
                            int creditFirstdataCount = RetailContext.FirstDataDatawire.Where(x => x.FirstDataId.Equals(CreditFirstdataId)).Count();
                            int debitFirstdataCount = RetailContext.FirstDataDatawire.Where(x => x.FirstDataId.Equals(DebitFirstdataId)).Count();
                            if (creditFirstdataCount <= 0 && debitFirstdataCount <= 0)
                            {
                                string creditDatawireResponse = string.Empty;
                                string debitDatawireResponse = string.Empty;
                                // The same handler serves both registrations, and each call
                                // returns its Datawire id through an out parameter.
                                DatawireHandler dataWireObj = new DatawireHandler();


                                if (!string.IsNullOrEmpty(CreditFirstdataId))
                                {
                                    // Only the boolean result decides the Success or Failed label
                                    // for creditMid; the out string is what later decides whether
                                    // the user is created.
                                    bool dwStatus = dataWireObj.RegisterWithDataWire(CreditFirstdataId, out creditDatawireResponse);
                                    if (!dwStatus)
                                        objResponse.creditMid = "Failed";
                                    else
                                        objResponse.creditMid = "Success";
                                }
                                if (!string.IsNullOrEmpty(DebitFirstdataId))
                                {
                                    // With UseSameMIDTID the debit side is not registered
                                    // separately. It copies the credit label and credit Datawire
                                    // id, so a single Datawire registration serves both sides.
                                    if (objRegister.UseSameMIDTID)
                                    {
                                        objResponse.debitMID = objResponse.creditMid;
                                        debitDatawireResponse = creditDatawireResponse;
                                    }
                                    else
                                    {
                                        bool dwStatus = dataWireObj.RegisterWithDataWire(DebitFirstdataId, out debitDatawireResponse);
                                        if (!dwStatus)
                                            objResponse.debitMID = "Failed";
                                        else
                                            objResponse.debitMID = "Success";
                                    }
                                }
                                // The user is created when at least one Datawire response string
                                // is non-empty, whatever the Success or Failed labels say. When
                                // both are empty, only the status becomes Failed.
                                if (!string.IsNullOrEmpty(creditDatawireResponse) || !string.IsNullOrEmpty(debitDatawireResponse))
                                {
                                    var userDetails = new EMVRetail.Entities.User();

                                    userDetails.UserName = objRegister.UserName;
                                    // The password is stored as the value returned by
                                    // GetEncryptedPassword, not as the request text.
                                    userDetails.Password = GetEncryptedPassword(objRegister.Password);
                                    userDetails.FirstName = objRegister.FirstName;
                                    userDetails.MiddleName = objRegister.MiddleName;
                                    userDetails.LastName = objRegister.LastName;
                                    userDetails.Address = objRegister.Address;
                                    userDetails.EmailId = objRegister.EmailId;
                                    // CreatedOn and PasswordResetOn both take the current local
                                    // time, and IsFirstTimeLogin is forced to true whatever the
                                    // request says.
                                    userDetails.CreatedOn = DateTime.Now;
                                    userDetails.CreatedBy = Convert.ToString(objRegister.CreatedBy);
                                    userDetails.CreditMerchantID = objRegister.CreditMerchantId;
                                    userDetails.CreditTerminalID = objRegister.CreditTerminalId;
                                    userDetails.DebitMerchantID = objRegister.DebitMerchantId;
                                    userDetails.DebitTerminalID = objRegister.DebitTerminalId;
                                    userDetails.IsActive = objRegister.IsActive;
                                    userDetails.MerchantCategoryCode = objRegister.MerchantCategoryCode;
                                    userDetails.MerchantZipCode = objRegister.MerchantZipCode;
                                    userDetails.CountryCode = objRegister.CountryCode;
                                    userDetails.CurrencyCode = objRegister.CurrencyCode;
                                    userDetails.CustomerNumber = objRegister.CustomerNumber;
                                    userDetails.EcomUrl = objRegister.EcomUrl;
                                    userDetails.LaneNumber = objRegister.LaneNumber;
                                    userDetails.IsTaxesEnables = objRegister.IsTaxesEnable;
                                    userDetails.SaleTax = objRegister.SaleTax;
                                    userDetails.MunicipalTaxs = objRegister.MunicipalTax;
                                    userDetails.ReducedStateTax = objRegister.ReducedStateTax;
                                    userDetails.IsReducedStateTax = objRegister.IsReducedStateTax;
                                    userDetails.SellerID = objRegister.SellerID;
                                    userDetails.PasswordResetOn = DateTime.Now;
                                    userDetails.IsBarred = objRegister.IsBarred;
                                    userDetails.DevicePIN = objRegister.DevicePIN;
                                    userDetails.PhoneNumber = objRegister.Phonenumber;
                                    userDetails.IsFirstTimeLogin = true;
                                    userDetails.DateOfBirth = objRegister.PrimaryOfficerDOB;
                                    SaveBackgroundImage objBkgrndimgupldtofile = new SaveBackgroundImage();
                                    // The base64 background image is written out by
                                    // SaveBackgroundImage, and the returned path is stored on the
                                    // user row.
                                    userDetails.BackgroundImagePath = objBkgrndimgupldtofile.UploadMerchantBackGroundImage(objRegister.Base64BackgroundImage, null);
                                    userDetails.IsTaxAutoCalculate = objRegister.IsTaxAutoCalculate;
                                    // A null IsAllowLotoGeneration in the request is stored as
                                    // false.
                                    userDetails.IsAllowLotoGeneration = objRegister.IsAllowLotoGeneration != null ? objRegister.IsAllowLotoGeneration : false;
                                    userDetails.IsServiceTax = objRegister.IsServiceTax;
                                    userDetails.ServiceTax = objRegister.ServiceTax;
                                    userDetails.IsPartialAuth = objRegister.IspartialAuth;
                                    // Saving here inserts the user row before any dependent row
                                    // needs its id.
                                    RetailContext.User.Add(userDetails);
                                    RetailContext.SaveChanges();
                                    // The new id is read back by matching user name and first
                                    // name. FirstOrDefault yields 0 if no row matches, and the
                                    // rows below would then be written with user id 0.
                                    userid = (from a in RetailContext.User
                                              where a.UserName == objRegister.UserName &&
                                                    a.FirstName == objRegister.FirstName
                                              select a.UserId).FirstOrDefault();

                                    //insert gateway total employees tax
                                    MobileTax objMobileTax = new MobileTax();
                                    // Three gateway tax rows are written from one MobileTax
                                    // instance: State, Municipal and Reduced State. Before each
                                    // Add and SaveChanges its fields are reassigned, and the
                                    // percentage comes from the matching tax value just copied
                                    // onto the user.
                                    objMobileTax.TaxName = "State Tax";
                                    objMobileTax.Percentage = Convert.ToDecimal(userDetails.SaleTax);
                                    objMobileTax.IsGatewayTax = true;
                                    objMobileTax.IsActive = true;
                                    objMobileTax.IsDefault = true;
                                    objMobileTax.IsDeleted = false;
                                    objMobileTax.CreatedBy = userid;
                                    objMobileTax.CreatedDate = DateTime.Now;
                                    RetailContext.MobileTax.Add(objMobileTax);
                                    RetailContext.SaveChanges();
                                    // Second pass with the same instance, this time for the
                                    // municipal rate.
                                    objMobileTax.TaxName = "Municipal Tax";
                                    objMobileTax.Percentage = Convert.ToDecimal(userDetails.MunicipalTaxs);
                                    objMobileTax.IsGatewayTax = true;
                                    objMobileTax.IsActive = true;
                                    objMobileTax.IsDefault = true;
                                    objMobileTax.IsDeleted = false;
                                    objMobileTax.CreatedBy = userid;
                                    objMobileTax.CreatedDate = DateTime.Now;
                                    RetailContext.MobileTax.Add(objMobileTax);
                                    RetailContext.SaveChanges();
                                    // Third pass with the same instance, this time for the reduced
                                    // state rate.
                                    objMobileTax.TaxName = "Reduced State Tax";
                                    objMobileTax.Percentage = Convert.ToDecimal(userDetails.ReducedStateTax);
                                    objMobileTax.IsGatewayTax = true;
                                    objMobileTax.IsActive = true;
                                    objMobileTax.IsDefault = true;
                                    objMobileTax.IsDeleted = false;
                                    objMobileTax.CreatedBy = userid;
                                    objMobileTax.CreatedDate = DateTime.Now;
                                    RetailContext.MobileTax.Add(objMobileTax);
                                    RetailContext.SaveChanges();

                                    // The permission row is keyed to the credit merchant and
                                    // terminal IDs, even when the debit IDs differ.
                                    UserPermissionSetting objPermission = new UserPermissionSetting();
                                    objPermission.CardType = objRegister.CardType;
                                    objPermission.IsBelviriaGo = objRegister.IsBelviriaGo;
                                    objPermission.MaxAmount = objRegister.MaxAmount;
                                    objPermission.ACHMaxAmount = objRegister.ACHMaxAmount;
                                    objPermission.MerchantId = objRegister.CreditMerchantId;
                                    objPermission.TerminalId = objRegister.CreditTerminalId;
                                    // An empty or null CreatedBy becomes a null creator id. Any
                                    // other value must parse as an integer, or Convert.ToInt32
                                    // throws and the catch block rolls the whole transaction back.
                                    objPermission.CreatedBy = string.IsNullOrEmpty(objRegister.CreatedBy) ? (int?)null : Convert.ToInt32(objRegister.CreatedBy);
                                    objPermission.CreatedDate = DateTime.Now;
                                    objPermission.UserId = userid;
                                    objPermission.Discount = objRegister.Discount;
                                    objPermission.VMDMaxAmount = objRegister.VMDMaxAmount;
                                    objPermission.ELVIBEXOptblueMaxAmount = objRegister.ELVIBEXOptblueMaxAmount;
                                    objPermission.PinDebitMaxAmount = objRegister.PinDebitMaxAmount;
                                    objPermission.ACHCreditMaxAmount = objRegister.ACHCreditMaxAmount;
                                    objPermission.PushToCardMaxAmount = objRegister.PushToCardMaxAmount;
                                    RetailContext.UserPermissionSetting.Add(objPermission);
                                    RetailContext.SaveChanges();

                                    // The ACH terminal row is written only when the request has
                                    // IsACH set; otherwise no row is written for it.
                                    if (objRegister.IsACH)
                                    {
                                        ACHTerminal objACH = new ACHTerminal();
                                        objACH.WebTID = objRegister.WebTID;
                                        objACH.WebTIDIdent = objRegister.WebTIDIdent;
                                        objACH.PPDTID = objRegister.PPDTID;
                                        objACH.PPDTIDIdent = objRegister.PPDTIDIdent;
                                        objACH.CCDTID = objRegister.CCDTID;
                                        objACH.CCDTIDIdent = objRegister.CCDTIDIdent;
                                        objACH.TELTID = objRegister.TELTID;
                                        objACH.TELTIDIdent = objRegister.TELTIDIdent;
                                        objACH.UserID = userid;
                                        objACH.IsACH = objRegister.IsACH;
                                        RetailContext.ACHTerminal.Add(objACH);
                                        RetailContext.SaveChanges();

                                    }

                                    // One active MCC row links the new user to the merchant type
                                    // and category code from the request.
                                    MCCInfo objmcc = new MCCInfo();
                                    objmcc.UserId = userid;
                                    objmcc.MerchantTypeId = objRegister.MerchantTypeId;
                                    objmcc.MerchantCategoryCode = objRegister.MerchantCategoryCode;
                                    objmcc.ModifiedOn = DateTime.Now;
                                    objmcc.IsActive = true;
                                    RetailContext.MCCInfo.Add(objmcc);
                                    RetailContext.SaveChanges();

                                    // The TelnoTor row collects the merchant identity and the
                                    // ELVIBEX and OptBlue settings. Its CreatedBy follows the same
                                    // empty-to-null rule as the permission row.
                                    TelnoTorInfo objTelnoTor = new TelnoTorInfo();
                                    objTelnoTor.ControlNumber = objRegister.ControlNumber;
                                    objTelnoTor.InstitutionNumber = objRegister.InstitutionNumber;
                                    objTelnoTor.MerchantCity = objRegister.MerchantCity;
                                    objTelnoTor.MerchantName = objRegister.MerchantName;
                                    objTelnoTor.MerchantNumber = objRegister.MerchantNumber;
                                    objTelnoTor.MerchantTaxID = objRegister.MerchantTaxID;
                                    objTelnoTor.MerchantZip = objRegister.MerchantZip;
                                    objTelnoTor.UserID = userid;
                                    objTelnoTor.MerchantState = objRegister.MerchantState;
                                    objTelnoTor.CreatedOn = DateTime.Now;
                                    objTelnoTor.CreatedBy = string.IsNullOrEmpty(objRegister.CreatedBy) ? (int?)null : Convert.ToInt32(objRegister.CreatedBy);
                                    objTelnoTor.ELVIBEXMerchantCategoryCode = objRegister.ELVIBEXMerchantCategoryCode;
                                    objTelnoTor.ELVIBEXMerchantCategoryIndustry = objRegister.ELVIBEXMerchantCategoryIndustry;
                                    objTelnoTor.ELVIBEX_Seller_ID = objRegister.ELVIBEX_Seller_ID;
                                    objTelnoTor.ELVIBEX_OptBlue_Region = objRegister.ELVIBEX_OptBlue_Region;
                                    objTelnoTor.Is_ELVIBEX_OptBlue = objRegister.Is_ELVIBEX_OptBlue;
                                    objTelnoTor.Is_ELVIBEX_Processor = objRegister.Is_ELVIBEX_Processor;
                                    objTelnoTor.Merchant_Industry_SE_Number = objRegister.Merchant_Industry_SE_Number;
                                    objTelnoTor.Merchant_SE_Number = objRegister.Merchant_SE_Number;

                                    objTelnoTor.ELVIBEXDirectTransactionAmount = objRegister.ELVIBEXDirectTransactionAmount;
                                    // The ELVIBEX terminal id is taken from the credit terminal
                                    // ID; there is no separate request field for it.
                                    objTelnoTor.ELVIBEX_Terminal_ID = objRegister.CreditTerminalId;
                                    objTelnoTor.PFAC_MID = objRegister.PFAC_MID;
                                    objTelnoTor.FormatCode = objRegister.FormatCode;
                                    objTelnoTor.MerchantTypeId = objRegister.MerchantTypeId;

                                    RetailContext.TelnoTorInfo.Add(objTelnoTor);
                                    RetailContext.SaveChanges();

                                    // The link rows below are only added to the context, and the
                                    // single SaveChanges after them persists all of them together.
                                    if (!string.IsNullOrEmpty(CreditFirstdataId))
                                    {
                                        UserFirstdata objCreditUserFirstdata = new UserFirstdata();
                                        objCreditUserFirstdata.UserID = userid;
                                        objCreditUserFirstdata.MerchantID = objRegister.CreditMerchantId;
                                        objCreditUserFirstdata.TerminalID = objRegister.CreditTerminalId;
                                        objCreditUserFirstdata.FirstDataId = CreditFirstdataId;
                                        objCreditUserFirstdata.CreatedOn = DateTime.Now;
                                        objCreditUserFirstdata.CreatedBy = Convert.ToString(objRegister.CreatedBy);
                                        RetailContext.UserFirstdata.Add(objCreditUserFirstdata);
                                    }
                                    // With UseSameMIDTID no debit link row is added, because the
                                    // debit side shares the credit registration.
                                    if (!string.IsNullOrEmpty(DebitFirstdataId) && !objRegister.UseSameMIDTID)
                                    {
                                        UserFirstdata objDebitUserFirstdata = new UserFirstdata();
                                        objDebitUserFirstdata.UserID = userid;
                                        objDebitUserFirstdata.MerchantID = objRegister.DebitMerchantId;
                                        objDebitUserFirstdata.TerminalID = objRegister.DebitTerminalId;
                                        objDebitUserFirstdata.FirstDataId = DebitFirstdataId;
                                        objDebitUserFirstdata.CreatedOn = DateTime.Now;
                                        objDebitUserFirstdata.CreatedBy = Convert.ToString(objRegister.CreatedBy);
                                        RetailContext.UserFirstdata.Add(objDebitUserFirstdata);
                                    }
                                    // The FirstDataDatawire rows written here are the ones the
                                    // count check near the top of the try block looks up. A later
                                    // registration with the same merchant/terminal pair is
                                    // therefore rejected.
                                    if (!string.IsNullOrEmpty(creditDatawireResponse))
                                    {
                                        FirstDataDatawire objCreditDatawireFirstdata = new FirstDataDatawire();
                                        objCreditDatawireFirstdata.FirstDataId = CreditFirstdataId;
                                        objCreditDatawireFirstdata.DatawireId = creditDatawireResponse;
                                        objCreditDatawireFirstdata.CreatedOn = DateTime.Now;
                                        objCreditDatawireFirstdata.CreatedBy = Convert.ToString(objRegister.CreatedBy);
                                        RetailContext.FirstDataDatawire.Add(objCreditDatawireFirstdata);
                                    }
                                    // Same rule as for the debit link row: a shared MID/TID
                                    // produces no separate debit Datawire row.
                                    if (!string.IsNullOrEmpty(debitDatawireResponse) && !objRegister.UseSameMIDTID)
                                    {
                                        FirstDataDatawire objDebitDatawireFirstdata = new FirstDataDatawire();
                                        objDebitDatawireFirstdata.FirstDataId = DebitFirstdataId;
                                        objDebitDatawireFirstdata.DatawireId = debitDatawireResponse;
                                        objDebitDatawireFirstdata.CreatedOn = DateTime.Now;
                                        objDebitDatawireFirstdata.CreatedBy = Convert.ToString(objRegister.CreatedBy);
                                        RetailContext.FirstDataDatawire.Add(objDebitDatawireFirstdata);
                                    }
                                    RetailContext.SaveChanges();
                                    // ProfitStarModel must be set on every request that reaches
                                    // this point. Reading its flag on a null model throws, and the
                                    // catch block then rolls back everything saved above.
                                    if (objRegister.ProfitStarModel.IsACHProcessingEnabled)
                                    {
                                        PelbeTo.Business.ACHProcessing objACH = new PelbeTo.Business.ACHProcessing();
                                        // The chained assignment sets the new user id, as a
                                        // string, on both the ProfitStar model and its pricing
                                        // model before they are saved.
                                        objRegister.ProfitStarModel.UserID = objRegister.ProfitStarModel.ACHProfitStarPricingModel.UserId = userid.ToString();
                                        objACH.SaveACHProfitStarDetail(objRegister.ProfitStarModel);
                                    }

                                    // The OptBlue branch uses the flag copied onto the TelnoTor
                                    // row from the request. In that branch
                                    // VelteLioMerchantRegistration and its pricing model must both
                                    // be non-null.
                                    if (objTelnoTor.Is_ELVIBEX_OptBlue)
                                    {
                                        VelteLioMerchantProcessing objVelteLio = new VelteLioMerchantProcessing();
                                        objRegister.VelteLioMerchantRegistration.ELVIBEXOptbluePricingModel.UserId = userid.ToString();
                                        objVelteLio.SaveGlobalSponserMerchantDetail(objRegister.VelteLioMerchantRegistration);
                                    }

                                    // The literal Successfull is the status a caller receives on a
                                    // completed registration.
                                    objResponse.UserId = userid;
                                    objResponse.Status = "Successfull";
                                }

                                else
                                {
                                    // In this case no user was created: neither side returned a
                                    // Datawire id, and UserId stays 0.
                                    objResponse.Status = "Failed";
                                }
                            }
                            // The credit duplicate sets both MID fields to Failed and uses the
                            // credit resource status.
                            if (creditFirstdataCount > 0)
                            {
                                objResponse.creditMid = "Failed";
                                objResponse.debitMID = "Failed";
                                objResponse.Status = GenericHandler.GetResourceValue("CreditMIDAndTIDAlreadyExist");
                            }
                            // This check runs after the credit check, so when both pairs already
                            // exist, this debit result wins: the status becomes
                            // DebitMIDAndTIDAlreadyExist and creditMid is reset to Success.
                            if (debitFirstdataCount > 0)
                            {
                                objResponse.debitMID = "Failed";
                                objResponse.creditMid = "Success";
                                objResponse.Status = GenericHandler.GetResourceValue("DebitMIDAndTIDAlreadyExist");
                            }
                            // The end trace is written here, before the commit, so a path that
                            // throws never reaches it.
                            GenericHandler.CreateFunctionEndTrace(Function);
                            // Commit runs on every path through the try block, including the
                            // duplicate cases, where nothing was written.
                            RegisterTransaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Any exception, from the database or from the external processing
                            // calls, undoes this transaction's writes. The error is logged, the
                            // status is read from a resource, and both MID fields are set to
                            // Success.
                            RegisterTransaction.Rollback();
                            ErrorLogging.LogError(ex);
                            objResponse.Status = GenericHandler.GetResourceValue("cc");
                            objResponse.debitMID = "Success";
                            objResponse.creditMid = "Success";
                        }
                        finally
                        {
                            // The response is serialized in finally, so both the committed and the
                            // rolled-back outcomes return XML.
                            Serialize = GenericHandler.SerializeToXml<RegistrationResponse>(objResponse);
                        }
                    }
                }
            }
            // Only the transactional branch reaches this return, carrying the XML built in
            // finally. The two early rejections return earlier.
            return Serialize;
        }


    }
}
