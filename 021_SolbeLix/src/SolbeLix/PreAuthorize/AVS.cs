/*
 * Subclasses SolbeLix.AVS without adding members, giving PreAuthorize its own AVS type name.
 */
namespace SolbeLix.PreAuthorize
{
    public class AVS : SolbeLix.AVS
    {
    }
}
