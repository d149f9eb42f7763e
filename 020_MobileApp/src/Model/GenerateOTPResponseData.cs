/*
 * Single flag reporting whether an OTP was generated.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GenerateOTPResponseData
    {
        public bool IsOTPGenerated { get; set; }
    }
}
