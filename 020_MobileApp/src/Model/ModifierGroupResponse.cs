/*
 * Response envelope with message, status code and status as strings, and a list of ModifierGroup
 * items as its data.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ModifierGroupResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public List<ModifierGroup> ResponseData { get; set; }
    }
}
