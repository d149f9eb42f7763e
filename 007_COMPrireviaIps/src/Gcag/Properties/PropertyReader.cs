/*
 * Loads the application's connection and merchant settings from the configuration file into static
 * fields once, when the class is first used, and exposes them through static properties. Most
 * values are read with Utility.GetConfigFileValue under a key from Constants. Several fall back to
 * a literal when the lookup comes back empty. A few (validation flag, bypass flag, method type,
 * API version) are fixed in code and never read from configuration. The properties that have
 * setters change the value for every caller in the process, because this state is static and
 * shared.
 */
using System;
using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace Com.Prirevia.Ips.Gcag.Properties
{
    using Utility = Com.Prirevia.Ips.Messageformatter.Utility; // the global namespace Utility (023) would hide the class
	/// <summary>
    /// This class implements the mechanism of reading values from the 
    /// config files.It reads values for post url,ip address etc.
    /// and stores the values in Name- Value pair.
    /// </summary>
    public static class  PropertyReader
    {
        /// <summary>
        /// the application will decide whether if it is a digital gateway request or not 
        /// by using this boolean value
        /// </summary>
        public static bool DigitalGateWayRequest = false;
        /// <summary>
        /// Read-only view of the public DigitalGateWayRequest field, which defaults to false and
        /// can be changed directly by any code that sets that field.
        /// </summary>
        public static bool Digital_GateWay_Request
        {
            get
            {
                return DigitalGateWayRequest;
            }
        }
        public static string HTTPS_IP_PROP
        {
            get
            {
                return HTTPS_IP;
            }
        }
        public static string HTTPS_URL_Prop
        {
            get
            {
                return HTTPS_URL;
            }
        }
        /// <summary>
        /// GetConfigFileValue is called twice for the same key: once for the emptiness test and
        /// once for the value that is kept.
        /// </summary>
        private static string HTTPS_URL = Utility.GetConfigFileValue("HTTPS_URL") != String.Empty ? Utility.GetConfigFileValue("HTTPS_URL") : "https://auth.example/IPPayments/inter/CardAuthorization.do";//stores the url for post;it has the default value  too.
        /// <summary>
        /// There is no fallback here, so this keeps whatever the lookup returns, while
        /// MERCHANT_NUMBER_1804 below reads the same key and substitutes a literal when it comes
        /// back empty.
        /// </summary>
        private static string MERCHANT_NUMBER = Utility.GetConfigFileValue(Constants.MERCHANT_NUMBER);
        /// <summary>
        /// Setting this replaces the configured merchant number for all later readers;
        /// MERCHANT_NUMBER_1804 is a separate field and is not updated.
        /// </summary>
        public static string MERCHANT_NUMBER_PROP
        {
            get
            {
                return MERCHANT_NUMBER;
            }
            set
            {
                MERCHANT_NUMBER = value;
            }
        }
        private static string LOG_FILE_PATH = Utility.GetConfigFileValue(Constants.FILEPATH);
        public static string LOG_FILE_PATH_PROP
        {
            get
            {
                return LOG_FILE_PATH;
            }
        }
        /// <summary>
        /// Taken from Constants rather than from configuration, so editing the config file never
        /// alters the reported API version.
        /// </summary>
        private static string API_VER = Constants.API_VERSION;
        private static string DEBUGGER_FLAG = Utility.GetConfigFileValue(Constants.DEBUGGER_FLAG);
        public static string DEBUGGER_FLAG_PROP
        {
            get
            {
                return DEBUGGER_FLAG;
            }
        }
        /// <summary>
        /// Hard-coded and exposed without a setter, so this class gives the configuration file no
        /// way to switch validation off.
        /// </summary>
        private static string VALIDATION_FLAG = "ON";//It turns on the validator by default.
        public static string VALIDATION_FLAG_PROP
        {
            get {
                return VALIDATION_FLAG;
            }
        }
        private static string PROXY = Utility.GetConfigFileValue(Constants.PROXY);//it decides whether the connection is going to be proxy or non proxy
        public static string HTTPS_PROXY_PROP {
            get
            {
                return PROXY;
            }
        }
        private static string ORIGIN = Utility.GetConfigFileValue(Constants.ORIGIN) != String.Empty?Utility.GetConfigFileValue(Constants.ORIGIN): "DOT_NET_SAMPLE_APP_3010";//It stores the names of the merchant and the version of the client
        public static string ORIGIN_PROP
        {
            get
            {
                return ORIGIN;
            }
            set
            {
                ORIGIN = value;
            }
        }
        private static string MESSAGE_TYPE = Utility.GetConfigFileValue(Constants.MESSAGE_TYPE) != String.Empty?Utility.GetConfigFileValue(Constants.MESSAGE_TYPE):"ISO GCAG";//It keeps the type of message to be sent "ISO" gives here.
        public static string MESSAGE_TYPE_PROP
        {
            get {
                return MESSAGE_TYPE;
            }
        }
        /// <summary>
        /// Fixed to "OFF" with no setter and no configuration key, so this class offers no way to
        /// change the bypass flag it exposes.
        /// </summary>
        private static string BYPASS_VALIDATION_FLAG = "OFF";
        public static string BYPASS_VALIDATION_FLAG_PROP
        {
            get
            {
                return BYPASS_VALIDATION_FLAG;
            }
        }
        /// <summary>
        /// Reads the same key as MERCHANT_REGION_1804 but has a different fallback: when the lookup
        /// comes back empty, this holds "" while MERCHANT_REGION_1804 holds "USA".
        /// </summary>
        private static string REGION = Utility.GetConfigFileValue(Constants.REGION) != String.Empty?Utility.GetConfigFileValue(Constants.REGION) : "";//It keeps the region name
        public static string REGION_PROP
        {
            get
            {
                return REGION;
            }
            set
            {
                REGION = value;
            }
        }
        /// <summary>
        /// Fixed in code with no setter, so the configuration file cannot change the method
        /// reported here.
        /// </summary>
        private static string METHOD_TYPE = "POST";//All request will be in Post method.
        public static string METHOD_TYPE_PROP
        {
            get
            {
                return METHOD_TYPE;
            }
        }
        /// <summary>
        /// Example: with an empty ROUTING_INDICATOR lookup the value is "000"; assigning
        /// ROUTING_INDICATOR_PROP later overwrites it for the rest of the process.
        /// </summary>
        private static string ROUTING_INDICATOR = Utility.GetConfigFileValue(Constants.ROUTING_INDICATOR) != String.Empty? Utility.GetConfigFileValue(Constants.ROUTING_INDICATOR) : "000";
        public static string ROUTING_INDICATOR_PROP
        {
            get
            {
                return ROUTING_INDICATOR;
            }
            set
            {
                ROUTING_INDICATOR = value;
            }
        }
        private static string MERCHANT_COUNTRY = Utility.GetConfigFileValue(Constants.COUNTRY) != String.Empty? Utility.GetConfigFileValue(Constants.COUNTRY) : "";//It keeps the country name
        public static string COUNTRY_PROP
        {
            get
            {
                return MERCHANT_COUNTRY;
            }
            set
            {
                MERCHANT_COUNTRY = value;
            }
        }
        private static string CONNECTION_TYPE = Utility.GetConfigFileValue(Constants.CONNECTION_TYPE);//Gets the value of the connection type
        private static string HTTPS_IP = Utility.GetConfigFileValue("HTTPS_IP");
        /// <summary>
        /// The three *_1804 fields are public and writable, and they share keys with
        /// MERCHANT_NUMBER, REGION and MERCHANT_COUNTRY. For example, with an empty country lookup
        /// COUNTRY_PROP is "" while MERCHANT_COUNTRY_1804 is "840". Writing either side leaves the
        /// other unchanged.
        /// </summary>
        public static string MERCHANT_NUMBER_1804 = Utility.GetConfigFileValue(Constants.MERCHANT_NUMBER) != String.Empty ? Utility.GetConfigFileValue(Constants.MERCHANT_NUMBER) : "1804000001";//works AS the default
        public static string MERCHANT_REGION_1804 = Utility.GetConfigFileValue(Constants.REGION) != String.Empty ? Utility.GetConfigFileValue(Constants.REGION) : "USA";
        public static string MERCHANT_COUNTRY_1804 = Utility.GetConfigFileValue(Constants.COUNTRY) != String.Empty ? Utility.GetConfigFileValue(Constants.COUNTRY) : "840";
        private static string PORT = Utility.GetConfigFileValue(Constants.PORT);//stores the value of port
        private static string PROXY_ADDRESS = Utility.GetConfigFileValue(Constants.PROXY_ADDRESS);
        public static string PROXY_ADDRESS_PROP
        {
            get {
                return PROXY_ADDRESS;
            }
        }
        private static string PROXY_PORT = Utility.GetConfigFileValue(Constants.PROXY_PORT);
        public static string PROXY_PORT_PROP
        {
            get
            {
                return PROXY_PORT;
            }
        }
        private static string PROXY_USER_ID = Utility.GetConfigFileValue(Constants.PROXY_USER_ID);
        public static string PROXY_USER_ID_PROP
        {
            get
            {
                return PROXY_USER_ID;
            }
        }
        private static string PROXY_PASSWORD = Utility.GetConfigFileValue(Constants.PROXY_PASSWORD);
        public static string PROXY_PASSWORD_PROP
        {
            get
            {
                return PROXY_PASSWORD;
            }
        }
        public static string CONNECTION_TYPE_PROP
        {
            get
            {
                return CONNECTION_TYPE;
            }
        }
        private static string PROXY_AUTH_METHOD = Utility.GetConfigFileValue(Constants.PROXY_AUTH_METHOD);
        public static string PROXY_AUTH_METHOD_PROP
        {
            get
            {
                return PROXY_AUTH_METHOD;
            }
        }
        public static string PORT_PROP
        {
            get
            {
                return PORT;
            }
        }
        /// <summary>
        /// Both timeouts are kept as strings and never parsed here, so this class does not detect a
        /// malformed value.
        /// </summary>
        private static string HTTPS_TIMEOUT = Utility.GetConfigFileValue(Constants.HTTPS_TIMEOUT);//keeps value for the time out
        private static string READTIMEOUT = Utility.GetConfigFileValue(Constants.READ_TIMEOUT);
        public static string Read_TimeOut {
            get {
                return READTIMEOUT;
            }
        }
        public static string Https_TimeOut
        {
            get
            {
                return HTTPS_TIMEOUT;
            }
        }
        /// <summary>
        /// Read once at type initialization like the other entries, so later edits to the
        /// configuration file are not picked up while the process runs.
        /// </summary>
        private static string DISK_PATH = Utility.GetConfigFileValue(Constants.DISK_PATH);
        public static string Disk_Path {
            get {
                return DISK_PATH;
            }
        }
        public static string Api_Version
        {
            get { return API_VER; }
        }
    }
}
