/*
 * Data-access methods on DLDetails for a merchant's mobile app: they check whether a card number
 * is already saved for a user, search the user's customers and attach each one's preferred card,
 * build the next invoice number for the day, and read the tip settings. The two card checks work
 * on a context the caller passes in and leave disposing it to the caller. The other three open and
 * dispose their own MobileApp_Entities, resolve the logged-in account through
 * usp_MultipleMobileMerchantIdByEmailId, pick its language, and map a sub-user to its parent user.
 * Results come back as response objects with a status code and localized text; exceptions are
 * logged and turned into failure responses rather than thrown.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Instrumentation;
using System.Web;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region checkCustCardNumberExists
        /// <summary>
        /// Returns 1 as soon as one of the user's active saved cards decrypts to exactly
        /// CardNumber, and 0 otherwise. It also returns 0 when CardNumber is null or empty, and
        /// when any step throws, after logging the exception.
        /// </summary>
        public int checkCustCardNumberExists(MobileApp_Entities _db, string CardNumber, int userId)
        {
            int rowsCount = 0;
            try
            {
                // An empty CardNumber returns 0 without querying, so it can never match a stored
                // card.
                if (!string.IsNullOrEmpty(CardNumber))
                {
                    // Only the encrypted account numbers are loaded. Because each must be
                    // decrypted in memory before it can be compared, the matching can't be pushed
                    // into the database query.
                    List<string> lstAccNumber = _db.CardONFileInfo.Where(x => x.UserId == userId && x.IsActive == true).Select(x => x.PrimaryAccountNumber).ToList();
                    foreach (var val in lstAccNumber)
                    {
                        if (!string.IsNullOrEmpty(val))
                        {
                            // Stored entries that are empty, or that decrypt to empty, are skipped
                            // rather than compared.
                            string decCardNumber = EncryptManager.Decrypt(val);
                            if (!string.IsNullOrEmpty(decCardNumber))
                            {
                                // string.Equals is ordinal and case-sensitive, so the card number
                                // must be formatted exactly as it is stored, including any spaces
                                // or dashes.
                                if (decCardNumber.Equals(CardNumber))
                                {
                                    ++rowsCount;
                                    return rowsCount;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return rowsCount;
        }
        #endregion checkCustCardNumberExists

        #region checkCustCardNumberExistsByCOfId
        /// <summary>
        /// Same check as checkCustCardNumberExists, but it leaves out the card whose COFId is
        /// given. An existing card compared against its own number therefore returns 0, and only
        /// another active card of the same user with that number returns 1.
        /// </summary>
        public int checkCustCardNumberExistsByCOfId(MobileApp_Entities _db, string CardNumber, int userId, int COFId)
        {
            int rowsCount = 0;
            try
            {
                if (!string.IsNullOrEmpty(CardNumber))
                {
                    // The COFId exclusion is part of the database filter, so the excluded record
                    // is never decrypted.
                    List<string> lstAccNumber = _db.CardONFileInfo.Where(x => x.COFId != COFId && x.UserId == userId && x.IsActive == true).Select(x => x.PrimaryAccountNumber).ToList();
                    foreach (var val in lstAccNumber)
                    {
                        if (!string.IsNullOrEmpty(val))
                        {
                            string decCardNumber = EncryptManager.Decrypt(val);
                            if (!string.IsNullOrEmpty(decCardNumber))
                            {
                                if (decCardNumber.Equals(CardNumber))
                                {
                                    ++rowsCount;
                                    return rowsCount;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return rowsCount;
        }
        #endregion checkCustCardNumberExistsByCOfId

        #region GetCustomerList
        /// <summary>
        /// GetCustomerList to fetch customer list
        /// </summary>
        public CustomerResponse GetCustomerList(string CustomerName, string LoggedInUserName, int ParentUserId, DateTime StartDateTime)
        {
            // The response starts empty; each branch below fills in the status, code and message.
            CustomerResponse completeCustomerDetails = new CustomerResponse();
            List<Customer> customerList = new List<Customer>();
            string LanguageCode = string.Empty;
            try
            {
                using (MobileApp_Entities _db = new MobileApp_Entities())
                {
                    // Only the first row returned by the procedure is used. No row means the login
                    // is not recognised, and the request gets the invalidUser response.
                    var useraccountDetail = _db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!Equals(useraccountDetail, null))
                    {
                        // The language is set before any branch that reads resources. On the
                        // invalid-user path it stays empty, so those messages are looked up with
                        // an empty language code.
                        LanguageCode = GetUserLanguage(Convert.ToInt32(useraccountDetail.UserId), Convert.ToBoolean(useraccountDetail.IsSubUser));
                        int userId;
                        // A sub-user's customers are stored under the parent account, so queries
                        // use Parent_UserId for sub-users and the user's own id otherwise.
                        if (useraccountDetail.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(useraccountDetail.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(useraccountDetail.UserId);
                        }
                        // The list is built only when StartDateTime is default(DateTime), midnight
                        // on 1 January of year 1. Any other date takes the else branch and returns
                        // Failed with the CustomersNotFound message.
                        if (StartDateTime == Convert.ToDateTime("1/1/0001 12:00:00 AM"))
                        {
                            // CustomerName is matched as a substring of "FirstName LastName". For
                            // example, "n Sm" matches a customer named John Smith. Only active,
                            // undeleted customers of the resolved user are returned.
                            var customerInfos = _db.tbl_CustomerInformation.Where(x => (x.FirstName + " " + x.LastName).Contains(CustomerName) && x.IsActive == true && x.UserId == userId && x.IsDeleted == false).ToList();
                            if (customerInfos != null && customerInfos.Count > 0)
                            {
                                foreach (var Customer in customerInfos)
                                {
                                    Customer customer = new Customer();
                                    customer.CustomerID = Customer.customerid;
                                    customer.FirstName = Customer.FirstName;
                                    customer.LastName = Customer.LastName;
                                    customer.EmailId = Customer.EmailId;
                                    customer.MobileNumber = Customer.MobileNumber;
                                    customer.IsActive = Customer.IsActive.GetValueOrDefault();
                                    customer.UserId = Customer.UserId.GetValueOrDefault();
                                    customer.CreatedBy = Customer.CreatedBy.GetValueOrDefault();
                                    // Convert.ToString gives an empty string when the date is
                                    // null, so the response never carries a null date string.
                                    customer.CreatedDate = Convert.ToString(Customer.CreateDate);
                                    customer.ModifiedDate = Convert.ToString(Customer.ModifiedDate);
                                    customer.ModifiedBy = Customer.ModifiedBy.GetValueOrDefault();
                                    customer.Address = Customer.Address;
                                    customer.Street = Customer.Street;
                                    customer.Suite = Customer.Suite;
                                    customer.State = Customer.State;
                                    customer.City = Customer.City;
                                    customer.Country = Customer.Country;
                                    customer.CompanyName = Customer.CompanyName;
                                    customer.ZipCode = Customer.ZipCode;
                                    customer.IsCardOnFile = Customer.IsCardOnFile.GetValueOrDefault();
                                    customer.ShippingAddress = Customer.ShippingAddress;
                                    customer.ShippingStreet = Customer.ShippingStreet;
                                    customer.ShippingSuite = Customer.ShippingSuite;
                                    customer.ShippingCity = Customer.ShippingCity;
                                    customer.ShippingState = Customer.ShippingState;
                                    customer.ShippingCountry = Customer.ShippingCountry;
                                    customer.ShippingZipCode = Customer.ShippingZipCode;
                                    customer.WhatsappNumber = Customer.WhatsappNumber;
                                    customer.WhatsappCountryCode = Customer.WhatsappCountryCode;
                                    // One extra query runs for each customer to load that
                                    // customer's active saved cards, so the cost grows with the
                                    // number of matches.
                                    var cardInformation = _db.CardONFileInfo.Where(x => x.CustomerID == Customer.customerid && x.IsActive == true).ToList();
                                    if (cardInformation != null && cardInformation.Count > 0)
                                    {
                                        // The card marked as default wins. If none is marked
                                        // default, the most recently created active card is used.
                                        // A customer with no active cards keeps the card fields
                                        // unset.
                                        var defaultCard = cardInformation.Where(x => x.IsDefaultCard == true).FirstOrDefault();
                                        if (defaultCard != null)
                                        {
                                            customer.COFId = defaultCard.COFId;
                                            // Only the expiry date is decrypted here; CardNumber
                                            // is copied as stored.
                                            customer.CardExpiryDate = EncryptManager.Decrypt(defaultCard.CardExpiryDate);
                                            customer.CardZipCode = defaultCard.PostalCode;
                                            customer.CardNumber = defaultCard.CardNumber;
                                        }
                                        else
                                        {
                                            var lastCard = cardInformation.OrderByDescending(x => x.CreatedDate).FirstOrDefault();
                                            if (lastCard != null)
                                            {
                                                customer.COFId = lastCard.COFId;
                                                customer.CardExpiryDate = EncryptManager.Decrypt(lastCard.CardExpiryDate);
                                                customer.CardZipCode = lastCard.PostalCode;
                                                customer.CardNumber = lastCard.CardNumber;
                                            }
                                        }
                                    }
                                    customerList.Add(customer);
                                }
                            }
                            // An empty search result still counts as success and returns an empty
                            // list, not a failure.
                            completeCustomerDetails.ResponseData = customerList;
                            completeCustomerDetails.Message = GenericHandler.GetResourceValue("Success", LanguageCode);
                            completeCustomerDetails.Status = GenericHandler.GetResourceValue("Success", LanguageCode);
                            completeCustomerDetails.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            completeCustomerDetails.Status = MessageLog.Failed.ToString();
                            completeCustomerDetails.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            completeCustomerDetails.Message = GenericHandler.GetResourceValue("CustomersNotFound", LanguageCode);
                        }
                    }
                    else
                    {
                        completeCustomerDetails.Message = GenericHandler.GetResourceValue("invalidUser", LanguageCode);
                        completeCustomerDetails.Status = GenericHandler.GetResourceValue("Failed", LanguageCode);
                        completeCustomerDetails.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the status is the enum name of MessageLog.Failed, not a
                // localized resource, and the message reuses CustomersNotFound in whatever
                // language had been resolved before the failure.
                completeCustomerDetails.Status = MessageLog.Failed.ToString();
                completeCustomerDetails.StatusCode = MobileAppStaticValue.statusCodeFailed;
                completeCustomerDetails.Message = GenericHandler.GetResourceValue("CustomersNotFound", LanguageCode);
                ErrorLogging.LogError(ex);
            }
            return completeCustomerDetails;
        }
        #endregion GetCustomerList

        #region GetInvoiceNumber
        /// <summary>
        /// Builds the next free invoice number in the form "&lt;prefix&gt;-MMddyy-NNNN". The prefix
        /// is the last six characters of the parent merchant id, the date is today's UTC date, and
        /// NNNN is a four-digit counter for that prefix and day.
        /// </summary>
        public InvoiceNumberResponse GetInvoiceNumber(string LoggedInUserName, int ParentUserId)
        {
            InvoiceNumberResponse inoiceResponse = new InvoiceNumberResponse();
            string LanguageCode = string.Empty;
            string firstThreeMid = string.Empty;
            string MMddyy = string.Empty;
            string InvoiceNumber = string.Empty;
            int clsTest = 1;
            int clsTest1 = 1;
            bool IsFound = false;
            int isExists = 0;
            try
            {
                using (MobileApp_Entities _db = new MobileApp_Entities())
                {
                    var useraccountDetail = _db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!Equals(useraccountDetail, null))
                    {
                        LanguageCode = GetUserLanguage(Convert.ToInt32(useraccountDetail.UserId), Convert.ToBoolean(useraccountDetail.IsSubUser));
                        // With no Parent_MerchantId the prefix stays empty, so the number starts
                        // with "-". A merchant id shorter than six characters makes Substring
                        // throw, and the catch returns the InvalidInvoiceNumber failure.
                        if (useraccountDetail.Parent_MerchantId != null)
                        {
                            firstThreeMid = useraccountDetail.Parent_MerchantId.Substring(useraccountDetail.Parent_MerchantId.Length - 6);
                        }
                        // The date comes from UtcNow, so the counter restarts at the UTC day
                        // boundary, not the local one.
                        MMddyy = DateTime.UtcNow.ToString("MMddyy");
                        string invoiceCheck = firstThreeMid + "-" + MMddyy + "-";
                        // The newest matching invoice by Id is taken as the last one issued that
                        // day. Its last four characters give the counter to continue from.
                        var invoiceDetail = _db.InvoiceDetails.Where(x => x.InvoiceNumber.StartsWith(invoiceCheck)).OrderByDescending(x => x.Id).FirstOrDefault();
                        // With no invoice for the day yet, the seed "0000" makes the first number
                        // end in 0001.
                        string invoiceNumber = invoiceDetail != null ? invoiceDetail.InvoiceNumber : invoiceCheck + "0000";
                        string four_digits = invoiceNumber.Substring(invoiceNumber.Length - 4);
                        // int.TryParse sets clsTest to 0 when the last four characters are not
                        // digits, so the counter falls back to 0001. For example,
                        // "123456-031524-0007" gives 7, then 8, then the suffix "0008".
                        int.TryParse(four_digits, out clsTest);
                        clsTest = clsTest + 1;
                        // The "0000" format pads to at least four digits but does not cut longer
                        // values: 9999 + 1 becomes "10000", and reading its last four characters
                        // later gives "0000".
                        string Final_digits = clsTest.ToString("0000");
                        InvoiceNumber = firstThreeMid + "-" + MMddyy + "-" + Final_digits;
                        // Each candidate is checked with CheckInvoiceAlreadyExists. While that
                        // returns a positive count, the suffix is bumped by one and checked again.
                        // The loop ends only when a check returns 0 or less.
                        while (IsFound == false)
                        {
                            isExists = CheckInvoiceAlreadyExists(InvoiceNumber);
                            if (isExists > 0)
                            {
                                // The counter is re-read from the candidate itself, so each pass
                                // moves exactly one step past the number just rejected.
                                string four_digits2 = InvoiceNumber.Substring(InvoiceNumber.Length - 4);
                                int.TryParse(four_digits2, out clsTest1);
                                clsTest1 = clsTest1 + 1;
                                string Final_digits2 = clsTest1.ToString("0000");
                                InvoiceNumber = firstThreeMid + "-" + MMddyy + "-" + Final_digits2;
                                IsFound = false;
                            }
                            else
                            {
                                IsFound = true;
                            }
                        }
                        // Message is set only on the failure paths; a success carries just the
                        // number, the user name, the status and the code.
                        inoiceResponse.InvoiceNumber = InvoiceNumber;
                        inoiceResponse.LoggedInUserName = LoggedInUserName;
                        inoiceResponse.Status = GenericHandler.GetResourceValue("Success", LanguageCode);
                        inoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        inoiceResponse.Message = GenericHandler.GetResourceValue("invalidUser", LanguageCode);
                        inoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        inoiceResponse.Status = GenericHandler.GetResourceValue("Failed", LanguageCode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the Substring case above, is logged and reported with
                // the InvalidInvoiceNumber message, and no number is returned.
                inoiceResponse.Message = GenericHandler.GetResourceValue("InvalidInvoiceNumber", LanguageCode);
                inoiceResponse.Status = MessageLog.Failed.ToString();
                inoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return inoiceResponse;
        }
        #endregion




        #region GetTipDetails
        /// <summary>
        /// Loads the tip settings stored for the logged-in account, or for its parent when the
        /// account is a sub-user, and copies them into a TipAdjustmentResponseData.
        /// </summary>
        public TipAdjustmentResponse GetTipDetails(string LoggedInUserName,int ParentUserId)
        {
            TipAdjustmentResponse TipAdjustmentResponse = new TipAdjustmentResponse();
            TipAdjustmentResponseData tipAdjustmentResponseData = new TipAdjustmentResponseData();
            string LanguageCode = string.Empty;
            // userId stays 0 unless an account row is found; it is read only inside that branch.
            int userId = 0; 
            try
            {
                using (MobileApp_Entities _db = new MobileApp_Entities())
                { 
                    var useraccountDetail = _db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!Equals(useraccountDetail, null))
                    {
                        LanguageCode = GetUserLanguage(Convert.ToInt32(useraccountDetail.UserId), Convert.ToBoolean(useraccountDetail.IsSubUser));
                        if (useraccountDetail.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(useraccountDetail.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(useraccountDetail.UserId);
                        }
                      
                        // Only the first TipAdjustment row for the resolved user is read; any
                        // further rows for the same user are ignored.
                        var tipInformation = _db.TipAdjustment.Where(x=>x.UserId == userId).FirstOrDefault();
                        if (tipInformation != null)
                        {
                            // LoggedInUserName echoes the caller's login, while UserId comes from
                            // the tip row. For a sub-user the two therefore belong to different
                            // accounts.
                            tipAdjustmentResponseData.LoggedInUserName = LoggedInUserName;
                            tipAdjustmentResponseData.MerchantId = tipInformation.MerchantId;
                            // The three tip amounts go through Convert.ToInt32 before being
                            // copied. The labels and on/off flags are copied unchanged.
                            tipAdjustmentResponseData.Tip1 = Convert.ToInt32( tipInformation.Tip1);
                            tipAdjustmentResponseData.Tip2 = Convert.ToInt32(tipInformation.Tip2);
                            tipAdjustmentResponseData.Tip3 = Convert.ToInt32(tipInformation.Tip3);
                            tipAdjustmentResponseData.IsAllowTip = tipInformation.IsAllowTip;
                            tipAdjustmentResponseData.TipEntry = tipInformation.TipEntry;
                            tipAdjustmentResponseData.TipName1 = tipInformation.TipName1;
                            tipAdjustmentResponseData.TipName2 = tipInformation.TipName2;
                            tipAdjustmentResponseData.TipName3 = tipInformation.TipName3;
                            tipAdjustmentResponseData.TipOn = tipInformation.TipOn;
                            tipAdjustmentResponseData.IsTipActive = tipInformation.IsTipActive;
                            tipAdjustmentResponseData.IsTipSuggestion = tipInformation.IsTipSuggestion;
                            tipAdjustmentResponseData.Tip1Active = tipInformation.Tip1Active;
                            tipAdjustmentResponseData.Tip2Active = tipInformation.Tip2Active;
                            tipAdjustmentResponseData.Tip3Active = tipInformation.Tip3Active;
                            tipAdjustmentResponseData.UserId = tipInformation.UserId;
                            TipAdjustmentResponse.ResponseData = tipAdjustmentResponseData;
                            TipAdjustmentResponse.Message = GenericHandler.GetResourceValue("Success", LanguageCode);
                            TipAdjustmentResponse.Status = GenericHandler.GetResourceValue("Success", LanguageCode);
                            TipAdjustmentResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // A recognised user with no tip row gets TipDetailNotFound, which is
                            // kept separate from the invalidUser case below.
                            TipAdjustmentResponse.Message = GenericHandler.GetResourceValue("TipDetailNotFound", LanguageCode);
                            TipAdjustmentResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            TipAdjustmentResponse.Status = GenericHandler.GetResourceValue("Failed", LanguageCode);
                        }
                    }
                    else
                    {
                        TipAdjustmentResponse.Message = GenericHandler.GetResourceValue("invalidUser", LanguageCode);
                        TipAdjustmentResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        TipAdjustmentResponse.Status = GenericHandler.GetResourceValue("Failed", LanguageCode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported with the InvalidTip message. The status is
                // the enum name of MessageLog.Failed, and ResponseData is left unset.
                TipAdjustmentResponse.Message = GenericHandler.GetResourceValue("InvalidTip", LanguageCode);
                TipAdjustmentResponse.Status = MessageLog.Failed.ToString();
                TipAdjustmentResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return TipAdjustmentResponse;
        }
        #endregion 
    }
}
