/*
 * Passes each inventory, signature-screen, sync-info and ATH Movil token request straight to a
 * DLInventory data-layer object and returns that layer's response unchanged, with no checks or
 * changes of its own. The stock notification call uses the class's shared data-layer instance,
 * while the other calls each build a fresh one.
 */
using MobileApp.DAL;
using MobileApp.Model;
using MobileApp.Model.SyncInfoModel;
using System.Web;

namespace MobileApp.Business
{
    public class BLInventory
    {
        /// <summary>
        /// Created with each BLInventory and used only by InventoryStockNotification.
        /// </summary>
        DLInventory objDLInventory = new DLInventory();

        /// <summary>
        /// Returns exactly what the data layer produces for this user, app name and parent user id.
        /// </summary>
        public InventoryNotificationResponse InventoryStockNotification(string LoggedInUserName, string AppName, int ParentUserId)
        {
            var objResponse = new InventoryNotificationResponse();

            objResponse = objDLInventory.InventoryStockNotification(LoggedInUserName, AppName, ParentUserId);

            return objResponse;
        }

        public SignatureScreenResponse AddUpdateSignatureScreenStatus(SignatureRequest request)
        {
            var objResponse = new SignatureScreenResponse();
            // Each call gets its own data-layer instance rather than the shared field.
            DLInventory obj = new DLInventory();

            objResponse = obj.AddUpdateSignatureScreenStatus(request);
            return objResponse;
        }

        public SyncInfoResponse GetCurrentSyncInfo(SyncInfoRequest request)
        {
            var objResponse = new SyncInfoResponse();
            DLInventory obj = new DLInventory();

            objResponse = obj.GetCurrentSyncInfo(request);
            return objResponse;
        }

        public SetATHMovilResponse SetATHMovilToken(SetATHMovilRequest request)
        {
            var objResponse = new SetATHMovilResponse();
            DLInventory obj = new DLInventory();

            objResponse = obj.SetATHMovilToken(request);
            return objResponse;
        }

        /// <summary>
        /// Shares request and response types with SetATHMovilToken, so the same models serve both
        /// storing and reading the token.
        /// </summary>
        public SetATHMovilResponse GetATHMovilToken(SetATHMovilRequest request)
        {
            var objResponse = new SetATHMovilResponse();
            DLInventory obj = new DLInventory();

            objResponse = obj.GetATHMovilToken(request);
            return objResponse;
        }
    }
}
