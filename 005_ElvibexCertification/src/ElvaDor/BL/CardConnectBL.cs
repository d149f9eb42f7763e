using System.Linq;
using ElvibexRestaurant.DAL;

namespace ElvaDor.BL
{
    /// <summary>
    /// Trace checks made before a capture by trace.
    /// </summary>
    public class CardConnectBL
    {
        /// <summary>
        /// How many transactions of this user belong to the approved sale on this trace: 0 when no
        /// approved transaction has the trace, 1 for the sale alone, more once a void or refund
        /// (rows carrying their own trace but the sale's auth code) has followed it.
        /// </summary>
        public static int CapturedCountCheck(int stan, int userId)
        {
            using (var db = new ElvibexRestaurantEntities())
            {
                var sale = db.TransactionInfo.Where(x => x.SystemTrace == stan && x.UserId == userId && x.ApprovedOrDeclinedMessage == "Approved")
                    .Select(x => new { x.AuthCode }).FirstOrDefault();
                if (sale == null)
                    return 0;
                return db.TransactionInfo.Count(x => x.UserId == userId && x.AuthCode == sale.AuthCode);
            }
        }
    }
}
