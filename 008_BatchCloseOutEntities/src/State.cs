/*
 * Plain data holder with an integer Id and two text fields, State1 and Abbrevation.
 */
namespace BatchCloseOut.Entities
{
    public class State
    {
        public int Id { get; set; }
        public string State1 { get; set; }
        public string Abbrevation { get; set; }
    }
}
