/*
 * Describes one location by number, reference and name, and IsEnabled is a bool that reads false
 * when unset.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetLocationsResponse
    {
        public bool IsEnabled { get; set; }

        public string LocationNumber { get; set; }

        public string LocationReference { get; set; }

        public string Name { get; set; }
    }
}
