/*
 * Single-member enum whose only value is Zero, equal to 0.
 */
namespace ParadigmGateway.Utility
{
    public enum ValueData
    {
        Zero = 0
    }
}
