/*
 * Plain data holder pairing a numeric stateID with stateCode and stateName strings.
 */
namespace BatchCloseOut.Entities
{
    public class StateList
    {
        public int stateID { get; set; }
        public string stateCode { get; set; }
        public string stateName { get; set; }
    }
}
