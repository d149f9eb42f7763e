/*
 * CreateDate may be null, but ExpiryDate is a non-nullable DateTime that reads as
 * DateTime.MinValue when it is not set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ResetPasswordResponseData
    {
        public string Username { get; set; }
        public bool IsSubUser { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime ExpiryDate { get; set; }
    }
}
