/*
 * Calls the TapReward rewards service for the retail side and turns its replies into this
 * application's own response types, with a fixed error text whenever a reply comes back null. Most
 * methods copy fields from the incoming request into a TapReward request, make one service call
 * and copy selected fields back. IxdaraCheckActiveStatus can make a second call: when the service
 * answers "Not Found." it goes through IxdaraCreateMerchant to register the merchant as inactive.
 * IxdaraCreateMerchant fills fixed defaults, draws identifiers from GenerateUniqueId and reads the
 * user's stored profile from the database before it calls the service. The opt-in methods flatten
 * nested coupon and offer records into flat lists, and every service call uses a fresh TapReward
 * instance, so no state carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EMVRetail.Entities;
using System.Data;
using ParadigmGateway.Utility;


namespace EMVRetail.Business
{
    /// <summary>
    /// Has no fields, so its methods can be called in any order and on any instance.
    /// </summary>
    public class IxdaraTapRewardAPI
    {
        #region Public Methods

        /// <summary>
        /// Returns one of three kinds of string: the first record's active value, "false" after the
        /// merchant has been registered automatically, or the text "No data available for this
        /// merchant Id". Callers have to tell these apart by comparing the strings.
        /// </summary>
        public string IxdaraCheckActiveStatus(IxdaraTapRequest objRequest)
        {
            string messageStr = string.Empty;
            TapReward objTapRewardAPI = new TapReward();
            TapRewardCheckActiveStatusRequest objCheckActiveStatusRequest = new TapRewardCheckActiveStatusRequest();
            // These two objects are used only in the "Not Found." branch below. On every other
            // path they are created and then discarded.
            IxdaraCreateMerchantRequest objCreateMerchantRequest = new IxdaraCreateMerchantRequest();
            IxdaraCreateMerchantResponse objCreateMerchantResponse = new IxdaraCreateMerchantResponse();

            objCheckActiveStatusRequest.MerchantId = objRequest.MerchantId;
            objCheckActiveStatusRequest.PhoneNumber = objRequest.PhoneNumber;
            objCheckActiveStatusRequest.UserId = objRequest.UserId;
            // The status check is always sent as a retail request.
            objCheckActiveStatusRequest.IsRetail = true;

            TapRewardCheckActiveStatusResponse objResponsedata = objTapRewardAPI.CheckActiveStatus(objCheckActiveStatusRequest);
            if (!object.Equals(objResponsedata, null))
            {
                // The Count > 0 test ensures that Data[0] below exists. An empty list is handled
                // the same way as a missing one.
                if (!object.Equals(objResponsedata.Data, null) && objResponsedata.Data.ToList().Count > 0)
                {
                    // Only the first record is read, and any further records are ignored.
                    ActiveStatusDatas objactiveStatus = objResponsedata.Data[0];
                    if (!object.Equals(objactiveStatus, null))
                    {
                        messageStr = objactiveStatus.active;
                    }
                    else
                    {
                        messageStr = "No data available for this merchant Id";
                    }
                }
                else
                {
                    // This exact, case-sensitive match on "Not Found." decides whether the
                    // merchant is registered automatically. Any other message text falls through
                    // to the generic reply.
                    if (objResponsedata.message.Equals("Not Found."))
                    {
                        // The merchant is registered as inactive, so the caller gets "false" just
                        // as it would for a merchant that already exists but is inactive. The
                        // phone number is not passed on.
                        objCreateMerchantRequest.active = "false";
                        objCreateMerchantRequest.merchantId = objRequest.MerchantId;
                        objCreateMerchantRequest.userid = objRequest.UserId;
                        objCreateMerchantResponse = IxdaraCreateMerchant(objCreateMerchantRequest);
                        // Success is judged only by the exact message text, not by the status
                        // code.
                        if (objCreateMerchantResponse.message.Equals("Record saved successfully."))
                        {
                            messageStr = "false";
                        }
                        else
                        {
                            messageStr = "No data available for this merchant Id";
                        }
                    }
                    else
                    {
                        messageStr = "No data available for this merchant Id";
                    }
                }
            }
            else
            {
                messageStr = "No data available for this merchant Id";
            }

            return messageStr;
        }

        /// <summary>
        /// The service is called whatever IsOptinStatus holds. The flag only controls whether the
        /// reply is read.
        /// </summary>
        public IxdaraTapOptinResponse IxdaraOptinStatus(IxdaraTapOptinRequest objRequest)
        {
            IxdaraTapOptinResponse objTapOptinResponse = new IxdaraTapOptinResponse();
            TapReward objTapRewardAPI = new TapReward();
            TapRewardCreateCustomerByPhoneNumberOfferRequest objTapOptinRequest = new TapRewardCreateCustomerByPhoneNumberOfferRequest();
            objTapOptinRequest.merchant_id = objRequest.MerchantId;
            objTapOptinRequest.phone_no = objRequest.PhoneNumber;
            TapRewardCreateCustomerByPhoneNumberOfferResponse objResponsedata = objTapRewardAPI.OptinStatus(objTapOptinRequest);
            if (!object.Equals(objResponsedata, null))
            {
                // When the flag is false, the reply is thrown away and only ErrorStatus is set.
                if (objRequest.IsOptinStatus)
                {
                    if (!object.Equals(objResponsedata.data, null))
                    {
                        objTapOptinResponse.optin = objResponsedata.data.optin;
                    }
                    else
                    {
                        objTapOptinResponse.ErrorStatus = "No data available for this merchant Id";
                    }
                    // A null offerdata adds neither coupons nor an error here, so any ErrorStatus
                    // set just above remains in place.
                    if (!object.Equals(objResponsedata.offerdata, null))
                    {
                        OfferDatas offerData = objResponsedata.offerdata;
                        if (!object.Equals(offerData.AvailableCoupons, null))
                        {
                            List<AvailableCoupons> availableCouponsData = offerData.AvailableCoupons;
                            List<Availablecoupons> availableCouponList = new List<Availablecoupons>();
                            // Coupons are copied in the service's order. A coupon whose
                            // coupon_info is null keeps only its ids, its expiry and its offer
                            // type, and its other fields stay at their defaults.
                            foreach (var item in availableCouponsData)
                            {
                                Availablecoupons objAvailablecoupons = new Availablecoupons();
                                objAvailablecoupons.customer_id = item.customer_id;
                                objAvailablecoupons.merchant_id = item.merchant_id;
                                objAvailablecoupons.expires = item.expires;
                                objAvailablecoupons.offerid = item.offerid;
                                objAvailablecoupons.coupon_id = item.coupon_id;
                                objAvailablecoupons.offer_type = item.offer_type;
                                if (!object.Equals(item.coupon_info, null))
                                {
                                    coupon_infos offerData1 = item.coupon_info;
                                    objAvailablecoupons.Data = offerData1.Data;
                                    objAvailablecoupons.Min_Purchase = offerData1.Min_Purchase;
                                    objAvailablecoupons.active = offerData1.active;
                                    objAvailablecoupons.min_to_earn = offerData1.min_to_earn;
                                    objAvailablecoupons.start_date = offerData1.start_date;
                                    objAvailablecoupons.end_date = offerData1.end_date;
                                    objAvailablecoupons.description = offerData1.description;
                                    objAvailablecoupons.discount_name = offerData1.discount_name;
                                    objAvailablecoupons.Discount_Percentage = offerData1.Discount_Percentage;
                                    objAvailablecoupons.discount_unit = offerData1.discount_unit;
                                    objAvailablecoupons.randomly_customers_per = offerData1.randomly_customers_per;
                                }
                                availableCouponList.Add(objAvailablecoupons);
                            }
                            objTapOptinResponse.AvailableCoupon = availableCouponList;
                        }
                        else
                        {
                            // This overwrites any earlier ErrorStatus, so only the text from the
                            // last failing check survives. For example, if both data and
                            // AvailableCoupons are null, the coupon text replaces the data text
                            // and optin stays unset.
                            objTapOptinResponse.ErrorStatus = "No coupon available for this merchant Id : ";
                        }
                    }
                }
                else
                {
                    objTapOptinResponse.ErrorStatus = "No data available for this merchant Id";
                }
            }
            else
            {
                objTapOptinResponse.ErrorStatus = "No data available for this merchant Id";
            }
            return objTapOptinResponse;
        }

        /// <summary>
        /// Forwards the order request unchanged and writes trace entries before and after the call.
        /// These entries are written only when tracing is enabled in ErrorLogging.LogTrace.
        /// </summary>
        public TapRewardSimpleOrderResponse IxdaraSimpleOrder(TapRewardOrderRequest objRequest)
        {
            TapRewardSimpleOrderResponse objTapRewardSimpleOrderResponse = new TapRewardSimpleOrderResponse();
            DataList objSimpleOrderResponse = new DataList();
            ErrorLogging.LogTrace("Simple Order api requset" + objRequest?.ToString());
            TapReward objTapRewardAPI = new TapReward();
            TapRewardSimpleOrderResponse objResponsedata = objTapRewardAPI.SimpleOrder(objRequest);
            ErrorLogging.LogTrace("Simple Order api response" + objResponsedata?.ToString());
            if (!object.Equals(objResponsedata, null))
            {
                objTapRewardSimpleOrderResponse.statuscode = objResponsedata.statuscode;
                objTapRewardSimpleOrderResponse.message = objResponsedata.message;
                if (!object.Equals(objResponsedata.data, null))
                {
                    objSimpleOrderResponse.customer_id = objResponsedata.data.customer_id;
                    // id is filled from customer_id, so the two fields always carry the same
                    // value.
                    objSimpleOrderResponse.id = objResponsedata.data.customer_id;
                    objSimpleOrderResponse.merchant_id = objResponsedata.data.merchant_id;
                    objSimpleOrderResponse.orderID = objResponsedata.data.orderID;
                }
                // On a non-null reply, data is always set. It is an empty DataList when the
                // service returned no data.
                objTapRewardSimpleOrderResponse.data = objSimpleOrderResponse;
                objTapRewardSimpleOrderResponse.ErrorStatus = objResponsedata.ErrorStatus;
            }
            else
            {
                // On a null reply only ErrorStatus is set, and statuscode, message and data stay
                // at their defaults.
                objTapRewardSimpleOrderResponse.ErrorStatus = "No Simple Order is Created ";
            }

            return objTapRewardSimpleOrderResponse;
        }

        /// <summary>
        /// Same pass-through as IxdaraSimpleOrder, but only status, message and ErrorStatus come
        /// back; no order data is copied.
        /// </summary>
        public TapRewardOrderResponse IxdaraOrders(TapRewardOrderRequest objRequest)
        {
            TapRewardOrderResponse objIxdaraOrderResponse = new TapRewardOrderResponse();
            // Because of ?. a null request logs just the label text.
            ErrorLogging.LogTrace("Orders api requset" + objRequest?.ToString());
            TapReward objTapRewardAPI = new TapReward();
            TapRewardOrderResponse objResponsedata = objTapRewardAPI.Orders(objRequest);
            ErrorLogging.LogTrace("Orders api response" + objResponsedata?.ToString());
            if (!object.Equals(objResponsedata, null))
            {
                objIxdaraOrderResponse.statuscode = objResponsedata.statuscode;
                objIxdaraOrderResponse.message = objResponsedata.message;
                objIxdaraOrderResponse.ErrorStatus = objResponsedata.ErrorStatus;
            }
            else
            {
                // A null reply leaves statuscode and message unset, so ErrorStatus is the only
                // field the caller can check.
                objIxdaraOrderResponse.ErrorStatus = "No Order is Created ";
            }

            return objIxdaraOrderResponse;
        }

        /// <summary>
        /// Builds an enrolment for TapReward from fixed defaults plus the user's stored profile. If
        /// either the User or the TelnoTorInfo row for userid is missing, the request is still sent
        /// without contact or address fields.
        /// </summary>
        public IxdaraCreateMerchantResponse IxdaraCreateMerchant(IxdaraCreateMerchantRequest objRequest)
        {
            IxdaraCreateMerchantResponse objIxdaraCreatMerchantresponse = new IxdaraCreateMerchantResponse();
            TapRewardCreateMerchantRequest objTapOptinRequest = new TapRewardCreateMerchantRequest();
            objTapOptinRequest.merchantId = objRequest.merchantId;
            objTapOptinRequest.active = objRequest.active;
            // token is a new GUID string (kind 2), while owner_id is a "VF…A" identifier (kind 1).
            objTapOptinRequest.token = GenerateUniqueId(2);
            objTapOptinRequest.owner_id = GenerateUniqueId(1);
            // clover_mid reuses owner_id, so both fields carry the same generated value.
            objTapOptinRequest.clover_mid = objTapOptinRequest.owner_id;
            objTapOptinRequest.signupgoal = 0;
            objTapOptinRequest.frequency = "M";
            objTapOptinRequest.timeZone = "America/New_York";
            objTapOptinRequest.language = "English";
            // The lookups take the first row that matches userid in each table. The data context
            // is disposed before the TapReward call below.
            using (EMVRetailParadigmDataContext objDataContext = new EMVRetailParadigmDataContext())
            {
                var userCred = objDataContext.User.Where(x => x.UserId == objRequest.userid).FirstOrDefault();
                var getTelnoTorInfo = objDataContext.TelnoTorInfo.Where(x => x.UserID == objRequest.userid).FirstOrDefault();
                // Both rows are needed. If either is missing, no profile field is filled at all,
                // rather than only part of them.
                if (!object.Equals(userCred, null) && !object.Equals(getTelnoTorInfo, null))
                {
                    objTapOptinRequest.owner_email = userCred.EmailId;
                    objTapOptinRequest.email = userCred.EmailId;
                    objTapOptinRequest.phoneNumber = userCred.PhoneNumber;
                    objTapOptinRequest.state = getTelnoTorInfo.MerchantState;
                    objTapOptinRequest.city = getTelnoTorInfo.MerchantCity;
                    objTapOptinRequest.country = userCred.CountryCode;
                    objTapOptinRequest.first_name = userCred.FirstName;
                    objTapOptinRequest.last_name = userCred.LastName;
                    objTapOptinRequest.dba = getTelnoTorInfo.MerchantName;
                    objTapOptinRequest.address1 = userCred.Address;
                    // address2 and address3 are set to empty only in this branch. Otherwise they
                    // stay at their defaults.
                    objTapOptinRequest.address2 = string.Empty;
                    objTapOptinRequest.address3 = string.Empty;
                }
            }

            TapReward objTapRewardAPI = new TapReward();
            TapRewardCreateMerchantResponse objResponsedata = objTapRewardAPI.CreateMerchant(objTapOptinRequest);
            ErrorLogging.LogTrace("UpdateCreateMerchant api response" + objResponsedata?.ToString());
            if (!object.Equals(objResponsedata, null))
            {
                objIxdaraCreatMerchantresponse.message = objResponsedata.message;
                objIxdaraCreatMerchantresponse.statusCode = objResponsedata.statusCode;
                objIxdaraCreatMerchantresponse.ErrorStatus = objResponsedata.ErrorStatus;
            }
            else
            {
                // The merchant id is appended straight after "Id" with no separator.
                objIxdaraCreatMerchantresponse.ErrorStatus = "No data available for this merchant Id" + objTapOptinRequest.merchantId;
            }

            return objIxdaraCreatMerchantresponse;
        }

        /// <summary>
        /// Passes the caller's request object to the service unchanged. A non-null reply whose data
        /// is null returns a response with nothing set, including no ErrorStatus.
        /// </summary>
        public IxdaraTapOptinResponse IxdaraUpdateOptinStatus(IxdaraUpdateOptinStatusRequest objRequest)
        {
            IxdaraTapOptinResponse objIxdaraTapOptinResponse = new IxdaraTapOptinResponse();
            TapReward objTapRewardAPI = new TapReward();            
            TapRewardUpdateOptinStatusResponse objResponsedata = objTapRewardAPI.UpdateOptinStatus(objRequest);
            if (!object.Equals(objResponsedata, null))
            {
                if (!object.Equals(objResponsedata.data, null))
                {
                    UpdateOptinDatas offerData = objResponsedata.data;
                    if (!object.Equals(offerData.AvailableCoupons, null))
                    {
                        List<AvailableCouponsOptin> availableCouponsData = offerData.AvailableCoupons;
                        List<Availablecoupons> availableCouponList = new List<Availablecoupons>();
                        // This is the same flattening as in IxdaraOptinStatus, but from the opt-in
                        // reply's own coupon types. A coupon without coupon_info keeps only its
                        // ids, expiry and offer type.
                        foreach (var item in availableCouponsData)
                        {
                            Availablecoupons objAvailablecoupons = new Availablecoupons();
                            objAvailablecoupons.customer_id = item.customer_id;
                            objAvailablecoupons.merchant_id = item.merchant_id;
                            objAvailablecoupons.expires = item.expires;
                            objAvailablecoupons.offerid = item.offerid;
                            objAvailablecoupons.coupon_id = item.coupon_id;
                            objAvailablecoupons.offer_type = item.offer_type;
                            if (!object.Equals(item.coupon_info, null))
                            {
                                coupon_infosOptin offerData1 = item.coupon_info;
                                objAvailablecoupons.Data = offerData1.Data;
                                objAvailablecoupons.Min_Purchase = offerData1.Min_Purchase;
                                objAvailablecoupons.active = offerData1.active;
                                objAvailablecoupons.min_to_earn = offerData1.min_to_earn;
                                objAvailablecoupons.start_date = offerData1.start_date;
                                objAvailablecoupons.end_date = offerData1.end_date;
                                objAvailablecoupons.description = offerData1.description;
                                objAvailablecoupons.discount_name = offerData1.discount_name;
                                objAvailablecoupons.Discount_Percentage = offerData1.Discount_Percentage;
                                objAvailablecoupons.discount_unit = offerData1.discount_unit;
                                objAvailablecoupons.randomly_customers_per = offerData1.randomly_customers_per;
                            }
                            availableCouponList.Add(objAvailablecoupons);
                        }
                        objIxdaraTapOptinResponse.AvailableCoupon = availableCouponList;
                    }
                    else
                    {
                        // This text can still be replaced below: when Merchantoffers is also null,
                        // the merchant-offer text takes its place.
                        objIxdaraTapOptinResponse.ErrorStatus = "No coupon available for this merchant Id : ";
                    }
                    if (!object.Equals(offerData.Merchantoffers, null))
                    {
                        List<MerchantoffersOptin> offerData1 = offerData.Merchantoffers;
                        List<MerchantOffers> objMerchantOffer = new List<MerchantOffers>();
                        // Offers are copied in order. MerchantId maps to merchant_id, and only the
                        // fields listed here are carried over.
                        foreach (MerchantoffersOptin item in offerData1)
                        {
                            MerchantOffers objMerchantOffers = new MerchantOffers();
                            objMerchantOffers.merchant_id = item.MerchantId;
                            objMerchantOffers.expires = item.expires;
                            objMerchantOffers.Data = item.Data;
                            objMerchantOffers.Min_Purchase = item.Min_Purchase;
                            objMerchantOffers.active = item.active;
                            objMerchantOffers.min_to_earn = item.min_to_earn;
                            objMerchantOffers.start_date = item.start_date;
                            objMerchantOffers.end_date = item.end_date;
                            objMerchantOffers.description = item.description;
                            objMerchantOffers.discount_name = item.discount_name;
                            objMerchantOffer.Add(objMerchantOffers);
                        }
                        objIxdaraTapOptinResponse.MerchantOffer = objMerchantOffer;

                    }
                    else
                    {
                        objIxdaraTapOptinResponse.ErrorStatus = "No merchant offer available for this merchant Id : ";
                    }
                    // optin is set only when MerchantInfo is present, and its absence adds no
                    // error text.
                    if (!object.Equals(offerData.MerchantInfo, null))
                    {
                        MerchantInfosOptin office = offerData.MerchantInfo;
                        objIxdaraTapOptinResponse.optin = office.optin;
                    }
                }
            }
            else
            {
                objIxdaraTapOptinResponse.ErrorStatus = "No data available for this merchant Id";
            }
            return objIxdaraTapOptinResponse;
        }

        /// <summary>
        /// Kind 1 gives "VF", the eight digits of the local date as year, month, day, a random
        /// number from 1 to 9999 with no padding, and then "A". For example, a random value of 42
        /// gives "VF" followed by the date digits and "42A". Kind 2 gives a new GUID string, and
        /// any other value returns the initial empty value. The date and the random number are
        /// computed for every kind.
        /// </summary>
        public string GenerateUniqueId(int ID)
        {
            string GenerateUniqueID = string.Empty;
            string str = "VF";
            string currentDate = DateTime.Now.ToString("yyyy-MM-dd");
            // Splitting on '-' and joining the pieces again removes the separators, so the date
            // becomes one run of eight digits.
            string[] arr = currentDate.Split('-');
            string fstCode = arr[0].ToString();
            string scndCode = arr[1].ToString();
            string thrdCode = arr[2].ToString();
            string randomCode = fstCode + scndCode + thrdCode;
            // The upper bound is exclusive, so the value runs from 1 to 9999 and the kind-1
            // identifier varies in length by up to three characters.
            int randomValue = RandomNumber(1, 10000);

			if (ID == 1)
            {
				string str1 = "A";
				string str2 = str + randomCode + randomValue.ToString() + str1;
                GenerateUniqueID = str2;
            }

            if (ID == 2)
            {
                // The GUID uses its default hyphenated 36-character form.
                GenerateUniqueID = Guid.NewGuid().ToString(); 
            }

            return GenerateUniqueID;
        }

        /// <summary>
        /// Random.Next returns a value from min up to but not including max. It returns min when
        /// both are equal and throws ArgumentOutOfRangeException when min is greater than max.
        /// </summary>
        public int RandomNumber(int min, int max)
        {
            Random random = new Random();
            return random.Next(min, max);
        }

        #endregion

    }


    /// <summary>
    /// Request passed as it stands to TapReward.UpdateOptinStatus by IxdaraUpdateOptinStatus. optin
    /// travels as a string.
    /// </summary>
    public class IxdaraUpdateOptinStatusRequest
    {
        /// <summary>
        /// Gets or sets Customer ID
        /// </summary>
        public int customer_id { get; set; }

        /// <summary>
        /// Gets or sets Merchant ID
        /// </summary>
        public string merchantId { get; set; }

        /// <summary>
        /// Gets or sets Optin Status
        /// </summary>
        public string optin { get; set; }

    }

    /// <summary>
    /// SystemTraceListRequest DataContract
    /// </summary>
    public class SystemTraceListRequest
    {
        /// <summary>
        /// Gets or sets the calling function code.
        /// </summary>
        public int FunctionCode { get; set; }

        /// <summary>
        /// Gets or sets the userid
        /// </summary>
        public string userid { get; set; }

        /// <summary>
        /// Gets or sets the CardNumber
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Gets or sets the merchant id for which settlement is done
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// Terminal Id
        /// </summary>
        public string TerminalId { get; set; }
    }


    /// <summary>
    /// GlobalBinRequest DataContract
    /// </summary>
    public class GlobalBinRequest
    {
        /// <summary>
        /// Gets or sets the calling function code.
        /// </summary>
        public int FunctionCode { get; set; }

        /// <summary>
        /// Gets or sets the userid
        /// </summary>
        public string userid { get; set; }

        /// <summary>
        /// Gets or sets the CardNumber
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Gets or sets the merchant id for which settlement is done
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// Terminal Id
        /// </summary>
        public string TerminalId { get; set; }
    }

    /// <summary>
    /// GlobalBinResponse DataContract
    /// </summary>
    public class GlobalBinResponse
    {
        /// <summary>
        /// Gets or sets the detail card product value.
        /// </summary>
        public string detailCardproduct { get; set; }

        /// <summary>
        /// Gets or sets the detail card Indicator.
        /// </summary>
        public string detailCardIndicator { get; set; }

        /// <summary>
        /// Gets or sets the CardNumber
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Gets or sets the debit Network Pinless Indicator
        /// </summary>
        public string debitNetworkPinlessIndicator { get; set; }

        /// <summary>
        /// Gets or sets the debit Network Indicator
        /// </summary>
        public string DebitNetworkIndicator { get; set; }

        /// <summary>
        /// Gets or sets the PIN less Indicator
        /// </summary>
        public string PINlessIndicator { get; set; }
        /// <summary>
        /// Gets or sets the BankName 
        /// </summary>
        public string BankName { get; set; }

    }
}
