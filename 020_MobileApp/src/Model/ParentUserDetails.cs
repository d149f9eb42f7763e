/*
 * Identifies a parent user by merchant id, business name, user name, email and numeric UserId.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ParentUserDetails
    {
        public string MerchantId { get; set; }
        public string MerchantBusinessName { get; set; }
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public int UserId { get; set; }
    }
}
