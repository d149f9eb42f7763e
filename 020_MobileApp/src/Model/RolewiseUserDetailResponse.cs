/*
 * Wraps a list of RolewiseUserDetail with Message, Status and StatusCode strings; the list is null
 * unless it is set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RolewiseUserDetailResponse
    {
        public List<RolewiseUserDetail> ResponseData { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
    }
}
