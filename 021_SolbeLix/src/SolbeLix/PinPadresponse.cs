/*
 * Holds the HTML returned for the PIN pad page as one string.
 */
namespace SolbeLix
{
    public class PinPadResponse
    {
        public string PinPadResponseHTML { get; set; }
    }
}
