/*
 * Password change request: TapMerchantId, NewPassword and EmailId, all plain strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UpdatePasswordRequestChangeforTap
    {
        public string TapMerchantId { get; set; }
        public string NewPassword { get; set; }
        public string EmailId { get; set; }
    }
}
