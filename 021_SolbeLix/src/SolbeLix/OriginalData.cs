/*
 * Names an earlier transaction by an identifier type and its identifier value.
 */
namespace SolbeLix
{
    public class OriginalData
    {
        public string OriginalIdentifierType { get; set; }  //31, M
        public string OriginalDataIdentifier { get; set; } // 31, M
    }
}
