namespace ZendeskApp.Entities
{
    /// <summary>
    /// One row of the AppSettings table: the Zendesk credentials are read by Key.
    /// </summary>
    public class AppSetting
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
