/*
 * Holds one BatchId as a long, wider than the int ids in the other models.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class setItemInventoryInformation
    {
        public long BatchId { get; set; }
    }
}
