/*
 * Stores the card on file for a customer after a successful charge, optionally adds a recurring
 * schedule, and records a master row linking the transaction, card and schedule. Each insert calls
 * SaveChanges on its own, so rows written before a failure stay saved. All exceptions are
 * swallowed, and the returned COFSheduleResponse shows only the steps that finished.
 */
using COFandRecurringShedule.Entity;
using COFandRecurringShedule.Models;
using COFandRecurringShedule.Utility;
using System;
using System.Linq;

namespace COFandRecurringShedule.DataAccessLayer
{
    public class SaveCardOnFileDetails
    {

        /// <summary>
        /// TrnsactionID is stored unchanged in the master row.
        /// </summary>
        public COFSheduleResponse SaveCOFandRecurring(COFandRecurringRequest objRequest, ConfiguredMIDTID objMerchantDetails, int TrnsactionID)
        {
            COFSheduleResponse objResult = new COFSheduleResponse();
            bool isclosedbatcheow = false;
            int cofID = 0, recurringShdeuleID = 0;

            try
            {
                using (COFandRecurringEntity entity = new COFandRecurringEntity())
                {
                    // Loads every stored card for this customer under this merchant user, so
                    // duplicate detection is scoped to that pair.
                    var cofList = entity.CardONFileInfo.Where(x => x.CustomerID == objRequest.CustomerId && x.UserId == objRequest.UserID).ToList();
                    if (cofList.Count > 0)
                    {

                        foreach (var cofDatails in cofList)
                        {
                            // Each stored number is decrypted and trimmed, then compared exactly
                            // with the request's card number, which is not trimmed. The first
                            // match reuses its COFId and stops the loop.
                            if (EncryptManager.Decrypt(cofDatails.PrimaryAccountNumber).Trim().Equals(objRequest.CardDetails.CardNumber))
                            {
                                isclosedbatcheow = true;
                                cofID = cofDatails.COFId;
                                objResult.IsAlreadyAvalableCOF = isclosedbatcheow;
                                objResult.CofID = cofID;
                                objResult.CoFStatus = "Card On File Already Exists";
                                break;

                            }



                        }

                    }


                    // For string fields this joins year then month; for example "26" and "09" give
                    // "2609". The same value is encrypted into both the card row and the schedule.
                    string expirydate = objRequest.CardDetails.ExpYear + objRequest.CardDetails.ExpMonth;

                    if (!isclosedbatcheow)
                    {

                        CardONFileInfo objCof = new CardONFileInfo();
                        objCof.UserId = objMerchantDetails.Userid;
                        objCof.CustomerID = objRequest.CustomerId;
                        objCof.MerchantId = objMerchantDetails.MerchantId;
                        objCof.TerminalId = objMerchantDetails.TerminalId;
                        objCof.FirstName = objRequest.CustomerDetails.FirstName;
                        objCof.LastName = objRequest.CustomerDetails.LastName;
                        objCof.EmailId = objRequest.CustomerDetails.EmailId;
                        objCof.MobileNumber = objRequest.CustomerDetails.MobileNumber;
                        objCof.Address = objRequest.CustomerDetails.Address;
                        objCof.State = objRequest.CustomerDetails.State;
                        objCof.City = objRequest.CustomerDetails.City;
                        objCof.PostalCode = objRequest.CustomerDetails.ZipCode;
                        objCof.CardType = objRequest.CardDetails.CardBrand;
                        objCof.PrimaryAccountNumber = EncryptManager.Encrypt(objRequest.CardDetails.CardNumber);
                        // Only the first four digits are kept in clear. A card number shorter than
                        // four characters throws here, so nothing is saved from this point on.
                        objCof.CardNumber = objRequest.CardDetails.CardNumber.Substring(0, 4);
                        objCof.CardExpiryDate = EncryptManager.Encrypt(expirydate);
                        objCof.IsActive = true;
                        objCof.CreatedBY = objMerchantDetails.Userid;
                        objCof.CreatedDate = DateTime.UtcNow;
                        objCof.CardHolderName = objRequest.CardDetails.CardHolderName;
                        objCof.IsDefaultCard = false;
                        objCof.CompanyName = objRequest.CustomerDetails.CompanyName;
                        objCof.IsDeleted = false;
                        entity.CardONFileInfo.Add(objCof);
                        entity.SaveChanges();
                        cofID = objCof.COFId;
                        objResult.CofID = cofID;
                        objResult.CoFStatus = "Card On File Save Successfully";
                        objResult.IsAlreadyAvalableCOF = false;
                    }

                    // The schedule uses cofID, which is either the matched existing card or the
                    // one just inserted.
                    if (objRequest.IsRecurringShedule == true)
                    {
                        CardONFileRecurring objrecurring = new CardONFileRecurring();
                        objrecurring.CofID = cofID;
                        objrecurring.UserId = objMerchantDetails.Userid;
                        objrecurring.StartDate = Convert.ToDateTime(objRequest.RecurringDetails.StartDate);
                        objrecurring.EndDate = Convert.ToDateTime(objRequest.RecurringDetails.EndDate);
                        objrecurring.RecurringType = objRequest.RecurringDetails.RecurringType;
                        // Transaction and message types are always written as "1" for scheduled
                        // entries.
                        objrecurring.TransactionType = "1";
                        objrecurring.MessageType = "1";
                        objrecurring.StateTax = objRequest.PaymentDetail.StateTax;
                        objrecurring.MunicipalTax = objRequest.PaymentDetail.MunicipalTax;
                        // The total tax sums three parts; for example 1.50 state, 0.75 municipal
                        // and 0.25 reduced state give 2.50. StateTax and MunicipalTax are also
                        // stored on their own, but ReducedSatateTax appears only inside this sum.
                        objrecurring.TotalTaxAmount = objRequest.PaymentDetail.StateTax + objRequest.PaymentDetail.MunicipalTax + objRequest.PaymentDetail.ReducedSatateTax;
                        objrecurring.TransactionAmount = objRequest.PaymentDetail.SubTotal;
                        objrecurring.TotalAmount = objRequest.PaymentDetail.TotalAmount;
                        objrecurring.IsRecurring = true;
                        objrecurring.PrimaryAccount = EncryptManager.Encrypt(objRequest.CardDetails.CardNumber);
                        objrecurring.CardExpiry = EncryptManager.Encrypt(expirydate);
                        objrecurring.IsActive = true;
                        objrecurring.Description = objRequest.RecurringDetails.Description;
                        objrecurring.FirstName = objRequest.RecurringDetails.FirstName;
                        objrecurring.LastName = objRequest.RecurringDetails.LastName;
                        objrecurring.StreetAddress = objRequest.RecurringDetails.StreetAddress;
                        objrecurring.ZipCode = objRequest.RecurringDetails.ZipCode;
                        objrecurring.EmailId = objRequest.RecurringDetails.EmailId;
                        objrecurring.RecurringDuration = objRequest.RecurringDetails.RecurringDuration;
                        objrecurring.RecurringEndType = objRequest.RecurringDetails.RecurringEndType;
                        entity.CardONFileRecurring.Add(objrecurring);
                        entity.SaveChanges();
                        recurringShdeuleID = objrecurring.RecurringID;
                        objResult.RecurringID = recurringShdeuleID;
                        objResult.RecurringStatus = "Recurring shedule Successfully";

                    }

                    // The master row is written when a new card was stored or a schedule was
                    // created. An already-stored card with no schedule writes nothing. RecurringId
                    // is 0 when no schedule was made.
                    if ((isclosedbatcheow == false) || (objRequest.IsRecurringShedule == true))
                    {
                        COFMasterInfo cofInfo = new COFMasterInfo();
                        cofInfo.TransactionId = TrnsactionID;
                        cofInfo.COFId = cofID;
                        cofInfo.RecurringId = recurringShdeuleID;
                        cofInfo.IsSucusessOrFailed = true;
                        cofInfo.CreatedDate = DateTime.UtcNow;
                        entity.COFMasterInfo.Add(cofInfo);
                        entity.SaveChanges();
                    }




                }




            }
            catch (Exception)
            {

            }

            // After a swallowed exception, the result may show a saved card with RecurringID 0
            // even though a schedule was requested.
            return objResult;
        }

    }
}
