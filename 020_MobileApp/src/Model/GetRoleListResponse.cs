/*
 * Envelope whose ResponseData is a list of RoleDetail entries, with Message, Status and StatusCode
 * strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GetRoleListResponse
    {
        public List<RoleDetail> ResponseData { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
    }
}
