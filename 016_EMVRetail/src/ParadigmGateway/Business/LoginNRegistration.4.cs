/*
 * Updates, registers or checks a merchant's account identifiers and settings inside one database
 * transaction, with the request's Action string choosing which. The update path joins each
 * merchant id with its terminal id. It registers any combined id not yet on record through
 * DatawireHandler and stores the returned ids, then rewrites TelnoTorInfo, User, gateway tax rows,
 * permissions, the ACH terminal and MCC data, and hands nested models to the PelbeTo and VelteLio
 * processing helpers. The register path writes TelnoTorInfo and User straight from the request,
 * and the CheckMID path only counts existing UserFirstdata rows to tell the caller which of the
 * other two actions applies. Every outcome is serialized to XML. Two private helpers hash a
 * password to hex and test whether a terminal id is already held by a user.
 */
using EMVRetail;
using EMVRetail.Entities;
using log4net;
using ParadigmGateway.Business;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using Constants = PelbeTo.Business.Constants;

namespace ParadigmGateway.Business
{
    /// <summary>
    ///Login and Registration handler
    /// </summary>
    public partial class LoginNRegistration
    {

        /// <summary>
        /// Save the Merchant Detail 
        /// </summary>
        /// <param name="objMerchant">Save Merchant detail</param>
        /// <returns>Returns RegistrationResponse</returns>
        public string UpdateMerchantInformation(PelbeTo.Business.MerchantInfromation objMerchant)
        {
            // registerResponse is filled along the way and serialized after both catch blocks, so
            // failures inside the method body reach the caller as a Status inside the XML, not as
            // an exception.
            RegistrationResponse registerResponse = new RegistrationResponse();
            string xml = string.Empty;
            try
            {
                // One context and one transaction cover the whole request. Each SaveChanges below
                // writes inside that transaction, and nothing becomes permanent until Commit at
                // the end of the inner try.
                using (EMVRetailParadigmDataContext entityContext = new EMVRetailParadigmDataContext())
                {
                    using (var context = entityContext.Database.BeginTransaction())
                    {
                        // Any exception from the three branches below rolls back every SaveChanges
                        // made so far on this context and reports Failed.
                        try
                        {
                            // Action is compared ordinally and case-sensitively against the
                            // lowercased enum name, so the request must carry the lowercase text
                            // of Update. A null Action throws here and ends in the rollback path.
                            if (objMerchant.Action.Equals(Constants.MercchantUpdate.Update.ToString().ToLower()))
                            {
                                //###########################################//
                                //            Datawire MID and TID
                                //###########################################//
                                string CreditFirstdataId = objMerchant.CMerchantId + objMerchant.CTerminalId;
                                // Ids are formed by plain concatenation: merchant "M100" and
                                // terminal "T7" give "M100T7". Null parts count as empty, so a
                                // request with no debit ids yields an empty string and skips debit
                                // registration entirely.
                                string DebitFirstdataId = objMerchant.DMerchantId + objMerchant.DTerminalId;
                                // A count above zero means this combined id already has a
                                // FirstDataDatawire row. In that case it is not registered again
                                // and no new rows are written for it.
                                int creditresult = entityContext.FirstDataDatawire.Where(x => x.FirstDataId.Equals(CreditFirstdataId)).Count();
                                int debitresult = entityContext.FirstDataDatawire.Where(x => x.FirstDataId.Equals(DebitFirstdataId)).Count();
                                // These stay empty unless RegisterWithDataWire hands back an id.
                                // Their emptiness later decides whether rows are written, which
                                // User ids change and whether Status becomes Failed.
                                string datawireCMerchantId = string.Empty;
                                string datawireDMerchantId = string.Empty;
                                // Set once a branch below has handled that card type, whether or
                                // not registration succeeded.
                                bool iscreditcard = false;
                                bool isdebitcard = false;


                                ErrorLogging.LogInfo("Checking of Datawire");
                                // One DatawireHandler instance serves both the credit and the
                                // debit registration calls.
                                DatawireHandler objdatawire = new DatawireHandler();

                                // Registration is attempted only for a non-empty combined id with
                                // no recorded row.
                                if (!string.IsNullOrEmpty(CreditFirstdataId) && creditresult <= 0)
                                {
                                    // creditMid reports only the call's boolean result, while the
                                    // id written later comes from the out parameter.
                                    bool response = objdatawire.RegisterWithDataWire(CreditFirstdataId, out datawireCMerchantId);
                                    if (!response)
                                        registerResponse.creditMid = "Failed";
                                    else
                                        registerResponse.creditMid = "Success";

                                    iscreditcard = true;
                                }

                                if (!string.IsNullOrEmpty(DebitFirstdataId) && debitresult <= 0)
                                {
                                    // With UseSameMIDTID the debit side is reported Success
                                    // without any DatawireHandler call. datawireDMerchantId
                                    // therefore stays empty and the debit rows below are not
                                    // added. The User's debit ids are instead set by the separate
                                    // UseSameMIDTID check further down.
                                    if (objMerchant.UseSameMIDTID)
                                    {
                                        registerResponse.debitMID = "Success";
                                        isdebitcard = true;
                                    }
                                    else
                                    {
                                        bool response = objdatawire.RegisterWithDataWire(DebitFirstdataId, out datawireDMerchantId);
                                        if (!response)
                                            registerResponse.debitMID = "Failed";
                                        else
                                            registerResponse.debitMID = "Success";
                                        // isdebitcard is set whether the call succeeded or not, so
                                        // a call that returns no id later turns Status to Failed.
                                        isdebitcard = true;
                                    }
                                }


                                // Rows are added only when an id came back for a card type handled
                                // above. A registration that yields no id leaves both tables
                                // untouched for that card.
                                if (!string.IsNullOrEmpty(datawireCMerchantId) && iscreditcard)
                                {
                                    ErrorLogging.LogInfo("User Credit First Data Saving");
                                    // Save the Credit firstdata Id in User First Data
                                    UserFirstdata objUserFirstdata = new UserFirstdata();
                                    // UserFirstdata links this user to the merchant and terminal
                                    // pair under the same combined id that the count check used.
                                    objUserFirstdata.UserID = objMerchant.UserID;
                                    objUserFirstdata.MerchantID = objMerchant.CMerchantId;
                                    objUserFirstdata.TerminalID = objMerchant.CTerminalId;
                                    objUserFirstdata.FirstDataId = CreditFirstdataId;
                                    // DateTime.Now stores the server's local time.
                                    objUserFirstdata.CreatedOn = DateTime.Now;
                                    objUserFirstdata.CreatedBy = Convert.ToString(objMerchant.ModifiedBy);
                                    entityContext.UserFirstdata.Add(objUserFirstdata);

                                    ErrorLogging.LogInfo("User Credit First Data Datawire Saving");
                                    // Save the credit firstdata Id in Credit Data wire for future refrence

                                    FirstDataDatawire objFirstDataDatawire = new FirstDataDatawire();
                                    // This is the row the count check at the start looks up, so
                                    // once it is committed, later updates with the same ids skip
                                    // registration.
                                    objFirstDataDatawire.FirstDataId = CreditFirstdataId;
                                    objFirstDataDatawire.DatawireId = datawireCMerchantId;
                                    objFirstDataDatawire.CreatedOn = DateTime.Now;
                                    objFirstDataDatawire.CreatedBy = Convert.ToString(objMerchant.ModifiedBy);
                                    entityContext.FirstDataDatawire.Add(objFirstDataDatawire);
                                }

                                // The same pair of inserts for the debit side, using the debit
                                // merchant and terminal ids and the returned debit id.
                                if (!string.IsNullOrEmpty(datawireDMerchantId) && isdebitcard)
                                {
                                    ErrorLogging.LogInfo("User Debit First Data Saving");
                                    // Save the Debit firstdata Id in User First Data
                                    UserFirstdata objUserFirstdata = new UserFirstdata();
                                    objUserFirstdata.UserID = objMerchant.UserID;
                                    objUserFirstdata.MerchantID = objMerchant.DMerchantId;
                                    objUserFirstdata.TerminalID = objMerchant.DTerminalId;
                                    objUserFirstdata.FirstDataId = DebitFirstdataId;
                                    objUserFirstdata.CreatedOn = DateTime.Now;
                                    objUserFirstdata.CreatedBy = Convert.ToString(objMerchant.ModifiedBy);
                                    entityContext.UserFirstdata.Add(objUserFirstdata);

                                    ErrorLogging.LogInfo("User Debit First Data Datawire Saving");
                                    // Save the debit firstdata Id in Debit Data wire for future refrence
                                    FirstDataDatawire objFirstDataDatawire = new FirstDataDatawire();
                                    objFirstDataDatawire.FirstDataId = DebitFirstdataId;
                                    objFirstDataDatawire.DatawireId = datawireDMerchantId;
                                    objFirstDataDatawire.CreatedOn = DateTime.Now;
                                    objFirstDataDatawire.CreatedBy = Convert.ToString(objMerchant.ModifiedBy);
                                    entityContext.FirstDataDatawire.Add(objFirstDataDatawire);
                                }
                                // Flushes the FirstData rows inside the transaction before the
                                // TelnoTorInfo step begins.
                                entityContext.SaveChanges();

                                //###########################################//
                                // Save TelnoTor Information
                                //###########################################//
                                ErrorLogging.LogInfo("TelnoTor Information Saving");
                                // The update path needs an existing TelnoTorInfo row for the user.
                                // SingleOrDefault throws if more than one row matches, which ends
                                // in the rollback path.
                                TelnoTorInfo objTelnoTorInfo = entityContext.TelnoTorInfo.Where(x => x.UserID == objMerchant.UserID).SingleOrDefault();
                                objTelnoTorInfo.ControlNumber = objMerchant.ControlNumber;
                                objTelnoTorInfo.InstitutionNumber = objMerchant.InstitutionNumber;
                                objTelnoTorInfo.MerchantCity = objMerchant.MerachantCity;
                                objTelnoTorInfo.MerchantName = objMerchant.MerachantName;
                                objTelnoTorInfo.MerchantNumber = objMerchant.MerachantNumber;
                                objTelnoTorInfo.MerchantZip = objMerchant.MerchantZipCode;
                                objTelnoTorInfo.UserID = objMerchant.UserID;
                                objTelnoTorInfo.MerchantState = objMerchant.Merachantstate;
                                objTelnoTorInfo.MerchantTaxID = objMerchant.MerachantTaxId;
                                // The User row is fetched here, ahead of the user step, because
                                // ELVIBEX_Terminal_ID below takes the credit terminal id the user
                                // already has, before this request's values are written to it.
                                User objUser = entityContext.User.Where(x => x.UserId == objMerchant.UserID).SingleOrDefault();
                                objTelnoTorInfo.ELVIBEXMerchantCategoryCode = objMerchant.ELVIBEXMerchantCategoryCode;
                                objTelnoTorInfo.ELVIBEXMerchantCategoryIndustry = objMerchant.ELVIBEXMerchantCategoryIndustry;
                                objTelnoTorInfo.ELVIBEX_OptBlue_Region = objMerchant.ELVIBEX_OptBlue_Region;
                                objTelnoTorInfo.ELVIBEX_Seller_ID = objMerchant.ELVIBEX_Seller_ID;
                                objTelnoTorInfo.Is_ELVIBEX_OptBlue = objMerchant.Is_ELVIBEX_OptBlue;
                                objTelnoTorInfo.Is_ELVIBEX_Processor = objMerchant.Is_ELVIBEX_Processor;
                                objTelnoTorInfo.Merchant_Industry_SE_Number = objMerchant.Merchant_Industry_SE_Number;
                                objTelnoTorInfo.Merchant_SE_Number = objMerchant.Merchant_SE_Number;
                                objTelnoTorInfo.ELVIBEXDirectTransactionAmount = objMerchant.ELVIBEXDirectTransactionAmount;
                                objTelnoTorInfo.ELVIBEX_Terminal_ID = objUser.CreditTerminalID;
                                objTelnoTorInfo.PFAC_MID = objMerchant.PFAC_MID;
                                objTelnoTorInfo.FormatCode = objMerchant.FormatCode;
                                objTelnoTorInfo.MerchantTypeId = objMerchant.MerchantTypeId;
                                // Saves the TelnoTorInfo changes. objUser is tracked at this point
                                // but not yet modified.
                                entityContext.SaveChanges();
                                //##########################################//
                                // Update user Information
                                //##########################################//

                                ErrorLogging.LogInfo("User Information Saving");
                                // Profile fields are replaced with whatever the request holds,
                                // null values included.
                                objUser.FirstName = objMerchant.FirstName;
                                objUser.MiddleName = objMerchant.MiddleName;
                                objUser.LastName = objMerchant.LastName;
                                objUser.Address = objMerchant.Address;
                                objUser.EmailId = objMerchant.EmailID;
                                objUser.IsBarred = objMerchant.IsBarred;
                                objUser.ModifiedOn = DateTime.Now;
                                objUser.ModifiedBy = Convert.ToString(objMerchant.ModifiedBy);
                                objUser.DateOfBirth = objMerchant.PrimaryOfficerDOB;

                                // The User's credit ids change only when a new credit id was
                                // obtained in this call. Otherwise the stored pair is kept.
                                if (!string.IsNullOrEmpty(datawireCMerchantId) && iscreditcard)
                                {
                                    objUser.CreditMerchantID = objMerchant.CMerchantId;
                                    objUser.CreditTerminalID = objMerchant.CTerminalId;
                                }

                                // Debit ids on the User follow the same rule as credit: a returned
                                // debit id is required.
                                if (!string.IsNullOrEmpty(datawireDMerchantId) && isdebitcard)
                                {
                                    objUser.DebitMerchantID = objMerchant.DMerchantId;
                                    objUser.DebitTerminalID = objMerchant.DTerminalId;
                                }
                                // When debit reuses the credit registration, the request's debit
                                // pair is written even though no debit id was returned.
                                if (objMerchant.UseSameMIDTID && isdebitcard)
                                {
                                    objUser.DebitMerchantID = objMerchant.DMerchantId;
                                    objUser.DebitTerminalID = objMerchant.DTerminalId;
                                }
                                objUser.IsActive = objMerchant.IsActive;
                                objUser.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                                objUser.MerchantZipCode = objMerchant.MerchantZipCode;
                                objUser.CountryCode = objMerchant.CountryCode;
                                objUser.CurrencyCode = objMerchant.CurrencyCode;
                                objUser.CustomerNumber = objMerchant.CustomerNumber;
                                objUser.EcomUrl = objMerchant.EcomUrl;
                                objUser.LaneNumber = objMerchant.LaneNumber;
                                objUser.IsTaxesEnables = objMerchant.IsTaxesEnable;
                                objUser.SaleTax = objMerchant.SaleTax;
                                objUser.MunicipalTaxs = objMerchant.MunicipalTax;
                                objUser.ReducedStateTax = objMerchant.ReducedStateTax;
                                objUser.IsReducedStateTax = objMerchant.IsReducedStateTax;
                                // objTax is created up front but is used only in the insert
                                // branch.
                                MobileTax objTax = new MobileTax();
                                // Any existing gateway tax row for this user selects the update
                                // branch. Having none selects the insert branch.
                                List<MobileTax> listTax = entityContext.MobileTax.Where(x => x.CreatedBy == objUser.UserId && x.IsGatewayTax == true).ToList();
                                if(listTax.Count() >0)
                                {
                                    // Each of the three named rows is looked up, changed and saved
                                    // before the next lookup. For example, a SaleTax of 8.25 sets
                                    // the State Tax Percentage to 8.25, and Convert.ToDecimal
                                    // turns a null value into 0.
                                    var states = entityContext.MobileTax.Where(x => x.TaxName == "State Tax" && x.CreatedBy == objUser.UserId && x.IsGatewayTax == true).FirstOrDefault();
                                    states.Percentage = Convert.ToDecimal(objUser.SaleTax);
                                    states.ModifiedBy = objUser.UserId;
                                    states.ModifiedDate = DateTime.Now;
                                    entityContext.SaveChanges();

                                    var municipal = entityContext.MobileTax.Where(x => x.TaxName == "Municipal Tax" && x.CreatedBy == objUser.UserId && x.IsGatewayTax == true).FirstOrDefault();
                                    municipal.Percentage = Convert.ToDecimal(objUser.MunicipalTaxs);
                                    municipal.ModifiedBy = objUser.UserId;
                                    municipal.ModifiedDate = DateTime.Now;
                                    entityContext.SaveChanges();

                                    var Reducedstates = entityContext.MobileTax.Where(x => x.TaxName == "Reduced State Tax" && x.CreatedBy == objUser.UserId && x.IsGatewayTax == true).FirstOrDefault();
                                    Reducedstates.Percentage = Convert.ToDecimal(objUser.ReducedStateTax);
                                    Reducedstates.ModifiedBy = objUser.UserId;
                                    Reducedstates.ModifiedDate = DateTime.Now;
                                    entityContext.SaveChanges();
                                }
                                else{
                                    // The user has no gateway tax rows yet, so State, Municipal
                                    // and Reduced State entries are filled from the user's tax
                                    // fields, marked default and active, and added and saved one
                                    // after another.
                                    objTax.TaxName = "State Tax";
                                    objTax.Percentage = Convert.ToDecimal(objUser.SaleTax);
                                    objTax.IsGatewayTax = true;
                                    objTax.IsActive = true;
                                    objTax.IsDefault = true;
                                    objTax.IsDeleted = false;
                                    objTax.CreatedBy = objUser.UserId;
                                    objTax.CreatedDate = DateTime.Now;
                                    entityContext.MobileTax.Add(objTax);
                                    entityContext.SaveChanges();

                                    objTax.TaxName = "Municipal Tax";
                                    objTax.Percentage = Convert.ToDecimal(objUser.MunicipalTaxs);
                                    objTax.IsGatewayTax = true;
                                    objTax.IsActive = true;
                                    objTax.IsDefault = true;
                                    objTax.IsDeleted = false;
                                    objTax.CreatedBy = objUser.UserId;
                                    objTax.CreatedDate = DateTime.Now;
                                    entityContext.MobileTax.Add(objTax);
                                    entityContext.SaveChanges();

                                    objTax.TaxName = "Reduced State Tax";
                                    objTax.Percentage = Convert.ToDecimal(objUser.ReducedStateTax);
                                    objTax.IsGatewayTax = true;
                                    objTax.IsActive = true;
                                    objTax.IsDefault = true;
                                    objTax.IsDeleted = false;
                                    objTax.CreatedBy = objUser.UserId;
                                    objTax.CreatedDate = DateTime.Now;
                                    entityContext.MobileTax.Add(objTax);
                                    entityContext.SaveChanges();

                                }
                                // These settings are set after the tax rows and reach the database
                                // with the SaveChanges that follows the image step.
                                objUser.IsTaxAutoCalculate = objMerchant.IsTaxAutoCalculate;
                                objUser.IsServiceTax = objMerchant.IsServiceTax;
                                objUser.ServiceTax = objMerchant.ServiceTax;
                                objUser.IsPartialAuth = objMerchant.IspartialAuth;
                                objUser.IsAllowLotoGeneration = objMerchant.IsAllowLotoGeneration;
                                objUser.PhoneNumber = objMerchant.Phonenumber;

                                // The image helper is called only when a Base64 string is
                                // supplied. It receives the current path, and its return value
                                // replaces BackgroundImagePath; with no string the existing path
                                // is kept.
                                if(!string.IsNullOrEmpty(objMerchant.Base64BackgroundImage))
                                {
                                    ElvaDor.Utility.SaveBackgroundImage objImageSave = new ElvaDor.Utility.SaveBackgroundImage();
                                    objUser.BackgroundImagePath =objImageSave.UploadMerchantBackGroundImage(objMerchant.Base64BackgroundImage,objUser.BackgroundImagePath);
                                }
                                // Saves all the User changes: profile, ids, tax settings, flags
                                // and image path.
                                entityContext.SaveChanges();

                                //##########################################//
                                // Save User Permission Setting
                                //##########################################//
                                ErrorLogging.LogInfo("User Permission Setting Saving");
                                // This call is handed the same context, so any save it makes
                                // through that context falls inside the open transaction. It
                                // receives the User's credit ids as they stand after the update
                                // above, which are the new ones only if a credit id was obtained.
                                new PelbeTo.Business.LoginNRegistration().SaveUserPermissionSetting(entityContext, objMerchant, objUser.CreditMerchantID, objUser.CreditTerminalID);

                                //##########################################//
                                // Save ACH Terminal
                                //##########################################//
                                ErrorLogging.LogInfo("ACH Terminal Saving");
                                // An existing ACH terminal row is rewritten whatever IsACH holds,
                                // and the flag itself is stored on it.
                                ACHTerminal objACHTerminal = entityContext.ACHTerminal.Where(x => x.UserID == objMerchant.UserID).SingleOrDefault();
                                if (objACHTerminal != null)
                                {
                                    objACHTerminal.WebTID = objMerchant.WebTID;
                                    objACHTerminal.WebTIDIdent = objMerchant.WebTIDIdent;
                                    objACHTerminal.PPDTID = objMerchant.PPDTID;
                                    objACHTerminal.PPDTIDIdent = objMerchant.PPDTIDIdent;
                                    objACHTerminal.CCDTID = objMerchant.CCDTID;
                                    objACHTerminal.CCDTIDIdent = objMerchant.CCDTIDIdent;
                                    objACHTerminal.TELTID = objMerchant.TELTID;
                                    objACHTerminal.TELTIDIdent = objMerchant.TELTIDIdent;
                                    objACHTerminal.IsACH = objMerchant.IsACH;
                                }
                                else
                                {
                                    // With no existing row, a new ACH terminal is created only
                                    // when IsACH is true. With IsACH false, nothing ACH-related is
                                    // recorded.
                                    if (objMerchant.IsACH)
                                    {
                                        ACHTerminal objNewTerminal = new ACHTerminal();
                                        objNewTerminal.UserID = objMerchant.UserID;
                                        objNewTerminal.WebTID = objMerchant.WebTID;
                                        objNewTerminal.WebTIDIdent = objMerchant.WebTIDIdent;
                                        objNewTerminal.PPDTID = objMerchant.PPDTID;
                                        objNewTerminal.PPDTIDIdent = objMerchant.PPDTIDIdent;
                                        objNewTerminal.CCDTID = objMerchant.CCDTID;
                                        objNewTerminal.CCDTIDIdent = objMerchant.CCDTIDIdent;
                                        objNewTerminal.TELTID = objMerchant.TELTID;
                                        objNewTerminal.TELTIDIdent = objMerchant.TELTIDIdent;
                                        objNewTerminal.IsACH = objMerchant.IsACH;
                                        entityContext.ACHTerminal.Add(objNewTerminal);
                                    }
                                }

                                //##################################################//
                                // Save the MCCInfomration
                                //#################################################//
                                ErrorLogging.LogInfo("MCC Information Saving");
                                // The MCC step is also handed this context, like the permission
                                // step.
                                new PelbeTo.Business.LoginNRegistration().SaveMCCInfo(entityContext, objMerchant);

                                // ACHProcessing and VelteLioMerchantProcessing are not given
                                // entityContext. They receive only the request's nested models.
                                PelbeTo.Business.ACHProcessing objACHProcessing = new PelbeTo.Business.ACHProcessing();
                                objACHProcessing.SaveACHProfitStarDetail(objMerchant.ProfitStarModel);

                                // On update, VelteLio details are saved only for OptBlue
                                // merchants. The User's current credit terminal id is first copied
                                // into the pricing model so both records carry the same terminal.
                                if (objMerchant.Is_ELVIBEX_OptBlue)
                                {
                                    objMerchant.VelteLioMerchantRegistration.ELVIBEXOptbluePricingModel.ElvibexTerminalID = objUser.CreditTerminalID;
                                    VelteLioMerchantProcessing objVelteLioMerchantProcessing = new VelteLioMerchantProcessing();
                                    objVelteLioMerchantProcessing.SaveGlobalSponserMerchantDetail(objMerchant.VelteLioMerchantRegistration);
                                }


                                // Status starts as Successfull and may be overridden below. The
                                // earlier writes are committed either way.
                                registerResponse.UserId = objMerchant.UserID;
                                registerResponse.Status = "Successfull";
                                // A card type that was handled above but ended without a returned
                                // id marks the whole response Failed, even though the other
                                // updates were saved and are about to be committed.
                                if (string.IsNullOrEmpty(datawireDMerchantId) && isdebitcard)
                                {
                                    registerResponse.Status = "Failed";
                                }

                                if (string.IsNullOrEmpty(datawireCMerchantId) && iscreditcard)
                                {
                                    registerResponse.Status = "Failed";
                                }

                            }
                            else if (objMerchant.Action.Equals(Constants.MercchantUpdate.Register.ToString().ToLower()))
                            {
                                // Both ids are fixed non-empty literals, so the check below passes
                                // whenever Action is the lowercase Register text.
                                string datawireCMerchantId = "DATAWIRE_CREDIT_ID_PLACEHOLDER";
                                string datawireDMerchantId = "DATAWIRE_DEBIT_ID_PLACEHOLDER";

                                if (!string.IsNullOrEmpty(datawireCMerchantId) && !string.IsNullOrEmpty(datawireDMerchantId))
                                {
                                    //##########################################//
                                    // Save TelnoTor Information
                                    //##########################################//
                                    TelnoTorInfo objTelnoTorInfo = entityContext.TelnoTorInfo.Where(x => x.UserID == objMerchant.UserID).SingleOrDefault();
                                    // Register sets the same TelnoTorInfo fields as update except
                                    // MerchantTaxID and ELVIBEX_Terminal_ID. It also needs an
                                    // existing row for the user.
                                    objTelnoTorInfo.ControlNumber = objMerchant.ControlNumber;
                                    objTelnoTorInfo.InstitutionNumber = objMerchant.InstitutionNumber;
                                    objTelnoTorInfo.MerchantCity = objMerchant.MerachantCity;
                                    objTelnoTorInfo.MerchantName = objMerchant.MerachantName;
                                    objTelnoTorInfo.MerchantNumber = objMerchant.MerachantNumber;
                                    objTelnoTorInfo.MerchantZip = objMerchant.MerchantZipCode;
                                    objTelnoTorInfo.UserID = objMerchant.UserID;
                                    objTelnoTorInfo.MerchantState = objMerchant.Merachantstate;
                                    objTelnoTorInfo.ELVIBEXMerchantCategoryCode = objMerchant.ELVIBEXMerchantCategoryCode;
                                    objTelnoTorInfo.ELVIBEXMerchantCategoryIndustry = objMerchant.ELVIBEXMerchantCategoryIndustry;
                                    objTelnoTorInfo.ELVIBEX_OptBlue_Region = objMerchant.ELVIBEX_OptBlue_Region;
                                    objTelnoTorInfo.ELVIBEX_Seller_ID = objMerchant.ELVIBEX_Seller_ID;
                                    objTelnoTorInfo.Is_ELVIBEX_OptBlue = objMerchant.Is_ELVIBEX_OptBlue;
                                    objTelnoTorInfo.Is_ELVIBEX_Processor = objMerchant.Is_ELVIBEX_Processor;
                                    objTelnoTorInfo.Merchant_Industry_SE_Number = objMerchant.Merchant_Industry_SE_Number;
                                    objTelnoTorInfo.Merchant_SE_Number = objMerchant.Merchant_SE_Number;
                                    objTelnoTorInfo.ELVIBEXDirectTransactionAmount = objMerchant.ELVIBEXDirectTransactionAmount;
                                    objTelnoTorInfo.PFAC_MID = objMerchant.PFAC_MID;
                                    objTelnoTorInfo.FormatCode = objMerchant.FormatCode;
                                    objTelnoTorInfo.MerchantTypeId = objMerchant.MerchantTypeId;
                                    entityContext.SaveChanges();
                                    //##########################################//
                                    // Update user Information
                                    //##########################################//
                                    User objUser = entityContext.User.Where(x => x.UserId == objMerchant.UserID).SingleOrDefault();
                                    // Unlike update, register resets CreatedOn and CreatedBy and
                                    // writes both credit and debit ids straight from the request.
                                    // There is no DatawireHandler call and no tax, permission, ACH
                                    // terminal, MCC or image handling.
                                    objUser.FirstName = objMerchant.FirstName;
                                    objUser.MiddleName = objMerchant.MiddleName;
                                    objUser.LastName = objMerchant.LastName;
                                    objUser.Address = objMerchant.Address;
                                    objUser.EmailId = objMerchant.EmailID;
                                    objUser.CreatedOn = DateTime.Now;
                                    objUser.CreatedBy = Convert.ToString(objMerchant.CreatedBy);
                                    objUser.CreditMerchantID = objMerchant.CMerchantId;
                                    objUser.CreditTerminalID = objMerchant.CTerminalId;
                                    objUser.DebitMerchantID = objMerchant.DMerchantId;
                                    objUser.DebitTerminalID = objMerchant.DTerminalId;
                                    objUser.IsActive = objMerchant.IsActive;
                                    objUser.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                                    objUser.MerchantZipCode = objMerchant.MerchantZipCode;
                                    objUser.CountryCode = objMerchant.CountryCode;
                                    objUser.CurrencyCode = objMerchant.CurrencyCode;
                                    objUser.CustomerNumber = objMerchant.CustomerNumber;
                                    objUser.EcomUrl = objMerchant.EcomUrl;
                                    objUser.LaneNumber = objMerchant.LaneNumber;
                                    objUser.IsBarred = objMerchant.IsBarred;
                                    entityContext.SaveChanges();
                                    // A UserFirstdata row is added only when both the credit
                                    // merchant id and terminal id are present. The debit side gets
                                    // no row in this path, and no FirstDataDatawire row is
                                    // written.
                                    UserFirstdata objUserFirstdata = new UserFirstdata();
                                    if (!string.IsNullOrEmpty(objMerchant.CMerchantId) && !string.IsNullOrEmpty(objMerchant.CTerminalId))
                                    {
                                        objUserFirstdata.UserID = objMerchant.UserID;
                                        objUserFirstdata.MerchantID = objMerchant.CMerchantId;
                                        objUserFirstdata.TerminalID = objMerchant.CTerminalId;
                                        objUserFirstdata.FirstDataId = objMerchant.CMerchantId + objMerchant.CTerminalId;
                                        entityContext.UserFirstdata.Add(objUserFirstdata);
                                    }
                                    // Saves the optional UserFirstdata row. If none was added,
                                    // there is nothing left to write.
                                    entityContext.SaveChanges();
                                    PelbeTo.Business.ACHProcessing objACHProcessing = new PelbeTo.Business.ACHProcessing();
                                    objACHProcessing.SaveACHProfitStarDetail(objMerchant.ProfitStarModel);

                                    // Here VelteLio details are saved for every registration, not
                                    // only for OptBlue merchants.
                                    VelteLioMerchantProcessing objVelteLioMerchantProcessing = new VelteLioMerchantProcessing();
                                    objVelteLioMerchantProcessing.SaveGlobalSponserMerchantDetail(objMerchant.VelteLioMerchantRegistration);

                                    registerResponse.UserId = objMerchant.UserID;
                                    registerResponse.Status = "Successfull";
                                }
                            }
                            else if (objMerchant.Action.Equals(Constants.Update.CheckMID.ToString()))
                            {
                                // This branch matches Action against CheckMID's name without
                                // lowercasing and only reads data. The two counts are rows pairing
                                // this credit merchant and terminal with another user, and with
                                // this user.
                                int accountCount = entityContext.UserFirstdata.Where(x => x.MerchantID == objMerchant.CMerchantId && x.TerminalID == objMerchant.CTerminalId && x.UserID != objMerchant.UserID).Count();
                                int accountCountOwner = entityContext.UserFirstdata.Where(x => x.MerchantID == objMerchant.CMerchantId && x.TerminalID == objMerchant.CTerminalId && x.UserID == objMerchant.UserID).Count();
                                // Counts of other 1 and owner 0 give error, 0 and 0 give register,
                                // and other 0 with owner 1 gives update. Any other combination,
                                // such as both holding the pair or two other users holding it,
                                // leaves Status as the new RegistrationResponse had it.
                                if (accountCount == 1 && accountCountOwner == 0)
                                {
                                    registerResponse.Status = Constants.MercchantUpdate.Error.ToString().ToLower();
                                }
                                else if (accountCountOwner == 0 && accountCount == 0)
                                {
                                    registerResponse.Status = Constants.MercchantUpdate.Register.ToString().ToLower();
                                }
                                else if (accountCountOwner == 1 && accountCount == 0)
                                {
                                    registerResponse.Status = Constants.MercchantUpdate.Update.ToString().ToLower();
                                }
                            }
                            // Commit runs after every branch, including an Action that matches
                            // none of them. In that case nothing was changed and Status stays as
                            // constructed.
                            context.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback discards every SaveChanges made in this transaction,
                            // including the FirstData rows saved before a later step threw.
                            context.Rollback();
                            ErrorLogging.LogError(ex);
                            registerResponse.Status = "Failed";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached by failures outside the inner try, such as opening the context or
                // starting the transaction, or an exception thrown by Rollback itself.
                ErrorLogging.LogError(ex);
                registerResponse.Status = "Failed";
            }

            // The response is serialized on every path, so Failed, the success text or the
            // CheckMID result all reach the caller the same way.
            xml = GenericHandler.SerializeToXml(registerResponse);
            return xml;
        }


        #region Common




        /// <summary>
        /// Found the encrypted password
        /// </summary>
        /// <param name="password">Password</param>
        /// <returns>Encrypted password</returns>
        private static string GetEncryptedPassword(string password)
        {
            // Hashes the UTF-8 bytes of the password with MD5 and writes each of the 16 digest
            // bytes as two uppercase hex digits, giving a 32-character string. The same input
            // always gives the same string, and a null password throws from GetBytes.
            System.Security.Cryptography.MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bs;
            var utf8 = new System.Text.UTF8Encoding();

            bs = x.ComputeHash(utf8.GetBytes(password));
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            for (int i = 0; i < bs.Length; i++)
            {
                // X2 pads each byte to two digits, so 10 becomes 0A and the length stays fixed at
                // twice the byte count.
                s.Append(bs[i].ToString("X2"));
            }
            x.Dispose();

            return s.ToString();
        }



        /// <summary>
        /// Returns true when any User already holds the request's credit terminal id as its credit
        /// terminal or the request's debit terminal id as its debit terminal. A match on either
        /// side is enough.
        /// </summary>
        private bool CheckTIDAvailability(RegistrationRequest objRegister)
        {
            // The method name and the request's text go into GenericHandler's start trace. The end
            // trace is written only when the query completes.
            string currentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //Gather information about the passes
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("objRegister : ");
            // Appending the object uses its ToString, so the trace shows whatever that type
            // renders.
            str.Append(objRegister);
            str.Append(Environment.NewLine);
            //Create the start of function trace
            GenericHandler.CreateFunctionStartTrace(currentMethodName, str.ToString());
            try
            {
                int result = 0;
                // The context is disposed before the end trace and the result check; only the
                // count is carried out of it.
                using (EMVRetailParadigmDataContext entityContext = new EMVRetailParadigmDataContext())
                {
                    //Gather the result from the Database
                    result = entityContext.User.Where(x => x.CreditTerminalID == objRegister.CreditTerminalId || x.DebitTerminalID == objRegister.DebitTerminalId).Count();
                }
                //Create the end of function trace
                GenericHandler.CreateFunctionEndTrace(currentMethodName);
                // For example, one user already holding the requested debit terminal gives a count
                // of 1 and returns true.
                if (result > 0) //If Record Found return TRUE
                    return true;
                //else return FALSE
                return false;
            }
            catch (Exception ex)
            {
                //Log the error
                ErrorLogging.LogError(ex);
                // An exception is logged and yields false, the same value as finding no user with
                // either terminal.
                return false;
            }
        }

        #endregion
    }
}
