/*
 * Declares EMonitorRuleFilterType, an enum whose sole member is ContainText.
 */
namespace Entities
{
    public enum EMonitorRuleFilterType
    {
        ContainText
    }
}
