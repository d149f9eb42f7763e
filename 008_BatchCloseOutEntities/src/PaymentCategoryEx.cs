/*
 * Attaches a description and a flags string to an optional long payment category ID, while the ID
 * of PaymentCategory is an int.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PaymentCategoryEx
    {
        public int ID { get; set; }
        public long? PaymentCategoryID { get; set; }
        public string Description { get; set; }
        public string Flags { get; set; }

    }
}
