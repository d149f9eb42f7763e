/*
 * A minimal holder of three lowercase-named members; userid is a non-nullable int that reads 0
 * when unset.
 */
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetGiftCardUserDetails_Result
    {
        public int userid
        {
            get;
            set;
        }

        public string merchantname
        {
            get;
            set;
        }

        public string mid
        {
            get;
            set;
        }
    }
}
