/*
 * Holds an employee's id, first name and MId, with no logic.
 */
namespace MobileApp.DAL
{
    public class Emaployee
    {
        public int Id { get; set; }
        public string FName { get; set; }
        public string MId { get; set; }
    }
}
