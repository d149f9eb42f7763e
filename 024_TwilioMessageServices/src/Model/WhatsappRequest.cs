/*
 * Holds a contact number, application name and array of dynamic text parts.
 */
using System;

namespace TwilioMessageServices.Model
{
    public class WhatsappRequest
    {
        public String ContactNumber { get; set; }

        public String ApplicationName { get; set; }

        public String[] DynamicParts { get; set; }
    }
}
