/*
 * Holds one item event, a description with its date; CloseBatchEvents has the same three members.
 */
using System;

namespace ACHProfitStar.ModelAch
{
    public class GetItemEvents
    {
        public string ExtensionData { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
    }
}
