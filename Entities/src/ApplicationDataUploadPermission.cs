/*
 * Declares ApplicationDataUploadPermission, an enum whose sole member is Custom.
 */
namespace Entities
{
    public enum ApplicationDataUploadPermission
    {
        Custom
    }
}
