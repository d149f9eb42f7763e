/*
 * Holds one code and description pair with an IsActive flag that defaults to false.
 */
namespace BatchCloseOut.Entities
{
    public class HirarchyLevelsDetail
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
    }
}
