/*
 * Holds one merchant's TortaNor account settings: merchant id and name, user name, password,
 * version, merchant type, API key and a TortaNor string, all as public auto-properties.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TortaNorCredential
    {
        /// <summary>
        /// TortaNorId is the only member that is not a string.
        /// </summary>
        public int TortaNorId { get; set; }
        public string MerchantId { get; set; }
        public string MerchantName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Version { get; set; }
        public string MerchantType { get; set; }
        public string APIKey { get; set; }
        public string TortaNor { get; set; }
    }
}
