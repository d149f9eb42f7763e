namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Maps an Elvibex fee class name to its pricing structure.
    /// </summary>
    public class GetElvibexFeeClass_Result
    {
        public string ElvibexFeeClass { get; set; }
        public long PricingStructureID { get; set; }
    }
}
