/*
 * Has the same members and types as usp_GetAddonsData_Result but is a separate class, so values
 * move between the two only by copying each property.
 */
namespace BatchCloseOut.Entities
{
    public class usp_GetAddonsDatas_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ImagePath { get; set; }
        public string Price { get; set; }
        public string ButtonText { get; set; }
        public long ImageUploadID { get; set; }
        public string Subtitle { get; set; }
        public bool IsMonthEndFee { get; set; }
        public bool IsOneTimeFee { get; set; }
        public string SetupFee { get; set; }
    }
}
