/*
 * Carries only an ErrorMessage string.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GetgVerifyDetailsResponse
    {
        public string ErrorMessage { get; set; }
    }
}
