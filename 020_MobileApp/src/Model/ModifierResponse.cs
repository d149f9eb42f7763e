/*
 * Response envelope shaped like ModifierGroupResponse, but its ResponseData holds ModifierRequest
 * items.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ModifierResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public List<ModifierRequest> ResponseData { get; set; }
    }
}
