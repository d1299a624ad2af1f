/*
 * Declares EFileSourceType, an enum whose sole member is DropBox.
 */
namespace Entities
{
    public enum EFileSourceType
    {
        DropBox
    }
}
