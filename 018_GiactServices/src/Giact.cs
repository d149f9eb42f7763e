/*
 * Runs a bank-account verification inquiry against the Giact SOAP service and hands back a
 * flattened result. GetgVerifyDetails decrypts the incoming account and routing numbers, builds
 * the inquiry through setGiactServicesRequest, posts it with credentials from appSettings, copies
 * the result fields, looks up display texts through GetGaictResponseMessage, and stores a
 * GiactDetails row with re-encrypted numbers. Only after that row is saved does it optionally map
 * the first gIdentify business match into GiactCustomerResponse. Failures inside its main try are
 * reported through ErrorMessage rather than thrown, and the caller's request object keeps the
 * decrypted numbers afterwards.
 */
using GiactServices.Entity;
using GiactServices.Models;
using GiactServices.QuareLin;
using ParadigmGateway.Utility;
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using WCFRetailApi.Utility;
using static GiactServices.Utility.Enum;

namespace GiactServices
{
    public class Giact
    {
        /// <summary>
        /// Read from appSettings each time a Giact object is constructed; a missing key leaves the
        /// value null, and it goes into the authentication header as it is.
        /// </summary>
        public string GiactPassword = ConfigurationManager.AppSettings["GiactPassword"];
        public string GiactUsername = ConfigurationManager.AppSettings["GiactUsername"];


        /// <summary>
        /// Always returns a GverifyResponse, even on failure, so callers must check ErrorMessage;
        /// GiactId is set only once the GiactDetails row has been saved.
        /// </summary>
        public GverifyResponse GetgVerifyDetails(GverifyRequest objGverify)
        {
            ErrorLogging.LogInfo("Entering GetgVerifyDetails");
            ErrorLogging.LogInfo("objGverify" + new JavaScriptSerializer().Serialize(objGverify));
            GverifyResponse getVerifyResponse = new GverifyResponse();
            try
            {
                // Decrypts in place, so the caller's request object holds plaintext numbers after
                // this returns. The inquiry needs plaintext, and storage re-encrypts the numbers
                // further down.
                objGverify.AccountNumber = EncryptionManager.Decrypt(objGverify.AccountNumber);
                objGverify.RoutingNumber = EncryptionManager.Decrypt(objGverify.RoutingNumber);
                GiactInquiry_5_8 objGiactInquiry_5_8 = new GiactInquiry_5_8();

                AuthenticationHeader objAuthenticationHeader = new AuthenticationHeader();
                objAuthenticationHeader.ApiPassword = GiactPassword;
                objAuthenticationHeader.ApiUsername = GiactUsername;
                ErrorLogging.LogInfo("Giact API Header:");

                // Only the username is serialized into the log; the password is left out.
                ErrorLogging.LogInfo("objAuthenticationHeader" + new JavaScriptSerializer().Serialize(new { objAuthenticationHeader.ApiUsername }));

                // Built after decryption, so the Check section carries the plaintext numbers.
                objGiactInquiry_5_8 = setGiactServicesRequest(objGverify);
                InquiriesWS58SoapClient objGiactService = new InquiriesWS58SoapClient();
                // ServicePointManager.SecurityProtocol is process-wide, so this forces TLS 1.2 for
                // every later connection in the AppDomain, not just this one. It has to be set
                // before PostInquiry opens the connection.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var objSerializer = new JavaScriptSerializer();
                var serializedResult = objSerializer.Serialize(objGiactInquiry_5_8);
                GiactResult_5_8 result = objGiactService.PostInquiry(objAuthenticationHeader, objGiactInquiry_5_8);

                ErrorLogging.LogInfo("Giact API Response:");
                ErrorLogging.LogInfo("result" + new JavaScriptSerializer().Serialize(result));
                getVerifyResponse.AccountAddedDate = result.AccountAddedDate;
                getVerifyResponse.CreatedDate = result.CreatedDate;
                getVerifyResponse.ItemReferenceId = result.ItemReferenceId;
                // Convert.ToString turns the service's code values into strings. An absent value
                // becomes null or empty, which the IsNullOrEmpty fallback below relies on.
                getVerifyResponse.AccountResponseCode = Convert.ToString(result.AccountResponseCode);
                getVerifyResponse.BankName = result.BankName;
                getVerifyResponse.FundsConfirmationResult = Convert.ToString(result.FundsConfirmationResult);
                getVerifyResponse.CustomerResponseCode = Convert.ToString(result.CustomerResponseCode);
                getVerifyResponse.AccountLastUpdatedDate = result.AccountLastUpdatedDate;
                getVerifyResponse.ErrorMessage = result.ErrorMessage;


                // Uses the account code when present, otherwise the customer code. Mode 1 asks for
                // the VerificationResponse text and mode 2 for the Description. Example: with
                // AccountResponseCode empty and CustomerResponseCode "X", both calls look up "X".
                // Each call opens its own context and runs two queries.
                getVerifyResponse.VerificationResponse = GetGaictResponseMessage(1, string.IsNullOrEmpty(getVerifyResponse.AccountResponseCode) ? getVerifyResponse.CustomerResponseCode : getVerifyResponse.AccountResponseCode);
                getVerifyResponse.Description = GetGaictResponseMessage(2, string.IsNullOrEmpty(getVerifyResponse.AccountResponseCode) ? getVerifyResponse.CustomerResponseCode : getVerifyResponse.AccountResponseCode);

                // Numbers are re-encrypted with EncryptACH before storage, so the plaintext from
                // the decryption step does not reach the GiactDetails row.
                string act = EncryptionManager.EncryptACH(objGverify.AccountNumber);
                string rtn = EncryptionManager.EncryptACH(objGverify.RoutingNumber);
                // The row is saved before any gIdentify mapping, so a later mapping error does not
                // stop the record from being stored. An error here jumps to the outer catch and
                // skips the business-data mapping entirely.
                using (var ctx = new ParadigmRetail_PRODEntities())
                {
                    var objGiactDetails_DA = new GiactDetails
                    {
                        IsGIdentify = objGverify.GIdentifyEnabled,
                        IsGAuthenticate = objGverify.GAuthenticateEnabled,
                        IsGverify = objGverify.GVerifyEnabled,
                        AccountNumber = act,
                        RoutingNumber = rtn,
                        GVerificationCode = getVerifyResponse.VerificationResponse,
                        GDescription = getVerifyResponse.Description,
                        AccountResponseCode = string.IsNullOrEmpty(getVerifyResponse.AccountResponseCode) ? getVerifyResponse.CustomerResponseCode : getVerifyResponse.AccountResponseCode,
                        ItemReferenceId = Convert.ToString(getVerifyResponse.ItemReferenceId),
                        UserId = objGverify.UserId,
                        CreatedDate = DateTime.Now
                    };
                    ctx.GiactDetails.Add(objGiactDetails_DA);
                    ctx.SaveChanges();
                    // Id is read after SaveChanges so the caller gets the key of the stored row.
                    getVerifyResponse.GiactId = objGiactDetails_DA.Id;

                }

                // Business data is mapped only when gIdentify was requested and the service
                // returned at least one match, and only MatchedBusinessData[0] is used. Errors
                // inside are logged without touching ErrorMessage, so the verification result is
                // still returned.
                if (objGverify.GIdentifyEnabled && result.MatchedBusinessData != null && result.MatchedBusinessData.Length > 0)
                {

                    try
                    {
                        GiactCustomerResponse objGiactCustomerResponse = new GiactCustomerResponse();
                        GiactCustomerResponse.MatchedBusinessData matchedBusinessData = new GiactCustomerResponse.MatchedBusinessData(); ;
                        GiactCustomerResponse.NameRecords nameRecords = new GiactCustomerResponse.NameRecords();
                        GiactCustomerResponse.PhoneNumbers phoneNumbers = new GiactCustomerResponse.PhoneNumbers();
                        GiactCustomerResponse.BusinessContacts businessContacts = new GiactCustomerResponse.BusinessContacts(); ;
                        GiactCustomerResponse.AddressRecords addressRecords = new GiactCustomerResponse.AddressRecords();
                        GiactCustomerResponse.ParsedAddressLine1 objparsedAddressLine1 = new GiactCustomerResponse.ParsedAddressLine1();
                        GiactCustomerResponse.BusinessDataRecord businessDataRecord = new GiactCustomerResponse.BusinessDataRecord();
                        // Each array has two slots, but only index 0 is filled, so slot 1 stays
                        // null in the returned data.
                        GiactCustomerResponse.NameRecords[] arrnameRecords = new GiactCustomerResponse.NameRecords[2];
                        GiactCustomerResponse.PhoneNumbers[] arrphoneNumbers = new GiactCustomerResponse.PhoneNumbers[2];
                        GiactCustomerResponse.BusinessContacts[] arrbusinessContacts = new GiactCustomerResponse.BusinessContacts[2];
                        GiactCustomerResponse.AddressRecords[] arraddressRecords = new GiactCustomerResponse.AddressRecords[2];
                        GiactCustomerResponse.BusinessDataRecord[] arrbusinessDataRecord = new GiactCustomerResponse.BusinessDataRecord[2];


                        // These Length checks assume each sub-array is non-null. A null array
                        // throws into the inner catch and leaves GiactCustomerResponse unset. Each
                        // section copies only the first record.
                        if (result.MatchedBusinessData[0].NameRecords.Length > 0)
                        {
                            nameRecords.BusinessName = result.MatchedBusinessData[0].NameRecords[0].BusinessName;
                            nameRecords.BusinessType = result.MatchedBusinessData[0].NameRecords[0].BusinessType;
                        }

                        if (result.MatchedBusinessData[0].PhoneNumbers.Length > 0)
                        {
                            phoneNumbers.AreaCode = result.MatchedBusinessData[0].PhoneNumbers[0].AreaCode;
                            // Classification and NumberType are turned into text with ToString,
                            // unlike the other phone fields, which are copied directly.
                            phoneNumbers.Classification = result.MatchedBusinessData[0].PhoneNumbers[0].Classification.ToString();
                            phoneNumbers.Exchange = result.MatchedBusinessData[0].PhoneNumbers[0].Exchange;
                            phoneNumbers.NumberType = result.MatchedBusinessData[0].PhoneNumbers[0].NumberType.ToString();
                            phoneNumbers.Suffix = result.MatchedBusinessData[0].PhoneNumbers[0].Suffix;

                        }

                        if (result.MatchedBusinessData[0].BusinessContacts.Length > 0)
                        {
                            businessContacts.FirstName = result.MatchedBusinessData[0].BusinessContacts[0].FirstName;
                            businessContacts.LastName = result.MatchedBusinessData[0].BusinessContacts[0].LastName;
                            businessContacts.MiddleName = result.MatchedBusinessData[0].BusinessContacts[0].MiddleName;
                            businessContacts.Title = result.MatchedBusinessData[0].BusinessContacts[0].Title;
                        }

                        // The parsed address is copied only when present; otherwise
                        // objparsedAddressLine1 stays an empty object.
                        if (result.MatchedBusinessData[0].AddressRecords.Length > 0 && result.MatchedBusinessData[0].AddressRecords[0].ParsedAddressLine1 != null)
                        {

                            objparsedAddressLine1.StreetName = result.MatchedBusinessData[0].AddressRecords[0].ParsedAddressLine1.StreetName;
                            objparsedAddressLine1.StreetNumber = result.MatchedBusinessData[0].AddressRecords[0].ParsedAddressLine1.StreetNumber;
                            objparsedAddressLine1.UnitIdentifier = result.MatchedBusinessData[0].AddressRecords[0].ParsedAddressLine1.UnitIdentifier;
                            objparsedAddressLine1.PostDirectional = result.MatchedBusinessData[0].AddressRecords[0].ParsedAddressLine1.PostDirectional;
                            objparsedAddressLine1.PreDirectional = result.MatchedBusinessData[0].AddressRecords[0].ParsedAddressLine1.PreDirectional;
                            objparsedAddressLine1.StreetSuffix = result.MatchedBusinessData[0].AddressRecords[0].ParsedAddressLine1.StreetSuffix;
                            objparsedAddressLine1.UnitType = result.MatchedBusinessData[0].AddressRecords[0].ParsedAddressLine1.UnitType;

                        }
                        // Only the first industry and the first domain are kept.
                        if (result.MatchedBusinessData[0].Industries.Length > 0)
                        {
                            string industries = result.MatchedBusinessData[0].Industries[0];
                            businessDataRecord.Industries = industries;
                        }
                        if (result.MatchedBusinessData[0].Domains.Length > 0)
                        {
                            string domains = result.MatchedBusinessData[0].Domains[0];
                            businessDataRecord.Domains = domains;
                        }
                        if (result.MatchedBusinessData[0].AddressRecords.Length > 0)
                        {

                            addressRecords.AddressLine1 = result.MatchedBusinessData[0].AddressRecords[0].AddressLine1;
                            addressRecords.City = result.MatchedBusinessData[0].AddressRecords[0].City;
                            addressRecords.State = result.MatchedBusinessData[0].AddressRecords[0].State;
                            addressRecords.ZipCode = result.MatchedBusinessData[0].AddressRecords[0].ZipCode;
                            // objparsedAddressLine1 was created with new and is never null here.
                            // An address record therefore always gets a ParsedAddressLine1, which
                            // is empty when the service sent none.
                            if (objparsedAddressLine1 != null)
                            {
                                addressRecords.ParsedAddressLine1 = objparsedAddressLine1;
                            }
                        }
                        businessDataRecord.FEIN = result.MatchedBusinessData[0].FEIN;
                        businessDataRecord.DunsNumber = result.MatchedBusinessData[0].DunsNumber;
                        businessDataRecord.FilingNumber = result.MatchedBusinessData[0].FilingNumber;
                        businessDataRecord.CorporationType = result.MatchedBusinessData[0].CorporationType;
                        businessDataRecord.RegistrationType = result.MatchedBusinessData[0].RegistrationType;
                        businessDataRecord.IncorporationDate = result.MatchedBusinessData[0].IncorporationDate;
                        businessDataRecord.IncorporationState = result.MatchedBusinessData[0].IncorporationState;
                        businessDataRecord.miscellaneousDetails = result.MatchedBusinessData[0].MiscellaneousDetails;
                        businessDataRecord.businessReportKey = result.MatchedBusinessData[0].BusinessReportKey;
                        // These null checks all pass because every object was created with new
                        // above. Each section is attached even when the service sent nothing for
                        // it, as an object with default fields.
                        if (addressRecords != null)
                        {
                            arraddressRecords[0] = addressRecords;
                            businessDataRecord.AddressRecords = arraddressRecords;
                        }
                        if (nameRecords != null)
                        {
                            arrnameRecords[0] = nameRecords;
                            businessDataRecord.NameRecords = arrnameRecords;
                        }
                        if (phoneNumbers != null)
                        {
                            arrphoneNumbers[0] = phoneNumbers;
                            businessDataRecord.PhoneNumbers = arrphoneNumbers;
                        }
                        if (businessContacts != null)
                        {
                            arrbusinessContacts[0] = businessContacts;
                            businessDataRecord.BusinessContacts = arrbusinessContacts;
                        }
                        if (businessDataRecord != null)
                        {
                            arrbusinessDataRecord[0] = businessDataRecord;
                            matchedBusinessData.BusinessDataRecord = arrbusinessDataRecord;
                        }
                        if (matchedBusinessData != null)
                        {
                            objGiactCustomerResponse.MatchedBusinesssResponse = matchedBusinessData;
                        }
                        if (objGiactCustomerResponse != null)
                        {
                            getVerifyResponse.GiactCustomerResponse = objGiactCustomerResponse;
                        }

                    }
                    catch (Exception ex)
                    {
                        ErrorLogging.LogError(ex);
                    }
                }
            
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, replaces any ErrorMessage
                // copied from the API. Fields filled before the failure stay in the response.
                getVerifyResponse.ErrorMessage = Convert.ToString(ex);
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Giact API Response sending to Application:");
            ErrorLogging.LogInfo("getVerifyResponse" + new JavaScriptSerializer().Serialize(getVerifyResponse));
            return getVerifyResponse;
        }

        /// <summary>
        /// Maps the request onto the service's inquiry shape. It expects the account and routing
        /// numbers to be decrypted already, as GetgVerifyDetails ensures.
        /// </summary>
        public GiactInquiry_5_8 setGiactServicesRequest(GverifyRequest objGverifyRequest)
        {

            GiactInquiry_5_8 objGiactInquiry_5_8 = new GiactInquiry_5_8();
            objGiactInquiry_5_8.GVerifyEnabled = objGverifyRequest.GVerifyEnabled;
            objGiactInquiry_5_8.GAuthenticateEnabled = objGverifyRequest.GAuthenticateEnabled;
            objGiactInquiry_5_8.GIdentifyEnabled = objGverifyRequest.GIdentifyEnabled;

            // The account type is always sent as checking, whatever the caller's account actually
            // is.
            CheckInformation_5_8 objCheckInformation_5_8 = new CheckInformation_5_8
            {
                AccountNumber = objGverifyRequest.AccountNumber,
                RoutingNumber = objGverifyRequest.RoutingNumber,
                CheckAmount = objGverifyRequest.CheckAmount,
                AccountType = BankAccountType.Checking
            };


            // The customer block is sent only when the caller supplied customer information;
            // otherwise Customer stays unset and only the check goes out.
            if (objGverifyRequest.objGiactCustomerInformation != null)
            {
                    // With gIdentify enabled, the personal name fields are sent as empty strings
                    // and only the business, address and contact fields describe the customer.
                    // With it disabled, all names pass through. A missing DateOfBirth is replaced
                    // by the current date and time.
                    CustomerInformation_5_8 objCustomerInformation_5_8 = new CustomerInformation_5_8
                    {
                    FirstName = !objGverifyRequest.GIdentifyEnabled ? objGverifyRequest.objGiactCustomerInformation.FirstName : "",
                    MiddleName = !objGverifyRequest.GIdentifyEnabled ? objGverifyRequest.objGiactCustomerInformation.MiddleName : "",
                    LastName = !objGverifyRequest.GIdentifyEnabled ? objGverifyRequest.objGiactCustomerInformation.LastName : "",
                    BusinessName = objGverifyRequest.objGiactCustomerInformation.BusinessName,
                    AddressLine1 = objGverifyRequest.objGiactCustomerInformation.AddressLine1,
                    City = objGverifyRequest.objGiactCustomerInformation.City,
                    State = objGverifyRequest.objGiactCustomerInformation.State,
                    ZipCode = objGverifyRequest.objGiactCustomerInformation.ZipCode,
                    Country = objGverifyRequest.objGiactCustomerInformation.Country,
                    PhoneNumber = objGverifyRequest.objGiactCustomerInformation.PhoneNumber,
                    TaxId = objGverifyRequest.objGiactCustomerInformation.TaxId,
                    DateOfBirth = objGverifyRequest.objGiactCustomerInformation.DateOfBirth ?? DateTime.Now
                };
                    objGiactInquiry_5_8.Customer = objCustomerInformation_5_8;
            }
            objGiactInquiry_5_8.Check = objCheckInformation_5_8;
            ErrorLogging.LogInfo("Giact API Request:");
            // Logs only the Customer part, so the check numbers stay out of this entry; it prints
            // null when no customer block was built.
            ErrorLogging.LogInfo("objGiactInquiry_5_8" + new JavaScriptSerializer().Serialize(objGiactInquiry_5_8.Customer));
            return objGiactInquiry_5_8;
        }

        /// <summary>
        /// Returns text from GiactResponsesCodes for a response code: id 1 selects
        /// VerificationResponse, id 2 selects Description, and any other id returns an empty
        /// string. A row matches on either Code or JsonEnum.
        /// </summary>
        public string GetGaictResponseMessage(int id, string responseCode)
        {
            string Description = "";
            try
            {
                using (var ctx = new ParadigmRetail_PRODEntities())
                {
                    // Looks for a gIdentify row first. FirstOrDefault has no ordering here, so
                    // when several rows match, the database decides which one comes back.
                    var response = ctx.GiactResponsesCodes.Where(x => (x.Code == responseCode || x.JsonEnum == responseCode) && x.IsGIdentify == true).FirstOrDefault();
                    if (response != null)
                    {
                        if (id == 2)
                        {
                            Description = response.Description;
                        }

                        if (id == 1)
                        {
                            Description = response.VerificationResponse;
                        }
                    }

                    // The gVerify lookup runs second and overwrites the gIdentify text when both
                    // exist. Example: if the code has an IsGIdentify row with text A and an
                    // IsGverify row with text B, the result is B; with only the first row, it is
                    // A.
                    var response1 = ctx.GiactResponsesCodes.Where(x => (x.Code == responseCode || x.JsonEnum == responseCode) && x.IsGverify == true).FirstOrDefault();
                    if (response1 != null)
                    {
                        if (id == 2)
                        {
                            Description = response1.Description;
                        }

                        if (id == 1)
                        {
                            Description = response1.VerificationResponse;
                        }
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Validation details go to the console and the exception is rethrown. In
                // GetgVerifyDetails the outer catch then records it in ErrorMessage.
                foreach (var eve in ex.EntityValidationErrors)
                {
                    Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                        eve.Entry.Entity.GetType().Name, eve.Entry.State);
                    foreach (var ve in eve.ValidationErrors)
                    {
                        Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"",
                            ve.PropertyName, ve.ErrorMessage);
                    }
                }
                throw;
            }
            catch (Exception ex)
            {
                // Other errors are logged and swallowed. The method returns whatever Description
                // held: empty, or the gIdentify text if only the second query failed.
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Giact API Response Description from database:");
            ErrorLogging.LogInfo(Description);
            return Description;
        }

    }
}
