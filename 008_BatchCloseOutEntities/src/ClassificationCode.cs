/*
 * Pairs a NAICSIndustryID and a NAICSIndustry reference with a numeric code and a description. A
 * C# member cannot share its class's name, so the code is exposed as ClassificationCode1.
 */
namespace BatchCloseOut.Entities
{
    public partial class ClassificationCode
    {
        public long ID { get; set; }
        public int NAICSIndustryID { get; set; }
        public long ClassificationCode1 { get; set; }
        public string BusinessDescription { get; set; }
    
        public virtual NAICSIndustry NAICSIndustry { get; set; }
    }
}
