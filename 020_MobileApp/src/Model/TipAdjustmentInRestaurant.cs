/*
 * Tip adjustment request that can carry one receipt through ReceiptNumber and a double TipAmount,
 * or many through ReceiptNumbers and a ReceiptTipAmounts dictionary whose keys and values are both
 * strings. RowCount and PacketCount are plain ints, and the four flags default to false.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TipAdjustmentInRestaurant
    {
        public string ReceiptNumber { get; set; }
        public double TipAmount { get; set; }
        public string DeviceType { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public int SubUserId { get; set; }
        public bool IsSubUser { get; set; }
        public int UserId { get; set; }
        public bool IsZeroAmountTipSet { get; set; }
        public List<string> ReceiptNumbers { get; set; }
        public Dictionary<string, string> ReceiptTipAmounts { get; set; }
        public int RowCount { get; set; }
        public int PacketCount { get; set; }
        public bool IsAllTips { get; set; }
        public bool IsPageSetUp { get; set; }
    }
}
