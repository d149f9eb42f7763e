/*
 * Pairs a property name with a string value, and both are plain strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class MyContent
    {
        public string PropertyName { get; set; }
        public string StringData { get; set; }
    }
}
