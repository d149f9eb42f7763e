/*
 * Two-letter record type codes, valued 0 to 8 in declaration order, BH first.
 */
namespace ParadigmGateway.Utility
{
    public enum RecordType
    {
        BH,
        DR,
        MH,
        IH,
        FH,
        BT,
        MT,
        IT,
        FT
    }
}
