/*
 * Holds the settings for one HTTPS connection: target URI, HTTP method, proxy address, proxy
 * credentials, port, proxy switch, user agent and proxy type. Every member is a plain get/set pair
 * with no validation, so whatever a caller assigns is returned unchanged.
 */
using System;
using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace Com.Prirevia.Ips.Connection
{
    internal class HttpsConnectionInfo
    {
        private string _uri;
       
        public string Uri
        {
            get { return _uri; }
            set { _uri = value; }
        }
        private string _methodType;
        public string MethodType
        {
            get { return _methodType; }
            set { _methodType = value; }
        }
        private string _proxyAddress;
        public string ProxyAddress
        {
            get { return _proxyAddress; }
            set { _proxyAddress = value; }
        }
        private string _userId;
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// Port is kept as text and is never parsed here, so a non-numeric value is not caught by
        /// this class.
        /// </summary>
        private string _port;
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }
        private string _proxy;
        public string Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }
        private string _user_Agent;
        public string UserAgent
        {
            get { return _user_Agent; }
            set { _user_Agent = value; }
        }
        /// <summary>
        /// The string members start as null, but this enum field starts at its type's zero value
        /// until it is assigned.
        /// </summary>
        private ProxyType _proxy_Type;
        public ProxyType ProxyType
        {
            get { return _proxy_Type; }
            set { _proxy_Type = value; }
        }
    }
}
