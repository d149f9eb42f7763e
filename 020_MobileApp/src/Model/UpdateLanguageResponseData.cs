/*
 * Payload carrying a single Language string.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UpdateLanguageResponseData
    {
        public string Language { get; set; }
    }
}
