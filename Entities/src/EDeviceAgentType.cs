/*
 * Declares EDeviceAgentType, an enum whose sole member is Windows.
 */
namespace Entities
{
    public enum EDeviceAgentType
    {
        Windows
    }
}
