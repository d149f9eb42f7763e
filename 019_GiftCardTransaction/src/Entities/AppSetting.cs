/*
 * Holds one key/value setting with an integer Id; either string may be null.
 */
namespace GiftCardTransaction.Entities
{
    public class AppSetting
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
