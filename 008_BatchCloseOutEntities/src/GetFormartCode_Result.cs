/*
 * Pairs a format code with an Elvibex merchant category industry string.
 */
namespace BatchCloseOut.Entities
{
    public partial class GetFormartCode_Result
    {
        public string FormatCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }
    }
}
