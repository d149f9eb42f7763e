/*
 * Minimal two-property holder: an int and a category name string.
 */
namespace MobileApp.DAL
{
    public class usp_GetMobileInventoryCategory_Result
    {
        public int Id { get; set; }

        public string CategoryName { get; set; }
    }
}
