/*
 * Declares EMonitorFilterType, an enum whose sole member is ByContent.
 */
namespace Entities
{
    public enum EMonitorFilterType
    {
        ByContent
    }
}
