/*
 * Reads and writes customer rows through the COFandRecurringEntity context. IscustomerAvalable
 * looks for an existing customer of the merchant user. SaveCustomerDetails inserts a new customer
 * row built from the request and returns its database key. Both rely on objRequest.UserID already
 * being set by the merchant lookup.
 */
using COFandRecurringShedule.Entity;
using COFandRecurringShedule.Models;
using System;
using System.Linq;

namespace COFandRecurringShedule.DataAccessLayer
{
    public class CustomerInformation
    {
        /// <summary>
        /// Returns true and sets ObjRequestResp.CustomerId when a customer matches. Any exception
        /// is swallowed and gives false, so a database failure looks the same as "not found" and
        /// leads the caller to insert a new customer.
        /// </summary>
        public bool IscustomerAvalable(COFandRecurringRequest objRequest, ref COFandRecurringRequest ObjRequestResp)
        {
            bool IsAvalable = false;
            try
            {

                using (COFandRecurringEntity entity = new COFandRecurringEntity())
                {
                    // A match needs the same UserId plus either the same email or the same mobile
                    // number. When several rows qualify, FirstOrDefault takes whichever row the
                    // query returns first.
                    var custResult = entity.tbl_CustomerInformation.Where(x => x.UserId == objRequest.UserID
                                                    && (x.EmailId == objRequest.CustomerDetails.EmailId || x.MobileNumber == objRequest.CustomerDetails.MobileNumber)).FirstOrDefault();
                    if (custResult != null)
                    {
                        IsAvalable = true;
                        ObjRequestResp.CustomerId = custResult.customerid;
                    }
                    else
                    {
                        IsAvalable = false;
                    }

                }
            }
            catch (Exception )
            { }

            return IsAvalable;


        }

        /// <summary>
        /// Has no try/catch, so database errors propagate to the caller, which logs them.
        /// </summary>
        public CustomerInfo SaveCustomerDetails(COFandRecurringRequest objRequest)
        {
            CustomerInfo objresponse = new CustomerInfo();
            // The returned object starts as the request's CustomerDetails; only customerid is set
            // on it after the save.
            objresponse = objRequest.CustomerDetails;
            using (COFandRecurringEntity entity = new COFandRecurringEntity())
            {

                tbl_CustomerInformation custInfo = new tbl_CustomerInformation();
                custInfo.FirstName = objRequest.CustomerDetails.FirstName;
                custInfo.LastName = objRequest.CustomerDetails.LastName;
                custInfo.EmailId = objRequest.CustomerDetails.EmailId;
                custInfo.MobileNumber = objRequest.CustomerDetails.MobileNumber;
                custInfo.Address = objRequest.CustomerDetails.Address;
                // New rows always start active, not deleted and without a card on file, whatever
                // the request says.
                custInfo.IsCardOnFile = false;
                custInfo.IsActive = true;
                // CreatedBy comes from CustomerDetails.UserId, while UserId below comes from the
                // merchant lookup on objRequest.UserID; the two may differ.
                custInfo.CreatedBy = objRequest.CustomerDetails.UserId;
                custInfo.CreateDate = DateTime.UtcNow;
                custInfo.CompanyName = objRequest.CustomerDetails.CompanyName;
                custInfo.ZipCode = objRequest.CustomerDetails.ZipCode;
                custInfo.City = objRequest.CustomerDetails.City;
                custInfo.Country = objRequest.CustomerDetails.Country;
                custInfo.State = objRequest.CustomerDetails.State;
                // Without CustShippingAddress, the shipping columns keep their defaults: null
                // strings and IsSameAddress false.
                if (objRequest.CustomerDetails.CustShippingAddress != null)
                {
                    custInfo.IsSameAddress = objRequest.CustomerDetails.CustShippingAddress.IsSameAddress;
                    custInfo.ShippingAddress = objRequest.CustomerDetails.CustShippingAddress.ShippingAddress;
                    custInfo.ShippingCity = objRequest.CustomerDetails.CustShippingAddress.ShippingCity;
                    custInfo.ShippingState = objRequest.CustomerDetails.CustShippingAddress.ShippingState;
                    custInfo.ShippingZipCode = objRequest.CustomerDetails.CustShippingAddress.ShippingZipCode;
                    custInfo.ShippingCountry = objRequest.CustomerDetails.CustShippingAddress.ShippingCountry;
                    custInfo.ShippingStreet = objRequest.CustomerDetails.CustShippingAddress.ShippingStreet;
                    custInfo.ShippingSuite = objRequest.CustomerDetails.CustShippingAddress.ShippingSuite;
                }
                custInfo.Notes = objRequest.CustomerDetails.Notes;
                custInfo.TaxExemption = objRequest.CustomerDetails.TaxExemption;
                custInfo.IsDeleted = false;
                custInfo.Street = objRequest.CustomerDetails.Street;
                custInfo.Suite = objRequest.CustomerDetails.Suite;
                custInfo.UserId = objRequest.UserID;
                custInfo.TapMerchantID = objRequest.CustomerDetails.TapMerchantID;
                custInfo.TapCustomerID = objRequest.CustomerDetails.TapCustomerID;
                custInfo.OptedStatus = objRequest.CustomerDetails.OptedStatus;
                custInfo.CustomerCreatedType = objRequest.CustomerDetails.CustomerCreatedType;
                custInfo.IsRewardProgram = objRequest.CustomerDetails.IsRewardProgram;
                custInfo.agreetcpa = objRequest.CustomerDetails.agreetcpa;
                custInfo.IsSignupDiscountReedem = objRequest.CustomerDetails.IsSignupDiscountReedem;
                custInfo.OptinRewardInvoiceId = objRequest.CustomerDetails.OptinRewardInvoiceId;
                custInfo.IsOptinTextSent = objRequest.CustomerDetails.IsOptinTextSent;
                entity.tbl_CustomerInformation.Add(custInfo);
                entity.SaveChanges();
                // Read after SaveChanges so the key the database assigned on insert is what the
                // caller receives.
                objresponse.customerid = custInfo.customerid;


            }
            return objresponse;
        }
    }
}
