/*
 * Wraps the remote reward-service calls that GenericHandler exposes, covering sign-up offers,
 * merchant status and lookup, customer creation and opt-in, time zone and profile updates,
 * merchant creation and orders. Each method builds its own response object, sends the request (or
 * a reshaped copy of it) through one GenericHandler call, and, when the reply is not null, copies
 * the wanted fields into new objects of the same or a parallel type. When the reply is null, each
 * method instead sets ErrorStatus to a fixed text. The class holds no fields, so calls share no
 * state and can be made in any order.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq;

namespace EMVRetail.Business
{
    /// <summary>
    /// Stateless facade: every method gets all it needs from its argument and from static
    /// GenericHandler and ErrorLogging calls. Callers can create a new instance per request or
    /// reuse one, with the same result. No method catches exceptions, so anything thrown by
    /// GenericHandler, by logging or by a null dereference reaches the caller unchanged.
    /// </summary>
    public class TapReward
    {

        #region Sign Up
        /// <summary>
        /// Creates sign Up
        /// </summary>
        /// <returns></returns>
        public TapRewardSignUpResponse SignUp(TapRewardSignUpRequest objSignupRequest)
        {
            // Returns at most one offer, the first item whose Data reads "signup offer" in any
            // letter case. The caller receives a new response that carries either that single
            // copied item, an empty list, or only an ErrorStatus. No request or response logging
            // is done on this path, unlike most of the other methods.
            TapRewardSignUpResponse objResponse = new TapRewardSignUpResponse();
            // The whole reply, including every offer the merchant has, comes from this one call. A
            // null result is the only case the method treats as an error; an empty reply is
            // handled silently further down.
            TapRewardSignUpResponse signupresponse = PelbeTo.Utility.GenericHandler.SendTapRewardSignUp(objSignupRequest);

            // A null reply leads to the else branch and the ErrorStatus text. A non-null reply
            // with a null or empty Data list skips both branches, so the response goes back with
            // Data left at its default and no ErrorStatus. Callers must therefore test Data as
            // well as ErrorStatus.
            if (!object.Equals(signupresponse, null))
            {

                // The null test must come first because the short-circuiting && keeps ToList from
                // running on a null list. ToList builds a second list only to read its Count, so
                // an empty list fails the test just as a null one does.
                if (!object.Equals(signupresponse.Data, null) && signupresponse.Data.ToList().Count > 0)
                {
                    List<Datas> TapReward_Datas = signupresponse.Data;

                    // Output list. After the loop it holds zero or one element, because only the
                    // first matching offer is ever added.
                    List<Datas> TapRewardData = new List<Datas>();

                    // Latch that stops the search after the first match. The loop still walks the
                    // remaining items, but their Data is never read. Example: items with Data
                    // "Birthday offer", "SIGNUP OFFER", "Signup Offer" give a result holding only
                    // the second item. Moving the latch test or dropping it would let duplicates
                    // through.
                    bool CheckSignUpOffer = false;

                    // Items are visited in the order the upstream list gives them, so "first
                    // match" means first in that order. Nothing here sorts or filters by date,
                    // active flag or merchant.
                    foreach (Datas TapReward_Data in TapReward_Datas)
                    {

                        if (!CheckSignUpOffer)
                        {
                            // Both sides are lowered, so the test ignores case but not spacing:
                            // "Signup offer", "SIGNUP OFFER" and "signup Offer" all match, while
                            // "Signup  offer" with two spaces or "Sign up offer" does not. An item
                            // whose Data is null, reached before any match, makes ToLower throw
                            // and ends the whole call.
                            if (TapReward_Data.Data.ToLower() == "Signup offer".ToLower())
                            {
                                CheckSignUpOffer = true;
                                // The matched offer is rebuilt one property at a time instead of
                                // being added as is. A property of Datas that is not listed below
                                // stays at its default in the returned copy, so a field added to
                                // Datas must also be added here to reach the caller.
                                Datas Tapdata = new Datas();
                                Tapdata.active = TapReward_Data.active;
                                Tapdata.body_color = TapReward_Data.body_color;
                                Tapdata.button_color = TapReward_Data.button_color;
                                Tapdata.characterCountEnglish = TapReward_Data.characterCountEnglish;
                                Tapdata.characterCountSpanish = TapReward_Data.characterCountSpanish;
                                Tapdata.coupons_available = TapReward_Data.coupons_available;
                                Tapdata.coupon_header = TapReward_Data.coupon_header;
                                Tapdata.coupon_image = TapReward_Data.coupon_image;
                                Tapdata.coupon_short_url = TapReward_Data.coupon_short_url;
                                Tapdata.created_at = TapReward_Data.created_at;
                                Tapdata.customer_name = TapReward_Data.customer_name;
                                Tapdata.customer_type = TapReward_Data.customer_type;
                                Tapdata.Data = TapReward_Data.Data;
                                Tapdata.days_optin = TapReward_Data.days_optin;
                                Tapdata.deactivated_at = TapReward_Data.deactivated_at;
                                Tapdata.description = TapReward_Data.description;
                                Tapdata.description_color = TapReward_Data.description_color;
                                Tapdata.discount_name = TapReward_Data.discount_name;
                                Tapdata.Discount_Percentage = TapReward_Data.Discount_Percentage;
                                Tapdata.Discount_Type = TapReward_Data.Discount_Type;
                                Tapdata.discount_unit = TapReward_Data.discount_unit;
                                Tapdata.end_date = TapReward_Data.end_date;
                                Tapdata.expires = TapReward_Data.expires;
                                Tapdata.global_owner_id = TapReward_Data.global_owner_id;
                                Tapdata.id = TapReward_Data.id;
                                Tapdata.is_recurring = TapReward_Data.is_recurring;
                                Tapdata.is_sent = TapReward_Data.is_sent;
                                Tapdata.last_purchase = TapReward_Data.last_purchase;
                                Tapdata.last_visited = TapReward_Data.last_visited;
                                Tapdata.MerchantId = TapReward_Data.MerchantId;
                                Tapdata.Min_Purchase = TapReward_Data.Min_Purchase;
                                Tapdata.min_to_earn = TapReward_Data.min_to_earn;
                                Tapdata.offer_coupon_guid = TapReward_Data.offer_coupon_guid;
                                Tapdata.reward_text_message_type = TapReward_Data.reward_text_message_type;
                                Tapdata.send_date = TapReward_Data.send_date;
                                Tapdata.sent_count = TapReward_Data.sent_count;
                                Tapdata.spanish_reward_text = TapReward_Data.spanish_reward_text;
                                Tapdata.spanish_reward_text_media_id = TapReward_Data.spanish_reward_text_media_id;
                                Tapdata.spanish_reward_text_media_image = TapReward_Data.spanish_reward_text_media_image;
                                Tapdata.spanish_reward_text_message_type = TapReward_Data.spanish_reward_text_message_type;
                                Tapdata.spending_period = TapReward_Data.spending_period;
                                Tapdata.start_date = TapReward_Data.start_date;
                                Tapdata.time = TapReward_Data.time;
                                Tapdata.zipcode = TapReward_Data.zipcode;
                                // Reached at most once per call, guarded by the latch set just
                                // above.
                                TapRewardData.Add(Tapdata);

                            }
                        }
                    }
                    // Set whenever the reply had offers, even if none matched, so "no sign-up
                    // offer" shows up as an empty list rather than as an error text.
                    objResponse.Data = TapRewardData;
                }
            }
            else
            {
                // Only the null-reply case gets this text. The merchant id is appended right after
                // the colon and space, so MerchantId "M100" yields "No data found for Merchant Id
                // : M100".
                objResponse.ErrorStatus = "No data found for Merchant Id : " + objSignupRequest.MerchantId;
            }
            // The same new response instance built at the top is returned on every path; the
            // upstream reply object itself is never handed back.
            return objResponse;
        }
        #endregion
        #region Check Active Merchant
        /// <summary>
        /// Checks active status of merchant
        /// </summary>
        /// <returns></returns>
        public TapRewardCheckActiveStatusResponse CheckActiveStatus(TapRewardCheckActiveStatusRequest objcheckstatusRequest)
        {
            // Copies every merchant status record returned upstream, not just the first, and
            // rebuilds each nested email and SMS usage report. Unlike SignUp, it passes the
            // upstream message and statusCode back when the list is missing or empty, so callers
            // get the service's own explanation in that case.
            TapRewardCheckActiveStatusResponse objResponse = new TapRewardCheckActiveStatusResponse();
            // One upstream call per invocation. The reply's Data list is only read, never changed,
            // and the copies built below belong to the returned response alone.
            TapRewardCheckActiveStatusResponse response = PelbeTo.Utility.GenericHandler.SendTapRewardCheckActiveStatus(objcheckstatusRequest);

            if (!object.Equals(response, null))
            {

                // Same null-then-count guard as in SignUp: a null list and an empty list both go
                // to the else branch that forwards message and statusCode.
                if (!object.Equals(response.Data, null) && response.Data.ToList().Count > 0)
                {
                    List<ActiveStatusDatas> activestatusdatas = response.Data;

                    List<ActiveStatusDatas> activestatusdata = new List<ActiveStatusDatas>();

                    // One output record is built per input record in the same order, so a reply
                    // with three merchants yields three entries at the same positions.
                    foreach (ActiveStatusDatas objdata in activestatusdatas)
                    {
                        // Each listed property is assigned from the upstream record to a new
                        // ActiveStatusDatas. Properties of that type not named in this block stay
                        // at their defaults, and any new property must be added here to be
                        // returned.
                        ActiveStatusDatas activestatusdat = new ActiveStatusDatas();
                        activestatusdat.active = objdata.active;
                        activestatusdat.address1 = objdata.address1;
                        activestatusdat.address2 = objdata.address2;
                        activestatusdat.address3 = objdata.address3;
                        activestatusdat.belviria_password = objdata.belviria_password;
                        activestatusdat.belviria_user_id = objdata.belviria_user_id;
                        activestatusdat.belviria_user_name = objdata.belviria_user_name;
                        activestatusdat.base_url = objdata.base_url;
                        activestatusdat.city = objdata.city;
                        activestatusdat.clover_mid = objdata.clover_mid;
                        activestatusdat.company_type = objdata.company_type;
                        activestatusdat.country = objdata.country;
                        activestatusdat.created_at = objdata.created_at;
                        activestatusdat.data_new = objdata.data_new;
                        activestatusdat.dba = objdata.dba;
                        activestatusdat.email = objdata.email;
                        activestatusdat.email_limit = objdata.email_limit;
                        activestatusdat.email_limit_perUser = objdata.email_limit_perUser;
                        activestatusdat.email_notification_check = objdata.email_notification_check;
                        activestatusdat.email_sent = objdata.email_sent;
                        activestatusdat.estimote = objdata.estimote;
                        activestatusdat.exceed_limit_notification_sent = objdata.exceed_limit_notification_sent;
                        activestatusdat.first_name = objdata.first_name;
                        activestatusdat.first_threshold_notified = objdata.first_threshold_notified;
                        activestatusdat.frequency = objdata.frequency;
                        activestatusdat.giftcard_status = objdata.giftcard_status;
                        activestatusdat.goal = objdata.goal;
                        activestatusdat.gotu_id = objdata.gotu_id;
                        activestatusdat.id = objdata.id;
                        activestatusdat.index = objdata.index;
                        activestatusdat.isLegacy = objdata.isLegacy;
                        activestatusdat.is_msr = objdata.is_msr;
                        activestatusdat.is_training = objdata.is_training;
                        activestatusdat.keyword = objdata.keyword;
                        activestatusdat.last_exceed_limit_notification_sent_time = objdata.last_exceed_limit_notification_sent_time;
                        activestatusdat.last_name = objdata.last_name;
                        activestatusdat.login_token = objdata.login_token;
                        activestatusdat.logo_url = objdata.logo_url;
                        activestatusdat.merchant_id = objdata.merchant_id;
                        activestatusdat.merchant_password = objdata.merchant_password;
                        activestatusdat.merchant_permission = objdata.merchant_permission;
                        activestatusdat.merchant_type = objdata.merchant_type;
                        activestatusdat.nick_name = objdata.nick_name;
                        activestatusdat.old_data = objdata.old_data;
                        activestatusdat.owner_id = objdata.owner_id;
                        activestatusdat.package_name = objdata.package_name;
                        activestatusdat.performance = objdata.performance;
                        activestatusdat.phoneNumber = objdata.phoneNumber;
                        activestatusdat.pin = objdata.pin;
                        activestatusdat.promotional_url = objdata.promotional_url;
                        activestatusdat.pushy = objdata.pushy;
                        activestatusdat.push_active = objdata.push_active;
                        activestatusdat.push_originalurl = objdata.push_originalurl;
                        activestatusdat.push_url = objdata.push_url;
                        activestatusdat.registered_status = objdata.registered_status;
                        activestatusdat.register_type = objdata.register_type;
                        activestatusdat.request_time = objdata.request_time;
                        activestatusdat.secondary_email = objdata.secondary_email;
                        activestatusdat.secondary_phone = objdata.secondary_phone;
                        activestatusdat.second_threshold_notified = objdata.second_threshold_notified;
                        activestatusdat.sms_limit = objdata.sms_limit;
                        activestatusdat.sms_limit_notification_sent = objdata.sms_limit_notification_sent;
                        activestatusdat.sms_limit_perUser = objdata.sms_limit_perUser;
                        activestatusdat.sms_notification_check = objdata.sms_notification_check;
                        activestatusdat.sms_sent = objdata.sms_sent;
                        activestatusdat.sms_sent_training = objdata.sms_sent_training;
                        activestatusdat.sms_unlimited = objdata.sms_unlimited;
                        activestatusdat.state = objdata.state;
                        activestatusdat.taptext_status = objdata.taptext_status;
                        activestatusdat.text = objdata.text;
                        activestatusdat.tier_billing_notification_language = objdata.tier_billing_notification_language;
                        activestatusdat.timezone = objdata.timezone;
                        activestatusdat.token = objdata.token;
                        activestatusdat.updated_at = objdata.updated_at;
                        activestatusdat.widget_status = objdata.widget_status;
                        activestatusdat.yext = objdata.yext;
                        activestatusdat.yext_location_id = objdata.yext_location_id;
                        activestatusdat.yext_user_creation_process = objdata.yext_user_creation_process;
                        activestatusdat.yext_user_id = objdata.yext_user_id;
                        activestatusdat.zip = objdata.zip;
                        // The nested report is rebuilt as a new EmailSMS holding only the two
                        // consumption totals. When the upstream report is null the copy keeps its
                        // default emailSmsReport, so callers must check it before reading the
                        // totals.
                        if (!object.Equals(objdata.emailSmsReport, null))
                        {
                            EmailSMS TapReward_Data = new EmailSMS();
                            TapReward_Data.total_email_consume = objdata.emailSmsReport.total_email_consume;
                            TapReward_Data.total_sms_consume = objdata.emailSmsReport.total_sms_consume;
                            activestatusdat.emailSmsReport = TapReward_Data;
                        }
                        // Appended after the optional report is attached, so every entry is
                        // complete when it enters the output list.
                        activestatusdata.Add(activestatusdat);
                    }
                    // On this success path only Data is set; message and statusCode stay at their
                    // defaults because they are copied only in the else branch below.
                    objResponse.Data = activestatusdata;
                }
                else
                {
                    // Reached when the reply exists but has no records. The service's message and
                    // status code are passed through unchanged, which is the only way a caller
                    // learns why the list is empty.
                    objResponse.message = response.message;
                    objResponse.statusCode = response.statusCode;
                }
            }
            else
            {
                // Set only when the reply is null. The merchant id is appended with no separator,
                // so MerchantId "M100" gives "No data available for this merchant IdM100".
                objResponse.ErrorStatus = "No data available for this merchant Id" + objcheckstatusRequest.MerchantId;
            }
            return objResponse;
        }
        #endregion

        // To create customer by phone number with offer details

        public TapRewardCreateCustomerByPhoneNumberOfferResponse CreateCustomerByPhoneNumberOffer(TapRewardCreateCustomerByPhoneNumberOfferRequest objcreatecustomerRequest)
        {
            // Sends a create-customer-by-phone request and returns a copy of the created customer
            // record together with the service's Message and StatusCode. Any offerdata in the
            // reply is not copied here; OptinStatus makes the same GenericHandler call and also
            // maps offerdata.
            TapRewardCreateCustomerByPhoneNumberOfferResponse objResponse = new TapRewardCreateCustomerByPhoneNumberOfferResponse();
            // The request object is joined to text with +, which calls its ToString; the logged
            // text depends on how the request type defines ToString. A null reply in the next log
            // line adds nothing after the label, because string concatenation treats null as
            // empty.
            ParadigmGateway.Utility.ErrorLogging.LogTrace("CreateCustomerByPhoneNumberOffer api requset" + objcreatecustomerRequest);

            // The same GenericHandler method and request type are used by OptinStatus, so both
            // methods send the same call and differ only in how much of the reply they keep.
            TapRewardCreateCustomerByPhoneNumberOfferResponse response = PelbeTo.Utility.GenericHandler.SendCreateCustomerByPhoneNumber(objcreatecustomerRequest);
            ParadigmGateway.Utility.ErrorLogging.LogTrace("CreateCustomerByPhoneNumberOffer api response" + response);
            if (!object.Equals(response, null))
            {
                // The customer record is optional in the reply. When it is null the response still
                // carries Message and StatusCode, set after this block, but data stays at its
                // default.
                if (!object.Equals(response.data, null))
                {
                    CreateCustomerDatas Tap_Datas = response.data;

                    // Field-by-field rebuild of the customer record. Only the listed properties
                    // reach the caller; any other member of CreateCustomerDatas keeps its default.
                    CreateCustomerDatas TapReward_Datas = new CreateCustomerDatas();
                    TapReward_Datas.id = Tap_Datas.id;
                    TapReward_Datas.customer_phone = Tap_Datas.customer_phone;
                    TapReward_Datas.merchant_id = Tap_Datas.merchant_id;
                    TapReward_Datas.optin = Tap_Datas.optin;
                    TapReward_Datas.customer_id = Tap_Datas.customer_id;
                    TapReward_Datas.created_at = Tap_Datas.created_at;
                    TapReward_Datas.type = Tap_Datas.type;
                    TapReward_Datas.clover_id = Tap_Datas.clover_id;
                    TapReward_Datas.optin_at = Tap_Datas.optin_at;
                    TapReward_Datas.updated_at = Tap_Datas.updated_at;
                    TapReward_Datas.last_visit_at = Tap_Datas.last_visit_at;
                    TapReward_Datas.firstName = Tap_Datas.firstName;
                    TapReward_Datas.lastName = Tap_Datas.lastName;
                    TapReward_Datas.emails = Tap_Datas.emails;
                    TapReward_Datas.birthDay = Tap_Datas.birthDay;
                    TapReward_Datas.birthMonth = Tap_Datas.birthMonth;
                    TapReward_Datas.birthYear = Tap_Datas.birthYear;
                    TapReward_Datas.full_dob = Tap_Datas.full_dob;
                    TapReward_Datas.zip = Tap_Datas.zip;
                    TapReward_Datas.prefContactMethod = Tap_Datas.prefContactMethod;
                    TapReward_Datas.gender = Tap_Datas.gender;
                    TapReward_Datas.profile_completed = Tap_Datas.profile_completed;
                    TapReward_Datas.profile_reminder = Tap_Datas.profile_reminder;
                    TapReward_Datas.notes = Tap_Datas.notes;
                    TapReward_Datas.type_update_date = Tap_Datas.type_update_date;

                    // Attached only after every field is filled, so a caller never sees a
                    // half-built record.
                    objResponse.data = TapReward_Datas;
                }

                // Copied for every non-null reply, whether or not data was present, so callers can
                // always read the service's status here unless ErrorStatus is set.
                objResponse.Message = response.Message;
                objResponse.StatusCode = response.StatusCode;


            }
            else
            {
                // Null-reply text with the merchant id appended directly, as in the other methods;
                // merchant_id "M7" gives "No data available for this merchant IdM7".
                objResponse.ErrorStatus = "No data available for this merchant Id" + objcreatecustomerRequest.merchant_id;
            }
            return objResponse;
        }


        /// <summary>
        /// Checks status of Optin
        /// </summary>
        /// <returns></returns>
        public TapRewardCreateCustomerByPhoneNumberOfferResponse OptinStatus(TapRewardCreateCustomerByPhoneNumberOfferRequest objcreatecustomerRequest)
        {
            // Returns both the customer record and the full offer picture for that customer:
            // profile, punches, punch offers, available coupons, merchant link and merchant
            // offers. It sends the same GenericHandler request as CreateCustomerByPhoneNumberOffer
            // and then rebuilds each nested part that is present. Parts missing upstream are left
            // at their defaults rather than replaced with empty objects.
            TapRewardCreateCustomerByPhoneNumberOfferResponse objResponse = new TapRewardCreateCustomerByPhoneNumberOfferResponse();
            ParadigmGateway.Utility.ErrorLogging.LogTrace("OptinStatus api requset" + objcreatecustomerRequest);

            // Whatever this single call returns drives the rest of the method; there is no second
            // call to fetch offers separately.
            TapRewardCreateCustomerByPhoneNumberOfferResponse response = PelbeTo.Utility.GenericHandler.SendCreateCustomerByPhoneNumber(objcreatecustomerRequest);
            ParadigmGateway.Utility.ErrorLogging.LogTrace("OptinStatus api response" + response);

            if (!object.Equals(response, null))
            {
                // The outer null test alone decides whether offerdata is mapped. When offerdata is
                // null, objResponse.offerdata stays at its default while data, Message and
                // StatusCode are still handled below.
                if (!object.Equals(response.offerdata, null))
                {
                    OfferDatas TapReward_offerdata = response.offerdata;
                    if (!object.Equals(TapReward_offerdata, null))
                    {
                        // New container into which each nested part is copied. It replaces the
                        // upstream offerdata in the response, so members not copied below reach
                        // the caller as defaults.
                        OfferDatas TapRewardoffer_Datas = new OfferDatas();
                        // The customer profile is optional. When it is null the container keeps
                        // its default customerProfile, while punches and the other parts are still
                        // processed.
                        if (!object.Equals(TapReward_offerdata.customerProfile, null))
                        {
                            customerProfile Tap_Reward_Datacomp = TapReward_offerdata.customerProfile;
                            customerProfile TapReward_Datacmr = new customerProfile();
                            TapReward_Datacmr.birthDay = Tap_Reward_Datacomp.birthDay;
                            TapReward_Datacmr.birthMonth = Tap_Reward_Datacomp.birthMonth;
                            TapReward_Datacmr.birthYear = Tap_Reward_Datacomp.birthYear;
                            TapReward_Datacmr.cognito_id = Tap_Reward_Datacomp.cognito_id;
                            TapReward_Datacmr.couponsHold = Tap_Reward_Datacomp.couponsHold;
                            TapReward_Datacmr.created_at = Tap_Reward_Datacomp.created_at;
                            TapReward_Datacmr.emails = Tap_Reward_Datacomp.emails;
                            TapReward_Datacmr.firstName = Tap_Reward_Datacomp.firstName;
                            TapReward_Datacmr.full_dob = Tap_Reward_Datacomp.full_dob;
                            TapReward_Datacmr.gender = Tap_Reward_Datacomp.gender;
                            TapReward_Datacmr.id = Tap_Reward_Datacomp.id;
                            TapReward_Datacmr.initialReferral = Tap_Reward_Datacomp.initialReferral;
                            TapReward_Datacmr.lastName = Tap_Reward_Datacomp.lastName;
                            TapReward_Datacmr.last_notified = Tap_Reward_Datacomp.last_notified;
                            TapReward_Datacmr.last_visit_at = Tap_Reward_Datacomp.last_visit_at;
                            TapReward_Datacmr.phoneNumber = Tap_Reward_Datacomp.phoneNumber;
                            TapReward_Datacmr.prefContactMethod = Tap_Reward_Datacomp.prefContactMethod;
                            TapReward_Datacmr.profile_completed = Tap_Reward_Datacomp.profile_completed;
                            TapReward_Datacmr.refferedByID = Tap_Reward_Datacomp.refferedByID;
                            TapReward_Datacmr.short_code = Tap_Reward_Datacomp.short_code;
                            TapReward_Datacmr.social_ids = Tap_Reward_Datacomp.social_ids;
                            TapReward_Datacmr.total_discount = Tap_Reward_Datacomp.total_discount;
                            TapReward_Datacmr.total_orders = Tap_Reward_Datacomp.total_orders;
                            TapReward_Datacmr.total_purchase = Tap_Reward_Datacomp.total_purchase;
                            TapReward_Datacmr.type = Tap_Reward_Datacomp.type;
                            TapReward_Datacmr.updated_at = Tap_Reward_Datacomp.updated_at;
                            TapReward_Datacmr.zip = Tap_Reward_Datacomp.zip;
                            // The merchants record under the profile is copied into a new
                            // merchants object only when present; otherwise the copied profile
                            // keeps its default merchants value.
                            if (!object.Equals(Tap_Reward_Datacomp.merchants, null))
                            {
                                merchants Tap_Reward_Datamer = Tap_Reward_Datacomp.merchants;
                                merchants TapReward_Datamer = new merchants();
                                TapReward_Datamer.birthDay = Tap_Reward_Datamer.birthDay;
                                TapReward_Datamer.birthMonth = Tap_Reward_Datamer.birthMonth;
                                TapReward_Datamer.birthYear = Tap_Reward_Datamer.birthYear;
                                TapReward_Datamer.clover_id = Tap_Reward_Datamer.clover_id;
                                TapReward_Datamer.contacted = Tap_Reward_Datamer.contacted;
                                TapReward_Datamer.created_at = Tap_Reward_Datamer.created_at;
                                TapReward_Datamer.customer_id = Tap_Reward_Datamer.customer_id;
                                TapReward_Datamer.customer_phone = Tap_Reward_Datamer.customer_phone;
                                TapReward_Datamer.emails = Tap_Reward_Datamer.emails;
                                TapReward_Datamer.firstName = Tap_Reward_Datamer.firstName;
                                TapReward_Datamer.full_dob = Tap_Reward_Datamer.full_dob;
                                TapReward_Datamer.gender = Tap_Reward_Datamer.gender;
                                TapReward_Datamer.id = Tap_Reward_Datamer.id;
                                TapReward_Datamer.lastName = Tap_Reward_Datamer.lastName;
                                TapReward_Datamer.last_visit_at = Tap_Reward_Datamer.last_visit_at;
                                TapReward_Datamer.merchant_id = Tap_Reward_Datamer.merchant_id;
                                TapReward_Datamer.notes = Tap_Reward_Datamer.notes;
                                TapReward_Datamer.optin = Tap_Reward_Datamer.optin;
                                TapReward_Datamer.optin_at = Tap_Reward_Datamer.optin_at;
                                TapReward_Datamer.prefContactMethod = Tap_Reward_Datamer.prefContactMethod;
                                TapReward_Datamer.profile_completed = Tap_Reward_Datamer.profile_completed;
                                TapReward_Datamer.profile_reminder = Tap_Reward_Datamer.profile_reminder;
                                TapReward_Datamer.type = Tap_Reward_Datamer.type;
                                TapReward_Datamer.type_update_date = Tap_Reward_Datamer.type_update_date;
                                TapReward_Datamer.updated_at = Tap_Reward_Datamer.updated_at;
                                TapReward_Datamer.zip = Tap_Reward_Datamer.zip;
                                TapReward_Datacmr.merchants = Tap_Reward_Datamer;
                            }
                            TapRewardoffer_Datas.customerProfile = TapReward_Datacmr;
                        }

                        // Punches is assigned straight from the reply without a null test, so a
                        // missing value arrives as whatever the upstream object held.
                        TapRewardoffer_Datas.punches = TapReward_offerdata.punches;
                        // Punch info is rebuilt only when present. Its count is copied even when
                        // the data list is null, so a caller can see a count with no entries.
                        if (!object.Equals(TapReward_offerdata.punchinfo, null))
                        {
                            punchinfo puchinfo = TapReward_offerdata.punchinfo;
                            punchinfo Puch_info = new punchinfo();
                            Puch_info.count = puchinfo.count;
                            // The upstream entry list may be null. Then the rebuilt punchinfo
                            // keeps its default data, and the empty list created on the next line
                            // is never attached.
                            List<puchinfodata> puchinfo_Data = puchinfo.data;
                            List<puchinfodata> Puchinfo_format = new List<puchinfodata>();
                            if (!object.Equals(puchinfo_Data, null))
                            {
                                // Each punch entry becomes a new puchinfodata in the same order.
                                // Listed properties are copied one by one, and any property left
                                // out here stays at its default in the result.
                                foreach (puchinfodata puchinfo_formatt in puchinfo_Data)
                                {
                                    puchinfodata puchinfof = new puchinfodata();
                                    puchinfof.id = puchinfo_formatt.id;
                                    puchinfof.Data = puchinfo_formatt.Data;
                                    puchinfof.Discount_Percentage = puchinfo_formatt.Discount_Percentage;
                                    puchinfof.Discount_Type = puchinfo_formatt.Discount_Type;
                                    puchinfof.MerchantId = puchinfo_formatt.MerchantId;
                                    puchinfof.Min_Purchase = puchinfo_formatt.Min_Purchase;
                                    puchinfof.active = puchinfo_formatt.active;
                                    puchinfof.created_at = puchinfo_formatt.created_at;
                                    puchinfof.deactivated_at = puchinfo_formatt.deactivated_at;
                                    puchinfof.description = puchinfo_formatt.description;
                                    puchinfof.discount_name = puchinfo_formatt.discount_name;
                                    puchinfof.global_owner_id = puchinfo_formatt.global_owner_id;
                                    puchinfof.min_to_earn = puchinfo_formatt.min_to_earn;
                                    puchinfof.start_date = puchinfo_formatt.start_date;
                                    puchinfof.end_date = puchinfo_formatt.end_date;
                                    puchinfof.terms = puchinfo_formatt.terms;
                                    puchinfof.discount_unit = puchinfo_formatt.discount_unit;
                                    puchinfof.expires = puchinfo_formatt.expires;
                                    puchinfof.reward_text = puchinfo_formatt.reward_text;
                                    puchinfof.spanish_reward_text = puchinfo_formatt.spanish_reward_text;
                                    puchinfof.before_profile_complete_reward_text = puchinfo_formatt.before_profile_complete_reward_text;
                                    puchinfof.before_profile_complete_spanish_reward_text = puchinfo_formatt.before_profile_complete_spanish_reward_text;
                                    puchinfof.background_color = puchinfo_formatt.background_color;
                                    puchinfof.body_color = puchinfo_formatt.body_color;
                                    puchinfof.button_color = puchinfo_formatt.button_color;
                                    puchinfof.Referrer_Discount_Amount = puchinfo_formatt.Referrer_Discount_Amount;
                                    puchinfof.coupon_image = puchinfo_formatt.coupon_image;
                                    puchinfof.background_image = puchinfo_formatt.background_image;
                                    puchinfof.title_color = puchinfo_formatt.title_color;
                                    puchinfof.description_color = puchinfo_formatt.description_color;
                                    puchinfof.terms_color = puchinfo_formatt.terms_color;
                                    puchinfof.time_zone = puchinfo_formatt.time_zone;
                                    puchinfof.time = puchinfo_formatt.time;
                                    puchinfof.send_date = puchinfo_formatt.send_date;
                                    puchinfof.zipcode = puchinfo_formatt.zipcode;
                                    puchinfof.last_visited = puchinfo_formatt.last_visited;
                                    puchinfof.customer_type = puchinfo_formatt.customer_type;
                                    puchinfof.randomly_customers_per = puchinfo_formatt.randomly_customers_per;
                                    puchinfof.coupons_available = puchinfo_formatt.coupons_available;
                                    puchinfof.unfinished_profile = puchinfo_formatt.unfinished_profile;
                                    puchinfof.customer_name = puchinfo_formatt.customer_name;
                                    puchinfof.days_optin = puchinfo_formatt.days_optin;
                                    puchinfof.last_purchase = puchinfo_formatt.last_purchase;
                                    puchinfof.amount_spent = puchinfo_formatt.amount_spent;
                                    puchinfof.amount_spent_sign = puchinfo_formatt.amount_spent_sign;
                                    puchinfof.amount_spent_end = puchinfo_formatt.amount_spent_end;
                                    puchinfof.bd_start_date = puchinfo_formatt.bd_start_date;
                                    puchinfof.bd_end_date = puchinfo_formatt.bd_end_date;
                                    puchinfof.as_start_date = puchinfo_formatt.as_start_date;
                                    puchinfof.as_end_date = puchinfo_formatt.as_end_date;
                                    puchinfof.spending_period = puchinfo_formatt.spending_period;
                                    puchinfof.is_sent = puchinfo_formatt.is_sent;
                                    puchinfof.is_recurring = puchinfo_formatt.is_recurring;
                                    puchinfof.sent_count = puchinfo_formatt.sent_count;
                                    puchinfof.reward_text_message_type = puchinfo_formatt.reward_text_message_type;
                                    puchinfof.reward_text_media_id = puchinfo_formatt.reward_text_media_id;
                                    puchinfof.reward_text_media_image = puchinfo_formatt.reward_text_media_image;
                                    puchinfof.before_profile_complete_reward_text_message_type = puchinfo_formatt.before_profile_complete_reward_text_message_type;
                                    puchinfof.before_profile_complete_reward_text_media_id = puchinfo_formatt.before_profile_complete_reward_text_media_id;
                                    puchinfof.before_profile_complete_reward_text_media_image = puchinfo_formatt.before_profile_complete_reward_text_media_image;
                                    puchinfof.spanish_reward_text_message_type = puchinfo_formatt.spanish_reward_text_message_type;
                                    puchinfof.spanish_reward_text_media_id = puchinfo_formatt.spanish_reward_text_media_id;
                                    puchinfof.spanish_reward_text_media_image = puchinfo_formatt.spanish_reward_text_media_image;
                                    puchinfof.before_profile_complete_spanish_reward_text_message_type = puchinfo_formatt.before_profile_complete_spanish_reward_text_message_type;
                                    puchinfof.before_profile_complete_spanish_reward_text_media_id = puchinfo_formatt.before_profile_complete_spanish_reward_text_media_id;
                                    puchinfof.before_profile_complete_spanish_reward_text_media_image = puchinfo_formatt.before_profile_complete_spanish_reward_text_media_image;
                                    puchinfof.coupon_header = puchinfo_formatt.coupon_header;
                                    puchinfof.coupon_short_url = puchinfo_formatt.coupon_short_url;
                                    puchinfof.offer_coupon_guid = puchinfo_formatt.offer_coupon_guid;
                                    puchinfof.offer_text = puchinfo_formatt.offer_text;
                                    puchinfof.new_offer = puchinfo_formatt.new_offer;
                                    puchinfof.segmentCountEnglish = puchinfo_formatt.segmentCountEnglish;
                                    puchinfof.characterCountEnglish = puchinfo_formatt.characterCountEnglish;
                                    puchinfof.segmentCountSpanish = puchinfo_formatt.segmentCountSpanish;
                                    puchinfof.characterCountSpanish = puchinfo_formatt.characterCountSpanish;
                                    Puchinfo_format.Add(puchinfof);
                                }
                                Puch_info.data = Puchinfo_format;
                            }
                            // The punchinfo copy is attached whether or not its data list was
                            // filled, as long as the upstream punchinfo existed.
                            TapRewardoffer_Datas.punchinfo = Puch_info;
                        }

                        // Available coupons are rebuilt entry by entry. A null upstream list
                        // leaves AvailableCoupons at its default, while an empty list gives an
                        // empty list.
                        if (!object.Equals(TapReward_offerdata.AvailableCoupons, null))
                        {
                            List<AvailableCoupons> availablecoup = TapReward_offerdata.AvailableCoupons;
                            List<AvailableCoupons> availablecoupons = new List<AvailableCoupons>();
                            foreach (AvailableCoupons author2 in availablecoup)
                            {
                                AvailableCoupons availablecoupon = new AvailableCoupons();
                                availablecoupon.id = author2.id;
                                availablecoupon.customer_id = author2.customer_id;
                                availablecoupon.merchant_id = author2.merchant_id;
                                availablecoupon.expires = author2.expires;
                                availablecoupon.offer_type = author2.offer_type;
                                availablecoupon.offerid = author2.offerid;
                                availablecoupon.coupon_type = author2.coupon_type;
                                availablecoupon.data = author2.data;
                                availablecoupon.minPurchase = author2.minPurchase;
                                availablecoupon.created_at = author2.created_at;
                                availablecoupon.coupon_uuid = author2.coupon_uuid;
                                availablecoupon.coupon_id = author2.coupon_id;
                                // The nested coupon_info is optional for each coupon. When it is
                                // null the copied coupon keeps its default coupon_info; the coupon
                                // itself is still added to the list.
                                coupon_infos coup = author2.coupon_info;
                                if (!object.Equals(coup, null))
                                {
                                    // Rebuilt as a new coupon_infos with the listed properties.
                                    // Members of coupon_infos not assigned here, such as any media
                                    // or segment fields, reach the caller as defaults.
                                    coupon_infos info = new coupon_infos();
                                    info.id = coup.id;
                                    info.Data = coup.Data;
                                    info.Discount_Percentage = coup.Discount_Percentage;
                                    info.Discount_Type = coup.Discount_Type;
                                    info.MerchantId = coup.MerchantId;
                                    info.Min_Purchase = coup.Min_Purchase;
                                    info.active = coup.active;
                                    info.created_at = coup.created_at;
                                    info.deactivated_at = coup.deactivated_at;
                                    info.description = coup.description;
                                    info.discount_name = coup.discount_name;
                                    info.global_owner_id = coup.global_owner_id;
                                    info.min_to_earn = coup.min_to_earn;
                                    info.start_date = coup.start_date;
                                    info.end_date = coup.end_date;
                                    info.terms = coup.terms;
                                    info.discount_unit = coup.discount_unit;
                                    info.expires = coup.expires;
                                    info.reward_text = coup.reward_text;
                                    info.spanish_reward_text = coup.spanish_reward_text;
                                    info.before_profile_complete_reward_text = coup.before_profile_complete_reward_text;
                                    info.before_profile_complete_spanish_reward_text = coup.before_profile_complete_spanish_reward_text;
                                    info.background_color = coup.background_color;
                                    info.body_color = coup.body_color;
                                    info.button_color = coup.button_color;
                                    info.Referrer_Discount_Amount = coup.Referrer_Discount_Amount;
                                    info.coupon_image = coup.coupon_image;
                                    info.background_image = coup.background_image;
                                    info.title_color = coup.title_color;
                                    info.description_color = coup.description_color;
                                    info.terms_color = coup.terms_color;
                                    info.time_zone = coup.time_zone;
                                    info.time = coup.time;
                                    info.send_date = coup.send_date;
                                    info.zipcode = coup.zipcode;
                                    info.last_visited = coup.last_visited;
                                    info.customer_type = coup.customer_type;
                                    info.randomly_customers_per = coup.randomly_customers_per;
                                    info.coupons_available = coup.coupons_available;
                                    info.unfinished_profile = coup.unfinished_profile;
                                    info.customer_name = coup.customer_name;
                                    info.days_optin = coup.days_optin;
                                    info.last_purchase = coup.last_purchase;
                                    info.amount_spent = coup.amount_spent;
                                    info.amount_spent_sign = coup.amount_spent_sign;
                                    info.amount_spent_end = coup.amount_spent_end;
                                    info.bd_start_date = coup.bd_start_date;
                                    info.bd_end_date = coup.bd_end_date;
                                    info.as_start_date = coup.as_start_date;
                                    info.as_end_date = coup.as_end_date;
                                    info.spending_period = coup.spending_period;
                                    info.is_sent = coup.is_sent;
                                    info.is_recurring = coup.is_recurring;
                                    info.sent_count = coup.sent_count;
                                    info.coupon_header = coup.coupon_header;
                                    availablecoupon.coupon_info = info;
                                }
                                // Every coupon is added, whether or not it carried coupon info, so
                                // the output count always equals the input count.
                                availablecoupons.Add(availablecoupon);
                            }
                            TapRewardoffer_Datas.AvailableCoupons = availablecoupons;
                        }
                        // Merchant info is a single record, not a list; when present it is rebuilt
                        // into a new MerchantInfos with the same fields used for the customer
                        // record above.
                        if (!object.Equals(TapReward_offerdata.MerchantInfo, null))
                        {
                            MerchantInfos MerchantInfo = TapReward_offerdata.MerchantInfo;
                            MerchantInfos detail = new MerchantInfos();
                            detail.id = MerchantInfo.id;
                            detail.customer_phone = MerchantInfo.customer_phone;
                            detail.merchant_id = MerchantInfo.merchant_id;
                            detail.optin = MerchantInfo.optin;
                            detail.customer_id = MerchantInfo.customer_id;
                            detail.created_at = MerchantInfo.created_at;
                            detail.type = MerchantInfo.type;
                            detail.clover_id = MerchantInfo.clover_id;
                            detail.optin_at = MerchantInfo.optin_at;
                            detail.updated_at = MerchantInfo.updated_at;
                            detail.last_visit_at = MerchantInfo.last_visit_at;
                            detail.firstName = MerchantInfo.firstName;
                            detail.lastName = MerchantInfo.lastName;
                            detail.emails = MerchantInfo.emails;
                            detail.birthDay = MerchantInfo.birthDay;
                            detail.birthMonth = MerchantInfo.birthMonth;
                            detail.birthYear = MerchantInfo.birthYear;
                            detail.full_dob = MerchantInfo.full_dob;
                            detail.zip = MerchantInfo.zip;
                            detail.prefContactMethod = MerchantInfo.prefContactMethod;
                            detail.gender = MerchantInfo.gender;
                            detail.profile_completed = MerchantInfo.profile_completed;
                            detail.profile_reminder = MerchantInfo.profile_reminder;
                            detail.notes = MerchantInfo.notes;
                            detail.type_update_date = MerchantInfo.type_update_date;
                            TapRewardoffer_Datas.MerchantInfo = detail;
                        }
                        // Merchant offers are copied entry by entry in upstream order. A null list
                        // leaves Merchantoffers at its default rather than an empty list.
                        if (!object.Equals(TapReward_offerdata.Merchantoffers, null))
                        {
                            List<Merchantoffers> offers = TapReward_offerdata.Merchantoffers;
                            List<Merchantoffers> offerList = new List<Merchantoffers>();
                            // Each offer is rebuilt into a new Merchantoffers. Only the listed
                            // properties are carried; a property added to the type must also be
                            // added here or it will be lost.
                            foreach (Merchantoffers offer in offers)
                            {
                                Merchantoffers offerm = new Merchantoffers();
                                offerm.id = offer.id;
                                offerm.Data = offer.Data;
                                offerm.Discount_Percentage = offer.Discount_Percentage;
                                offerm.Discount_Type = offer.Discount_Type;
                                offerm.MerchantId = offer.MerchantId;
                                offerm.Min_Purchase = offer.Min_Purchase;
                                offerm.active = offer.active;
                                offerm.created_at = offer.created_at;
                                offerm.deactivated_at = offer.deactivated_at;
                                offerm.description = offer.description;
                                offerm.discount_name = offer.discount_name;
                                offerm.global_owner_id = offer.global_owner_id;
                                offerm.min_to_earn = offer.min_to_earn;
                                offerm.start_date = offer.start_date;
                                offerm.end_date = offer.end_date;
                                offerm.terms = offer.terms;
                                offerm.discount_unit = offer.discount_unit;
                                offerm.expires = offer.expires;
                                offerm.reward_text = offer.reward_text;
                                offerm.spanish_reward_text = offer.spanish_reward_text;
                                offerm.before_profile_complete_reward_text = offer.before_profile_complete_reward_text;
                                offerm.before_profile_complete_spanish_reward_text = offer.before_profile_complete_spanish_reward_text;
                                offerm.background_color = offer.background_color;
                                offerm.body_color = offer.body_color;
                                offerm.button_color = offer.button_color;
                                offerm.Referrer_Discount_Amount = offer.Referrer_Discount_Amount;
                                offerm.coupon_image = offer.coupon_image;
                                offerm.background_image = offer.background_image;
                                offerm.title_color = offer.title_color;
                                offerm.description_color = offer.description_color;
                                offerm.terms_color = offer.terms_color;
                                offerm.time_zone = offer.time_zone;
                                offerm.time = offer.time;
                                offerm.send_date = offer.send_date;
                                offerm.zipcode = offer.zipcode;
                                offerm.last_visited = offer.last_visited;
                                offerm.customer_type = offer.customer_type;
                                offerm.randomly_customers_per = offer.randomly_customers_per;
                                offerm.coupons_available = offer.coupons_available;
                                offerm.unfinished_profile = offer.unfinished_profile;
                                offerm.customer_name = offer.customer_name;
                                offerm.days_optin = offer.days_optin;
                                offerm.last_purchase = offer.last_purchase;
                                offerm.amount_spent = offer.amount_spent;
                                offerm.amount_spent_sign = offer.amount_spent_sign;
                                offerm.amount_spent_end = offer.amount_spent_end;
                                offerm.bd_start_date = offer.bd_start_date;
                                offerm.bd_end_date = offer.bd_end_date;
                                offerm.as_start_date = offer.as_start_date;
                                offerm.as_end_date = offer.as_end_date;
                                offerm.spending_period = offer.spending_period;
                                offerm.is_sent = offer.is_sent;
                                offerm.is_recurring = offer.is_recurring;
                                offerm.sent_count = offer.sent_count;
                                offerm.coupon_header = offer.coupon_header;
                                offerList.Add(offerm);
                            }
                            TapRewardoffer_Datas.Merchantoffers = offerList;
                        }
                        // Attached only when the upstream offerdata was not null, after all
                        // optional parts have been processed.
                        objResponse.offerdata = TapRewardoffer_Datas;
                    }
                }
                // The customer record is handled independently of offerdata, so a reply can
                // produce either, both or neither in the response.
                if (!object.Equals(response.data, null))
                {
                    CreateCustomerDatas TapReward_Datas = response.data;
                    CreateCustomerDatas TapReward_datas = new CreateCustomerDatas();
                    TapReward_datas.id = TapReward_Datas.id;
                    TapReward_datas.customer_phone = TapReward_Datas.customer_phone;
                    TapReward_datas.merchant_id = TapReward_Datas.merchant_id;
                    TapReward_datas.optin = TapReward_Datas.optin;
                    TapReward_datas.customer_id = TapReward_Datas.customer_id;
                    TapReward_datas.created_at = TapReward_Datas.created_at;
                    TapReward_datas.type = TapReward_Datas.type;
                    TapReward_datas.clover_id = TapReward_Datas.clover_id;
                    TapReward_datas.optin_at = TapReward_Datas.optin_at;
                    TapReward_datas.updated_at = TapReward_Datas.updated_at;
                    TapReward_datas.last_visit_at = TapReward_Datas.last_visit_at;
                    TapReward_datas.firstName = TapReward_Datas.firstName;
                    TapReward_datas.lastName = TapReward_Datas.lastName;
                    TapReward_datas.emails = TapReward_Datas.emails;
                    TapReward_datas.birthDay = TapReward_Datas.birthDay;
                    TapReward_datas.birthMonth = TapReward_Datas.birthMonth;
                    TapReward_datas.birthYear = TapReward_Datas.birthYear;
                    TapReward_datas.full_dob = TapReward_Datas.full_dob;
                    TapReward_datas.zip = TapReward_Datas.zip;
                    TapReward_datas.prefContactMethod = TapReward_Datas.prefContactMethod;
                    TapReward_datas.gender = TapReward_Datas.gender;
                    TapReward_datas.profile_completed = TapReward_Datas.profile_completed;
                    TapReward_datas.profile_reminder = TapReward_Datas.profile_reminder;
                    TapReward_datas.notes = TapReward_Datas.notes;
                    TapReward_datas.type_update_date = TapReward_Datas.type_update_date;

                    objResponse.data = TapReward_datas;
                }

                // Forwarded for any non-null reply, including one with no data and no offerdata,
                // so StatusCode is the caller's signal in that case.
                objResponse.Message = response.Message;
                objResponse.StatusCode = response.StatusCode;


            }
            else
            {
                // Only the null-reply case sets this text; the merchant id follows "Id" with no
                // space between them.
                objResponse.ErrorStatus = "No data available for this merchant Id" + objcreatecustomerRequest.merchant_id;
            }
            return objResponse;
        }


        /// <summary>
        /// GetMerchant API details
        /// </summary>
        /// <returns></returns>
        public IxdaraGetMerchantOfferResponse GetMerchant(IxdaraGetMerchantOfferRequest objgetmerchantRequest)
        {
            // Looks up merchants through GenericHandler.GetMerchantByID and returns copies of
            // every record. Many optional text fields are turned from null into empty strings, so
            // callers can use those fields without a null check. The status code and message are
            // copied only when the Data list is present.
            IxdaraGetMerchantOfferResponse objResponse = new IxdaraGetMerchantOfferResponse();
            ParadigmGateway.Utility.ErrorLogging.LogTrace("GetMerchant api requset" + objgetmerchantRequest);

            // The reply type is the same as the method's return type, so the copy below keeps the
            // shape the caller sees identical to the upstream one.
            IxdaraGetMerchantOfferResponse response = PelbeTo.Utility.GenericHandler.GetMerchantByID(objgetmerchantRequest);
            ParadigmGateway.Utility.ErrorLogging.LogTrace("GetMerchantByID api response" + response);
            if (!object.Equals(response, null))
            {
                // Only null is tested here, not emptiness. An empty list still produces a response
                // with StatusCode, message and an empty Data, unlike SignUp, which treats empty as
                // no data.
                if (!object.Equals(response.Data, null))
                {
                    // A separate emailSmsReport instance is created before the loop; the
                    // per-record reports below come from each upstream record.
                    emailSmsReport getdata = new emailSmsReport();
                    List<Data> datas = response.Data;
                    List<Data> Datas = new List<Data>();
                    // One new Data object is built per upstream record, keeping order, so the
                    // result index matches the reply index.
                    foreach (Data data in datas)
                    {

                        Data data1 = new Data();
                        data1.id = data.id;
                        data1.merchant_id = data.merchant_id;
                        data1.active = data.active;
                        data1.base_url = !object.Equals(data.base_url, null) ? data.base_url : string.Empty;
                        data1.dba = data.dba;
                        data1.created_at = data.created_at;
                        data1.email = data.email;
                        data1.email_limit = data.email_limit;
                        data1.email_limit_perUser = data.email_limit_perUser;
                        data1.email_sent = !object.Equals(data.email_sent, null) ? data.email_sent : string.Empty;
                        data1.updated_at = data.updated_at;
                        data1.estimote = !object.Equals(data.estimote, null) ? data.estimote : string.Empty;
                        data1.frequency = data.frequency;
                        data1.goal = data.goal;
                        data1.index = data.index;
                        data1.keyword = data.keyword;
                        data1.owner_id = data.owner_id;
                        data1.pushy = data.pushy;
                        data1.sms_limit = data.sms_limit;
                        data1.sms_unlimited = data.sms_unlimited;
                        data1.first_threshold_notified = data.first_threshold_notified;
                        data1.second_threshold_notified = data.second_threshold_notified;
                        data1.sms_limit_perUser = data.sms_limit_perUser;
                        data1.sms_sent = data.sms_sent;
                        data1.sms_sent_training = data.sms_sent_training;
                        data1.clover_mid = data.clover_mid;
                        data1.token = data.token;
                        data1.package_name = data.package_name;
                        data1.yext = !object.Equals(data.yext, null) ? data.yext : string.Empty;
                        data1.text = !object.Equals(data.text, null) ? data.text : string.Empty;
                        data1.yext_location_id = !object.Equals(data.yext_location_id, null) ? data.yext_location_id : string.Empty;
                        data1.updated_at = data.updated_at;
                        data1.data_new = !object.Equals(data.data_new, null) ? data.data_new : string.Empty;
                        data1.old_data = !object.Equals(data.old_data, null) ? data.old_data : string.Empty;
                        data1.request_time = !object.Equals(data.request_time, null) ? data.request_time : string.Empty;
                        // Name, city, state, country, phone and zip are copied plainly, so null
                        // stays null for these, unlike the address lines that follow.
                        data1.first_name = data.first_name;
                        data1.last_name = data.last_name;
                        data1.city = data.city;
                        data1.state = data.state;
                        data1.country = data.country;
                        data1.phoneNumber = data.phoneNumber;
                        data1.zip = data.zip;
                        // Each of the three address lines gets the null-to-empty rule on its own,
                        // so a record with only address1 set returns address2 and address3 as
                        // empty strings.
                        data1.address1 = !object.Equals(data.address1,null) ? data.address1 : string.Empty;
                        data1.address2 = !object.Equals(data.address2, null) ? data.address2 : string.Empty;
                        data1.address3 = !object.Equals(data.address3, null) ? data.address3 : string.Empty;
                        data1.gotu_id = !object.Equals(data.gotu_id, null) ? data.gotu_id : string.Empty;
                        data1.promotional_url = !object.Equals(data.promotional_url, null) ? data.promotional_url : string.Empty;
                        data1.pin = data.pin;
                        data1.push_active = data.push_active;
                        data1.push_url = !object.Equals(data.push_url, null) ? data.push_url : string.Empty;
                        data1.belviria_user_id = !object.Equals(data.belviria_user_id, null) ? data.belviria_user_id : string.Empty;
                        data1.belviria_user_name = !object.Equals(data.belviria_user_name, null) ? data.belviria_user_name : string.Empty;
                        // The password and permission fields go through the same null-to-empty
                        // rule as the other optional strings and are returned to the caller as
                        // part of the record.
                        data1.belviria_password = !object.Equals(data.belviria_password, null) ? data.belviria_password : string.Empty;
                        data1.merchant_password = !object.Equals(data.merchant_password, null) ? data.merchant_password : string.Empty;
                        data1.register_type = !object.Equals(data.register_type, null) ? data.register_type : string.Empty;
                        data1.registered_status = !object.Equals(data.registered_status, null) ? data.registered_status : string.Empty;
                        data1.merchant_permission = !object.Equals(data.merchant_permission, null) ? data.merchant_permission : string.Empty;
                        data1.login_token = data.login_token;
                        data1.taptext_status = data.taptext_status;
                        data1.nick_name = data.nick_name;
                        data1.logo_url = data.logo_url;
                        data1.merchant_type = data.merchant_type;
                        data1.sms_limit_notification_sent = data.sms_limit_notification_sent;
                        data1.push_originalurl = !object.Equals(data.push_originalurl, null) ? data.push_originalurl : string.Empty;
                        data1.widget_status = data.widget_status;
                        data1.performance = data.performance;
                        data1.yext_user_id = !object.Equals(data.yext_user_id, null) ? data.yext_user_id : string.Empty;
                        data1.timezone = data.timezone;
                        data1.secondary_phone = !object.Equals(data.secondary_phone, null) ? data.secondary_phone : string.Empty;
                        data1.secondary_email = !object.Equals(data.secondary_email, null) ? data.secondary_email : string.Empty;
                        data1.yext_user_creation_process = data.yext_user_creation_process;
                        data1.sms_notification_check = data.sms_notification_check;
                        data1.is_training = data.is_training;
                        data1.email_notification_check = data.email_notification_check;
                        data1.tier_billing_notification_language = data.tier_billing_notification_language;
                        // These flags and counters appear in this record type and are not copied
                        // in CheckActiveStatus, whose status type lists a different set of fields.
                        data1.app_access = data.app_access;
                        data1.is_msr = data.is_msr;
                        data1.order_note_on = data.order_note_on;
                        data1.apple_pay_footer_on = data.apple_pay_footer_on;
                        data1.exceed_limit_notification_sent = data.exceed_limit_notification_sent;
                        data1.last_exceed_limit_notification_sent_time = !object.Equals(data.last_exceed_limit_notification_sent_time, null) ? data.last_exceed_limit_notification_sent_time : string.Empty;
                        data1.suppressed_reviews_metered = data.suppressed_reviews_metered;
                        data1.marketing_messages = data.marketing_messages;
                        data1.review_gen_messages_metered = data.review_gen_messages_metered;
                        data1.claimed_order = data.claimed_order;
                        data1.signage_order_meter_charge = data.signage_order_meter_charge;
                        data1.from_phone_number_status = data.from_phone_number_status;
                        data1.company_type = data.company_type;
                        data1.beacons = data.beacons;
                        data1.emailSmsReport = data.emailSmsReport;
                        if (!object.Equals(data.emailSmsReport, null))
                        {
                            data1.emailSmsReport.total_sms_consume = data.emailSmsReport.total_sms_consume;
                            data1.emailSmsReport.total_email_consume = data.emailSmsReport.total_email_consume;
                        }
                        // Added after all fields, including the usage report, have been set.
                        Datas.Add(data1);

                    }
                    // StatusCode and message are set here only, inside the Data branch. A non-null
                    // reply with a null Data list returns a response with neither of them set and
                    // no ErrorStatus.
                    objResponse.StatusCode = response.StatusCode;
                    objResponse.message = response.message;
                    objResponse.Data = Datas;
                }



            }
            else
            {
                // Null-reply text with merchant_id appended directly after "Id"; merchant_id "55"
                // gives "No data available for this merchant Id55".
                objResponse.ErrorStatus = "No data available for this merchant Id" + objgetmerchantRequest.merchant_id;
            }
            return objResponse;
        }


        /// <summary>
        /// To Update the TimeZone for customer.
        /// </summary>
        /// <param name="objupdatetimezoneRequest"></param>
        /// <returns></returns>
        public TapRewardUpdateTimeZoneResponse UpdateTimeZone(TapRewardUpdateTimeZoneRequest objupdatetimezoneRequest)
        {
            // Forwards a time zone change and returns only the service's message and statusCode.
            // The request is passed to GenericHandler as received, with no checks or reshaping
            // here.
            TapRewardUpdateTimeZoneResponse objResponse = new TapRewardUpdateTimeZoneResponse();
            ParadigmGateway.Utility.ErrorLogging.LogTrace("UpdateTimeZone api requset" + objupdatetimezoneRequest);

            // The reply is read for its two status fields only; nothing else it may carry is
            // copied.
            TapRewardUpdateTimeZoneResponse objupdate = PelbeTo.Utility.GenericHandler.SendUpdateTimezone(objupdatetimezoneRequest);
            ParadigmGateway.Utility.ErrorLogging.LogTrace("UpdateTimeZone api response" + objupdate);
            if (!object.Equals(objupdate, null))
            {
                // The upstream values are copied as they are, so a failure reported by the service
                // shows up here as its own message and code rather than in ErrorStatus.
                objResponse.message = objupdate.message;
                objResponse.statusCode = objupdate.statusCode;
            }
            else
            {
                // ErrorStatus marks only a null reply, with the merchant id joined directly to the
                // text, such as "No data available for this merchant IdM1" for merchant_id "M1".
                objResponse.ErrorStatus = "No data available for this merchant Id" + objupdatetimezoneRequest.merchant_id;
            }
            return objResponse;
        }




        /// <summary>
        /// To Update the Customer Info.
        /// </summary>
        /// <param name="objupdatecreatecustomerRequest"></param>
        /// <returns></returns>
        public TapRewardUpdateCustomerInfoResponse UpdateCustomerInfo(TapRewardUpdateCustomerInfoRequest objupdatecreatecustomerRequest)
        {
            // Pass-through for updating a customer's details. The request goes to GenericHandler
            // unchanged, and only message and statusCode come back.
            TapRewardUpdateCustomerInfoResponse objResponse = new TapRewardUpdateCustomerInfoResponse();
            ParadigmGateway.Utility.ErrorLogging.LogTrace("UpdateCreateCustomer api requset" + objupdatecreatecustomerRequest);
            // Single upstream call; the request object is not changed here, so a caller can reuse
            // it after the call.
            TapRewardUpdateCustomerInfoResponse updatecustomerinformation = PelbeTo.Utility.GenericHandler.SendUpdatecustomerInformation(objupdatecreatecustomerRequest);
            ParadigmGateway.Utility.ErrorLogging.LogTrace("UpdateCreateCustomer api response" + updatecustomerinformation);
            if (!object.Equals(updatecustomerinformation, null))
            {
                // Copied as is; the meaning of statusCode values is defined by the service, not
                // here.
                objResponse.message = updatecustomerinformation.message;
                objResponse.statusCode = updatecustomerinformation.statusCode;
            }
            else
            {
                // Null-reply text built from the request's merchantId with no separator between
                // the text and the id.
                objResponse.ErrorStatus = "No data available for this merchant Id" + objupdatecreatecustomerRequest.merchantId;
            }

            return objResponse;
        }


        /// <summary>
        /// To Create the Merchant.
        /// </summary>
        /// <param name="objCreateMerchantRequest"></param>
        /// <returns></returns>
        public TapRewardCreateMerchantResponse CreateMerchant(TapRewardCreateMerchantRequest objCreateMerchantRequest)
        {
            // Pass-through for merchant creation. The request is sent unchanged, and the reply is
            // reduced to its message and statusCode.
            TapRewardCreateMerchantResponse objResponse = new TapRewardCreateMerchantResponse();
            ParadigmGateway.Utility.ErrorLogging.LogTrace("CreateMerchant api requset" + objCreateMerchantRequest);
            // Whatever the service creates is not read back here; any id or record in the reply is
            // dropped, and only the two status fields follow.
            TapRewardCreateMerchantResponse createmerchant = PelbeTo.Utility.GenericHandler.SendCreateMerchant(objCreateMerchantRequest);
            ParadigmGateway.Utility.ErrorLogging.LogTrace("UpdateCreateCustomer api response" + createmerchant);
            if (!object.Equals(createmerchant, null))
            {
                // Forwarded unchanged for any non-null reply.
                objResponse.message = createmerchant.message;
                objResponse.statusCode = createmerchant.statusCode;
            }
            else
            {
                // Null-reply text with merchantId joined directly, for example merchantId "M9"
                // gives "No data available for this merchant IdM9".
                objResponse.ErrorStatus = "No data available for this merchant Id" + objCreateMerchantRequest.merchantId;
            }

            return objResponse;

        }



        /// <summary>
        /// To Create a Simple Order.
        /// </summary>
        /// <param name="objRequest"></param>
        /// <returns></returns>
        public TapRewardSimpleOrderResponse SimpleOrder(TapRewardOrderRequest objRequest)
        {
            // Turns the caller's order request into the simple-order request type, sends it with
            // the customer id as a separate argument, and returns status, message and a reduced
            // order record. The request is logged as JSON first, so its full field set appears in
            // the trace.
            TapRewardSimpleOrderResponse objSimpleorder = new TapRewardSimpleOrderResponse();
            // Built before the call and attached whenever the reply is not null. If the reply has
            // no data, the caller still gets this object with all fields at their defaults.
            DataList simpleorders = new DataList();

            // JavaScriptSerializer turns the request into JSON, so the trace shows every public
            // property value. The other methods use the object's ToString instead.
            ParadigmGateway.Utility.ErrorLogging.LogTrace("Simple Order api requset" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objRequest));
            // The upstream call takes TapRewardSimpleOrderRequest, not the caller's
            // TapRewardOrderRequest, so the fields are copied across by hand. A field added to
            // either type must be mapped here or it will not be sent.
            TapRewardSimpleOrderRequest objSimpleorderRequest = new TapRewardSimpleOrderRequest();
            objSimpleorderRequest.gotu = objRequest.gotu;
            // Customer_Id goes both into the request body and, below, as a separate argument to
            // SendSimpleOrder; Orders sets only the argument.
            objSimpleorderRequest.Customer_Id = objRequest.Customer_Id;
            objSimpleorderRequest.offer_id = objRequest.offer_id;
            objSimpleorderRequest.offer_type = objRequest.offer_type;
            objSimpleorderRequest.coupon_id = objRequest.coupon_id;
            objSimpleorderRequest.id = objRequest.id;
            objSimpleorderRequest.merchant_id = objRequest.merchant_id;
            objSimpleorderRequest.minimumPurchase = objRequest.minimumPurchase;
            objSimpleorderRequest.orderID = objRequest.orderID;
            objSimpleorderRequest.percent = objRequest.percent;
            objSimpleorderRequest.running_campaign_id = objRequest.running_campaign_id;
            objSimpleorderRequest.saleAmount = objRequest.saleAmount;
            // The customer id travels as its own argument next to the reshaped request; how it is
            // used upstream is not decided here.
            TapRewardSimpleOrderResponse simpleorderresponse = PelbeTo.Utility.GenericHandler.SendSimpleOrder(objSimpleorderRequest, objRequest.Customer_Id);
            ParadigmGateway.Utility.ErrorLogging.LogTrace("Simple Order api response" + objSimpleorder);
            // A null reply is the only failure case handled; a reply reporting failure through
            // statuscode and message is passed on like a success.
            if (!object.Equals(simpleorderresponse, null))
            {
                objSimpleorder.statuscode = simpleorderresponse.statuscode;
                objSimpleorder.message = simpleorderresponse.message;
                // The four order fields are copied only when the reply carries data; otherwise the
                // DataList built at the top keeps its defaults.
                if (!object.Equals(simpleorderresponse.data, null))
                {
                    simpleorders.customer_id = simpleorderresponse.data.customer_id;
                    simpleorders.id = simpleorderresponse.data.customer_id;
                    simpleorders.merchant_id = simpleorderresponse.data.merchant_id;
                    simpleorders.orderID = simpleorderresponse.data.orderID;
                }

                // Attached for every non-null reply, so data is never null on this path even when
                // the service returned none.
                objSimpleorder.data = simpleorders;
            }
            else
            {
                // Fixed text with no ids in it, set only when the reply is null.
                objSimpleorder.ErrorStatus = "No Simple Order is Created ";
            }
            return objSimpleorder;
        }


        /// <summary>
        /// To Create an Order.
        /// </summary>
        /// <param name="objRequest"></param>
        /// <returns></returns>
        public TapRewardOrderResponse Orders(TapRewardOrderRequest objRequest)
        {
            // Sends a full order through GenericHandler.SendOrder and returns only statuscode and
            // message. The request is reshaped the same way as in SimpleOrder, except that
            // Customer_Id is not placed in the body.
            TapRewardOrderResponse objOrders = new TapRewardOrderResponse();
            ParadigmGateway.Utility.ErrorLogging.LogTrace("Orders api requset" + objRequest);

            // Field mapping into the simple-order request type, the same type SimpleOrder uses.
            // Customer_Id is left at its default in the body and is passed as a separate argument
            // below.
            TapRewardSimpleOrderRequest objOrderRequest = new TapRewardSimpleOrderRequest();
            objOrderRequest.gotu = objRequest.gotu;
            objOrderRequest.offer_id = objRequest.offer_id;
            objOrderRequest.offer_type = objRequest.offer_type;
            objOrderRequest.coupon_id = objRequest.coupon_id;
            objOrderRequest.id = objRequest.id;
            objOrderRequest.merchant_id = objRequest.merchant_id;
            objOrderRequest.minimumPurchase = objRequest.minimumPurchase;
            objOrderRequest.orderID = objRequest.orderID;
            objOrderRequest.percent = objRequest.percent;
            objOrderRequest.running_campaign_id = objRequest.running_campaign_id;
            objOrderRequest.saleAmount = objRequest.saleAmount;

            // The reply is reduced to two fields, so any order data the service returns is not
            // seen by the caller.
            TapRewardOrderResponse orderresponse = PelbeTo.Utility.GenericHandler.SendOrder(objOrderRequest, objRequest.Customer_Id);
            ParadigmGateway.Utility.ErrorLogging.LogTrace("Orders api response" + objOrders);
            if (!object.Equals(orderresponse, null))
            {
                // Status and message are copied as given; a service-side refusal arrives here, not
                // in ErrorStatus.
                objOrders.statuscode = orderresponse.statuscode;
                objOrders.message = orderresponse.message;
            }
            else
            {
                // Fixed text set only for a null reply; it carries no order or merchant id.
                objOrders.ErrorStatus = "No Order is Created ";
            }
            return objOrders;
        }


        /// <summary>
        /// To Update the Optin Status of Customer
        /// </summary>
        /// <param name="objRequest"></param>
        /// <returns></returns>
        public TapRewardUpdateOptinStatusResponse UpdateOptinStatus(IxdaraUpdateOptinStatusRequest objRequest)
        {
            // Sends an opt-in change and returns the customer's updated profile, punches, coupons,
            // merchant link and offers, rebuilt into the Optin-suffixed types. Only the optin
            // value travels in the request body; the customer and merchant ids are separate
            // arguments.
            TapRewardUpdateOptinStatusResponse objResponse = new TapRewardUpdateOptinStatusResponse();
            // The upstream request type is different from the caller's
            // IxdaraUpdateOptinStatusRequest, so the values are copied across by hand.
            TapRewardUpdateOptinStatusRequest objTapRequest = new TapRewardUpdateOptinStatusRequest();
            ParadigmGateway.Utility.ErrorLogging.LogTrace("UpdateOptinStatus api requset" + objRequest);
            // Optin is the only field placed in the body. Any other value on the caller's request,
            // apart from the two ids passed next, is not sent.
            objTapRequest.optin = objRequest.optin;
            // The customer id comes before the merchant id in the argument list; swapping them
            // would address a different record.
            TapRewardUpdateOptinStatusResponse updateoptin = PelbeTo.Utility.GenericHandler.SendUpdateOptinStatus(objTapRequest, objRequest.customer_id, objRequest.merchantId);
            ParadigmGateway.Utility.ErrorLogging.LogTrace("UpdateCreateCustomer api response" + updateoptin);
            if (!object.Equals(updateoptin, null))
            {
                // The reply's data may be null. Then objResponse.data stays at its default while
                // Message and StatusCode are still forwarded below.
                if (!object.Equals(updateoptin.data, null))
                {
                    UpdateOptinDatas Tap_Datas = updateoptin.data;

                    if (!object.Equals(Tap_Datas, null))
                    {
                        // New container for the rebuilt opt-in data. Parts missing upstream stay
                        // at their defaults instead of becoming empty objects.
                        UpdateOptinDatas TapReward_Datas = new UpdateOptinDatas();
                        // The profile is optional. Without it, punches, punch info, coupons,
                        // merchant info and offers are still processed.
                        if (!object.Equals(Tap_Datas.customerProfile, null))
                        {
                            customerProfileOptin Tap_Reward_Datacomp = Tap_Datas.customerProfile;
                            customerProfileOptin TapReward_Datacmr = new customerProfileOptin();
                            TapReward_Datacmr.birthDay = Tap_Reward_Datacomp.birthDay;
                            TapReward_Datacmr.birthMonth = Tap_Reward_Datacomp.birthMonth;
                            TapReward_Datacmr.birthYear = Tap_Reward_Datacomp.birthYear;
                            TapReward_Datacmr.cognito_id = Tap_Reward_Datacomp.cognito_id;
                            TapReward_Datacmr.couponsHold = Tap_Reward_Datacomp.couponsHold;
                            TapReward_Datacmr.created_at = Tap_Reward_Datacomp.created_at;
                            TapReward_Datacmr.emails = Tap_Reward_Datacomp.emails;
                            TapReward_Datacmr.firstName = Tap_Reward_Datacomp.firstName;
                            TapReward_Datacmr.full_dob = Tap_Reward_Datacomp.full_dob;
                            TapReward_Datacmr.gender = Tap_Reward_Datacomp.gender;
                            TapReward_Datacmr.id = Tap_Reward_Datacomp.id;
                            TapReward_Datacmr.initialReferral = Tap_Reward_Datacomp.initialReferral;
                            TapReward_Datacmr.lastName = Tap_Reward_Datacomp.lastName;
                            TapReward_Datacmr.last_notified = Tap_Reward_Datacomp.last_notified;
                            TapReward_Datacmr.last_visit_at = Tap_Reward_Datacomp.last_visit_at;
                            TapReward_Datacmr.phoneNumber = Tap_Reward_Datacomp.phoneNumber;
                            TapReward_Datacmr.prefContactMethod = Tap_Reward_Datacomp.prefContactMethod;
                            TapReward_Datacmr.profile_completed = Tap_Reward_Datacomp.profile_completed;
                            TapReward_Datacmr.refferedByID = Tap_Reward_Datacomp.refferedByID;
                            TapReward_Datacmr.short_code = Tap_Reward_Datacomp.short_code;
                            TapReward_Datacmr.social_ids = Tap_Reward_Datacomp.social_ids;
                            TapReward_Datacmr.total_discount = Tap_Reward_Datacomp.total_discount;
                            TapReward_Datacmr.total_orders = Tap_Reward_Datacomp.total_orders;
                            TapReward_Datacmr.total_purchase = Tap_Reward_Datacomp.total_purchase;
                            TapReward_Datacmr.type = Tap_Reward_Datacomp.type;
                            TapReward_Datacmr.updated_at = Tap_Reward_Datacomp.updated_at;
                            TapReward_Datacmr.zip = Tap_Reward_Datacomp.zip;
                            // The nested merchants record is visited only when present; when it is
                            // absent the rebuilt profile keeps its default merchants value.
                            if (!object.Equals(Tap_Reward_Datacomp.merchants, null))
                            {
                                merchants Tap_Reward_Datamer = Tap_Reward_Datacomp.merchants;
                                merchantsOptin TapReward_Datamer = new merchantsOptin();
                                TapReward_Datamer.birthDay = Tap_Reward_Datamer.birthDay;
                                TapReward_Datamer.birthMonth = Tap_Reward_Datamer.birthMonth;
                                TapReward_Datamer.birthYear = Tap_Reward_Datamer.birthYear;
                                TapReward_Datamer.clover_id = Tap_Reward_Datamer.clover_id;
                                TapReward_Datamer.contacted = Tap_Reward_Datamer.contacted;
                                TapReward_Datamer.created_at = Tap_Reward_Datamer.created_at;
                                TapReward_Datamer.customer_id = Tap_Reward_Datamer.customer_id;
                                TapReward_Datamer.customer_phone = Tap_Reward_Datamer.customer_phone;
                                TapReward_Datamer.emails = Tap_Reward_Datamer.emails;
                                TapReward_Datamer.firstName = Tap_Reward_Datamer.firstName;
                                TapReward_Datamer.full_dob = Tap_Reward_Datamer.full_dob;
                                TapReward_Datamer.gender = Tap_Reward_Datamer.gender;
                                TapReward_Datamer.id = Tap_Reward_Datamer.id;
                                TapReward_Datamer.lastName = Tap_Reward_Datamer.lastName;
                                TapReward_Datamer.last_visit_at = Tap_Reward_Datamer.last_visit_at;
                                TapReward_Datamer.merchant_id = Tap_Reward_Datamer.merchant_id;
                                TapReward_Datamer.notes = Tap_Reward_Datamer.notes;
                                TapReward_Datamer.optin = Tap_Reward_Datamer.optin;
                                TapReward_Datamer.optin_at = Tap_Reward_Datamer.optin_at;
                                TapReward_Datamer.prefContactMethod = Tap_Reward_Datamer.prefContactMethod;
                                TapReward_Datamer.profile_completed = Tap_Reward_Datamer.profile_completed;
                                TapReward_Datamer.profile_reminder = Tap_Reward_Datamer.profile_reminder;
                                TapReward_Datamer.type = Tap_Reward_Datamer.type;
                                TapReward_Datamer.type_update_date = Tap_Reward_Datamer.type_update_date;
                                TapReward_Datamer.updated_at = Tap_Reward_Datamer.updated_at;
                                TapReward_Datamer.zip = Tap_Reward_Datamer.zip;
                                TapReward_Datacmr.merchants = Tap_Reward_Datamer;
                            }
                            TapReward_Datas.customerProfile = TapReward_Datacmr;
                        }

                        // Punches is assigned without a null test, carrying the upstream value as
                        // it is.
                        TapReward_Datas.punches = Tap_Datas.punches;
                        // Punch info is rebuilt into a new punchinfoOptin only when present; its
                        // count is copied even if the entry list turns out to be null.
                        if (!object.Equals(Tap_Datas.punchinfo, null))
                        {
                            punchinfoOptin puchinfo = Tap_Datas.punchinfo;
                            punchinfoOptin Puch_info = new punchinfoOptin();
                            Puch_info.count = puchinfo.count;
                            List<puchinfodataOptin> puchinfo_Data = puchinfo.data;
                            List<puchinfodataOptin> Puchinfo_format = new List<puchinfodataOptin>();
                            // A null entry list leaves the copy's data at its default, and the
                            // empty list prepared above is never attached.
                            if (!object.Equals(puchinfo_Data, null))
                            {
                                foreach (puchinfodataOptin puchinfo_formatt in puchinfo_Data)
                                {
                                    // Each entry is rebuilt in order into a new puchinfodataOptin
                                    // with the listed fields, matching the field set used in
                                    // OptinStatus.
                                    puchinfodataOptin puchinfof = new puchinfodataOptin();
                                    puchinfof.id = puchinfo_formatt.id;
                                    puchinfof.Data = puchinfo_formatt.Data;
                                    puchinfof.Discount_Percentage = puchinfo_formatt.Discount_Percentage;
                                    puchinfof.Discount_Type = puchinfo_formatt.Discount_Type;
                                    puchinfof.MerchantId = puchinfo_formatt.MerchantId;
                                    puchinfof.Min_Purchase = puchinfo_formatt.Min_Purchase;
                                    puchinfof.active = puchinfo_formatt.active;
                                    puchinfof.created_at = puchinfo_formatt.created_at;
                                    puchinfof.deactivated_at = puchinfo_formatt.deactivated_at;
                                    puchinfof.description = puchinfo_formatt.description;
                                    puchinfof.discount_name = puchinfo_formatt.discount_name;
                                    puchinfof.global_owner_id = puchinfo_formatt.global_owner_id;
                                    puchinfof.min_to_earn = puchinfo_formatt.min_to_earn;
                                    puchinfof.start_date = puchinfo_formatt.start_date;
                                    puchinfof.end_date = puchinfo_formatt.end_date;
                                    puchinfof.terms = puchinfo_formatt.terms;
                                    puchinfof.discount_unit = puchinfo_formatt.discount_unit;
                                    puchinfof.expires = puchinfo_formatt.expires;
                                    puchinfof.reward_text = puchinfo_formatt.reward_text;
                                    puchinfof.spanish_reward_text = puchinfo_formatt.spanish_reward_text;
                                    puchinfof.before_profile_complete_reward_text = puchinfo_formatt.before_profile_complete_reward_text;
                                    puchinfof.before_profile_complete_spanish_reward_text = puchinfo_formatt.before_profile_complete_spanish_reward_text;
                                    puchinfof.background_color = puchinfo_formatt.background_color;
                                    puchinfof.body_color = puchinfo_formatt.body_color;
                                    puchinfof.button_color = puchinfo_formatt.button_color;
                                    puchinfof.Referrer_Discount_Amount = puchinfo_formatt.Referrer_Discount_Amount;
                                    puchinfof.coupon_image = puchinfo_formatt.coupon_image;
                                    puchinfof.background_image = puchinfo_formatt.background_image;
                                    puchinfof.title_color = puchinfo_formatt.title_color;
                                    puchinfof.description_color = puchinfo_formatt.description_color;
                                    puchinfof.terms_color = puchinfo_formatt.terms_color;
                                    puchinfof.time_zone = puchinfo_formatt.time_zone;
                                    puchinfof.time = puchinfo_formatt.time;
                                    puchinfof.send_date = puchinfo_formatt.send_date;
                                    puchinfof.zipcode = puchinfo_formatt.zipcode;
                                    puchinfof.last_visited = puchinfo_formatt.last_visited;
                                    puchinfof.customer_type = puchinfo_formatt.customer_type;
                                    puchinfof.randomly_customers_per = puchinfo_formatt.randomly_customers_per;
                                    puchinfof.coupons_available = puchinfo_formatt.coupons_available;
                                    puchinfof.unfinished_profile = puchinfo_formatt.unfinished_profile;
                                    puchinfof.customer_name = puchinfo_formatt.customer_name;
                                    puchinfof.days_optin = puchinfo_formatt.days_optin;
                                    puchinfof.last_purchase = puchinfo_formatt.last_purchase;
                                    puchinfof.amount_spent = puchinfo_formatt.amount_spent;
                                    puchinfof.amount_spent_sign = puchinfo_formatt.amount_spent_sign;
                                    puchinfof.amount_spent_end = puchinfo_formatt.amount_spent_end;
                                    puchinfof.bd_start_date = puchinfo_formatt.bd_start_date;
                                    puchinfof.bd_end_date = puchinfo_formatt.bd_end_date;
                                    puchinfof.as_start_date = puchinfo_formatt.as_start_date;
                                    puchinfof.as_end_date = puchinfo_formatt.as_end_date;
                                    puchinfof.spending_period = puchinfo_formatt.spending_period;
                                    puchinfof.is_sent = puchinfo_formatt.is_sent;
                                    puchinfof.is_recurring = puchinfo_formatt.is_recurring;
                                    puchinfof.sent_count = puchinfo_formatt.sent_count;
                                    puchinfof.reward_text_message_type = puchinfo_formatt.reward_text_message_type;
                                    puchinfof.reward_text_media_id = puchinfo_formatt.reward_text_media_id;
                                    puchinfof.reward_text_media_image = puchinfo_formatt.reward_text_media_image;
                                    puchinfof.before_profile_complete_reward_text_message_type = puchinfo_formatt.before_profile_complete_reward_text_message_type;
                                    puchinfof.before_profile_complete_reward_text_media_id = puchinfo_formatt.before_profile_complete_reward_text_media_id;
                                    puchinfof.before_profile_complete_reward_text_media_image = puchinfo_formatt.before_profile_complete_reward_text_media_image;
                                    puchinfof.spanish_reward_text_message_type = puchinfo_formatt.spanish_reward_text_message_type;
                                    puchinfof.spanish_reward_text_media_id = puchinfo_formatt.spanish_reward_text_media_id;
                                    puchinfof.spanish_reward_text_media_image = puchinfo_formatt.spanish_reward_text_media_image;
                                    puchinfof.before_profile_complete_spanish_reward_text_message_type = puchinfo_formatt.before_profile_complete_spanish_reward_text_message_type;
                                    puchinfof.before_profile_complete_spanish_reward_text_media_id = puchinfo_formatt.before_profile_complete_spanish_reward_text_media_id;
                                    puchinfof.before_profile_complete_spanish_reward_text_media_image = puchinfo_formatt.before_profile_complete_spanish_reward_text_media_image;
                                    puchinfof.coupon_header = puchinfo_formatt.coupon_header;
                                    puchinfof.coupon_short_url = puchinfo_formatt.coupon_short_url;
                                    puchinfof.offer_coupon_guid = puchinfo_formatt.offer_coupon_guid;
                                    puchinfof.offer_text = puchinfo_formatt.offer_text;
                                    puchinfof.new_offer = puchinfo_formatt.new_offer;
                                    puchinfof.segmentCountEnglish = puchinfo_formatt.segmentCountEnglish;
                                    puchinfof.characterCountEnglish = puchinfo_formatt.characterCountEnglish;
                                    puchinfof.segmentCountSpanish = puchinfo_formatt.segmentCountSpanish;
                                    puchinfof.characterCountSpanish = puchinfo_formatt.characterCountSpanish;
                                    Puchinfo_format.Add(puchinfof);
                                }
                                Puch_info.data = Puchinfo_format;
                            }
                            TapReward_Datas.punchinfo = Puch_info;
                        }

                        // Null leaves AvailableCoupons at its default; an empty list gives an
                        // empty list. Each coupon is kept in its upstream order.
                        if (!object.Equals(Tap_Datas.AvailableCoupons, null))
                        {
                            List<AvailableCouponsOptin> availablecoup = Tap_Datas.AvailableCoupons;
                            List<AvailableCouponsOptin> availablecoupons = new List<AvailableCouponsOptin>();
                            foreach (AvailableCouponsOptin author2 in availablecoup)
                            {
                                AvailableCouponsOptin availablecoupon = new AvailableCouponsOptin();
                                availablecoupon.id = author2.id;
                                availablecoupon.customer_id = author2.customer_id;
                                availablecoupon.merchant_id = author2.merchant_id;
                                availablecoupon.expires = author2.expires;
                                availablecoupon.offer_type = author2.offer_type;
                                availablecoupon.offerid = author2.offerid;
                                availablecoupon.coupon_type = author2.coupon_type;
                                availablecoupon.data = author2.data;
                                availablecoupon.minPurchase = author2.minPurchase;
                                availablecoupon.created_at = author2.created_at;
                                availablecoupon.coupon_uuid = author2.coupon_uuid;
                                availablecoupon.coupon_id = author2.coupon_id;
                                // Per-coupon detail is optional; a coupon without it is still
                                // added, with coupon_info left at its default.
                                coupon_infosOptin coup = author2.coupon_info;
                                if (!object.Equals(coup, null))
                                {
                                    coupon_infosOptin info = new coupon_infosOptin();
                                    info.id = coup.id;
                                    info.Data = coup.Data;
                                    info.Discount_Percentage = coup.Discount_Percentage;
                                    info.Discount_Type = coup.Discount_Type;
                                    info.MerchantId = coup.MerchantId;
                                    info.Min_Purchase = coup.Min_Purchase;
                                    info.active = coup.active;
                                    info.created_at = coup.created_at;
                                    info.deactivated_at = coup.deactivated_at;
                                    info.description = coup.description;
                                    info.discount_name = coup.discount_name;
                                    info.global_owner_id = coup.global_owner_id;
                                    info.min_to_earn = coup.min_to_earn;
                                    info.start_date = coup.start_date;
                                    info.end_date = coup.end_date;
                                    info.terms = coup.terms;
                                    info.discount_unit = coup.discount_unit;
                                    info.expires = coup.expires;
                                    info.reward_text = coup.reward_text;
                                    info.spanish_reward_text = coup.spanish_reward_text;
                                    info.before_profile_complete_reward_text = coup.before_profile_complete_reward_text;
                                    info.before_profile_complete_spanish_reward_text = coup.before_profile_complete_spanish_reward_text;
                                    info.background_color = coup.background_color;
                                    info.body_color = coup.body_color;
                                    info.button_color = coup.button_color;
                                    info.Referrer_Discount_Amount = coup.Referrer_Discount_Amount;
                                    info.coupon_image = coup.coupon_image;
                                    info.background_image = coup.background_image;
                                    info.title_color = coup.title_color;
                                    info.description_color = coup.description_color;
                                    info.terms_color = coup.terms_color;
                                    info.time_zone = coup.time_zone;
                                    info.time = coup.time;
                                    info.send_date = coup.send_date;
                                    info.zipcode = coup.zipcode;
                                    info.last_visited = coup.last_visited;
                                    info.customer_type = coup.customer_type;
                                    info.randomly_customers_per = coup.randomly_customers_per;
                                    info.coupons_available = coup.coupons_available;
                                    info.unfinished_profile = coup.unfinished_profile;
                                    info.customer_name = coup.customer_name;
                                    info.days_optin = coup.days_optin;
                                    info.last_purchase = coup.last_purchase;
                                    info.amount_spent = coup.amount_spent;
                                    info.amount_spent_sign = coup.amount_spent_sign;
                                    info.amount_spent_end = coup.amount_spent_end;
                                    info.bd_start_date = coup.bd_start_date;
                                    info.bd_end_date = coup.bd_end_date;
                                    info.as_start_date = coup.as_start_date;
                                    info.as_end_date = coup.as_end_date;
                                    info.spending_period = coup.spending_period;
                                    info.is_sent = coup.is_sent;
                                    info.is_recurring = coup.is_recurring;
                                    info.sent_count = coup.sent_count;
                                    info.coupon_header = coup.coupon_header;
                                    availablecoupon.coupon_info = info;
                                }
                                // The output list always has as many coupons as the input list,
                                // whatever their coupon_info state.
                                availablecoupons.Add(availablecoupon);
                            }
                            TapReward_Datas.AvailableCoupons = availablecoupons;
                        }
                        // Merchant info is a single record copied into a new MerchantInfosOptin
                        // when present.
                        if (!object.Equals(Tap_Datas.MerchantInfo, null))
                        {
                            MerchantInfosOptin MerchantInfo = Tap_Datas.MerchantInfo;
                            MerchantInfosOptin detail = new MerchantInfosOptin();
                            detail.id = MerchantInfo.id;
                            detail.customer_phone = MerchantInfo.customer_phone;
                            detail.merchant_id = MerchantInfo.merchant_id;
                            detail.optin = MerchantInfo.optin;
                            detail.customer_id = MerchantInfo.customer_id;
                            detail.created_at = MerchantInfo.created_at;
                            detail.type = MerchantInfo.type;
                            detail.clover_id = MerchantInfo.clover_id;
                            detail.optin_at = MerchantInfo.optin_at;
                            detail.updated_at = MerchantInfo.updated_at;
                            detail.last_visit_at = MerchantInfo.last_visit_at;
                            detail.firstName = MerchantInfo.firstName;
                            detail.lastName = MerchantInfo.lastName;
                            detail.emails = MerchantInfo.emails;
                            detail.birthDay = MerchantInfo.birthDay;
                            detail.birthMonth = MerchantInfo.birthMonth;
                            detail.birthYear = MerchantInfo.birthYear;
                            detail.full_dob = MerchantInfo.full_dob;
                            detail.zip = MerchantInfo.zip;
                            detail.prefContactMethod = MerchantInfo.prefContactMethod;
                            detail.gender = MerchantInfo.gender;
                            detail.profile_completed = MerchantInfo.profile_completed;
                            detail.profile_reminder = MerchantInfo.profile_reminder;
                            detail.notes = MerchantInfo.notes;
                            detail.type_update_date = MerchantInfo.type_update_date;
                            TapReward_Datas.MerchantInfo = detail;
                        }
                        // Merchant offers are rebuilt one by one; a null list stays null and an
                        // empty list stays empty.
                        if (!object.Equals(Tap_Datas.Merchantoffers, null))
                        {
                            List<MerchantoffersOptin> offers = Tap_Datas.Merchantoffers;
                            List<MerchantoffersOptin> offerList = new List<MerchantoffersOptin>();
                            foreach (MerchantoffersOptin offer in offers)
                            {
                                MerchantoffersOptin offerm = new MerchantoffersOptin();
                                offerm.id = offer.id;
                                offerm.Data = offer.Data;
                                offerm.Discount_Percentage = offer.Discount_Percentage;
                                offerm.Discount_Type = offer.Discount_Type;
                                offerm.MerchantId = offer.MerchantId;
                                offerm.Min_Purchase = offer.Min_Purchase;
                                offerm.active = offer.active;
                                offerm.created_at = offer.created_at;
                                offerm.deactivated_at = offer.deactivated_at;
                                offerm.description = offer.description;
                                offerm.discount_name = offer.discount_name;
                                offerm.global_owner_id = offer.global_owner_id;
                                offerm.min_to_earn = offer.min_to_earn;
                                offerm.start_date = offer.start_date;
                                offerm.end_date = offer.end_date;
                                offerm.terms = offer.terms;
                                offerm.discount_unit = offer.discount_unit;
                                offerm.expires = offer.expires;
                                offerm.reward_text = offer.reward_text;
                                offerm.spanish_reward_text = offer.spanish_reward_text;
                                offerm.before_profile_complete_reward_text = offer.before_profile_complete_reward_text;
                                offerm.before_profile_complete_spanish_reward_text = offer.before_profile_complete_spanish_reward_text;
                                offerm.background_color = offer.background_color;
                                offerm.body_color = offer.body_color;
                                offerm.button_color = offer.button_color;
                                offerm.Referrer_Discount_Amount = offer.Referrer_Discount_Amount;
                                offerm.coupon_image = offer.coupon_image;
                                offerm.background_image = offer.background_image;
                                offerm.title_color = offer.title_color;
                                offerm.description_color = offer.description_color;
                                offerm.terms_color = offer.terms_color;
                                offerm.time_zone = offer.time_zone;
                                offerm.time = offer.time;
                                offerm.send_date = offer.send_date;
                                offerm.zipcode = offer.zipcode;
                                offerm.last_visited = offer.last_visited;
                                offerm.customer_type = offer.customer_type;
                                offerm.randomly_customers_per = offer.randomly_customers_per;
                                offerm.coupons_available = offer.coupons_available;
                                offerm.unfinished_profile = offer.unfinished_profile;
                                offerm.customer_name = offer.customer_name;
                                offerm.days_optin = offer.days_optin;
                                offerm.last_purchase = offer.last_purchase;
                                offerm.amount_spent = offer.amount_spent;
                                offerm.amount_spent_sign = offer.amount_spent_sign;
                                offerm.amount_spent_end = offer.amount_spent_end;
                                offerm.bd_start_date = offer.bd_start_date;
                                offerm.bd_end_date = offer.bd_end_date;
                                offerm.as_start_date = offer.as_start_date;
                                offerm.as_end_date = offer.as_end_date;
                                offerm.spending_period = offer.spending_period;
                                offerm.is_sent = offer.is_sent;
                                offerm.is_recurring = offer.is_recurring;
                                offerm.sent_count = offer.sent_count;
                                offerm.coupon_header = offer.coupon_header;
                                offerList.Add(offerm);
                            }
                            TapReward_Datas.Merchantoffers = offerList;
                        }
                        // Attached only when the reply's data was non-null, after every optional
                        // part has been handled.
                        objResponse.data = TapReward_Datas;
                    }
                }
                // Forwarded for any non-null reply, so a caller can read the service's status even
                // when no data came back.
                objResponse.Message = updateoptin.Message;
                objResponse.StatusCode = updateoptin.StatusCode;


            }
            else
            {
                // Unlike the other methods, this null-reply text carries no id at all, so it reads
                // exactly "No data available for this merchant Id".
                objResponse.ErrorStatus = "No data available for this merchant Id";
            }
            // Returns the response built at the top; the upstream reply object is never returned
            // directly.
            return objResponse;
        }

    }
}
