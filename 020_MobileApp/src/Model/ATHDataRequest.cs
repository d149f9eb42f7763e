/*
 * Plain request holder: two identifiers, a double amount, and a timestamp kept as text.
 */
namespace MobileApp.Model
{
    public class ATHDataRequest
    {
        public string MID { get; set; }
        public string TID { get; set; }
        public double Amount { get; set; }
        public string DateTimeStamp { get; set; }
    }
}
