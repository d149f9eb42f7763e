/*
 * Wraps a list of RemainItemsResponseData under a property with the same name.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RemainItemsResponseDataBody
    {
        public List<RemainItemsResponseData> RemainItemsResponseData { get; set; }
    }
}
