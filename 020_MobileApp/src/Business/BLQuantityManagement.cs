using MobileApp.DAL;
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;

namespace MobileApp.Business
{
    /// <summary>
    /// This class manages all operations for BLQuantityManagement
    /// </summary>
    public class BLQuantityManagement
    {
        /// <summary>
        /// Description to add or minus (update) sleected Inventory Item stock quantity  
        /// </summary>
        /// <param name="InventoryItemId"></param>
        /// <param name="qty"></param>
        /// <param name="referTableId"></param>
        /// <param name="referenceTable"></param>
        public void MinusInventoryItemStock(int InventoryItemId, int qty, int referTableId, string referenceTable, MobileApp_Entities db)
        {
            // Every failure is swallowed, so a failed stock change never stops the sale that
            // called it, and the caller gets no sign that stock was left unchanged.
            try
            {
                // Items with no MobileInventoryDetails row are not stock-tracked and are skipped
                // without error.
                bool isInventoryItem = db.MobileInventoryDetails.Where(x => x.ItemId == InventoryItemId).Any();
                if (isInventoryItem)
                {
                    // The quantity is negated here, so callers pass a positive count; passing a
                    // negative one would raise stock instead.
                    db.usp_InventoryStock(InventoryItemId, -qty, referTableId, referenceTable, DateTime.Now);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Description to add or minus (update) sleected Modifier stock quantity  
        /// </summary>
        /// <param name="ModifierId"></param>
        /// <param name="qty"></param>
        /// <param name="referTableId"></param>
        /// <param name="referenceTable"></param>
        /// <param name="db"></param>
        public void MinusModifierStock(int ModifierId, int qty, int referTableId, string referenceTable, MobileApp_Entities db)
        {
            // Failures are swallowed just as in MinusInventoryItemStock.
            try
            {
                // Unknown modifier ids are skipped, so no stock row is written for them.
                bool isModifierItem = db.MobileModifier.Where(x => x.ID == ModifierId).Any();
                if (isModifierItem)
                {
                    // The quantity is negated as for items; the stored procedure records the
                    // change against referTableId and referenceTable with the current local time.
                    db.usp_InventoryModifierStock(ModifierId, -qty, referTableId, referenceTable, DateTime.Now);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Desription add invwentory item in inventory during store process
        /// </summary>
        /// <param name="InventoryItemId"></param>
        /// <param name="qty"></param>
        /// <param name="referTableId"></param>
        /// <param name="referenceTable"></param>
        /// <param name="db"></param>
        public void AddInventoryItemStock(int InventoryItemId, int qty, int referTableId, string referenceTable, MobileApp_Entities db)
        {
            // Failures are swallowed, so a restock that fails leaves stock as it was with no
            // error.
            try
            {
                bool isInventoryItem = db.MobileInventoryDetails.Where(x => x.ItemId == InventoryItemId).Any();
                if (isInventoryItem)
                {
                    // The quantity is passed as given, so this is the inverse of
                    // MinusInventoryItemStock for the same arguments.
                    db.usp_InventoryStock(InventoryItemId, qty, referTableId, referenceTable, DateTime.Now);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Description to add modifier during insert process
        /// </summary>
        /// <param name="ModifierId"></param>
        /// <param name="qty"></param>
        /// <param name="referTableId"></param>
        /// <param name="referenceTable"></param>
        /// <param name="db"></param>
        public void AddModiferStock(int ModifierId, int qty, int referTableId, string referenceTable, MobileApp_Entities db)
        {
            // Same check-then-call pattern as the other stock methods; only the sign of qty
            // differs from MinusModifierStock.
            try
            {
                bool isModifierItem = db.MobileModifier.Where(x => x.ID == ModifierId).Any();
                if (isModifierItem)
                {
                    db.usp_InventoryModifierStock(ModifierId, qty, referTableId, referenceTable, DateTime.Now);
                }
            }
            catch
            { }
        }
    }
}
