/*
 * Category entry: integer ID, category name and an inventory-item flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InventoryCategory
    {
        public int Id { get; set; }
        public string Category { get; set; }
        public bool IsInventoryItem { get; set; }
    }
}
