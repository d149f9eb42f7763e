/*
 * Returns four bool display and account options, echoes the phone key, security token and request
 * id, and gives the outcome as Result, ResultCode and ResultMessage text.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetSettingsResponse
    {
        public bool AllowSaveUsername { get; set; }

        public bool EnablePasswordChange { get; set; }

        public bool ShowCustomBatchId { get; set; }

        public bool ShowDataEntry { get; set; }

        public string PhoneKey { get; set; }

        public string SecurityToken { get; set; }

        public string RequestId { get; set; }

        public string Result { get; set; }

        public string ResultCode { get; set; }

        public string ResultMessage { get; set; }
    }
}
