/*
 * Wraps one SaveTableOrderDetailsResponseData with Message, StatusCode and Status strings;
 * ResponseData is null unless it is assigned.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SaveTableOrderDetailsResponse
    {
        public SaveTableOrderDetailsResponseData ResponseData { get; set; }
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
    }
}
