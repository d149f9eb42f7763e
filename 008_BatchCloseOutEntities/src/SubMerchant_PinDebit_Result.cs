/*
 * Row of NetworkName, Rate and Amount, all stored as strings.
 */
namespace BatchCloseOut.Entities
{
    public class SubMerchant_PinDebit_Result
    {
        public string NetworkName { get; set; }
        public string Rate { get; set; }
        public string Amount { get; set; }
    }
}
