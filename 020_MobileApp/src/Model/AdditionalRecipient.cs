/*
 * A recipient given as a pair of strings, Type and Value.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class AdditionalRecipient
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
