/*
 * A row shape holding one device delivery, with its date, model, serial number and country.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantFDGLDeliveryList_Result
    {
        /// <summary>
        /// Nullable, so a row may come back with no id.
        /// </summary>
        public Nullable<long> id { get; set; }
        public Nullable<System.DateTime> DeliverytDate { get; set; }
        public string Model { get; set; }
        public string Serialnumber { get; set; }
        public string Country { get; set; }
    }
}
