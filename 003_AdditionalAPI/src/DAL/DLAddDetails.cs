/*
 * Stores customer profiles with their saved cards and bank accounts, schedules recurring payments
 * (optionally charging at once), lists transactions and pre-validates card payments, all through
 * DLAddDetails. The customer, recurring and listing operations call TokenHandler.ValidateToken()
 * before touching data. They write through a fresh EntitiesAdditional context per step, so each
 * SaveChanges commits on its own. Card numbers and expiry dates go through
 * Encryption.EncryptCard/DecryptCard, while account and routing numbers use
 * EncryptionManager.EncryptACH and Decrypt, and every reader here relies on those pairs.
 * Paymentvalidate combines CheckGlobalBin, GetCardIssuer and rKCheckNoSurchargeZipcode before it
 * may hand a model to the shared handler. Most methods catch exceptions, log them and return the
 * partly filled response instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AdditionalAPI.Model;
using System.Configuration;
using System.IO;
using System.Net;
using AdditionalAPI.Entities;
using System.Xml.Linq;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using System.Web.Configuration;
using AdditionalAPI.Utility;
using System.Reflection;
using EMVRetail.TransactionBuilder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelbeTo.Business;
using AdditionalAPI.Model.Constant;
using WCFRetailApi.Utility;
using System.Security;
using System.Web.Script.Serialization;
using ACHProfitStar.ModelAch;
using ECommerce.Entities;
using System.Data.Entity;

namespace AdditionalAPI.DAL
{
    /// <summary>
    /// Holds no per-call state besides _handler. Every method builds its own database contexts, and
    /// values pass between the steps of a method only through locals and the response object.
    /// </summary>
    public class DLAddDetails
    {
        /// <summary>
        /// Result of GetCardIssuer, chosen from the card number's leading digits. Paymentvalidate
        /// maps Visa, MC, DCI, Maestro and Elvibex to a CardBrandStaticValue and leaves
        /// CardTypeValue empty for the other members.
        /// </summary>
        public enum CardIssuer
        {
            /// <summary>
            /// Returned when no prefix rule in GetCardIssuer matches the number.
            /// </summary>
            None,
            MC,
            Visa,
            Elvibex,
            DCI,
            /// <summary>
            /// Returned by GetCardIssuer only when the first eight characters parse to one specific
            /// constant; that test runs after the range tests and overrides them.
            /// </summary>
            DEBIT,
            Maestro
        }
        /// <summary>
        /// Payment handler used only by Paymentvalidate. It receives the assembled cyberSourceModel
        /// by reference, and the results are read back from that same object; one GlobalHandler is
        /// created per DLAddDetails instance.
        /// </summary>
        private IHandler _handler = new GlobalHandler();
        #region Create a new customer profile in card and ach on file
        /// <summary>
        /// Creates a customer with one stored card and one stored bank account in a single call.
        /// Merchant id, terminal id, card number, expiry, card type, account number, routing
        /// number, account type and operation type are checked in that order, so the first missing
        /// one is the message returned. Email and mobile number are required only after the token
        /// check passes.
        /// </summary>
        public CreateCustomerProfileResponse CreateCustomerProfile(CreateCustomerProfileRequest ObjcreateCustProfileRequest)
        {
            // Returned on every path. After an early validation failure only ResponseMessage is
            // set, and after an exception nothing may be set at all.
            CreateCustomerProfileResponse ObjResponse = new CreateCustomerProfileResponse();
            try
            {
                string rMid = string.Empty;
                string rTid = string.Empty;
                int UserId = 0;
                // Both ids come from billTo. A request without profile, paymentProfiles or billTo
                // throws here and ends in the catch with an empty response.
                rMid = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.MerchantId;
                rTid = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.TerminalId;
                // Merchant and terminal ids are checked before any card or ACH field, so a request
                // missing both reports only the merchant id.
                if (string.IsNullOrEmpty(rMid))
                {
                    ObjResponse.ResponseMessage = "MerchantId Should Not Be Empty!";
                    return ObjResponse;
                }
                if (string.IsNullOrEmpty(rTid))
                {
                    ObjResponse.ResponseMessage = "TerminalId Should Not Be Empty!";
                    return ObjResponse;
                }
                // Card and ACH fields are all required here. Unlike AddMultipleCOFAndAOH, this
                // method cannot create a customer with only one kind of payment.
                if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.cardNumber))
                {
                    ObjResponse.ResponseMessage = "CardNumber Should Not Be Empty!";
                    return ObjResponse;
                }
                if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.expirationDate))
                {
                    ObjResponse.ResponseMessage = "ExpiryDate Should Not Be Empty!";
                    return ObjResponse;
                }
                if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.cardType))
                {
                    ObjResponse.ResponseMessage = "CardType Should Not Be Empty!";
                    return ObjResponse;
                }
                if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.AccountNumber))
                {
                    ObjResponse.ResponseMessage = "AccountNumber Should Not Be Empty!";
                    return ObjResponse;
                }
                if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.RoutingNumber))
                {
                    ObjResponse.ResponseMessage = "RoutingNumber Should Not Be Empty!";
                    return ObjResponse;
                }
                if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.AccountType))
                {
                    ObjResponse.ResponseMessage = "AccountType Should Not Be Empty!";
                    return ObjResponse;
                }
                if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.OperationType))
                {
                    ObjResponse.ResponseMessage = "OperationType Should Not Be Empty!";
                    return ObjResponse;
                }
                using (var db = new EntitiesAdditional())
                {
                    // Looks up the merchant user by both credit merchant id and terminal id. When
                    // none matches, UserId stays 0 and the rows below are still written with
                    // UserId and CreatedBy 0.
                    Entities.User user = db.User.Where(x => x.CreditMerchantID == rMid && x.CreditTerminalID == rTid).FirstOrDefault();
                    if (object.Equals(user, null) == false)
                    {
                        UserId = user.UserId;
                    }

                    // Written back onto billTo because the inserts below read UserId from the
                    // request, not from the local.
                    ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.UserId = UserId;
                    //check mobilelogin
                    if (TokenHandler.ValidateToken())
                    {
                        // Reached only when TokenHandler.ValidateToken() succeeds; otherwise only
                        // TokenExpirestatus is set and no rows are written.
                        if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.email))
                        {
                            ObjResponse.ResponseMessage = "Email Id Should Not Be Empty!";
                            return ObjResponse;
                        }
                        if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.phoneNumber))
                        {
                            ObjResponse.ResponseMessage = "Mobile Number Should Not Be Empty!";
                            return ObjResponse;
                        }


                        // Filled by the three inserts in order. The customer id must exist before
                        // the card and ACH rows, which store it as CustomerID.
                        int customerId;
                        int COFId;
                        int ACHDOFId;
                        //Add data into customer Information table
                        using (EntitiesAdditional dbEnt = new EntitiesAdditional())
                        {

                            // Each insert uses its own context and SaveChanges, so the three do
                            // not share a transaction. If the card or ACH insert throws, the
                            // customer row committed here stays in the table.
                            Entities.tbl_CustomerInformation EntCustomer = new Entities.tbl_CustomerInformation();
                            EntCustomer.EmailId = ObjcreateCustProfileRequest.profile.email;
                            EntCustomer.MobileNumber = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.phoneNumber;
                            EntCustomer.FirstName = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.firstName;
                            EntCustomer.LastName = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.lastName;
                            EntCustomer.Address = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.address;
                            EntCustomer.City = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.city;
                            EntCustomer.State = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.state;
                            EntCustomer.ZipCode = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.zip;
                            EntCustomer.Country = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.country;
                            EntCustomer.CompanyName = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.CompanyName;
                            EntCustomer.UserId = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.UserId;
                            EntCustomer.WhatsappNumber = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.WhatsappNumber;
                            EntCustomer.WhatsappCountryCode = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.WhatsappCountryCode;
                            EntCustomer.CreatedBy = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.UserId;
                            EntCustomer.CreateDate = DateTime.Now;
                            // No shipping data is read from the request; the billing values fill
                            // both sets of address columns.
                            EntCustomer.ShippingAddress = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.address;
                            EntCustomer.ShippingCity = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.city;
                            EntCustomer.ShippingState = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.state;
                            EntCustomer.ShippingCountry = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.country;
                            EntCustomer.ShippingZipCode = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.zip;
                            // The later lookups in this class select customers by id and
                            // IsDeleted, never by these two flags.
                            EntCustomer.IsCardOnFile = true;
                            EntCustomer.IsActive = true;

                            var Customer = dbEnt.tbl_CustomerInformation.Add(EntCustomer);
                            dbEnt.SaveChanges();
                            // The generated key is read from the tracked entity after SaveChanges,
                            // once Entity Framework has filled it in.
                            customerId = Convert.ToInt32(Customer.customerid);
                        }

                        //Add data into cardonfile table
                        using (EntitiesAdditional dbEnt = new EntitiesAdditional())
                        {

                            Entities.CardONFileInfo EntCardONFile = new Entities.CardONFileInfo();
                            // CardNumber and PrimaryAccountNumber both hold the same encrypted
                            // card number. GetCustomerDetail and AddMultipleCOFAndAOH read
                            // CardNumber back with Encryption.DecryptCard, so both must use this
                            // cipher pair.
                            EntCardONFile.CardNumber = AdditionalAPI.Model.Encryption.EncryptCard(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.cardNumber);
                            EntCardONFile.PrimaryAccountNumber = AdditionalAPI.Model.Encryption.EncryptCard(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.cardNumber);
                            // The expiry date is encrypted with the card routine as well, and is
                            // decrypted the same way when read back.
                            EntCardONFile.CardExpiryDate = AdditionalAPI.Model.Encryption.EncryptCard(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.expirationDate);
                            EntCardONFile.CustomerID = customerId;
                            EntCardONFile.UserId = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.UserId;
                            EntCardONFile.FirstName = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.firstName;
                            EntCardONFile.LastName = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.lastName;
                            EntCardONFile.EmailId = ObjcreateCustProfileRequest.profile.email;
                            EntCardONFile.MobileNumber = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.phoneNumber;
                            EntCardONFile.Address = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.address;
                            EntCardONFile.MerchantId = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.MerchantId;
                            EntCardONFile.TerminalId = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.TerminalId;
                            EntCardONFile.State = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.state;
                            EntCardONFile.City = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.city;
                            EntCardONFile.CreatedBY = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.UserId;
                            EntCardONFile.CreatedDate = DateTime.Now;
                            EntCardONFile.CompanyName = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.CompanyName;
                            EntCardONFile.PostalCode = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.zip;
                            EntCardONFile.IsActive = true;
                            // CardType is stored exactly as given; GetCustomerDetail returns it as
                            // both cardType and cardIssuerType.
                            EntCardONFile.CardType = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.cardType;

                            var Customer = dbEnt.CardONFileInfo.Add(EntCardONFile);
                            dbEnt.SaveChanges();
                            COFId = Convert.ToInt32(Customer.COFId);
                        }

                        //Add data into ACHDetail table
                        using (EntitiesAdditional dbEnt = new EntitiesAdditional())
                        {

                            Entities.ACHDetailsONFileInfo EntAchDetailOnFile = new Entities.ACHDetailsONFileInfo();
                            // Account and routing numbers use EncryptionManager.EncryptACH, and
                            // the readers in this class reverse them with
                            // EncryptionManager.Decrypt. This pair is separate from the one used
                            // for card fields.
                            EntAchDetailOnFile.AccountNumber = EncryptionManager.EncryptACH(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.AccountNumber);
                            EntAchDetailOnFile.RoutingNumber = EncryptionManager.EncryptACH(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.RoutingNumber);
                            EntAchDetailOnFile.UserId = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.UserId;
                            EntAchDetailOnFile.CustomerID = customerId;
                            EntAchDetailOnFile.MerchantId = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.MerchantId;
                            EntAchDetailOnFile.TerminalId = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.TerminalId;
                            EntAchDetailOnFile.EmailId = ObjcreateCustProfileRequest.profile.email;
                            EntAchDetailOnFile.MobileNumber = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.phoneNumber;
                            EntAchDetailOnFile.FirstName = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.firstName;
                            EntAchDetailOnFile.LastName = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.lastName;
                            EntAchDetailOnFile.Address = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.address;
                            EntAchDetailOnFile.State = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.state;
                            EntAchDetailOnFile.City = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.city;
                            EntAchDetailOnFile.CompanyName = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.CompanyName;
                            EntAchDetailOnFile.CreatedBY = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.UserId;
                            EntAchDetailOnFile.CreatedDate = DateTime.Now;
                            EntAchDetailOnFile.PostalCode = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.zip;
                            // AccountType is stored in ACHType, which GetCustomerDetail returns as
                            // AccountType.
                            EntAchDetailOnFile.ACHType = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.AccountType;
                            EntAchDetailOnFile.OperationType = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.OperationType;

                            var Customer = dbEnt.ACHDetailsONFileInfo.Add(EntAchDetailOnFile);
                            dbEnt.SaveChanges();
                            ACHDOFId = Convert.ToInt32(Customer.ACHDOFId);
                        }

                        //Get value from API to model It will use only Response After successfull insertion.
                        ObjResponse.customerProfileId = customerId.ToString();
                        // All three ids are ints filled by the inserts above. If any insert
                        // throws, control jumps to the catch and none of these fields, nor the
                        // message, is set.
                        ObjResponse.CardONFileId = COFId.ToString();
                        ObjResponse.ACHDetailsONFileId = ACHDOFId.ToString();
                        if (string.IsNullOrEmpty(ObjResponse.customerProfileId) || string.IsNullOrEmpty(ObjResponse.CardONFileId) || string.IsNullOrEmpty(ObjResponse.ACHDetailsONFileId))
                        {
                            ObjResponse.ResponseMessage = "Failed";
                        }
                        else
                        {
                            ObjResponse.ResponseMessage = "Success";
                        }
                    }
                    else
                    {
                        // Set when the token check fails; ResponseMessage stays null in that case.
                        ObjResponse.TokenExpirestatus = "unathorize access";
                    }


                }
            }
            catch (Exception ex)
            {
                // Logs the inner exception first, then the message. The caller gets the response
                // as it stood when the exception was thrown, with no error text in it.
                AdditionalAPI.Utility.Logging.WriteLog("CreateCustomer Profile : " + Convert.ToString(ex.InnerException));
                AdditionalAPI.Utility.Logging.WriteLog("CreateCustomerProfile Message : " + Convert.ToString(ex.Message));

            }
            return ObjResponse;
        }
        #endregion

        #region Add multiple COF and AOH for one Customer
        /// <summary>
        /// Adds another stored card and/or bank account to an existing customer, copying contact
        /// fields from the customer record. A card is added only when the merchant already has a
        /// stored card and the first one found differs from the card given; the bank account
        /// follows the same rule using account and routing numbers. Either part may be skipped
        /// while the other is saved.
        /// </summary>
        public CreateCustomerProfileResponse AddMultipleCOFAndAOH(CreateCustomerProfileRequest ObjcreateCustProfileRequest)
        {
            CreateCustomerProfileResponse ObjResponse = new CreateCustomerProfileResponse();
            try
            {
                //Check mobile Api login
                if (TokenHandler.ValidateToken())
                {
                    // Customer id and merchant id are the only required fields; they are checked
                    // after the token, and the payment-detail check follows.
                    if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.customerProfileId))
                    {
                        ObjResponse.ResponseMessage = "Customer Id Should Not Be Empty!";
                        return ObjResponse;
                    }
                    if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.MerchantId))
                    {
                        ObjResponse.ResponseMessage = "Merchant Id Should Not Be Empty!";
                        return ObjResponse;
                    }
                   

                    int COFId;
                    int ACHDOFId;
                    string Email = string.Empty;
                    string PhoneNumber = string.Empty;
                    string FirstName = string.Empty;
                    string LastName = string.Empty;
                    string Address = string.Empty;
                    string City = string.Empty;
                    string State = string.Empty;
                    string PostalCode = string.Empty;
                    string country = string.Empty;
                    string UserId = string.Empty;
                    string CompanyName = string.Empty;
                    int customerId;
                    string UserId1 = string.Empty;
                    string TerminalId = string.Empty;
                    string DBAccountNumber = string.Empty;
                    string DBRoutingNumber = string.Empty;
                    string expiryDate =string.Empty;
                    // expiryDate feeds only the all-empty check below; the card branch reads the
                    // expiry from the request again.
                    expiryDate = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.expirationDate;
                    string RequestAccountNumber = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.AccountNumber;
                    string RequestRoutingNumber = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.RoutingNumber;
                    string rMerchantid = ObjcreateCustProfileRequest.profile.paymentProfiles.billTo.MerchantId;
                    string cardNumber = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.cardNumber;
                    // A non-numeric customer id throws FormatException here. The catch logs it and
                    // the response comes back without a message.
                    int customerProfileId = Convert.ToInt32(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.customerProfileId);
                    // Rejects the call only when all four payment values are empty. A lone expiry
                    // or routing number passes here, but then neither branch runs and the method
                    // answers Failed.
                    if (string.IsNullOrEmpty(cardNumber) && string.IsNullOrEmpty(RequestRoutingNumber) && string.IsNullOrEmpty(RequestAccountNumber) && string.IsNullOrEmpty(expiryDate))
                    {
                        ObjResponse.ResponseMessage = "Please Provide Any Payment Detail !";
                        return ObjResponse;
                    }


                    // The merchant must exist as a user. Its UserId and CreditTerminalID are
                    // stamped on any new rows, so the terminal id is not taken from the request.
                    using (var db = new EntitiesAdditional())
                    {
                        // The lookup uses only CreditMerchantID; when several users share it, the
                        // first row returned supplies UserId and TerminalId.
                        Entities.User user = db.User.Where(x => x.CreditMerchantID == rMerchantid).FirstOrDefault();
                        if (object.Equals(user, null) == false)
                        {
                            UserId = user.UserId.ToString();
                            TerminalId = user.CreditTerminalID;
                        }
                        else
                        {
                            ObjResponse.ResponseMessage = "MerchantId Not available in user table!";
                            return ObjResponse;
                        }
                    }

                    using (EntitiesAdditional dbEnt = new EntitiesAdditional())
                    {

                        // Always true here because an empty customerProfileId has already
                        // returned. The customer must exist and not be deleted, and its contact
                        // fields fill the new rows.
                        if (!string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.customerProfileId))
                        {
                            Entities.tbl_CustomerInformation Entcustomer = dbEnt.tbl_CustomerInformation.Where(x => x.customerid == customerProfileId && x.IsDeleted == false).FirstOrDefault();
                            if (object.Equals(Entcustomer, null) == false)
                            {
                                Email = Entcustomer.EmailId;
                                PhoneNumber = Entcustomer.MobileNumber;
                                FirstName = Entcustomer.FirstName;
                                LastName = Entcustomer.LastName;
                                Address = Entcustomer.Address;
                                City = Entcustomer.City;
                                State = Entcustomer.State;
                                PostalCode = Entcustomer.ZipCode;
                                country = Entcustomer.Country;
                                CompanyName = Entcustomer.CompanyName;
                            }
                            else
                            {
                                ObjResponse.ResponseMessage = "Customer Does Not Exist! ";
                                return ObjResponse;
                            }
                        }


                    }

                    // The card branch runs only for a non-empty card number, and then it also
                    // requires the expiry.
                    if (!string.IsNullOrEmpty(cardNumber))
                    {
                        // Checked against the request directly; expiryDate above holds the same
                        // value.
                        if (string.IsNullOrEmpty(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.expirationDate))
                        {
                            ObjResponse.ResponseMessage = "Expiry Date Should Not Be Empty With Card Number For COF!";
                            return ObjResponse;
                        }
                      
                        using (var db = new EntitiesAdditional())
                        {
                            // Only the first stored card for the merchant is fetched, with no
                            // customer filter, and its decrypted number is compared with the
                            // request. A merchant with no stored cards gets no new card, and
                            // ResponseForCardMessage says why.
                            Entities.CardONFileInfo CardOnFile = db.CardONFileInfo.Where(x => x.MerchantId == rMerchantid).FirstOrDefault();
                            if (object.Equals(CardOnFile, null) == false)
                            {
                               
                                string DBCardNumber = Encryption.DecryptCard(CardOnFile.CardNumber);
                                // Example: the stored first card ends 1111 and the request card
                                // ends 2222, so they differ and a new row is inserted under
                                // customerProfileId. Sending the same number as that first card
                                // inserts nothing.
                                if (DBCardNumber != cardNumber)
                                {
                                //Add data into cardonfile table
                                using (EntitiesAdditional dbEnt = new EntitiesAdditional())
                                {

                                    // The new card row takes its contact fields from the stored
                                    // customer, not from the request's billTo.
                                    Entities.CardONFileInfo EntCardONFile = new Entities.CardONFileInfo();
                                        EntCardONFile.CardNumber = AdditionalAPI.Model.Encryption.EncryptCard(cardNumber);
                                        EntCardONFile.PrimaryAccountNumber = AdditionalAPI.Model.Encryption.EncryptCard(cardNumber);
                                        EntCardONFile.CardExpiryDate = AdditionalAPI.Model.Encryption.EncryptCard(ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.expirationDate);
                                        // CustomerID is the request id verified above. UserId and
                                        // CreatedBY come from the merchant's user row, parsed back
                                        // from its string form.
                                        EntCardONFile.CustomerID = customerProfileId;
                                        EntCardONFile.UserId = Convert.ToInt32(UserId);
                                        EntCardONFile.FirstName = FirstName;
                                        EntCardONFile.LastName = LastName;
                                        EntCardONFile.EmailId = Email;
                                        EntCardONFile.MobileNumber = PhoneNumber;
                                        EntCardONFile.Address = Address;
                                        EntCardONFile.MerchantId = rMerchantid;
                                        EntCardONFile.TerminalId = TerminalId;
                                        EntCardONFile.State = State;
                                        EntCardONFile.City = City;
                                        EntCardONFile.CreatedBY = Convert.ToInt32(UserId);
                                        EntCardONFile.CreatedDate = DateTime.Now;
                                        EntCardONFile.CompanyName = CompanyName;
                                        EntCardONFile.PostalCode = PostalCode;
                                        EntCardONFile.IsActive = true;
                                        EntCardONFile.CardType = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.creditCard.cardType;
                                        var Customer = dbEnt.CardONFileInfo.Add(EntCardONFile);
                                        dbEnt.SaveChanges();
                                        COFId = Convert.ToInt32(Customer.COFId);
                                        // CardONFileId is set only when a card row is actually
                                        // inserted, and the final Success/Failed test depends on
                                        // it.
                                        ObjResponse.CardONFileId = COFId.ToString();
                                    }
                                }
                                else
                                {
                                    // A duplicate card only sets ResponseForCardMessage; it does
                                    // not stop the ACH branch below.
                                    ObjResponse.ResponseForCardMessage = "Card Number is Exist In Card on File Detail !";
                                }

                            }
                            else
                            {
                               ObjResponse.ResponseForCardMessage = "Merchant Id Is Not Exist In Card On File Detail !";
                            }


                        }
                    }
                  
                    // The ACH branch runs only when an account number is given. It then requires a
                    // routing number of exactly nine characters.
                    if (!string.IsNullOrEmpty(RequestAccountNumber)  )
                    {
                        if (string.IsNullOrEmpty(RequestRoutingNumber ))
                        {
                            ObjResponse.ResponseMessage = "Routing Number Should Not Be Empty For ACHDetail!";
                            return ObjResponse;
                        }
                        // Length counts any character, not only digits; for example "12345678 "
                        // with a trailing space also has nine characters and passes.
                        if (RequestRoutingNumber.Length != 9)
                        {
                            ObjResponse.ResponseMessage = "Routing Number Should  Be Nine Character For ACHDetail!";
                            return ObjResponse;
                        }

                        using (var db = new EntitiesAdditional())
                        {
                            // As in the card branch, only the first ACH row for the merchant is
                            // compared. A new row is inserted when either the account number or
                            // the routing number differs from it.
                            Entities.ACHDetailsONFileInfo ObjACHDetail = db.ACHDetailsONFileInfo.Where(x => x.MerchantId == rMerchantid).FirstOrDefault();
                            if (object.Equals(ObjACHDetail, null) == false)
                            {
                                // Stored values are decrypted with EncryptionManager.Decrypt
                                // before the comparison, because the table holds only EncryptACH
                                // output.
                                DBAccountNumber = EncryptionManager.Decrypt(ObjACHDetail.AccountNumber);
                                DBRoutingNumber = EncryptionManager.Decrypt(ObjACHDetail.RoutingNumber);
                                // Example: stored account 111 with routing R against request
                                // account 111 with routing S differ in routing, so a row is added.
                                // Matching both sets ResponseForAchDetailMessage and inserts
                                // nothing.
                                if (DBAccountNumber != RequestAccountNumber || DBRoutingNumber != RequestRoutingNumber)
                                {
                                    using (EntitiesAdditional dbEnt = new EntitiesAdditional())
                                    {

                                        Entities.ACHDetailsONFileInfo EntAchDetailOnFile = new Entities.ACHDetailsONFileInfo();
                                        EntAchDetailOnFile.AccountNumber = EncryptionManager.EncryptACH(RequestAccountNumber);
                                        EntAchDetailOnFile.RoutingNumber = EncryptionManager.EncryptACH(RequestRoutingNumber);
                                        EntAchDetailOnFile.UserId = Convert.ToInt32(UserId);
                                        EntAchDetailOnFile.CustomerID = customerProfileId;
                                        EntAchDetailOnFile.MerchantId = rMerchantid;
                                        EntAchDetailOnFile.TerminalId = TerminalId;
                                        EntAchDetailOnFile.EmailId = Email;
                                        EntAchDetailOnFile.MobileNumber = PhoneNumber;
                                        EntAchDetailOnFile.FirstName = FirstName;
                                        EntAchDetailOnFile.LastName = LastName;
                                        EntAchDetailOnFile.Address = Address;
                                        EntAchDetailOnFile.State = State;
                                        EntAchDetailOnFile.City = City;
                                        EntAchDetailOnFile.CompanyName = CompanyName;
                                        EntAchDetailOnFile.CreatedBY = Convert.ToInt32(UserId);
                                        EntAchDetailOnFile.CreatedDate = DateTime.Now;
                                        EntAchDetailOnFile.PostalCode = PostalCode;
                                        // AccountType and OperationType are copied from the
                                        // request; no step in this method requires them.
                                        EntAchDetailOnFile.ACHType = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.AccountType;
                                        EntAchDetailOnFile.OperationType = ObjcreateCustProfileRequest.profile.paymentProfiles.payment.ACHDetail.OperationType;

                                        var Customer = dbEnt.ACHDetailsONFileInfo.Add(EntAchDetailOnFile);
                                        dbEnt.SaveChanges();
                                        ACHDOFId = Convert.ToInt32(Customer.ACHDOFId);
                                        // Set only when an ACH row is actually inserted.
                                        ObjResponse.ACHDetailsONFileId = ACHDOFId.ToString();
                                    }
                                }
                                else
                                {
                                    ObjResponse.ResponseForAchDetailMessage = "Account Number And Routing Number Is Exist In ACH Detail On File !";
                                }

                            }
                            else
                            {
                                ObjResponse.ResponseForAchDetailMessage = "Merchant Id Is Not Exist In ACH Detail On File !";
                            }




                        }
                    }
                    // Failed only when neither a card row nor an ACH row was inserted. One
                    // successful insert is enough for Success, and the per-branch messages explain
                    // any skipped part.
                    if (string.IsNullOrEmpty(ObjResponse.CardONFileId) && string.IsNullOrEmpty(ObjResponse.ACHDetailsONFileId))
                    {
                        ObjResponse.ResponseMessage = "Failed" ;
                    }
                    else
                    {
                        ObjResponse.ResponseMessage = "Success" ;
                    }
                }
                else
                {
                    // Only TokenExpirestatus is set when the token check fails.
                    ObjResponse.TokenExpirestatus = "unauthorize access.";
                }
                    
            }
            catch (Exception ex)
            {
                // Early returns inside the try skip this block, so a validation message and a
                // logged exception never come from the same call.
                AdditionalAPI.Utility.Logging.WriteLog("AddMultipleCOFAndAOH Profile : " + Convert.ToString(ex.InnerException));
                AdditionalAPI.Utility.Logging.WriteLog("AddMultipleCOFAndAOH Message : " + Convert.ToString(ex.Message));

            }
            return ObjResponse;
        }
        #endregion

        #region Get Customer Payment details
        /// <summary>
        /// Returns every stored card and bank account a customer has under one merchant. The
        /// customer must match the given id and at least one of email or mobile number. Stored rows
        /// are matched the same way plus the merchant number, and their card and ACH values are
        /// decrypted into the response.
        /// </summary>
        public GetCustomerProfileResponse GetCustomerDetail(GetCustomerProfileRequest ObjGetCustomerProfileRequest)
        {
            GetCustomerProfileResponse obj = new GetCustomerProfileResponse();
            // Data-annotation validation on the request runs before anything else. Only the first
            // failing rule's message is returned, because the loop returns on its first pass.
            var validationContext = new ValidationContext(ObjGetCustomerProfileRequest, serviceProvider: null, items: null);
            var validationResults = new List<ValidationResult>();
            if (!Validator.TryValidateObject(ObjGetCustomerProfileRequest, validationContext, validationResults, validateAllProperties: true))
            {
                foreach (var validationResult in validationResults)
                {
                    obj.ResponseMessage = validationResult.ErrorMessage;

                    return obj;

                }
            }


            // profile is the only one of these attached to the response; creditCard, billTo and
            // ACH are replaced for each row inside the loops.
            GetCustomerProfile profile = new GetCustomerProfile();
            CreditCard creditCard = new CreditCard();
            BillToResponse billTo = new BillToResponse();
            ACHDetailRequest ACH = new ACHDetailRequest();

            int rCustomerId = 0;
            string paymentTypeValue = string.Empty;
            string rEmailID = string.Empty;
            string rMobileNumber = string.Empty;
            string rMerchantNumber = string.Empty;
            rEmailID = ObjGetCustomerProfileRequest.emailID;
            rMobileNumber = ObjGetCustomerProfileRequest.MobileNumber;
            rMerchantNumber = ObjGetCustomerProfileRequest.MercahntNumber;
            // Converted before the try block, so a non-numeric customerProfileId throws to the
            // caller instead of being logged. A null id converts to 0.
            rCustomerId = Convert.ToInt32(ObjGetCustomerProfileRequest.customerProfileId);
            try
            {
                if (TokenHandler.ValidateToken())
                {
                    // Merchant number is required first. Email and mobile must then both be
                    // non-empty, even though the lookups accept a match on either one.
                    if (string.IsNullOrEmpty(rMerchantNumber))
                    {
                        obj.ResponseMessage = "Merchant Number Should Not Be Empty!";
                        return obj;
                    }
                    if (string.IsNullOrEmpty(rCustomerId.ToString()))
                    {
                        obj.ResponseMessage = "CustomerID Should Not Be Empty!";
                        return obj;
                    }
                    if (string.IsNullOrEmpty(rEmailID) || string.IsNullOrEmpty(rMobileNumber))
                    {
                        obj.ResponseMessage = "EmailID Or MobileNumber Should Not Be Empty!";
                        return obj;
                    }
                    //Get Customer profile info from customer,cardonfile and ach tables.
                    using (var db = new EntitiesAdditional())
                    {
                        if (!string.IsNullOrEmpty(rEmailID) || !string.IsNullOrEmpty(rMobileNumber))
                        {
                            // Example: a customer whose email was changed but whose mobile number
                            // was not is still found when the request sends the old email and the
                            // mobile, because one matching value together with the id is enough.
                            Entities.tbl_CustomerInformation EntCustomer = db.tbl_CustomerInformation.Where(x => ((x.EmailId == rEmailID || x.MobileNumber == rMobileNumber) && x.customerid == rCustomerId)).FirstOrDefault();
                            if (EntCustomer != null)
                            {
                                List<PaymentProfile> ppList = new List<PaymentProfile>();
                                // Card rows use the same email-or-mobile rule plus customer and
                                // merchant. A row whose stored email and mobile both differ from
                                // the request is not returned, even if it belongs to the customer.
                                List<Entities.CardONFileInfo> EntCardOnFile = db.CardONFileInfo.Where(x => ((x.EmailId == rEmailID || x.MobileNumber == rMobileNumber) && x.CustomerID == rCustomerId && x.MerchantId == rMerchantNumber)).ToList();
                                if (EntCardOnFile.Count > 0)
                                {
                                    // paymentType is "card" for every entry built in this loop and
                                    // "ach" in the next one.
                                    paymentTypeValue = "card";
                                    foreach (var a in EntCardOnFile)
                                    {
                                        PaymentProfile pp = new PaymentProfile();
                                        PaymentRes payment = new PaymentRes();
                                        // The decrypted number and expiry are returned as stored;
                                        // isDefaultPayment is false when IsDefaultCard is null.
                                        creditCard = new CreditCard
                                        {
                                            cardNumber = AdditionalAPI.Model.Encryption.DecryptCard(a.CardNumber),
                                            cardType = a.CardType,
                                            cardIssuerType = a.CardType,
                                            expirationDate = AdditionalAPI.Model.Encryption.DecryptCard(a.CardExpiryDate),
                                            isDefaultPayment = a.IsDefaultCard ?? false
                                        };
                                        payment.creditCard = creditCard;
                                        payment.paymentType = paymentTypeValue;
                                        payment.customerProfileId = Convert.ToString(rCustomerId);
                                        // The card's COFId fills payment.paymentProfileId,
                                        // customerPaymentProfileId and paymentProfileId alike. For
                                        // ACH entries ACHDOFId plays that role, so ids from the
                                        // two tables can coincide and paymentType tells them
                                        // apart.
                                        payment.paymentProfileId = Convert.ToString(a.COFId);
                                        pp.paymentRes = payment;
                                        pp.customerPaymentProfileId = Convert.ToString(a.COFId);
                                        pp.paymentProfileId = Convert.ToString(a.COFId);
                                        // Country comes from the customer record, and phoneNumber
                                        // and MerchantId from the request; the other address
                                        // fields come from the card row.
                                        billTo = new BillToResponse
                                       {
                                           firstName = a.FirstName,
                                           lastName = a.LastName,
                                           address = a.Address,
                                           city = a.City,
                                           state = a.State,
                                           country = EntCustomer.Country,
                                           zip = a.PostalCode,
                                           phoneNumber = rMobileNumber,
                                           MerchantId = rMerchantNumber
                                       };
                                        pp.billToResponse = billTo;
                                        ppList.Add(pp);
                                    }
                                }
                                // Same filter as for cards, applied to the stored ACH rows.
                                List<Entities.ACHDetailsONFileInfo> EntACH = db.ACHDetailsONFileInfo.Where(x => (x.EmailId == rEmailID || x.MobileNumber == rMobileNumber) && x.CustomerID == rCustomerId && x.MerchantId == rMerchantNumber).ToList();
                                if (EntACH.Count > 0)
                                {
                                    paymentTypeValue = "ach";
                                    foreach (var b in EntACH)
                                    {
                                        PaymentProfile pp = new PaymentProfile();
                                        PaymentRes payment = new PaymentRes();
                                        ACH = new ACHDetailRequest
                                     {
                                         AccountNumber = EncryptionManager.Decrypt(b.AccountNumber),
                                         AccountType = b.ACHType,
                                         RoutingNumber = EncryptionManager.Decrypt(b.RoutingNumber),
                                     };
                                        // Business accounts show CompanyName as the holder. Others
                                        // show FirstName and LastName joined by one space, so "A"
                                        // and "B" give "A B".
                                        ACH.AccountHolderName = b.IsBusinessPayment == true ? b.CompanyName : b.FirstName + " " + b.LastName;
                                        ACH.isDefaultPayment = b.IsDefault;
                                        ACH.IsBusinessAccount = b.IsBusinessPayment;
                                        payment.customerProfileId = Convert.ToString(rCustomerId);
                                        payment.paymentProfileId = Convert.ToString(b.ACHDOFId);
                                        payment.ACHDetail = ACH;
                                        payment.paymentType = paymentTypeValue;
                                        pp.paymentRes = payment;
                                        pp.customerPaymentProfileId = Convert.ToString(b.ACHDOFId);
                                        pp.paymentProfileId = Convert.ToString(b.ACHDOFId);
                                        billTo = new BillToResponse
                                       {
                                           firstName = b.FirstName,
                                           lastName = b.LastName,
                                           address = b.Address,
                                           city = b.City,
                                           state = b.State,
                                           country = EntCustomer.Country,
                                           zip = b.PostalCode,
                                           phoneNumber = rMobileNumber,
                                           MerchantId = rMerchantNumber
                                       };
                                        pp.billToResponse = billTo;
                                        ppList.Add(pp);
                                    }
                                }
                                // Success is set even when both lists are empty, so a found
                                // customer with no stored payments gets an empty paymentProfiles
                                // list.
                                profile.paymentProfiles = ppList;
                                obj.profile = profile;
                                obj.ResponseMessage = "Success";
                                obj.profile.email = rEmailID;
                            }
                            else
                            {
                                // Returned when no customer row matches the id together with the
                                // email or the mobile number.
                                obj.ResponseMessage = "Customer Record Is Not Found!";
                                return obj;
                            }
                        }
                    }
                }
                else
                {
                    obj.TokenExpirestatus = "unathorize access";
                }
            }
            catch (Exception Ex)
            {
                // Exceptions from the queries or the decryption land here, and the response keeps
                // whatever was set before, usually nothing.
                AdditionalAPI.Utility.Logging.WriteLog("GetCustomer Profile : " + Convert.ToString(Ex.InnerException));
                AdditionalAPI.Utility.Logging.WriteLog("GetCustomerProfile Message : " + Convert.ToString(Ex.Message));
            }
            return obj;
        }
        #endregion

        #region Save Recurring Payment Detail
        /// <summary>
        /// Saves a recurring card-on-file schedule and, in the charge variant, charges the card or
        /// bank account at once. Work happens only when IsCardOnFile and IsRecurring are both true
        /// and SaveAndSchedulePayment or ChargeAndSchedulePayment is set; SaveAndSchedulePayment
        /// wins when both are set. Each record is saved in its own context in a fixed order,
        /// because later rows store the ids of earlier ones.
        /// </summary>
        public EcommTransResponse SaveRecurringDetail(EcommTransRequest ObjEcommTransRequest)
        {

            EcommTransResponse ObjResponse = new EcommTransResponse();
            var validationContext = new ValidationContext(ObjEcommTransRequest, serviceProvider: null, items: null);
            var validationResults = new List<ValidationResult>();
            if (!Validator.TryValidateObject(ObjEcommTransRequest, validationContext, validationResults, validateAllProperties: true))
            {
                foreach (var validationResult in validationResults)
                {
                    ObjResponse.ResponseMessage = validationResult.ErrorMessage;

                    return ObjResponse;

                }
            }
            try
            {
                if (TokenHandler.ValidateToken())
                {
                    // Customer id, merchant id, start date and end date are required. They are
                    // checked after the data-annotation validation and after the token.
                    if (string.IsNullOrEmpty(ObjEcommTransRequest.CustomerID))
                    {
                        ObjResponse.ResponseMessage = "Customer Id Should Not Be Empty!";
                        return ObjResponse;
                    }
                    if (string.IsNullOrEmpty(ObjEcommTransRequest.MerchantId))
                    {
                        ObjResponse.ResponseMessage = "Merchant Id Should Not Be Empty!";
                        return ObjResponse;
                    }
                    if (string.IsNullOrEmpty(ObjEcommTransRequest.StartDate))
                    {
                        ObjResponse.ResponseMessage = "StartDate Should Not Be Empty!";
                        return ObjResponse;
                    }
                    if (string.IsNullOrEmpty(ObjEcommTransRequest.EndDate))
                    {
                        ObjResponse.ResponseMessage = "EndDate Should Not Be Empty!";
                        return ObjResponse;
                    }
                    int TransactionId = 0;
                    int cofType = 0;
                    int reccurringId = 0;
                    int reccurringType = 0;
                    int cofMasterId = 0;
                    int invdetailId = 0;
                    int IDetailId = 0;
                    int recPaymentStatusId = 0;

                    string Email = string.Empty;
                    string MobileNumber = string.Empty;
                    string FirstName = string.Empty;
                    string LastName = string.Empty;
                    string Address = string.Empty;
                    string City = string.Empty;
                    string State = string.Empty;
                    string PostalCode = string.Empty;
                    string country = string.Empty;
                    string UserId = string.Empty;
                    string CompanyName = string.Empty;
                    string CellularNumber = string.Empty;
                    string UserId1 = string.Empty;
                    string TerminalId = string.Empty;
                    string EndDateCalculate = string.Empty;
                    string StartDateCalculate = string.Empty;
                    string RecurringDuration = string.Empty;
                    string RecurringEndType = string.Empty;
                    string rMerchantid = string.Empty;
                    rMerchantid = ObjEcommTransRequest.MerchantId;
                    // Parsed before the lookup; a non-numeric id throws and ends in the catch.
                    int customerId = Convert.ToInt32(ObjEcommTransRequest.CustomerID);
                    // The customer must exist and not be deleted. Its contact fields and the
                    // UserId stored on its row are reused for every record below.
                    using (var db = new EntitiesAdditional())
                    {
                        if (!string.IsNullOrEmpty(ObjEcommTransRequest.CustomerID))
                        {
                            Entities.tbl_CustomerInformation customer = db.tbl_CustomerInformation.Where(x => x.customerid == customerId && x.IsDeleted == false).FirstOrDefault();
                            if (object.Equals(customer, null) == false)
                            {
                                Email = customer.EmailId;
                                MobileNumber = customer.MobileNumber;
                                FirstName = customer.FirstName;
                                LastName = customer.LastName;
                                Address = customer.Address;
                                City = customer.City;
                                State = customer.State;
                                PostalCode = customer.ZipCode;
                                country = customer.Country;
                                CompanyName = customer.CompanyName;
                                UserId = customer.UserId.ToString();
                            }
                            else
                            {
                                ObjResponse.ResponseMessage = "Customer Is Not Exist! ";
                                return ObjResponse;
                            }
                        }
                    }

                    // PaymentMethod is compared case-sensitively. Only "Card" and "Ach" select
                    // these lookups and the later encryption and charge branches.
                    if (ObjEcommTransRequest.PaymentMethod == "Card")
                    {
                        using (var db = new EntitiesAdditional())
                        {
                            // Finds the first stored card for this merchant and customer and keeps
                            // its COFId in cofType. The charge below sends the card number and
                            // expiry from the request, not these decrypted values.
                            Entities.CardONFileInfo ObjCardOnFile = db.CardONFileInfo.Where(x => x.MerchantId == rMerchantid && x.CustomerID == customerId).FirstOrDefault();
                            if (object.Equals(ObjCardOnFile, null) == false)
                            {
                                string cardNo = Encryption.DecryptCard(ObjCardOnFile.CardNumber);
                                string expiryDate = Encryption.DecryptCard(ObjCardOnFile.CardExpiryDate);
                                cofType = Convert.ToInt32(ObjCardOnFile.COFId);

                            }
                            else
                            {
                                // When no stored card is found, the method continues with cofType
                                // 0, and the final Success/Failed assignment replaces this
                                // message.
                                ObjResponse.ResponseMessage = "MerchantId and CustomerId Is Not Exist In Card On File Detail !";
                            }
                        }
                    }

                    if (ObjEcommTransRequest.PaymentMethod == "Ach")
                    {
                        using (var db = new EntitiesAdditional())
                        {
                            Entities.ACHDetailsONFileInfo ObjAchDetail = db.ACHDetailsONFileInfo.Where(x => x.MerchantId == rMerchantid && x.CustomerID == customerId).FirstOrDefault();
                            if (object.Equals(ObjAchDetail, null) == false)
                            {
                                string accountNumber = EncryptionManager.Decrypt(ObjAchDetail.AccountNumber);
                                string routingNumber = EncryptionManager.Decrypt(ObjAchDetail.RoutingNumber);
                                // The ACH row's ACHDOFId goes into reccurringType, which is later
                                // stored as AOFId on the COFMasterInfo row.
                                reccurringType = Convert.ToInt32(ObjAchDetail.ACHDOFId);

                            }
                            else
                            {
                                // With no stored ACH row the method continues with reccurringType
                                // 0, and this message is later replaced by Success or Failed.
                                ObjResponse.ResponseMessage = "MerchantId and CustomerID Is Not Exist In ACH Detail On File !";
                            }
                        }
                    }
                    // With either flag false nothing is written; every id in the response stays
                    // empty and the method answers Failed.
                    if (ObjEcommTransRequest.IsCardOnFile && ObjEcommTransRequest.IsRecurring)
                    {
                        // SaveAndSchedulePayment records the schedule, master, invoice, item and
                        // status rows without contacting any gateway.
                        if (ObjEcommTransRequest.SaveAndSchedulePayment)
                        {
                            using (var db = new EntitiesAdditional())
                            {
                                // The schedule row; its RecurringID links the master and status
                                // rows saved next.
                                Entities.CardONFileRecurring EntReccuring = new Entities.CardONFileRecurring();
                                EntReccuring.CofID = cofType;
                                EntReccuring.UserId = Convert.ToInt32(UserId);
                                // Both dates are parsed with Convert.ToDateTime under the current
                                // culture. An unparseable date throws and ends in the catch before
                                // any row is written.
                                EntReccuring.StartDate = Convert.ToDateTime(ObjEcommTransRequest.StartDate);
                                EntReccuring.EndDate = Convert.ToDateTime(ObjEcommTransRequest.EndDate);
                                EntReccuring.RecurringType = ObjEcommTransRequest.RecurringType;
                                EntReccuring.TransactionType = ObjEcommTransRequest.TransactionCardType;
                                EntReccuring.MessageType = ObjEcommTransRequest.MessageType;
                                // StateTax and MunicipalTax pass through Convert.ToDecimal, while
                                // the tax total, transaction amount and total amount are assigned
                                // as they are.
                                EntReccuring.StateTax = Convert.ToDecimal(ObjEcommTransRequest.StateTax);
                                EntReccuring.MunicipalTax = Convert.ToDecimal(ObjEcommTransRequest.MunicipalTax);
                                EntReccuring.TotalTaxAmount = ObjEcommTransRequest.TaxAmount;
                                EntReccuring.TransactionAmount = ObjEcommTransRequest.TransactionAmount;
                                EntReccuring.TotalAmount = ObjEcommTransRequest.Amount;
                                EntReccuring.GenerateIVULotto = false;
                                EntReccuring.IsRecurring = ObjEcommTransRequest.IsRecurring;
                                // Card schedules store the encrypted request card number and
                                // expiry and null the ACH fields. The "Ach" block below does the
                                // opposite, and any other PaymentMethod leaves all four unset.
                                if (ObjEcommTransRequest.PaymentMethod == "Card")
                                {
                                    EntReccuring.PrimaryAccount = AdditionalAPI.Model.Encryption.EncryptCard(ObjEcommTransRequest.CardNumber);
                                    EntReccuring.CardExpiry = AdditionalAPI.Model.Encryption.EncryptCard(ObjEcommTransRequest.ExpiryDate);
                                    EntReccuring.AcountNumber = null;
                                    EntReccuring.RoutingNumber = null;
                                }
                                EntReccuring.IsActive = ObjEcommTransRequest.IsActive;
                                EntReccuring.Description = ObjEcommTransRequest.Description;
                                EntReccuring.FirstName = FirstName;
                                EntReccuring.LastName = LastName;
                                EntReccuring.StreetAddress = Address;
                                EntReccuring.ZipCode = PostalCode;
                                EntReccuring.EmailId = Email;
                                EntReccuring.RecurringDuration = ObjEcommTransRequest.RecurringDuration;
                                EntReccuring.RecurringEndType = ObjEcommTransRequest.RecurringEndType;
                                EntReccuring.IsBusiness = ObjEcommTransRequest.IsBusinessPayment;
                                if (ObjEcommTransRequest.PaymentMethod == "Ach")
                                {
                                    EntReccuring.AcountNumber = EncryptionManager.EncryptACH(ObjEcommTransRequest.AccountNumber);
                                    EntReccuring.RoutingNumber = EncryptionManager.EncryptACH(ObjEcommTransRequest.RoutingNumber);
                                    EntReccuring.PrimaryAccount = null;
                                    EntReccuring.CardExpiry = null;
                                }
                                EntReccuring.PaymentMethod = ObjEcommTransRequest.PaymentMethod;
                                EntReccuring.ExecuteOn = DateTime.Now;
                                // NextTransactionDate is set to this time tomorrow only when now
                                // is before EndDate, so an end date already passed leaves it
                                // unset. Example: an EndDate 31 days ahead gives a next run 24
                                // hours from now.
                                if (EntReccuring.ExecuteOn < Convert.ToDateTime(ObjEcommTransRequest.EndDate))
                                {
                                    EntReccuring.NextTransactionDate = DateTime.Now.AddDays(1);
                                }
                                EntReccuring.CustomerLiveDate = null;
                                EntReccuring.IsMarketing = false;
                                EntReccuring.PlanChangID = null;
                                EntReccuring.PlanChangDate = null;
                                EntReccuring.IsYext = false;
                                EntReccuring.IsDelete = false;

                                var EntReccurring = db.CardONFileRecurring.Add(EntReccuring);
                                db.SaveChanges();
                                // The generated RecurringID is read after SaveChanges and stored
                                // in the master and status rows.
                                reccurringId = Convert.ToInt32(EntReccurring.RecurringID);
                                ObjResponse.ReccuringId = reccurringId.ToString();
                            }

                            using (var db = new EntitiesAdditional())
                            {
                                // Links the stored card, the recurring schedule and the stored ACH
                                // row. TransactionId here comes from the request and is
                                // overwritten after the gateway answers in the card charge path.
                                Entities.COFMasterInfo EntCofMaster = new Entities.COFMasterInfo();
                                EntCofMaster.COFId = cofType;
                                // Convert.ToInt32 turns a null TransactionId into 0.
                                EntCofMaster.TransactionId = Convert.ToInt32(ObjEcommTransRequest.TransactionId);
                                EntCofMaster.RecurringId = Convert.ToInt32(reccurringId);
                                EntCofMaster.IsSucusessOrFailed = true;
                                EntCofMaster.CreatedDate = DateTime.Now;
                                EntCofMaster.AchTransactionId = null;
                                EntCofMaster.AOFId = reccurringType;
                                // AchTransactionId starts null; only the ACH charge path fills it
                                // in later.
                                var EntCofMasterData = db.COFMasterInfo.Add(EntCofMaster);
                                db.SaveChanges();
                                cofMasterId = Convert.ToInt32(EntCofMasterData.CofMasterId);
                                ObjResponse.COFMasterId = cofMasterId.ToString();
                            }

                            //Start INvoice detail save
                            using (var db = new EntitiesAdditional())
                            {
                                // Invoice for the schedule. IssueDate and DueDate are both now,
                                // and CountryCode and M_Language both take CardCountryCode.
                                Entities.InvoiceDetails EntInvoiceD = new Entities.InvoiceDetails();
                                EntInvoiceD.TaxPercentage = null;
                                EntInvoiceD.TaxAmount = Convert.ToDouble(ObjEcommTransRequest.TaxAmount);
                                EntInvoiceD.MerchantId = ObjEcommTransRequest.MerchantId;
                                EntInvoiceD.CustomerFirstName = FirstName;
                                EntInvoiceD.CustomerLastName = LastName;
                                EntInvoiceD.CustomerMobileNumber = MobileNumber;
                                EntInvoiceD.CustomerEmailId = Email;
                                EntInvoiceD.SendVia = ObjEcommTransRequest.SendVia;
                                EntInvoiceD.TotalAmount = Convert.ToDouble(ObjEcommTransRequest.Amount);
                                EntInvoiceD.SubTotalAmount = Convert.ToDouble(ObjEcommTransRequest.SubTotal);
                                EntInvoiceD.InvoiceNumber = ObjEcommTransRequest.InvoiceNumber;
                                EntInvoiceD.PaymentStatus = ObjEcommTransRequest.PaymentStatus;
                                EntInvoiceD.UserId = Convert.ToInt32(UserId);
                                EntInvoiceD.IssueDate = DateTime.Now;
                                EntInvoiceD.DueDate = DateTime.Now;
                                EntInvoiceD.CompanyName = CompanyName;
                                EntInvoiceD.CountryCode = ObjEcommTransRequest.CardCountryCode;
                                EntInvoiceD.M_Language = ObjEcommTransRequest.CardCountryCode;
                                EntInvoiceD.TenderType = ObjEcommTransRequest.TenderType;
                                EntInvoiceD.PaymentMode = null;
                                EntInvoiceD.TipAmount = Convert.ToDouble(ObjEcommTransRequest.TipAmount);
                                EntInvoiceD.RecieptNumber = ObjEcommTransRequest.RecieptNumber;
                                // COFId is the stored card id found earlier, which is 0 for "Ach"
                                // since cofType is set only in the card lookup; COFType records
                                // the payment method text.
                                EntInvoiceD.COFId = cofType;
                                EntInvoiceD.COFType = ObjEcommTransRequest.PaymentMethod;
                                EntInvoiceD.AllowAutomaticPayment = true;
                                EntInvoiceD.Latitude = null;
                                EntInvoiceD.Longitude = null;
                                EntInvoiceD.AmountTender = null;
                                EntInvoiceD.AmountChanges = null;
                                EntInvoiceD.IsRefundedTip = false;
                                EntInvoiceD.Parent_InvoiceNumber = null;
                                EntInvoiceD.Reason = null;
                                EntInvoiceD.RefundedItemId = null;
                                EntInvoiceD.IsRefundable = false;
                                EntInvoiceD.IsRecurringPayment = ObjEcommTransRequest.IsRecurring;
                                EntInvoiceD.CardNumber = null;
                                EntInvoiceD.CreatedBy = UserId;
                                EntInvoiceD.CreatedDate = DateTime.Now;
                                // Parsed from the request again; it equals customerId above.
                                EntInvoiceD.CustomerId = Convert.ToInt32(ObjEcommTransRequest.CustomerID);
                                EntInvoiceD.CreateInvoiceFrom = ObjEcommTransRequest.CreateInvoiceFrom;
                                var invoicedetails = db.InvoiceDetails.Add(EntInvoiceD);
                                db.SaveChanges();
                                // The invoice id becomes InvoiceId on every item row, and it is
                                // the row marked pending if the card charge is declined.
                                invdetailId = Convert.ToInt32(invoicedetails.Id);
                                ObjResponse.InvoiceDetailId = invdetailId.ToString();
                            }
                            //End INvoice detail save
                            #region Save Item Detail
                            //Start item detail
                            using (var db = new EntitiesAdditional())
                            {
                                // A null Items list saves no item rows. Every item gets Quantity 1
                                // and the whole request SubTotal as its Amount, so two items with
                                // SubTotal 50 are each stored with Amount 50; ItemId in the
                                // response holds the id from the last pass.
                                Entities.MobileItemsDetails EntIDetail = new Entities.MobileItemsDetails();
                                if(ObjEcommTransRequest.Items != null)
                                {
                                    foreach (var item in ObjEcommTransRequest.Items)
                                    {

                                        // InvoiceId ties each item to the invoice saved just
                                        // before.
                                        EntIDetail.InvoiceId = invdetailId;
                                        EntIDetail.IsInventoryItem = false;
                                        EntIDetail.ItemName = item.ItemName;
                                        EntIDetail.Quantity = 1;
                                        EntIDetail.LeftQuantityAfterRefund = 1;
                                        EntIDetail.QuantityRefunded = default(decimal);
                                        EntIDetail.Amount = Convert.ToDouble(ObjEcommTransRequest.SubTotal);
                                        EntIDetail.FoodAmount = 0.00;
                                        EntIDetail.ItemTaxAmount = 0.00;
                                        EntIDetail.IsActive = true;
                                        EntIDetail.CreatedDate = DateTime.Now;
                                        EntIDetail.ModifiedDate = DateTime.Now;
                                        EntIDetail.Discount = default(decimal);
                                        EntIDetail.ItemODAmount = 0.0;
                                        EntIDetail.IsRefunded = false;
                                        EntIDetail.IsSplitItemPayment = false;
                                        var invDetails = db.MobileItemsDetails.Add(EntIDetail);
                                        db.SaveChanges();
                                        IDetailId = Convert.ToInt32(invDetails.ItemId);
                                        ObjResponse.ItemId = IDetailId.ToString();
                                    }
                                }
                                
                            }
                            #endregion
                            //End item detail
                            #region Add Recurring Detail
                            using (var db = new EntitiesAdditional())
                            {
                                // Status row written before any charge, with "Transaction
                                // Approved."; the charge variant later replaces Status and the
                                // transaction id. NextTransactionDate is always tomorrow here,
                                // unlike on the schedule row.
                                Entities.RecurringPaymentStatus EntRec = new Entities.RecurringPaymentStatus();
                                EntRec.RecurringID = reccurringId;
                                EntRec.COFid = cofType;
                                EntRec.PaymentDate = DateTime.Now;
                                EntRec.NextTransactionDate = DateTime.Now.AddDays(1);
                                EntRec.RunFrom = ObjEcommTransRequest.SendVia;
                                EntRec.Status = "Transaction Approved.";

                                var Entrec1 = db.RecurringPaymentStatus.Add(EntRec);
                                db.SaveChanges();
                                recPaymentStatusId = Convert.ToInt32(Entrec1.Id);
                                ObjResponse.RecPaymentStatusId = recPaymentStatusId.ToString();
                            }
                            #endregion
                        }
                        else if (ObjEcommTransRequest.ChargeAndSchedulePayment)
                        {
                            // ChargeAndSchedulePayment writes the same five records as the
                            // save-only branch, in the same order, and then charges through the
                            // ACH or card gateway, updating the master and status rows with the
                            // result.
                            using (var db = new EntitiesAdditional())
                            {
                                Entities.CardONFileRecurring EntReccuring = new Entities.CardONFileRecurring();
                                EntReccuring.CofID = cofType;
                                EntReccuring.UserId = Convert.ToInt32(UserId);
                                EntReccuring.StartDate = Convert.ToDateTime(ObjEcommTransRequest.StartDate);
                                EntReccuring.EndDate = Convert.ToDateTime(ObjEcommTransRequest.EndDate);
                                EntReccuring.RecurringType = ObjEcommTransRequest.RecurringType;
                                EntReccuring.TransactionType = ObjEcommTransRequest.TransactionCardType;
                                EntReccuring.MessageType = ObjEcommTransRequest.MessageType;
                                EntReccuring.StateTax = Convert.ToDecimal(ObjEcommTransRequest.StateTax);
                                EntReccuring.MunicipalTax = Convert.ToDecimal(ObjEcommTransRequest.MunicipalTax);
                                EntReccuring.TotalTaxAmount = ObjEcommTransRequest.TaxAmount;
                                EntReccuring.TransactionAmount = ObjEcommTransRequest.TransactionAmount;
                                EntReccuring.TotalAmount = ObjEcommTransRequest.Amount;
                                EntReccuring.GenerateIVULotto = false;
                                EntReccuring.IsRecurring = ObjEcommTransRequest.IsRecurring;
                                if (ObjEcommTransRequest.PaymentMethod == "Card")
                                {
                                    EntReccuring.PrimaryAccount = AdditionalAPI.Model.Encryption.EncryptCard(ObjEcommTransRequest.CardNumber);
                                    EntReccuring.CardExpiry = AdditionalAPI.Model.Encryption.EncryptCard(ObjEcommTransRequest.ExpiryDate);
                                    EntReccuring.AcountNumber = null;
                                    EntReccuring.RoutingNumber = null;
                                }
                                EntReccuring.IsActive = ObjEcommTransRequest.IsActive;
                                EntReccuring.Description = ObjEcommTransRequest.Description;
                                EntReccuring.FirstName = FirstName;
                                EntReccuring.LastName = LastName;
                                EntReccuring.StreetAddress = Address;
                                EntReccuring.ZipCode = PostalCode;
                                EntReccuring.EmailId = Email;
                                EntReccuring.RecurringDuration = ObjEcommTransRequest.RecurringDuration;
                                EntReccuring.RecurringEndType = ObjEcommTransRequest.RecurringEndType;
                                EntReccuring.IsBusiness = ObjEcommTransRequest.IsBusinessPayment;
                                if (ObjEcommTransRequest.PaymentMethod == "Ach")
                                {
                                    EntReccuring.AcountNumber = EncryptionManager.EncryptACH(ObjEcommTransRequest.AccountNumber);
                                    EntReccuring.RoutingNumber = EncryptionManager.EncryptACH(ObjEcommTransRequest.RoutingNumber);
                                    EntReccuring.PrimaryAccount = null;
                                    EntReccuring.CardExpiry = null;
                                }
                                EntReccuring.PaymentMethod = ObjEcommTransRequest.PaymentMethod;
                                EntReccuring.ExecuteOn = DateTime.Now;
                                if (EntReccuring.ExecuteOn < Convert.ToDateTime(ObjEcommTransRequest.EndDate))
                                {
                                    EntReccuring.NextTransactionDate = DateTime.Now.AddDays(1);
                                }
                                EntReccuring.CustomerLiveDate = null;
                                EntReccuring.IsMarketing = false;
                                EntReccuring.PlanChangID = null;
                                EntReccuring.PlanChangDate = null;
                                EntReccuring.IsYext = false;
                                EntReccuring.IsDelete = false;

                                var EntReccurring = db.CardONFileRecurring.Add(EntReccuring);
                                db.SaveChanges();
                                reccurringId = Convert.ToInt32(EntReccurring.RecurringID);
                                ObjResponse.ReccuringId = reccurringId.ToString();
                            }

                            using (var db = new EntitiesAdditional())
                            {
                                Entities.COFMasterInfo EntCofMaster = new Entities.COFMasterInfo();
                                EntCofMaster.COFId = cofType;
                                EntCofMaster.TransactionId = Convert.ToInt32(ObjEcommTransRequest.TransactionId);
                                EntCofMaster.RecurringId = Convert.ToInt32(reccurringId);
                                EntCofMaster.IsSucusessOrFailed = true;
                                EntCofMaster.CreatedDate = DateTime.Now;
                                EntCofMaster.AchTransactionId = null;
                                EntCofMaster.AOFId = reccurringType;
                                var EntCofMasterData = db.COFMasterInfo.Add(EntCofMaster);
                                db.SaveChanges();
                                cofMasterId = Convert.ToInt32(EntCofMasterData.CofMasterId);
                                ObjResponse.COFMasterId = cofMasterId.ToString();
                            }

                            //Start INvoice detail save
                            using (var db = new EntitiesAdditional())
                            {
                                Entities.InvoiceDetails EntInvoiceD = new Entities.InvoiceDetails();
                                EntInvoiceD.TaxPercentage = null;
                                EntInvoiceD.TaxAmount = Convert.ToDouble(ObjEcommTransRequest.TaxAmount);
                                EntInvoiceD.MerchantId = ObjEcommTransRequest.MerchantId;
                                EntInvoiceD.CustomerFirstName = FirstName;
                                EntInvoiceD.CustomerLastName = LastName;
                                EntInvoiceD.CustomerMobileNumber = MobileNumber;
                                EntInvoiceD.CustomerEmailId = Email;
                                EntInvoiceD.SendVia = ObjEcommTransRequest.SendVia;
                                EntInvoiceD.TotalAmount = Convert.ToDouble(ObjEcommTransRequest.Amount);
                                EntInvoiceD.SubTotalAmount = Convert.ToDouble(ObjEcommTransRequest.SubTotal);
                                EntInvoiceD.InvoiceNumber = ObjEcommTransRequest.InvoiceNumber;
                                EntInvoiceD.PaymentStatus = ObjEcommTransRequest.PaymentStatus;
                                EntInvoiceD.UserId = Convert.ToInt32(UserId);
                                EntInvoiceD.IssueDate = DateTime.Now;
                                EntInvoiceD.DueDate = DateTime.Now;
                                EntInvoiceD.CompanyName = CompanyName;
                                EntInvoiceD.CountryCode = ObjEcommTransRequest.CardCountryCode;
                                EntInvoiceD.M_Language = ObjEcommTransRequest.CardCountryCode;
                                EntInvoiceD.TenderType = ObjEcommTransRequest.TenderType;
                                EntInvoiceD.PaymentMode = null;
                                EntInvoiceD.TipAmount = Convert.ToDouble(ObjEcommTransRequest.TipAmount);
                                EntInvoiceD.RecieptNumber = ObjEcommTransRequest.RecieptNumber;
                                EntInvoiceD.COFId = cofType;
                                EntInvoiceD.COFType = ObjEcommTransRequest.PaymentMethod;
                                EntInvoiceD.AllowAutomaticPayment = true;
                                EntInvoiceD.Latitude = null;
                                EntInvoiceD.Longitude = null;
                                EntInvoiceD.AmountTender = null;
                                EntInvoiceD.AmountChanges = null;
                                EntInvoiceD.IsRefundedTip = false;
                                EntInvoiceD.Parent_InvoiceNumber = null;
                                EntInvoiceD.Reason = null;
                                EntInvoiceD.RefundedItemId = null;
                                EntInvoiceD.IsRefundable = false;
                                EntInvoiceD.IsRecurringPayment = ObjEcommTransRequest.IsRecurring;
                                EntInvoiceD.CardNumber = null;
                                EntInvoiceD.CreatedBy = UserId;
                                EntInvoiceD.CreatedDate = DateTime.Now;
                                EntInvoiceD.CustomerId = Convert.ToInt32(ObjEcommTransRequest.CustomerID);
                                EntInvoiceD.CreateInvoiceFrom = ObjEcommTransRequest.CreateInvoiceFrom;
                                var invoicedetails = db.InvoiceDetails.Add(EntInvoiceD);
                                db.SaveChanges();
                                invdetailId = Convert.ToInt32(invoicedetails.Id);
                                ObjResponse.InvoiceDetailId = invdetailId.ToString();
                            }
                            //End INvoice detail save
                            #region save Item Details
                            //Start item detail
                            using (var db = new EntitiesAdditional())
                            {
                                Entities.MobileItemsDetails EntIDetail = new Entities.MobileItemsDetails();
                                if(ObjEcommTransRequest.Items != null)
                                {
                                    foreach (var item in ObjEcommTransRequest.Items) 
                                    {
                                        EntIDetail.InvoiceId = invdetailId;
                                        EntIDetail.IsInventoryItem = false;
                                        EntIDetail.ItemName = item.ItemName;
                                        EntIDetail.Quantity = 1;
                                        EntIDetail.LeftQuantityAfterRefund = 1;
                                        EntIDetail.QuantityRefunded = default(decimal);
                                        EntIDetail.Amount = Convert.ToDouble(ObjEcommTransRequest.SubTotal);
                                        EntIDetail.FoodAmount = 0.00;
                                        EntIDetail.ItemTaxAmount = 0.00;
                                        EntIDetail.IsActive = true;
                                        EntIDetail.CreatedDate = DateTime.Now;
                                        EntIDetail.ModifiedDate = DateTime.Now;
                                        EntIDetail.Discount = default(decimal);
                                        EntIDetail.ItemODAmount = 0.0;
                                        EntIDetail.IsRefunded = false;
                                        EntIDetail.IsSplitItemPayment = false;
                                        var invDetails = db.MobileItemsDetails.Add(EntIDetail);
                                        db.SaveChanges();
                                        IDetailId = Convert.ToInt32(invDetails.ItemId);
                                        ObjResponse.ItemId = IDetailId.ToString();
                                    }
                                }
                                
                            }
                            //End item detail  
                            #endregion 

                            #region Add Recurring Detail
                            using (var db = new EntitiesAdditional())
                            {
                                Entities.RecurringPaymentStatus EntRec = new Entities.RecurringPaymentStatus();
                                EntRec.RecurringID = reccurringId;
                                EntRec.COFid = cofType;
                                EntRec.PaymentDate = DateTime.Now;
                                EntRec.NextTransactionDate = DateTime.Now.AddDays(1);
                                EntRec.RunFrom = ObjEcommTransRequest.SendVia;
                                // Written without the trailing period used in the save-only
                                // branch; the ACH and card steps below overwrite it.
                                EntRec.Status = "Transaction Approved";

                                var Entrec1 = db.RecurringPaymentStatus.Add(EntRec);
                                db.SaveChanges();
                                recPaymentStatusId = Convert.ToInt32(Entrec1.Id);
                                ObjResponse.RecPaymentStatusId = recPaymentStatusId.ToString();
                            }
                            #endregion

                            //Charge the bank account through the ACH gateway
                            if (ObjEcommTransRequest.PaymentMethod == "Ach")
                            {
                                // Builds the bank debit from the request's own account and routing
                                // numbers, encrypted with EncryptACH before sending; the amount is
                                // TransactionAmount from the request.
                                AuthorizeTransactionReq ObjAchRequest = new AuthorizeTransactionReq();
                                ObjAchRequest.AuthorizeTransactionData.UserId = ObjEcommTransRequest.UserID;
                                ObjAchRequest.AuthorizeTransactionData.TransactionData.AccountNumber = EncryptionManager.EncryptACH(ObjEcommTransRequest.AccountNumber);
                                ObjAchRequest.AuthorizeTransactionData.TransactionData.RoutingNumber = EncryptionManager.EncryptACH(ObjEcommTransRequest.RoutingNumber);
                                ObjAchRequest.AuthorizeTransactionData.TransactionData.AccountType = ObjEcommTransRequest.AccountType;
                                ObjAchRequest.AuthorizeTransactionData.TransactionData.OperationType = ObjEcommTransRequest.OperationType;
                                ObjAchRequest.AuthorizeTransactionData.TransactionData.TotalAmount = ObjEcommTransRequest.TransactionAmount;
                                ObjAchRequest.AuthorizeTransactionData.TransactionData.FirstName = FirstName;
                                ObjAchRequest.AuthorizeTransactionData.TransactionData.LastName = LastName;
                                // The endpoint comes from the WCFGatewayACH_FI app setting; a
                                // missing key makes ToString throw before any network call.
                                string achEndPoint = WebConfigurationManager.AppSettings["WCFGatewayACH_FI"].ToString();
                                JavaScriptSerializer serializer = new JavaScriptSerializer();
                                string achJson = serializer.Serialize(ObjAchRequest);
                                // Forces TLS 1.2 before the request is created.
                                // ServicePointManager settings are process-wide, so later outgoing
                                // calls are affected too.
                                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                                var achWebRequest = (HttpWebRequest)WebRequest.Create(achEndPoint);
                                achWebRequest.Method = "POST";
                                achWebRequest.ContentType = "application/json";
                                // ContentLength is the UTF-8 byte count, matching StreamWriter's
                                // default encoding, so non-ASCII names still fit the declared
                                // length.
                                achWebRequest.ContentLength = Encoding.UTF8.GetByteCount(achJson);
                                using (var streamWriter = new StreamWriter(achWebRequest.GetRequestStream()))
                                {
                                    streamWriter.Write(achJson);
                                }
                                // GetResponse throws WebException on an HTTP error status. That
                                // skips the updates below and lands in the catch, with the earlier
                                // rows already saved.
                                using (var streamReader = new StreamReader(achWebRequest.GetResponse().GetResponseStream()))
                                {
                                    achJson = streamReader.ReadToEnd();
                                }
                                // ReferenceNumber and Id of the ACH reply go straight into the
                                // response. Id is turned into a string here and back into an int
                                // for the status row.
                                AuthorizeTransactionResponse ObjAchResponse = serializer.Deserialize<AuthorizeTransactionResponse>(achJson);
                                ObjResponse.ReferenceNumber = ObjAchResponse.ReferenceNumber;
                                ObjResponse.AchTransactionId = ObjAchResponse.Id.ToString();
                                using (var db = new EntitiesAdditional())
                                {
                                    // Updates the master row saved earlier with the ACH
                                    // transaction id; the row is fetched in a new context because
                                    // the earlier one is disposed.
                                    db.COFMasterInfo.Where(x => x.CofMasterId == cofMasterId).FirstOrDefault().AchTransactionId = ObjResponse.AchTransactionId;
                                    db.SaveChanges();
                                }
                                using (var db = new EntitiesAdditional())
                                {
                                    // Status becomes "Success" once a reply has been deserialized;
                                    // of ObjAchResponse only ReferenceNumber and Id are read.
                                    Entities.RecurringPaymentStatus EntRecStatus = db.RecurringPaymentStatus.Where(x => x.Id == recPaymentStatusId).FirstOrDefault();
                                    // Converts the id string back to int; a non-numeric id throws
                                    // here.
                                    EntRecStatus.AchTransactionId = Convert.ToInt32(ObjResponse.AchTransactionId);
                                    EntRecStatus.Status = "Success";
                                    db.SaveChanges();
                                }
                            }

                            //Charge the card through the gateway
                            if (ObjEcommTransRequest.PaymentMethod == "Card")
                            {
                                // Takes the month from the first two characters of ExpiryDate and
                                // the year from characters four and five, so "08/27" gives month
                                // "08" and S04 "2708". A shorter string throws
                                // ArgumentOutOfRangeException.
                                string expiryMonth = ObjEcommTransRequest.ExpiryDate.Substring(0, 2);
                                string expiryYearMonth = ObjEcommTransRequest.ExpiryDate.Substring(3, 2) + expiryMonth;
                                StringBuilder sbRequest = new StringBuilder();
                                // The gateway request is a series of S00 to S77 key=value pairs
                                // joined by '&', and keys that carry nothing are still written
                                // with empty values. S03, S04 and S06 carry the raw card number,
                                // the year-month expiry and the CVV.
                                sbRequest.Append("S00=102&");
                                sbRequest.Append("S01=0&");
                                sbRequest.Append("S02=" + ObjEcommTransRequest.TransactionAmount.ToString() + "&");
                                sbRequest.Append("S03=" + ObjEcommTransRequest.CardNumber + "&");
                                sbRequest.Append("S04=" + expiryYearMonth + "&");
                                sbRequest.Append("S05=Credit&");
                                sbRequest.Append("S06=" + ObjEcommTransRequest.CardCVV + "&");
                                sbRequest.Append("S07=&");
                                sbRequest.Append("S08=&");
                                sbRequest.Append("S09=1&");
                                sbRequest.Append("S10=" + PostalCode + "&");
                                // Line breaks are removed from the street address; a null
                                // StreetAddress throws here.
                                sbRequest.Append("S11=" + ObjEcommTransRequest.StreetAddress.Replace(Environment.NewLine, "") + "&");
                                sbRequest.Append("S12=&");
                                sbRequest.Append("S13=&");
                                sbRequest.Append("S14=&");
                                sbRequest.Append("S15=&");
                                sbRequest.Append("S16=" + ObjEcommTransRequest.InvoiceNumber + "&");
                                sbRequest.Append("S17=" + FirstName + "&");
                                sbRequest.Append("S18=" + LastName + "&");
                                sbRequest.Append("S19=" + Email + "&");
                                sbRequest.Append("S20=&");
                                sbRequest.Append("S21=&");
                                sbRequest.Append("S22=&");
                                sbRequest.Append("S23=&");
                                sbRequest.Append("S24=&");
                                sbRequest.Append("S25=&");
                                sbRequest.Append("S26=&");
                                sbRequest.Append("S27=&");
                                sbRequest.Append("S28=&");
                                sbRequest.Append("S29=&");
                                sbRequest.Append("S30=&");
                                sbRequest.Append("S31=&");
                                sbRequest.Append("S32=" + ObjEcommTransRequest.MerchantId + "&");
                                sbRequest.Append("S33=" + ObjEcommTransRequest.TerminalId + "&");
                                sbRequest.Append("S34=&");
                                sbRequest.Append("S35=&");
                                sbRequest.Append("S36=Credit&");
                                // From S37 on, the separator comes before the key instead of after
                                // the value, so the string still has exactly one '&' between pairs
                                // and none at the end.
                                sbRequest.Append("S37=");
                                sbRequest.Append("&S38=Keyed");
                                sbRequest.Append("&S39=");
                                sbRequest.Append("&S40=&S41=&S42=&S43=");
                                sbRequest.Append("&S44=");
                                sbRequest.Append("&S45=");
                                sbRequest.Append("&S46=");
                                sbRequest.Append("&S47=");
                                sbRequest.Append("&S48=" + ObjEcommTransRequest.Cavv);
                                sbRequest.Append("&S49=" + ObjEcommTransRequest.Eci);
                                sbRequest.Append("&S50=" + ObjEcommTransRequest.UCAF);
                                sbRequest.Append("&S51=" + ObjEcommTransRequest.Xid);
                                sbRequest.Append("&S52=" + ObjEcommTransRequest.Indicator);
                                sbRequest.Append("&S53=" + ObjEcommTransRequest.Version);
                                sbRequest.Append("&S54=" + ObjEcommTransRequest.directoryServerTransactionId);
                                sbRequest.Append("&S55=");
                                sbRequest.Append("&S56=");
                                sbRequest.Append("&S57=" + ObjEcommTransRequest.IsLevel2);
                                sbRequest.Append("&S58=" + ObjEcommTransRequest.PurchaseIdentifier.ToString());
                                sbRequest.Append("&S59=");
                                sbRequest.Append("&S60=");
                                sbRequest.Append("&S61=");
                                sbRequest.Append("&S62=");
                                sbRequest.Append("&S63=");
                                sbRequest.Append("&S64=");
                                sbRequest.Append("&S65=");
                                sbRequest.Append("&S66=");
                                sbRequest.Append("&S67=");
                                sbRequest.Append("&S68=");
                                sbRequest.Append("&S69=");
                                sbRequest.Append("&S70=");
                                sbRequest.Append("&S71=");
                                sbRequest.Append("&S72=");
                                sbRequest.Append("&S73=");
                                sbRequest.Append("&S74=");
                                sbRequest.Append("&S75=");
                                sbRequest.Append("&S76=");
                                sbRequest.Append("&S77=0");
                                string gatewayRequest = sbRequest.ToString();
                                string gatewayResponse = string.Empty;
                                // The token is checked again just before sending. A failure puts
                                // the text "unathorize access" in place of a gateway answer; it
                                // has no '=', so TransactionId stays 0.
                                if (TokenHandler.ValidateToken())
                                {
                                    ParadigmGateway.Business.ECommerceHandleRequest handleRequest = new ParadigmGateway.Business.ECommerceHandleRequest();
                                    string[] requestParts = gatewayRequest.Split('&');
                                    // The string built above has 78 parts, S00 through S77, so of
                                    // these two branches only the second applies to it.
                                    if (requestParts.Length == 3)
                                    {
                                        RemovePasswordForSaveRecurring(gatewayRequest);
                                    }
                                    else if (requestParts.Length > 12)
                                    {
                                        RemoveCardInformationForSaveRecurring(gatewayRequest);
                                    }
                                    // The parsing below treats the answer as '&'-separated parts.
                                    gatewayResponse = handleRequest.ProcessRequest(gatewayRequest);
                                }
                                else
                                {
                                    gatewayResponse = "unathorize access";
                                }
                                // Part 0 carries the response code after '=', and parts 1 and 2
                                // carry the message and gateway transaction id after their first
                                // four characters. Part 28 must also exist, so a reply with fewer
                                // than 29 parts throws and ends in the catch.
                                string[] responseParts = gatewayResponse.Split('&');
                                string[] responseCode = responseParts[0].Split('=');
                                if (responseCode.Length > 1)
                                {
                                    string code = responseCode[1];
                                    // Example: a part "AB1=Transaction Approved." becomes
                                    // "Transaction Approved." after Remove(0, 4).
                                    string message = responseParts[1].Remove(0, 4);
                                    string gatewayTransactionId = responseParts[2].Remove(0, 4);
                                    _ = responseParts[28].Remove(0, 4);
                                    // Approved when the code is "00" or the message is exactly
                                    // "Transaction Approved."; anything else is recorded as
                                    // declined. Both cases store the gateway id.
                                    if (code == "00" || message.Equals("Transaction Approved."))
                                    {
                                        ObjResponse.RecTransctionId = gatewayTransactionId;
                                        ObjResponse.TransacionStatus = "Transaction Approved.";
                                        // A non-numeric gateway id throws here, so the master and
                                        // status rows keep their earlier values.
                                        TransactionId = Convert.ToInt32(gatewayTransactionId);
                                    }
                                    else
                                    {
                                        ObjResponse.RecTransctionId = gatewayTransactionId;
                                        ObjResponse.TransacionStatus = "Transaction Declined.";
                                        TransactionId = Convert.ToInt32(gatewayTransactionId);
                                    }
                                }
                                using (var db = new EntitiesAdditional())
                                {
                                    // Writes the gateway transaction id, or 0 when the reply had
                                    // no code, onto the master row saved earlier.
                                    db.COFMasterInfo.Where(x => x.CofMasterId == cofMasterId).FirstOrDefault().TransactionId = TransactionId;
                                    db.SaveChanges();
                                }
                                using (var db = new EntitiesAdditional())
                                {
                                    // The status row gets the same id and TransacionStatus, which
                                    // is null when the reply had no code.
                                    Entities.RecurringPaymentStatus EntRecStatus = db.RecurringPaymentStatus.Where(x => x.Id == recPaymentStatusId).FirstOrDefault();
                                    EntRecStatus.TransactionId = TransactionId;
                                    EntRecStatus.Status = ObjResponse.TransacionStatus;
                                    db.SaveChanges();
                                }
                                // Only an explicit decline marks the invoice as pending payment;
                                // an unparsed reply leaves it unmarked.
                                if (ObjResponse.TransacionStatus == "Transaction Declined.")
                                {
                                    using (var db = new EntitiesAdditional())
                                    {
                                        db.InvoiceDetails.Where(x => x.Id == invdetailId).FirstOrDefault().IsPendingPayment = true;
                                        db.SaveChanges();
                                    }
                                }
                            }
                        }
                    }
                    
                    // Failed only when no record at all was saved, which happens when the flags
                    // select neither branch. Any saved row gives Success even after a declined
                    // charge, whose outcome is in TransacionStatus.
                    if (string.IsNullOrEmpty(ObjResponse.ReccuringId) && string.IsNullOrEmpty(ObjResponse.InvoiceDetailId) && string.IsNullOrEmpty(ObjResponse.ItemId) && string.IsNullOrEmpty(ObjResponse.COFMasterId) && string.IsNullOrEmpty(ObjResponse.RecPaymentStatusId))
                    {
                        ObjResponse.ResponseMessage = "Failed";
                    }
                    else
                    {
                        ObjResponse.ResponseMessage = "Success";
                    }
                }
                else
                {
                    ObjResponse.TokenExpirestatus = "unathorize access";
                }
            }
            catch (Exception ex)
            {
                // Rows committed before the exception stay saved. The response keeps the ids set
                // so far, and ResponseMessage holds at most a stored-payment lookup message.
                AdditionalAPI.Utility.Logging.WriteLog("SaveRecurringDetail Profile : " + Convert.ToString(ex.InnerException));
                AdditionalAPI.Utility.Logging.WriteLog("Save Recurring Detail Message : " + Convert.ToString(ex.Message));

            }

            return ObjResponse;

        }
        #endregion

        #region Get Transcation listing

        /// <summary>
        /// Lists transactions for one merchant between two dates through the
        /// Usp_transactionInfoListing stored procedure, decrypting card number and expiry for each
        /// row. Merchant id and both dates are checked before the token, so missing fields are
        /// reported even to callers without a valid token.
        /// </summary>
        public GetTransactionListingResponse GetTransactionListing(GetTransactionListingRequest ObjGetTransactionListingRequest)
        {
            GetTransactionListingResponse obj = new GetTransactionListingResponse();
            GetTransactionListingProfile objGetTransactionListProfile = new GetTransactionListingProfile();
            GetTransactionListRes getTransactionListRes = new GetTransactionListRes();
            string startDate = string.Empty;
            string endDate = string.Empty;
            string rMID = string.Empty;
            startDate = ObjGetTransactionListingRequest.startDate;
            rMID = ObjGetTransactionListingRequest.MID;
            endDate = ObjGetTransactionListingRequest.endDate;
            if (string.IsNullOrEmpty(rMID))
            {
                obj.ResponseMessage = "MerchantID Should Not Be Empty!";
                return obj;
            }
            if (string.IsNullOrEmpty(startDate))
            {
                obj.ResponseMessage = "StartDate Should Not Be Empty!";
                return obj;
            }
            if (string.IsNullOrEmpty(endDate))
            {
                obj.ResponseMessage = "EndDate Should Not Be Empty!";
                return obj;
            }
            try
            {
                if (TokenHandler.ValidateToken())
                {
                    using (var db = new EntitiesAdditional())
                    {
                        List<GetTransactionListingRes> ListgetTransactionListRes = new List<GetTransactionListingRes>();
                        if (!string.IsNullOrEmpty(rMID) && !string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
                        {
                            // The dates go to the procedure as the request strings, unparsed;
                            // their format is whatever the procedure accepts.
                            var tr = db.Usp_transactionInfoListing(startDate, endDate, rMID).ToList();

                            // With no rows, ResponseMessage and the profile stay null rather than
                            // reporting an empty list.
                            if (tr.Count > 0)
                            {
                                foreach (var a in tr)
                                {
                                    GetTransactionListingRes objTL = new GetTransactionListingRes();
                                    // Numeric columns pass through Convert.ToDecimal, which turns
                                    // null into 0. Card number and expiry are decrypted with
                                    // Encryption.DecryptCard, so every row must hold values
                                    // written with EncryptCard.
                                    getTransactionListRes = new GetTransactionListRes
                                    {
                                        TransactionID = a.TransactionID.ToString(),
                                        UserId = a.UserId.ToString(),
                                        Date = a.Date,
                                        Time = a.Time,
                                        Host = a.Host,
                                        MerchantID = a.MerchantID,
                                        TerminalID = a.TerminalID,
                                        AuthCode = a.AuthCode,
                                        TransactionAmount = Convert.ToDecimal(a.TransactionAmount),
                                        SalesTax = Convert.ToDecimal(a.SalesTax),
                                        MuncipalTax = Convert.ToDecimal(a.MuncipalTax),
                                        ServiceTax = Convert.ToDecimal(a.ServiceTax),
                                        Total = Convert.ToDecimal(a.Total),
                                        OrderNumber = a.OrderNumber,
                                        ApprovedOrDeclinedMessage = a.ApprovedOrDeclinedMessage,
                                        IVULotoID = a.IVULotoID.ToString(),
                                        SystemTrace = a.SystemTrace,
                                        TransactionType = a.TransactionType,
                                        PaymentMode = a.PaymentMode,
                                        PosEntryPinCapabilityMode = a.PosEntryPinCapabilityMode,
                                        AdditionalAmount = Convert.ToDecimal(a.AdditionalAmount),
                                        TransactionDateTime = a.TransactionDateTime.ToString(),
                                        InvoiceNumber = a.InvoiceNumber,
                                        FirstName =a.FirstName,
                                        LastName = a.LastName,
                                        EMailId = a.EMailId,
                                        Description = a.Description,
                                        CompanyName = a.CompanyName,
                                        CardIssuer = a.CardIssuer,
                                        CardNumber = Encryption.DecryptCard(a.CardNumber),
                                        CardExpiryDate = Encryption.DecryptCard(a.CardExpiryDate)

                                    };
                                    // Each transaction is wrapped in its own
                                    // GetTransactionListingRes before being added to the list.
                                    objTL.getTransactionListRes = getTransactionListRes;
                                    ListgetTransactionListRes.Add(objTL);

                                }
                                objGetTransactionListProfile.getTransactionListingRes = ListgetTransactionListRes;
                                obj.getTransactionListingProfile = objGetTransactionListProfile;
                                obj.ResponseMessage = "Success";
                            }
                        }
                        else
                        {
                            // Lists every TransactionInfo row for the merchant with no date
                            // filter, mapped the same way as the procedure rows.
                            var tr = db.TransactionInfo.Where(x => x.MerchantID == rMID).ToList();
                            if (tr.Count > 0)
                            {
                                foreach (var a in tr)
                                {
                                    GetTransactionListingRes objTL = new GetTransactionListingRes();
                                    getTransactionListRes = new GetTransactionListRes
                                    {
                                        TransactionID = a.TransactionID.ToString(),
                                        UserId = a.UserId.ToString(),
                                        Date = a.Date,
                                        Time = a.Time,
                                        Host = a.Host,
                                        MerchantID = a.MerchantID,
                                        TerminalID = a.TerminalID,
                                        AuthCode = a.AuthCode,
                                        TransactionAmount = Convert.ToDecimal(a.TransactionAmount),
                                        SalesTax = Convert.ToDecimal(a.SalesTax),
                                        MuncipalTax = Convert.ToDecimal(a.MuncipalTax),
                                        ServiceTax = Convert.ToDecimal(a.ServiceTax),
                                        Total = Convert.ToDecimal(a.Total),
                                        OrderNumber = a.OrderNumber,
                                        ApprovedOrDeclinedMessage = a.ApprovedOrDeclinedMessage,
                                        IVULotoID = a.IVULotoID.ToString(),
                                        SystemTrace = a.SystemTrace,
                                        TransactionType = a.TransactionType,
                                        PaymentMode = a.PaymentMode,
                                        PosEntryPinCapabilityMode = a.PosEntryPinCapabilityMode,
                                        AdditionalAmount = Convert.ToDecimal(a.AdditionalAmount),
                                        TransactionDateTime = a.TransactionDateTime.ToString(),
                                        InvoiceNumber = a.InvoiceNumber,
                                        FirstName = a.FirstName,
                                        LastName = a.LastName,
                                        EMailId = a.EMailId,
                                        Description = a.Description,
                                        CompanyName = a.CompanyName,
                                        CardIssuer = a.CardIssuer,
                                        CardNumber = Encryption.DecryptCard(a.CardNumber),
                                        CardExpiryDate = Encryption.DecryptCard(a.CardExpiryDate)

                                    };
                                    objTL.getTransactionListRes = getTransactionListRes;
                                    ListgetTransactionListRes.Add(objTL);
                                }
                                objGetTransactionListProfile.getTransactionListingRes = ListgetTransactionListRes;
                                obj.getTransactionListingProfile = objGetTransactionListProfile;
                                obj.ResponseMessage = "Success";
                            }
                        }



                    }
                }
                else
                {
                    obj.TokenExpirestatus = "unathorize access";
                }
            }
            catch (Exception Ex)
            {
                AdditionalAPI.Utility.Logging.WriteLog("GetTransactionListing Profile : " + Convert.ToString(Ex.InnerException));
                AdditionalAPI.Utility.Logging.WriteLog("GetTransactionListing Message : " + Convert.ToString(Ex.Message));
            }
            return obj;
        }


        #endregion
        #region Credit Card PayMent Validation
        /// <summary>
        /// Enriches a card payment request with BIN data and, when Is3DSecure is "1", runs payer
        /// authentication through _handler. Order matters: the BIN lookup sets CardType and
        /// CardCountryCode, and GetCardIssuer fills CardTypeValue; both feed the requestor fields
        /// and payment-method override sent to the handler. The response returns authentication
        /// values such as cavv, eci, ucaf and xid, the same kinds of values SaveRecurringDetail
        /// sends as S48 to S54.
        /// </summary>
        public Ecomm3DSecureTransResponse Paymentvalidate(Ecomm3DSecureTransRequest model)
        {
            Ecomm3DSecureTransResponse Response = new Ecomm3DSecureTransResponse();
            var validationContext = new ValidationContext(model, serviceProvider: null, items: null);
            var validationResults = new List<ValidationResult>();
            // Only the first failing rule's message is returned, because the loop returns on its
            // first pass.
            if (!Validator.TryValidateObject(model, validationContext, validationResults, validateAllProperties: true))
            {
                foreach (var validationResult in validationResults)
                {
                    Response.ResponseMessage = validationResult.ErrorMessage;

                    return Response;

                }
            }
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            // The request is logged as JSON with CardNumber, cvCode and ExpiryDate removed; all
            // other fields, including names and addresses, are logged as sent.
            JObject requestLog = JObject.FromObject(model);
            requestLog.Remove("CardNumber");
            requestLog.Remove("cvCode");
            requestLog.Remove("ExpiryDate");
            AdditionalAPI.Utility.Logging.WriteLog("Paymentvalidate Request: " + JsonConvert.SerializeObject(requestLog));

            AdditionalAPI.Utility.Logging.WriteLog("start function " + FunctionName);
            try
            {
                // CheckGlobalBin returns the raw response text, which is parsed as a JSON object.
                // Its fallback text "Unable to connect to server." is not JSON, so a failed lookup
                // throws in the parse and ends in the catch with an empty Response.
                AdditionalAPI.Utility.Logging.WriteLog("Call ValidatePayment method ");
                //for calling checkGlobalBin function
                JObject data = JObject.Parse(CheckGlobalBin(model.CardNumber).ToString());
                // DetailCardIndicator, CardClass, CountryCode and DebitNetworkPINlessIndicator are
                // each parsed as nested objects. A missing or empty one leaves the matching model
                // field as the caller sent it.
                if (!string.IsNullOrEmpty(Convert.ToString(data["DetailCardIndicator"])))
                {
                    // CardIssueType overwrites any CardType the caller sent. Later steps compare
                    // it with "credit" and "debit" without regard to case.
                    var CardTypevalue = JObject.Parse(data["DetailCardIndicator"].ToString())["CardIssueType"];
                    model.CardType = CardTypevalue.ToString(); 
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data["CardClass"])))
                {
                    var CardClassValue = JObject.Parse(data["CardClass"].ToString())["Value"];
                    model.CardClass = CardClassValue.ToString();
                    // Card classes B, P and T set IsLevel3 to "1"; other classes leave it
                    // unchanged.
                    if(model.CardClass == "B" || model.CardClass == "P" || model.CardClass == "T")
                    {
                        model.IsLevel3 = "1";
                    }
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data["CountryCode"])))
                {
                    var CardCountryCodeValue = JObject.Parse(data["CountryCode"].ToString())["Value"];
                    model.CardCountryCode = CardCountryCodeValue.ToString();
                }
                // CardTypeValue is derived only when the caller left it empty. Example: a number
                // starting with "5" gives CardIssuer.MC and CardBrandStaticValue.MasterCard. DEBIT
                // and None match no case and leave it empty, which also skips the three
                // code-specific requestor overrides further down.
                if (string.IsNullOrEmpty(model.CardTypeValue))
                {
                    switch (GetCardIssuer(model.CardNumber))
                    {
                        case CardIssuer.Visa:
                            model.CardTypeValue = CardBrandStaticValue.Visa;
                            break;
                        case CardIssuer.MC:
                            model.CardTypeValue = CardBrandStaticValue.MasterCard;
                            break;
                        case CardIssuer.DCI:
                            model.CardTypeValue = CardBrandStaticValue.Discover;
                            break;
                        case CardIssuer.Maestro:
                            model.CardTypeValue = CardBrandStaticValue.Maestro;
                            break;
                        case CardIssuer.Elvibex:
                            model.CardTypeValue = CardBrandStaticValue.Elvibex;
                            break;
                    }
                }
                //split user name to fist name and last name
                string CardFirstName = string.Empty;
                string CardLastName = string.Empty;
                // Splits on single spaces and keeps at most three words. One word gives an empty
                // last name, two give first and last, and "W X Y Z" gives first "W" and last "X
                // Y", dropping the rest.
                if (model.CardHolderName != null)
                {
                    string[] fullName = model.CardHolderName.Split(' ');
                    if (fullName.Length == 1)
                    {
                        CardFirstName = fullName[0];
                        CardLastName = "";
                    }
                    if (fullName.Length == 2)
                    {
                        CardFirstName = fullName[0];
                        CardLastName = fullName[1];
                    }
                    if (fullName.Length > 2)
                    {
                        CardFirstName = fullName[0];
                        CardLastName = fullName[1] + " " + fullName[2];

                    }
                    // Assigned only when a holder name is present; otherwise the locals stay
                    // empty, and they are what the handler model receives.
                    model.CardFirstName = CardFirstName;
                    model.CardLastName = CardLastName;
                }

                //Check Pin Less transaction or not for debit card
                if (!string.IsNullOrWhiteSpace(model.CardType) && !string.IsNullOrWhiteSpace(Convert.ToString(data["DebitNetworkPINlessIndicator"])))
                {
                   
                    // Runs only when CardType is set and the BIN data has a PIN-less indicator.
                    var DebitNetWorkPinLess = JObject.Parse(data["DebitNetworkPINlessIndicator"].ToString())["Value"];
                   
                    // Indicator "E" ends the method early: the 3-D Secure fields are cleared and
                    // the card is treated as debit without authentication. Those changes stay on
                    // model, and the returned Response is still empty, with no ResponseMessage.
                    if (!string.IsNullOrWhiteSpace(DebitNetWorkPinLess.ToString()) && DebitNetWorkPinLess.ToString() == "E")
                    {
                        model.Cavv = "";
                        model.Eci = "";
                        model.Xid = "";
                        model.UCAF = "";
                        model.IsPaymentValidated = true;
                        model.CardType = "Debit";
                        model.Is3DSecure = "0";
                        return Response;
                    }
                }


                // Any other Is3DSecure value skips authentication and returns the empty Response;
                // a null value throws and ends in the catch.
                if (model.Is3DSecure.Equals("1"))
                {
                    // The merchant id and the two target values come from app settings and go to
                    // the handler unchanged.
                    string cyberSourceMerchantID = ConfigurationManager.AppSettings["CyberSourceMerchantID"];

                    string AuthTarget = string.Empty;
                    string ValidationTarget = string.Empty;
                    AuthTarget = ConfigurationManager.AppSettings["AuthTarget"];
                    ValidationTarget = ConfigurationManager.AppSettings["ValidationTarget"];

                    // Leading zeros are trimmed from the merchant id, so "000123456" becomes
                    // "123456". The trimmed id joined to a fixed prefix forms the default
                    // requestor id.
                    string rMid = model.MerchantId.TrimStart(new Char[] { '0' });
                    string reqID = string.Empty;
                    reqID = "<VISA_REQUESTOR_ID_PREFIX>*" + rMid;
                    // Three CardTypeValue codes replace the default requestor data: "003" sets
                    // requestor "MER" and clears the merchant id, while "002" and "004" substitute
                    // fixed requestor and merchant values. The codes are distinct, so at most one
                    // of these checks applies.
                    if (!string.IsNullOrWhiteSpace(model.CardTypeValue) && model.CardTypeValue.Equals("003"))
                    {
                        reqID = "MER";
                        rMid = null;
                    }
                    string merchantName = string.Empty;
                    merchantName = model.MerchantName;
                    if (!string.IsNullOrWhiteSpace(model.CardTypeValue) && model.CardTypeValue.Equals("002"))
                    {
                        reqID = "<MASTERCARD_REQUESTOR_ID>";
                        merchantName = "<MASTERCARD_REQUESTOR_NAME>";
                        rMid = "<MASTERCARD_MERCHANT_ID>";
                    }

                    // The DinnerCardRequester setting is read on every call and takes part only in
                    // the "004" requestor id.
                    string DinnerMerchantID = ConfigurationManager.AppSettings["DinnerCardRequester"];
                    // The first six digits go to the handler as acquirerBin; a card number shorter
                    // than six characters throws here.
                    string acquiredBin = model.CardNumber.Substring(0, 6);
                    if (!string.IsNullOrWhiteSpace(model.CardTypeValue) && model.CardTypeValue.Equals("004"))
                    {
                        rMid = "<DISCOVER_MERCHANT_ID>";
                        reqID = DinnerMerchantID + "<DISCOVER_MERCHANT_ID>";
                    }

                    string CountryCode = "";
                    if (!string.IsNullOrEmpty(model.CardCountryCode))
                    {
                        // The country code returned by the BIN service names a static field on
                        // Alpha2ContryCode, and that field's value is sent. A code with no such
                        // field makes GetField return null, and the call on it throws into the
                        // catch; with no code at all, "US" is used.
                        CountryCode = Convert.ToString(typeof(Alpha2ContryCode).GetField(model.CardCountryCode).GetValue(null));
                    }
                    else
                    {
                        CountryCode = "US";
                    }
                    #region cyberSourceCodes
                    // From here the handler model is filled with card data, amount, 3-D Secure
                    // values passed through from the request, requestor data and billing contact.
                    CyberSource cyberSourceModel = new CyberSource();
                    cyberSourceModel.creditCardNumber = model.CardNumber.Trim();
                    cyberSourceModel.cvCode = model.cvCode;
                    // Card-on-file payments get a surcharge only when the caller set
                    // IsApplySurcharge. Other payments get it for credit cards whose ZIP code is
                    // not in the no-surcharge table. Example with a configured percentage of 3:
                    // amount 100, tip 10 and signup discount 5 give 105 × 0.03 = 3.15.
                    if (model.IsCardOnFile)
                    {
                        if (model.IsApplySurcharge == true)
                        {
                            model.IsApplySurcharge = true;
                            model.SurchargePercentage = Convert.ToDouble(ConfigurationManager.AppSettings["SurchargePercentage"]);
                            double? percentage = model.SurchargePercentage / 100;
                            double amount = Convert.ToDouble(model.TransactionAmount + model.TipAmount - model.SignupDiscountAmount);
                            model.SurchargeAmount = percentage * amount;
                        }
                        else
                        {
                            model.IsApplySurcharge = false;
                            model.SurchargeAmount = 0;
                            model.SurchargePercentage = 0;
                        }
                    }
                    else if (!model.IsCardOnFile)
                    {
                        // CardType here is the BIN value when the lookup supplied one; a null
                        // CardType throws on ToLower and ends in the catch.
                        if (model.CardType.ToLower() == "credit")
                        {
                            if (Convert.ToBoolean(rKCheckNoSurchargeZipcode(model.ZipCode)) == true)
                            {
                                model.IsApplySurcharge = true;
                                model.SurchargePercentage = Convert.ToDouble(ConfigurationManager.AppSettings["SurchargePercentage"]);
                                double? percentage = model.SurchargePercentage / 100;
                                double amount = Convert.ToDouble(model.TransactionAmount + model.TipAmount - model.SignupDiscountAmount);
                                model.SurchargeAmount = percentage * amount;
                            }
                            else
                            {
                                model.IsApplySurcharge = false;
                                model.SurchargeAmount = 0;
                                model.SurchargePercentage = 0;
                            }
                        }
                        else
                        {
                            model.IsApplySurcharge = false;
                            model.SurchargeAmount = 0;
                            model.SurchargePercentage = 0;
                        }
                    }
                    #region surcharge testing code
                    model.IsApplySurcharge = false;
                    model.SurchargeAmount = 0;
                    model.SurchargePercentage = 0;
                    #endregion
                    // When SurchargeAmount is 0, as it is after the reset just above, the amount
                    // sent is TransactionAmount plus tip minus signup discount minus gift-card
                    // discount. Example: 100 + 10 − 5 − 20 gives 85. The other formula adds the
                    // surcharge and does not subtract the gift-card discount.
                    if (model.SurchargeAmount == 0)
                    {
                        cyberSourceModel.amount = Convert.ToString(model.TransactionAmount + model.TipAmount - model.SignupDiscountAmount - Convert.ToDecimal(model.GiftCardOfferAdDiscount));
                    }
                    else
                    {
                        cyberSourceModel.amount = Convert.ToString(model.TransactionAmount + model.TipAmount - model.SignupDiscountAmount + Convert.ToDecimal(model.SurchargeAmount));
                    }
                    // The month is characters one and two of ExpiryDate, and the year is "20" plus
                    // characters four and five, so "08/27" gives month "08" and year "2027".
                    cyberSourceModel.expityMonth = model.ExpiryDate.Substring(0, 2);
                    cyberSourceModel.expityYear = "20" + model.ExpiryDate.Substring(3, 2);
                    cyberSourceModel.firstName = CardFirstName;
                    cyberSourceModel.lastName = CardLastName;
                    cyberSourceModel.CardType = model.CardTypeValue;
                    cyberSourceModel.JWTContainer = model.JWT;
                    cyberSourceModel.OrderNumber = model.OrderNumber;
                    cyberSourceModel.referenceID = model.ReferenceId;
                    cyberSourceModel.JWTId = model.JWTId;
                    cyberSourceModel.sessionId = model.SessionId;
                    cyberSourceModel.merchantId = cyberSourceMerchantID;
                    cyberSourceModel.payerAuthEnrollReply_authenticationTransactionID = model.payerAuthEnrollReply_authenticationTransactionID;
                    cyberSourceModel.payerAuthEnrollReply_acsURL = model.payerAuthEnrollReply_acsURL;
                    cyberSourceModel.payerAuthEnrollReply_paReq = model.payerAuthEnrollReply_paReq;
                    cyberSourceModel.IsPaymentValidated = model.IsPaymentValidated;
                    cyberSourceModel.IsACSUrlValidated = model.IsACSUrlValidated;
                    cyberSourceModel.ACSData = model.ACSData;
                    cyberSourceModel.ACSJwt = model.ACSJwt;
                    cyberSourceModel.token = model.token;
                    cyberSourceModel.eci = model.Eci;
                    cyberSourceModel.cavv = model.Cavv;
                    cyberSourceModel.ucaf = model.UCAF;
                    cyberSourceModel.XID = model.Xid;
                    cyberSourceModel.UCAFIndicator = model.UCAFIndicator;
                    cyberSourceModel.Version3DS = model.Version;
                    cyberSourceModel.UserId = Convert.ToString(model.UserID);
                    cyberSourceModel.MccCode = model.MccCode;
                    cyberSourceModel.acquirerBin = acquiredBin;//if we send request_id from code then this field not required
                    cyberSourceModel.requestorId = reqID;
                    cyberSourceModel.merchantName = merchantName;
                    // MID is the trimmed merchant id, null for "003", or a fixed value for "002"
                    // and "004".
                    cyberSourceModel.MID = rMid;
                    cyberSourceModel.country = CountryCode;
                    // Line breaks are removed from the billing address, and a blank address is
                    // sent as an empty string.
                    cyberSourceModel.address1 = !string.IsNullOrWhiteSpace(model.BillingAddress) ? model.BillingAddress.Replace(Environment.NewLine, "") : "";
                    cyberSourceModel.postalCode = model.CardZipCode;
                    cyberSourceModel.locality = model.BillingCity;
                    cyberSourceModel.administrativeArea = model.BillingState;
                    cyberSourceModel.address2 = model.AddressLine2;
                    cyberSourceModel.phoneNumber = model.CustomerMobileNumber;
                    // district and currency are fixed values, independent of the billing state and
                    // the card's country.
                    cyberSourceModel.district = "MI";
                    cyberSourceModel.buildingNumber = string.Empty;
                    cyberSourceModel.company = model.CompanyName;
                    cyberSourceModel.email = model.CustomerEmailId;
                    cyberSourceModel.currency = Currency.USD;
                    cyberSourceModel.mobilePhone = model.CustomerMobileNumber;



                    #region cybersourceValue


                    // Only a CardType of "debit", in any case, selects the debit override; an
                    // empty or any other value is sent as credit.
                    if (!string.IsNullOrEmpty(model.CardType))
                    {
                        if (model.CardType.ToLower().Equals("debit"))
                        {
                            cyberSourceModel.overridePaymentMethod = CyberSourceOverridenPaymentMethod.Debit;
                        }
                        else
                        {
                            cyberSourceModel.overridePaymentMethod = CyberSourceOverridenPaymentMethod.Credit;
                        }
                    }
                    else
                    {
                        cyberSourceModel.overridePaymentMethod = CyberSourceOverridenPaymentMethod.Credit;
                    }
                    // Product code, message category, NPA code and e-commerce mode are the same
                    // for every request.
                    cyberSourceModel.productCode = CyberSourceProdcutCode.Services;
                    cyberSourceModel.messageCategory = CyberSourceMessageCategory.PA;
                    cyberSourceModel.npaCode = CyberSourceNPACode.Addcard;
                    cyberSourceModel.transactionMode = CyberSourceTransactionMode.eCommerce;

                    #endregion

                    // The handler reads and rewrites cyberSourceModel in place. The fields copied
                    // into Response below are whatever it leaves there, so request values such as
                    // cavv come back unchanged when it does not replace them.
                    _handler.PaymentProcess(ref cyberSourceModel, AuthTarget, ValidationTarget);

                    //cyberSource
                    Response.Cavv = cyberSourceModel.cavv;
                    Response.Eci = cyberSourceModel.eci;
                    Response.UCAF = cyberSourceModel.ucaf;
                    Response.Xid = cyberSourceModel.XID;
                    Response.Indicator = cyberSourceModel.UCAFIndicator;
                    Response.Version = cyberSourceModel.Version3DS;
                    Response.AuthenticationId = cyberSourceModel.payerAuthEnrollReply_authenticationTransactionID;
                    Response.payerAuthEnrollReply_authenticationTransactionID = cyberSourceModel.payerAuthEnrollReply_authenticationTransactionID;
                    Response.payerAuthEnrollReply_paReq = cyberSourceModel.payerAuthEnrollReply_paReq;
                    Response.token = cyberSourceModel.token;
                    Response.IsPaymentValidated = cyberSourceModel.IsPaymentValidated;
                    // A null ACS URL is returned as an empty string, and an empty URL sets
                    // IsPaymentValidated true regardless of what the handler reported.
                    Response.payerAuthEnrollReply_acsURL = cyberSourceModel.payerAuthEnrollReply_acsURL == null ? "" : cyberSourceModel.payerAuthEnrollReply_acsURL;
                    Response.CardType = model.CardType;
                    Response.ResponseMessage = "Success";
                    Response.directoryServerTransactionId = cyberSourceModel.directoryServerTransactionId;
                    if (string.IsNullOrEmpty(Response.payerAuthEnrollReply_acsURL))
                    {
                        Response.IsPaymentValidated = true;
                    }
                    // The handler model is logged after the call, with card number, CVV and expiry
                    // removed.
                    JObject cyberSourceLog = JObject.FromObject(cyberSourceModel);
                    cyberSourceLog.Remove("creditCardNumber");
                    cyberSourceLog.Remove("cvCode");
                    cyberSourceLog.Remove("expityMonth");
                    cyberSourceLog.Remove("expityYear");
                    AdditionalAPI.Utility.Logging.WriteLog("cyberSource Data " + JsonConvert.SerializeObject(cyberSourceLog));
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Logs type, message, stack trace and inner exception; Response keeps whatever was
                // set before the failure.
                AdditionalAPI.Utility.Logging.WriteLog(System.Environment.NewLine +
                ex.GetType().FullName +
                System.Environment.NewLine + ex.Message.ToString() +
                System.Environment.NewLine + ex.StackTrace +
                System.Environment.NewLine + ex.InnerException?.ToString()
                );
            }
            return Response;
        }
        #endregion
        #region Checkglobalbin
        /// <summary>
        /// Posts the card number as JSON to the endpoint in the CheckGlobalBin app setting and
        /// returns the response body as a string typed as object. On any failure it logs the
        /// exception and returns the text "Unable to connect to server." instead of throwing, so
        /// callers must handle non-JSON text.
        /// </summary>
        public static object CheckGlobalBin(string cardnumber)
        {
            // Only the last four digits reach the log, so a number ending 4242 logs as "****4242";
            // null and numbers shorter than four characters log as "****".
            string maskedCardNumber = string.IsNullOrEmpty(cardnumber) || cardnumber.Length < 4 ? "****" : "****" + cardnumber.Substring(cardnumber.Length - 4);
            string FunctionName = "CheckGlobalBin(" + maskedCardNumber + ")";
            StringBuilder sb = new StringBuilder();
            sb.Append(FunctionName);
            sb.Append(Environment.NewLine);
            sb.Append("Request :" + maskedCardNumber);
            sb.Append(Environment.NewLine);

            AdditionalAPI.Utility.Logging.WriteLog(sb.ToString());
            Object retout = null;
            // A missing setting gives a null endpoint, and WebRequest.Create then throws inside
            // the try, so the fallback text is returned.
            string wsendpoint = ConfigurationManager.AppSettings["CheckGlobalBin"];
            try
            {
                string strcardNumber = cardnumber;
                CheckGlobalBin objglobalbin = new CheckGlobalBin();
                objglobalbin.CardNumber = strcardNumber;
                // The full card number is sent in the request body; only the log lines are masked.
                string jsonPayload = JsonConvert.SerializeObject(objglobalbin);
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(wsendpoint);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = jsonPayload.Length;
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(jsonPayload);
                }
                using (var response = httpWebRequest.GetResponse().GetResponseStream())
                {
                    using (var sourceStream = new StreamReader(response))
                    {
                        jsonPayload = sourceStream.ReadToEnd();
                        retout = jsonPayload;
                    }
                }
                // The full response body is logged.
                AdditionalAPI.Utility.Logging.WriteLog("Global Bin Response :" + retout?.ToString());
                return retout;
            }
            catch (Exception ex)
            {
                AdditionalAPI.Utility.Logging.WriteLog(Environment.NewLine +
                ex.GetType().FullName +
                Environment.NewLine + ex.Message.ToString() +
                Environment.NewLine + ex.StackTrace +
                Environment.NewLine + ex.InnerException?.ToString()
                );
                return "Unable to connect to server.";
            }
        }
        #endregion
        #region Get CardType
        /// <summary>
        /// Classifies a card number by its leading digits, tested in order: "4" gives
        /// CardIssuer.Visa, "5" or a first pair from 22 to 27 gives MC, and "34" or "37" gives
        /// Elvibex. Any other number has its first eight digits tested against the ranges below for
        /// DCI.
        /// </summary>
        public static CardIssuer GetCardIssuer(string CardNumber)
        {
            CardIssuer cardIssuer = CardIssuer.None;
            string strCardNumber = string.Empty;
            if (!string.IsNullOrEmpty(CardNumber))
            {
                // Only surrounding spaces are removed. A spaced number such as "6011 0000 ..."
                // therefore fails the eight-character parse in the last branch with
                // FormatException.
                strCardNumber = CardNumber.Trim();
            }
            // Parsed before any prefix test, so every number needs two leading digits. Null or
            // empty input leaves strCardNumber empty and Substring throws, and a non-digit prefix
            // throws FormatException; there is no catch here, so callers receive the exception.
            int firstTwoDigit = Convert.ToInt32(strCardNumber.Substring(0, 2));
            if (strCardNumber.StartsWith("4"))
            {
                cardIssuer = CardIssuer.Visa;
            }
            else if (strCardNumber.StartsWith("5"))
            {
                cardIssuer = CardIssuer.MC;
            }
            else if (firstTwoDigit >= 22 && firstTwoDigit <= 27)
            {
                // Covers first pairs 22 through 27; for example a number starting "2720" is MC.
                cardIssuer = CardIssuer.MC;
            }
            else if (strCardNumber.StartsWith("37") || strCardNumber.StartsWith("34"))
            {
                cardIssuer = CardIssuer.Elvibex;
            }
            else
            {
                // Reached for prefixes not matched above, and the number needs eight leading
                // digits to parse. Example: "60110000..." gives d = 60110000, inside the
                // 60110000–60110399 range, so the result is DCI; "30960000..." falls in no range
                // and stays None.
                int d = Convert.ToInt32(strCardNumber.Substring(0, 8));
                if ((d >= 30000000 && d <= 30599999) ||
                (d >= 30950000 && d <= 30959999) ||
                (d >= 36000000 && d <= 36999999) ||
                (d >= 38000000 && d <= 39999999) ||
                (d >= 35280000 && d <= 35899999) ||
                (d >= 60110000 && d <= 60110399) ||
                (d >= 60110500 && d <= 60110999) ||
                (d >= 60112000 && d <= 60114999) ||
                (d >= 60117400 && d <= 60117499) ||
                (d >= 60117700 && d <= 60117999) ||
                (d >= 60118600 && d <= 60119999) ||
                (d >= 62212600 && d <= 62292599) ||
                (d >= 62400000 && d <= 62699999) ||
                (d >= 62820000 && d <= 62889999) ||
                (d >= 64400000 && d <= 65059999) ||
                (d >= 65061100 && d <= 65999999)
                )
                {
                    cardIssuer = CardIssuer.DCI;
                }
                // Tested after the ranges and overriding them. A number starting "02150201" parses
                // to this value, since Convert.ToInt32 drops the leading zero.
                if (d.Equals(2150201))
                {
                    cardIssuer = CardIssuer.DEBIT;
                }
            }
            return cardIssuer;
        }
        #endregion
        /// <summary>
        /// Answers whether a surcharge may be applied for a ZIP code. It returns false only when
        /// the trimmed code is found in the NoSurchargeZipcode table of ECommerceEntities, and true
        /// for unknown, blank or null codes and when the lookup throws.
        /// </summary>
        public bool rKCheckNoSurchargeZipcode(string Zipcode)
        {
            bool res = true;
            try
            {
                if (!string.IsNullOrWhiteSpace(Zipcode))
                {
                    using (var db = new ECommerceEntities())
                    {
                        // AsNoTracking is enough because the row is only checked for existence.
                        // The comparison is exact against the trimmed input, so " 12345 " is
                        // looked up as "12345".
                        var objNoSurchargeZipcode = db.NoSurchargeZipcode.AsNoTracking().Where(x => x.Zipcode == Zipcode.Trim()).FirstOrDefault();
                        if (objNoSurchargeZipcode != null)
                        {
                            res = false;
                        }
                        else
                        {
                            res = true;
                        }
                    }
                }
                else
                {
                    // Blank or null ZIP codes allow the surcharge without a database call.
                    res = true;
                }
            }
            catch (Exception ex)
            {
                // A database failure is treated as surcharge allowed.
                res = true;
                AdditionalAPI.Utility.Logging.WriteLog(Environment.NewLine +
                ex.GetType().FullName +
                Environment.NewLine + ex.Message.ToString() +
                Environment.NewLine + ex.StackTrace +
                Environment.NewLine + ex.InnerException?.ToString()
                );
            }
            return res;
        }
        #region RemovePasswordForSaveRecurring Command For Saving Recurring
        /// <summary>
        /// Cuts the string at its last '=', dropping that sign and everything after it. Example:
        /// "a=1&amp;b=2&amp;c=3" becomes "a=1&amp;b=2&amp;c". A string with no '=' makes
        /// LastIndexOf return -1, and Substring throws.
        /// </summary>
        public string RemovePasswordForSaveRecurring(string Request)
        {
            return Request.Substring(0, (Request.LastIndexOf('=')));
        }
        #endregion
        #region RemoveCardInformationForSaveRecurring Command For Saving Recurring
        /// <summary>
        /// Blanks the values of S03, S04, S06, S07, S12, S37 and S48 in a request laid out like the
        /// one built in SaveRecurringDetail, keeping every key. In that request S03, S04, S06 and
        /// S48 hold the card number, expiry, CVV and Cavv.
        /// </summary>
        public string RemoveCardInformationForSaveRecurring(string Request)
        {
            string _new = string.Empty;
            _new = Request;
            int indexvalue = 0;
            int indexvaluelast = 0;

            // Each step finds "&Sxx=" and the next key, keeps the text up to and including the
            // first key's '=', and joins it to the text from the second key on, removing the value
            // between them. Example: "...&S03=1234&S04=2708&S05=..." becomes
            // "...&S03=&S04=2708&S05=...", and the next step empties S04 the same way.
            indexvalue = _new.IndexOf("&S03=");
            indexvaluelast = _new.IndexOf("&S04=");
            // A pair is left untouched when either key is missing.
            if (indexvalue != -1 && indexvaluelast != -1)
            {
                _new = _new.Substring(0, indexvalue + 5) + _new.Substring(indexvaluelast);
            }

            indexvalue = _new.IndexOf("&S04=");
            indexvaluelast = _new.IndexOf("&S05=");
            if (indexvalue != -1 && indexvaluelast != -1)
            {
                _new = _new.Substring(0, indexvalue + 5) + _new.Substring(indexvaluelast);
            }

            indexvalue = _new.IndexOf("&S06=");
            indexvaluelast = _new.IndexOf("&S07=");
            if (indexvalue != -1 && indexvaluelast != -1)
            {
                _new = _new.Substring(0, indexvalue + 5) + _new.Substring(indexvaluelast);
            }

            indexvalue = _new.IndexOf("&S07=");
            indexvaluelast = _new.IndexOf("&S08=");
            if (indexvalue != -1 && indexvaluelast != -1)
            {
                _new = _new.Substring(0, indexvalue + 5) + _new.Substring(indexvaluelast);
            }

            indexvalue = _new.IndexOf("&S12=");
            indexvaluelast = _new.IndexOf("&S13=");
            if (indexvalue != -1 && indexvaluelast != -1)
            {
                _new = _new.Substring(0, indexvalue + 5) + _new.Substring(indexvaluelast);
            }
            indexvalue = _new.IndexOf("&S37=");
            indexvaluelast = _new.IndexOf("&S38=");
            if (indexvalue != -1 && indexvaluelast != -1)
            {
                _new = _new.Substring(0, indexvalue + 5) + _new.Substring(indexvaluelast);
            }
            indexvalue = _new.IndexOf("&S48=");
            indexvaluelast = _new.IndexOf("&S49=");
            if (indexvalue != -1 && indexvaluelast != -1)
            {
                _new = _new.Substring(0, indexvalue + 5) + _new.Substring(indexvaluelast);
            }
            return _new;
        }
        #endregion

        #region Six Digit Invoice Number
        /// <summary>
        /// Draws random six-character numbers until one is not used by any InvoiceDetails row,
        /// compared case-insensitively. Any exception is swallowed, and the number drawn so far is
        /// returned, which may not have been checked against the table.
        /// </summary>
        public string Get6digitInvoiceNum(EntitiesAdditional _db)
        {
            string invoiceNum = string.Empty;
            bool processDone = false;
            try
            {
                // The first candidate is drawn before the context opens; any later ones are drawn
                // inside the loop.
                invoiceNum = Get6Digits();

                using (var db = new EntitiesAdditional())
                {
                    while (!processDone)
                    {
                        // Each pass counts matching invoice numbers and draws again on a hit, with
                        // no limit on the number of passes.
                        if (db.InvoiceDetails.Where(x => x.InvoiceNumber.ToLower().Equals(invoiceNum.ToLower())).Count() > 0)
                        {
                            invoiceNum = Get6Digits();
                            processDone = false;
                        }
                        else
                        {
                            processDone = true;
                        }
                    }

                }
            }
            catch (Exception)
            { }
            return invoiceNum;



        }

        /// <summary>
        /// Returns a random number from 1 to 999999 formatted as six digits with leading zeros, so
        /// 4521 becomes "004521".
        /// </summary>
        public string Get6Digits()
        {

            uint r;
            int fiveDigit;
            do
            {
                byte[] _uint = new byte[4];
                var rng = RandomNumberGenerator.Create();
                rng.GetBytes(_uint);
                // Four random bytes from the system generator form a uint reduced modulo 1000000,
                // giving 0 to 999999.
                r = BitConverter.ToUInt32(_uint, 0) % 1000000;
                // The first character of a nonzero number is 1 to 9, so the loop repeats only when
                // r is 0.
                fiveDigit = Convert.ToInt32(Convert.ToString(r).Substring(0, 1));
            } while (fiveDigit < 1);

            return string.Format("{0:D6}", r);

        }
        #endregion


    }
}
