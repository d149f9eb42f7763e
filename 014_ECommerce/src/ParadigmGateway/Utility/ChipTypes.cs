/*
 * Card read modes numbered from 1; default(ChipTypes) is 0, which matches no named member.
 */
namespace ParadigmGateway.Utility
{
    public enum ChipTypes
    {
        chip_fallback = 1,
        chip = 2,
        mag_swipe = 3,
        msrctls = 4,
        emvctls = 5
    }
}
