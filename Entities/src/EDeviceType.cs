/*
 * Declares EDeviceType, an enum whose sole member is Desktop.
 */
namespace Entities
{
    public enum EDeviceType
    {
        Desktop
    }
}
