/*
 * Declares EContentFilterRuleScopeType, an enum with no members; only its default zero exists.
 */
namespace Entities
{
    public enum EContentFilterRuleScopeType
    {
    }
}
