/*
 * Simple record for a state: its numeric Id, name and abbreviation.
 */
namespace MobileApp.DAL
{
    public class States
    {
        public int Id { get; set; }
        public string State { get; set; }
        public string Abbrevation { get; set; }
    }
}
