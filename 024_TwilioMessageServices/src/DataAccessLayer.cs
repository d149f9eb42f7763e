/*
 * Reads settings rows through the TwilioEntities context. One stored procedure yields Twilio
 * account details; another yields a message template, which is then given a user's name and
 * country code. Each method builds its own context, disposes it once the query is done, logs any
 * exception through ErrorLogging and returns its result object instead of throwing.
 */
using System;
using System.Linq;
using TwilioMessageServices.Entities;
using TwilioMessageServices.Model;
using TwilioMessageServices.Utility;

namespace TwilioMessageServices
{
    public class DataAccessLayer
    {

        #region Twilio Details

        /// <summary>
        /// Returns the first row of USP_GetTwilioAcDetails mapped to a TwilioDetailsRequest. An
        /// empty result makes FirstOrDefault return null, so callers get null rather than the empty
        /// instance created below; that empty instance comes back only when the query throws.
        /// </summary>
        public TwilioDetailsRequest GetTwilioAcDetails()
        {
            // The context is built outside the try, so a failure in its constructor is not logged
            // here and reaches the caller.
            TwilioEntities entitites = new TwilioEntities();
            string xmlResponse = string.Empty;
            TwilioDetailsRequest twilioDetails = new TwilioDetailsRequest();
            try
            {
                // The context is disposed at the end of this block, so the query must be run
                // inside it, which FirstOrDefault does.
                using (entitites)
                {
                    twilioDetails = entitites.USP_GetTwilioAcDetails().Select(x => new TwilioDetailsRequest()
                    {
                        TwilioAccountId = x.TwilioAccountId,
                        TwilioAuthToken = x.TwilioAuthToken,
                        TwilioId = x.TwilioId,
                        TwilioShort = x.TwilioShort
                    }).FirstOrDefault();

                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return twilioDetails;
        }


        #endregion

        #region Twilio WhatsApp

        /// <summary>
        /// With no template row for ApplicationName, whatsApp is null and the UserName assignment
        /// throws; the catch logs that and null is returned.
        /// </summary>
        public WhatsappTemplateRequest GetWhatsAppTemplateDetails(string ApplicationName,int userid)
        {
            TwilioEntities entitites = new TwilioEntities();
            string xmlResponse = string.Empty;
            WhatsappTemplateRequest whatsApp = new WhatsappTemplateRequest();
            try
            {
                using (entitites)
                {
                    whatsApp = entitites.USP_GetWhatsappTemplate(ApplicationName).Select(x => new WhatsappTemplateRequest()
                    {
                        TempId = x.TempId,
                        TemplateName = x.TemplateName,
                        Template = x.Template,
                        Created = x.Created,
                        MessageType = x.MessageType
                    }).FirstOrDefault();

                    // These are two separate queries on User. An unknown userid leaves both
                    // UserName and CountryCode null, while the template fields stay set.
                    whatsApp.UserName = entitites.User.Where(U => U.UserId == userid).Select(U => U.UserName).FirstOrDefault();
                  whatsApp.CountryCode = entitites.User.Where(U => U.UserId == userid).Select(U => U.CountryCode).FirstOrDefault();



                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return whatsApp;
        }


        #endregion
    }
}
