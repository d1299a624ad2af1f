/*
 * Declares EAppDecryptPattern, an enum whose sole member is PerPolicy.
 */
namespace Entities
{
    public enum EAppDecryptPattern
    {
        PerPolicy
    }
}
