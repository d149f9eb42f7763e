/*
 * Row of the User set on TwilioEntities, pairing a user id with a name and country code.
 */
namespace TwilioMessageServices.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string CountryCode { get; set; }
    }
}
