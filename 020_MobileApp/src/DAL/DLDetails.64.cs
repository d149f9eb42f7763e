/*
 * Creates or updates a customer record for the merchant that owns the login, and can add or edit
 * one card-on-file row in the same call. CustomerID 0 selects the add path and a positive
 * CustomerID selects the update path. The caller's login is resolved to an owning user and
 * merchant code, and a sub-user is mapped to its parent. Every lookup, uniqueness check and saved
 * row is then scoped to that owning user. The add path registers the customer through the Tap
 * calls in GenericHandler before saving it locally. The update path pushes changes to Tap first
 * when the stored row has a Tap customer id.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using MobileApp.Utility;
using MobileApp.Model;
using System.Web.Script.Serialization;
using System.Web.UI;
using BerTlv;
using System.Xml.Linq;
using log4net;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Data.Entity;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Net.Http;
using System.Security.Policy;
using ZendeskApp.Model;
using ZendeskApp;
using Tanneryd.BulkOperations.EF6;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;


namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Customers
        /// <summary>
        /// Returns one response object for every outcome. Success leaves Status, Message and
        /// StatusCode set and ResponseData filled with a Customer built from the saved row plus its
        /// card fields. Each failure sets the three status fields and leaves ResponseData unset.
        /// Most failures return early; the invalid-user case and the catch block fall through to
        /// the final return instead.
        /// </summary>
        public AddUpdateCustomerResponse AddUpdateCustomer(CustomerRequest customerRequest)
        {
            // This single response instance is filled along whichever branch runs. It is returned
            // either at an early exit or at the end of the method.
            AddUpdateCustomerResponse objAuthenticateUserResponse = new AddUpdateCustomerResponse();
            Customer customer = new Customer();
            // On the add path this fresh entity becomes the new row. On the update path it is
            // replaced by the row fetched from the context. The response builder reads it in both
            // cases.
            tbl_CustomerInformation customerInformation = new tbl_CustomerInformation();
            // Starts empty and is either filled and added as a new card row, or replaced by a
            // fetched card row. When the lookup finds nothing it stays the fallback object, so
            // later code can read its properties without a null check.
            CardONFileInfo cardONFileInfo = new CardONFileInfo();
            TapLoginResponse objTapcustomer = new TapLoginResponse();
            TapCustomerRequest objTapCustomerRequest = new TapCustomerRequest();
            TapMerchantDetails objTapMerchantDetails = new TapMerchantDetails();
            TapCustomerResponse objTap = new TapCustomerResponse();
            UpdateCustomerTapResponse objTapUpdate = new UpdateCustomerTapResponse();
            User objUser = new User();
            TapMerchantLoginRequest objTapLoginRequest = new TapMerchantLoginRequest();
            // mCode receives the merchant code of the owning account, and card rows store it as
            // MerchantId.
            var mCode = string.Empty;
            // termId comes from the owning user's CreditTerminalID. It is checked only when card
            // data is involved.
            var termId = string.Empty;
            // siteId holds the encrypted full card number produced during validation. It is later
            // written as PrimaryAccountNumber, so the validation step must run before any card row
            // is built.
            var siteId = string.Empty;
            // lang stays empty until it is resolved from the logged-in account. Messages produced
            // before that point, for example in the catch block, are looked up with an empty
            // language.
            var lang = string.Empty;
            // cardExists and cnt hold the counts returned by the duplicate-card helpers. Any
            // positive value ends the call with CardAlreadyExists.
            int cardExists = 0;
            int cnt = 0;

            try
            {
                // All queries and saves in this method share this one context. Rows fetched
                // through it are tracked, so editing their properties and then calling SaveChanges
                // writes those edits. The context is disposed when the block ends.
                using (MobileApp_Entities dc = new MobileApp_Entities())
                {
                    
                    // The stored procedure is keyed by the logged-in user name and the parent user
                    // id from the request, and only its first row is used. If it yields no row,
                    // reading MerchantId on the next line throws. The catch block then answers
                    // with the generic failure.
                    var merchantList = dc.usp_MultipleMobileMerchantIdByEmailId(customerRequest.LoggedInUserName, customerRequest.ParentUserId).FirstOrDefault();
                    // An empty MerchantId means the login did not resolve to a merchant. The
                    // matching else near the end answers invalidUser and does not touch any
                    // customer data.
                    if (!string.IsNullOrEmpty(merchantList.MerchantId))
                    {
                        // The language comes from the logged-in account's own id and sub-user
                        // flag, before userId is switched to the parent. A sub-user therefore gets
                        // messages in its own language while the data belongs to the parent.
                        lang = GetUserLanguage(Convert.ToInt32(merchantList.UserId), Convert.ToBoolean(merchantList.IsSubUser));
                        int userId;
                        // A sub-user acts for its parent. For example, a sub-user whose
                        // Parent_UserId is 12 works on user 12's customers and the parent's
                        // merchant code. CreatedBy and ModifiedBy still record
                        // merchantList.UserId, which is the sub-user's own id.
                        if (merchantList.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(merchantList.Parent_UserId);
                            mCode = merchantList.Parent_MerchantId;
                        }
                        else
                        {
                            userId = Convert.ToInt32(merchantList.UserId);
                            mCode = merchantList.MerchantId;
                        }

                        // Both lookups use the owning user. TapMerchantID from these details is
                        // copied onto every new customer row. The terminal id is needed only when
                        // a card is added or edited.
                        objTapMerchantDetails = dc.TapMerchantDetails.Where(x => x.UserID == userId).FirstOrDefault();
                        termId = dc.User.Where(x => x.UserId == userId).FirstOrDefault().CreditTerminalID;
                        // CustomerID 0 selects add and a positive value selects update. A negative
                        // value reaches the final else and answers CustIdNotFound.
                        if (customerRequest.CustomerID == 0) //Add
                        {

                            // Email must be unique among this owner's active, non-deleted
                            // customers. Inactive or deleted rows with the same address do not
                            // block it. The request email is trimmed only for this comparison.
                            if (customerRequest.EmailId != null && !string.IsNullOrEmpty(customerRequest.EmailId))
                            {
                                if (dc.tbl_CustomerInformation.Where(x => x.EmailId == customerRequest.EmailId.Trim() && x.IsActive == true &&
                                x.UserId == userId && x.IsDeleted == false).Any())
                                {
                                    objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("emailIdAlreadyExist", lang);
                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return objAuthenticateUserResponse;
                                }
                            }
                            // The mobile number follows the same uniqueness rule, but it is
                            // compared exactly as sent, without trimming.
                            if (customerRequest.MobileNumber != null && !string.IsNullOrEmpty(customerRequest.MobileNumber))
                            {
                                if (dc.tbl_CustomerInformation.Where(x => x.MobileNumber == customerRequest.MobileNumber && x.IsActive == true &&
                            x.UserId == userId && x.IsDeleted == false).Any())
                                {
                                    objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("MobileAlreadyExists", lang);
                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return objAuthenticateUserResponse;
                                }
                            }
                            // The owning user's stored credentials are used to log into Tap, so a
                            // sub-user's request runs under the parent's Tap login. The variable
                            // encryptedPassword holds the output of DecryptPassword and is sent as
                            // the password.
                            objUser = dc.User.Where(x => x.UserId == userId).FirstOrDefault();
                            var encryptedPassword = EncryptManager.DecryptPassword(objUser.EncryptedPassword);

                            objTapLoginRequest.email = objUser.EmailId;
                            objTapLoginRequest.password = encryptedPassword;

                            // A null login result and a login result whose merchant token is null
                            // both end in CustomerNotAdded, and nothing is saved locally.
                            objTapcustomer = GenericHandler.GetLoginDataforTap(objTapLoginRequest);
                            if (objTapcustomer != null)
                            {
                                if (objTapcustomer.data.merchant.token != null)
                                {
                                    // The Tap request copies the name and contact fields. An empty
                                    // WhatsApp code or number is sent as null, while the local row
                                    // below stores the request value as given. The token is the
                                    // merchant token with the "Bearer " prefix added.
                                    objTapCustomerRequest.account_id = 1;
                                    objTapCustomerRequest.first_name = customerRequest.FirstName;
                                    objTapCustomerRequest.last_name = customerRequest.LastName;
                                    objTapCustomerRequest.email = customerRequest.EmailId;
                                    objTapCustomerRequest.phone_number = customerRequest.MobileNumber;
                                    objTapCustomerRequest.WhatsappCountryCode = customerRequest.WhatsappCountryCode == "" ? null : customerRequest.WhatsappCountryCode;
                                    objTapCustomerRequest.WhatsappNumber = customerRequest.WhatsappNumber == "" ? null : customerRequest.WhatsappNumber;
                                    objTapCustomerRequest.token = "Bearer "+objTapcustomer.data.merchant.token;
                                    objTapCustomerRequest.merchantId = objTapcustomer.data.merchant.merchant_id;
                                    // A Tap customer is created only when a mobile number is
                                    // present. Without one, the else branch saves a local-only
                                    // customer with TapCustomerID 0 and no Tap call.
                                    if (!string.IsNullOrEmpty(customerRequest.MobileNumber))
                                    {
                                        // Only status true together with statusCode 200 lets the
                                        // add continue. Any other result returns CustomerNotAdded
                                        // before anything is written locally.
                                        objTap = GenericHandler.GetTapCustomerDataAsync(objTapCustomerRequest);
                                        if (objTap.status == true && objTap.statusCode == 200)
                                        {
                                            #region Customer COF Adding  
                                            // These card checks run after the Tap customer has
                                            // already been created. A duplicate card or an empty
                                            // terminal id returns a failure here, and no local
                                            // customer row is written.
                                            if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                            {
                                                // A card number containing "X" is treated as already
                                                // masked. It is not encrypted and not checked for
                                                // duplicates, and later the card row is still
                                                // written, but without CardNumber or
                                                // PrimaryAccountNumber.
                                                if(!customerRequest.CardNumber.Contains("X"))
                                                {
                                                    // The encrypted value is kept in siteId for the card
                                                    // row built after the customer is saved.
                                                    siteId = MobileApp.Utility.EncryptManager.Encrypt(customerRequest.CardNumber);
                                                    // The duplicate check gets the plain number and the
                                                    // owning user id. Any positive count rejects the
                                                    // add.
                                                    cardExists = checkCustCardNumberExists(dc, customerRequest.CardNumber, userId);
                                                    if (cardExists > 0)
                                                    {
                                                        objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                                        objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CardAlreadyExists", lang);
                                                        objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        return objAuthenticateUserResponse;
                                                    }
                                                }
                                                // Any non-empty card number, masked or not, requires
                                                // a terminal id on the owning user. Without one the
                                                // call fails with EmptyTerminalId.
                                                if (string.IsNullOrEmpty(termId))
                                                {
                                                    objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("EmptyTerminalId", lang);
                                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    return objAuthenticateUserResponse;
                                                }

                                            }
                                            #endregion
                                            #region Customer Details adding                                             
                                            // The new row copies the request fields as given.
                                            // Ownership goes to userId, while the audit fields
                                            // record the logged-in account.
                                            customerInformation.FirstName = customerRequest.FirstName;
                                            customerInformation.LastName = customerRequest.LastName;
                                            customerInformation.EmailId = customerRequest.EmailId;
                                            customerInformation.MobileNumber = customerRequest.MobileNumber;
                                            customerInformation.UserId = userId;
                                            customerInformation.IsActive = true;
                                            customerInformation.CreatedBy = merchantList.UserId;
                                            customerInformation.CreateDate = DateTime.Now;
                                            customerInformation.ModifiedBy = merchantList.UserId;
                                            customerInformation.ModifiedDate = DateTime.Now;
                                            customerInformation.Street = customerRequest.Street;
                                            customerInformation.Suite = customerRequest.Suite;
                                            customerInformation.ZipCode = customerRequest.ZipCode;

                                            customerInformation.Country = customerRequest.Country;
                                            customerInformation.State = customerRequest.State;
                                            customerInformation.City = customerRequest.City;
                                            customerInformation.WhatsappCountryCode = customerRequest.WhatsappCountryCode;
                                            customerInformation.WhatsappNumber = customerRequest.WhatsappNumber;
                                            customerInformation.Address = customerRequest.Address;
                                            // IsCardOnFile is true whenever a non-empty card
                                            // number was sent, including a masked one.
                                            if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                            {
                                                customerInformation.IsCardOnFile = true;
                                            }
                                            else
                                            {
                                                customerInformation.IsCardOnFile = false;
                                            }
                                            customerInformation.CompanyName = customerRequest.CompanyName;
                                            customerInformation.ShippingAddress = customerRequest.ShippingAddress;
                                            customerInformation.ShippingStreet = customerRequest.ShippingStreet;
                                            customerInformation.ShippingSuite = customerRequest.ShippingSuite;
                                            customerInformation.ShippingCity = customerRequest.ShippingCity;
                                            customerInformation.ShippingState = customerRequest.ShippingState;
                                            customerInformation.ShippingCountry = customerRequest.ShippingCountry;
                                            customerInformation.ShippingZipCode = customerRequest.ShippingZipCode;
                                            // TapMerchantID links the row to the owner's Tap
                                            // merchant details. TapCustomerID takes the id
                                            // returned by the Tap create call, and the update path
                                            // later uses that id to decide whether to call Tap
                                            // again.
                                            customerInformation.TapMerchantID= objTapMerchantDetails.TapMerchantID;
                                            customerInformation.TapCustomerID= objTap.data.id;
                                            // Only the exact string "true" counts as opted in. Any
                                            // other value, including null, stores OPTED-OUT.
                                            // agreetcpa is set to true on both branches.
                                            if (objTap.data.opt_in_status == "true")
                                            {
                                                customerInformation.OptedStatus = "OPTED-IN";
                                                customerInformation.agreetcpa = true;
                                            }
                                            else
                                            {
                                                customerInformation.OptedStatus = "OPTED-OUT";
                                                customerInformation.agreetcpa = true;
                                            }


                                            // The customer is saved before the card row is built
                                            // so that customerInformation.customerid can be read
                                            // from the saved row. Each SaveChanges commits on its
                                            // own, so an exception while adding the card leaves
                                            // this customer row stored.
                                            dc.tbl_CustomerInformation.Add(customerInformation);
                                            dc.SaveChanges();


                                            #endregion
                                            #region Customer COF adding 
                                            // This test uses IsNullOrWhiteSpace, while the checks
                                            // above used IsNullOrEmpty. A whitespace-only card
                                            // number passes those checks and sets IsCardOnFile,
                                            // but it creates no card row here.
                                            if (!string.IsNullOrWhiteSpace(customerRequest.CardNumber))
                                            {
                                                if (!customerRequest.CardNumber.Contains("X"))
                                                {
                                                    var cardNumber = string.Empty;
                                                    // The mask keeps the first and last four characters
                                                    // and replaces the rest with X. For example,
                                                    // "1234567890123456" becomes "1234" + eight X +
                                                    // "3456" = "1234XXXXXXXX3456". An 8-character number
                                                    // gets no X. A shorter number makes Substring or the
                                                    // string constructor throw, which the catch block
                                                    // turns into CustomerNotAdded.
                                                    var firstFourDigits = customerRequest.CardNumber.Substring(0, 4);
                                                    var lastFourDigits = customerRequest.CardNumber.Substring(customerRequest.CardNumber.Length - 4, 4);
                                                    var middleDigits = new string('X', customerRequest.CardNumber.Length - firstFourDigits.Length - lastFourDigits.Length);

                                                    cardNumber = firstFourDigits + middleDigits + lastFourDigits;
                                                    cardONFileInfo.CardNumber = cardNumber;
                                                    cardONFileInfo.PrimaryAccountNumber = siteId;
                                                }
                                                // The expiry date is stored encrypted, and only when
                                                // it was supplied. The response builder decrypts it
                                                // again.
                                                if (!string.IsNullOrEmpty(customerRequest.CardExpiryDate))
                                                {
                                                    cardONFileInfo.CardExpiryDate = EncryptManager.Encrypt(customerRequest.CardExpiryDate);
                                                }
                                                // The card row repeats the customer's contact data.
                                                // Its Address comes from the customer row, which
                                                // already holds the request's Address.
                                                cardONFileInfo.PostalCode = customerRequest.CardZipCode;
                                                cardONFileInfo.UserId = userId;
                                                cardONFileInfo.MobileNumber = customerRequest.MobileNumber;
                                                cardONFileInfo.EmailId = customerRequest.EmailId;
                                                cardONFileInfo.CreatedBY = merchantList.UserId;
                                                cardONFileInfo.CreatedDate = DateTime.Now;
                                                cardONFileInfo.MerchantId = mCode;
                                                if (!string.IsNullOrEmpty(termId))
                                                {
                                                    cardONFileInfo.TerminalId = termId;
                                                }
                                                else
                                                {
                                                    cardONFileInfo.TerminalId = null;
                                                }
                                                cardONFileInfo.FirstName = customerRequest.FirstName;
                                                cardONFileInfo.LastName = customerRequest.LastName;
                                                cardONFileInfo.Address = customerInformation.Address;
                                                cardONFileInfo.City = customerRequest.City;
                                                cardONFileInfo.State = customerRequest.State;
                                                cardONFileInfo.IsActive = true;
                                                cardONFileInfo.ModifiedBy = merchantList.UserId;
                                                cardONFileInfo.ModifiedDate = DateTime.Now;
                                                // CustomerID ties the card to the customer saved
                                                // just above, using the id read after that save.
                                                cardONFileInfo.CustomerID = customerInformation.customerid;
                                                cardONFileInfo.CardType = MobileAppStaticValue.Credit.ToString();
                                                // A null IsDefaultCard is stored as false.
                                                cardONFileInfo.IsDefaultCard = customerRequest.IsDefaultCard == null ? false : customerRequest.IsDefaultCard;

                                                dc.CardONFileInfo.Add(cardONFileInfo);
                                                dc.SaveChanges();

                                            }
                                            #endregion
                                            // Success is reported only after both the customer
                                            // save and, when applicable, the card save have
                                            // completed.
                                            objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Success", lang);
                                            objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerAdded", lang);
                                            objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                                        }

                                        else
                                        {
                                            // Here the status text comes from MessageLog.Failed
                                            // rather than from a localized resource, while the
                                            // message is localized.
                                            objAuthenticateUserResponse.Status = MessageLog.Failed.ToString();
                                            objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerNotAdded", lang);
                                            return objAuthenticateUserResponse;
                                        }
                                    }
                                    else
                                    {
                                        #region Customer COF Adding  
                                        // This is the no-mobile branch. It uses the same card
                                        // validation as the Tap branch, but nothing has been sent
                                        // to Tap before it runs.
                                        if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                        {
                                            if (!customerRequest.CardNumber.Contains("X"))
                                            {
                                                siteId = MobileApp.Utility.EncryptManager.Encrypt(customerRequest.CardNumber);
                                                cardExists = checkCustCardNumberExists(dc, customerRequest.CardNumber, userId);
                                                if (cardExists > 0)
                                                {
                                                    objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CardAlreadyExists", lang);
                                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    return objAuthenticateUserResponse;
                                                }
                                            }
                                            if (string.IsNullOrEmpty(termId))
                                            {
                                                objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                                objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("EmptyTerminalId", lang);
                                                objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                return objAuthenticateUserResponse;
                                            }

                                        }
                                        #endregion
                                        #region Customer Details adding 
                                        customerInformation.FirstName = customerRequest.FirstName;
                                        customerInformation.LastName = customerRequest.LastName;
                                        customerInformation.EmailId = customerRequest.EmailId;
                                        customerInformation.MobileNumber = customerRequest.MobileNumber;
                                        customerInformation.UserId = userId;
                                        customerInformation.IsActive = true;
                                        customerInformation.CreatedBy = merchantList.UserId;
                                        customerInformation.CreateDate = DateTime.Now;
                                        customerInformation.ModifiedBy = merchantList.UserId;
                                        customerInformation.ModifiedDate = DateTime.Now;
                                        customerInformation.Street = customerRequest.Street;
                                        customerInformation.Suite = customerRequest.Suite;
                                        customerInformation.ZipCode = customerRequest.ZipCode;

                                        customerInformation.Country = customerRequest.Country;
                                        customerInformation.State = customerRequest.State;
                                        customerInformation.City = customerRequest.City;
                                        customerInformation.WhatsappCountryCode = customerRequest.WhatsappCountryCode;
                                        customerInformation.WhatsappNumber = customerRequest.WhatsappNumber;
                                        customerInformation.Address = customerRequest.Address;
                                        if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                        {
                                            customerInformation.IsCardOnFile = true;
                                        }
                                        else
                                        {
                                            customerInformation.IsCardOnFile = false;
                                        }
                                        customerInformation.CompanyName = customerRequest.CompanyName;
                                        customerInformation.ShippingAddress = customerRequest.ShippingAddress;
                                        customerInformation.ShippingStreet = customerRequest.ShippingStreet;
                                        customerInformation.ShippingSuite = customerRequest.ShippingSuite;
                                        customerInformation.ShippingCity = customerRequest.ShippingCity;
                                        customerInformation.ShippingState = customerRequest.ShippingState;
                                        customerInformation.ShippingCountry = customerRequest.ShippingCountry;
                                        customerInformation.ShippingZipCode = customerRequest.ShippingZipCode;
                                        // TapCustomerID 0 marks a customer with no Tap
                                        // counterpart. The update path treats 0 or null as "skip
                                        // the Tap update". This branch leaves agreetcpa unset.
                                        customerInformation.TapMerchantID= objTapMerchantDetails.TapMerchantID;
                                        customerInformation.TapCustomerID= 0;
                                        customerInformation.OptedStatus = "No Available";
                                        dc.tbl_CustomerInformation.Add(customerInformation);
                                        dc.SaveChanges();

                                        #endregion
                                        #region Customer COF adding 
                                        if (!string.IsNullOrWhiteSpace(customerRequest.CardNumber))
                                        {
                                            if (!customerRequest.CardNumber.Contains("X"))
                                            {
                                                var cardNumber = string.Empty;
                                                var firstFourDigits = customerRequest.CardNumber.Substring(0, 4);
                                                var lastFourDigits = customerRequest.CardNumber.Substring(customerRequest.CardNumber.Length - 4, 4);
                                                var middleDigits = new string('X', customerRequest.CardNumber.Length - firstFourDigits.Length - lastFourDigits.Length);

                                                cardNumber = firstFourDigits + middleDigits + lastFourDigits;
                                                cardONFileInfo.CardNumber = cardNumber;
                                                cardONFileInfo.PrimaryAccountNumber = siteId;
                                            }
                                            if (!string.IsNullOrEmpty(customerRequest.CardExpiryDate))
                                            {
                                                cardONFileInfo.CardExpiryDate = EncryptManager.Encrypt(customerRequest.CardExpiryDate);
                                            }
                                            cardONFileInfo.PostalCode = customerRequest.CardZipCode;
                                            cardONFileInfo.UserId = userId;
                                            cardONFileInfo.MobileNumber = customerRequest.MobileNumber;
                                            cardONFileInfo.EmailId = customerRequest.EmailId;
                                            cardONFileInfo.CreatedBY = merchantList.UserId;
                                            cardONFileInfo.CreatedDate = DateTime.Now;
                                            cardONFileInfo.MerchantId = mCode;
                                            if (!string.IsNullOrEmpty(termId))
                                            {
                                                cardONFileInfo.TerminalId = termId;
                                            }
                                            else
                                            {
                                                cardONFileInfo.TerminalId = null;
                                            }
                                            cardONFileInfo.FirstName = customerRequest.FirstName;
                                            cardONFileInfo.LastName = customerRequest.LastName;
                                            cardONFileInfo.Address = customerInformation.Address;
                                            cardONFileInfo.City = customerRequest.City;
                                            cardONFileInfo.State = customerRequest.State;
                                            cardONFileInfo.IsActive = true;
                                            cardONFileInfo.ModifiedBy = merchantList.UserId;
                                            cardONFileInfo.ModifiedDate = DateTime.Now;
                                            cardONFileInfo.CustomerID = customerInformation.customerid;
                                            cardONFileInfo.CardType = MobileAppStaticValue.Credit.ToString();
                                            cardONFileInfo.IsDefaultCard = customerRequest.IsDefaultCard == null ? false : customerRequest.IsDefaultCard;

                                            dc.CardONFileInfo.Add(cardONFileInfo);
                                            dc.SaveChanges();

                                        }
                                        #endregion
                                        objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Success", lang);
                                        objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerAdded", lang);
                                        objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    }
                                }
                                else
                                {
                                    objAuthenticateUserResponse.Status = MessageLog.Failed.ToString();
                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerNotAdded", lang);
                                    return objAuthenticateUserResponse;
                                }                               
                            }
                            else
                            {
                                objAuthenticateUserResponse.Status = MessageLog.Failed.ToString();
                                objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerNotAdded", lang);
                                return objAuthenticateUserResponse;
                            }
                            
                        }
                        else if (customerRequest.CustomerID > 0) //Update
                        {
                            // The update uses the same uniqueness rules but excludes the customer
                            // being edited. Resending the customer's own email or mobile number
                            // therefore passes.
                            if (customerRequest.EmailId != null && !string.IsNullOrEmpty(customerRequest.EmailId))
                            {
                                if (dc.tbl_CustomerInformation.Where(x => x.EmailId == customerRequest.EmailId.Trim() && x.IsActive == true && x.customerid != customerRequest.CustomerID &&
                                x.UserId == userId && x.IsDeleted == false).Any())
                                {
                                    objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("emailIdAlreadyExist", lang);
                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return objAuthenticateUserResponse;
                                }
                            }

                            if (customerRequest.MobileNumber != null && !string.IsNullOrEmpty(customerRequest.MobileNumber))
                            {
                                if (dc.tbl_CustomerInformation.Where(x => x.MobileNumber == customerRequest.MobileNumber && x.IsActive == true && x.customerid != customerRequest.CustomerID
                                    && x.UserId == userId && x.IsDeleted == false).Any())
                                {
                                    objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("MobileAlreadyExists", lang);
                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return objAuthenticateUserResponse;
                                }
                            }

                            // A positive COFId means an existing card is being edited. Its checks
                            // run before the customer row is loaded. The siteId computed here is
                            // the value written when that card row is rewritten below.
                            if (customerRequest.COFId > 0)
                            {
                                if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                {
                                    if (!customerRequest.CardNumber.Contains("X"))
                                    {
                                        siteId = MobileApp.Utility.EncryptManager.Encrypt(customerRequest.CardNumber);
                                        // This helper receives the COFId along with the plain
                                        // number and the owning user id. A positive count rejects
                                        // the edit with CardAlreadyExists.
                                        cnt = checkCustCardNumberExistsByCOfId(dc, customerRequest.CardNumber, userId,customerRequest.COFId);
                                        if (cnt > 0)
                                        {
                                            objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                            objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CardAlreadyExists", lang);
                                            objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            return objAuthenticateUserResponse;
                                        }
                                    }
                                }
                                // Editing a card requires the owner's terminal id even when no new
                                // card number is sent.
                                if (string.IsNullOrEmpty(termId))
                                {
                                    objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("EmptyTerminalId", lang);
                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return objAuthenticateUserResponse;
                                }

                            }

                            // The customer must match both the id and the owning user. An id that
                            // belongs to another user yields null and answers CustomerNotUpdated.
                            customerInformation = dc.tbl_CustomerInformation.Where(x => x.customerid == customerRequest.CustomerID && x.UserId == userId).FirstOrDefault();

                            if (customerInformation != null)
                            {
                                #region Customer Details update
                                // Tap is called only when the stored row has a non-null, nonzero
                                // TapCustomerID. Otherwise the else branch updates the local rows
                                // only.
                                if (customerInformation.TapCustomerID != null && customerInformation.TapCustomerID != 0)
                                {
                                    objUser = dc.User.Where(x => x.UserId == userId).FirstOrDefault();
                                    var encryptedPassword = EncryptManager.DecryptPassword(objUser.EncryptedPassword);

                                    objTapLoginRequest.email = objUser.EmailId;
                                    objTapLoginRequest.password = encryptedPassword;

                                    // A fresh Tap login is made with the owning user's
                                    // credentials. The update request carries the stored
                                    // TapCustomerID as its id, plus the request's contact fields.
                                    objTapcustomer = GenericHandler.GetLoginDataforTap(objTapLoginRequest);
                                    objTapCustomerRequest.account_id = 1;
                                    objTapCustomerRequest.id = (int)customerInformation.TapCustomerID;
                                    objTapCustomerRequest.first_name = customerRequest.FirstName;
                                    objTapCustomerRequest.last_name = customerRequest.LastName;
                                    objTapCustomerRequest.email = customerRequest.EmailId;
                                    objTapCustomerRequest.phone_number = customerRequest.MobileNumber;
                                    objTapCustomerRequest.WhatsappCountryCode = customerRequest.WhatsappCountryCode == "" ? null : customerRequest.WhatsappCountryCode;
                                    objTapCustomerRequest.WhatsappNumber = customerRequest.WhatsappNumber == "" ? null : customerRequest.WhatsappNumber;
                                    objTapCustomerRequest.token = "Bearer " + objTapcustomer.data.merchant.token;

                                    // The Tap update must return status true and statusCode 200
                                    // before any local field changes. Any other result returns
                                    // CustomerNotUpdated, and the local rows stay as they were.
                                    objTapUpdate = GenericHandler.UpdateTapCustomer(objTapCustomerRequest);
                                    if (objTapUpdate.status == true && objTapUpdate.statusCode == 200)
                                    {
                                        // Merge rule: a null or empty request field keeps the
                                        // stored value. For example, an empty FirstName with a new
                                        // LastName changes only the last name. IsActive is not
                                        // merged; it is always copied from the request.
                                        customerInformation.FirstName = string.IsNullOrEmpty(customerRequest.FirstName) ? customerInformation.FirstName : customerRequest.FirstName;
                                        customerInformation.LastName = string.IsNullOrEmpty(customerRequest.LastName) ? customerInformation.LastName : customerRequest.LastName;
                                        customerInformation.EmailId = string.IsNullOrEmpty(customerRequest.EmailId) ? customerInformation.EmailId : customerRequest.EmailId;
                                        customerInformation.MobileNumber = string.IsNullOrEmpty(customerRequest.MobileNumber) ? customerInformation.MobileNumber : customerRequest.MobileNumber;
                                        customerInformation.IsActive = customerRequest.IsActive;
                                        customerInformation.UserId = userId;
                                        customerInformation.ModifiedBy = merchantList.UserId;
                                        customerInformation.ModifiedDate = DateTime.Now;
                                        customerInformation.Street = string.IsNullOrEmpty(customerRequest.Street) ? customerInformation.Street : customerRequest.Street;
                                        customerInformation.Suite = string.IsNullOrEmpty(customerRequest.Suite) ? customerInformation.Suite : customerRequest.Suite;
                                        customerInformation.ZipCode = string.IsNullOrEmpty(customerRequest.ZipCode) ? customerInformation.ZipCode : customerRequest.ZipCode;

                                        customerInformation.Country = string.IsNullOrEmpty(customerRequest.Country) ? customerInformation.Country : customerRequest.Country;
                                        customerInformation.State = string.IsNullOrEmpty(customerRequest.State) ? customerInformation.State : customerRequest.State;
                                        customerInformation.City = string.IsNullOrEmpty(customerRequest.City) ? customerInformation.City : customerRequest.City;
                                        customerInformation.WhatsappNumber = string.IsNullOrEmpty(customerRequest.WhatsappNumber) ? customerInformation.WhatsappNumber : customerRequest.WhatsappNumber;
                                        customerInformation.WhatsappCountryCode = string.IsNullOrEmpty(customerRequest.WhatsappCountryCode) ? customerInformation.WhatsappCountryCode : customerRequest.WhatsappCountryCode;
                                        // Address is set to the merged Street, not to the
                                        // request's Address. This differs from the add path, which
                                        // copies Address from the request.
                                        customerInformation.Address = customerInformation.Street;
                                        // IsCardOnFile is recalculated from this request on every
                                        // update. An update sent without a card number sets it to
                                        // false, whatever card rows exist.
                                        if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                        {
                                            customerInformation.IsCardOnFile = true;
                                        }
                                        else
                                        {
                                            customerInformation.IsCardOnFile = false;
                                        }
                                        customerInformation.CompanyName = string.IsNullOrEmpty(customerRequest.CompanyName) ? customerInformation.CompanyName : customerRequest.CompanyName;
                                        customerInformation.ShippingAddress = string.IsNullOrEmpty(customerRequest.ShippingAddress) ? customerInformation.ShippingAddress : customerRequest.ShippingAddress;
                                        customerInformation.ShippingStreet = string.IsNullOrEmpty(customerRequest.ShippingStreet) ? customerInformation.ShippingStreet : customerRequest.ShippingStreet;
                                        customerInformation.ShippingSuite = string.IsNullOrEmpty(customerRequest.ShippingSuite) ? customerInformation.ShippingSuite : customerRequest.ShippingSuite;
                                        customerInformation.ShippingCity = string.IsNullOrEmpty(customerRequest.ShippingCity) ? customerInformation.ShippingCity : customerRequest.ShippingCity;
                                        customerInformation.ShippingState = string.IsNullOrEmpty(customerRequest.ShippingState) ? customerInformation.ShippingState : customerRequest.ShippingState;
                                        customerInformation.ShippingCountry = string.IsNullOrEmpty(customerRequest.ShippingCountry) ? customerInformation.ShippingCountry : customerRequest.ShippingCountry;
                                        customerInformation.ShippingZipCode = string.IsNullOrEmpty(customerRequest.ShippingZipCode) ? customerInformation.ShippingZipCode : customerRequest.ShippingZipCode;
                                        // The customer edits are saved before any card work. A
                                        // card failure after this point still leaves these edits,
                                        // and the Tap update, in place.
                                        dc.SaveChanges();

                                        #endregion
                                        #region Customer COF Details update
                                        if (customerRequest.COFId > 0)
                                        {
                                            // The card must match the COFId, the owning user and
                                            // this customer. If it does not, the empty object from
                                            // the start is kept, and the id comparison below
                                            // decides whether anything is written.
                                            cardONFileInfo = dc.CardONFileInfo.Where(x => x.COFId == customerRequest.COFId && x.UserId == userId && x.CustomerID == customerInformation.customerid).FirstOrDefault() ?? cardONFileInfo;
                                            if (cardONFileInfo.COFId == customerRequest.COFId)
                                            {
                                                // A masked number, such as the one returned in an
                                                // earlier response, leaves CardNumber and
                                                // PrimaryAccountNumber unchanged. Other card fields
                                                // can therefore be edited without resending the full
                                                // number.
                                                if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                                {
                                                    if (!customerRequest.CardNumber.Contains("X"))
                                                    {
                                                        var cardNumber = string.Empty;
                                                        var firstFourDigits = customerRequest.CardNumber.Substring(0, 4);
                                                        var lastFourDigits = customerRequest.CardNumber.Substring(customerRequest.CardNumber.Length - 4, 4);
                                                        var middleDigits = new string('X', customerRequest.CardNumber.Length - firstFourDigits.Length - lastFourDigits.Length);

                                                        cardNumber = firstFourDigits + middleDigits + lastFourDigits;
                                                        cardONFileInfo.CardNumber = cardNumber;
                                                        cardONFileInfo.PrimaryAccountNumber = siteId;
                                                    }
                                                }

                                                if (!string.IsNullOrEmpty(customerRequest.CardExpiryDate))
                                                {
                                                    cardONFileInfo.CardExpiryDate = EncryptManager.Encrypt(customerRequest.CardExpiryDate);
                                                }
                                                // Card fields follow the same keep-when-empty merge.
                                                // MerchantId is replaced only when the trimmed
                                                // merchant code is non-empty. IsActive is forced to
                                                // true, and a null IsDefaultCard becomes false.
                                                cardONFileInfo.PostalCode = string.IsNullOrEmpty(customerRequest.CardZipCode) ? cardONFileInfo.PostalCode : customerRequest.CardZipCode;
                                                cardONFileInfo.UserId = userId;
                                                cardONFileInfo.MobileNumber = string.IsNullOrEmpty(customerRequest.MobileNumber) ? cardONFileInfo.MobileNumber : customerRequest.MobileNumber;
                                                cardONFileInfo.EmailId = string.IsNullOrEmpty(customerRequest.EmailId) ? cardONFileInfo.EmailId : customerRequest.EmailId;
                                                cardONFileInfo.MerchantId = String.IsNullOrEmpty(mCode.Trim()) ? cardONFileInfo.MerchantId : mCode;
                                                cardONFileInfo.TerminalId = String.IsNullOrEmpty(termId) ? cardONFileInfo.TerminalId : termId;
                                                cardONFileInfo.FirstName = string.IsNullOrEmpty(customerRequest.FirstName) ? cardONFileInfo.FirstName : customerRequest.FirstName;
                                                cardONFileInfo.LastName = string.IsNullOrEmpty(customerRequest.LastName) ? cardONFileInfo.LastName : customerRequest.LastName;
                                                cardONFileInfo.Address = string.IsNullOrEmpty(customerRequest.Address) ? cardONFileInfo.Address : customerRequest.Address;
                                                cardONFileInfo.City = string.IsNullOrEmpty(customerRequest.City) ? cardONFileInfo.City : customerRequest.City;
                                                cardONFileInfo.State = string.IsNullOrEmpty(customerRequest.State) ? cardONFileInfo.State : customerRequest.State;
                                                cardONFileInfo.IsActive = true;
                                                cardONFileInfo.ModifiedBy = merchantList.UserId;
                                                cardONFileInfo.ModifiedDate = DateTime.Now;
                                                cardONFileInfo.CardType = MobileAppStaticValue.Credit.ToString();
                                                cardONFileInfo.IsDefaultCard = customerRequest.IsDefaultCard == null ? false : customerRequest.IsDefaultCard;

                                                // No Add is needed here because the fetched row is
                                                // tracked, so SaveChanges writes the edits.
                                                dc.SaveChanges();
                                            }
                                        }
                                        #endregion
                                        #region Customer COF Details adding
                                        else
                                        {
                                            // With no positive COFId, a non-empty card number on
                                            // update adds a new card. The duplicate check runs
                                            // after the customer has already been saved.
                                            // CardAlreadyExists here therefore leaves the customer
                                            // changes stored.
                                            if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                            {
                                                if (!customerRequest.CardNumber.Contains("X"))
                                                {
                                                    siteId = MobileApp.Utility.EncryptManager.Encrypt(customerRequest.CardNumber);
                                                    cardExists = checkCustCardNumberExists(dc, customerRequest.CardNumber, userId);
                                                    if (cardExists > 0)
                                                    {
                                                        objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                                        objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CardAlreadyExists", lang);
                                                        objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        return objAuthenticateUserResponse;
                                                    }
                                                }
                                            }

                                            // The new card row is built exactly as on the add path
                                            // and linked to the loaded customer's id.
                                            if (!string.IsNullOrWhiteSpace(customerRequest.CardNumber))
                                            {
                                                if (!customerRequest.CardNumber.Contains("X"))
                                                {
                                                    var cardNumber = string.Empty;
                                                    var firstFourDigits = customerRequest.CardNumber.Substring(0, 4);
                                                    var lastFourDigits = customerRequest.CardNumber.Substring(customerRequest.CardNumber.Length - 4, 4);
                                                    var middleDigits = new string('X', customerRequest.CardNumber.Length - firstFourDigits.Length - lastFourDigits.Length);

                                                    cardNumber = firstFourDigits + middleDigits + lastFourDigits;
                                                    cardONFileInfo.CardNumber = cardNumber;
                                                    cardONFileInfo.PrimaryAccountNumber = siteId;
                                                }
                                                if (!string.IsNullOrEmpty(customerRequest.CardExpiryDate))
                                                {
                                                    cardONFileInfo.CardExpiryDate = EncryptManager.Encrypt(customerRequest.CardExpiryDate);
                                                }
                                                cardONFileInfo.PostalCode = customerRequest.CardZipCode;
                                                cardONFileInfo.UserId = userId;
                                                cardONFileInfo.MobileNumber = customerRequest.MobileNumber;
                                                cardONFileInfo.EmailId = customerRequest.EmailId;
                                                cardONFileInfo.CreatedBY = merchantList.UserId;
                                                cardONFileInfo.CreatedDate = DateTime.Now;
                                                cardONFileInfo.MerchantId = mCode;
                                                if (!string.IsNullOrEmpty(termId))
                                                {
                                                    cardONFileInfo.TerminalId = termId;
                                                }
                                                else
                                                {
                                                    cardONFileInfo.TerminalId = null;
                                                }
                                                cardONFileInfo.FirstName = customerRequest.FirstName;
                                                cardONFileInfo.LastName = customerRequest.LastName;
                                                cardONFileInfo.Address = customerInformation.Address;
                                                cardONFileInfo.City = customerRequest.City;
                                                cardONFileInfo.State = customerRequest.State;
                                                cardONFileInfo.IsActive = true;
                                                cardONFileInfo.ModifiedBy = merchantList.UserId;
                                                cardONFileInfo.ModifiedDate = DateTime.Now;
                                                cardONFileInfo.CustomerID = customerInformation.customerid;
                                                cardONFileInfo.CardType = MobileAppStaticValue.Credit.ToString();
                                                cardONFileInfo.IsDefaultCard = customerRequest.IsDefaultCard == null ? false : customerRequest.IsDefaultCard;

                                                dc.CardONFileInfo.Add(cardONFileInfo);
                                                dc.SaveChanges();
                                            }
                                        }
                                        #endregion

                                        // CustomerUpdated is reported after the Tap update, the
                                        // customer save and any card save have all finished.
                                        objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Success", lang);
                                        objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerUpdated", lang);
                                        objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    }


                                    else
                                    {
                                        // A failed Tap update returns before any local change is
                                        // saved.
                                        objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                        objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerNotUpdated", lang);
                                        objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        return objAuthenticateUserResponse;
                                    }


                                }
                                else
                                {
                                    #region Customer Details update
                                    // This branch applies the same merge rules as the Tap branch
                                    // but makes no Tap call, because the row has no Tap customer
                                    // id.
                                    customerInformation.FirstName = string.IsNullOrEmpty(customerRequest.FirstName) ? customerInformation.FirstName : customerRequest.FirstName;
                                    customerInformation.LastName = string.IsNullOrEmpty(customerRequest.LastName) ? customerInformation.LastName : customerRequest.LastName;
                                    customerInformation.EmailId = string.IsNullOrEmpty(customerRequest.EmailId) ? customerInformation.EmailId : customerRequest.EmailId;
                                    customerInformation.MobileNumber = string.IsNullOrEmpty(customerRequest.MobileNumber) ? customerInformation.MobileNumber : customerRequest.MobileNumber;
                                    customerInformation.IsActive = customerRequest.IsActive;
                                    customerInformation.UserId = userId;
                                    customerInformation.ModifiedBy = merchantList.UserId;
                                    customerInformation.ModifiedDate = DateTime.Now;
                                    customerInformation.Street = string.IsNullOrEmpty(customerRequest.Street) ? customerInformation.Street : customerRequest.Street;
                                    customerInformation.Suite = string.IsNullOrEmpty(customerRequest.Suite) ? customerInformation.Suite : customerRequest.Suite;
                                    customerInformation.ZipCode = string.IsNullOrEmpty(customerRequest.ZipCode) ? customerInformation.ZipCode : customerRequest.ZipCode;

                                    customerInformation.Country = string.IsNullOrEmpty(customerRequest.Country) ? customerInformation.Country : customerRequest.Country;
                                    customerInformation.State = string.IsNullOrEmpty(customerRequest.State) ? customerInformation.State : customerRequest.State;
                                    customerInformation.City = string.IsNullOrEmpty(customerRequest.City) ? customerInformation.City : customerRequest.City;
                                    customerInformation.WhatsappNumber = string.IsNullOrEmpty(customerRequest.WhatsappNumber) ? customerInformation.WhatsappNumber : customerRequest.WhatsappNumber;
                                    customerInformation.WhatsappCountryCode = string.IsNullOrEmpty(customerRequest.WhatsappCountryCode) ? customerInformation.WhatsappCountryCode : customerRequest.WhatsappCountryCode;
                                    // As on the Tap branch, Address is set to the merged Street.
                                    customerInformation.Address = customerInformation.Street;
                                    if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                    {
                                        customerInformation.IsCardOnFile = true;
                                    }
                                    else
                                    {
                                        customerInformation.IsCardOnFile = false;
                                    }
                                    customerInformation.CompanyName = string.IsNullOrEmpty(customerRequest.CompanyName) ? customerInformation.CompanyName : customerRequest.CompanyName;
                                    customerInformation.ShippingAddress = string.IsNullOrEmpty(customerRequest.ShippingAddress) ? customerInformation.ShippingAddress : customerRequest.ShippingAddress;
                                    customerInformation.ShippingStreet = string.IsNullOrEmpty(customerRequest.ShippingStreet) ? customerInformation.ShippingStreet : customerRequest.ShippingStreet;
                                    customerInformation.ShippingSuite = string.IsNullOrEmpty(customerRequest.ShippingSuite) ? customerInformation.ShippingSuite : customerRequest.ShippingSuite;
                                    customerInformation.ShippingCity = string.IsNullOrEmpty(customerRequest.ShippingCity) ? customerInformation.ShippingCity : customerRequest.ShippingCity;
                                    customerInformation.ShippingState = string.IsNullOrEmpty(customerRequest.ShippingState) ? customerInformation.ShippingState : customerRequest.ShippingState;
                                    customerInformation.ShippingCountry = string.IsNullOrEmpty(customerRequest.ShippingCountry) ? customerInformation.ShippingCountry : customerRequest.ShippingCountry;
                                    customerInformation.ShippingZipCode = string.IsNullOrEmpty(customerRequest.ShippingZipCode) ? customerInformation.ShippingZipCode : customerRequest.ShippingZipCode;
                                    dc.SaveChanges();

                                    #endregion
                                    #region Customer COF Details update
                                    // The card edit follows the same lookup, fallback and merge
                                    // rules as on the Tap branch.
                                    if (customerRequest.COFId > 0)
                                    {
                                        cardONFileInfo = dc.CardONFileInfo.Where(x => x.COFId == customerRequest.COFId && x.UserId == userId && x.CustomerID == customerInformation.customerid).FirstOrDefault() ?? cardONFileInfo;
                                        if (cardONFileInfo.COFId == customerRequest.COFId)
                                        {
                                            if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                            {
                                                if (!customerRequest.CardNumber.Contains("X"))
                                                {
                                                    var cardNumber = string.Empty;
                                                    var firstFourDigits = customerRequest.CardNumber.Substring(0, 4);
                                                    var lastFourDigits = customerRequest.CardNumber.Substring(customerRequest.CardNumber.Length - 4, 4);
                                                    var middleDigits = new string('X', customerRequest.CardNumber.Length - firstFourDigits.Length - lastFourDigits.Length);

                                                    cardNumber = firstFourDigits + middleDigits + lastFourDigits;
                                                    cardONFileInfo.CardNumber = cardNumber;
                                                    cardONFileInfo.PrimaryAccountNumber = siteId;
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(customerRequest.CardExpiryDate))
                                            {
                                                cardONFileInfo.CardExpiryDate = EncryptManager.Encrypt(customerRequest.CardExpiryDate);
                                            }
                                            cardONFileInfo.PostalCode = string.IsNullOrEmpty(customerRequest.CardZipCode) ? cardONFileInfo.PostalCode : customerRequest.CardZipCode;
                                            cardONFileInfo.UserId = userId;
                                            cardONFileInfo.MobileNumber = string.IsNullOrEmpty(customerRequest.MobileNumber) ? cardONFileInfo.MobileNumber : customerRequest.MobileNumber;
                                            cardONFileInfo.EmailId = string.IsNullOrEmpty(customerRequest.EmailId) ? cardONFileInfo.EmailId : customerRequest.EmailId;
                                            cardONFileInfo.MerchantId = String.IsNullOrEmpty(mCode.Trim()) ? cardONFileInfo.MerchantId : mCode;
                                            cardONFileInfo.TerminalId = String.IsNullOrEmpty(termId) ? cardONFileInfo.TerminalId : termId;
                                            cardONFileInfo.FirstName = string.IsNullOrEmpty(customerRequest.FirstName) ? cardONFileInfo.FirstName : customerRequest.FirstName;
                                            cardONFileInfo.LastName = string.IsNullOrEmpty(customerRequest.LastName) ? cardONFileInfo.LastName : customerRequest.LastName;
                                            cardONFileInfo.Address = string.IsNullOrEmpty(customerRequest.Address) ? cardONFileInfo.Address : customerRequest.Address;
                                            cardONFileInfo.City = string.IsNullOrEmpty(customerRequest.City) ? cardONFileInfo.City : customerRequest.City;
                                            cardONFileInfo.State = string.IsNullOrEmpty(customerRequest.State) ? cardONFileInfo.State : customerRequest.State;
                                            cardONFileInfo.IsActive = true;
                                            cardONFileInfo.ModifiedBy = merchantList.UserId;
                                            cardONFileInfo.ModifiedDate = DateTime.Now;
                                            cardONFileInfo.CardType = MobileAppStaticValue.Credit.ToString();
                                            cardONFileInfo.IsDefaultCard = customerRequest.IsDefaultCard == null ? false : customerRequest.IsDefaultCard;

                                            dc.SaveChanges();
                                        }
                                    }
                                    #endregion
                                    #region Customer COF Details adding
                                    else
                                    {
                                        // A new card on a local-only customer is validated for
                                        // duplicates after the customer edits are already saved.
                                        if (!string.IsNullOrEmpty(customerRequest.CardNumber))
                                        {
                                            if (!customerRequest.CardNumber.Contains("X"))
                                            {
                                                siteId = MobileApp.Utility.EncryptManager.Encrypt(customerRequest.CardNumber);
                                                cardExists = checkCustCardNumberExists(dc, customerRequest.CardNumber, userId);
                                                if (cardExists > 0)
                                                {
                                                    objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CardAlreadyExists", lang);
                                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    return objAuthenticateUserResponse;
                                                }
                                            }
                                        }

                                        // The new card row is built with the same masking and
                                        // encryption as the add path.
                                        if (!string.IsNullOrWhiteSpace(customerRequest.CardNumber))
                                        {
                                            if (!customerRequest.CardNumber.Contains("X"))
                                            {
                                                var cardNumber = string.Empty;
                                                var firstFourDigits = customerRequest.CardNumber.Substring(0, 4);
                                                var lastFourDigits = customerRequest.CardNumber.Substring(customerRequest.CardNumber.Length - 4, 4);
                                                var middleDigits = new string('X', customerRequest.CardNumber.Length - firstFourDigits.Length - lastFourDigits.Length);

                                                cardNumber = firstFourDigits + middleDigits + lastFourDigits;
                                                cardONFileInfo.CardNumber = cardNumber;
                                                cardONFileInfo.PrimaryAccountNumber = siteId;
                                            }
                                            if (!string.IsNullOrEmpty(customerRequest.CardExpiryDate))
                                            {
                                                cardONFileInfo.CardExpiryDate = EncryptManager.Encrypt(customerRequest.CardExpiryDate);
                                            }
                                            cardONFileInfo.PostalCode = customerRequest.CardZipCode;
                                            cardONFileInfo.UserId = userId;
                                            cardONFileInfo.MobileNumber = customerRequest.MobileNumber;
                                            cardONFileInfo.EmailId = customerRequest.EmailId;
                                            cardONFileInfo.CreatedBY = merchantList.UserId;
                                            cardONFileInfo.CreatedDate = DateTime.Now;
                                            cardONFileInfo.MerchantId = mCode;
                                            if (!string.IsNullOrEmpty(termId))
                                            {
                                                cardONFileInfo.TerminalId = termId;
                                            }
                                            else
                                            {
                                                cardONFileInfo.TerminalId = null;
                                            }
                                            cardONFileInfo.FirstName = customerRequest.FirstName;
                                            cardONFileInfo.LastName = customerRequest.LastName;
                                            cardONFileInfo.Address = customerInformation.Address;
                                            cardONFileInfo.City = customerRequest.City;
                                            cardONFileInfo.State = customerRequest.State;
                                            cardONFileInfo.IsActive = true;
                                            cardONFileInfo.ModifiedBy = merchantList.UserId;
                                            cardONFileInfo.ModifiedDate = DateTime.Now;
                                            cardONFileInfo.CustomerID = customerInformation.customerid;
                                            cardONFileInfo.CardType = MobileAppStaticValue.Credit.ToString();
                                            cardONFileInfo.IsDefaultCard = customerRequest.IsDefaultCard == null ? false : customerRequest.IsDefaultCard;

                                            dc.CardONFileInfo.Add(cardONFileInfo);
                                            dc.SaveChanges();
                                        }
                                    }
                                    #endregion

                                    // This is the success response for the local-only update.
                                    objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Success", lang);
                                    objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerUpdated", lang);
                                    objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                }
                            }
                            else
                            {
                                // No customer matched the id and owning user, so nothing was
                                // changed.
                                objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerNotUpdated", lang);
                                objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objAuthenticateUserResponse;
                            }

                        }
                        else
                        {
                            // A negative CustomerID selects neither add nor update.
                            objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                            objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustIdNotFound", lang);
                            objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objAuthenticateUserResponse;
                        }


                        // Only successful adds and updates reach this point, and both set
                        // customerInformation.
                        if (customerInformation != null)
                        {
                            // Nullable numbers map to 0 and a null IsActive maps to false. The
                            // dates go through Convert.ToString, so their text follows the current
                            // culture's format.
                            customer = new Customer
                            {
                                CustomerID = customerInformation.customerid,
                                FirstName = customerInformation.FirstName,
                                LastName = customerInformation.LastName,
                                EmailId = customerInformation.EmailId,
                                MobileNumber = customerInformation.MobileNumber,
                                IsActive = customerInformation.IsActive == null ? false : Convert.ToBoolean(customerInformation.IsActive),
                                CreatedBy = customerInformation.CreatedBy == null ? 0 : Convert.ToInt32(customerInformation.CreatedBy),
                                UserId = customerInformation.UserId == null ? 0 : Convert.ToInt32(customerInformation.UserId),
                                CreatedDate = Convert.ToString(customerInformation.CreateDate),
                                ModifiedBy = customerInformation.ModifiedBy == null ? 0 : Convert.ToInt32(customerInformation.ModifiedBy),
                                ModifiedDate = Convert.ToString(customerInformation.ModifiedDate),
                                Address = customerInformation.Address,
                                Street = customerInformation.Street,
                                Suite = customerInformation.Suite,
                                State = customerInformation.State,
                                City = customerInformation.City,
                                Country = customerInformation.Country,
                                CompanyName = customerInformation.CompanyName,
                                ZipCode = customerInformation.ZipCode,
                                IsCardOnFile = Convert.ToBoolean(customerInformation.IsCardOnFile),
                                ShippingAddress = customerInformation.ShippingAddress,
                                ShippingCity = customerInformation.ShippingCity,
                                ShippingState = customerInformation.ShippingState,
                                ShippingCountry = customerInformation.ShippingCountry,
                                ShippingZipCode = customerInformation.ShippingZipCode,
                                ShippingStreet = customerInformation.ShippingStreet,
                                ShippingSuite = customerInformation.ShippingSuite,
                                WhatsappNumber = customerInformation.WhatsappNumber,
                                WhatsappCountryCode = customerInformation.WhatsappCountryCode

                            };
                            // cardONFileInfo is never null here. It is the card row that was
                            // written, or the empty object from the start when no card was
                            // touched, in which case the card fields keep their defaults.
                            if (cardONFileInfo != null)
                            {
                                customer.COFId = cardONFileInfo.COFId;
                                // CardNumber is the masked form stored on the row. The expiry date
                                // is decrypted back to what the caller originally sent.
                                customer.CardNumber = cardONFileInfo.CardNumber;
                                if (!string.IsNullOrEmpty(cardONFileInfo.CardExpiryDate))
                                {
                                    customer.CardExpiryDate = EncryptManager.Decrypt(cardONFileInfo.CardExpiryDate);
                                }
                                customer.CardZipCode = cardONFileInfo.PostalCode;
                            }


                            // This is the only place that sets ResponseData.
                            objAuthenticateUserResponse.ResponseData = customer;

                        }
                    }
                    else
                    {
                        // This failure does not return early; it falls through to the final return
                        // with ResponseData unset.
                        objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("invalidUser", lang);
                        objAuthenticateUserResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                        objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }

            }
            catch (Exception ex)
            {
                // Every exception, on the add path or the update path, is reported with the
                // CustomerNotAdded message and logged. If it happens before the language is
                // resolved, the message lookup uses the empty language.
                objAuthenticateUserResponse.Status = MessageLog.Failed.ToString();
                objAuthenticateUserResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objAuthenticateUserResponse.Message = GenericHandler.GetResourceValue("CustomerNotAdded", lang);
                ErrorLogging.LogError(ex);
            }
            // Reached after a successful add or update, after the invalid-user branch, and after
            // the catch block.
            return objAuthenticateUserResponse;
        }
        #endregion
    }
}
