/*
 * Declares EFileParseResult, an enum whose sole member is Successful.
 */
namespace Entities
{
    public enum EFileParseResult
    {
        Successful
    }
}
