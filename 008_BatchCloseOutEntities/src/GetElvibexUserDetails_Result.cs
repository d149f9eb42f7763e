/*
 * Plain property bag for one user and terminal profile: login and contact fields, merchant and
 * terminal IDs, counters, tax settings and token state. Field names are lower-case and used as
 * they stand, and the class holds no logic.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetElvibexUserDetails_Result
    {
        /// <summary>
        /// Non-nullable ints such as this one read 0 when unset.
        /// </summary>
        public int userid { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string firstname { get; set; }
        public string middlename { get; set; }
        public string lastname { get; set; }
        public string address { get; set; }
        public string emailid { get; set; }
        public Nullable<System.DateTime> createdon { get; set; }
        public string createdby { get; set; }
        public Nullable<System.DateTime> modifiedon { get; set; }
        public string modifiedby { get; set; }
        public string creditmerchantid { get; set; }
        public string creditterminalid { get; set; }
        public string debitmerchantid { get; set; }
        public string debitterminalid { get; set; }
        public bool isactive { get; set; }
        public string customernumber { get; set; }
        public string ecomurl { get; set; }
        public int lanenumber { get; set; }
        public string merchantcategorycode { get; set; }
        public string merchantzipcode { get; set; }
        public string countrycode { get; set; }
        public string currencycode { get; set; }
        /// <summary>
        /// systemtrace and retrievalrefno are ints, capped at 2147483647; in an unchecked context,
        /// adding 1 to that value wraps to -2147483648.
        /// </summary>
        public int systemtrace { get; set; }
        public int retrievalrefno { get; set; }
        public bool isadmin { get; set; }
        public string sellerid { get; set; }
        public Nullable<System.DateTime> passwordreseton { get; set; }
        /// <summary>
        /// istaxesenables is a plain bool that defaults to false, while istaxautocalculate below is
        /// nullable.
        /// </summary>
        public bool istaxesenables { get; set; }
        /// <summary>
        /// Tax rates are doubles, so binary rounding applies; for example, 0.1 + 0.2 is not exactly
        /// 0.3.
        /// </summary>
        public double municipaltaxs { get; set; }
        public double saletax { get; set; }
        public bool isfirsttimelogin { get; set; }
        public Nullable<bool> istaxautocalculate { get; set; }
        public bool isservicetax { get; set; }
        public double servicetax { get; set; }
        public bool ispartialauth { get; set; }
        public Nullable<bool> isallowlotogeneration { get; set; }
        public Nullable<bool> tokenstatus { get; set; }
        public Nullable<bool> isoptblue { get; set; }
        /// <summary>
        /// May be null, independent of token and tokenstatus.
        /// </summary>
        public Nullable<System.DateTime> tokencreateddate { get; set; }
        public string token { get; set; }
    }
}
